/*
 * Gives read-only access to ClientsContact rows through the shared Database: one synchronous
 * lookup by ID and two list queries run on thread-pool threads through Task.Factory.StartNew.
 */
using Core.BL;
using Core.DL;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ClientsContactsManager
    {
        Database db;

        public ClientsContactsManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.ClientsCustomerCount;
            }
        }

        public ClientsContact GetClientsContactByClientsContactID(int ClientsContactID)
        {
            return db.GetClientsContactByClientsContactID(ClientsContactID);
        }

        /// <summary>
        /// Takes no client UID; which client's contacts are returned is decided inside
        /// Database.GetClientsContactsByClientUID.
        /// </summary>
        public Task<List<ClientsContact>> GetClientsContactsByClientUIDAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsContactsByClientUID();
            });
        }

        public Task<List<ClientsContact>> GetClientsContactsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsContacts();
            });
        }

    }

}
