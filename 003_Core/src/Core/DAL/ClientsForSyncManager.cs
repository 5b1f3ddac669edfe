/*
 * Holds a Database, and its only working member, Count, returns that Database's ClientCount.
 */
using Core.DL;
using Core.BL;

namespace Core.DAL
{
    class ClientsForSyncManager
    {
        Database db;

        public ClientsForSyncManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.ClientCount;
            }
        }

        public void deleteClientsForSync()
        {
        }

        public void fillClientsForSync()
        {

        }

    }
}
