/*
 * Downloads client-related tables from a web service into the local database, and holds the
 * connection, database, token and key that such web calls need. DownloadClientsData runs its
 * stages in a fixed order. ExistingSyncBookmark records the stage reached, so an interrupted sync
 * can resume at that stage. IC_Online_Sync is configured through static members before each table
 * download. WebServiceManager builds its token and key from either form of credentials, then
 * fetches or discards a security value through the service client.
 */
namespace Core.SAL
{
    using Core.SL;
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.ServiceModel;
    using System.Threading.Tasks;
    using System.Xml.Linq;

    public abstract partial class UpdateManager
    {
        #region Enums
        

        /// <summary>
        /// Every field is static, so each flag is shared process-wide rather than held per
        /// instance.
        /// </summary>
        internal struct ReceivedData
        {
            public static bool ClientData;
            public static bool ItemsData;
            public static bool LocationsData;
            public static bool CategoriesData;
            public static bool OperationsData;
            public static bool OperationsOnItemsData;
            public static bool OpResultsData;
        }
               
        #endregion: Enums

        #region Delegates
        public delegate void UploadArchiveAttachmentProgressUpdated(FileUploadedProgressUpdatedEventArgs e);
        public delegate void UploadForRecoveryComplete(object sender, UploadForRecoveryCompleteEventArgs e);
        public delegate void UploadForRecoveryProgressNotification(object sender, UploadForRecoveryProgressEventArgs e);
        #endregion: Delegates

        #region Async Operations 
        /// <summary>
        /// Runs up to four table downloads, and each runs only when the bookmark equals its stage.
        /// After each stage the bookmark is raised to the next stage if it is lower. For example,
        /// starting at ClientsCustomers skips the first two downloads, runs customers, moves to
        /// ClientsContacts, runs contacts and ends at Items. The bookmark advances even when a
        /// download returns false.
        /// </summary>
        private async Task<bool> DownloadClientsData(DateTime ModifiedSince, bool refresh, int ClientUID)
        {
            bool success = true;
            bool downloadSuccess = true;
            // threadSleep is static, so it applies to every user of IC_Online_Sync, not just this
            // call.
            IC_Online_Sync.threadSleep = this.SleepBeforeRetry;

            try
            {
                // One parameter object is reused for every stage; only TAG and StartingIndex are
                // reset between downloads.
                IC_Online_Sync.SyncParams syncParams = new IC_Online_Sync.SyncParams
                {
                    ModifiedSince = ModifiedSince,
                    SyncStartTime = UpdateManager.SyncStartTime,
                    refresh = refresh,
                    ws = UpdateManager._webservice_Connection,
                    db = UpdateManager._database,
                    clientUID = ClientUID,
                    key = this.Key
                };

                syncParams.TAG = "downloadClientData";
                syncParams.StartingIndex = 1;
                // A default bookmark means no earlier progress, and only then is
                // downloadClientData fetched.
                if (this.ExistingSyncBookmark == default(SyncBookmark))
                {
                    // webServiceMethod is static and is assigned right before each downloadTable
                    // call, so the stage's method and its TAG are set together.
                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadClientData;
                    // The &= keeps downloadSuccess false once any stage has returned false.
                    downloadSuccess &= await IC_Online_Sync.downloadTable(syncParams);
                }
                if (this.ExistingSyncBookmark < SyncBookmark.Clients)
                {
                    this.ExistingSyncBookmark = SyncBookmark.Clients;
                }

                syncParams.TAG = "downloadClients";
                syncParams.StartingIndex = 1;
                if (this.ExistingSyncBookmark == SyncBookmark.Clients)
                {
                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadClients;
                    downloadSuccess &= await IC_Online_Sync.downloadTable(syncParams);
                }
                if (this.ExistingSyncBookmark < SyncBookmark.ClientsCustomers)
                {
                    this.ExistingSyncBookmark = SyncBookmark.ClientsCustomers;
                }

                syncParams.TAG = "downloadClientsCustomers";
                syncParams.StartingIndex = 1;
                if (this.ExistingSyncBookmark == SyncBookmark.ClientsCustomers)
                {
                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadClientsCustomers;
                    downloadSuccess &= await IC_Online_Sync.downloadTable(syncParams);
                }
                if (this.ExistingSyncBookmark < SyncBookmark.ClientsContacts)
                {
                    this.ExistingSyncBookmark = SyncBookmark.ClientsContacts;
                }

                syncParams.TAG = "downloadClientsContacts";
                syncParams.StartingIndex = 1;
                if (this.ExistingSyncBookmark == SyncBookmark.ClientsContacts)
                {
                    IC_Online_Sync.webServiceMethod = Sync2IcOnline_WebManager.downloadClientsContacts;
                    downloadSuccess &= await IC_Online_Sync.downloadTable(syncParams);
                }
                if (this.ExistingSyncBookmark < SyncBookmark.Items)
                {
                    this.ExistingSyncBookmark = SyncBookmark.Items;
                }
            }
            catch (Exception ex)
            {
                success = false;
                throw ex;
            }

            // Returns false if any stage reported failure. Exceptions never reach this line,
            // because they propagate to the caller.
            return success & downloadSuccess;
        }

