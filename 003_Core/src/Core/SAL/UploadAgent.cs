using Core.BL;
using Core.BL.Authentication;
using Core.BL.Contracts;
using Core.DL;
using Core.SL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Net.NetworkInformation;

#if __ANDROID__
using Android.Util;
#endif


namespace Core.SAL
{
    public class UploadAgent : WebServiceManager
    {
        #region const
        private const string TAG = "UploadAgent";
        private const int RETRIES = 2;
        private const int SLEEPTIME = 30;
        private const string TEST_COMM_MSG ="<pribevio1_ItemsAttributes>\r\n" +
                                            "    <ItemsAttributesID>0000</ItemsAttributesID>\r\n" +
                                            "    <ItemUID>0000</ItemUID>\r\n" +
                                            "    <AttributeID>000</AttributeID>\r\n" +
                                            "    <ReaderID>Take me to your reader</ReaderID>\r\n" +
                                            "    <EmployeeID>1</EmployeeID>\r\n" +
                                            "    <SortOrder>8000</SortOrder>\r\n" +
                                            "    <DataUpdatedDate>1867-07-01 12:00:00</DataUpdatedDate>\r\n" +
                                            "    <DataUpdatedOffset>-09:00</DataUpdatedOffset>\r\n" +
                                            "    <ModifiedDate>2015-01-22T17:05:16.547+00:00</ModifiedDate>\r\n" +
                                            "    <Status>A</Status>\r\n" +
                                            "  </pribevio1_ItemsAttributes>";

        //Error Messages for errors that retrying will not fix
        public struct UploadFailureMessages
        {
            public const string DEVICE_CONNECTION_LOST = "Lost Internet Connection";
            public const string NETWORK_BANDWIDTH_FAIL = "Poor Internet Connection";
            public const string DATA_ERROR_FATAL = "Could not complete requested action";
            public const string MAX_RETRIES_REACHED = "Unable to complete requested action after 3 tries";
            public const string RETRYING = "Retrying...";

        }
        #endregion

        #region private methods

        private Func<string, string, bool> UploadAttachmentMethod;

        /// <summary>
        /// This delegate should represent a method that sleeps the thread. It should return true if 
        /// the thread is woken up by timing out and not by an outside force
        /// </summary>
        private Func<int, bool> ThreadSleepMethod;
        private Func<bool> IsConnected;
        private string _syncID;

        private IFileContract _fileContract;


        #endregion

        #region public properties
        public string SyncID
        {
            get
            {
                return _syncID;
            }
        }
        #endregion

        #region private methods

        internal bool canConnectToWebService(Core.SL.WebServiceConnection ws)
        {
            bool success = false;

            try
            {
                //WebService is a synchronous call used in an Async operation so we need to wrap
                //it in a task so the task doesn't time out if it takes longter than 30 secs
                Task t = Task.Factory.StartNew(() => success = IC_Online_Sync.canConnectToWebService(WebService).Result);
                t.Wait();
            }
            catch (Exception e)
            {
                return false;
            }

            return success;
        }        
        #endregion
        
        #region public delegates
        public Func<UploadParameters, Task<string>> UploadDataMethod { get; set; } 
        #endregion
        
        public void setUploadAttachmentMethod(Func<string, string, bool> UploadAttachments)
        {
            UploadAttachmentMethod = UploadAttachments;
        }
        #region public events
        public delegate void UploadFailed(object sender, UploadFailedEventArgs e);
        public delegate void UploadProgressIncremented(object sender, UploadProgressEventArgs e);
        public delegate void AssetUploaded(object sender, AssetUploadedEventArgs e);
        public event UploadFailed OnUploadFailed = delegate { };
        public event UploadProgressIncremented OnUploadProgressIncremented = delegate { };
        public event AssetUploaded OnAssetUploaded = delegate { };
        #endregion

        public UploadAgent(Func<int, bool> SleepMethod, Func<bool> IsConnectedMethod,
                            WebServiceConnection WS, Database DB, IFileContract fileContract, Authenticator.WebServiceToken Token)
            : base(WS, DB, Token)
        {
            ThreadSleepMethod = SleepMethod;
            IsConnected = IsConnectedMethod;
            _fileContract = fileContract;
        }

