namespace ZalvaNor.Core.MobileService {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<ZalvaNor.Core.MobileService.MobileWebService>, ZalvaNor.Core.MobileService.MobileWebService {
        
        private partial class MobileWebServiceClientChannel : ChannelBase<ZalvaNor.Core.MobileService.MobileWebService>, ZalvaNor.Core.MobileService.MobileWebService {
            
            public byte[] EndgetCompleteItemByItemUID(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getCompleteItemByItemUID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegingetItemUIDbyChipID(string chipID, int clientUID, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = chipID;
                _args[1] = clientUID;
                System.IAsyncResult _result = base.BeginInvoke("getItemUIDbyChipID", _args, callback, asyncState);
                return _result;
            }
            
            public string EndgetItemUIDbyChipID(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("getItemUIDbyChipID", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegingetClientsCustomers(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ClientUID;
                _args[1] = ModifiedSince;
                _args[2] = key;
                System.IAsyncResult _result = base.BeginInvoke("getClientsCustomers", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndgetClientsCustomers(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("getClientsCustomers", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegingetFileSize(string filePath, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = filePath;
                System.IAsyncResult _result = base.BeginInvoke("getFileSize", _args, callback, asyncState);
                return _result;
            }
            
            public long EndgetFileSize(System.IAsyncResult result) {
                object[] _args = new object[0];
                long _result = ((long)(base.EndInvoke("getFileSize", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadFileStream(string filePath, int startingIndex, int maxBufferSize, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = filePath;
                _args[1] = startingIndex;
                _args[2] = maxBufferSize;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadFileStream", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadFileStream(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadFileStream", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadClientsContacts(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = NumRecordsToGet;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                _args[6] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadClientsContacts", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadClientsContacts(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadClientsContacts", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegingetSyncStartTimeUtcFromServer(System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[0];
                System.IAsyncResult _result = base.BeginInvoke("getSyncStartTimeUtcFromServer", _args, callback, asyncState);
                return _result;
            }
            
            public string EndgetSyncStartTimeUtcFromServer(System.IAsyncResult result) {
                object[] _args = new object[0];
                string _result = ((string)(base.EndInvoke("getSyncStartTimeUtcFromServer", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountRecordsForClientData(int ClientUID, System.DateTime ModifiedSince, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[2];
                _args[0] = ClientUID;
                _args[1] = ModifiedSince;
                System.IAsyncResult _result = base.BeginInvoke("countRecordsForClientData", _args, callback, asyncState);
                return _result;
            }
            
            public int[] EndcountRecordsForClientData(System.IAsyncResult result) {
                object[] _args = new object[0];
                int[] _result = ((int[])(base.EndInvoke("countRecordsForClientData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadClients(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = NumRecordsToGet;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                _args[6] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadClients", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadClients(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadClients", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadClientsCustomers(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = NumRecordsToGet;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                _args[6] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadClientsCustomers", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadClientsCustomers(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadClientsCustomers", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = ModifiedSince;
                _args[3] = SyncStartTime;
                _args[4] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("countItemsRecords", _args, callback, asyncState);
                return _result;
            }
            
            public int EndcountItemsRecords(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("countItemsRecords", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountItemsAttributesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = ModifiedSince;
                _args[3] = SyncStartTime;
                _args[4] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("countItemsAttributesRecords", _args, callback, asyncState);
                return _result;
            }
            
            public int EndcountItemsAttributesRecords(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("countItemsAttributesRecords", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountItemsFilesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = ModifiedSince;
                _args[3] = SyncStartTime;
                _args[4] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("countItemsFilesRecords", _args, callback, asyncState);
                return _result;
            }
            
            public int EndcountItemsFilesRecords(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("countItemsFilesRecords", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountChipsOnItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = ModifiedSince;
                _args[3] = SyncStartTime;
                _args[4] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("countChipsOnItemsRecords", _args, callback, asyncState);
                return _result;
            }
            
            public int EndcountChipsOnItemsRecords(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("countChipsOnItemsRecords", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountFilesForRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[5];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = ModifiedSince;
                _args[3] = SyncStartTime;
                _args[4] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("countFilesForRecords", _args, callback, asyncState);
                return _result;
            }
            
            public int EndcountFilesForRecords(System.IAsyncResult result) {
                object[] _args = new object[0];
                int _result = ((int)(base.EndInvoke("countFilesForRecords", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountRecordsForItemData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = ModifiedSince;
                _args[3] = SyncStartTime;
                System.IAsyncResult _result = base.BeginInvoke("countRecordsForItemData", _args, callback, asyncState);
                return _result;
            }
            
            public int[] EndcountRecordsForItemData(System.IAsyncResult result) {
                object[] _args = new object[0];
                int[] _result = ((int[])(base.EndInvoke("countRecordsForItemData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountRecordsForLocationData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = ModifiedSince;
                _args[3] = SyncStartTime;
                System.IAsyncResult _result = base.BeginInvoke("countRecordsForLocationData", _args, callback, asyncState);
                return _result;
            }
            
            public int[] EndcountRecordsForLocationData(System.IAsyncResult result) {
                object[] _args = new object[0];
                int[] _result = ((int[])(base.EndInvoke("countRecordsForLocationData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountRecordsForCategoryData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = ClientUID;
                _args[1] = ModifiedSince;
                _args[2] = SyncStartTime;
                _args[3] = refresh;
                System.IAsyncResult _result = base.BeginInvoke("countRecordsForCategoryData", _args, callback, asyncState);
                return _result;
            }
            
            public int[] EndcountRecordsForCategoryData(System.IAsyncResult result) {
                object[] _args = new object[0];
                int[] _result = ((int[])(base.EndInvoke("countRecordsForCategoryData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountRecordsForOperationData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ClientUID;
                _args[1] = ModifiedSince;
                _args[2] = SyncStartTime;
                System.IAsyncResult _result = base.BeginInvoke("countRecordsForOperationData", _args, callback, asyncState);
                return _result;
            }
            
            public int[] EndcountRecordsForOperationData(System.IAsyncResult result) {
                object[] _args = new object[0];
                int[] _result = ((int[])(base.EndInvoke("countRecordsForOperationData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountRecordsForOpsOnItemsData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ClientUID;
                _args[1] = ModifiedSince;
                _args[2] = SyncStartTime;
                System.IAsyncResult _result = base.BeginInvoke("countRecordsForOpsOnItemsData", _args, callback, asyncState);
                return _result;
            }
            
            public int[] EndcountRecordsForOpsOnItemsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                int[] _result = ((int[])(base.EndInvoke("countRecordsForOpsOnItemsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BegincountRecordsForOpResultsData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = ModifiedSince;
                _args[3] = SyncStartTime;
                System.IAsyncResult _result = base.BeginInvoke("countRecordsForOpResultsData", _args, callback, asyncState);
                return _result;
            }
            
            public int[] EndcountRecordsForOpResultsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                int[] _result = ((int[])(base.EndInvoke("countRecordsForOpResultsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadPartialCompletedOpsData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[4];
                _args[0] = ClientUID;
                _args[1] = ModifiedSince;
                _args[2] = SyncStartTime;
                _args[3] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadPartialCompletedOpsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadPartialCompletedOpsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadPartialCompletedOpsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadCommentsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadCommentsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadCommentsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadCommentsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadAttributeData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadAttributeData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadAttributeData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadAttributeDropDownData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadAttributeDropDownData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadAttributeDropDownData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadAttributeDropDownData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadCategoriesClientsDefaultsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadCategoriesClientsDefaultsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadCategoriesClientsDefaultsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadCategoriesClientsDefaultsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadCategoryAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadCategoryAttributeData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadCategoryAttributeData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadCategoryAttributeData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadCategoryData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadCategoryData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadCategoryData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadCategoryData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadCatsAttribsPrefills(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadCatsAttribsPrefills", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadCatsAttribsPrefills(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadCatsAttribsPrefills", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadCatsAttribsPrefillsDetails(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadCatsAttribsPrefillsDetails", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadCatsAttribsPrefillsDetails(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadCatsAttribsPrefillsDetails", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadCatsAttribsClientsVisibility(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ClientUID;
                _args[1] = ModifiedSince;
                _args[2] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadCatsAttribsClientsVisibility", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadCatsAttribsClientsVisibility(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadCatsAttribsClientsVisibility", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadChipsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = NumRecords;
                _args[3] = StartingIndex;
                _args[4] = ModifiedSince;
                _args[5] = SyncStartTime;
                _args[6] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadChipsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadChipsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadChipsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadMPFAssociationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadMPFAssociationsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadMPFAssociationsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadMPFAssociationsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadClientData(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[3];
                _args[0] = ClientUID;
                _args[1] = ModifiedSince;
                _args[2] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadClientData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadClientData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadClientData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadFileData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = NumRecords;
                _args[3] = StartingIndex;
                _args[4] = ModifiedSince;
                _args[5] = SyncStartTime;
                _args[6] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadFileData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadFileData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadFileData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadItemData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = NumRecords;
                _args[3] = StartingIndex;
                _args[4] = ModifiedSince;
                _args[5] = SyncStartTime;
                _args[6] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadItemData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadItemData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadItemData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadItemsAttributesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, string syncID, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[9];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = NumRecords;
                _args[3] = StartingIndex;
                _args[4] = ModifiedSince;
                _args[5] = SyncStartTime;
                _args[6] = refresh;
                _args[7] = syncID;
                _args[8] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadItemsAttributesData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadItemsAttributesData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadItemsAttributesData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadItemsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = NumRecords;
                _args[3] = StartingIndex;
                _args[4] = ModifiedSince;
                _args[5] = SyncStartTime;
                _args[6] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadItemsFilesData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadItemsFilesData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadItemsFilesData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadLocationsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = NumRecords;
                _args[3] = StartingIndex;
                _args[4] = ModifiedSince;
                _args[5] = SyncStartTime;
                _args[6] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadLocationsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadLocationsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadLocationsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadOperationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTim;
                _args[5] = keye;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadOperationsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadOperationsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadOperationsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadOperationsOnItemsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadOperationsOnItemsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadOperationsOnItemsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadOperationsOnItemsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadOperationsTasksData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[6];
                _args[0] = ClientUID;
                _args[1] = NumRecords;
                _args[2] = StartingIndex;
                _args[3] = ModifiedSince;
                _args[4] = SyncStartTime;
                _args[5] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadOperationsTasksData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadOperationsTasksData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadOperationsTasksData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadOpResultsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = NumRecords;
                _args[3] = StartingIndex;
                _args[4] = ModifiedSince;
                _args[5] = SyncStartTime;
                _args[6] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadOpResultsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadOpResultsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadOpResultsData", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginsyncDownloadOpResultsDetailsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[7];
                _args[0] = ClientUID;
                _args[1] = CustomersUidArray;
                _args[2] = NumRecords;
                _args[3] = StartingIndex;
                _args[4] = ModifiedSince;
                _args[5] = SyncStartTime;
                _args[6] = key;
                System.IAsyncResult _result = base.BeginInvoke("syncDownloadOpResultsDetailsData", _args, callback, asyncState);
                return _result;
            }
            
            public byte[] EndsyncDownloadOpResultsDetailsData(System.IAsyncResult result) {
                object[] _args = new object[0];
                byte[] _result = ((byte[])(base.EndInvoke("syncDownloadOpResultsDetailsData", _args, result)));
                return _result;
            }
        }
    }
}
