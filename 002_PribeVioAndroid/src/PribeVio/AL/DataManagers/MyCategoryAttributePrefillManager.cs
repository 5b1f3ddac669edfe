/*
 * Binds the core category attribute prefill manager to the shared Database from MyDBConnection.
 */
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;

namespace PribeVio.AL.DataManagers
{
    public class MyCategoryAttributePrefillManager : Core.DAL.CategoryAttributePrefillManager
    {
        public MyCategoryAttributePrefillManager() : base(MyDBConnection.database)
        {
        }
    }
}
