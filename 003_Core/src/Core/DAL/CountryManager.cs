/*
 * Wraps the shared Database to expose its country row count as Count.
 */
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    public class CountryManager
    {
        Database db;

        public CountryManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.CountryCount;
            }
        }

    }
}
