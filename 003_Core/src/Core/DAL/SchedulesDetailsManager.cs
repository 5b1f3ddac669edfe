/*
 * Wraps the shared Database to expose its SchedulesDetailsCount as the Count property.
 */
using Core.DL;

namespace Core.DAL
{
    public class SchedulesDetailsManager
    {
        Database db;

        public SchedulesDetailsManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.SchedulesDetailsCount;
            }
        }

    }
}
