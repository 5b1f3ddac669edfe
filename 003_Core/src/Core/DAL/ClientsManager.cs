/*
 * Reads and writes Client rows through the shared Database. Saves pass straight to SaveRow or
 * SaveRows, DeleteClient sets Status to "D", and GetClientName and GetFullBlownClientUID build on
 * GetClientByClientUID. Lists and batch saves run on thread-pool threads through
 * Task.Factory.StartNew.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ClientManager
    {
        Database db;

        public ClientManager(Database database)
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

        public Client getClientByName(string name)
        {
            return db.GetClientByName(name);
        }




        public int SaveClient(Client client)
        {
            return db.SaveRow(client);
        }

        public Task<int> SaveClientsAsync(IEnumerable<Client> clients)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(clients);
            });
        }

        public Client GetClientByClientUID(int ClientUID)
        {
            // Every lookup by UID in this class goes through here, so all of them pass true as the
            // second argument of the Database call.
            return db.GetClientByClientUID(ClientUID, true);
        }

        public int DeleteClient(int ClientUID)
        {
            int retVal = 0;

            try
            {
                // Soft delete: the client stays stored with Status "D", and the return value is
                // the SaveRow result.
                Client client = GetClientByClientUID(ClientUID);
                client.Status = "D";
                retVal = db.SaveRow(client);
            }
            catch (Exception ex)
            {

            }

            return retVal;
        }

        public Task<List<Client>> GetClientsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClients();
            });
        }

        public bool HasModule(int ClientUID, string ModuleID)
        {
            // Passes both arguments to the Database's own HasModule check.
            return db.HasModule(ClientUID, ModuleID);
        }

        public int GetFullBlownClientUID(int clientUID)
        {
            int clientUIDToReturn = -1;
            try
            {
                Client currentClient = this.GetClientByClientUID(clientUID);
                // A client whose IsFullBlownClient is set returns its own ClientUID.
                if (currentClient.IsFullBlownClient)
                {
                    clientUIDToReturn = currentClient.ClientUID;
                }
                else
                {
                    throw new Exception("ClientManager.GetFullBlownClientUID not fully implemented");
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return clientUIDToReturn;
        }

        public string GetClientName(int ClientUID)
        {
            string name = String.Empty;

            try
            {
                Client client = GetClientByClientUID(ClientUID);
                // An unknown UID gives an empty string rather than null.
                if (client != null)
                {
                    name = client.Name;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return name;
        }


    }
}