        public async Task<string> UploadData(UploadParameters parameters)
        {
            int failures = 0;            
            bool retry = false;
            string primaryKey = String.Empty;
            bool success = false;
            UploadFailedEventArgs eventArgs = null;
            _fileContract.SyncErrorID = DateTime.Now; //record the time at which this sync started

            Sync2IcOnline_WebManager.FileContract = _fileContract;
            if (parameters.WebServiceConnection != null)
                WebService = parameters.WebServiceConnection;
            if (parameters.Database != null)
                Database = parameters.Database;

            do
            {
                try
                {
                    primaryKey = await UploadDataMethod(parameters);
                    success = true;
                }
                catch (SyncException e)
                {
                    if (e.GetType() == typeof(UploadException))
                    {
                        throw;
                    }
                    
                    //determine if we lost internet
                    if (!IsConnected())
                    {
                        eventArgs = new UploadFailedEventArgs { ClientUID = parameters.ClientUID, PrimaryKey = parameters.PrimaryKey, ErrorMessage = UploadFailureMessages.DEVICE_CONNECTION_LOST };
                    }
                    if (failures == 0 && !canConnectToWebService(WebService))
                    {
                        eventArgs = new UploadFailedEventArgs { ClientUID = parameters.ClientUID, PrimaryKey = parameters.PrimaryKey, ErrorMessage = UploadFailureMessages.NETWORK_BANDWIDTH_FAIL };
                    }
                    if (failures <= RETRIES)
                    {
                        failures++;
                        //We try again after sleeping we get a connection, WebServiceUnavailableException or ConnectionToWebServiceExceptin
                        //otherwise we just try again
                        if (e is ConnectionToWebServiceException || e is WebServiceUnavailableException)
                        {
                            try
                            {
                                retry = ThreadSleepMethod(SLEEPTIME);
                            }
                            catch (NullReferenceException)
                            {
                            }
                        }
                        else
                        {
                            retry = true;
                        }
                    }
                    else
                    {
                        eventArgs = new UploadFailedEventArgs { ClientUID = parameters.ClientUID, PrimaryKey = parameters.PrimaryKey, ErrorMessage = UploadFailureMessages.DEVICE_CONNECTION_LOST };
                    }
                }
            } while (retry && failures <= RETRIES);

            if (!success)
            {
                if (eventArgs == null)
                    eventArgs = new UploadFailedEventArgs { ClientUID = parameters.ClientUID, PrimaryKey = parameters.PrimaryKey, ErrorMessage = UploadFailureMessages.MAX_RETRIES_REACHED };
                this.OnUploadFailed(this, eventArgs);
            }

            return primaryKey;
        }

