/*
 * Wraps the shared Database to expose its province and state row count as Count.
 */
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    public class ProvinceStateManager
    {
        Database db;

        public ProvinceStateManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.ProvinceStateCount;
            }
        }

    }
}
