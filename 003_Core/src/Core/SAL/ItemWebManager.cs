/*
 * Searches and downloads assets from the online service into the local database, uploads locally
 * changed assets, and sends queued reorder emails. Each web call follows the same pattern: take a
 * client from WebService, attach an AsyncWrapper's Event to the matching Completed event, start
 * the async call, await the wrapper's Task, then check the wrapper's Exception. CAS search must
 * run before the CAS download, because getItemUidsInCasGroup stores the security value in
 * _securityValue and every download call sends it. After a download the value is discarded and the
 * field cleared. Missing related rows are fetched through IC_Online_Sync, whose static delegates
 * are reassigned before each use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;
using Core.BL.Authentication;
using Core.BL.Contracts;
using static Core.BL.IC_Tools;
using Core.DAL;
using Core.DL;
using Core.SL;
using Newtonsoft.Json;
using System.Threading.Tasks;
using System.Xml;
using System.Xml.Linq;

namespace Core.SAL
{
    /// <summary>
    /// Web service manager for item data, built on WebServiceManager, which supplies WebService,
    /// Database, Token and Key to every method here.
    /// </summary>
    public class ItemWebManager : WebServiceManager
    {
        /// <summary>
        /// Fixed tag string for this class; CasEventArgs carries the same text in its own TAG
        /// field.
        /// </summary>
        const string TAG = "ItemWebManager";

        /// <summary>
        /// Delegates for file upload, waiting and connection checks. Only the first constructor
        /// sets them; the other two leave them null. DownloadCompleteItemOnDemand passes them to an
        /// UploadAgent.
        /// </summary>
        private Func<string, string, bool> UploadFile;
        private Func<int, bool> Sleep;
        private Func<bool> IsConnected;
        /// <summary>
        /// Security value shared by the CAS and on-demand download calls. getItemUidsInCasGroup or
        /// DownloadCompleteItemOnDemand sets it, the later web calls send it, and the cleanup steps
        /// discard it and reset it to null.
        /// </summary>
        private string _securityValue = null;

        /// <summary>
        /// Static hook raised once before each CAS insert and again after it. It starts as an empty
        /// lambda, so it can be invoked without a null check. Assigning it replaces the handler for
        /// every instance.
        /// </summary>
        public static CasEvent OnCasEvent = (sender, e) => { };
        public delegate void CasEvent(object sender, CasEventArgs e);
        /// <summary>
        /// Event data for OnCasEvent: Method names the step (for the web calls, the call name with
        /// the comma-joined IDs), and Records holds the row count, which is 0 for the notice sent
        /// before an insert.
        /// </summary>
        public class CasEventArgs : EventArgs
        {
            public string TAG = "ItemWebManager";
            public string Method;
            public int Records;
        }

        /// <summary>
        /// Shape of the JSON returned by getItemUidsByCasGroup, which Newtonsoft fills by property
        /// name: the security value for the following calls and the matching item IDs.
        /// </summary>
        public class CasWebResponse
        {
            public string SecurityValue { get; set; }
            public int[] ItemUidArray { get; set; }
        }

        /// <summary>
        /// Full constructor. It stores the three delegates that the upload path of
        /// DownloadCompleteItemOnDemand needs.
        /// </summary>
        public ItemWebManager(WebServiceConnection webServiceConnection, Database database, Func<string, string, bool> UploadFileMethod, Func<bool> IsConnectedMethod, Func<int, bool> SleepMethod, Authenticator.WebServiceToken webserviceToken)
            : base(webServiceConnection, database, webserviceToken)
        {
            UploadFile = UploadFileMethod;
            Sleep = SleepMethod;
            IsConnected = IsConnectedMethod;
        }

        /// <summary>
        /// Connection-only constructor. It passes null for the database and the token to the base,
        /// so methods that read Database, Token or Key are not usable through this instance.
        /// </summary>
        public ItemWebManager(WebServiceConnection webServiceConnection)
            : base(webServiceConnection, null, (Authenticator.WebServiceToken)null)
        {
        }

        /// <summary>
        /// Constructor that hands a key string to the base instead of a token object. The three
        /// delegate fields stay null.
        /// </summary>
        public ItemWebManager(WebServiceConnection webServiceConnection, Database database, string key)
            : base(webServiceConnection, database, key)
        {
        }


        #region "CAS Online"

        /// <summary>
        /// Finds assets by search value (or by chip ID when isChipID is set), downloads their data
        /// into the local database, then reads each one back from the local basic-asset view. IDs
        /// for which the view returns nothing are left out of the result.
        /// </summary>
        public async Task<List<vw_BasicAsset>> searchOnlineCasAssets(string searchValue, int clientUID, bool isChipID)
        {
            int[] foundItemUIDs = await getItemUidsInCasGroup(searchValue, clientUID, isChipID);


            // The download runs only when there are IDs. getItemUidsInCasGroup returns an empty
            // array on every failure, so the loop below still runs safely over zero elements.
            if (foundItemUIDs != null && foundItemUIDs.Length > 0)
            {
                await downloadCasItemData(foundItemUIDs);
            }

            List<vw_BasicAsset> basicItems = new List<vw_BasicAsset>();

            // The view is read after the download, so each result reflects the rows that
            // downloadCasItemData just inserted or that were already stored locally.
            foreach (int i in foundItemUIDs)
            {
                vw_BasicAsset bi = Database.GetBasicAssetFromViewByItemUID(i);
                if (bi != null)
                {
                    basicItems.Add(bi);
                }
            }

            return basicItems;
        }

        /// <summary>
        /// Calls getItemUidsByCasGroup and filters the returned IDs against local data. Every
        /// exception, including one from the web call itself, is swallowed, and a null response or
        /// null ID array also ends in an empty array, so callers never receive null.
        /// </summary>
        private async Task<int[]> getItemUidsInCasGroup(string searchValue, int clientUID, bool isChipID)
        {
            try
            {
                MobileWebServiceClient wsClient = WebService.GetClient();

                // The Completed handler is attached before the async call starts, so the wrapper's
                // Task can complete when the event fires.
                var wcfAsyncWrapper = new AsyncWrapper<getItemUidsByCasGroupCompletedEventArgs, byte[]>(true);
                wsClient.getItemUidsByCasGroupCompleted += wcfAsyncWrapper.Event;
                wsClient.getItemUidsByCasGroupAsync(searchValue, clientUID, isChipID, Key);
                // A failed call still completes the Task; the error is only visible through the
                // wrapper's Exception, which the next step checks.
                byte[] response = await wcfAsyncWrapper.Task;

                // This rethrow lands in the catch below, so a service error becomes an empty
                // result rather than an exception.
                if (wcfAsyncWrapper.Exception != null)
                {
                    throw wcfAsyncWrapper.Exception;
                }

                // The response bytes are compressed text; DecompressMyStringData turns them into
                // the JSON string for CasWebResponse.
                CasWebResponse itemResults = JsonConvert.DeserializeObject<CasWebResponse>(IC_Tools.DecompressMyStringData(response));
                if (itemResults != null && itemResults.ItemUidArray != null)
                {
                    // Stored for downloadCasItemData, which sends it with each of its requests, so
                    // this method must run first.
                    _securityValue = itemResults.SecurityValue;
                    List<int> personalItems = itemResults.ItemUidArray.ToList();
                    // For a chip search, items whose local chip row for this chip still awaits
                    // upload are removed, so a local chip assignment that has not been synced is
                    // not replaced by server data.
                    if (isChipID)
                    {
                        List<ChipsOnItem> coiTemp = Database.GetChipsOnItemByChipID(searchValue);
                        foreach (var coi in coiTemp)
                        {
                            //Remove items with new non-uploaded ChipOnItem entries from return list
                            if (coi.RequiresUpload) {
                                if (personalItems.Contains(coi.ItemUID))
                                {
                                    personalItems.Remove(coi.ItemUID);
                                }
                            }
                        }
                    }
                    //Cull assets that the user already has
                    List<int> cullItems = new List<int>();
                    // Despite the name, cullItems holds the IDs that are kept and returned: items
                    // with no local row, and local items with no pending changes on the item or
                    // its attributes. An item whose own row or any attribute awaits upload is left
                    // out.
                    foreach (var ItemUID in personalItems)
                    {
                        var item = Database.GetItemByItemUID(ItemUID);
                        if (item != null)
                        {
                            // Example: IDs 10, 11 and 12. Item 10 is not stored locally, item 11
                            // is stored and clean, and item 12 has one attribute with
                            // RequiresUpload set. The result is [10, 11].
                            if (!item.RequiresUpload)
                            {
                                var ia = Database.GetItemAttributesByItemUID(ItemUID);
                                if (ia != null)
                                {
                                    var iaCountTemp = ia.Where(x => x.RequiresUpload).ToList();
                                    if (iaCountTemp.Count == 0)
                                    {
                                        cullItems.Add(ItemUID);
                                    }
                                }
                                else
                                {
                                    // A null attribute list counts as having no pending attribute
                                    // changes.
                                    cullItems.Add(ItemUID);
                                }
                            }
                        }
                        else {
                            // Items not yet stored locally are always kept so they can be
                            // downloaded.
                            cullItems.Add(ItemUID);
                        }
                    }

                    return cullItems.ToArray<int>();
                }
            }
            catch (Exception)
            {
            }
            // Reached on any exception and when the response or its ID array is null.
            return new int[0];
        }

        /// <summary>
        /// Decompresses one downloaded table and bulk-inserts it into tableName, then raises
        /// OnCasEvent with the count that ExecuteCompoundInsert reports. An empty array skips both
        /// the insert and the event.
        /// </summary>
        private bool insertCasRecords<T>(byte[] data, string tableName)
        {
            if (data.Length > 0)
            {
                string s = IC_Tools.DecompressMyStringData(data);
                // The decompressed string goes to ExecuteCompoundInsert as is; its format is
                // whatever that method and the service agree on.
                int k = Database.ExecuteCompoundInsert<T>(s, tableName);
                var afterCasEventArgs = new CasEventArgs()
                {
                    Method = "insertCasRecords",
                    Records = k
                };
                OnCasEvent(null, afterCasEventArgs);
            }
            // Returns true whether or not anything was inserted, so callers cannot use the result
            // to detect an empty download.
            return true;
        }

        /// <summary>
        /// Fetches items, chips on items, item attributes and operations on items for the given
        /// IDs, then schedule details, then any locations, categories, employees and clients those
        /// items refer to that are missing locally. It ends by discarding the security value. The
        /// calls run one after another because each later step reads rows that the earlier inserts
        /// wrote.
        /// </summary>
        public async Task downloadCasItemData(int[] itemUIDs)
        {
            MobileWebServiceClient wsClient = WebService.GetClient();
            // Category IDs are captured before anything is downloaded, so the hiding step below
            // can tell categories that existed beforehand from those this download added.
            List<int> existingCats = Database.GetCategoryIDs();

            var getItemsArg = new AsyncWrapper<getItemsbyItemUIDsCompletedEventArgs, byte[]>(true);
            wsClient.getItemsbyItemUIDsCompleted += getItemsArg.Event;
            // The security value from getItemUidsInCasGroup is sent with each of the four table
            // requests below.
            wsClient.getItemsbyItemUIDsAsync(itemUIDs, Token.ClientUID, _securityValue);
            byte[] itemData = await getItemsArg.Task;

            // Each table raises OnCasEvent twice: this notice with Records 0 before the insert,
            // and one from insertCasRecords with the inserted count.
            CasEventArgs casEventArgs = new CasEventArgs()
            {
                Method = string.Format("getItemsbyItemUIDsAsync({0})", string.Join(",", itemUIDs)),
                Records = 0
            };
            OnCasEvent(null, casEventArgs);

            // The table name comes from the enum member's name, so renaming the member changes the
            // target table.
            insertCasRecords<Item>(itemData, Tables_enum.pribevio1_Items.ToString());

            var getChipsOnItemsArg = new AsyncWrapper<getChipsOnItemsByItemUIDsCompletedEventArgs, byte[]>(true);
            wsClient.getChipsOnItemsByItemUIDsCompleted += getChipsOnItemsArg.Event;
            wsClient.getChipsOnItemsByItemUIDsAsync(itemUIDs, Token.ClientUID, _securityValue);
            byte[] chipsOnItemData = await getChipsOnItemsArg.Task;

            casEventArgs = new CasEventArgs()
            {
                Method = string.Format("getChipsOnItemsByItemUIDsAsync({0})", string.Join(",", itemUIDs)),
                Records = 0
            };
            OnCasEvent(null, casEventArgs);

            insertCasRecords<ChipsOnItem>(chipsOnItemData, Tables_enum.pribevio1_ChipsOnItems.ToString());

            var getItemsAttributesArg = new AsyncWrapper<getItemsAttributesByItemUIDsCompletedEventArgs, byte[]>(true);
            wsClient.getItemsAttributesByItemUIDsCompleted += getItemsAttributesArg.Event;
            wsClient.getItemsAttributesByItemUIDsAsync(itemUIDs, Token.ClientUID, _securityValue);
            byte[] itemsAttributesData = await getItemsAttributesArg.Task;

            casEventArgs = new CasEventArgs()
            {
                Method = string.Format("getItemsAttributesByItemUIDsAsync({0})", string.Join(",", itemUIDs)),
                Records = 0
            };
            OnCasEvent(null, casEventArgs);

            insertCasRecords<ItemAttribute>(itemsAttributesData, Tables_enum.pribevio1_ItemsAttributes.ToString());

            var getOpsOnItemsArg = new AsyncWrapper<getOpsOnItemsByItemUIDsCompletedEventArgs, byte[]>(true);
            wsClient.getOpsOnItemsByItemUIDsCompleted += getOpsOnItemsArg.Event;
            wsClient.getOpsOnItemsByItemUIDsAsync(itemUIDs, Token.ClientUID, _securityValue);
            byte[] opsOnItemsData = await getOpsOnItemsArg.Task;

            casEventArgs = new CasEventArgs()
            {
                Method = string.Format("getOpsOnItemsByItemUIDsAsync({0})", string.Join(",", itemUIDs)),
                Records = 0
            };
            OnCasEvent(null, casEventArgs);

            insertCasRecords<OperationOnItems>(opsOnItemsData, Tables_enum.pribevio1_OperationsOnItems.ToString());

            //Get Schedule
            List<string> scheduleDetailsIDs = new List<string>();
            // Reads the operations-on-items rows that were just inserted and collects their
            // schedule-detail IDs as strings. For example, two items each with one operation on
            // schedule details 7 and 9 give "7,9".
            foreach (int itemUID in itemUIDs)
            {
                List<OperationOnItems> oois = await new OperationOnItemsManager(Database).GetOperationOnItemsByItemUID(itemUID);
                scheduleDetailsIDs.AddRange(oois.Select(x => x.SchedulesDetailsID.ToString()));
            }

            if (scheduleDetailsIDs.Count > 0)
            {
                // Requests all schedule details for the collected IDs from 1900-01-01 up to the
                // current UTC time, so the date filter covers every record.
                await Sync2IcOnline_WebManager.DownloadScheduleDetailsData(WebService, Database, string.Join(",", scheduleDetailsIDs), IC_Online_Sync.MAXRECORDS, 1, DateTime.Parse("1900-01-01"), DateTime.UtcNow, Key);
            }

            //Get missing values
            List<int> newLocationIDs = new List<int>();
            List<int> newCategoriesIDs = new List<int>();
            List<int> newEmployeeIDs = new List<int>();
            List<int> newClientUIDs = new List<int>();

            // Each downloaded item is checked for references that have no local row. Employee IDs
            // go through a Contains check, so an employee shared by several items is requested
            // once.
            foreach (int ItemUID in itemUIDs)
            {
                Item x = Database.GetItemByItemUID(ItemUID);

                if (x != null)
                {
                    Location l = Database.GetLocationByLocationID(x.LocationID);
                    Category c = Database.GetCategoryByCategoryID(x.ItemSubCategoryUID);
                    Client cl = Database.GetClientByClientUID(x.OwnerClientUID, true);
                    // Both the assigned and the creating employee are optional; only IDs that have
                    // a value and no local row are collected.
                    if (x.AssignedToEmployeeID.HasValue && Database.GetEmployeeByEmployeeID(x.AssignedToEmployeeID.Value) == null)
                    {
                        if (!newEmployeeIDs.Contains(x.AssignedToEmployeeID.Value))
                        {
                            newEmployeeIDs.Add(x.AssignedToEmployeeID.Value);
                        }
                    }
                    if (x.CreatedByEmployeeID.HasValue && Database.GetEmployeeByEmployeeID(x.CreatedByEmployeeID.Value) == null)
                    {
                        if (!newEmployeeIDs.Contains(x.CreatedByEmployeeID.Value))
                        {
                            newEmployeeIDs.Add(x.CreatedByEmployeeID.Value);
                        }
                    }
                    if (l == null)
                    {
                        newLocationIDs.Add(x.LocationID);
                    }
                    if (c == null)
                    {
                        newCategoriesIDs.Add(x.ItemSubCategoryUID);
                    }
                    if (cl == null)
                    {
                        newClientUIDs.Add(x.OwnerClientUID);
                    }
                }
            }


            // Each missing-reference group runs only when it has IDs and reports the downloaded
            // count through OnCasEvent.
            if (newLocationIDs.Count > 0)
            {
                // The static IC_Online_Sync delegates are shared state. threadSleep is replaced
                // with a lambda that returns true without waiting, and getRecordsMethod is pointed
                // at the download routine for this table before the call.
                IC_Online_Sync.threadSleep = (n) => { return true; };
                IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadLocations;
                // The download goes through the shared getRecordsMethod with the current client
                // UID and the security value still held in _securityValue.
                int recordsDownloaded = await IC_Online_Sync.getRecordsMethod(WebService, Database, newLocationIDs.ToArray(), this.Token.ClientUID, _securityValue);

                casEventArgs = new CasEventArgs()
                {
                    Method = string.Format("getLocationsByLocationIDAsync({0})", string.Join(",", newLocationIDs)),
                    Records = recordsDownloaded
                };
                OnCasEvent(null, casEventArgs);
            }

            if (newCategoriesIDs.Count > 0)
            {
                IC_Online_Sync.threadSleep = (n) => { return true; };
                IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadCategories;
                int recordsDownloaded = await IC_Online_Sync.getRecordsMethod(WebService, Database, newCategoriesIDs.ToArray(), this.Token.ClientUID, _securityValue);

                //Strange stuff here because we had to show parent categories in the getCategoriesByCategoryIDs, but you don't actually own them
                //So we have to mark them as 'hidden'
                List<int> hiddenCats = new List<int>();
                // For new category IDs that were already in the list taken at the start, the
                // parent chain in ValuePath is added to the hidden set.
                foreach (int cat in newCategoriesIDs)
                {
                    if (existingCats.Contains(cat))
                    {
                        Category c = Database.GetCategoryByCategoryID(cat);
                        if (c != null && !string.IsNullOrEmpty(c.ValuePath))
                        {
                            // ValuePath is split on '/' and each part is converted to an int. For
                            // example, "3/12/40" adds 3, 12 and 40. A part that is not a number
                            // makes Convert.ToInt32 throw, which ends the whole download.
                            List<int> tmp = c.ValuePath.Split('/').Select(x => Convert.ToInt32(x)).ToList();
                            hiddenCats.AddRange(tmp);
                        }
                    }
                }
                // Every newly downloaded category is hidden as well, so the hidden set is the new
                // IDs plus the ancestor chains found above.
                hiddenCats.AddRange(newCategoriesIDs);
                // Categories to hide are passed as one comma-joined string, for example
                // "3,12,40,40".
                Database.hideCategories(string.Join(",", hiddenCats));
                casEventArgs = new CasEventArgs()
                {
                    Method = string.Format("getCategoriesByCategoryIDsAsync({0})", string.Join(",", newCategoriesIDs)),
                    Records = recordsDownloaded
                };
                OnCasEvent(null, casEventArgs);
            }

            if (newEmployeeIDs.Count > 0)
            {
                IC_Online_Sync.threadSleep = (n) => { return true; };
                IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadEmployees;
                int recordsDownloaded = await IC_Online_Sync.getRecordsMethod(WebService, Database, newEmployeeIDs.ToArray(), this.Token.ClientUID, _securityValue);

                casEventArgs = new CasEventArgs()
                {
                    Method = string.Format("getEmployeesByEmployeeIDsAsync({0})", string.Join(",", newEmployeeIDs)),
                    Records = recordsDownloaded
                };
                OnCasEvent(null, casEventArgs);
            }

            if (newClientUIDs.Count > 0)
            {
                IC_Online_Sync.threadSleep = (n) => { return true; };
                IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadCASClients;
                int recordsDownloaded = await IC_Online_Sync.getRecordsMethod(WebService, Database, newClientUIDs.ToArray(), this.Token.ClientUID, _securityValue);

                casEventArgs = new CasEventArgs()
                {
                    Method = string.Format("getClientsByClientUIDAsync({0})", string.Join(",", newClientUIDs)),
                    Records = recordsDownloaded
                };
                OnCasEvent(null, casEventArgs);
            }

            //Clean up
            var wsclient = WebService.GetClient();
            try
            {
                // Any error from discarding the value is ignored, and the field is then cleared so
                // no later call sends a value that has been discarded.
                DiscardSecurityValue(_securityValue);
            }
            catch (Exception)
            {
            }
            _securityValue = null;
        }
        #endregion


        /// <summary>
        /// Fetches one item's full record from getCompleteItemByItemUID and maps the returned XML
        /// into three lists: the item rows, its attributes, and its operation results. Nothing is
        /// written to the local database.
        /// </summary>
        public async Task<CompleteWebItem> GetCompleteItemByItemUID(int ItemUID)
        {

            CompleteWebItem completeWebItem = new CompleteWebItem();

            MobileWebServiceClient wsClient = WebService.GetClient();
            var wcfAsyncWrapper = new AsyncWrapper<getCompleteItemByItemUIDCompletedEventArgs, byte[]>(true);
            wsClient.getCompleteItemByItemUIDCompleted += wcfAsyncWrapper.Event;
            wsClient.getCompleteItemByItemUIDAsync(ItemUID);
            byte[] compressedByteArray = await wcfAsyncWrapper.Task;

            if (wcfAsyncWrapper.Exception != null)
            {
                // Unlike the CAS path, a service error here is converted by GenerateSyncException
                // and thrown to the caller.
                throw IC_Tools.GenerateSyncException(wcfAsyncWrapper.Exception);
            }

            // The response is decompressed into an XML string; each list below collects every
            // descendant element named after the matching enum member.
            XDocument completeItems = XDocument.Parse(compressedByteArray.DecompressMyStringData());
            #region "Client"
            // ItemUID is unwrapped with .Value, unlike the optional fields, so each row is
            // expected to carry it.
            completeWebItem.ClientsItems = completeItems.Descendants(Tables_enum.vw_pribevio1_ClientsItems.ToString()).Select(x => new vw_ClientsItems
            {
                ChipID = GetStringFromXmlElement(x, "ChipID"),
                ItemUID = GetIntFromXmlElement(x, "ItemUID").Value,
                Description = GetStringFromXmlElement(x, "ItemDescription"),
                AssetNumber = GetStringFromXmlElement(x, "AssetNumber"),
                SerialNum = GetStringFromXmlElement(x, "SerialNum"),
                CategoryDescription = GetStringFromXmlElement(x, "CategoryDescription"),
                LastCertDate = GetDateTimeFromXmlElement(x, "LastCertDate"),
                LastInspectionDate = GetDateTimeFromXmlElement(x, "LastInspectionDate"),
                InspectionStatus = GetStringFromXmlElement(x, "InspectionStatus"),
                CertStatus = GetStringFromXmlElement(x, "CertStatus"),
                Status = GetStringFromXmlElement(x, "Status"),
                InServiceDate = GetDateTimeFromXmlElement(x, "InServiceDate"),
                OutOfServiceDate = GetDateTimeFromXmlElement(x, "OutOfServiceDate"),
                ExpiryDate = GetDateTimeFromXmlElement(x, "ExpiryDate"),
                GpsCoordinates = GetStringFromXmlElement(x, "GpsCoordinates"),
            }).ToList<vw_ClientsItems>();
            #endregion

            #region "Attributes"
            completeWebItem.ItemsAttributes = completeItems.Descendants(Tables_enum.vw_pribevio1_ItemsAttributes.ToString()).Select(x => new vw_AttributesByItem
            {
                AttributeDescription = GetStringFromXmlElement(x, "AttributeDescription"),
                AttributeData = GetStringFromXmlElement(x, "AttributeData"),

            }).ToList<vw_AttributesByItem>();
            #endregion
            #region "OpResults"
            // CompletedDate is also unwrapped with .Value, so each operation-result row is
            // expected to carry it.
            completeWebItem.OpResults = completeItems.Descendants(Tables_enum.vw_pribevio1_OpResultsByItem.ToString()).Select(x => new vw_OpResultsByItem
            {
                OpResultsGUID = GetStringFromXmlElement(x, "OpResultsGUID"),
                OperationResult = GetStringFromXmlElement(x, "OperationResult"),
                InspectionInstruction= GetStringFromXmlElement(x, "InspectionInstruction"),
                CompletedDate = GetDateTimeFromXmlElement(x, "CompletedDate").Value,
                OperationDescription = GetStringFromXmlElement(x, "OperationDescription"),

            }).ToList<vw_OpResultsByItem>();
            #endregion

            return completeWebItem;
        }
        #region ITEMS
        /// <summary>
        /// True when the local item row or any of its attributes, chips on items or item files has
        /// RequiresUpload set. False when the item is not stored locally. A caller that has already
        /// loaded the item can pass it to skip the first lookup; the child lookups always use
        /// ItemUID.
        /// </summary>
        private bool requiresUpload(int ItemUID, Item item = null)
        {
            bool retval = false;
            if (item == null)
            {
                item = Database.GetItemByItemUID(ItemUID);
            }


            if (item != null)
            {
                retval = item.RequiresUpload;
                // Null child lists count as having nothing pending. Each list is scanned fully
                // even after a match, which does not change the result.
                List<ItemAttribute> ias = Database.GetItemAttributesByItemUID(ItemUID);
                if (ias != null)
                {
                    foreach (ItemAttribute ia in ias)
                    {
                        if (ia.RequiresUpload)
                        {
                            retval = true;
                        }
                    }
                }

                List<ChipsOnItem> cois = Database.GetChipsOnItemsByItemUID(ItemUID);
                if (cois != null)
                {
                    foreach (ChipsOnItem coi in cois)
                    {
                        if (coi.RequiresUpload)
                        {
                            retval = true;
                        }
                    }
                }

                List<ItemFile> ifs = Database.GetItemFileByItemUID(ItemUID);
                if (ifs != null)
                {
                    foreach (ItemFile itemf in ifs)
                    {
                        if (itemf.RequiresUpload)
                        {
                            retval = true;
                        }
                    }
                }
            }


            return retval;
        }

        /// <summary>
        /// Syncs one item with the server. Local pending changes are uploaded first, and the item's
        /// data changed since ModifiedSince is downloaded only if nothing is still pending
        /// afterwards. Returns the item ID, which the upload can replace with the value the server
        /// returns.
        /// </summary>
        public async Task<int> DownloadCompleteItemOnDemand(int ItemUID, DateTime ModifiedSince, IFileContract fileContract)
        {
            Item item = Database.GetItemByItemUID(ItemUID);
            // The item already loaded is passed in so requiresUpload does not read it a second
            // time.
            if (requiresUpload(ItemUID, item))
            {
                Core.BL.Config config = Database.GetConfigurationData();
                // The agent uses the delegates stored by the full constructor; with the other
                // constructors they are null.
                UploadAgent agent = new UploadAgent(Sleep,IsConnected,WebService, Database, fileContract, this.Token);
                UploadAgent.UploadParameters UPparams = new UploadAgent.UploadParameters()
                {
                    ClientUID = (int)config.LastLoggedClientUID,
                    Database = Database,
                    WebServiceConnection = WebService,
                    SyncID = IC_Tools.GetNewSyncID(config.ReaderID, IC_Tools.SyncType.ADHOC),
                    PrimaryKey = ItemUID.ToString()
                };
                // AutoSyncFullItem is chosen as the upload routine, and the stored UploadFile
                // delegate handles attachments. The OnUploadFailed handler is empty, so failures
                // are seen only through exceptions or the pending flags checked below.
                agent.UploadDataMethod = agent.AutoSyncFullItem;
                agent.setUploadAttachmentMethod(UploadFile);
                agent.OnUploadFailed += (sender, e) =>
                {
                };

                try
                {
                    // The string returned by UploadData is parsed into ItemUID, so a
                    // server-assigned ID replaces the local one. If the string does not parse as
                    // an int, TryParse sets ItemUID to 0.
                    int.TryParse(await agent.UploadData(UPparams), out ItemUID);
                }
                catch (Exception)
                {

                    // If the upload throws, the method returns the ID it was called with and skips
                    // the download.
                    return ItemUID;
                }
                
            }

            //make sure if it still requiresupload (skipped due to files failure) that we skip GET command
            if (!requiresUpload(ItemUID))
            {
                // A fresh security value is fetched and stored in the shared field because the
                // download call and the missing-reference downloads below send it.
                string securityValue = await GetSecurityValue();
                _securityValue = securityValue;
                MobileWebServiceClient wsClient = WebService.GetClient();
                var wcfAsyncWrapper = new AsyncWrapper<getOnDemandItemDataCompletedEventArgs, byte[]>(true);
                wsClient.getOnDemandItemDataCompleted += wcfAsyncWrapper.Event;
                // ModifiedSince is passed to the service, which limits the returned data by date.
                wsClient.getOnDemandItemDataAsync(ItemUID, this.Token.ClientUID, ModifiedSince, _securityValue);
                byte[] compressedByteArray = await wcfAsyncWrapper.Task;

                if (wcfAsyncWrapper.Exception != null)
                {
                    string requestType = "Retreiving Online Asset Data";

                    // Known failures are turned into typed exceptions: a timeout, an XmlException
                    // with one specific DTD message (treated as the service being unavailable),
                    // and an endpoint that cannot be found. Any other error is rethrown as is.
                    if (wcfAsyncWrapper.Exception.GetType() == typeof(TimeoutException))
                    {
                        throw new WebServiceTimeOutException(requestType, (TimeoutException)wcfAsyncWrapper.Exception);
                    }
                    else if (wcfAsyncWrapper.Exception.GetType() == typeof(XmlException) && wcfAsyncWrapper.Exception.Message == "Document Type Declaration (DTD) is prohibited in this XML.  Line 1, position 10.")
                    {
                        throw new WebServiceUnavailableException(requestType, wcfAsyncWrapper.Exception);
                    }
                    else if (wcfAsyncWrapper.Exception.GetType() == typeof(System.ServiceModel.EndpointNotFoundException))
                    {
                        throw new ConnectionToWebServiceException(requestType, wcfAsyncWrapper.Exception);
                    }
                    else
                    {
                        throw wcfAsyncWrapper.Exception;

                    }

                }


                // Each table below is a deferred LINQ projection over the parsed XML. Count,
                // FirstOrDefault and the insert each enumerate it again and build new objects
                // every time.
                XDocument webItems = XDocument.Parse(compressedByteArray.DecompressMyStringData());
                var tableID = Tables_enum.pribevio1_Items;
                // ItemUID, ItemSubCategoryUID, LocationID, OwnerClientUID, ModifiedDate and both
                // periodic-required flags are unwrapped with .Value, so the item element is
                // expected to carry them. AssetNumber and SerialNum fall back to empty strings.
                var itemsEnumerable = webItems.Descendants(tableID.ToString()).Select(x => new Item
                {
                    ItemUID = GetIntFromXmlElement(x, "ItemUID").Value,
                    ParentItemUID = GetIntFromXmlElement(x, "ParentItemUID"),
                    ParentItemValuePath = GetStringFromXmlElement(x, "ParentItemValuePath"),
                    Description = GetStringFromXmlElement(x, "Description"),
                    AssetNumber = GetStringFromXmlElement(x, "AssetNumber") ?? string.Empty,
                    SerialNum = GetStringFromXmlElement(x, "SerialNum") ?? string.Empty,
                    ItemSubCategoryUID = GetIntFromXmlElement(x, "ItemSubCategoryUID").Value,
                    LocationID = GetIntFromXmlElement(x, "LocationID").Value,
                    KitID = GetIntFromXmlElement(x, "KitID"),
                    isLocation = GetBoolFromXmlElement(x, "isLocation").Value,
                    PeriodicCertRequired = GetBoolFromXmlElement(x, "PeriodicCertRequired").Value,
                    CertStatus = GetStringFromXmlElement(x, "CertStatus"),
                    LastCertDate = GetDateTimeFromXmlElement(x, "LastCertDate"),
                    CertInterval = GetIntFromXmlElement(x, "CertInterval"),
                    CertIntervalUnitsID = GetStringFromXmlElement(x, "CertIntervalUnitsID"),
                    NextCertDate = GetDateTimeFromXmlElement(x, "NextCertDate"),
                    CertificationSchedulesDetailsID = GetIntFromXmlElement(x, "CertificationSchedulesDetailsID") ?? null,
                    PeriodicInspectionRequired = GetBoolFromXmlElement(x, "PeriodicInspectionRequired").Value,
                    InspectionStatus = GetStringFromXmlElement(x, "InspectionStatus"),
                    LastInspectionDate = GetDateTimeFromXmlElement(x, "LastInspectionDate"),
                    InspectionInterval = GetIntFromXmlElement(x, "InspectionInterval"),
                    InspectionIntervalUnitsID = GetStringFromXmlElement(x, "InspectionIntervalUnitsID"),
                    NextInspectionDate = GetDateTimeFromXmlElement(x, "NextInspectionDate"),
                    InspectionSchedulesDetailsID = GetIntFromXmlElement(x, "InspectionSchedulesDetailsID"),
                    CreatedByReaderID = GetStringFromXmlElement(x, "CreatedByReaderID"),
                    CreatedByEmployeeID = GetIntFromXmlElement(x, "CreatedByEmployeeID"),
                    AssignedToEmployeeID = GetIntFromXmlElement(x, "AssignedToEmployeeID"),
                    CreatedDate = GetDateTimeFromXmlElement(x, "CreatedDate"),
                    CreatedDateOffset = GetStringFromXmlElement(x, "CreatedDateOffset"),
                    InServiceDate = GetDateTimeFromXmlElement(x, "InServiceDate"),
                    ExpiryDate = GetDateTimeFromXmlElement(x, "ExpiryDate"),
                    OutOfServiceDate = GetDateTimeFromXmlElement(x, "OutOfServiceDate"),
                    OwnerClientUID = GetIntFromXmlElement(x, "OwnerClientUID").Value,
                    ModifiedDate = GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Make = GetStringFromXmlElement(x, "Make"),
                    Model = GetStringFromXmlElement(x, "Model"),
                    Status = GetStringFromXmlElement(x, "Status"),
                    LatestCertID = GetIntFromXmlElement(x, "LatestCertID"),
                    LatestCertificationOpResultsGUID = GetStringFromXmlElement(x, "LatestCertificationOpResultsGUID"),
                    LatestInspectionOpResultsGUID = GetStringFromXmlElement(x, "LatestInspectionOpResultsGUID"),
                    RentalItem = GetBoolFromXmlElement(x, "RentalItem"),
                    RentalStatusID = GetIntFromXmlElement(x, "RentalStatusID"),
                    UnavailableForRental = GetBoolFromXmlElement(x, "UnavailableForRental"),
                    ItemReorderProcessed = GetBoolFromXmlElement(x, "ItemReorderProcessed"),
                    NewCatID = GetIntFromXmlElement(x, "NewCatID"),
                    LSIID = GetIntFromXmlElement(x, "LSIID"),
                    GpsCoordinates = GetStringFromXmlElement(x, "GpsCoordinates")
                });

                tableID = Tables_enum.pribevio1_ItemsAttributes;
                // Rows from the server are marked as not requiring upload, so requiresUpload
                // treats this item as clean after the download.
                var itemAttributesEnumerable = webItems.Descendants(tableID.ToString()).Select(x => new ItemAttribute
                {
                    ItemsAttributesID = GetIntFromXmlElement(x, "ItemsAttributesID").Value,
                    ItemUID = GetIntFromXmlElement(x, "ItemUID").Value,
                    AttributeID = GetIntFromXmlElement(x, "AttributeID").Value,
                    Data = GetStringFromXmlElement(x, "Data"),
                    ImageID = GetIntFromXmlElement(x, "ImageID"),
                    Unit = GetStringFromXmlElement(x, "Unit"),
                    ReaderID = GetStringFromXmlElement(x, "ReaderID"),
                    EmployeeID = GetIntFromXmlElement(x, "EmployeeID"),
                    SortOrder = GetIntFromXmlElement(x, "SortOrder").Value,
                    DataUpdatedDate = GetDateTimeFromXmlElement(x, "DataUpdatedDate"),
                    DataUpdatedOffset = GetStringFromXmlElement(x, "DataUpdatedOffset"),
                    ModifiedDate = GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Status = GetStringFromXmlElement(x, "Status"),
                    RequiresUpload = false
                });

                tableID = Tables_enum.pribevio1_ChipsOnItems;
                var chipsOnItemsEnumerable = webItems.Descendants(tableID.ToString()).Select(x => new ChipsOnItem
                {
                    ChipsOnItemsID = GetIntFromXmlElement(x, "ChipsOnItemsUID").Value,
                    ChipID = GetStringFromXmlElement(x, "ChipID"),
                    ItemUID = GetIntFromXmlElement(x, "ItemUID").Value,
                    ModifiedDate = GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Status = GetStringFromXmlElement(x, "Status"),
                    RequiresUpload = false
                });

                tableID = Tables_enum.pribevio1_ItemsFiles;
                var itemFilesEnumerable = webItems.Descendants(tableID.ToString()).Select(x => new ItemFile
                {
                    ItemsFilesID = GetIntFromXmlElement(x, "ItemsFilesID").Value,
                    ItemUID = GetIntFromXmlElement(x, "ItemUID").Value,
                    FileGUID = GetStringFromXmlElement(x, "FileGUID"),
                    ModifiedDate = GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Status = GetStringFromXmlElement(x, "Status"),
                    RequiresUpload = false
                });

                tableID = Tables_enum.pribevio1_Files;
                var filesEnumerable = webItems.Descendants(tableID.ToString()).Select(x => new File
                {
                    FileID = GetIntFromXmlElement(x, "FileID").Value,
                    FileGUID = GetStringFromXmlElement(x, "FileGUID"),
                    OrigFileName = GetStringFromXmlElement(x, "OrigFileName"),
                    FileModifiedDate = GetDateTimeFromXmlElement(x, "FileModifiedDate"),
                    FilesystemFileName = GetStringFromXmlElement(x, "FilesystemFileName"),
                    FilesystemFolder = GetStringFromXmlElement(x, "FilesystemFolder"),
                    Description = GetStringFromXmlElement(x, "Description"),
                    BLOBType = GetStringFromXmlElement(x, "BLOBType"),
                    JPGWidth = GetIntFromXmlElement(x, "JPGWidth"),
                    JPGHeight = GetIntFromXmlElement(x, "JPGHeight"),
                    JPGDatePictureTaken = GetDateTimeFromXmlElement(x, "JPGDatePictureTaken"),
                    ModifiedDate = GetDateTimeFromXmlElement(x, "ModifiedDate").Value,
                    Status = GetStringFromXmlElement(x, "Status"),
                    RequiresUpload = false
                });

                // Only the first item element is saved, since one ItemUID was requested. The child
                // tables are bulk-inserted with every row found.
                if (!IEnumeableIsNullOrEmpty<Item>(itemsEnumerable) && itemsEnumerable.Count<Item>() > 0)
                {
                    Database.SaveRow(itemsEnumerable.FirstOrDefault());
                }
                if (!IEnumeableIsNullOrEmpty<ItemAttribute>(itemAttributesEnumerable) && itemAttributesEnumerable.Count<ItemAttribute>() > 0)
                {
                    Database.ExecuteCompoundInsert<ItemAttribute>(itemAttributesEnumerable);
                }
                if (!IEnumeableIsNullOrEmpty<ChipsOnItem>(chipsOnItemsEnumerable) && chipsOnItemsEnumerable.Count<ChipsOnItem>() > 0)
                {
                    Database.ExecuteCompoundInsert<ChipsOnItem>(chipsOnItemsEnumerable);
                }
                if (!IEnumeableIsNullOrEmpty<ItemFile>(itemFilesEnumerable) && itemFilesEnumerable.Count<ItemFile>() > 0)
                {
                    Database.ExecuteCompoundInsert<ItemFile>(itemFilesEnumerable);
                }
                if (!IEnumeableIsNullOrEmpty<File>(filesEnumerable) && filesEnumerable.Count<File>() > 0)
                {
                    Database.ExecuteCompoundInsert<File>(filesEnumerable);
                }

                //Get missing values
                List<int> newLocationIDs = Database.getMissingLocations();

                // The getMissing methods ask the local database for referenced IDs that have no
                // row, so they run after all the inserts above.
                List<int> newCategoriesIDs = Database.getMissingCategories();

                List<int> newAttributeIDs = Database.getMissingAttributes();

                List<int> newEmployeeIDs = Database.getMissingEmployees();

                List<int> newClientUIDs = Database.getMissingClients();


                // One parameter object is shared by every download below. TAG and primaryKeys are
                // overwritten before each call, and getRecordsMethod is set to the matching
                // routine.
                IC_Online_Sync.RecordParams p = new IC_Online_Sync.RecordParams()
                {
                    ws = WebService,
                    db = Database,
                    clientUID = this.Token.ClientUID,
                    securityValue = _securityValue,

                };
                // One try block wraps every download, so an exception in one step skips all the
                // steps after it, and the method still goes on to clean up and return the ID.
                try
                {
                    if (newLocationIDs != null && newLocationIDs.Count > 0)
                    {
                        p.TAG = "downloadLocations";
                        p.primaryKeys = newLocationIDs.ToArray();
                        IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadLocations;
                        await IC_Online_Sync.downloadRecords(p);
                    }

                    if (newCategoriesIDs != null && newCategoriesIDs.Count > 0)
                    {
                        p.TAG = "downloadCategories";
                        p.primaryKeys = newCategoriesIDs.ToArray();
                        IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadCategories;
                        await IC_Online_Sync.downloadRecords(p);
                        List<int> hiddenCats = new List<int>();
                        foreach (int cat in newCategoriesIDs)
                        {
                            Category c = Database.GetCategoryByCategoryID(cat);
                            if (c != null && !string.IsNullOrEmpty(c.ValuePath))
                            {
                                List<int> tmp = c.ValuePath.Split('/').Select(x => Convert.ToInt32(x)).ToList();
                                hiddenCats.AddRange(tmp);
                            }
                        }
                        hiddenCats.AddRange(newCategoriesIDs);
                    }

                    if (newAttributeIDs != null && newAttributeIDs.Count > 0)
                    {
                        p.TAG = "downloadAttributes";
                        p.primaryKeys = newAttributeIDs.ToArray();
                        IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadAttributes;
                        await IC_Online_Sync.downloadRecords(p);
                    }

                    if (newEmployeeIDs != null && newEmployeeIDs.Count > 0)
                    {
                        p.TAG = "downloadEmployees";
                        p.primaryKeys = newEmployeeIDs.ToArray();
                        IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadEmployees;
                        await IC_Online_Sync.downloadRecords(p);
                    }

                    if (newClientUIDs != null && newClientUIDs.Count > 0)
                    {
                        p.TAG = "downloadCASClients";
                        p.primaryKeys = newClientUIDs.ToArray();
                        IC_Online_Sync.getRecordsMethod = Sync2IcOnline_WebManager.downloadCASClients;
                        await IC_Online_Sync.downloadRecords(p);
                    }
                }
                catch (Exception)
                {
                    //Do not throw errors will skip for now.
                }

                //Clean Up
                var wsclient = WebService.GetClient();
                try
                {
                    // Errors while discarding the security value are ignored, and the field is
                    // then cleared so later calls cannot send it.
                    DiscardSecurityValue(_securityValue);
                }
                catch (Exception)
                {
                }
                _securityValue = null;
            }

            // Also reached without any download when the item still has pending changes, for
            // example after an attachment upload failed.
            return ItemUID;
        }

        //This is cloned from Sync2IcOnline_WebManager
        //We cannot call that because we pass in the uploadFile delegate 
        //which is different for those uploads.
        public async Task<bool> UploadCompleteItemOnDemand(int ItemUID, int ClientUID, Func<string, string, bool> UploadFileFTP)
        {
            // Uploads only the parts of one item that have pending changes: the item row, its
            // attributes, its chips on items and its files. Any exception makes the method return
            // false, so a partial upload also reports false. Steps that finished before the
            // failure keep the local flags they have already cleared.
            try
            {
                Config configFile = Database.GetConfigurationData();
                string syncID = IC_Tools.GetNewSyncID(configFile.ReaderID, IC_Tools.SyncType.ADHOC);

                Item item = Database.GetItemByItemUID(ItemUID);
                if (item != null)
                {
                    // Negative IDs mark items that have no online record yet; throwing here makes
                    // the method return false.
                    if (item.ItemUID < 0)
                    {
                        throw new Exception("Attempting to upload Asset that does not exist online");
                    }
                    if (item.RequiresUpload)
                    {
                        List<Item> itemsForUpload = new List<Item>();
                        itemsForUpload.Add(item);
                        // The item row is marked clean and saved only when the service reports
                        // success.
                        bool uploadItemUpdates = await Sync2IcOnline_WebManager.UploadItemUpdates(WebService, itemsForUpload, ClientUID, syncID, Key);
                        if (uploadItemUpdates)
                        {
                            item.RequiresUpload = false;
                            Database.SaveRow<Item>(item);
                        }
                    }
                    List<ItemAttribute> itemAttributes = Database.GetItemAttributesByItemUID(ItemUID);
                    if (itemAttributes != null && itemAttributes.Count > 0)
                    {
                        // Only attributes flagged for upload are sent; the service returns the IDs
                        // that failed as a comma-separated string.
                        List<ItemAttribute> itemAttributesForUpload = itemAttributes.Where(x => x.RequiresUpload).ToList();
                        if (itemAttributesForUpload != null && itemAttributesForUpload.Count > 0)
                        {
                            string attributes = await Sync2IcOnline_WebManager.UploadItemAttributes(WebService, Database, itemAttributesForUpload, ClientUID, syncID, Key, false);
                            // The default of one empty string means an empty response matches no
                            // attribute ID, so every sent attribute is cleared.
                            string[] attributeIDs = new string[] { string.Empty };
                            if (!string.IsNullOrEmpty(attributes))
                            {
                                attributeIDs = attributes.Split(',');
                            }
                            foreach (ItemAttribute itemAttribute in itemAttributesForUpload)
                            {
                                // Example: attributes 5, 7 and 9 are sent and the service returns
                                // "7"; 5 and 9 are cleared, and 7 stays flagged for the next
                                // attempt.
                                if (!attributeIDs.Contains(itemAttribute.ItemsAttributesID.ToString()))
                                {
                                    itemAttribute.RequiresUpload = false;
                                }
                            }
                            // The sent attributes are written back through ExecuteCompoundInsert
                            // to store their updated flags.
                            Database.ExecuteCompoundInsert<ItemAttribute>(itemAttributesForUpload);
                        }
                    }

                    List<ChipsOnItem> chipsOnItems = Database.GetChipsOnItemsByItemUID(ItemUID);
                    if (chipsOnItems != null && chipsOnItems.Count > 0)
                    {
                        List<ChipsOnItem> chipsOnItemForUpload = chipsOnItems.Where(x => x.RequiresUpload).ToList();
                        if (chipsOnItemForUpload != null && chipsOnItemForUpload.Count>0)
                        {
                            // Chips on items are sent with the database included in the call; this
                            // method does not change their flags itself.
                            await Sync2IcOnline_WebManager.UploadChipsOnItemsUpdates(WebService, Database, chipsOnItemForUpload, ClientUID, syncID, Key, true);
                        }
                    }

                    List<ItemFile> itemFiles = Database.GetItemFileByItemUID(ItemUID);
                    if (itemFiles != null && itemFiles.Count > 0)
                    {
                        List<ItemFile> itemFilesForUpload = itemFiles.Where(x => x.RequiresUpload).ToList();
                        if (itemFilesForUpload != null && itemFilesForUpload.Count > 0)
                        {
                            List<string> fileGUIDs = new List<string>();
                            List<BL.File> files = new List<BL.File>();
                            // Item-file rows can share a FileGUID; each file is collected once so
                            // it is sent only once.
                            foreach (ItemFile itemFile in itemFilesForUpload)
                            {
                                if (!fileGUIDs.Contains(itemFile.FileGUID))
                                {
                                    fileGUIDs.Add(itemFile.FileGUID);
                                    files.Add(Database.GetFileByFileGUID(itemFile.FileGUID));
                                }
                            }
                            foreach (BL.File file in files)
                            {
                                // The local path is built from the folder and the original file
                                // name, and the GUID names the file on the server side.
                                string filename = file.FilesystemFolder + "/" + file.OrigFileName;
                                string fileNameGuid = file.FileGUID;

                                // The file content goes through the caller's delegate first. When
                                // that fails, the file's metadata and its item-file rows are
                                // skipped and stay flagged.
                                bool completedFileUpload = UploadFileFTP(filename, fileNameGuid);

                                if (completedFileUpload)
                                {
                                    // After the transfer, the file record is registered with the
                                    // service, and then only the item-file rows with this file's
                                    // GUID are sent.
                                    bool uploadFile = await Sync2IcOnline_WebManager.UploadFile(WebService, Database, file, ClientUID, syncID, Key);
                                    if (uploadFile)
                                    {
                                        var tempUploadItemFilesForUpload = itemFilesForUpload.Where(x => x.FileGUID == fileNameGuid).ToList();
                                        string itemFiles2 = await Sync2IcOnline_WebManager.UploadItemsFilesNew(WebService, tempUploadItemFilesForUpload, ClientUID, syncID, Key);
                                        List<string> itemFilesList = new List<string>();
                                        if (!string.IsNullOrEmpty(itemFiles2))
                                        {
                                            itemFilesList = itemFiles2.Split(',').ToList();
                                        }
                                        foreach (ItemFile itemFile in tempUploadItemFilesForUpload)
                                        {
                                            // As with attributes, IDs in the returned list failed
                                            // and stay flagged, and the rest are cleared.
                                            if (!itemFilesList.Contains(itemFile.ItemsFilesID.ToString()))
                                            {
                                                itemFile.RequiresUpload = false;
                                            }
                                        }

                                        // All flagged item-file rows are written back, including
                                        // rows for other files whose flags this pass did not
                                        // change.
                                        Database.ExecuteCompoundInsert<ItemFile>(itemFilesForUpload);
                                    }
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception e)
            {
                // Any exception, including the negative-ID check above, ends the upload and
                // returns false.
                return false;
            }

            return true;
        }
        #endregion



        #region REORDERS
        /// <summary>
        /// Sends one batch of reorder emails to processItemReorder and returns the service's bool
        /// result. Errors, including a failed call reported by the wrapper, are rethrown to the
        /// caller.
        /// </summary>
        public async Task<bool> ProcessReOrder(List<ReOrderEmail> reList)
        {
            bool result = true;

            try
            {
                // The list is serialized to XML and compressed before sending.
                IC_Tools.MyXmlSerializer serializer = new IC_Tools.MyXmlSerializer(typeof(List<ReOrderEmail>));
                byte[] requestToByteArray = serializer.GetXml(reList).CompressMyStringData();
                // The sender email of the first entry is sent for the whole batch. An empty list
                // throws here, and the catch rethrows it.
                string email = reList[0].SenderEmail;

                MobileWebServiceClient wsClient = WebService.GetClient();
                var wcfAsyncWrapper = new AsyncWrapper<processItemReorderCompletedEventArgs, bool>(true);
                wsClient.processItemReorderCompleted += wcfAsyncWrapper.Event;
                wsClient.processItemReorderAsync(requestToByteArray, email, Key);
                result = await wcfAsyncWrapper.Task;

                // A failed call is rethrown so UploadReOrderEmails can decide whether to retry.
                if (wcfAsyncWrapper.Exception != null)
                {
                    result = false;
                    throw wcfAsyncWrapper.Exception;
                }
            }
            catch (Exception e)
            {
                // Rethrowing with throw e resets the exception's stack trace to this method.
                result = false;
                throw e;
            }

            return result;
        }

        /// <summary>
        /// Sends every stored reorder email in groups by BatchNumber and deletes the emails of each
        /// group the service accepts. Returns false if any group was rejected. Timeouts and
        /// connection errors are retried up to IC_Online_Sync.RETRIES times.
        /// </summary>
        public async Task<bool> UploadReOrderEmails()
        {
            bool retval = true;
            bool retry = false;
            int failures = 0;

            // Each pass reads the stored emails again, so groups already deleted in an earlier
            // pass are not sent again.
            do
            {

                try
                {
                    //Lets get all the re order emails to be processed.
                    ReOrderEmailsManager reManager = new ReOrderEmailsManager(this.Database);
                    // Emails are grouped by BatchNumber, and each group is sent as one request.
                    var grouping = (await reManager.GetReOrderEmailsAsync()).GroupBy(s => s.BatchNumber).ToList();
                    IC_Online_Sync.UploadProgress_Upload += (sender, e) =>
                    {
                    };

                    //for each group... send the batch off to be processed
                    foreach (var group in grouping)
                    {
                        List<ReOrderEmail> tempReorderList = new List<ReOrderEmail>();
                        foreach (ReOrderEmail re in group)
                        {
                            tempReorderList.Add(re);
                        }

                        // A false result keeps the group's emails stored for a later call and
                        // makes the overall result false.
                        bool processReOrder = await this.ProcessReOrder(tempReorderList);
                        retval &= processReOrder;
                        if (processReOrder)
                        {
                            foreach (ReOrderEmail re in group)
                            {
                                reManager.DeleteReOrderEmail(re.ReOrderEmailID);
                            }
                        }
                    }
                    // A pass without exceptions ends the loop.
                    retry = false;
                }
                catch (Exception Error)
                {
                    // With no connection, the error is replaced by DeviceNotConnectedException and
                    // no retry happens.
                    if (!UpdateManager.isConnected())
                    {
                        throw new DeviceNotConnectedException();
                    }

                    // Example with RETRIES of 2: the first two failures raise failures to 1 and
                    // then 2, and the third failure sees 2 >= 2 and rethrows, so there are three
                    // attempts in all.
                    if (failures >= IC_Online_Sync.RETRIES)
                    {
                        throw;
                    }
                    failures++;
                    // Timeouts retry straight away without waiting.
                    if (Error is WebServiceTimeOutException)
                    {
                        retry = true;

                    }
                    else if (Error is ConnectionToWebServiceException || Error is WebServiceUnavailableException)
                    {
                        // Connection and unavailable errors wait through the shared threadSleep
                        // delegate and retry only if it returns true. downloadCasItemData sets
                        // that delegate to one that returns at once.
                        retry = IC_Online_Sync.threadSleep(IC_Online_Sync.SLEEPTIME);

                    }
                    else
                    {
                        // Other errors are not retried.
                        throw;
                    }

                }
            } while (retry && failures <= IC_Online_Sync.RETRIES);
            // Reached when a pass succeeds, or when the loop stops because threadSleep returned
            // false.
            return retval;


        }
        #endregion


    }
}