        /// <summary>
        /// This method handles uploading an item with chips and attachments if the item does not exist on the server
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<string> AutoSyncFullItem(UploadParameters parameters)
        {
            string newPrimaryKey = String.Empty;
            bool noErrors = true;            
            Database db = parameters.Database;
            WebServiceConnection ws = parameters.WebServiceConnection;
            int clientUID = parameters.ClientUID;
            _syncID = parameters.SyncID;
            UploadFailedEventArgs e = new UploadFailedEventArgs { ClientUID = parameters.ClientUID, PrimaryKey = parameters.PrimaryKey };
            UploadProgressEventArgs progressEventArgs = new UploadProgressEventArgs { CompletedEvents = 0 };
            int newItemUID = 0;

            int itemUID;
            if (!Int32.TryParse(parameters.PrimaryKey, out itemUID))
            {
                e.ErrorMessage = "Could not complete requested action";
                OnUploadFailed(this, e);
            }

            Item item = db.GetItemByItemUID(itemUID);
            
            //Start by calculating each event we have to perform
            //1 to upload the base Item
            progressEventArgs.TotalEvents = 1;

            List<ChipsOnItem> chips = db.GetChipsOnItemsByItemUID(itemUID);
            if (chips != null)
                progressEventArgs.TotalEvents += chips.Count(c => c.RequiresUpload);

            Location location = db.GetLocationByLocationID(item.LocationID);

            //Then three (download, upload, record uploaded) for each attachment we need to upload
            //when we're done uploading files to the web server
            List<ItemFile> itemFiles = db.GetItemFileByItemUID(itemUID);
            if (itemFiles != null)
                progressEventArgs.TotalEvents += itemFiles.Count(f => f.RequiresUpload) * 3;
            List<BL.File> files = new List<BL.File>();

            //upload any files in the db that have requiresupload set
            if(itemFiles != null)
            {
                foreach (ItemFile f in itemFiles)
                {
                    if (f.RequiresUpload)
                    {
                        BL.File file = db.GetFileByFileGUID(f.FileGUID);
                        if (file.RequiresUpload)
                        {
                            bool attachmentUploaded = await Task.Factory.StartNew(() => UploadAttachmentMethod(file.FilesystemFolder + "/" + file.OrigFileName, file.FileGUID));
                            if (attachmentUploaded)
                                files.Add(file);
                            else
                                noErrors = false;
                        }
                        //increment events as we're uploading the attachments
                        progressEventArgs.CompletedEvents++;
                        this.OnUploadProgressIncremented(this, progressEventArgs);
                    }
                }
            }

            if (location.RequiresUpload)
            {
                Location newLocation = await Sync2IcOnline_WebManager.UploadLocationsNew(WebService, location, clientUID, SyncID, Key);
                db.SaveRow(newLocation);
                //Query db for the old location and delete it, replace Itemhistory with the new id
                db.DeleteLocation(location.LocationID);
                string[] tableValues = {"ItemHistory", "LocationID", newLocation.LocationID.ToString(), item.LocationID.ToString()};
                string sql = string.Format("UPDATE {0} SET {1} = {2} WHERE {1} = {3}", tableValues);
                var command = Database.database.CreateCommand(sql);
                command.ExecuteNonQuery();
                
                //also replace any reference to that location in Item with the new location
                string[] tableValues2 = {"Item", "LocationID", newLocation.LocationID.ToString(), item.LocationID.ToString()};
                string sql2 = string.Format("UPDATE {0} SET {1} = {2} WHERE {1} = {3}", tableValues2);
                var command2 = Database.database.CreateCommand(sql2);
                command2.ExecuteNonQuery();


                item.LocationID = newLocation.LocationID;
                db.SaveRow(item);
            }

            if (item.ItemUID < 0)
            {
                CompleteItem ci = new CompleteItem { Item = item, ChipsOnItems = chips };
                newItemUID = await Sync2IcOnline_WebManager.UploadItemsNew(WebService, Database, ci, clientUID, SyncID, Key);
                //1 for the base item + the number of chips on that item is how many events we've completed
                progressEventArgs.CompletedEvents += chips.Count(c => c.RequiresUpload) + 1;
                noErrors = newItemUID > 0;
                if (noErrors)
                {
                    db.UpdateNewItemUID(itemUID, newItemUID);
                    itemUID = newItemUID;
                }
            }
            else if (item.RequiresUpload)
            {
                List<Item> itemAsList = new List<Item>();
                itemAsList.Add(item);
                try
                {
                    if (await Sync2IcOnline_WebManager.UploadItemUpdates(WebService, itemAsList, clientUID, SyncID, Key))
                    {
                        item.RequiresUpload = false;
                        db.SaveRow(item);
                        progressEventArgs.CompletedEvents++;
                    }
                    else
                        noErrors = false;
                }
                catch (Exception ex)
                {
                    noErrors = false;
                }
            }
                    
            OnUploadProgressIncremented(this, progressEventArgs);

            if (newItemUID == 0)
            {
                //if newItemUID is not 0 then the chips upload was already done as part of the item upload so we don't need to do it again
                chips = chips != null ? chips.Where(x => x.RequiresUpload == true).ToList() : null;
                bool chipsUploaded = chips != null && chips.Count > 0;
                if (chipsUploaded)
                {
                    chipsUploaded = await Sync2IcOnline_WebManager.UploadChipsOnItemsUpdates(WebService, Database, chips, clientUID, SyncID, Key, true);
                }

                if (chipsUploaded)
                {
                    int[] clientUIDs = { clientUID, item.OwnerClientUID };
                    Config config = db.GetConfigurationData();
                    await Sync2IcOnline_WebManager.downloadChipsData(new IC_Online_Sync.SyncParams { db = db, ws = ws, clientUID = clientUID, customersIDs = clientUIDs, StartingIndex = 0, NumRecordsToGet = 1000, ModifiedSince = (DateTime)config.LastSync_ItemData, SyncStartTime = DateTime.UtcNow, syncID = SyncID, key = Key });
                    progressEventArgs.CompletedEvents += chips.Count;
                    OnUploadProgressIncremented(this, progressEventArgs);
                }
                else
                    noErrors = false;
            }

            List<ItemAttribute> itemsAttributes = new List<ItemAttribute>();
            var attributes = db.GetItemsAttributesByItemUID(itemUID);
            if (attributes != null)
            {
                foreach (vw_ItemsAttributes a in attributes)
                {
                    ItemAttribute att = db.GetItemAttributeByItemAttributeID(a.ItemsAttributesID);
                    if (att.RequiresUpload == true)
                    {
                        itemsAttributes.Add(att);
                    }
                }
            }

            if (itemsAttributes.Count > 0)
            {
                string[] responses = (await Sync2IcOnline_WebManager.UploadItemAttributes(WebService, Database, itemsAttributes, clientUID, SyncID, Key, false)).Split(new char[] { ',' });
                if (responses != null && responses.Length > 0)
                {
                    foreach (string SPK in responses)
                    {
                        int pk = 0;
                        if (Int32.TryParse(SPK, out pk))
                        {
                            ItemAttribute i = db.GetItemAttributeByItemAttributeID(pk);
                            i.RequiresUpload = false;
                            db.SaveRow(i);
                        }
                    }
                }
                if (responses.Length != itemsAttributes.Count)
                    noErrors = false;

                progressEventArgs.CompletedEvents += itemsAttributes.Count;
                OnUploadProgressIncremented(this, progressEventArgs);

            }

            if (files != null && files.Count > 0)
            {
                foreach (Core.BL.File f in files)
                {
                    if (!await Sync2IcOnline_WebManager.UploadFile(WebService, Database, f, clientUID, SyncID, Key))
                        noErrors = false;
                    //increment 1 for each file we upload
                    progressEventArgs.CompletedEvents++;
                    OnUploadProgressIncremented(this, progressEventArgs);
                }
            }

            if (newItemUID > 0)
                itemFiles = db.GetItemFileByItemUID(itemUID);
            itemFiles = itemFiles != null ? itemFiles.Where(x => x.RequiresUpload == true).ToList() : null;
            
            if (itemFiles != null && itemFiles.Count > 0)
            {
                string uploadedItemFileIDs = await Sync2IcOnline_WebManager.UploadItemsFilesNew(WebService, itemFiles, clientUID, SyncID, Key);
                List<string> successfullyUploadedItemFileIDs = new List<string>();
                if (!String.IsNullOrEmpty(uploadedItemFileIDs))
                {
                    noErrors = false;
                    successfullyUploadedItemFileIDs = uploadedItemFileIDs.Split(new char[] { ',' }).ToList();
                }
                
                foreach (ItemFile i in itemFiles)
                {
                    if (!successfullyUploadedItemFileIDs.Contains(i.ItemsFilesID.ToString()))
                    {
                        i.RequiresUpload = false;
                        db.SaveRow(i);
                    }
                }
                progressEventArgs.CompletedEvents += itemFiles.Count;
                OnUploadProgressIncremented(this, progressEventArgs);
            }

            if (newItemUID > 0)
                itemUID = newItemUID;
            if (noErrors)
            {
                List<ItemHistory> itemHistories = db.GetItemHistories(itemUID);
                bool historyUploaded = itemHistories != null;
                if (historyUploaded)
                    historyUploaded = await Sync2IcOnline_WebManager.UploadItemsHistory(WebService, itemHistories, clientUID, SyncID, Key);
                if (historyUploaded)
                {
                    string sql = string.Format("DELETE FROM {0} WHERE {1} = {2}", "ItemHistory", "ItemUID", itemUID);
                    var command = Database.database.CreateCommand(sql);
                    command.ExecuteNonQuery();
                }

                List<ItemAttributeHistory> itemAttributeHistories = db.GetItemAttributeHistories(itemUID);
                historyUploaded = itemAttributeHistories != null;
                if (historyUploaded)
                    historyUploaded = await Sync2IcOnline_WebManager.UploadItemsAttributesHistory(WebService, itemAttributeHistories, clientUID, SyncID, Key);
                if (historyUploaded)
                {
                    string sql = String.Format("DELETE FROM {0} WHERE {1} in ({2})", "ItemAttributeHistory", "ItemUID", itemUID);
                    var command = Database.database.CreateCommand(sql);
                    command.ExecuteNonQuery();
                }

                List<ChipOnItemHistory> chipOnItemHistories = db.GetChipOnItemHistories(itemUID);
                historyUploaded = chipOnItemHistories != null;
                if (historyUploaded)
                    historyUploaded = await Sync2IcOnline_WebManager.UploadChipsOnItemsHistory(WebService, chipOnItemHistories, clientUID, SyncID, Key);
                if (historyUploaded)
                {
                    string sql = String.Format("DELETE FROM {0} WHERE {1} in ({2})", "ChipOnItemHistory", "ItemUID", itemUID);
                    var command = Database.database.CreateCommand(sql);
                    command.ExecuteNonQuery();
                }
            }

            this.OnAssetUploaded(this, new AssetUploadedEventArgs { NewPrimaryKey = newItemUID.ToString(), OriginalPrimaryKey = parameters.PrimaryKey });
            return itemUID.ToString();
        }


