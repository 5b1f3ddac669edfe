/*
 * Declares two flag enums for the SQLite data layer: options for creating tables and options for
 * opening a connection. Members are meant to be combined with bitwise OR.
 */
using System;
using System.Collections.Concurrent;

namespace Core.DL.SQLite
{
    [Flags]
    public enum CreateFlags
    {
        None = 0x0,
        ImplicitPK = 0x1,
        ImplicitIndex = 0x2,
        /// <summary>
        /// Equals ImplicitPK | ImplicitIndex (0x1 | 0x2 = 0x3), so a flag test for either bit
        /// succeeds on this value.
        /// </summary>
        AllImplicit = 0x3,
        AutoIncPK = 0x4
    }

    [Flags]
    public enum SQLiteOpenFlags
	{
        ReadOnly = 0x00000001,
        ReadWrite = 0x00000002,
		Create = 0x00000004,
		NoMutex = 0x00008000,
		FullMutex = 0x00010000,
		SharedCache = 0x00020000,
		PrivateCache = 0x00040000,
		ProtectionComplete = 0x00100000,
		ProtectionCompleteUnlessOpen = 0x00200000,
		ProtectionCompleteUntilFirstUserAuthentication = 0x00300000,
		ProtectionNone = 0x00400000
    }
}