        #endregion: Async Operations 
    }

    /// <summary>
    /// Shared base for web service callers; arguments that are null or empty leave the matching
    /// properties unset.
    /// </summary>
    public abstract class WebServiceManager
    {
        #region Properties
        protected string Key { get; set; }
        protected WebServiceConnection WebService { get; set; }
        protected DL.Database Database { get; set; }
        protected BL.Authentication.Authenticator.WebServiceToken Token { get; set; }
        protected Func<string, string, bool> onLogError = null;
        #endregion: Properties

        #region Constructor
        public WebServiceManager(WebServiceConnection webServiceConnection, DL.Database database, BL.Authentication.Authenticator.WebServiceToken webServiceToken)
        {
            if (webServiceConnection != null)
            {
                this.WebService = webServiceConnection;
            }

            if (database != null)
            {
                this.Database = database;
            }

            // Key is derived from the token here, so with a null token both Token and Key stay
            // null.
            if (webServiceToken != null)
            {
                this.Token = webServiceToken;
                this.Key = BL.IC_SharedFunctions.generateWebServiceKey(webServiceToken);
            }
        }
        
        /// <summary>
        /// Takes the key as XML and stores it unchanged. The token is built from the first
        /// WebServiceToken element, or left null if there is none. A missing Username, Password or
        /// ClientUID element throws NullReferenceException, and a non-numeric ClientUID throws
        /// FormatException.
        /// </summary>
        public WebServiceManager(WebServiceConnection webServiceConnection, DL.Database database, string key)
        {
            if (webServiceConnection != null)
            {
                this.WebService = webServiceConnection;
            }

            if (database != null)
            {
                this.Database = database;
            }

            if (!string.IsNullOrEmpty(key))
            {
                // Malformed XML throws here, before Key or Token is assigned.
                XDocument xw = XDocument.Parse(XElement.Parse(key).ToString());                
                
                this.Key = key;

                this.Token = (from x in xw.Descendants("WebServiceToken")
                              select new BL.Authentication.Authenticator.WebServiceToken
                              {
                                  Username = x.Element("Username").Value,
                                  Password = x.Element("Password").Value,
                                  ClientUID = int.Parse(x.Element("ClientUID").Value)
                              }).FirstOrDefault();
            }
        }
        #endregion: Constructor

        #region Public Methods
        /// <summary>
        /// Returns the service's security value for Key. If the call fails, the exception is
        /// swallowed and an empty string is returned.
        /// </summary>
        public async Task<string> GetSecurityValue()
        {
            string securityValue = string.Empty;
            MobileWebServiceClient client = WebService.GetClient();
            AsyncWrapper<GetSecurityValueFromKeyCompletedEventArgs, string> wrapper = new AsyncWrapper<GetSecurityValueFromKeyCompletedEventArgs, string>(true);
            // The completion handler is attached before the call starts so that the completed
            // event reaches the wrapper.
            client.GetSecurityValueFromKeyCompleted += wrapper.Event;

            try
            {
                client.GetSecurityValueFromKeyAsync(Key);
                securityValue = await wrapper.Task;
            }
            catch (Exception ex)
            {
            }

            return securityValue;
        }

        /// <summary>
        /// Declared async void and awaits nothing, so callers cannot wait for the discard or
        /// observe its errors.
        /// </summary>
        public async void DiscardSecurityValue(string securityValue)
        {
            var client = WebService.GetClient();
            client.DiscardCasSecurityAsync(securityValue);
        }
        #endregion: Public Methods
    }

    /// <summary>
    /// Plain data carrier; its public fields start at zero until a sender fills them.
    /// </summary>
    public class FileUploadedProgressUpdatedEventArgs : EventArgs
    {
        public FileUploadedProgressUpdatedEventArgs() { }
        public Int64 FileSize;
        public Int32 BufferSize;
        public Int64 FileProgress;
    }
}