        /// <summary>
        /// This method handles uploading an item if the item exists, but chips or attachments don't
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public async Task<string> AutoSyncItem(UploadParameters parameters)
        {
            string newPrimaryKey = String.Empty;
            Database db = parameters.Database;
            WebServiceConnection ws = parameters.WebServiceConnection;
            int clientUID = parameters.ClientUID;
            _syncID = parameters.SyncID;
            UploadFailedEventArgs e = new UploadFailedEventArgs { ClientUID = parameters.ClientUID, PrimaryKey = parameters.PrimaryKey };
            int itemUID = 0;

            if (!Int32.TryParse(parameters.PrimaryKey, out itemUID))
            {
                e.ErrorMessage = "Could not complete requested action";
                OnUploadFailed(this, e);
            }

            Item item = db.GetItemByItemUID(itemUID);
            Location location = db.GetLocationByLocationID(item.LocationID);
            if (location.RequiresUpload)
            {
                Location newLocation = await Sync2IcOnline_WebManager.UploadLocationsNew(WebService, location, clientUID, SyncID, Key);
                db.SaveRow(newLocation);
                //Query db for the old location and delete it, replace Itemhistory with the new id
                db.DeleteLocation(location.LocationID);
                string[] tableValues = { "ItemHistory", "LocationID", Convert.ToString(newLocation.LocationID), Convert.ToString(item.LocationID) };
                string sql = string.Format("UPDATE {0} SET {1} = {2} WHERE {1} ={3}", tableValues);
                var command = Database.database.CreateCommand(sql);
                command.ExecuteNonQuery();

                //also replace any reference to that location in Item with the new location
                string[] tableValues2 = { "Item", "LocationID", Convert.ToString(newLocation.LocationID), Convert.ToString(item.LocationID) };
                string sql2 = string.Format("UPDATE {0} SET {1} = {2} WHERE {1} = {3}", tableValues2);
                var command2 = Database.database.CreateCommand(sql2);
                command2.ExecuteNonQuery();
                item.LocationID = newLocation.LocationID;
                db.SaveRow(item);

            }

            if (item.RequiresUpload)
            {
                List<ItemHistory> histories = db.GetItemHistories(itemUID);
                List<Item> itemAsList = new List<Item>();
                itemAsList.Add(item);
                if (await Sync2IcOnline_WebManager.UploadItemUpdates(WebService, itemAsList, clientUID, SyncID, Key))
                {
                    item.RequiresUpload = false;
                    db.SaveRow(item);
                    if (histories != null)
                    {
                        if (await Sync2IcOnline_WebManager.UploadItemsHistory(WebService, histories, clientUID, SyncID, Key))
                        {
                            string sql = string.Format("DELETE FROM {0} WHERE {1} = {2}", "ItemHistory", "ItemUID", itemUID);
                            var command = Database.database.CreateCommand(sql);
                            command.ExecuteNonQuery();
                        }
                    }
                }
            }
            return item.ItemUID.ToString();
        }
        #region public enums and event classes


        public class UploadParameters
        {
            public WebServiceConnection WebServiceConnection;
            public Database Database;
            public string SyncID;
            public int ClientUID;
            public string PrimaryKey;
            public Type TableType;
        }
        public class UploadFailedEventArgs : EventArgs
        {
            public string ErrorMessage;
            public int ClientUID;
            public string PrimaryKey;
        }
        public class UploadProgressEventArgs : EventArgs
        {
            public int TotalEvents;
            public int CompletedEvents;
        }
        public class AssetUploadedEventArgs : EventArgs
        {
            public string OriginalPrimaryKey;
            public string NewPrimaryKey;
        }
        #endregion
    }
}
