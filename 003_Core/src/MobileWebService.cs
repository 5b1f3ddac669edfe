// namespace ZalvaNor.Core.webservice {  (the contract of the global MobileWebServiceClient)
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="MobileWebService")]
    public interface MobileWebService {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/isConnected", ReplyAction="http://tempuri.org/MobileWebService/isConnectedResponse")]
        System.IAsyncResult BeginisConnected(System.AsyncCallback callback, object asyncState);
        
        bool EndisConnected(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getThumbnailFileStream", ReplyAction="http://tempuri.org/MobileWebService/getThumbnailFileStreamResponse")]
        System.IAsyncResult BegingetThumbnailFileStream(string filePath, int startingIndex, int maxBufferSize, int maxHeight, int maxWidth, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetThumbnailFileStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/GetSecurityValueFromKey", ReplyAction="http://tempuri.org/MobileWebService/GetSecurityValueFromKeyResponse")]
        System.IAsyncResult BeginGetSecurityValueFromKey(string key, System.AsyncCallback callback, object asyncState);
        
        string EndGetSecurityValueFromKey(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getSignatureImage", ReplyAction="http://tempuri.org/MobileWebService/getSignatureImageResponse")]
        System.IAsyncResult BegingetSignatureImage(string filepath, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetSignatureImage(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getEmployeeByUsernameAndClientUID", ReplyAction="http://tempuri.org/MobileWebService/getEmployeeByUsernameAndClientUIDResponse")]
        System.IAsyncResult BegingetEmployeeByUsernameAndClientUID(string username, int clientUid, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetEmployeeByUsernameAndClientUID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getAttributesByAttributeID", ReplyAction="http://tempuri.org/MobileWebService/getAttributesByAttributeIDResponse")]
        System.IAsyncResult BegingetAttributesByAttributeID(int[] attributeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetAttributesByAttributeID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/processItemReorder", ReplyAction="http://tempuri.org/MobileWebService/processItemReorderResponse")]
        System.IAsyncResult BeginprocessItemReorder(byte[] xmlReorderEmail, string userName, string key, System.AsyncCallback callback, object asyncState);
        
        bool EndprocessItemReorder(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getClientsByClientUID", ReplyAction="http://tempuri.org/MobileWebService/getClientsByClientUIDResponse")]
        System.IAsyncResult BegingetClientsByClientUID(int[] clientUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetClientsByClientUID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getEmployeesByEmployeeIDs", ReplyAction="http://tempuri.org/MobileWebService/getEmployeesByEmployeeIDsResponse")]
        System.IAsyncResult BegingetEmployeesByEmployeeIDs(int[] employeeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetEmployeesByEmployeeIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getLocationsByLocationID", ReplyAction="http://tempuri.org/MobileWebService/getLocationsByLocationIDResponse")]
        System.IAsyncResult BegingetLocationsByLocationID(int[] locationID, int clientUID, string securityValues, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetLocationsByLocationID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getCategoriesByCategoryIDs", ReplyAction="http://tempuri.org/MobileWebService/getCategoriesByCategoryIDsResponse")]
        System.IAsyncResult BegingetCategoriesByCategoryIDs(int[] categoryIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetCategoriesByCategoryIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getOpsOnItemsByItemUIDs", ReplyAction="http://tempuri.org/MobileWebService/getOpsOnItemsByItemUIDsResponse")]
        System.IAsyncResult BegingetOpsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetOpsOnItemsByItemUIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getItemsAttributesByItemUIDs", ReplyAction="http://tempuri.org/MobileWebService/getItemsAttributesByItemUIDsResponse")]
        System.IAsyncResult BegingetItemsAttributesByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetItemsAttributesByItemUIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getChipsOnItemsByItemUIDs", ReplyAction="http://tempuri.org/MobileWebService/getChipsOnItemsByItemUIDsResponse")]
        System.IAsyncResult BegingetChipsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetChipsOnItemsByItemUIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getItemsbyItemUIDs", ReplyAction="http://tempuri.org/MobileWebService/getItemsbyItemUIDsResponse")]
        System.IAsyncResult BegingetItemsbyItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetItemsbyItemUIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/DiscardCasSecurity", ReplyAction="http://tempuri.org/MobileWebService/DiscardCasSecurityResponse")]
        System.IAsyncResult BeginDiscardCasSecurity(string target, System.AsyncCallback callback, object asyncState);
        
        void EndDiscardCasSecurity(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getItemUidsByCasGroup", ReplyAction="http://tempuri.org/MobileWebService/getItemUidsByCasGroupResponse")]
        System.IAsyncResult BegingetItemUidsByCasGroup(string searchValue, int clientUID, bool isChipId, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetItemUidsByCasGroup(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/canConnectToWebService", ReplyAction="http://tempuri.org/MobileWebService/canConnectToWebServiceResponse")]
        System.IAsyncResult BegincanConnectToWebService(byte[] input, System.AsyncCallback callback, object asyncState);
        
        byte[] EndcanConnectToWebService(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/saveUploadDataForRecovery", ReplyAction="http://tempuri.org/MobileWebService/saveUploadDataForRecoveryResponse")]
        System.IAsyncResult BeginsaveUploadDataForRecovery(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key, System.AsyncCallback callback, object asyncState);
        
        bool EndsaveUploadDataForRecovery(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/uploadCompressedArchiveData", ReplyAction="http://tempuri.org/MobileWebService/uploadCompressedArchiveDataResponse")]
        System.IAsyncResult BeginuploadCompressedArchiveData(byte[] data, int clientUID, string deviceID, string recoveryID, string key, System.AsyncCallback callback, object asyncState);
        
        bool EnduploadCompressedArchiveData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/logErrorFile", ReplyAction="http://tempuri.org/MobileWebService/logErrorFileResponse")]
        System.IAsyncResult BeginlogErrorFile(int clientUID, byte[] payload, string key, System.AsyncCallback callback, object asyncState);
        
        void EndlogErrorFile(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getFormsInProgress", ReplyAction="http://tempuri.org/MobileWebService/getFormsInProgressResponse")]
        System.IAsyncResult BegingetFormsInProgress(int ClientUID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetFormsInProgress(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getData", ReplyAction="http://tempuri.org/MobileWebService/getDataResponse")]
        System.IAsyncResult BegingetData(int value, System.AsyncCallback callback, object asyncState);
        
        string EndgetData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getOnDemandItemData", ReplyAction="http://tempuri.org/MobileWebService/getOnDemandItemDataResponse")]
        System.IAsyncResult BegingetOnDemandItemData(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetOnDemandItemData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getOperationByOperationID", ReplyAction="http://tempuri.org/MobileWebService/getOperationByOperationIDResponse")]
        System.IAsyncResult BegingetOperationByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetOperationByOperationID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getOperationTasksByOperationID", ReplyAction="http://tempuri.org/MobileWebService/getOperationTasksByOperationIDResponse")]
        System.IAsyncResult BegingetOperationTasksByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetOperationTasksByOperationID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getTasksByTaskIDs", ReplyAction="http://tempuri.org/MobileWebService/getTasksByTaskIDsResponse")]
        System.IAsyncResult BegingetTasksByTaskIDs(int[] taskIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetTasksByTaskIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getOpResultsByItemUID", ReplyAction="http://tempuri.org/MobileWebService/getOpResultsByItemUIDResponse")]
        System.IAsyncResult BegingetOpResultsByItemUID(int ItemUID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetOpResultsByItemUID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getCompletedWorkDataByOpResultsGUID", ReplyAction="http://tempuri.org/MobileWebService/getCompletedWorkDataByOpResultsGUIDResponse")]
        System.IAsyncResult BegingetCompletedWorkDataByOpResultsGUID(string OpResultsGUID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetCompletedWorkDataByOpResultsGUID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/searchItemsByItemUIDs", ReplyAction="http://tempuri.org/MobileWebService/searchItemsByItemUIDsResponse")]
        System.IAsyncResult BeginsearchItemsByItemUIDs(string ItemUID_CSV, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsearchItemsByItemUIDs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getCompleteItemByItemUID", ReplyAction="http://tempuri.org/MobileWebService/getCompleteItemByItemUIDResponse")]
        System.IAsyncResult BegingetCompleteItemByItemUID(int ItemUID, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetCompleteItemByItemUID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getItemUIDbyChipID", ReplyAction="http://tempuri.org/MobileWebService/getItemUIDbyChipIDResponse")]
        System.IAsyncResult BegingetItemUIDbyChipID(string chipID, int clientUID, System.AsyncCallback callback, object asyncState);
        
        string EndgetItemUIDbyChipID(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getClientsCustomers", ReplyAction="http://tempuri.org/MobileWebService/getClientsCustomersResponse")]
        System.IAsyncResult BegingetClientsCustomers(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndgetClientsCustomers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getFileSize", ReplyAction="http://tempuri.org/MobileWebService/getFileSizeResponse")]
        System.IAsyncResult BegingetFileSize(string filePath, System.AsyncCallback callback, object asyncState);
        
        long EndgetFileSize(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadFileStream", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadFileStreamResponse")]
        System.IAsyncResult BeginsyncDownloadFileStream(string filePath, int startingIndex, int maxBufferSize, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadFileStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadClientsContacts", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadClientsContactsResponse")]
        System.IAsyncResult BeginsyncDownloadClientsContacts(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadClientsContacts(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/getSyncStartTimeUtcFromServer", ReplyAction="http://tempuri.org/MobileWebService/getSyncStartTimeUtcFromServerResponse")]
        System.IAsyncResult BegingetSyncStartTimeUtcFromServer(System.AsyncCallback callback, object asyncState);
        
        string EndgetSyncStartTimeUtcFromServer(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countRecordsForClientData", ReplyAction="http://tempuri.org/MobileWebService/countRecordsForClientDataResponse")]
        System.IAsyncResult BegincountRecordsForClientData(int ClientUID, System.DateTime ModifiedSince, System.AsyncCallback callback, object asyncState);
        
        int[] EndcountRecordsForClientData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadClients", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadClientsResponse")]
        System.IAsyncResult BeginsyncDownloadClients(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadClients(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadClientsCustomers", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadClientsCustomersResponse")]
        System.IAsyncResult BeginsyncDownloadClientsCustomers(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadClientsCustomers(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countItemsRecords", ReplyAction="http://tempuri.org/MobileWebService/countItemsRecordsResponse")]
        System.IAsyncResult BegincountItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState);
        
        int EndcountItemsRecords(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countItemsAttributesRecords", ReplyAction="http://tempuri.org/MobileWebService/countItemsAttributesRecordsResponse")]
        System.IAsyncResult BegincountItemsAttributesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState);
        
        int EndcountItemsAttributesRecords(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countItemsFilesRecords", ReplyAction="http://tempuri.org/MobileWebService/countItemsFilesRecordsResponse")]
        System.IAsyncResult BegincountItemsFilesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState);
        
        int EndcountItemsFilesRecords(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countChipsOnItemsRecords", ReplyAction="http://tempuri.org/MobileWebService/countChipsOnItemsRecordsResponse")]
        System.IAsyncResult BegincountChipsOnItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState);
        
        int EndcountChipsOnItemsRecords(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countFilesForRecords", ReplyAction="http://tempuri.org/MobileWebService/countFilesForRecordsResponse")]
        System.IAsyncResult BegincountFilesForRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState);
        
        int EndcountFilesForRecords(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countRecordsForItemData", ReplyAction="http://tempuri.org/MobileWebService/countRecordsForItemDataResponse")]
        System.IAsyncResult BegincountRecordsForItemData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState);
        
        int[] EndcountRecordsForItemData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countRecordsForLocationData", ReplyAction="http://tempuri.org/MobileWebService/countRecordsForLocationDataResponse")]
        System.IAsyncResult BegincountRecordsForLocationData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState);
        
        int[] EndcountRecordsForLocationData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countRecordsForCategoryData", ReplyAction="http://tempuri.org/MobileWebService/countRecordsForCategoryDataResponse")]
        System.IAsyncResult BegincountRecordsForCategoryData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState);
        
        int[] EndcountRecordsForCategoryData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countRecordsForOperationData", ReplyAction="http://tempuri.org/MobileWebService/countRecordsForOperationDataResponse")]
        System.IAsyncResult BegincountRecordsForOperationData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState);
        
        int[] EndcountRecordsForOperationData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countRecordsForOpsOnItemsData", ReplyAction="http://tempuri.org/MobileWebService/countRecordsForOpsOnItemsDataResponse")]
        System.IAsyncResult BegincountRecordsForOpsOnItemsData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState);
        
        int[] EndcountRecordsForOpsOnItemsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/countRecordsForOpResultsData", ReplyAction="http://tempuri.org/MobileWebService/countRecordsForOpResultsDataResponse")]
        System.IAsyncResult BegincountRecordsForOpResultsData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState);
        
        int[] EndcountRecordsForOpResultsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadPartialCompletedOpsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadPartialCompletedOpsDataResponse")]
        System.IAsyncResult BeginsyncDownloadPartialCompletedOpsData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadPartialCompletedOpsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadCommentsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadCommentsDataResponse")]
        System.IAsyncResult BeginsyncDownloadCommentsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadCommentsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadAttributeData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadAttributeDataResponse")]
        System.IAsyncResult BeginsyncDownloadAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadAttributeData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadAttributeDropDownData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadAttributeDropDownDataResponse")]
        System.IAsyncResult BeginsyncDownloadAttributeDropDownData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadAttributeDropDownData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadCategoriesClientsDefaultsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadCategoriesClientsDefaultsDataResponse")]
        System.IAsyncResult BeginsyncDownloadCategoriesClientsDefaultsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadCategoriesClientsDefaultsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadCategoryAttributeData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadCategoryAttributeDataResponse")]
        System.IAsyncResult BeginsyncDownloadCategoryAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadCategoryAttributeData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadCategoryData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadCategoryDataResponse")]
        System.IAsyncResult BeginsyncDownloadCategoryData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadCategoryData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadCatsAttribsPrefills", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadCatsAttribsPrefillsResponse")]
        System.IAsyncResult BeginsyncDownloadCatsAttribsPrefills(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadCatsAttribsPrefills(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadCatsAttribsPrefillsDetails", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadCatsAttribsPrefillsDetailsResponse")]
        System.IAsyncResult BeginsyncDownloadCatsAttribsPrefillsDetails(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadCatsAttribsPrefillsDetails(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadCatsAttribsClientsVisibility", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadCatsAttribsClientsVisibilityResponse")]
        System.IAsyncResult BeginsyncDownloadCatsAttribsClientsVisibility(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadCatsAttribsClientsVisibility(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadChipsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadChipsDataResponse")]
        System.IAsyncResult BeginsyncDownloadChipsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadChipsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadMPFAssociationsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadMPFAssociationsDataResponse")]
        System.IAsyncResult BeginsyncDownloadMPFAssociationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadMPFAssociationsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadClientData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadClientDataResponse")]
        System.IAsyncResult BeginsyncDownloadClientData(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadClientData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadFileData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadFileDataResponse")]
        System.IAsyncResult BeginsyncDownloadFileData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadFileData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadItemData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadItemDataResponse")]
        System.IAsyncResult BeginsyncDownloadItemData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadItemData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadItemsAttributesData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadItemsAttributesDataResponse")]
        System.IAsyncResult BeginsyncDownloadItemsAttributesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadItemsAttributesData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadItemsFilesData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadItemsFilesDataResponse")]
        System.IAsyncResult BeginsyncDownloadItemsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadItemsFilesData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadLocationsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadLocationsDataResponse")]
        System.IAsyncResult BeginsyncDownloadLocationsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadLocationsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadOperationsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadOperationsDataResponse")]
        System.IAsyncResult BeginsyncDownloadOperationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadOperationsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadOperationsOnItemsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadOperationsOnItemsDataResponse")]
        System.IAsyncResult BeginsyncDownloadOperationsOnItemsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadOperationsOnItemsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadOperationsTasksData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadOperationsTasksDataResponse")]
        System.IAsyncResult BeginsyncDownloadOperationsTasksData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadOperationsTasksData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadOpResultsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadOpResultsDataResponse")]
        System.IAsyncResult BeginsyncDownloadOpResultsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadOpResultsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadOpResultsDetailsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadOpResultsDetailsDataResponse")]
        System.IAsyncResult BeginsyncDownloadOpResultsDetailsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadOpResultsDetailsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadOpResultsFilesData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadOpResultsFilesDataResponse")]
        System.IAsyncResult BeginsyncDownloadOpResultsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadOpResultsFilesData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadPrefillsFiles", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadPrefillsFilesResponse")]
        System.IAsyncResult BeginsyncDownloadPrefillsFiles(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadPrefillsFiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadSchedulesDetailsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadSchedulesDetailsDataResponse")]
        System.IAsyncResult BeginsyncDownloadSchedulesDetailsData(string ScheduleDetailsIDs, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadSchedulesDetailsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadTasksData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadTasksDataResponse")]
        System.IAsyncResult BeginsyncDownloadTasksData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadTasksData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadTasksDropDownsData", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadTasksDropDownsDataResponse")]
        System.IAsyncResult BeginsyncDownloadTasksDropDownsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadTasksDropDownsData(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncDownloadModels", ReplyAction="http://tempuri.org/MobileWebService/syncDownloadModelsResponse")]
        System.IAsyncResult BeginsyncDownloadModels(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncDownloadModels(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadChipsOnItemsHistory", ReplyAction="http://tempuri.org/MobileWebService/syncUploadChipsOnItemsHistoryResponse")]
        System.IAsyncResult BeginsyncUploadChipsOnItemsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadChipsOnItemsHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadChipsOnItemsUpdates", ReplyAction="http://tempuri.org/MobileWebService/syncUploadChipsOnItemsUpdatesResponse")]
        System.IAsyncResult BeginsyncUploadChipsOnItemsUpdates(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadChipsOnItemsUpdates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadFiles", ReplyAction="http://tempuri.org/MobileWebService/syncUploadFilesResponse")]
        System.IAsyncResult BeginsyncUploadFiles(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadFiles(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/uploadDataStream", ReplyAction="http://tempuri.org/MobileWebService/uploadDataStreamResponse")]
        System.IAsyncResult BeginuploadDataStream(int clientUID, string fileName, byte[] data, bool SoF, string key, System.AsyncCallback callback, object asyncState);
        
        bool EnduploadDataStream(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemAttributes", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemAttributesResponse")]
        System.IAsyncResult BeginsyncUploadItemAttributes(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadItemAttributes(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemNew", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemNewResponse")]
        System.IAsyncResult BeginsyncUploadItemNew(byte[] data, string ChipIDs, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadItemNew(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemsAttributesHistory", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemsAttributesHistoryResponse")]
        System.IAsyncResult BeginsyncUploadItemsAttributesHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadItemsAttributesHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemsFilesNew", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemsFilesNewResponse")]
        System.IAsyncResult BeginsyncUploadItemsFilesNew(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadItemsFilesNew(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemsHistory", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemsHistoryResponse")]
        System.IAsyncResult BeginsyncUploadItemsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadItemsHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadItemUpdates", ReplyAction="http://tempuri.org/MobileWebService/syncUploadItemUpdatesResponse")]
        System.IAsyncResult BeginsyncUploadItemUpdates(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        bool EndsyncUploadItemUpdates(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadLocation", ReplyAction="http://tempuri.org/MobileWebService/syncUploadLocationResponse")]
        System.IAsyncResult BeginsyncUploadLocation(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadLocation(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadOpResults", ReplyAction="http://tempuri.org/MobileWebService/syncUploadOpResultsResponse")]
        System.IAsyncResult BeginsyncUploadOpResults(byte[] opResult_data, byte[] opResultDetails_data, byte[] opResultFiles_data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadOpResults(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadOpResultsDetailsHistory", ReplyAction="http://tempuri.org/MobileWebService/syncUploadOpResultsDetailsHistoryResponse")]
        System.IAsyncResult BeginsyncUploadOpResultsDetailsHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadOpResultsDetailsHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/syncUploadOpResultHistory", ReplyAction="http://tempuri.org/MobileWebService/syncUploadOpResultHistoryResponse")]
        System.IAsyncResult BeginsyncUploadOpResultHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EndsyncUploadOpResultHistory(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/deleteRedundantUTIs", ReplyAction="http://tempuri.org/MobileWebService/deleteRedundantUTIsResponse")]
        System.IAsyncResult BegindeleteRedundantUTIs(int clientUID, string refNums, string key, System.AsyncCallback callback, object asyncState);
        
        byte[] EnddeleteRedundantUTIs(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/MobileWebService/New_Core_Functions_Testing", ReplyAction="http://tempuri.org/MobileWebService/New_Core_Functions_TestingResponse")]
        System.IAsyncResult BeginNew_Core_Functions_Testing(System.AsyncCallback callback, object asyncState);
        
        void EndNew_Core_Functions_Testing(System.IAsyncResult result);
    }
// }
