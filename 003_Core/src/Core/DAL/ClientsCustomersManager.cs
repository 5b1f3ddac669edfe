/*
 * Saves and reads client-customer rows, with one extra rule: when a save changes
 * SelectedForDataSync, the new value is copied to every row sharing the same CustomersClientUID
 * and those rows are batch-saved before the row itself. Deletion is soft, setting status to "D".
 * The async methods wrap synchronous database calls in tasks, and the static members let callers
 * holding only a Database fetch the rows and IDs selected for sync.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ClientsCustomersManager
    {
        Database db;

        public ClientsCustomersManager(Database database)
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

        public int SaveClientsCustomer(ClientsCustomer clientsCustomer)
        {
            // The stored copy is needed to tell whether the sync flag is changing; with no stored
            // row, the save goes straight to SaveRow.
            ClientsCustomer original = db.GetClientsCustomerByClientsCustomerID(clientsCustomer.ClientsCustomersID);

            if (original != null)
            {
                if (original.SelectedForDataSync != clientsCustomer.SelectedForDataSync)
                {
                    // Rows for the same customer are fetched by CustomersClientUID; a null result
                    // becomes an empty list so the incoming row can still join the batch.
                    List<ClientsCustomer> ccs = db.GetClientsCustomerByCustomerID(clientsCustomer.CustomersClientUID);
                    if (ccs != null)
                    {
                        foreach (ClientsCustomer cc in ccs)
                        {
                            cc.SelectedForDataSync = clientsCustomer.SelectedForDataSync;
                        }
                    }
                    else
                    {
                        ccs = new List<ClientsCustomer>();
                    }

                    ccs.Add(clientsCustomer);

                    Config config = db.GetConfigurationData();
                    if ( ! config.RequiresRefresh)
                    {
                        config.RequiresRefresh = true;
                    }
                    db.SaveRows(ccs);
                }
            }

            // Returns the count from this final single-row save, not from the batch save above.
            return db.SaveRow(clientsCustomer);
        }

        public Task<int> SaveClientsCustomersAllAsync(IEnumerable<ClientsCustomer> clientsCustomers)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(clientsCustomers);
            });
        }

        /// <summary>
        /// Sets status "D" and saves instead of removing the row; a missing row throws, and the
        /// exception is rethrown unchanged.
        /// </summary>
        public int DeleteClientsCustomer(int ClientsCustomerID)
        {
            int retVal = 0;

            try
            {
                ClientsCustomer clientsCustomer = GetClientsCustomerByClientsCustomerID(ClientsCustomerID);
                clientsCustomer.Status = "D";
                retVal = db.SaveRow(clientsCustomer);

            }
            catch (Exception ex)
            {
                throw;
            }

            return retVal;
        }

        public ClientsCustomer GetClientsCustomerByClientsCustomerID(int ClientsCustomersID)
        {
            return db.GetClientsCustomerByClientsCustomerID(ClientsCustomersID);
        }

        public List<ClientsCustomer> GetClientsCustomerByCustomerID(int CustomersClientUID)
        {
            return db.GetClientsCustomerByCustomerID(CustomersClientUID);
        }

        public Task<List<ClientsCustomer>> GetClientsCustomerByClientUIDAsync(int ClientUID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsCustomersByClientUID(ClientUID);
            });
        }

        public Task<List<ClientsCustomer>> GetClientsCustomersAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsCustomers();
            });
        }

        public Task<List<ClientsCustomer>> GetClientsCustomersSelectedForDataSyncAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsCustomersForSync();
            });
        }

        internal static List<int> GetClientsCustomersIDsForSync(Database db)
        {
            return db.GetClientsCustomersIDsForSync();
        }

        /// <summary>
        /// Despite the Async suffix, this runs synchronously and returns the list directly.
        /// </summary>
        internal static List<ClientsCustomer> GetClientsCustomersSelectedForDataSyncAsync(Database db)
        {
            return db.GetClientsCustomersForSync();
        }
    }
}
