/*
 * Binds the core attribute drop-down manager to the shared Database in MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyAttributeDropDownManager : Core.DAL.AttributeDropDownManager
    {
        public MyAttributeDropDownManager() : base(MyDBConnection.database)
        {
        }
    }
}
