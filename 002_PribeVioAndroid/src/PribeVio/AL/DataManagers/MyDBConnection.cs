/*
 * Holds the process-wide Database that every My*Manager passes to its base class when constructed.
 * The private property builds a new Connection on each read. It re-reads the database path up to
 * 50 times while the path is empty and makes one more attempt if opening fails. RenewConnection
 * replaces the shared Database; managers created earlier keep the one they received.
 */
using System;
using Core.DL;
using Core.DL.SQLite;
using Core.BL;

namespace PribeVio.AL.DataManagers
{
    public static class MyDBConnection
    {
        private static Connection _database_Connection
        {
            get
            {
                var path = IC_SharedFunctions.DatabaseFilePathFull;
                Connection connection = null;
                try
                {
                    // Re-reads the path without any delay and stops as soon as it is non-empty or
                    // after 50 tries.
                    for (int i = 50; string.IsNullOrEmpty(path) && i > 0; path = IC_SharedFunctions.DatabaseFilePathFull, i-- )
                    {
                    }

                    connection = new Connection(path, false);
                }
                catch (Exception ex)
                {
                    // Makes one more attempt with a fresh path. If that also throws, the getter
                    // returns null.
                    try
                    {
                        path = IC_SharedFunctions.DatabaseFilePathFull;

                        connection = new Connection(path, false);
                    }
                    catch (Exception) { }
                }
                return connection;
            }
            // The setter ignores its value. Only reads of this property create a Connection.
            set { }
        }

        public static void RenewConnection()
        {
            _database_Connection = new Connection(IC_SharedFunctions.DatabaseFilePathFull, false);
            // Reading the getter here builds yet another Connection for the new Database.
            database = new Database(_database_Connection);
        }

        /// <summary>
        /// The static initializer runs on first use of the class and opens the first Connection.
        /// </summary>
        public static Database database = new Database(_database_Connection);
    }
}
