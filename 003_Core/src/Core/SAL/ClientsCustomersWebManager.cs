/*
 * Fetches a client's customer links and client records changed since a given date from the mobile
 * web service, and stores them in the local Database. The service's event-based call is turned
 * into an awaitable Task by AsyncWrapper, whose handler is attached before the request is sent.
 * The returned bytes are decompressed into an XML string and parsed. Elements are then mapped to
 * ClientsCustomer and Client objects. Locally stored sync selections are copied onto the incoming
 * customer links before both sets go to ExecuteCompoundInsert, and service failures are rethrown
 * as timeout, unavailable or connection exceptions.
 */
using Core.BL;
using Core.BL.Authentication;
using Core.DAL;
using Core.DL;
using Core.SL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;

namespace Core.SAL
{
    public class ClientsCustomersWebManager : WebServiceManager
    {

        public ClientsCustomersWebManager(WebServiceConnection webServiceConnection, Database database, Core.BL.Authentication.Authenticator.WebServiceToken webserviceToken) 
            : base(webServiceConnection, database, webserviceToken)
        { }

        /// <summary>
        /// Returns true only after both inserts have run; every failure path ends in a throw, so a
        /// returned value is never false.
        /// </summary>
        public async System.Threading.Tasks.Task<bool> UpdateLocalCustomerList(int clientUID, DateTime modifiedSince)
        {
            bool completed = false;
            try
            {
                MobileWebServiceClient _client = WebService.GetClient();
                AsyncWrapper<getClientsCustomersCompletedEventArgs, byte[]> wcfAsyncWrapper = new AsyncWrapper<getClientsCustomersCompletedEventArgs, byte[]>(true);

                // The completion handler must be attached before the async call starts, or a fast
                // completion could fire with no listener and the awaited task would never finish.
                _client.getClientsCustomersCompleted += wcfAsyncWrapper.Event;
                _client.getClientsCustomersAsync(clientUID, modifiedSince, Key);

                // The wrapper is expected to record a service failure in its Exception property,
                // which is inspected right after the await rather than relied on to throw here.
                byte[] result = await wcfAsyncWrapper.Task;

                if (wcfAsyncWrapper.Exception != null)
                {
                    string errorMsg = "Retreiving Online Customer Data";
                    // The type test is an exact match, so a subclass of TimeoutException is not
                    // mapped here and falls through to the final rethrow.
                    if (wcfAsyncWrapper.Exception.GetType() == typeof(TimeoutException))
                    {
                        throw new WebServiceTimeOutException(errorMsg, (TimeoutException)wcfAsyncWrapper.Exception);
                    }
                    else if (wcfAsyncWrapper.Exception.GetType() == typeof(XmlException) &&
                        wcfAsyncWrapper.Exception.Message == "Document Type Declaration (DTD) is prohibited in this XML.  Line 1, position 10.")
                    {
                        throw new WebServiceUnavailableException(errorMsg, wcfAsyncWrapper.Exception);
                    }
                    else if (wcfAsyncWrapper.Exception.GetType() == typeof(EndpointNotFoundException))
                    {
                        throw new ConnectionToWebServiceException(errorMsg, wcfAsyncWrapper.Exception);
                    }
                    else
                    {
                        throw wcfAsyncWrapper.Exception;
                    }
                }

                // The payload arrives compressed and must be decompressed into an XML string
                // before XDocument can parse it.
                XDocument doc = XDocument.Parse(IC_Tools.DecompressMyStringData(result));

                // Rows are the descendants named after the table enum value; required fields use
                // .Value, so if a helper returns null for ClientsCustomersID, ClientUID,
                // CustomersClientUID or ModifiedDate, InvalidOperationException is thrown when the
                // query runs.
                IEnumerable<ClientsCustomer> onlineClientsCustomersEnumerable = from x in doc.Descendants(Tables_enum.pribevio1_ClientsCustomers.ToString())
                                                                                select new ClientsCustomer
                                                                                {
                                                                                    ClientsCustomersID = IC_Tools.GetIntFromXmlElement(x, "ClientsCustomersID").Value,
                                                                                    ClientUID = IC_Tools.GetIntFromXmlElement(x, "ClientUID").Value,
                                                                                    CustomersClientUID = IC_Tools.GetIntFromXmlElement(x, "CustomersClientUID").Value,
                                                                                    CustomerID = IC_Tools.GetStringFromXmlElement(x, "CustomerID"),
                                                                                    ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                                                                                    Status = IC_Tools.GetStringFromXmlElement(x, "Status"),
                                                                                    SelectedForDataSync = false,
                                                                                    CurrentlySynced = false
                                                                                };
                // Materialising the query matters: without ToList the deferred query would build
                // fresh objects on each enumeration, and the SelectedForDataSync flags set below
                // would be lost before the insert enumerates it again.
                onlineClientsCustomersEnumerable = onlineClientsCustomersEnumerable.ToList();

                // This query is left deferred and runs when the insert enumerates it; optional
                // fields such as HeadOfficeID and the dates are kept as possibly-null values
                // instead of calling .Value.
                IEnumerable<Client> onlineClientEnumerable = from x in doc.Descendants(Tables_enum.pribevio1_Clients.ToString())
                                                             select new Client
                                                             {
                                                                 ClientUID = IC_Tools.GetIntFromXmlElement(x, "ClientUID").Value,
                                                                 ClientType = IC_Tools.GetStringFromXmlElement(x, "ClientType"),
                                                                 IsFullBlownClient = IC_Tools.GetBoolFromXmlElement(x, "IsFullBlownClient").Value,
                                                                 CustomerID = IC_Tools.GetStringFromXmlElement(x, "CustomerID"),
                                                                 HeadOfficeID = IC_Tools.GetIntFromXmlElement(x, "HeadOfficeID"),
                                                                 HeadOfficeGUID = IC_Tools.GetStringFromXmlElement(x, "HeadOfficeGUID"),
                                                                 Name = IC_Tools.GetStringFromXmlElement(x, "Name"),
                                                                 CreatedDate = IC_Tools.GetDateTimeFromXmlElement(x, "CreatedDate"),
                                                                 ModifiedDate = IC_Tools.GetDateTimeFromXmlElement(x, "ModifiedDate"),
                                                                 Status = IC_Tools.GetStringFromXmlElement(x, "Status")
                                                             };

                if (onlineClientsCustomersEnumerable != null)
                {
                    if (Database.GetClientsCustomers() != null)
                    {
                        // IDs already flagged locally for data sync are carried over, so
                        // refreshing the list does not clear a selection for a link that still
                        // exists online.
                        List<int> selectedForSyncClientsCostomerIDList = ClientsCustomersManager.GetClientsCustomersIDsForSync(Database);
                        if (selectedForSyncClientsCostomerIDList != null)
                        {
                            foreach (ClientsCustomer cc in onlineClientsCustomersEnumerable)
                            {
                                if (selectedForSyncClientsCostomerIDList.Contains(cc.ClientsCustomersID))
                                {
                                    cc.SelectedForDataSync = true;
                                }
                            }
                        }
                    }

                    // The customer links are written before the clients, and both sequences are
                    // passed whole in a single call each.
                    Database.ExecuteCompoundInsert<ClientsCustomer>(onlineClientsCustomersEnumerable);
                }

                if (onlineClientEnumerable != null)
                {
                    Database.ExecuteCompoundInsert<Client>(onlineClientEnumerable);
                }

                completed = true;
            }
            catch (Exception) { throw; }

            return completed;
        }
    }
 }
