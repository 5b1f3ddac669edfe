/*
 * Reads client-customer rows from a database view, with each query run on a task started over the
 * wrapped Database. The two-argument GetClientsCustomers chooses between a flat lookup for one
 * client and a recursive walk down the customer hierarchy. GetSelectedForSyncCustomers builds on
 * the flat lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
	public class vw_ClientsCustomersManager
	{
		private Database db;
		public vw_ClientsCustomersManager(Database database) {
			db = database;
		}

		public Task<List<vw_ClientsCustomers>> GetAll()
		{
            // The filter accepts every row, so the whole view is returned unsorted.
            return Task.Factory.StartNew(() => db.GetClientsCustomersFromView()
                .Where(s => (true)).ToList());
		}

		public Task<List<vw_ClientsCustomers>> GetClientsCustomersByCustomersClientUIDAsync(int ClientUID)
		{
			return Task.Factory.StartNew(() => db.GetClientsCustomersByCustomersClientUIDFromView(ClientUID));
		}

        public async Task<List<vw_ClientsCustomers>> GetClientsCustomers(int clientUID, bool recursive)
        {
            var retVal = new List<vw_ClientsCustomers>();
            try
            {
                if (recursive)
                {
                    retVal = await GetClientsCustomersRecursive(clientUID);
                }
                else
                {
                    retVal = await GetClientsCustomers(clientUID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retVal;
        }

		public Task<List<vw_ClientsCustomers>> GetClientsCustomers(int ClientUID)
        {
            // Only links with status "A" for this client are kept, sorted by customer name. The
            // view is read in full and filtered in memory.
            return Task.Factory.StartNew(() => db.GetClientsCustomersFromView()
                .Where(s => (s.ClientUID == ClientUID && s.ClientsCustomersStatus == "A")).OrderBy(s => s.CustomersName).ToList());
		}

        private async Task<List<vw_ClientsCustomers>> GetClientsCustomersRecursive(int ClientUID)
        {
            var retVal = new List<vw_ClientsCustomers>();
            var clientsCustomersFull = new List<vw_ClientsCustomers>();
            try
            {
                var clientsCustomersPart1 = await GetClientsCustomers(ClientUID);
                clientsCustomersFull.AddRange(clientsCustomersPart1);

                // Each customer's CustomersClientUID is expanded as a client in its own right, so
                // the result holds customers of customers at any depth.
                foreach (var Customer in clientsCustomersPart1)
                {
                    clientsCustomersFull.AddRange(await GetClientsCustomersRecursive(Customer.CustomersClientUID));
                }

                // Rows reached through several paths are collapsed by CustomersClientUID, keeping
                // the first one after the name sort. For example, customer 7 found under both
                // client 3 and client 5 appears once.
                retVal = clientsCustomersFull.OrderBy(s => s.CustomersName)
                    .DistinctBy(s => s.CustomersClientUID).ToList();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retVal;
        }

        public async Task<List<vw_ClientsCustomers>> GetSelectedForSyncCustomers(int ClientUID)
        {
            var retVal = new List<vw_ClientsCustomers>();
            try
            {
                // The flat lookup already returns only active links, so sync selection never
                // includes inactive ones.
                retVal = await GetClientsCustomers(ClientUID, false);
                retVal = retVal.Where(s => s.SelectedForDataSync == true).ToList();
                retVal = retVal.OrderBy(s => s.CustomersName).ToList();
            }
            catch(Exception ex)
            {
                throw ex;
            }
            return retVal;
        }

    }
}
