public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<MobileWebService>, MobileWebService {

    /// <summary>
    /// Adapter slots for isConnected: Begin, End and completion delegates, all null until
    /// isConnectedAsync first fills them, then reused by every later call on this client.
    /// </summary>
    private BeginOperationDelegate onBeginisConnectedDelegate;

    private EndOperationDelegate onEndisConnectedDelegate;

    private System.Threading.SendOrPostCallback onisConnectedCompletedDelegate;

    /// <summary>
    /// Adapter slots for getThumbnailFileStream, filled lazily by getThumbnailFileStreamAsync.
    /// </summary>
    private BeginOperationDelegate onBegingetThumbnailFileStreamDelegate;

    private EndOperationDelegate onEndgetThumbnailFileStreamDelegate;

    private System.Threading.SendOrPostCallback ongetThumbnailFileStreamCompletedDelegate;

    /// <summary>
    /// Adapter slots for GetSecurityValueFromKey, filled lazily by GetSecurityValueFromKeyAsync.
    /// </summary>
    private BeginOperationDelegate onBeginGetSecurityValueFromKeyDelegate;

    private EndOperationDelegate onEndGetSecurityValueFromKeyDelegate;

    private System.Threading.SendOrPostCallback onGetSecurityValueFromKeyCompletedDelegate;

    /// <summary>
    /// Adapter slots for getSignatureImage, filled on the first getSignatureImageAsync call.
    /// </summary>
    private BeginOperationDelegate onBegingetSignatureImageDelegate;

    private EndOperationDelegate onEndgetSignatureImageDelegate;

    private System.Threading.SendOrPostCallback ongetSignatureImageCompletedDelegate;

    /// <summary>
    /// Adapter slots for getEmployeeByUsernameAndClientUID, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetEmployeeByUsernameAndClientUIDDelegate;

    private EndOperationDelegate onEndgetEmployeeByUsernameAndClientUIDDelegate;

    private System.Threading.SendOrPostCallback ongetEmployeeByUsernameAndClientUIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for getAttributesByAttributeID, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetAttributesByAttributeIDDelegate;

    private EndOperationDelegate onEndgetAttributesByAttributeIDDelegate;

    private System.Threading.SendOrPostCallback ongetAttributesByAttributeIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for processItemReorder, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginprocessItemReorderDelegate;

    private EndOperationDelegate onEndprocessItemReorderDelegate;

    private System.Threading.SendOrPostCallback onprocessItemReorderCompletedDelegate;

    /// <summary>
    /// Adapter slots for getClientsByClientUID, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetClientsByClientUIDDelegate;

    private EndOperationDelegate onEndgetClientsByClientUIDDelegate;

    private System.Threading.SendOrPostCallback ongetClientsByClientUIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for getEmployeesByEmployeeIDs, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetEmployeesByEmployeeIDsDelegate;

    private EndOperationDelegate onEndgetEmployeesByEmployeeIDsDelegate;

    private System.Threading.SendOrPostCallback ongetEmployeesByEmployeeIDsCompletedDelegate;

    /// <summary>
    /// Adapter slots for getLocationsByLocationID, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetLocationsByLocationIDDelegate;

    private EndOperationDelegate onEndgetLocationsByLocationIDDelegate;

    private System.Threading.SendOrPostCallback ongetLocationsByLocationIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for getCategoriesByCategoryIDs, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetCategoriesByCategoryIDsDelegate;

    private EndOperationDelegate onEndgetCategoriesByCategoryIDsDelegate;

    private System.Threading.SendOrPostCallback ongetCategoriesByCategoryIDsCompletedDelegate;

    /// <summary>
    /// Adapter slots for getOpsOnItemsByItemUIDs, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetOpsOnItemsByItemUIDsDelegate;

    private EndOperationDelegate onEndgetOpsOnItemsByItemUIDsDelegate;

    private System.Threading.SendOrPostCallback ongetOpsOnItemsByItemUIDsCompletedDelegate;

    /// <summary>
    /// Adapter slots for getItemsAttributesByItemUIDs, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetItemsAttributesByItemUIDsDelegate;

    private EndOperationDelegate onEndgetItemsAttributesByItemUIDsDelegate;

    private System.Threading.SendOrPostCallback ongetItemsAttributesByItemUIDsCompletedDelegate;

    /// <summary>
    /// Adapter slots for getChipsOnItemsByItemUIDs, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetChipsOnItemsByItemUIDsDelegate;

    private EndOperationDelegate onEndgetChipsOnItemsByItemUIDsDelegate;

    private System.Threading.SendOrPostCallback ongetChipsOnItemsByItemUIDsCompletedDelegate;

    /// <summary>
    /// Adapter slots for getItemsbyItemUIDs, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetItemsbyItemUIDsDelegate;

    private EndOperationDelegate onEndgetItemsbyItemUIDsDelegate;

    private System.Threading.SendOrPostCallback ongetItemsbyItemUIDsCompletedDelegate;

    /// <summary>
    /// Adapter slots for DiscardCasSecurity. Its End delegate yields no results, because the
    /// operation returns void.
    /// </summary>
    private BeginOperationDelegate onBeginDiscardCasSecurityDelegate;

    private EndOperationDelegate onEndDiscardCasSecurityDelegate;

    private System.Threading.SendOrPostCallback onDiscardCasSecurityCompletedDelegate;

    /// <summary>
    /// Adapter slots for getItemUidsByCasGroup, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetItemUidsByCasGroupDelegate;

    private EndOperationDelegate onEndgetItemUidsByCasGroupDelegate;

    private System.Threading.SendOrPostCallback ongetItemUidsByCasGroupCompletedDelegate;

    /// <summary>
    /// Adapter slots for canConnectToWebService, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegincanConnectToWebServiceDelegate;

    private EndOperationDelegate onEndcanConnectToWebServiceDelegate;

    private System.Threading.SendOrPostCallback oncanConnectToWebServiceCompletedDelegate;

    /// <summary>
    /// Adapter slots for saveUploadDataForRecovery, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsaveUploadDataForRecoveryDelegate;

    private EndOperationDelegate onEndsaveUploadDataForRecoveryDelegate;

    private System.Threading.SendOrPostCallback onsaveUploadDataForRecoveryCompletedDelegate;

    /// <summary>
    /// Adapter slots for uploadCompressedArchiveData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginuploadCompressedArchiveDataDelegate;

    private EndOperationDelegate onEnduploadCompressedArchiveDataDelegate;

    private System.Threading.SendOrPostCallback onuploadCompressedArchiveDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for logErrorFile, a void operation whose End delegate returns null.
    /// </summary>
    private BeginOperationDelegate onBeginlogErrorFileDelegate;

    private EndOperationDelegate onEndlogErrorFileDelegate;

    private System.Threading.SendOrPostCallback onlogErrorFileCompletedDelegate;

    /// <summary>
    /// Adapter slots for getOnDemandItemData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetOnDemandItemDataDelegate;

    private EndOperationDelegate onEndgetOnDemandItemDataDelegate;

    private System.Threading.SendOrPostCallback ongetOnDemandItemDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for getOperationByOperationID, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetOperationByOperationIDDelegate;

    private EndOperationDelegate onEndgetOperationByOperationIDDelegate;

    private System.Threading.SendOrPostCallback ongetOperationByOperationIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for getOperationTasksByOperationID; null until something assigns them.
    /// </summary>
    private BeginOperationDelegate onBegingetOperationTasksByOperationIDDelegate;

    private EndOperationDelegate onEndgetOperationTasksByOperationIDDelegate;

    private System.Threading.SendOrPostCallback ongetOperationTasksByOperationIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for getTasksByTaskIDs; null until something assigns them.
    /// </summary>
    private BeginOperationDelegate onBegingetTasksByTaskIDsDelegate;

    private EndOperationDelegate onEndgetTasksByTaskIDsDelegate;

    private System.Threading.SendOrPostCallback ongetTasksByTaskIDsCompletedDelegate;

    /// <summary>
    /// Adapter slots for getOpResultsByItemUID; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegingetOpResultsByItemUIDDelegate;

    private EndOperationDelegate onEndgetOpResultsByItemUIDDelegate;

    private System.Threading.SendOrPostCallback ongetOpResultsByItemUIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for getCompletedWorkDataByOpResultsGUID; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegingetCompletedWorkDataByOpResultsGUIDDelegate;

    private EndOperationDelegate onEndgetCompletedWorkDataByOpResultsGUIDDelegate;

    private System.Threading.SendOrPostCallback ongetCompletedWorkDataByOpResultsGUIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for searchItemsByItemUIDs; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsearchItemsByItemUIDsDelegate;

    private EndOperationDelegate onEndsearchItemsByItemUIDsDelegate;

    private System.Threading.SendOrPostCallback onsearchItemsByItemUIDsCompletedDelegate;

    /// <summary>
    /// Adapter slots for getCompleteItemByItemUID; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegingetCompleteItemByItemUIDDelegate;

    private EndOperationDelegate onEndgetCompleteItemByItemUIDDelegate;

    private System.Threading.SendOrPostCallback ongetCompleteItemByItemUIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for getItemUIDbyChipID; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegingetItemUIDbyChipIDDelegate;

    private EndOperationDelegate onEndgetItemUIDbyChipIDDelegate;

    private System.Threading.SendOrPostCallback ongetItemUIDbyChipIDCompletedDelegate;

    /// <summary>
    /// Adapter slots for getClientsCustomers; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegingetClientsCustomersDelegate;

    private EndOperationDelegate onEndgetClientsCustomersDelegate;

    private System.Threading.SendOrPostCallback ongetClientsCustomersCompletedDelegate;

    /// <summary>
    /// Adapter slots for getFileSize; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegingetFileSizeDelegate;

    private EndOperationDelegate onEndgetFileSizeDelegate;

    private System.Threading.SendOrPostCallback ongetFileSizeCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadFileStream; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadFileStreamDelegate;

    private EndOperationDelegate onEndsyncDownloadFileStreamDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadFileStreamCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadClientsContacts, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadClientsContactsDelegate;

    private EndOperationDelegate onEndsyncDownloadClientsContactsDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadClientsContactsCompletedDelegate;

    /// <summary>
    /// Adapter slots for getSyncStartTimeUtcFromServer, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegingetSyncStartTimeUtcFromServerDelegate;

    private EndOperationDelegate onEndgetSyncStartTimeUtcFromServerDelegate;

    private System.Threading.SendOrPostCallback ongetSyncStartTimeUtcFromServerCompletedDelegate;

    /// <summary>
    /// Adapter slots for countRecordsForClientData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegincountRecordsForClientDataDelegate;

    private EndOperationDelegate onEndcountRecordsForClientDataDelegate;

    private System.Threading.SendOrPostCallback oncountRecordsForClientDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadClients, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadClientsDelegate;

    private EndOperationDelegate onEndsyncDownloadClientsDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadClientsCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadClientsCustomers, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadClientsCustomersDelegate;

    private EndOperationDelegate onEndsyncDownloadClientsCustomersDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadClientsCustomersCompletedDelegate;

    /// <summary>
    /// Adapter slots for countItemsRecords, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegincountItemsRecordsDelegate;

    private EndOperationDelegate onEndcountItemsRecordsDelegate;

    private System.Threading.SendOrPostCallback oncountItemsRecordsCompletedDelegate;

    /// <summary>
    /// Adapter slots for countItemsAttributesRecords, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegincountItemsAttributesRecordsDelegate;

    private EndOperationDelegate onEndcountItemsAttributesRecordsDelegate;

    private System.Threading.SendOrPostCallback oncountItemsAttributesRecordsCompletedDelegate;

    /// <summary>
    /// Adapter slots for countItemsFilesRecords, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegincountItemsFilesRecordsDelegate;

    private EndOperationDelegate onEndcountItemsFilesRecordsDelegate;

    private System.Threading.SendOrPostCallback oncountItemsFilesRecordsCompletedDelegate;

    /// <summary>
    /// Adapter slots for countChipsOnItemsRecords.
    /// </summary>
    private BeginOperationDelegate onBegincountChipsOnItemsRecordsDelegate;

    private EndOperationDelegate onEndcountChipsOnItemsRecordsDelegate;

    private System.Threading.SendOrPostCallback oncountChipsOnItemsRecordsCompletedDelegate;

    /// <summary>
    /// Adapter slots for countFilesForRecords; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegincountFilesForRecordsDelegate;

    private EndOperationDelegate onEndcountFilesForRecordsDelegate;

    private System.Threading.SendOrPostCallback oncountFilesForRecordsCompletedDelegate;

    /// <summary>
    /// Adapter slots for countRecordsForItemData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegincountRecordsForItemDataDelegate;

    private EndOperationDelegate onEndcountRecordsForItemDataDelegate;

    private System.Threading.SendOrPostCallback oncountRecordsForItemDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for countRecordsForLocationData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegincountRecordsForLocationDataDelegate;

    private EndOperationDelegate onEndcountRecordsForLocationDataDelegate;

    private System.Threading.SendOrPostCallback oncountRecordsForLocationDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for countRecordsForCategoryData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegincountRecordsForCategoryDataDelegate;

    private EndOperationDelegate onEndcountRecordsForCategoryDataDelegate;

    private System.Threading.SendOrPostCallback oncountRecordsForCategoryDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for countRecordsForOperationData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegincountRecordsForOperationDataDelegate;

    private EndOperationDelegate onEndcountRecordsForOperationDataDelegate;

    private System.Threading.SendOrPostCallback oncountRecordsForOperationDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for countRecordsForOpsOnItemsData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegincountRecordsForOpsOnItemsDataDelegate;

    private EndOperationDelegate onEndcountRecordsForOpsOnItemsDataDelegate;

    private System.Threading.SendOrPostCallback oncountRecordsForOpsOnItemsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for countRecordsForOpResultsData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBegincountRecordsForOpResultsDataDelegate;

    private EndOperationDelegate onEndcountRecordsForOpResultsDataDelegate;

    private System.Threading.SendOrPostCallback oncountRecordsForOpResultsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadPartialCompletedOpsData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadPartialCompletedOpsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadPartialCompletedOpsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadPartialCompletedOpsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadCommentsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadCommentsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadCommentsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadCommentsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadAttributeData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadAttributeDataDelegate;

    private EndOperationDelegate onEndsyncDownloadAttributeDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadAttributeDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadAttributeDropDownData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadAttributeDropDownDataDelegate;

    private EndOperationDelegate onEndsyncDownloadAttributeDropDownDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadAttributeDropDownDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadCategoriesClientsDefaultsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadCategoriesClientsDefaultsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadCategoriesClientsDefaultsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadCategoriesClientsDefaultsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadCategoryAttributeData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadCategoryAttributeDataDelegate;

    private EndOperationDelegate onEndsyncDownloadCategoryAttributeDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadCategoryAttributeDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadCategoryData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadCategoryDataDelegate;

    private EndOperationDelegate onEndsyncDownloadCategoryDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadCategoryDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadCatsAttribsPrefills, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadCatsAttribsPrefillsDelegate;

    private EndOperationDelegate onEndsyncDownloadCatsAttribsPrefillsDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadCatsAttribsPrefillsCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadCatsAttribsPrefillsDetails, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadCatsAttribsPrefillsDetailsDelegate;

    private EndOperationDelegate onEndsyncDownloadCatsAttribsPrefillsDetailsDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadCatsAttribsPrefillsDetailsCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadCatsAttribsClientsVisibility, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadCatsAttribsClientsVisibilityDelegate;

    private EndOperationDelegate onEndsyncDownloadCatsAttribsClientsVisibilityDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadCatsAttribsClientsVisibilityCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadChipsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadChipsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadChipsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadChipsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadMPFAssociationsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadMPFAssociationsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadMPFAssociationsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadMPFAssociationsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadClientData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadClientDataDelegate;

    private EndOperationDelegate onEndsyncDownloadClientDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadClientDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadFileData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadFileDataDelegate;

    private EndOperationDelegate onEndsyncDownloadFileDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadFileDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadItemData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadItemDataDelegate;

    private EndOperationDelegate onEndsyncDownloadItemDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadItemDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadItemsAttributesData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadItemsAttributesDataDelegate;

    private EndOperationDelegate onEndsyncDownloadItemsAttributesDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadItemsAttributesDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadItemsFilesData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadItemsFilesDataDelegate;

    private EndOperationDelegate onEndsyncDownloadItemsFilesDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadItemsFilesDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadLocationsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadLocationsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadLocationsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadLocationsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadOperationsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadOperationsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadOperationsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadOperationsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadOperationsOnItemsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadOperationsOnItemsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadOperationsOnItemsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadOperationsOnItemsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadOperationsTasksData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadOperationsTasksDataDelegate;

    private EndOperationDelegate onEndsyncDownloadOperationsTasksDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadOperationsTasksDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadOpResultsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadOpResultsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadOpResultsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadOpResultsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadOpResultsDetailsData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadOpResultsDetailsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadOpResultsDetailsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadOpResultsDetailsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadOpResultsFilesData, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadOpResultsFilesDataDelegate;

    private EndOperationDelegate onEndsyncDownloadOpResultsFilesDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadOpResultsFilesDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadPrefillsFiles; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadPrefillsFilesDelegate;

    private EndOperationDelegate onEndsyncDownloadPrefillsFilesDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadPrefillsFilesCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadSchedulesDetailsData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadSchedulesDetailsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadSchedulesDetailsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadSchedulesDetailsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadTasksData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadTasksDataDelegate;

    private EndOperationDelegate onEndsyncDownloadTasksDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadTasksDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadTasksDropDownsData; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadTasksDropDownsDataDelegate;

    private EndOperationDelegate onEndsyncDownloadTasksDropDownsDataDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadTasksDropDownsDataCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncDownloadModels; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncDownloadModelsDelegate;

    private EndOperationDelegate onEndsyncDownloadModelsDelegate;

    private System.Threading.SendOrPostCallback onsyncDownloadModelsCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncUploadChipsOnItemsHistory; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncUploadChipsOnItemsHistoryDelegate;

    private EndOperationDelegate onEndsyncUploadChipsOnItemsHistoryDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadChipsOnItemsHistoryCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncUploadChipsOnItemsUpdates; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncUploadChipsOnItemsUpdatesDelegate;

    private EndOperationDelegate onEndsyncUploadChipsOnItemsUpdatesDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadChipsOnItemsUpdatesCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncUploadFiles; null until assigned.
    /// </summary>
    private BeginOperationDelegate onBeginsyncUploadFilesDelegate;

    private EndOperationDelegate onEndsyncUploadFilesDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadFilesCompletedDelegate;

    /// <summary>
    /// Adapter slots for syncUploadOpResultHistory, filled on the first
    /// syncUploadOpResultHistoryAsync call.
    /// </summary>
    private BeginOperationDelegate onBeginsyncUploadOpResultHistoryDelegate;

    private EndOperationDelegate onEndsyncUploadOpResultHistoryDelegate;

    private System.Threading.SendOrPostCallback onsyncUploadOpResultHistoryCompletedDelegate;

    /// <summary>
    /// Adapter slots for deleteRedundantUTIs, filled on its first Async call.
    /// </summary>
    private BeginOperationDelegate onBegindeleteRedundantUTIsDelegate;

    private EndOperationDelegate onEnddeleteRedundantUTIsDelegate;

    private System.Threading.SendOrPostCallback ondeleteRedundantUTIsCompletedDelegate;

    /// <summary>
    /// Raised by OnisConnectedCompleted once an isConnectedAsync call finishes; its Results hold
    /// the bool from EndisConnected, and Error is set when the call failed.
    /// </summary>
    public event System.EventHandler<isConnectedCompletedEventArgs> isConnectedCompleted;

    /// <summary>
    /// Raised when getThumbnailFileStreamAsync finishes; its Results hold the byte[] the service
    /// returned.
    /// </summary>
    public event System.EventHandler<getThumbnailFileStreamCompletedEventArgs> getThumbnailFileStreamCompleted;

    /// <summary>
    /// Raised when GetSecurityValueFromKeyAsync finishes; its Results hold the returned string.
    /// </summary>
    public event System.EventHandler<GetSecurityValueFromKeyCompletedEventArgs> GetSecurityValueFromKeyCompleted;

    /// <summary>
    /// Raised when getSignatureImageAsync finishes; its Results hold the image bytes.
    /// </summary>
    public event System.EventHandler<getSignatureImageCompletedEventArgs> getSignatureImageCompleted;

    /// <summary>
    /// Raised when getEmployeeByUsernameAndClientUIDAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getEmployeeByUsernameAndClientUIDCompletedEventArgs> getEmployeeByUsernameAndClientUIDCompleted;

    /// <summary>
    /// Raised when getAttributesByAttributeIDAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getAttributesByAttributeIDCompletedEventArgs> getAttributesByAttributeIDCompleted;

    /// <summary>
    /// Raised when processItemReorderAsync finishes; its Results hold the bool from
    /// EndprocessItemReorder.
    /// </summary>
    public event System.EventHandler<processItemReorderCompletedEventArgs> processItemReorderCompleted;

    /// <summary>
    /// Raised when getClientsByClientUIDAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getClientsByClientUIDCompletedEventArgs> getClientsByClientUIDCompleted;

    /// <summary>
    /// Raised when getEmployeesByEmployeeIDsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getEmployeesByEmployeeIDsCompletedEventArgs> getEmployeesByEmployeeIDsCompleted;

    /// <summary>
    /// Raised when getLocationsByLocationIDAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getLocationsByLocationIDCompletedEventArgs> getLocationsByLocationIDCompleted;

    /// <summary>
    /// Raised when getCategoriesByCategoryIDsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getCategoriesByCategoryIDsCompletedEventArgs> getCategoriesByCategoryIDsCompleted;

    /// <summary>
    /// Raised when getOpsOnItemsByItemUIDsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getOpsOnItemsByItemUIDsCompletedEventArgs> getOpsOnItemsByItemUIDsCompleted;

    /// <summary>
    /// Raised when getItemsAttributesByItemUIDsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getItemsAttributesByItemUIDsCompletedEventArgs> getItemsAttributesByItemUIDsCompleted;

    /// <summary>
    /// Raised when getChipsOnItemsByItemUIDsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getChipsOnItemsByItemUIDsCompletedEventArgs> getChipsOnItemsByItemUIDsCompleted;

    /// <summary>
    /// Raised when getItemsbyItemUIDsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getItemsbyItemUIDsCompletedEventArgs> getItemsbyItemUIDsCompleted;

    /// <summary>
    /// Uses the plain AsyncCompletedEventArgs because DiscardCasSecurity returns nothing; handlers
    /// can read only Error, Cancelled and UserState.
    /// </summary>
    public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> DiscardCasSecurityCompleted;

    /// <summary>
    /// Raised when getItemUidsByCasGroupAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getItemUidsByCasGroupCompletedEventArgs> getItemUidsByCasGroupCompleted;

    /// <summary>
    /// Raised when canConnectToWebServiceAsync finishes; its Results hold the byte[] reply.
    /// </summary>
    public event System.EventHandler<canConnectToWebServiceCompletedEventArgs> canConnectToWebServiceCompleted;

    /// <summary>
    /// Raised when saveUploadDataForRecoveryAsync finishes; its Results hold the bool reply.
    /// </summary>
    public event System.EventHandler<saveUploadDataForRecoveryCompletedEventArgs> saveUploadDataForRecoveryCompleted;

    /// <summary>
    /// Raised when uploadCompressedArchiveDataAsync finishes; its Results hold the bool reply.
    /// </summary>
    public event System.EventHandler<uploadCompressedArchiveDataCompletedEventArgs> uploadCompressedArchiveDataCompleted;

    /// <summary>
    /// Plain AsyncCompletedEventArgs, because logErrorFile returns void; only the error, cancel
    /// flag and user state reach handlers.
    /// </summary>
    public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> logErrorFileCompleted;

    /// <summary>
    /// Raised when getOnDemandItemDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getOnDemandItemDataCompletedEventArgs> getOnDemandItemDataCompleted;

    /// <summary>
    /// Raised when getOperationByOperationIDAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<getOperationByOperationIDCompletedEventArgs> getOperationByOperationIDCompleted;

    public event System.EventHandler<getOperationTasksByOperationIDCompletedEventArgs> getOperationTasksByOperationIDCompleted;

    public event System.EventHandler<getTasksByTaskIDsCompletedEventArgs> getTasksByTaskIDsCompleted;

    public event System.EventHandler<getOpResultsByItemUIDCompletedEventArgs> getOpResultsByItemUIDCompleted;

    public event System.EventHandler<getCompletedWorkDataByOpResultsGUIDCompletedEventArgs> getCompletedWorkDataByOpResultsGUIDCompleted;

    public event System.EventHandler<searchItemsByItemUIDsCompletedEventArgs> searchItemsByItemUIDsCompleted;

    public event System.EventHandler<getCompleteItemByItemUIDCompletedEventArgs> getCompleteItemByItemUIDCompleted;

    public event System.EventHandler<getItemUIDbyChipIDCompletedEventArgs> getItemUIDbyChipIDCompleted;

    public event System.EventHandler<getClientsCustomersCompletedEventArgs> getClientsCustomersCompleted;

    public event System.EventHandler<getFileSizeCompletedEventArgs> getFileSizeCompleted;

    public event System.EventHandler<syncDownloadFileStreamCompletedEventArgs> syncDownloadFileStreamCompleted;

    /// <summary>
    /// Raised when syncDownloadClientsContactsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadClientsContactsCompletedEventArgs> syncDownloadClientsContactsCompleted;

    /// <summary>
    /// Raised when getSyncStartTimeUtcFromServerAsync finishes; the result is a string, left for
    /// the handler to parse.
    /// </summary>
    public event System.EventHandler<getSyncStartTimeUtcFromServerCompletedEventArgs> getSyncStartTimeUtcFromServerCompleted;

    /// <summary>
    /// Raised when countRecordsForClientDataAsync finishes; its Results hold an int[].
    /// </summary>
    public event System.EventHandler<countRecordsForClientDataCompletedEventArgs> countRecordsForClientDataCompleted;

    /// <summary>
    /// Raised when syncDownloadClientsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadClientsCompletedEventArgs> syncDownloadClientsCompleted;

    /// <summary>
    /// Raised when syncDownloadClientsCustomersAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadClientsCustomersCompletedEventArgs> syncDownloadClientsCustomersCompleted;

    /// <summary>
    /// Raised when countItemsRecordsAsync finishes; its Results hold a single int.
    /// </summary>
    public event System.EventHandler<countItemsRecordsCompletedEventArgs> countItemsRecordsCompleted;

    /// <summary>
    /// Raised when countItemsAttributesRecordsAsync finishes; its Results hold a single int.
    /// </summary>
    public event System.EventHandler<countItemsAttributesRecordsCompletedEventArgs> countItemsAttributesRecordsCompleted;

    /// <summary>
    /// Raised when countItemsFilesRecordsAsync finishes; its Results hold a single int.
    /// </summary>
    public event System.EventHandler<countItemsFilesRecordsCompletedEventArgs> countItemsFilesRecordsCompleted;

    /// <summary>
    /// Raised by OncountChipsOnItemsRecordsCompleted; its Results hold a single int.
    /// </summary>
    public event System.EventHandler<countChipsOnItemsRecordsCompletedEventArgs> countChipsOnItemsRecordsCompleted;

    public event System.EventHandler<countFilesForRecordsCompletedEventArgs> countFilesForRecordsCompleted;

    public event System.EventHandler<countRecordsForItemDataCompletedEventArgs> countRecordsForItemDataCompleted;

    public event System.EventHandler<countRecordsForLocationDataCompletedEventArgs> countRecordsForLocationDataCompleted;

    public event System.EventHandler<countRecordsForCategoryDataCompletedEventArgs> countRecordsForCategoryDataCompleted;

    public event System.EventHandler<countRecordsForOperationDataCompletedEventArgs> countRecordsForOperationDataCompleted;

    public event System.EventHandler<countRecordsForOpsOnItemsDataCompletedEventArgs> countRecordsForOpsOnItemsDataCompleted;

    public event System.EventHandler<countRecordsForOpResultsDataCompletedEventArgs> countRecordsForOpResultsDataCompleted;

    public event System.EventHandler<syncDownloadPartialCompletedOpsDataCompletedEventArgs> syncDownloadPartialCompletedOpsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadCommentsDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadCommentsDataCompletedEventArgs> syncDownloadCommentsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadAttributeDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadAttributeDataCompletedEventArgs> syncDownloadAttributeDataCompleted;

    /// <summary>
    /// Raised when syncDownloadAttributeDropDownDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadAttributeDropDownDataCompletedEventArgs> syncDownloadAttributeDropDownDataCompleted;

    /// <summary>
    /// Raised when syncDownloadCategoriesClientsDefaultsDataAsync finishes; its Results hold a
    /// byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadCategoriesClientsDefaultsDataCompletedEventArgs> syncDownloadCategoriesClientsDefaultsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadCategoryAttributeDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadCategoryAttributeDataCompletedEventArgs> syncDownloadCategoryAttributeDataCompleted;

    /// <summary>
    /// Raised when syncDownloadCategoryDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadCategoryDataCompletedEventArgs> syncDownloadCategoryDataCompleted;

    /// <summary>
    /// Raised when syncDownloadCatsAttribsPrefillsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadCatsAttribsPrefillsCompletedEventArgs> syncDownloadCatsAttribsPrefillsCompleted;

    /// <summary>
    /// Raised when syncDownloadCatsAttribsPrefillsDetailsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadCatsAttribsPrefillsDetailsCompletedEventArgs> syncDownloadCatsAttribsPrefillsDetailsCompleted;

    /// <summary>
    /// Raised when syncDownloadCatsAttribsClientsVisibilityAsync finishes; its Results hold a
    /// byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadCatsAttribsClientsVisibilityCompletedEventArgs> syncDownloadCatsAttribsClientsVisibilityCompleted;

    /// <summary>
    /// Raised when syncDownloadChipsDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadChipsDataCompletedEventArgs> syncDownloadChipsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadMPFAssociationsDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadMPFAssociationsDataCompletedEventArgs> syncDownloadMPFAssociationsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadClientDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadClientDataCompletedEventArgs> syncDownloadClientDataCompleted;

    /// <summary>
    /// Raised when syncDownloadFileDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadFileDataCompletedEventArgs> syncDownloadFileDataCompleted;

    /// <summary>
    /// Raised when syncDownloadItemDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadItemDataCompletedEventArgs> syncDownloadItemDataCompleted;

    /// <summary>
    /// Raised when syncDownloadItemsAttributesDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadItemsAttributesDataCompletedEventArgs> syncDownloadItemsAttributesDataCompleted;

    /// <summary>
    /// Raised when syncDownloadItemsFilesDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadItemsFilesDataCompletedEventArgs> syncDownloadItemsFilesDataCompleted;

    /// <summary>
    /// Raised when syncDownloadLocationsDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadLocationsDataCompletedEventArgs> syncDownloadLocationsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadOperationsDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadOperationsDataCompletedEventArgs> syncDownloadOperationsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadOperationsOnItemsDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadOperationsOnItemsDataCompletedEventArgs> syncDownloadOperationsOnItemsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadOperationsTasksDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadOperationsTasksDataCompletedEventArgs> syncDownloadOperationsTasksDataCompleted;

    /// <summary>
    /// Raised when syncDownloadOpResultsDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadOpResultsDataCompletedEventArgs> syncDownloadOpResultsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadOpResultsDetailsDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadOpResultsDetailsDataCompletedEventArgs> syncDownloadOpResultsDetailsDataCompleted;

    /// <summary>
    /// Raised when syncDownloadOpResultsFilesDataAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<syncDownloadOpResultsFilesDataCompletedEventArgs> syncDownloadOpResultsFilesDataCompleted;

    public event System.EventHandler<syncDownloadPrefillsFilesCompletedEventArgs> syncDownloadPrefillsFilesCompleted;

    public event System.EventHandler<syncDownloadSchedulesDetailsDataCompletedEventArgs> syncDownloadSchedulesDetailsDataCompleted;

    public event System.EventHandler<syncDownloadTasksDataCompletedEventArgs> syncDownloadTasksDataCompleted;

    public event System.EventHandler<syncDownloadTasksDropDownsDataCompletedEventArgs> syncDownloadTasksDropDownsDataCompleted;

    public event System.EventHandler<syncDownloadModelsCompletedEventArgs> syncDownloadModelsCompleted;

    public event System.EventHandler<syncUploadChipsOnItemsHistoryCompletedEventArgs> syncUploadChipsOnItemsHistoryCompleted;

    public event System.EventHandler<syncUploadChipsOnItemsUpdatesCompletedEventArgs> syncUploadChipsOnItemsUpdatesCompleted;

    public event System.EventHandler<syncUploadFilesCompletedEventArgs> syncUploadFilesCompleted;

    /// <summary>
    /// Raised when syncUploadOpResultHistoryAsync finishes; the upload's reply is a byte[].
    /// </summary>
    public event System.EventHandler<syncUploadOpResultHistoryCompletedEventArgs> syncUploadOpResultHistoryCompleted;

    /// <summary>
    /// Raised when deleteRedundantUTIsAsync finishes; its Results hold a byte[].
    /// </summary>
    public event System.EventHandler<deleteRedundantUTIsCompletedEventArgs> deleteRedundantUTIsCompleted;

    /// <summary>
    /// The binding and endpoint address go straight to ClientBase; no channel is opened here.
    /// </summary>
    public MobileWebServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
            base(binding, remoteAddress) {
    }

    /// <summary>
    /// Explicit interface member, so it is reachable only through a MobileWebService reference. It
    /// forwards to base.Channel with no operation arguments. The EditorBrowsable Advanced attribute
    /// only hides it from some code-completion lists.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginisConnected(System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginisConnected(callback, asyncState);
    }

    /// <summary>
    /// Must receive the IAsyncResult that the matching Begin call returned; it yields the bool
    /// reply or rethrows the call's failure.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    bool MobileWebService.EndisConnected(System.IAsyncResult result) {
        return base.Channel.EndisConnected(result);
    }

    /// <summary>
    /// isConnected has no parameters, so inValues (null, as passed by isConnectedAsync) is not
    /// read.
    /// </summary>
    private System.IAsyncResult OnBeginisConnected(object[] inValues, System.AsyncCallback callback, object asyncState) {
        return ((MobileWebService)(this)).BeginisConnected(callback, asyncState);
    }

    /// <summary>
    /// Wraps the bool in a one-element array; ClientBase passes that array to the completion
    /// callback as Results.
    /// </summary>
    private object[] OnEndisConnected(System.IAsyncResult result) {
        bool retVal = ((MobileWebService)(this)).EndisConnected(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Invoked through the SendOrPostCallback, with state being ClientBase's
    /// InvokeAsyncCompletedEventArgs. With no handler attached, the result is simply dropped.
    /// </summary>
    private void OnisConnectedCompleted(object state) {
        if ((this.isConnectedCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            // Copies results, error, cancel flag and caller's user state into the typed args
            // before raising the event.
            this.isConnectedCompleted(this, new isConnectedCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Convenience overload; passes null as the user state.
    /// </summary>
    public void isConnectedAsync() {
        this.isConnectedAsync(null);
    }

    /// <summary>
    /// Creates the three adapter delegates the first time and reuses them afterwards, so repeated
    /// calls allocate no new delegates.
    /// </summary>
    public void isConnectedAsync(object userState) {
        if ((this.onBeginisConnectedDelegate == null)) {
            this.onBeginisConnectedDelegate = new BeginOperationDelegate(this.OnBeginisConnected);
        }
        if ((this.onEndisConnectedDelegate == null)) {
            this.onEndisConnectedDelegate = new EndOperationDelegate(this.OnEndisConnected);
        }
        if ((this.onisConnectedCompletedDelegate == null)) {
            this.onisConnectedCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnisConnectedCompleted);
        }
        // Returns at once. ClientBase runs Begin and End and posts the completion through the
        // synchronization context that was current here, so on a UI thread the event fires on that
        // thread. inValues is null because there are no arguments.
        base.InvokeAsync(this.onBeginisConnectedDelegate, null, this.onEndisConnectedDelegate, this.onisConnectedCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards the five arguments in the order filePath, startingIndex, maxBufferSize, maxHeight,
    /// maxWidth.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetThumbnailFileStream(string filePath, int startingIndex, int maxBufferSize, int maxHeight, int maxWidth, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetThumbnailFileStream(filePath, startingIndex, maxBufferSize, maxHeight, maxWidth, callback, asyncState);
    }

    /// <summary>
    /// Yields the byte[] chunk the service returned for the Begin call whose IAsyncResult is passed
    /// in.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetThumbnailFileStream(System.IAsyncResult result) {
        return base.Channel.EndgetThumbnailFileStream(result);
    }

    /// <summary>
    /// Unpacks the arguments by position, 0 to 4, matching the array built in
    /// getThumbnailFileStreamAsync. Each (int) cast unboxes, so the packed values must be boxed
    /// ints, or an InvalidCastException is thrown.
    /// </summary>
    private System.IAsyncResult OnBegingetThumbnailFileStream(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string filePath = ((string)(inValues[0]));
        int startingIndex = ((int)(inValues[1]));
        int maxBufferSize = ((int)(inValues[2]));
        int maxHeight = ((int)(inValues[3]));
        int maxWidth = ((int)(inValues[4]));
        return ((MobileWebService)(this)).BegingetThumbnailFileStream(filePath, startingIndex, maxBufferSize, maxHeight, maxWidth, callback, asyncState);
    }

    /// <summary>
    /// The byte[] becomes element 0 of the Results array handed to
    /// OngetThumbnailFileStreamCompleted.
    /// </summary>
    private object[] OnEndgetThumbnailFileStream(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetThumbnailFileStream(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getThumbnailFileStreamCompleted only if someone subscribed; the state object is
    /// always the InvokeAsyncCompletedEventArgs built by ClientBase.
    /// </summary>
    private void OngetThumbnailFileStreamCompleted(object state) {
        if ((this.getThumbnailFileStreamCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getThumbnailFileStreamCompleted(this, new getThumbnailFileStreamCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Overload without user state; forwards null.
    /// </summary>
    public void getThumbnailFileStreamAsync(string filePath, int startingIndex, int maxBufferSize, int maxHeight, int maxWidth) {
        this.getThumbnailFileStreamAsync(filePath, startingIndex, maxBufferSize, maxHeight, maxWidth, null);
    }

    /// <summary>
    /// Caches the three delegates on first use, then starts the call.
    /// </summary>
    public void getThumbnailFileStreamAsync(string filePath, int startingIndex, int maxBufferSize, int maxHeight, int maxWidth, object userState) {
        if ((this.onBegingetThumbnailFileStreamDelegate == null)) {
            this.onBegingetThumbnailFileStreamDelegate = new BeginOperationDelegate(this.OnBegingetThumbnailFileStream);
        }
        if ((this.onEndgetThumbnailFileStreamDelegate == null)) {
            this.onEndgetThumbnailFileStreamDelegate = new EndOperationDelegate(this.OnEndgetThumbnailFileStream);
        }
        if ((this.ongetThumbnailFileStreamCompletedDelegate == null)) {
            this.ongetThumbnailFileStreamCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetThumbnailFileStreamCompleted);
        }
        // The array order here is the contract with OnBegingetThumbnailFileStream's indices;
        // reordering one side alone would send arguments to the wrong parameters.
        base.InvokeAsync(this.onBegingetThumbnailFileStreamDelegate, new object[] {
                    filePath,
                    startingIndex,
                    maxBufferSize,
                    maxHeight,
                    maxWidth}, this.onEndgetThumbnailFileStreamDelegate, this.ongetThumbnailFileStreamCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards the single key string to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginGetSecurityValueFromKey(string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginGetSecurityValueFromKey(key, callback, asyncState);
    }

    /// <summary>
    /// Returns the string reply for the matching Begin call.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    string MobileWebService.EndGetSecurityValueFromKey(System.IAsyncResult result) {
        return base.Channel.EndGetSecurityValueFromKey(result);
    }

    /// <summary>
    /// Reads the key from index 0, as packed by GetSecurityValueFromKeyAsync.
    /// </summary>
    private System.IAsyncResult OnBeginGetSecurityValueFromKey(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string key = ((string)(inValues[0]));
        return ((MobileWebService)(this)).BeginGetSecurityValueFromKey(key, callback, asyncState);
    }

    /// <summary>
    /// Wraps the string reply as the single result element.
    /// </summary>
    private object[] OnEndGetSecurityValueFromKey(System.IAsyncResult result) {
        string retVal = ((MobileWebService)(this)).EndGetSecurityValueFromKey(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises GetSecurityValueFromKeyCompleted if handlers exist, copying result, error, cancel
    /// flag and user state.
    /// </summary>
    private void OnGetSecurityValueFromKeyCompleted(object state) {
        if ((this.GetSecurityValueFromKeyCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.GetSecurityValueFromKeyCompleted(this, new GetSecurityValueFromKeyCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Passes null user state.
    /// </summary>
    public void GetSecurityValueFromKeyAsync(string key) {
        this.GetSecurityValueFromKeyAsync(key, null);
    }

    /// <summary>
    /// Lazily creates and then reuses the Begin, End and completion delegates for this operation.
    /// </summary>
    public void GetSecurityValueFromKeyAsync(string key, object userState) {
        if ((this.onBeginGetSecurityValueFromKeyDelegate == null)) {
            this.onBeginGetSecurityValueFromKeyDelegate = new BeginOperationDelegate(this.OnBeginGetSecurityValueFromKey);
        }
        if ((this.onEndGetSecurityValueFromKeyDelegate == null)) {
            this.onEndGetSecurityValueFromKeyDelegate = new EndOperationDelegate(this.OnEndGetSecurityValueFromKey);
        }
        if ((this.onGetSecurityValueFromKeyCompletedDelegate == null)) {
            this.onGetSecurityValueFromKeyCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSecurityValueFromKeyCompleted);
        }
        // One-element argument array holding key.
        base.InvokeAsync(this.onBeginGetSecurityValueFromKeyDelegate, new object[] {
                    key}, this.onEndGetSecurityValueFromKeyDelegate, this.onGetSecurityValueFromKeyCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards the filepath argument to the channel.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetSignatureImage(string filepath, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetSignatureImage(filepath, callback, asyncState);
    }

    /// <summary>
    /// Returns the image bytes for the completed call.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetSignatureImage(System.IAsyncResult result) {
        return base.Channel.EndgetSignatureImage(result);
    }

    /// <summary>
    /// Index 0 holds filepath.
    /// </summary>
    private System.IAsyncResult OnBegingetSignatureImage(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string filepath = ((string)(inValues[0]));
        return ((MobileWebService)(this)).BegingetSignatureImage(filepath, callback, asyncState);
    }

    /// <summary>
    /// Wraps the bytes as Results[0].
    /// </summary>
    private object[] OnEndgetSignatureImage(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetSignatureImage(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getSignatureImageCompleted when handlers are attached.
    /// </summary>
    private void OngetSignatureImageCompleted(object state) {
        if ((this.getSignatureImageCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getSignatureImageCompleted(this, new getSignatureImageCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getSignatureImageAsync(string filepath) {
        this.getSignatureImageAsync(filepath, null);
    }

    /// <summary>
    /// Delegate caching, then InvokeAsync.
    /// </summary>
    public void getSignatureImageAsync(string filepath, object userState) {
        if ((this.onBegingetSignatureImageDelegate == null)) {
            this.onBegingetSignatureImageDelegate = new BeginOperationDelegate(this.OnBegingetSignatureImage);
        }
        if ((this.onEndgetSignatureImageDelegate == null)) {
            this.onEndgetSignatureImageDelegate = new EndOperationDelegate(this.OnEndgetSignatureImage);
        }
        if ((this.ongetSignatureImageCompletedDelegate == null)) {
            this.ongetSignatureImageCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetSignatureImageCompleted);
        }
        // Single argument: filepath.
        base.InvokeAsync(this.onBegingetSignatureImageDelegate, new object[] {
                    filepath}, this.onEndgetSignatureImageDelegate, this.ongetSignatureImageCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards username then clientUid.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetEmployeeByUsernameAndClientUID(string username, int clientUid, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetEmployeeByUsernameAndClientUID(username, clientUid, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetEmployeeByUsernameAndClientUID(System.IAsyncResult result) {
        return base.Channel.EndgetEmployeeByUsernameAndClientUID(result);
    }

    /// <summary>
    /// Index 0 is the username string and index 1 the boxed int clientUid.
    /// </summary>
    private System.IAsyncResult OnBegingetEmployeeByUsernameAndClientUID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string username = ((string)(inValues[0]));
        int clientUid = ((int)(inValues[1]));
        return ((MobileWebService)(this)).BegingetEmployeeByUsernameAndClientUID(username, clientUid, callback, asyncState);
    }

    /// <summary>
    /// Wraps the byte[] as the single result.
    /// </summary>
    private object[] OnEndgetEmployeeByUsernameAndClientUID(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetEmployeeByUsernameAndClientUID(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getEmployeeByUsernameAndClientUIDCompleted when handlers are attached.
    /// </summary>
    private void OngetEmployeeByUsernameAndClientUIDCompleted(object state) {
        if ((this.getEmployeeByUsernameAndClientUIDCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getEmployeeByUsernameAndClientUIDCompleted(this, new getEmployeeByUsernameAndClientUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getEmployeeByUsernameAndClientUIDAsync(string username, int clientUid) {
        this.getEmployeeByUsernameAndClientUIDAsync(username, clientUid, null);
    }

    /// <summary>
    /// Caches the delegates the first time.
    /// </summary>
    public void getEmployeeByUsernameAndClientUIDAsync(string username, int clientUid, object userState) {
        if ((this.onBegingetEmployeeByUsernameAndClientUIDDelegate == null)) {
            this.onBegingetEmployeeByUsernameAndClientUIDDelegate = new BeginOperationDelegate(this.OnBegingetEmployeeByUsernameAndClientUID);
        }
        if ((this.onEndgetEmployeeByUsernameAndClientUIDDelegate == null)) {
            this.onEndgetEmployeeByUsernameAndClientUIDDelegate = new EndOperationDelegate(this.OnEndgetEmployeeByUsernameAndClientUID);
        }
        if ((this.ongetEmployeeByUsernameAndClientUIDCompletedDelegate == null)) {
            this.ongetEmployeeByUsernameAndClientUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetEmployeeByUsernameAndClientUIDCompleted);
        }
        // Packs username and clientUid in the order OnBegin reads them.
        base.InvokeAsync(this.onBegingetEmployeeByUsernameAndClientUIDDelegate, new object[] {
                    username,
                    clientUid}, this.onEndgetEmployeeByUsernameAndClientUIDDelegate, this.ongetEmployeeByUsernameAndClientUIDCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards attributeIDs, clientUID and securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetAttributesByAttributeID(int[] attributeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetAttributesByAttributeID(attributeIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetAttributesByAttributeID(System.IAsyncResult result) {
        return base.Channel.EndgetAttributesByAttributeID(result);
    }

    /// <summary>
    /// Indices 0, 1, 2 hold the id array, the client id and the security value. The array is passed
    /// on as the same instance, not a copy.
    /// </summary>
    private System.IAsyncResult OnBegingetAttributesByAttributeID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] attributeIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetAttributesByAttributeID(attributeIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply becomes Results[0].
    /// </summary>
    private object[] OnEndgetAttributesByAttributeID(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetAttributesByAttributeID(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getAttributesByAttributeIDCompleted when handlers are attached.
    /// </summary>
    private void OngetAttributesByAttributeIDCompleted(object state) {
        if ((this.getAttributesByAttributeIDCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getAttributesByAttributeIDCompleted(this, new getAttributesByAttributeIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getAttributesByAttributeIDAsync(int[] attributeIDs, int clientUID, string securityValue) {
        this.getAttributesByAttributeIDAsync(attributeIDs, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getAttributesByAttributeIDAsync(int[] attributeIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetAttributesByAttributeIDDelegate == null)) {
            this.onBegingetAttributesByAttributeIDDelegate = new BeginOperationDelegate(this.OnBegingetAttributesByAttributeID);
        }
        if ((this.onEndgetAttributesByAttributeIDDelegate == null)) {
            this.onEndgetAttributesByAttributeIDDelegate = new EndOperationDelegate(this.OnEndgetAttributesByAttributeID);
        }
        if ((this.ongetAttributesByAttributeIDCompletedDelegate == null)) {
            this.ongetAttributesByAttributeIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetAttributesByAttributeIDCompleted);
        }
        // Three arguments in the order OnBegingetAttributesByAttributeID reads them.
        base.InvokeAsync(this.onBegingetAttributesByAttributeIDDelegate, new object[] {
                    attributeIDs,
                    clientUID,
                    securityValue}, this.onEndgetAttributesByAttributeIDDelegate, this.ongetAttributesByAttributeIDCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards xmlReorderEmail bytes, userName and key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginprocessItemReorder(byte[] xmlReorderEmail, string userName, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginprocessItemReorder(xmlReorderEmail, userName, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the bool reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    bool MobileWebService.EndprocessItemReorder(System.IAsyncResult result) {
        return base.Channel.EndprocessItemReorder(result);
    }

    /// <summary>
    /// Index 0 is the byte[] payload, 1 the user name, 2 the key.
    /// </summary>
    private System.IAsyncResult OnBeginprocessItemReorder(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] xmlReorderEmail = ((byte[])(inValues[0]));
        string userName = ((string)(inValues[1]));
        string key = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BeginprocessItemReorder(xmlReorderEmail, userName, key, callback, asyncState);
    }

    /// <summary>
    /// Wraps the bool reply as the single result.
    /// </summary>
    private object[] OnEndprocessItemReorder(System.IAsyncResult result) {
        bool retVal = ((MobileWebService)(this)).EndprocessItemReorder(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises processItemReorderCompleted when handlers are attached.
    /// </summary>
    private void OnprocessItemReorderCompleted(object state) {
        if ((this.processItemReorderCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.processItemReorderCompleted(this, new processItemReorderCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void processItemReorderAsync(byte[] xmlReorderEmail, string userName, string key) {
        this.processItemReorderAsync(xmlReorderEmail, userName, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void processItemReorderAsync(byte[] xmlReorderEmail, string userName, string key, object userState) {
        if ((this.onBeginprocessItemReorderDelegate == null)) {
            this.onBeginprocessItemReorderDelegate = new BeginOperationDelegate(this.OnBeginprocessItemReorder);
        }
        if ((this.onEndprocessItemReorderDelegate == null)) {
            this.onEndprocessItemReorderDelegate = new EndOperationDelegate(this.OnEndprocessItemReorder);
        }
        if ((this.onprocessItemReorderCompletedDelegate == null)) {
            this.onprocessItemReorderCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnprocessItemReorderCompleted);
        }
        // Packs payload, userName and key in that order.
        base.InvokeAsync(this.onBeginprocessItemReorderDelegate, new object[] {
                    xmlReorderEmail,
                    userName,
                    key}, this.onEndprocessItemReorderDelegate, this.onprocessItemReorderCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards clientUIDs array, the single clientUID, then securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetClientsByClientUID(int[] clientUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetClientsByClientUID(clientUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetClientsByClientUID(System.IAsyncResult result) {
        return base.Channel.EndgetClientsByClientUID(result);
    }

    /// <summary>
    /// Index 0 is the int[] of ids, index 1 the requesting client's id, index 2 the security value.
    /// </summary>
    private System.IAsyncResult OnBegingetClientsByClientUID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] clientUIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetClientsByClientUID(clientUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetClientsByClientUID(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetClientsByClientUID(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getClientsByClientUIDCompleted when handlers are attached.
    /// </summary>
    private void OngetClientsByClientUIDCompleted(object state) {
        if ((this.getClientsByClientUIDCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getClientsByClientUIDCompleted(this, new getClientsByClientUIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getClientsByClientUIDAsync(int[] clientUIDs, int clientUID, string securityValue) {
        this.getClientsByClientUIDAsync(clientUIDs, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getClientsByClientUIDAsync(int[] clientUIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetClientsByClientUIDDelegate == null)) {
            this.onBegingetClientsByClientUIDDelegate = new BeginOperationDelegate(this.OnBegingetClientsByClientUID);
        }
        if ((this.onEndgetClientsByClientUIDDelegate == null)) {
            this.onEndgetClientsByClientUIDDelegate = new EndOperationDelegate(this.OnEndgetClientsByClientUID);
        }
        if ((this.ongetClientsByClientUIDCompletedDelegate == null)) {
            this.ongetClientsByClientUIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetClientsByClientUIDCompleted);
        }
        // Packs the three arguments in OnBegin's order.
        base.InvokeAsync(this.onBegingetClientsByClientUIDDelegate, new object[] {
                    clientUIDs,
                    clientUID,
                    securityValue}, this.onEndgetClientsByClientUIDDelegate, this.ongetClientsByClientUIDCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards employeeIDs, clientUID and securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetEmployeesByEmployeeIDs(int[] employeeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetEmployeesByEmployeeIDs(employeeIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetEmployeesByEmployeeIDs(System.IAsyncResult result) {
        return base.Channel.EndgetEmployeesByEmployeeIDs(result);
    }

    /// <summary>
    /// Indices 0 to 2: id array, client id, security value.
    /// </summary>
    private System.IAsyncResult OnBegingetEmployeesByEmployeeIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] employeeIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetEmployeesByEmployeeIDs(employeeIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetEmployeesByEmployeeIDs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetEmployeesByEmployeeIDs(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getEmployeesByEmployeeIDsCompleted when handlers are attached.
    /// </summary>
    private void OngetEmployeesByEmployeeIDsCompleted(object state) {
        if ((this.getEmployeesByEmployeeIDsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getEmployeesByEmployeeIDsCompleted(this, new getEmployeesByEmployeeIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getEmployeesByEmployeeIDsAsync(int[] employeeIDs, int clientUID, string securityValue) {
        this.getEmployeesByEmployeeIDsAsync(employeeIDs, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getEmployeesByEmployeeIDsAsync(int[] employeeIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetEmployeesByEmployeeIDsDelegate == null)) {
            this.onBegingetEmployeesByEmployeeIDsDelegate = new BeginOperationDelegate(this.OnBegingetEmployeesByEmployeeIDs);
        }
        if ((this.onEndgetEmployeesByEmployeeIDsDelegate == null)) {
            this.onEndgetEmployeesByEmployeeIDsDelegate = new EndOperationDelegate(this.OnEndgetEmployeesByEmployeeIDs);
        }
        if ((this.ongetEmployeesByEmployeeIDsCompletedDelegate == null)) {
            this.ongetEmployeesByEmployeeIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetEmployeesByEmployeeIDsCompleted);
        }
        // Three-element argument array, same order as OnBegin reads.
        base.InvokeAsync(this.onBegingetEmployeesByEmployeeIDsDelegate, new object[] {
                    employeeIDs,
                    clientUID,
                    securityValue}, this.onEndgetEmployeesByEmployeeIDsDelegate, this.ongetEmployeesByEmployeeIDsCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards locationID (an int[] despite the singular name), clientUID and securityValues.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetLocationsByLocationID(int[] locationID, int clientUID, string securityValues, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetLocationsByLocationID(locationID, clientUID, securityValues, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetLocationsByLocationID(System.IAsyncResult result) {
        return base.Channel.EndgetLocationsByLocationID(result);
    }

    /// <summary>
    /// Indices 0 to 2: location id array, client id, security value.
    /// </summary>
    private System.IAsyncResult OnBegingetLocationsByLocationID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] locationID = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValues = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetLocationsByLocationID(locationID, clientUID, securityValues, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetLocationsByLocationID(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetLocationsByLocationID(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getLocationsByLocationIDCompleted when handlers are attached.
    /// </summary>
    private void OngetLocationsByLocationIDCompleted(object state) {
        if ((this.getLocationsByLocationIDCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getLocationsByLocationIDCompleted(this, new getLocationsByLocationIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getLocationsByLocationIDAsync(int[] locationID, int clientUID, string securityValues) {
        this.getLocationsByLocationIDAsync(locationID, clientUID, securityValues, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getLocationsByLocationIDAsync(int[] locationID, int clientUID, string securityValues, object userState) {
        if ((this.onBegingetLocationsByLocationIDDelegate == null)) {
            this.onBegingetLocationsByLocationIDDelegate = new BeginOperationDelegate(this.OnBegingetLocationsByLocationID);
        }
        if ((this.onEndgetLocationsByLocationIDDelegate == null)) {
            this.onEndgetLocationsByLocationIDDelegate = new EndOperationDelegate(this.OnEndgetLocationsByLocationID);
        }
        if ((this.ongetLocationsByLocationIDCompletedDelegate == null)) {
            this.ongetLocationsByLocationIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetLocationsByLocationIDCompleted);
        }
        // Packs locationID, clientUID, securityValues.
        base.InvokeAsync(this.onBegingetLocationsByLocationIDDelegate, new object[] {
                    locationID,
                    clientUID,
                    securityValues}, this.onEndgetLocationsByLocationIDDelegate, this.ongetLocationsByLocationIDCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards categoryIDs, clientUID and securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetCategoriesByCategoryIDs(int[] categoryIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetCategoriesByCategoryIDs(categoryIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetCategoriesByCategoryIDs(System.IAsyncResult result) {
        return base.Channel.EndgetCategoriesByCategoryIDs(result);
    }

    /// <summary>
    /// Indices 0 to 2: category id array, client id, security value.
    /// </summary>
    private System.IAsyncResult OnBegingetCategoriesByCategoryIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] categoryIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetCategoriesByCategoryIDs(categoryIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetCategoriesByCategoryIDs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetCategoriesByCategoryIDs(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getCategoriesByCategoryIDsCompleted when handlers are attached.
    /// </summary>
    private void OngetCategoriesByCategoryIDsCompleted(object state) {
        if ((this.getCategoriesByCategoryIDsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getCategoriesByCategoryIDsCompleted(this, new getCategoriesByCategoryIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getCategoriesByCategoryIDsAsync(int[] categoryIDs, int clientUID, string securityValue) {
        this.getCategoriesByCategoryIDsAsync(categoryIDs, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getCategoriesByCategoryIDsAsync(int[] categoryIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetCategoriesByCategoryIDsDelegate == null)) {
            this.onBegingetCategoriesByCategoryIDsDelegate = new BeginOperationDelegate(this.OnBegingetCategoriesByCategoryIDs);
        }
        if ((this.onEndgetCategoriesByCategoryIDsDelegate == null)) {
            this.onEndgetCategoriesByCategoryIDsDelegate = new EndOperationDelegate(this.OnEndgetCategoriesByCategoryIDs);
        }
        if ((this.ongetCategoriesByCategoryIDsCompletedDelegate == null)) {
            this.ongetCategoriesByCategoryIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetCategoriesByCategoryIDsCompleted);
        }
        // Packs the three arguments in OnBegin's order.
        base.InvokeAsync(this.onBegingetCategoriesByCategoryIDsDelegate, new object[] {
                    categoryIDs,
                    clientUID,
                    securityValue}, this.onEndgetCategoriesByCategoryIDsDelegate, this.ongetCategoriesByCategoryIDsCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards itemUIDs, clientUID and securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetOpsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetOpsOnItemsByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetOpsOnItemsByItemUIDs(System.IAsyncResult result) {
        return base.Channel.EndgetOpsOnItemsByItemUIDs(result);
    }

    /// <summary>
    /// Indices 0 to 2: item id array, client id, security value.
    /// </summary>
    private System.IAsyncResult OnBegingetOpsOnItemsByItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] itemUIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetOpsOnItemsByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetOpsOnItemsByItemUIDs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetOpsOnItemsByItemUIDs(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getOpsOnItemsByItemUIDsCompleted when handlers are attached.
    /// </summary>
    private void OngetOpsOnItemsByItemUIDsCompleted(object state) {
        if ((this.getOpsOnItemsByItemUIDsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getOpsOnItemsByItemUIDsCompleted(this, new getOpsOnItemsByItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getOpsOnItemsByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue) {
        this.getOpsOnItemsByItemUIDsAsync(itemUIDs, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getOpsOnItemsByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetOpsOnItemsByItemUIDsDelegate == null)) {
            this.onBegingetOpsOnItemsByItemUIDsDelegate = new BeginOperationDelegate(this.OnBegingetOpsOnItemsByItemUIDs);
        }
        if ((this.onEndgetOpsOnItemsByItemUIDsDelegate == null)) {
            this.onEndgetOpsOnItemsByItemUIDsDelegate = new EndOperationDelegate(this.OnEndgetOpsOnItemsByItemUIDs);
        }
        if ((this.ongetOpsOnItemsByItemUIDsCompletedDelegate == null)) {
            this.ongetOpsOnItemsByItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetOpsOnItemsByItemUIDsCompleted);
        }
        // Packs itemUIDs, clientUID, securityValue.
        base.InvokeAsync(this.onBegingetOpsOnItemsByItemUIDsDelegate, new object[] {
                    itemUIDs,
                    clientUID,
                    securityValue}, this.onEndgetOpsOnItemsByItemUIDsDelegate, this.ongetOpsOnItemsByItemUIDsCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards itemUIDs, clientUID and securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetItemsAttributesByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetItemsAttributesByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetItemsAttributesByItemUIDs(System.IAsyncResult result) {
        return base.Channel.EndgetItemsAttributesByItemUIDs(result);
    }

    /// <summary>
    /// Same three-slot layout as the other by-item-id lookups: ids, client id, security value.
    /// </summary>
    private System.IAsyncResult OnBegingetItemsAttributesByItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] itemUIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetItemsAttributesByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetItemsAttributesByItemUIDs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetItemsAttributesByItemUIDs(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getItemsAttributesByItemUIDsCompleted when handlers are attached.
    /// </summary>
    private void OngetItemsAttributesByItemUIDsCompleted(object state) {
        if ((this.getItemsAttributesByItemUIDsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getItemsAttributesByItemUIDsCompleted(this, new getItemsAttributesByItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getItemsAttributesByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue) {
        this.getItemsAttributesByItemUIDsAsync(itemUIDs, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getItemsAttributesByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetItemsAttributesByItemUIDsDelegate == null)) {
            this.onBegingetItemsAttributesByItemUIDsDelegate = new BeginOperationDelegate(this.OnBegingetItemsAttributesByItemUIDs);
        }
        if ((this.onEndgetItemsAttributesByItemUIDsDelegate == null)) {
            this.onEndgetItemsAttributesByItemUIDsDelegate = new EndOperationDelegate(this.OnEndgetItemsAttributesByItemUIDs);
        }
        if ((this.ongetItemsAttributesByItemUIDsCompletedDelegate == null)) {
            this.ongetItemsAttributesByItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetItemsAttributesByItemUIDsCompleted);
        }
        // Packs itemUIDs, clientUID, securityValue.
        base.InvokeAsync(this.onBegingetItemsAttributesByItemUIDsDelegate, new object[] {
                    itemUIDs,
                    clientUID,
                    securityValue}, this.onEndgetItemsAttributesByItemUIDsDelegate, this.ongetItemsAttributesByItemUIDsCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards itemUIDs, clientUID and securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetChipsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetChipsOnItemsByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetChipsOnItemsByItemUIDs(System.IAsyncResult result) {
        return base.Channel.EndgetChipsOnItemsByItemUIDs(result);
    }

    /// <summary>
    /// Indices 0 to 2: item id array, client id, security value.
    /// </summary>
    private System.IAsyncResult OnBegingetChipsOnItemsByItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] itemUIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetChipsOnItemsByItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetChipsOnItemsByItemUIDs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetChipsOnItemsByItemUIDs(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getChipsOnItemsByItemUIDsCompleted when handlers are attached.
    /// </summary>
    private void OngetChipsOnItemsByItemUIDsCompleted(object state) {
        if ((this.getChipsOnItemsByItemUIDsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getChipsOnItemsByItemUIDsCompleted(this, new getChipsOnItemsByItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getChipsOnItemsByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue) {
        this.getChipsOnItemsByItemUIDsAsync(itemUIDs, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getChipsOnItemsByItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetChipsOnItemsByItemUIDsDelegate == null)) {
            this.onBegingetChipsOnItemsByItemUIDsDelegate = new BeginOperationDelegate(this.OnBegingetChipsOnItemsByItemUIDs);
        }
        if ((this.onEndgetChipsOnItemsByItemUIDsDelegate == null)) {
            this.onEndgetChipsOnItemsByItemUIDsDelegate = new EndOperationDelegate(this.OnEndgetChipsOnItemsByItemUIDs);
        }
        if ((this.ongetChipsOnItemsByItemUIDsCompletedDelegate == null)) {
            this.ongetChipsOnItemsByItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetChipsOnItemsByItemUIDsCompleted);
        }
        // Packs itemUIDs, clientUID, securityValue.
        base.InvokeAsync(this.onBegingetChipsOnItemsByItemUIDsDelegate, new object[] {
                    itemUIDs,
                    clientUID,
                    securityValue}, this.onEndgetChipsOnItemsByItemUIDsDelegate, this.ongetChipsOnItemsByItemUIDsCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards itemUIDs, clientUID and securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetItemsbyItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetItemsbyItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetItemsbyItemUIDs(System.IAsyncResult result) {
        return base.Channel.EndgetItemsbyItemUIDs(result);
    }

    /// <summary>
    /// Indices 0 to 2: item id array, client id, security value.
    /// </summary>
    private System.IAsyncResult OnBegingetItemsbyItemUIDs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int[] itemUIDs = ((int[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetItemsbyItemUIDs(itemUIDs, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetItemsbyItemUIDs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetItemsbyItemUIDs(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getItemsbyItemUIDsCompleted when handlers are attached.
    /// </summary>
    private void OngetItemsbyItemUIDsCompleted(object state) {
        if ((this.getItemsbyItemUIDsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getItemsbyItemUIDsCompleted(this, new getItemsbyItemUIDsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getItemsbyItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue) {
        this.getItemsbyItemUIDsAsync(itemUIDs, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getItemsbyItemUIDsAsync(int[] itemUIDs, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetItemsbyItemUIDsDelegate == null)) {
            this.onBegingetItemsbyItemUIDsDelegate = new BeginOperationDelegate(this.OnBegingetItemsbyItemUIDs);
        }
        if ((this.onEndgetItemsbyItemUIDsDelegate == null)) {
            this.onEndgetItemsbyItemUIDsDelegate = new EndOperationDelegate(this.OnEndgetItemsbyItemUIDs);
        }
        if ((this.ongetItemsbyItemUIDsCompletedDelegate == null)) {
            this.ongetItemsbyItemUIDsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetItemsbyItemUIDsCompleted);
        }
        // Packs itemUIDs, clientUID, securityValue.
        base.InvokeAsync(this.onBegingetItemsbyItemUIDsDelegate, new object[] {
                    itemUIDs,
                    clientUID,
                    securityValue}, this.onEndgetItemsbyItemUIDsDelegate, this.ongetItemsbyItemUIDsCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards the target string; the operation has no return value.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginDiscardCasSecurity(string target, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginDiscardCasSecurity(target, callback, asyncState);
    }

    /// <summary>
    /// Void End: its only effect is to complete the call, rethrowing its failure if there was one.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    void MobileWebService.EndDiscardCasSecurity(System.IAsyncResult result) {
        base.Channel.EndDiscardCasSecurity(result);
    }

    /// <summary>
    /// Index 0 holds target.
    /// </summary>
    private System.IAsyncResult OnBeginDiscardCasSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string target = ((string)(inValues[0]));
        return ((MobileWebService)(this)).BeginDiscardCasSecurity(target, callback, asyncState);
    }

    /// <summary>
    /// Returns null instead of a results array, since there is nothing to report but completion.
    /// </summary>
    private object[] OnEndDiscardCasSecurity(System.IAsyncResult result) {
        ((MobileWebService)(this)).EndDiscardCasSecurity(result);
        return null;
    }

    /// <summary>
    /// Builds a plain AsyncCompletedEventArgs from error, cancel flag and user state; e.Results is
    /// not used.
    /// </summary>
    private void OnDiscardCasSecurityCompleted(object state) {
        if ((this.DiscardCasSecurityCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.DiscardCasSecurityCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void DiscardCasSecurityAsync(string target) {
        this.DiscardCasSecurityAsync(target, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void DiscardCasSecurityAsync(string target, object userState) {
        if ((this.onBeginDiscardCasSecurityDelegate == null)) {
            this.onBeginDiscardCasSecurityDelegate = new BeginOperationDelegate(this.OnBeginDiscardCasSecurity);
        }
        if ((this.onEndDiscardCasSecurityDelegate == null)) {
            this.onEndDiscardCasSecurityDelegate = new EndOperationDelegate(this.OnEndDiscardCasSecurity);
        }
        if ((this.onDiscardCasSecurityCompletedDelegate == null)) {
            this.onDiscardCasSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDiscardCasSecurityCompleted);
        }
        // Single argument: target.
        base.InvokeAsync(this.onBeginDiscardCasSecurityDelegate, new object[] {
                    target}, this.onEndDiscardCasSecurityDelegate, this.onDiscardCasSecurityCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards searchValue, clientUID, isChipId and key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetItemUidsByCasGroup(string searchValue, int clientUID, bool isChipId, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetItemUidsByCasGroup(searchValue, clientUID, isChipId, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetItemUidsByCasGroup(System.IAsyncResult result) {
        return base.Channel.EndgetItemUidsByCasGroup(result);
    }

    /// <summary>
    /// Index 2 unboxes to bool, so the packed isChipId must stay a bool.
    /// </summary>
    private System.IAsyncResult OnBegingetItemUidsByCasGroup(object[] inValues, System.AsyncCallback callback, object asyncState) {
        string searchValue = ((string)(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        bool isChipId = ((bool)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BegingetItemUidsByCasGroup(searchValue, clientUID, isChipId, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetItemUidsByCasGroup(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetItemUidsByCasGroup(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getItemUidsByCasGroupCompleted when handlers are attached.
    /// </summary>
    private void OngetItemUidsByCasGroupCompleted(object state) {
        if ((this.getItemUidsByCasGroupCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getItemUidsByCasGroupCompleted(this, new getItemUidsByCasGroupCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getItemUidsByCasGroupAsync(string searchValue, int clientUID, bool isChipId, string key) {
        this.getItemUidsByCasGroupAsync(searchValue, clientUID, isChipId, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getItemUidsByCasGroupAsync(string searchValue, int clientUID, bool isChipId, string key, object userState) {
        if ((this.onBegingetItemUidsByCasGroupDelegate == null)) {
            this.onBegingetItemUidsByCasGroupDelegate = new BeginOperationDelegate(this.OnBegingetItemUidsByCasGroup);
        }
        if ((this.onEndgetItemUidsByCasGroupDelegate == null)) {
            this.onEndgetItemUidsByCasGroupDelegate = new EndOperationDelegate(this.OnEndgetItemUidsByCasGroup);
        }
        if ((this.ongetItemUidsByCasGroupCompletedDelegate == null)) {
            this.ongetItemUidsByCasGroupCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetItemUidsByCasGroupCompleted);
        }
        // Four arguments, in the order OnBegingetItemUidsByCasGroup reads them.
        base.InvokeAsync(this.onBegingetItemUidsByCasGroupDelegate, new object[] {
                    searchValue,
                    clientUID,
                    isChipId,
                    key}, this.onEndgetItemUidsByCasGroupDelegate, this.ongetItemUidsByCasGroupCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards the input byte[] unchanged.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincanConnectToWebService(byte[] input, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincanConnectToWebService(input, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndcanConnectToWebService(System.IAsyncResult result) {
        return base.Channel.EndcanConnectToWebService(result);
    }

    /// <summary>
    /// Index 0 holds the input bytes.
    /// </summary>
    private System.IAsyncResult OnBegincanConnectToWebService(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] input = ((byte[])(inValues[0]));
        return ((MobileWebService)(this)).BegincanConnectToWebService(input, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndcanConnectToWebService(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndcanConnectToWebService(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises canConnectToWebServiceCompleted when handlers are attached.
    /// </summary>
    private void OncanConnectToWebServiceCompleted(object state) {
        if ((this.canConnectToWebServiceCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.canConnectToWebServiceCompleted(this, new canConnectToWebServiceCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void canConnectToWebServiceAsync(byte[] input) {
        this.canConnectToWebServiceAsync(input, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void canConnectToWebServiceAsync(byte[] input, object userState) {
        if ((this.onBegincanConnectToWebServiceDelegate == null)) {
            this.onBegincanConnectToWebServiceDelegate = new BeginOperationDelegate(this.OnBegincanConnectToWebService);
        }
        if ((this.onEndcanConnectToWebServiceDelegate == null)) {
            this.onEndcanConnectToWebServiceDelegate = new EndOperationDelegate(this.OnEndcanConnectToWebService);
        }
        if ((this.oncanConnectToWebServiceCompletedDelegate == null)) {
            this.oncanConnectToWebServiceCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncanConnectToWebServiceCompleted);
        }
        // Single argument: input.
        base.InvokeAsync(this.onBegincanConnectToWebServiceDelegate, new object[] {
                    input}, this.onEndcanConnectToWebServiceDelegate, this.oncanConnectToWebServiceCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards six arguments: clientUID, deviceID, recoveryID, tableName, compressedContents, key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsaveUploadDataForRecovery(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsaveUploadDataForRecovery(clientUID, deviceID, recoveryID, tableName, compressedContents, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the bool reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    bool MobileWebService.EndsaveUploadDataForRecovery(System.IAsyncResult result) {
        return base.Channel.EndsaveUploadDataForRecovery(result);
    }

    /// <summary>
    /// Indices 0 to 5 in the same order as the signature; only index 0 is a value type and is
    /// unboxed.
    /// </summary>
    private System.IAsyncResult OnBeginsaveUploadDataForRecovery(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int clientUID = ((int)(inValues[0]));
        string deviceID = ((string)(inValues[1]));
        string recoveryID = ((string)(inValues[2]));
        string tableName = ((string)(inValues[3]));
        byte[] compressedContents = ((byte[])(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsaveUploadDataForRecovery(clientUID, deviceID, recoveryID, tableName, compressedContents, key, callback, asyncState);
    }

    /// <summary>
    /// Bool reply as Results[0].
    /// </summary>
    private object[] OnEndsaveUploadDataForRecovery(System.IAsyncResult result) {
        bool retVal = ((MobileWebService)(this)).EndsaveUploadDataForRecovery(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises saveUploadDataForRecoveryCompleted when handlers are attached.
    /// </summary>
    private void OnsaveUploadDataForRecoveryCompleted(object state) {
        if ((this.saveUploadDataForRecoveryCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.saveUploadDataForRecoveryCompleted(this, new saveUploadDataForRecoveryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void saveUploadDataForRecoveryAsync(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key) {
        this.saveUploadDataForRecoveryAsync(clientUID, deviceID, recoveryID, tableName, compressedContents, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void saveUploadDataForRecoveryAsync(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key, object userState) {
        if ((this.onBeginsaveUploadDataForRecoveryDelegate == null)) {
            this.onBeginsaveUploadDataForRecoveryDelegate = new BeginOperationDelegate(this.OnBeginsaveUploadDataForRecovery);
        }
        if ((this.onEndsaveUploadDataForRecoveryDelegate == null)) {
            this.onEndsaveUploadDataForRecoveryDelegate = new EndOperationDelegate(this.OnEndsaveUploadDataForRecovery);
        }
        if ((this.onsaveUploadDataForRecoveryCompletedDelegate == null)) {
            this.onsaveUploadDataForRecoveryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsaveUploadDataForRecoveryCompleted);
        }
        // Six-element array; order must match OnBeginsaveUploadDataForRecovery.
        base.InvokeAsync(this.onBeginsaveUploadDataForRecoveryDelegate, new object[] {
                    clientUID,
                    deviceID,
                    recoveryID,
                    tableName,
                    compressedContents,
                    key}, this.onEndsaveUploadDataForRecoveryDelegate, this.onsaveUploadDataForRecoveryCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards data, clientUID, deviceID, recoveryID and key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginuploadCompressedArchiveData(byte[] data, int clientUID, string deviceID, string recoveryID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginuploadCompressedArchiveData(data, clientUID, deviceID, recoveryID, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the bool reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    bool MobileWebService.EnduploadCompressedArchiveData(System.IAsyncResult result) {
        return base.Channel.EnduploadCompressedArchiveData(result);
    }

    /// <summary>
    /// Here the byte[] is at index 0 and clientUID at index 1, unlike saveUploadDataForRecovery
    /// where the client id comes first.
    /// </summary>
    private System.IAsyncResult OnBeginuploadCompressedArchiveData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string deviceID = ((string)(inValues[2]));
        string recoveryID = ((string)(inValues[3]));
        string key = ((string)(inValues[4]));
        return ((MobileWebService)(this)).BeginuploadCompressedArchiveData(data, clientUID, deviceID, recoveryID, key, callback, asyncState);
    }

    /// <summary>
    /// Bool reply as Results[0].
    /// </summary>
    private object[] OnEnduploadCompressedArchiveData(System.IAsyncResult result) {
        bool retVal = ((MobileWebService)(this)).EnduploadCompressedArchiveData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises uploadCompressedArchiveDataCompleted when handlers are attached.
    /// </summary>
    private void OnuploadCompressedArchiveDataCompleted(object state) {
        if ((this.uploadCompressedArchiveDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.uploadCompressedArchiveDataCompleted(this, new uploadCompressedArchiveDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void uploadCompressedArchiveDataAsync(byte[] data, int clientUID, string deviceID, string recoveryID, string key) {
        this.uploadCompressedArchiveDataAsync(data, clientUID, deviceID, recoveryID, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void uploadCompressedArchiveDataAsync(byte[] data, int clientUID, string deviceID, string recoveryID, string key, object userState) {
        if ((this.onBeginuploadCompressedArchiveDataDelegate == null)) {
            this.onBeginuploadCompressedArchiveDataDelegate = new BeginOperationDelegate(this.OnBeginuploadCompressedArchiveData);
        }
        if ((this.onEnduploadCompressedArchiveDataDelegate == null)) {
            this.onEnduploadCompressedArchiveDataDelegate = new EndOperationDelegate(this.OnEnduploadCompressedArchiveData);
        }
        if ((this.onuploadCompressedArchiveDataCompletedDelegate == null)) {
            this.onuploadCompressedArchiveDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnuploadCompressedArchiveDataCompleted);
        }
        // Packs data, clientUID, deviceID, recoveryID, key.
        base.InvokeAsync(this.onBeginuploadCompressedArchiveDataDelegate, new object[] {
                    data,
                    clientUID,
                    deviceID,
                    recoveryID,
                    key}, this.onEnduploadCompressedArchiveDataDelegate, this.onuploadCompressedArchiveDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards clientUID, payload and key; no return value.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginlogErrorFile(int clientUID, byte[] payload, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginlogErrorFile(clientUID, payload, key, callback, asyncState);
    }

    /// <summary>
    /// Void End; completes the call and surfaces any failure.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    void MobileWebService.EndlogErrorFile(System.IAsyncResult result) {
        base.Channel.EndlogErrorFile(result);
    }

    /// <summary>
    /// Indices 0 to 2: client id, payload bytes, key.
    /// </summary>
    private System.IAsyncResult OnBeginlogErrorFile(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int clientUID = ((int)(inValues[0]));
        byte[] payload = ((byte[])(inValues[1]));
        string key = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BeginlogErrorFile(clientUID, payload, key, callback, asyncState);
    }

    /// <summary>
    /// Returns null because logErrorFile produces no result.
    /// </summary>
    private object[] OnEndlogErrorFile(System.IAsyncResult result) {
        ((MobileWebService)(this)).EndlogErrorFile(result);
        return null;
    }

    /// <summary>
    /// Plain AsyncCompletedEventArgs; handlers see only error, cancel flag and user state.
    /// </summary>
    private void OnlogErrorFileCompleted(object state) {
        if ((this.logErrorFileCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.logErrorFileCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void logErrorFileAsync(int clientUID, byte[] payload, string key) {
        this.logErrorFileAsync(clientUID, payload, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void logErrorFileAsync(int clientUID, byte[] payload, string key, object userState) {
        if ((this.onBeginlogErrorFileDelegate == null)) {
            this.onBeginlogErrorFileDelegate = new BeginOperationDelegate(this.OnBeginlogErrorFile);
        }
        if ((this.onEndlogErrorFileDelegate == null)) {
            this.onEndlogErrorFileDelegate = new EndOperationDelegate(this.OnEndlogErrorFile);
        }
        if ((this.onlogErrorFileCompletedDelegate == null)) {
            this.onlogErrorFileCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnlogErrorFileCompleted);
        }
        // Packs clientUID, payload, key.
        base.InvokeAsync(this.onBeginlogErrorFileDelegate, new object[] {
                    clientUID,
                    payload,
                    key}, this.onEndlogErrorFileDelegate, this.onlogErrorFileCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards ClientUID and key to the channel for getFormsInProgress.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetFormsInProgress(int ClientUID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetFormsInProgress(ClientUID, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply of getFormsInProgress.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetFormsInProgress(System.IAsyncResult result) {
        return base.Channel.EndgetFormsInProgress(result);
    }

    /// <summary>
    /// Forwards the single int value for getData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetData(int value, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetData(value, callback, asyncState);
    }

    /// <summary>
    /// Returns getData's string reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    string MobileWebService.EndgetData(System.IAsyncResult result) {
        return base.Channel.EndgetData(result);
    }

    /// <summary>
    /// Forwards ItemUID, clientUID, ModifiedSince and key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetOnDemandItemData(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetOnDemandItemData(ItemUID, clientUID, ModifiedSince, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetOnDemandItemData(System.IAsyncResult result) {
        return base.Channel.EndgetOnDemandItemData(result);
    }

    /// <summary>
    /// Index 2 unboxes to DateTime, so the packed ModifiedSince must be a DateTime value.
    /// </summary>
    private System.IAsyncResult OnBegingetOnDemandItemData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ItemUID = ((int)(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BegingetOnDemandItemData(ItemUID, clientUID, ModifiedSince, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetOnDemandItemData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetOnDemandItemData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getOnDemandItemDataCompleted when handlers are attached.
    /// </summary>
    private void OngetOnDemandItemDataCompleted(object state) {
        if ((this.getOnDemandItemDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getOnDemandItemDataCompleted(this, new getOnDemandItemDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getOnDemandItemDataAsync(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key) {
        this.getOnDemandItemDataAsync(ItemUID, clientUID, ModifiedSince, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getOnDemandItemDataAsync(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key, object userState) {
        if ((this.onBegingetOnDemandItemDataDelegate == null)) {
            this.onBegingetOnDemandItemDataDelegate = new BeginOperationDelegate(this.OnBegingetOnDemandItemData);
        }
        if ((this.onEndgetOnDemandItemDataDelegate == null)) {
            this.onEndgetOnDemandItemDataDelegate = new EndOperationDelegate(this.OnEndgetOnDemandItemData);
        }
        if ((this.ongetOnDemandItemDataCompletedDelegate == null)) {
            this.ongetOnDemandItemDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetOnDemandItemDataCompleted);
        }
        // Packs ItemUID, clientUID, ModifiedSince, key.
        base.InvokeAsync(this.onBegingetOnDemandItemDataDelegate, new object[] {
                    ItemUID,
                    clientUID,
                    ModifiedSince,
                    key}, this.onEndgetOnDemandItemDataDelegate, this.ongetOnDemandItemDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards a single OperationID (not an array), clientUID and securityValue.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetOperationByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetOperationByOperationID(OperationID, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetOperationByOperationID(System.IAsyncResult result) {
        return base.Channel.EndgetOperationByOperationID(result);
    }

    /// <summary>
    /// Indices 0 to 2: operation id, client id, security value.
    /// </summary>
    private System.IAsyncResult OnBegingetOperationByOperationID(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int OperationID = ((int)(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string securityValue = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegingetOperationByOperationID(OperationID, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndgetOperationByOperationID(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndgetOperationByOperationID(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getOperationByOperationIDCompleted when handlers are attached.
    /// </summary>
    private void OngetOperationByOperationIDCompleted(object state) {
        if ((this.getOperationByOperationIDCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getOperationByOperationIDCompleted(this, new getOperationByOperationIDCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getOperationByOperationIDAsync(int OperationID, int clientUID, string securityValue) {
        this.getOperationByOperationIDAsync(OperationID, clientUID, securityValue, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getOperationByOperationIDAsync(int OperationID, int clientUID, string securityValue, object userState) {
        if ((this.onBegingetOperationByOperationIDDelegate == null)) {
            this.onBegingetOperationByOperationIDDelegate = new BeginOperationDelegate(this.OnBegingetOperationByOperationID);
        }
        if ((this.onEndgetOperationByOperationIDDelegate == null)) {
            this.onEndgetOperationByOperationIDDelegate = new EndOperationDelegate(this.OnEndgetOperationByOperationID);
        }
        if ((this.ongetOperationByOperationIDCompletedDelegate == null)) {
            this.ongetOperationByOperationIDCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetOperationByOperationIDCompleted);
        }
        // Packs OperationID, clientUID, securityValue.
        base.InvokeAsync(this.onBegingetOperationByOperationIDDelegate, new object[] {
                    OperationID,
                    clientUID,
                    securityValue}, this.onEndgetOperationByOperationIDDelegate, this.ongetOperationByOperationIDCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards OperationID, clientUID and securityValue for getOperationTasksByOperationID.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetOperationTasksByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetOperationTasksByOperationID(OperationID, clientUID, securityValue, callback, asyncState);
    }

    /// <summary>
    /// Returns that operation's byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndgetOperationTasksByOperationID(System.IAsyncResult result) {
        return base.Channel.EndgetOperationTasksByOperationID(result);
    }

    /// <summary>
    /// Forwards seven arguments: ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince,
    /// SyncStartTime, key, refresh.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadClientsContacts(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadClientsContacts(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadClientsContacts(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadClientsContacts(result);
    }

    /// <summary>
    /// Indices 0 to 6; 3 and 4 unbox to DateTime and 6 to bool, so packed types must match exactly.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadClientsContacts(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecordsToGet = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        bool refresh = ((bool)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadClientsContacts(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadClientsContacts(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadClientsContacts(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadClientsContactsCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadClientsContactsCompleted(object state) {
        if ((this.syncDownloadClientsContactsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadClientsContactsCompleted(this, new syncDownloadClientsContactsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadClientsContactsAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh) {
        this.syncDownloadClientsContactsAsync(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadClientsContactsAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, object userState) {
        if ((this.onBeginsyncDownloadClientsContactsDelegate == null)) {
            this.onBeginsyncDownloadClientsContactsDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadClientsContacts);
        }
        if ((this.onEndsyncDownloadClientsContactsDelegate == null)) {
            this.onEndsyncDownloadClientsContactsDelegate = new EndOperationDelegate(this.OnEndsyncDownloadClientsContacts);
        }
        if ((this.onsyncDownloadClientsContactsCompletedDelegate == null)) {
            this.onsyncDownloadClientsContactsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadClientsContactsCompleted);
        }
        // Seven arguments, in the order OnBegin reads them.
        base.InvokeAsync(this.onBeginsyncDownloadClientsContactsDelegate, new object[] {
                    ClientUID,
                    NumRecordsToGet,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key,
                    refresh}, this.onEndsyncDownloadClientsContactsDelegate, this.onsyncDownloadClientsContactsCompletedDelegate, userState);
    }

    /// <summary>
    /// No operation arguments, only the callback and state.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegingetSyncStartTimeUtcFromServer(System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegingetSyncStartTimeUtcFromServer(callback, asyncState);
    }

    /// <summary>
    /// Returns the server's reply as a string; parsing it into a time is left to the caller.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    string MobileWebService.EndgetSyncStartTimeUtcFromServer(System.IAsyncResult result) {
        return base.Channel.EndgetSyncStartTimeUtcFromServer(result);
    }

    /// <summary>
    /// inValues is not read, since getSyncStartTimeUtcFromServerAsync passes null.
    /// </summary>
    private System.IAsyncResult OnBegingetSyncStartTimeUtcFromServer(object[] inValues, System.AsyncCallback callback, object asyncState) {
        return ((MobileWebService)(this)).BegingetSyncStartTimeUtcFromServer(callback, asyncState);
    }

    /// <summary>
    /// String reply as Results[0].
    /// </summary>
    private object[] OnEndgetSyncStartTimeUtcFromServer(System.IAsyncResult result) {
        string retVal = ((MobileWebService)(this)).EndgetSyncStartTimeUtcFromServer(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises getSyncStartTimeUtcFromServerCompleted when handlers are attached.
    /// </summary>
    private void OngetSyncStartTimeUtcFromServerCompleted(object state) {
        if ((this.getSyncStartTimeUtcFromServerCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.getSyncStartTimeUtcFromServerCompleted(this, new getSyncStartTimeUtcFromServerCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void getSyncStartTimeUtcFromServerAsync() {
        this.getSyncStartTimeUtcFromServerAsync(null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void getSyncStartTimeUtcFromServerAsync(object userState) {
        if ((this.onBegingetSyncStartTimeUtcFromServerDelegate == null)) {
            this.onBegingetSyncStartTimeUtcFromServerDelegate = new BeginOperationDelegate(this.OnBegingetSyncStartTimeUtcFromServer);
        }
        if ((this.onEndgetSyncStartTimeUtcFromServerDelegate == null)) {
            this.onEndgetSyncStartTimeUtcFromServerDelegate = new EndOperationDelegate(this.OnEndgetSyncStartTimeUtcFromServer);
        }
        if ((this.ongetSyncStartTimeUtcFromServerCompletedDelegate == null)) {
            this.ongetSyncStartTimeUtcFromServerCompletedDelegate = new System.Threading.SendOrPostCallback(this.OngetSyncStartTimeUtcFromServerCompleted);
        }
        // Null argument array, since the operation has no parameters.
        base.InvokeAsync(this.onBegingetSyncStartTimeUtcFromServerDelegate, null, this.onEndgetSyncStartTimeUtcFromServerDelegate, this.ongetSyncStartTimeUtcFromServerCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards ClientUID and ModifiedSince; no key is sent for this call.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountRecordsForClientData(int ClientUID, System.DateTime ModifiedSince, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountRecordsForClientData(ClientUID, ModifiedSince, callback, asyncState);
    }

    /// <summary>
    /// Returns an int[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int[] MobileWebService.EndcountRecordsForClientData(System.IAsyncResult result) {
        return base.Channel.EndcountRecordsForClientData(result);
    }

    /// <summary>
    /// Index 0 is the client id and index 1 the DateTime.
    /// </summary>
    private System.IAsyncResult OnBegincountRecordsForClientData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
        return ((MobileWebService)(this)).BegincountRecordsForClientData(ClientUID, ModifiedSince, callback, asyncState);
    }

    /// <summary>
    /// The whole int[] becomes Results[0].
    /// </summary>
    private object[] OnEndcountRecordsForClientData(System.IAsyncResult result) {
        int[] retVal = ((MobileWebService)(this)).EndcountRecordsForClientData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises countRecordsForClientDataCompleted when handlers are attached.
    /// </summary>
    private void OncountRecordsForClientDataCompleted(object state) {
        if ((this.countRecordsForClientDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.countRecordsForClientDataCompleted(this, new countRecordsForClientDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void countRecordsForClientDataAsync(int ClientUID, System.DateTime ModifiedSince) {
        this.countRecordsForClientDataAsync(ClientUID, ModifiedSince, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void countRecordsForClientDataAsync(int ClientUID, System.DateTime ModifiedSince, object userState) {
        if ((this.onBegincountRecordsForClientDataDelegate == null)) {
            this.onBegincountRecordsForClientDataDelegate = new BeginOperationDelegate(this.OnBegincountRecordsForClientData);
        }
        if ((this.onEndcountRecordsForClientDataDelegate == null)) {
            this.onEndcountRecordsForClientDataDelegate = new EndOperationDelegate(this.OnEndcountRecordsForClientData);
        }
        if ((this.oncountRecordsForClientDataCompletedDelegate == null)) {
            this.oncountRecordsForClientDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountRecordsForClientDataCompleted);
        }
        // Packs ClientUID, ModifiedSince.
        base.InvokeAsync(this.onBegincountRecordsForClientDataDelegate, new object[] {
                    ClientUID,
                    ModifiedSince}, this.onEndcountRecordsForClientDataDelegate, this.oncountRecordsForClientDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same seven-argument layout as syncDownloadClientsContacts: ClientUID, NumRecordsToGet,
    /// StartingIndex, ModifiedSince, SyncStartTime, key, refresh.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadClients(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadClients(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadClients(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadClients(result);
    }

    /// <summary>
    /// Indices 0 to 6, with DateTime at 3 and 4 and bool at 6.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadClients(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecordsToGet = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        bool refresh = ((bool)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadClients(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadClients(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadClients(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadClientsCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadClientsCompleted(object state) {
        if ((this.syncDownloadClientsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadClientsCompleted(this, new syncDownloadClientsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadClientsAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh) {
        this.syncDownloadClientsAsync(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadClientsAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, object userState) {
        if ((this.onBeginsyncDownloadClientsDelegate == null)) {
            this.onBeginsyncDownloadClientsDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadClients);
        }
        if ((this.onEndsyncDownloadClientsDelegate == null)) {
            this.onEndsyncDownloadClientsDelegate = new EndOperationDelegate(this.OnEndsyncDownloadClients);
        }
        if ((this.onsyncDownloadClientsCompletedDelegate == null)) {
            this.onsyncDownloadClientsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadClientsCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadClientsDelegate, new object[] {
                    ClientUID,
                    NumRecordsToGet,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key,
                    refresh}, this.onEndsyncDownloadClientsDelegate, this.onsyncDownloadClientsCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards the same seven arguments as syncDownloadClients.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadClientsCustomers(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadClientsCustomers(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadClientsCustomers(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadClientsCustomers(result);
    }

    /// <summary>
    /// Indices 0 to 6, with DateTime at 3 and 4 and bool at 6.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadClientsCustomers(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecordsToGet = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        bool refresh = ((bool)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadClientsCustomers(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadClientsCustomers(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadClientsCustomers(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadClientsCustomersCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadClientsCustomersCompleted(object state) {
        if ((this.syncDownloadClientsCustomersCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadClientsCustomersCompleted(this, new syncDownloadClientsCustomersCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadClientsCustomersAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh) {
        this.syncDownloadClientsCustomersAsync(ClientUID, NumRecordsToGet, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadClientsCustomersAsync(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, object userState) {
        if ((this.onBeginsyncDownloadClientsCustomersDelegate == null)) {
            this.onBeginsyncDownloadClientsCustomersDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadClientsCustomers);
        }
        if ((this.onEndsyncDownloadClientsCustomersDelegate == null)) {
            this.onEndsyncDownloadClientsCustomersDelegate = new EndOperationDelegate(this.OnEndsyncDownloadClientsCustomers);
        }
        if ((this.onsyncDownloadClientsCustomersCompletedDelegate == null)) {
            this.onsyncDownloadClientsCustomersCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadClientsCustomersCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadClientsCustomersDelegate, new object[] {
                    ClientUID,
                    NumRecordsToGet,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key,
                    refresh}, this.onEndsyncDownloadClientsCustomersDelegate, this.onsyncDownloadClientsCustomersCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime and refresh; no key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountItemsRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }

    /// <summary>
    /// Returns a single int.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int MobileWebService.EndcountItemsRecords(System.IAsyncResult result) {
        return base.Channel.EndcountItemsRecords(result);
    }

    /// <summary>
    /// Index 1 is the customers int[], indices 2 and 3 DateTimes, index 4 the bool.
    /// </summary>
    private System.IAsyncResult OnBegincountItemsRecords(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
        bool refresh = ((bool)(inValues[4]));
        return ((MobileWebService)(this)).BegincountItemsRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }

    /// <summary>
    /// The int is boxed into Results[0].
    /// </summary>
    private object[] OnEndcountItemsRecords(System.IAsyncResult result) {
        int retVal = ((MobileWebService)(this)).EndcountItemsRecords(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises countItemsRecordsCompleted when handlers are attached.
    /// </summary>
    private void OncountItemsRecordsCompleted(object state) {
        if ((this.countItemsRecordsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.countItemsRecordsCompleted(this, new countItemsRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void countItemsRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh) {
        this.countItemsRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void countItemsRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState) {
        if ((this.onBegincountItemsRecordsDelegate == null)) {
            this.onBegincountItemsRecordsDelegate = new BeginOperationDelegate(this.OnBegincountItemsRecords);
        }
        if ((this.onEndcountItemsRecordsDelegate == null)) {
            this.onEndcountItemsRecordsDelegate = new EndOperationDelegate(this.OnEndcountItemsRecords);
        }
        if ((this.oncountItemsRecordsCompletedDelegate == null)) {
            this.oncountItemsRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountItemsRecordsCompleted);
        }
        // Five arguments, in OnBegin's order.
        base.InvokeAsync(this.onBegincountItemsRecordsDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    ModifiedSince,
                    SyncStartTime,
                    refresh}, this.onEndcountItemsRecordsDelegate, this.oncountItemsRecordsCompletedDelegate, userState);
    }

    /// <summary>
    /// Same five-argument shape as countItemsRecords.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountItemsAttributesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountItemsAttributesRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }

    /// <summary>
    /// Returns a single int.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int MobileWebService.EndcountItemsAttributesRecords(System.IAsyncResult result) {
        return base.Channel.EndcountItemsAttributesRecords(result);
    }

    /// <summary>
    /// Indices 0 to 4: client id, customers array, two DateTimes, refresh.
    /// </summary>
    private System.IAsyncResult OnBegincountItemsAttributesRecords(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
        bool refresh = ((bool)(inValues[4]));
        return ((MobileWebService)(this)).BegincountItemsAttributesRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }

    /// <summary>
    /// Boxed int as Results[0].
    /// </summary>
    private object[] OnEndcountItemsAttributesRecords(System.IAsyncResult result) {
        int retVal = ((MobileWebService)(this)).EndcountItemsAttributesRecords(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises countItemsAttributesRecordsCompleted when handlers are attached.
    /// </summary>
    private void OncountItemsAttributesRecordsCompleted(object state) {
        if ((this.countItemsAttributesRecordsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.countItemsAttributesRecordsCompleted(this, new countItemsAttributesRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void countItemsAttributesRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh) {
        this.countItemsAttributesRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void countItemsAttributesRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState) {
        if ((this.onBegincountItemsAttributesRecordsDelegate == null)) {
            this.onBegincountItemsAttributesRecordsDelegate = new BeginOperationDelegate(this.OnBegincountItemsAttributesRecords);
        }
        if ((this.onEndcountItemsAttributesRecordsDelegate == null)) {
            this.onEndcountItemsAttributesRecordsDelegate = new EndOperationDelegate(this.OnEndcountItemsAttributesRecords);
        }
        if ((this.oncountItemsAttributesRecordsCompletedDelegate == null)) {
            this.oncountItemsAttributesRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountItemsAttributesRecordsCompleted);
        }
        // Five arguments, in OnBegin's order.
        base.InvokeAsync(this.onBegincountItemsAttributesRecordsDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    ModifiedSince,
                    SyncStartTime,
                    refresh}, this.onEndcountItemsAttributesRecordsDelegate, this.oncountItemsAttributesRecordsCompletedDelegate, userState);
    }

    /// <summary>
    /// Same five-argument shape as countItemsRecords.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountItemsFilesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountItemsFilesRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }

    /// <summary>
    /// Returns a single int.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int MobileWebService.EndcountItemsFilesRecords(System.IAsyncResult result) {
        return base.Channel.EndcountItemsFilesRecords(result);
    }

    /// <summary>
    /// Indices 0 to 4: client id, customers array, two DateTimes, refresh.
    /// </summary>
    private System.IAsyncResult OnBegincountItemsFilesRecords(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
        bool refresh = ((bool)(inValues[4]));
        return ((MobileWebService)(this)).BegincountItemsFilesRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }

    /// <summary>
    /// Boxed int as Results[0].
    /// </summary>
    private object[] OnEndcountItemsFilesRecords(System.IAsyncResult result) {
        int retVal = ((MobileWebService)(this)).EndcountItemsFilesRecords(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises countItemsFilesRecordsCompleted when handlers are attached.
    /// </summary>
    private void OncountItemsFilesRecordsCompleted(object state) {
        if ((this.countItemsFilesRecordsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.countItemsFilesRecordsCompleted(this, new countItemsFilesRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void countItemsFilesRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh) {
        this.countItemsFilesRecordsAsync(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void countItemsFilesRecordsAsync(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, object userState) {
        if ((this.onBegincountItemsFilesRecordsDelegate == null)) {
            this.onBegincountItemsFilesRecordsDelegate = new BeginOperationDelegate(this.OnBegincountItemsFilesRecords);
        }
        if ((this.onEndcountItemsFilesRecordsDelegate == null)) {
            this.onEndcountItemsFilesRecordsDelegate = new EndOperationDelegate(this.OnEndcountItemsFilesRecords);
        }
        if ((this.oncountItemsFilesRecordsCompletedDelegate == null)) {
            this.oncountItemsFilesRecordsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OncountItemsFilesRecordsCompleted);
        }
        // Five arguments, in OnBegin's order.
        base.InvokeAsync(this.onBegincountItemsFilesRecordsDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    ModifiedSince,
                    SyncStartTime,
                    refresh}, this.onEndcountItemsFilesRecordsDelegate, this.oncountItemsFilesRecordsCompletedDelegate, userState);
    }

    /// <summary>
    /// Same five-argument shape as countItemsRecords.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegincountChipsOnItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegincountChipsOnItemsRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }

    /// <summary>
    /// Returns a single int.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    int MobileWebService.EndcountChipsOnItemsRecords(System.IAsyncResult result) {
        return base.Channel.EndcountChipsOnItemsRecords(result);
    }

    /// <summary>
    /// Indices 0 to 4: client id, customers array, two DateTimes, refresh.
    /// </summary>
    private System.IAsyncResult OnBegincountChipsOnItemsRecords(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[2]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[3]));
        bool refresh = ((bool)(inValues[4]));
        return ((MobileWebService)(this)).BegincountChipsOnItemsRecords(ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh, callback, asyncState);
    }

    /// <summary>
    /// Boxed int as Results[0].
    /// </summary>
    private object[] OnEndcountChipsOnItemsRecords(System.IAsyncResult result) {
        int retVal = ((MobileWebService)(this)).EndcountChipsOnItemsRecords(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises countChipsOnItemsRecordsCompleted when handlers are attached.
    /// </summary>
    private void OncountChipsOnItemsRecordsCompleted(object state) {
        if ((this.countChipsOnItemsRecordsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.countChipsOnItemsRecordsCompleted(this, new countChipsOnItemsRecordsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Six slots: ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key; it calls
    /// the interface's BeginsyncDownloadCommentsData.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadCommentsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadCommentsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadCommentsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCommentsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadCommentsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadCommentsDataCompleted(object state) {
        if ((this.syncDownloadCommentsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadCommentsDataCompleted(this, new syncDownloadCommentsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadCommentsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadCommentsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadCommentsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadCommentsDataDelegate == null)) {
            this.onBeginsyncDownloadCommentsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCommentsData);
        }
        if ((this.onEndsyncDownloadCommentsDataDelegate == null)) {
            this.onEndsyncDownloadCommentsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCommentsData);
        }
        if ((this.onsyncDownloadCommentsDataCompletedDelegate == null)) {
            this.onsyncDownloadCommentsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCommentsDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadCommentsDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadCommentsDataDelegate, this.onsyncDownloadCommentsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime and key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadAttributeData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadAttributeData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadAttributeData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadAttributeData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadAttributeData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadAttributeData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadAttributeData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadAttributeDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadAttributeDataCompleted(object state) {
        if ((this.syncDownloadAttributeDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadAttributeDataCompleted(this, new syncDownloadAttributeDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadAttributeDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadAttributeDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadAttributeDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadAttributeDataDelegate == null)) {
            this.onBeginsyncDownloadAttributeDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadAttributeData);
        }
        if ((this.onEndsyncDownloadAttributeDataDelegate == null)) {
            this.onEndsyncDownloadAttributeDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadAttributeData);
        }
        if ((this.onsyncDownloadAttributeDataCompletedDelegate == null)) {
            this.onsyncDownloadAttributeDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadAttributeDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadAttributeDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadAttributeDataDelegate, this.onsyncDownloadAttributeDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same six-argument layout as syncDownloadAttributeData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadAttributeDropDownData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadAttributeDropDownData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadAttributeDropDownData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadAttributeDropDownData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadAttributeDropDownData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadAttributeDropDownData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadAttributeDropDownData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadAttributeDropDownData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadAttributeDropDownDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadAttributeDropDownDataCompleted(object state) {
        if ((this.syncDownloadAttributeDropDownDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadAttributeDropDownDataCompleted(this, new syncDownloadAttributeDropDownDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadAttributeDropDownDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadAttributeDropDownDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadAttributeDropDownDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadAttributeDropDownDataDelegate == null)) {
            this.onBeginsyncDownloadAttributeDropDownDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadAttributeDropDownData);
        }
        if ((this.onEndsyncDownloadAttributeDropDownDataDelegate == null)) {
            this.onEndsyncDownloadAttributeDropDownDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadAttributeDropDownData);
        }
        if ((this.onsyncDownloadAttributeDropDownDataCompletedDelegate == null)) {
            this.onsyncDownloadAttributeDropDownDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadAttributeDropDownDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadAttributeDropDownDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadAttributeDropDownDataDelegate, this.onsyncDownloadAttributeDropDownDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same six-argument layout as syncDownloadAttributeData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadCategoriesClientsDefaultsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadCategoriesClientsDefaultsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadCategoriesClientsDefaultsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadCategoriesClientsDefaultsData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadCategoriesClientsDefaultsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadCategoriesClientsDefaultsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadCategoriesClientsDefaultsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCategoriesClientsDefaultsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadCategoriesClientsDefaultsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadCategoriesClientsDefaultsDataCompleted(object state) {
        if ((this.syncDownloadCategoriesClientsDefaultsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadCategoriesClientsDefaultsDataCompleted(this, new syncDownloadCategoriesClientsDefaultsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadCategoriesClientsDefaultsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadCategoriesClientsDefaultsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadCategoriesClientsDefaultsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadCategoriesClientsDefaultsDataDelegate == null)) {
            this.onBeginsyncDownloadCategoriesClientsDefaultsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCategoriesClientsDefaultsData);
        }
        if ((this.onEndsyncDownloadCategoriesClientsDefaultsDataDelegate == null)) {
            this.onEndsyncDownloadCategoriesClientsDefaultsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCategoriesClientsDefaultsData);
        }
        if ((this.onsyncDownloadCategoriesClientsDefaultsDataCompletedDelegate == null)) {
            this.onsyncDownloadCategoriesClientsDefaultsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCategoriesClientsDefaultsDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadCategoriesClientsDefaultsDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadCategoriesClientsDefaultsDataDelegate, this.onsyncDownloadCategoriesClientsDefaultsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same six-argument layout as syncDownloadAttributeData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadCategoryAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadCategoryAttributeData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadCategoryAttributeData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadCategoryAttributeData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadCategoryAttributeData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadCategoryAttributeData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadCategoryAttributeData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCategoryAttributeData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadCategoryAttributeDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadCategoryAttributeDataCompleted(object state) {
        if ((this.syncDownloadCategoryAttributeDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadCategoryAttributeDataCompleted(this, new syncDownloadCategoryAttributeDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadCategoryAttributeDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadCategoryAttributeDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadCategoryAttributeDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadCategoryAttributeDataDelegate == null)) {
            this.onBeginsyncDownloadCategoryAttributeDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCategoryAttributeData);
        }
        if ((this.onEndsyncDownloadCategoryAttributeDataDelegate == null)) {
            this.onEndsyncDownloadCategoryAttributeDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCategoryAttributeData);
        }
        if ((this.onsyncDownloadCategoryAttributeDataCompletedDelegate == null)) {
            this.onsyncDownloadCategoryAttributeDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCategoryAttributeDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadCategoryAttributeDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadCategoryAttributeDataDelegate, this.onsyncDownloadCategoryAttributeDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same six-argument layout as syncDownloadAttributeData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadCategoryData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadCategoryData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadCategoryData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadCategoryData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadCategoryData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadCategoryData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadCategoryData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCategoryData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadCategoryDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadCategoryDataCompleted(object state) {
        if ((this.syncDownloadCategoryDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadCategoryDataCompleted(this, new syncDownloadCategoryDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadCategoryDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadCategoryDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadCategoryDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadCategoryDataDelegate == null)) {
            this.onBeginsyncDownloadCategoryDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCategoryData);
        }
        if ((this.onEndsyncDownloadCategoryDataDelegate == null)) {
            this.onEndsyncDownloadCategoryDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCategoryData);
        }
        if ((this.onsyncDownloadCategoryDataCompletedDelegate == null)) {
            this.onsyncDownloadCategoryDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCategoryDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadCategoryDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadCategoryDataDelegate, this.onsyncDownloadCategoryDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same six-argument layout as syncDownloadAttributeData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadCatsAttribsPrefills(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadCatsAttribsPrefills(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadCatsAttribsPrefills(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadCatsAttribsPrefills(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadCatsAttribsPrefills(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadCatsAttribsPrefills(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadCatsAttribsPrefills(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCatsAttribsPrefills(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadCatsAttribsPrefillsCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadCatsAttribsPrefillsCompleted(object state) {
        if ((this.syncDownloadCatsAttribsPrefillsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadCatsAttribsPrefillsCompleted(this, new syncDownloadCatsAttribsPrefillsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadCatsAttribsPrefillsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadCatsAttribsPrefillsAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadCatsAttribsPrefillsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadCatsAttribsPrefillsDelegate == null)) {
            this.onBeginsyncDownloadCatsAttribsPrefillsDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCatsAttribsPrefills);
        }
        if ((this.onEndsyncDownloadCatsAttribsPrefillsDelegate == null)) {
            this.onEndsyncDownloadCatsAttribsPrefillsDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCatsAttribsPrefills);
        }
        if ((this.onsyncDownloadCatsAttribsPrefillsCompletedDelegate == null)) {
            this.onsyncDownloadCatsAttribsPrefillsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCatsAttribsPrefillsCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadCatsAttribsPrefillsDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadCatsAttribsPrefillsDelegate, this.onsyncDownloadCatsAttribsPrefillsCompletedDelegate, userState);
    }

    /// <summary>
    /// Same six-argument layout as syncDownloadAttributeData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadCatsAttribsPrefillsDetails(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadCatsAttribsPrefillsDetails(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadCatsAttribsPrefillsDetails(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadCatsAttribsPrefillsDetails(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadCatsAttribsPrefillsDetails(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadCatsAttribsPrefillsDetails(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadCatsAttribsPrefillsDetails(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCatsAttribsPrefillsDetails(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadCatsAttribsPrefillsDetailsCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadCatsAttribsPrefillsDetailsCompleted(object state) {
        if ((this.syncDownloadCatsAttribsPrefillsDetailsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadCatsAttribsPrefillsDetailsCompleted(this, new syncDownloadCatsAttribsPrefillsDetailsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadCatsAttribsPrefillsDetailsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadCatsAttribsPrefillsDetailsAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadCatsAttribsPrefillsDetailsAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadCatsAttribsPrefillsDetailsDelegate == null)) {
            this.onBeginsyncDownloadCatsAttribsPrefillsDetailsDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCatsAttribsPrefillsDetails);
        }
        if ((this.onEndsyncDownloadCatsAttribsPrefillsDetailsDelegate == null)) {
            this.onEndsyncDownloadCatsAttribsPrefillsDetailsDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCatsAttribsPrefillsDetails);
        }
        if ((this.onsyncDownloadCatsAttribsPrefillsDetailsCompletedDelegate == null)) {
            this.onsyncDownloadCatsAttribsPrefillsDetailsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCatsAttribsPrefillsDetailsCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadCatsAttribsPrefillsDetailsDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadCatsAttribsPrefillsDetailsDelegate, this.onsyncDownloadCatsAttribsPrefillsDetailsCompletedDelegate, userState);
    }

    /// <summary>
    /// Only three arguments, ClientUID, ModifiedSince and key; no record count, start index or sync
    /// start time.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadCatsAttribsClientsVisibility(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadCatsAttribsClientsVisibility(ClientUID, ModifiedSince, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadCatsAttribsClientsVisibility(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadCatsAttribsClientsVisibility(result);
    }

    /// <summary>
    /// Indices 0 to 2: client id, DateTime, key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadCatsAttribsClientsVisibility(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
        string key = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BeginsyncDownloadCatsAttribsClientsVisibility(ClientUID, ModifiedSince, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadCatsAttribsClientsVisibility(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadCatsAttribsClientsVisibility(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadCatsAttribsClientsVisibilityCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadCatsAttribsClientsVisibilityCompleted(object state) {
        if ((this.syncDownloadCatsAttribsClientsVisibilityCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadCatsAttribsClientsVisibilityCompleted(this, new syncDownloadCatsAttribsClientsVisibilityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadCatsAttribsClientsVisibilityAsync(int ClientUID, System.DateTime ModifiedSince, string key) {
        this.syncDownloadCatsAttribsClientsVisibilityAsync(ClientUID, ModifiedSince, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadCatsAttribsClientsVisibilityAsync(int ClientUID, System.DateTime ModifiedSince, string key, object userState) {
        if ((this.onBeginsyncDownloadCatsAttribsClientsVisibilityDelegate == null)) {
            this.onBeginsyncDownloadCatsAttribsClientsVisibilityDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadCatsAttribsClientsVisibility);
        }
        if ((this.onEndsyncDownloadCatsAttribsClientsVisibilityDelegate == null)) {
            this.onEndsyncDownloadCatsAttribsClientsVisibilityDelegate = new EndOperationDelegate(this.OnEndsyncDownloadCatsAttribsClientsVisibility);
        }
        if ((this.onsyncDownloadCatsAttribsClientsVisibilityCompletedDelegate == null)) {
            this.onsyncDownloadCatsAttribsClientsVisibilityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadCatsAttribsClientsVisibilityCompleted);
        }
        // Packs ClientUID, ModifiedSince, key.
        base.InvokeAsync(this.onBeginsyncDownloadCatsAttribsClientsVisibilityDelegate, new object[] {
                    ClientUID,
                    ModifiedSince,
                    key}, this.onEndsyncDownloadCatsAttribsClientsVisibilityDelegate, this.onsyncDownloadCatsAttribsClientsVisibilityCompletedDelegate, userState);
    }

    /// <summary>
    /// Seven arguments, with CustomersUidArray at position 1 between ClientUID and NumRecords.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadChipsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadChipsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadChipsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadChipsData(result);
    }

    /// <summary>
    /// Indices: 0 client id, 1 customers int[], 2 record count, 3 start index, 4 and 5 DateTimes, 6
    /// key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadChipsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        string key = ((string)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadChipsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadChipsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadChipsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadChipsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadChipsDataCompleted(object state) {
        if ((this.syncDownloadChipsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadChipsDataCompleted(this, new syncDownloadChipsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadChipsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadChipsDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadChipsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadChipsDataDelegate == null)) {
            this.onBeginsyncDownloadChipsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadChipsData);
        }
        if ((this.onEndsyncDownloadChipsDataDelegate == null)) {
            this.onEndsyncDownloadChipsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadChipsData);
        }
        if ((this.onsyncDownloadChipsDataCompletedDelegate == null)) {
            this.onsyncDownloadChipsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadChipsDataCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadChipsDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadChipsDataDelegate, this.onsyncDownloadChipsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Six-argument layout without a customers array.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadMPFAssociationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadMPFAssociationsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadMPFAssociationsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadMPFAssociationsData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadMPFAssociationsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadMPFAssociationsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadMPFAssociationsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadMPFAssociationsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadMPFAssociationsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadMPFAssociationsDataCompleted(object state) {
        if ((this.syncDownloadMPFAssociationsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadMPFAssociationsDataCompleted(this, new syncDownloadMPFAssociationsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadMPFAssociationsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadMPFAssociationsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadMPFAssociationsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadMPFAssociationsDataDelegate == null)) {
            this.onBeginsyncDownloadMPFAssociationsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadMPFAssociationsData);
        }
        if ((this.onEndsyncDownloadMPFAssociationsDataDelegate == null)) {
            this.onEndsyncDownloadMPFAssociationsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadMPFAssociationsData);
        }
        if ((this.onsyncDownloadMPFAssociationsDataCompletedDelegate == null)) {
            this.onsyncDownloadMPFAssociationsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadMPFAssociationsDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadMPFAssociationsDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadMPFAssociationsDataDelegate, this.onsyncDownloadMPFAssociationsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Three arguments: ClientUID, ModifiedSince, key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadClientData(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadClientData(ClientUID, ModifiedSince, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadClientData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadClientData(result);
    }

    /// <summary>
    /// Indices 0 to 2: client id, DateTime, key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadClientData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[1]));
        string key = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BeginsyncDownloadClientData(ClientUID, ModifiedSince, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadClientData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadClientData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadClientDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadClientDataCompleted(object state) {
        if ((this.syncDownloadClientDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadClientDataCompleted(this, new syncDownloadClientDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadClientDataAsync(int ClientUID, System.DateTime ModifiedSince, string key) {
        this.syncDownloadClientDataAsync(ClientUID, ModifiedSince, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadClientDataAsync(int ClientUID, System.DateTime ModifiedSince, string key, object userState) {
        if ((this.onBeginsyncDownloadClientDataDelegate == null)) {
            this.onBeginsyncDownloadClientDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadClientData);
        }
        if ((this.onEndsyncDownloadClientDataDelegate == null)) {
            this.onEndsyncDownloadClientDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadClientData);
        }
        if ((this.onsyncDownloadClientDataCompletedDelegate == null)) {
            this.onsyncDownloadClientDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadClientDataCompleted);
        }
        // Packs ClientUID, ModifiedSince, key.
        base.InvokeAsync(this.onBeginsyncDownloadClientDataDelegate, new object[] {
                    ClientUID,
                    ModifiedSince,
                    key}, this.onEndsyncDownloadClientDataDelegate, this.onsyncDownloadClientDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same seven-argument, customers-array layout as syncDownloadChipsData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadFileData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadFileData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadFileData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadFileData(result);
    }

    /// <summary>
    /// Indices: 0 client id, 1 customers array, 2 record count, 3 start index, 4 and 5 DateTimes, 6
    /// key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadFileData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        string key = ((string)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadFileData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadFileData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadFileData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadFileDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadFileDataCompleted(object state) {
        if ((this.syncDownloadFileDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadFileDataCompleted(this, new syncDownloadFileDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadFileDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadFileDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadFileDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadFileDataDelegate == null)) {
            this.onBeginsyncDownloadFileDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadFileData);
        }
        if ((this.onEndsyncDownloadFileDataDelegate == null)) {
            this.onEndsyncDownloadFileDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadFileData);
        }
        if ((this.onsyncDownloadFileDataCompletedDelegate == null)) {
            this.onsyncDownloadFileDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadFileDataCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadFileDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadFileDataDelegate, this.onsyncDownloadFileDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same seven-argument, customers-array layout as syncDownloadChipsData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadItemData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadItemData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadItemData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadItemData(result);
    }

    /// <summary>
    /// Indices: 0 client id, 1 customers array, 2 record count, 3 start index, 4 and 5 DateTimes, 6
    /// key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadItemData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        string key = ((string)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadItemData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadItemData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadItemData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadItemDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadItemDataCompleted(object state) {
        if ((this.syncDownloadItemDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadItemDataCompleted(this, new syncDownloadItemDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadItemDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadItemDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadItemDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadItemDataDelegate == null)) {
            this.onBeginsyncDownloadItemDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadItemData);
        }
        if ((this.onEndsyncDownloadItemDataDelegate == null)) {
            this.onEndsyncDownloadItemDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadItemData);
        }
        if ((this.onsyncDownloadItemDataCompletedDelegate == null)) {
            this.onsyncDownloadItemDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadItemDataCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadItemDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadItemDataDelegate, this.onsyncDownloadItemDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Nine arguments: the customers-array layout plus refresh and syncID, placed before key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadItemsAttributesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadItemsAttributesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, refresh, syncID, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadItemsAttributesData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadItemsAttributesData(result);
    }

    /// <summary>
    /// Index 6 is the bool refresh, 7 the syncID string and 8 the key, so key is last here rather
    /// than at index 6.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadItemsAttributesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        bool refresh = ((bool)(inValues[6]));
        string syncID = ((string)(inValues[7]));
        string key = ((string)(inValues[8]));
        return ((MobileWebService)(this)).BeginsyncDownloadItemsAttributesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, refresh, syncID, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadItemsAttributesData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadItemsAttributesData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadItemsAttributesDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadItemsAttributesDataCompleted(object state) {
        if ((this.syncDownloadItemsAttributesDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadItemsAttributesDataCompleted(this, new syncDownloadItemsAttributesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadItemsAttributesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, string syncID, string key) {
        this.syncDownloadItemsAttributesDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, refresh, syncID, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadItemsAttributesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, string syncID, string key, object userState) {
        if ((this.onBeginsyncDownloadItemsAttributesDataDelegate == null)) {
            this.onBeginsyncDownloadItemsAttributesDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadItemsAttributesData);
        }
        if ((this.onEndsyncDownloadItemsAttributesDataDelegate == null)) {
            this.onEndsyncDownloadItemsAttributesDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadItemsAttributesData);
        }
        if ((this.onsyncDownloadItemsAttributesDataCompletedDelegate == null)) {
            this.onsyncDownloadItemsAttributesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadItemsAttributesDataCompleted);
        }
        // Nine-element array; refresh, syncID, key must stay in positions 6, 7, 8.
        base.InvokeAsync(this.onBeginsyncDownloadItemsAttributesDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    refresh,
                    syncID,
                    key}, this.onEndsyncDownloadItemsAttributesDataDelegate, this.onsyncDownloadItemsAttributesDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same seven-argument, customers-array layout as syncDownloadChipsData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadItemsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadItemsFilesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadItemsFilesData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadItemsFilesData(result);
    }

    /// <summary>
    /// Indices: 0 client id, 1 customers array, 2 record count, 3 start index, 4 and 5 DateTimes, 6
    /// key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadItemsFilesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        string key = ((string)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadItemsFilesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadItemsFilesData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadItemsFilesData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadItemsFilesDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadItemsFilesDataCompleted(object state) {
        if ((this.syncDownloadItemsFilesDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadItemsFilesDataCompleted(this, new syncDownloadItemsFilesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadItemsFilesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadItemsFilesDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadItemsFilesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadItemsFilesDataDelegate == null)) {
            this.onBeginsyncDownloadItemsFilesDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadItemsFilesData);
        }
        if ((this.onEndsyncDownloadItemsFilesDataDelegate == null)) {
            this.onEndsyncDownloadItemsFilesDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadItemsFilesData);
        }
        if ((this.onsyncDownloadItemsFilesDataCompletedDelegate == null)) {
            this.onsyncDownloadItemsFilesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadItemsFilesDataCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadItemsFilesDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadItemsFilesDataDelegate, this.onsyncDownloadItemsFilesDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Same seven-argument, customers-array layout as syncDownloadChipsData.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadLocationsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadLocationsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadLocationsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadLocationsData(result);
    }

    /// <summary>
    /// Indices: 0 client id, 1 customers array, 2 record count, 3 start index, 4 and 5 DateTimes, 6
    /// key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadLocationsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        string key = ((string)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadLocationsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadLocationsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadLocationsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadLocationsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadLocationsDataCompleted(object state) {
        if ((this.syncDownloadLocationsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadLocationsDataCompleted(this, new syncDownloadLocationsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadLocationsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadLocationsDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadLocationsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadLocationsDataDelegate == null)) {
            this.onBeginsyncDownloadLocationsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadLocationsData);
        }
        if ((this.onEndsyncDownloadLocationsDataDelegate == null)) {
            this.onEndsyncDownloadLocationsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadLocationsData);
        }
        if ((this.onsyncDownloadLocationsDataCompletedDelegate == null)) {
            this.onsyncDownloadLocationsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadLocationsDataCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadLocationsDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadLocationsDataDelegate, this.onsyncDownloadLocationsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Six arguments; the last two are named SyncStartTim and keye but sit where the other
    /// downloads take the sync start time and key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadOperationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadOperationsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTim, keye, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadOperationsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadOperationsData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes, 5 is keye.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadOperationsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTim = ((System.DateTime)(inValues[4]));
        string keye = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadOperationsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTim, keye, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadOperationsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOperationsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadOperationsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadOperationsDataCompleted(object state) {
        if ((this.syncDownloadOperationsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadOperationsDataCompleted(this, new syncDownloadOperationsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadOperationsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye) {
        this.syncDownloadOperationsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTim, keye, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadOperationsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye, object userState) {
        if ((this.onBeginsyncDownloadOperationsDataDelegate == null)) {
            this.onBeginsyncDownloadOperationsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOperationsData);
        }
        if ((this.onEndsyncDownloadOperationsDataDelegate == null)) {
            this.onEndsyncDownloadOperationsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOperationsData);
        }
        if ((this.onsyncDownloadOperationsDataCompletedDelegate == null)) {
            this.onsyncDownloadOperationsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOperationsDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadOperationsDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTim,
                    keye}, this.onEndsyncDownloadOperationsDataDelegate, this.onsyncDownloadOperationsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Six-argument layout without a customers array.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadOperationsOnItemsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadOperationsOnItemsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadOperationsOnItemsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadOperationsOnItemsData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadOperationsOnItemsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadOperationsOnItemsData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadOperationsOnItemsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOperationsOnItemsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadOperationsOnItemsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadOperationsOnItemsDataCompleted(object state) {
        if ((this.syncDownloadOperationsOnItemsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadOperationsOnItemsDataCompleted(this, new syncDownloadOperationsOnItemsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadOperationsOnItemsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadOperationsOnItemsDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadOperationsOnItemsDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadOperationsOnItemsDataDelegate == null)) {
            this.onBeginsyncDownloadOperationsOnItemsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOperationsOnItemsData);
        }
        if ((this.onEndsyncDownloadOperationsOnItemsDataDelegate == null)) {
            this.onEndsyncDownloadOperationsOnItemsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOperationsOnItemsData);
        }
        if ((this.onsyncDownloadOperationsOnItemsDataCompletedDelegate == null)) {
            this.onsyncDownloadOperationsOnItemsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOperationsOnItemsDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadOperationsOnItemsDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadOperationsOnItemsDataDelegate, this.onsyncDownloadOperationsOnItemsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Six-argument layout without a customers array.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadOperationsTasksData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadOperationsTasksData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadOperationsTasksData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadOperationsTasksData(result);
    }

    /// <summary>
    /// Indices 0 to 5; 3 and 4 are DateTimes.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadOperationsTasksData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int NumRecords = ((int)(inValues[1]));
        int StartingIndex = ((int)(inValues[2]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[3]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[4]));
        string key = ((string)(inValues[5]));
        return ((MobileWebService)(this)).BeginsyncDownloadOperationsTasksData(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadOperationsTasksData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOperationsTasksData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadOperationsTasksDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadOperationsTasksDataCompleted(object state) {
        if ((this.syncDownloadOperationsTasksDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadOperationsTasksDataCompleted(this, new syncDownloadOperationsTasksDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadOperationsTasksDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadOperationsTasksDataAsync(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadOperationsTasksDataAsync(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadOperationsTasksDataDelegate == null)) {
            this.onBeginsyncDownloadOperationsTasksDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOperationsTasksData);
        }
        if ((this.onEndsyncDownloadOperationsTasksDataDelegate == null)) {
            this.onEndsyncDownloadOperationsTasksDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOperationsTasksData);
        }
        if ((this.onsyncDownloadOperationsTasksDataCompletedDelegate == null)) {
            this.onsyncDownloadOperationsTasksDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOperationsTasksDataCompleted);
        }
        // Six arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadOperationsTasksDataDelegate, new object[] {
                    ClientUID,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadOperationsTasksDataDelegate, this.onsyncDownloadOperationsTasksDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Seven-argument, customers-array layout.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadOpResultsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadOpResultsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadOpResultsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadOpResultsData(result);
    }

    /// <summary>
    /// Indices: 0 client id, 1 customers array, 2 record count, 3 start index, 4 and 5 DateTimes, 6
    /// key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadOpResultsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        string key = ((string)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadOpResultsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadOpResultsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOpResultsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadOpResultsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadOpResultsDataCompleted(object state) {
        if ((this.syncDownloadOpResultsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadOpResultsDataCompleted(this, new syncDownloadOpResultsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadOpResultsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadOpResultsDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadOpResultsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadOpResultsDataDelegate == null)) {
            this.onBeginsyncDownloadOpResultsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOpResultsData);
        }
        if ((this.onEndsyncDownloadOpResultsDataDelegate == null)) {
            this.onEndsyncDownloadOpResultsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOpResultsData);
        }
        if ((this.onsyncDownloadOpResultsDataCompletedDelegate == null)) {
            this.onsyncDownloadOpResultsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOpResultsDataCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadOpResultsDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadOpResultsDataDelegate, this.onsyncDownloadOpResultsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Seven-argument, customers-array layout.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadOpResultsDetailsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadOpResultsDetailsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadOpResultsDetailsData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadOpResultsDetailsData(result);
    }

    /// <summary>
    /// Indices: 0 client id, 1 customers array, 2 record count, 3 start index, 4 and 5 DateTimes, 6
    /// key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadOpResultsDetailsData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        string key = ((string)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadOpResultsDetailsData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadOpResultsDetailsData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOpResultsDetailsData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadOpResultsDetailsDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadOpResultsDetailsDataCompleted(object state) {
        if ((this.syncDownloadOpResultsDetailsDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadOpResultsDetailsDataCompleted(this, new syncDownloadOpResultsDetailsDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadOpResultsDetailsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadOpResultsDetailsDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadOpResultsDetailsDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadOpResultsDetailsDataDelegate == null)) {
            this.onBeginsyncDownloadOpResultsDetailsDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOpResultsDetailsData);
        }
        if ((this.onEndsyncDownloadOpResultsDetailsDataDelegate == null)) {
            this.onEndsyncDownloadOpResultsDetailsDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOpResultsDetailsData);
        }
        if ((this.onsyncDownloadOpResultsDetailsDataCompletedDelegate == null)) {
            this.onsyncDownloadOpResultsDetailsDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOpResultsDetailsDataCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadOpResultsDetailsDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadOpResultsDetailsDataDelegate, this.onsyncDownloadOpResultsDetailsDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Seven-argument, customers-array layout.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadOpResultsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadOpResultsFilesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadOpResultsFilesData(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadOpResultsFilesData(result);
    }

    /// <summary>
    /// Indices: 0 client id, 1 customers array, 2 record count, 3 start index, 4 and 5 DateTimes, 6
    /// key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncDownloadOpResultsFilesData(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int ClientUID = ((int)(inValues[0]));
        int[] CustomersUidArray = ((int[])(inValues[1]));
        int NumRecords = ((int)(inValues[2]));
        int StartingIndex = ((int)(inValues[3]));
        System.DateTime ModifiedSince = ((System.DateTime)(inValues[4]));
        System.DateTime SyncStartTime = ((System.DateTime)(inValues[5]));
        string key = ((string)(inValues[6]));
        return ((MobileWebService)(this)).BeginsyncDownloadOpResultsFilesData(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncDownloadOpResultsFilesData(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncDownloadOpResultsFilesData(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncDownloadOpResultsFilesDataCompleted when handlers are attached.
    /// </summary>
    private void OnsyncDownloadOpResultsFilesDataCompleted(object state) {
        if ((this.syncDownloadOpResultsFilesDataCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncDownloadOpResultsFilesDataCompleted(this, new syncDownloadOpResultsFilesDataCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncDownloadOpResultsFilesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key) {
        this.syncDownloadOpResultsFilesDataAsync(ClientUID, CustomersUidArray, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncDownloadOpResultsFilesDataAsync(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, object userState) {
        if ((this.onBeginsyncDownloadOpResultsFilesDataDelegate == null)) {
            this.onBeginsyncDownloadOpResultsFilesDataDelegate = new BeginOperationDelegate(this.OnBeginsyncDownloadOpResultsFilesData);
        }
        if ((this.onEndsyncDownloadOpResultsFilesDataDelegate == null)) {
            this.onEndsyncDownloadOpResultsFilesDataDelegate = new EndOperationDelegate(this.OnEndsyncDownloadOpResultsFilesData);
        }
        if ((this.onsyncDownloadOpResultsFilesDataCompletedDelegate == null)) {
            this.onsyncDownloadOpResultsFilesDataCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncDownloadOpResultsFilesDataCompleted);
        }
        // Seven arguments, in OnBegin's order.
        base.InvokeAsync(this.onBeginsyncDownloadOpResultsFilesDataDelegate, new object[] {
                    ClientUID,
                    CustomersUidArray,
                    NumRecords,
                    StartingIndex,
                    ModifiedSince,
                    SyncStartTime,
                    key}, this.onEndsyncDownloadOpResultsFilesDataDelegate, this.onsyncDownloadOpResultsFilesDataCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key and then
    /// the bool refresh.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncDownloadPrefillsFiles(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncDownloadPrefillsFiles(ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key, refresh, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncDownloadPrefillsFiles(System.IAsyncResult result) {
        return base.Channel.EndsyncDownloadPrefillsFiles(result);
    }

    /// <summary>
    /// Lazily creates the three delegates for syncUploadOpResultsDetailsHistory, then starts the
    /// call with the given user state.
    /// </summary>
    public void syncUploadOpResultsDetailsHistoryAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadOpResultsDetailsHistoryDelegate == null)) {
            this.onBeginsyncUploadOpResultsDetailsHistoryDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadOpResultsDetailsHistory);
        }
        if ((this.onEndsyncUploadOpResultsDetailsHistoryDelegate == null)) {
            this.onEndsyncUploadOpResultsDetailsHistoryDelegate = new EndOperationDelegate(this.OnEndsyncUploadOpResultsDetailsHistory);
        }
        if ((this.onsyncUploadOpResultsDetailsHistoryCompletedDelegate == null)) {
            this.onsyncUploadOpResultsDetailsHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadOpResultsDetailsHistoryCompleted);
        }
        // Packs data, clientUID, syncID, key in that order; the Begin adapter must read the same
        // positions.
        base.InvokeAsync(this.onBeginsyncUploadOpResultsDetailsHistoryDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadOpResultsDetailsHistoryDelegate, this.onsyncUploadOpResultsDetailsHistoryCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards data, clientUID, syncID and key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginsyncUploadOpResultHistory(byte[] data, int clientUID, string syncID, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginsyncUploadOpResultHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply of the upload.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EndsyncUploadOpResultHistory(System.IAsyncResult result) {
        return base.Channel.EndsyncUploadOpResultHistory(result);
    }

    /// <summary>
    /// Index 0 is the byte[] payload, 1 the client id, 2 syncID, 3 key.
    /// </summary>
    private System.IAsyncResult OnBeginsyncUploadOpResultHistory(object[] inValues, System.AsyncCallback callback, object asyncState) {
        byte[] data = ((byte[])(inValues[0]));
        int clientUID = ((int)(inValues[1]));
        string syncID = ((string)(inValues[2]));
        string key = ((string)(inValues[3]));
        return ((MobileWebService)(this)).BeginsyncUploadOpResultHistory(data, clientUID, syncID, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEndsyncUploadOpResultHistory(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EndsyncUploadOpResultHistory(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises syncUploadOpResultHistoryCompleted when handlers are attached.
    /// </summary>
    private void OnsyncUploadOpResultHistoryCompleted(object state) {
        if ((this.syncUploadOpResultHistoryCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.syncUploadOpResultHistoryCompleted(this, new syncUploadOpResultHistoryCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void syncUploadOpResultHistoryAsync(byte[] data, int clientUID, string syncID, string key) {
        this.syncUploadOpResultHistoryAsync(data, clientUID, syncID, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void syncUploadOpResultHistoryAsync(byte[] data, int clientUID, string syncID, string key, object userState) {
        if ((this.onBeginsyncUploadOpResultHistoryDelegate == null)) {
            this.onBeginsyncUploadOpResultHistoryDelegate = new BeginOperationDelegate(this.OnBeginsyncUploadOpResultHistory);
        }
        if ((this.onEndsyncUploadOpResultHistoryDelegate == null)) {
            this.onEndsyncUploadOpResultHistoryDelegate = new EndOperationDelegate(this.OnEndsyncUploadOpResultHistory);
        }
        if ((this.onsyncUploadOpResultHistoryCompletedDelegate == null)) {
            this.onsyncUploadOpResultHistoryCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnsyncUploadOpResultHistoryCompleted);
        }
        // Packs data, clientUID, syncID, key.
        base.InvokeAsync(this.onBeginsyncUploadOpResultHistoryDelegate, new object[] {
                    data,
                    clientUID,
                    syncID,
                    key}, this.onEndsyncUploadOpResultHistoryDelegate, this.onsyncUploadOpResultHistoryCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards clientUID, the refNums string and key.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BegindeleteRedundantUTIs(int clientUID, string refNums, string key, System.AsyncCallback callback, object asyncState) {
        return base.Channel.BegindeleteRedundantUTIs(clientUID, refNums, key, callback, asyncState);
    }

    /// <summary>
    /// Returns the byte[] reply.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    byte[] MobileWebService.EnddeleteRedundantUTIs(System.IAsyncResult result) {
        return base.Channel.EnddeleteRedundantUTIs(result);
    }

    /// <summary>
    /// Indices 0 to 2: client id, refNums, key.
    /// </summary>
    private System.IAsyncResult OnBegindeleteRedundantUTIs(object[] inValues, System.AsyncCallback callback, object asyncState) {
        int clientUID = ((int)(inValues[0]));
        string refNums = ((string)(inValues[1]));
        string key = ((string)(inValues[2]));
        return ((MobileWebService)(this)).BegindeleteRedundantUTIs(clientUID, refNums, key, callback, asyncState);
    }

    /// <summary>
    /// Byte[] reply as Results[0].
    /// </summary>
    private object[] OnEnddeleteRedundantUTIs(System.IAsyncResult result) {
        byte[] retVal = ((MobileWebService)(this)).EnddeleteRedundantUTIs(result);
        return new object[] {
                retVal};
    }

    /// <summary>
    /// Raises deleteRedundantUTIsCompleted when handlers are attached.
    /// </summary>
    private void OndeleteRedundantUTIsCompleted(object state) {
        if ((this.deleteRedundantUTIsCompleted != null)) {
            InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
            this.deleteRedundantUTIsCompleted(this, new deleteRedundantUTIsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
        }
    }

    /// <summary>
    /// Null user state overload.
    /// </summary>
    public void deleteRedundantUTIsAsync(int clientUID, string refNums, string key) {
        this.deleteRedundantUTIsAsync(clientUID, refNums, key, null);
    }

    /// <summary>
    /// Caches the delegates on first use.
    /// </summary>
    public void deleteRedundantUTIsAsync(int clientUID, string refNums, string key, object userState) {
        if ((this.onBegindeleteRedundantUTIsDelegate == null)) {
            this.onBegindeleteRedundantUTIsDelegate = new BeginOperationDelegate(this.OnBegindeleteRedundantUTIs);
        }
        if ((this.onEnddeleteRedundantUTIsDelegate == null)) {
            this.onEnddeleteRedundantUTIsDelegate = new EndOperationDelegate(this.OnEnddeleteRedundantUTIs);
        }
        if ((this.ondeleteRedundantUTIsCompletedDelegate == null)) {
            this.ondeleteRedundantUTIsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OndeleteRedundantUTIsCompleted);
        }
        // Packs clientUID, refNums, key.
        base.InvokeAsync(this.onBegindeleteRedundantUTIsDelegate, new object[] {
                    clientUID,
                    refNums,
                    key}, this.onEnddeleteRedundantUTIsDelegate, this.ondeleteRedundantUTIsCompletedDelegate, userState);
    }

    /// <summary>
    /// Forwards New_Core_Functions_Testing with no operation arguments.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    System.IAsyncResult MobileWebService.BeginNew_Core_Functions_Testing(System.AsyncCallback callback, object asyncState) {
        return base.Channel.BeginNew_Core_Functions_Testing(callback, asyncState);
    }

    /// <summary>
    /// Void End; completes the call and surfaces any failure.
    /// </summary>
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    void MobileWebService.EndNew_Core_Functions_Testing(System.IAsyncResult result) {
        base.Channel.EndNew_Core_Functions_Testing(result);
    }

    private partial class MobileWebServiceClientChannel : System.ServiceModel.ClientBase<MobileWebService>.ChannelBase<MobileWebService>, MobileWebService {

        /// <summary>
        /// Channel adapter: each member below packs its arguments into an object[] and calls
        /// BeginInvoke or EndInvoke with the operation name. The name string and the array order
        /// must match the service contract exactly.
        /// </summary>
        public MobileWebServiceClientChannel(System.ServiceModel.ClientBase<MobileWebService> client) :
                base(client) {
        }

        /// <summary>
        /// No parameters, so the argument array is empty.
        /// </summary>
        public System.IAsyncResult BeginisConnected(System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[0];
            return base.BeginInvoke("isConnected", _args, callback, asyncState);
        }

        /// <summary>
        /// _args is empty on every End here because none of these operations has out or ref
        /// parameters; the object result is cast to bool.
        /// </summary>
        public bool EndisConnected(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((bool)(base.EndInvoke("isConnected", _args, result)));
        }

        /// <summary>
        /// Five arguments in signature order, under operation name getThumbnailFileStream.
        /// </summary>
        public System.IAsyncResult BegingetThumbnailFileStream(string filePath, int startingIndex, int maxBufferSize, int maxHeight, int maxWidth, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = filePath;
            _args[1] = startingIndex;
            _args[2] = maxBufferSize;
            _args[3] = maxHeight;
            _args[4] = maxWidth;
            return base.BeginInvoke("getThumbnailFileStream", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the returned object to byte[].
        /// </summary>
        public byte[] EndgetThumbnailFileStream(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getThumbnailFileStream", _args, result)));
        }

        /// <summary>
        /// One argument, key.
        /// </summary>
        public System.IAsyncResult BeginGetSecurityValueFromKey(string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = key;
            return base.BeginInvoke("GetSecurityValueFromKey", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to string.
        /// </summary>
        public string EndGetSecurityValueFromKey(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((string)(base.EndInvoke("GetSecurityValueFromKey", _args, result)));
        }

        /// <summary>
        /// One argument, filepath.
        /// </summary>
        public System.IAsyncResult BegingetSignatureImage(string filepath, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = filepath;
            return base.BeginInvoke("getSignatureImage", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetSignatureImage(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getSignatureImage", _args, result)));
        }

        /// <summary>
        /// Two arguments: username, clientUid.
        /// </summary>
        public System.IAsyncResult BegingetEmployeeByUsernameAndClientUID(string username, int clientUid, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = username;
            _args[1] = clientUid;
            return base.BeginInvoke("getEmployeeByUsernameAndClientUID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetEmployeeByUsernameAndClientUID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getEmployeeByUsernameAndClientUID", _args, result)));
        }

        /// <summary>
        /// Three arguments: id array, client id, security value.
        /// </summary>
        public System.IAsyncResult BegingetAttributesByAttributeID(int[] attributeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = attributeIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getAttributesByAttributeID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetAttributesByAttributeID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getAttributesByAttributeID", _args, result)));
        }

        /// <summary>
        /// Three arguments: payload bytes, userName, key.
        /// </summary>
        public System.IAsyncResult BeginprocessItemReorder(byte[] xmlReorderEmail, string userName, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = xmlReorderEmail;
            _args[1] = userName;
            _args[2] = key;
            return base.BeginInvoke("processItemReorder", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to bool.
        /// </summary>
        public bool EndprocessItemReorder(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((bool)(base.EndInvoke("processItemReorder", _args, result)));
        }

        /// <summary>
        /// Three arguments: clientUIDs array, clientUID, securityValue.
        /// </summary>
        public System.IAsyncResult BegingetClientsByClientUID(int[] clientUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = clientUIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getClientsByClientUID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetClientsByClientUID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getClientsByClientUID", _args, result)));
        }

        /// <summary>
        /// Three arguments: employeeIDs, clientUID, securityValue.
        /// </summary>
        public System.IAsyncResult BegingetEmployeesByEmployeeIDs(int[] employeeIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = employeeIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getEmployeesByEmployeeIDs", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetEmployeesByEmployeeIDs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getEmployeesByEmployeeIDs", _args, result)));
        }

        /// <summary>
        /// Three arguments: locationID array, clientUID, securityValues.
        /// </summary>
        public System.IAsyncResult BegingetLocationsByLocationID(int[] locationID, int clientUID, string securityValues, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = locationID;
            _args[1] = clientUID;
            _args[2] = securityValues;
            return base.BeginInvoke("getLocationsByLocationID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetLocationsByLocationID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getLocationsByLocationID", _args, result)));
        }

        /// <summary>
        /// Three arguments: categoryIDs, clientUID, securityValue.
        /// </summary>
        public System.IAsyncResult BegingetCategoriesByCategoryIDs(int[] categoryIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = categoryIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getCategoriesByCategoryIDs", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetCategoriesByCategoryIDs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getCategoriesByCategoryIDs", _args, result)));
        }

        /// <summary>
        /// Three arguments: itemUIDs, clientUID, securityValue.
        /// </summary>
        public System.IAsyncResult BegingetOpsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = itemUIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getOpsOnItemsByItemUIDs", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetOpsOnItemsByItemUIDs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getOpsOnItemsByItemUIDs", _args, result)));
        }

        /// <summary>
        /// Three arguments: itemUIDs, clientUID, securityValue.
        /// </summary>
        public System.IAsyncResult BegingetItemsAttributesByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = itemUIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getItemsAttributesByItemUIDs", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetItemsAttributesByItemUIDs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getItemsAttributesByItemUIDs", _args, result)));
        }

        /// <summary>
        /// Three arguments: itemUIDs, clientUID, securityValue.
        /// </summary>
        public System.IAsyncResult BegingetChipsOnItemsByItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = itemUIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getChipsOnItemsByItemUIDs", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetChipsOnItemsByItemUIDs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getChipsOnItemsByItemUIDs", _args, result)));
        }

        /// <summary>
        /// Three arguments: itemUIDs, clientUID, securityValue.
        /// </summary>
        public System.IAsyncResult BegingetItemsbyItemUIDs(int[] itemUIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = itemUIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getItemsbyItemUIDs", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetItemsbyItemUIDs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getItemsbyItemUIDs", _args, result)));
        }

        /// <summary>
        /// One argument, target.
        /// </summary>
        public System.IAsyncResult BeginDiscardCasSecurity(string target, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = target;
            return base.BeginInvoke("DiscardCasSecurity", _args, callback, asyncState);
        }

        /// <summary>
        /// Void operation: EndInvoke's return value is ignored.
        /// </summary>
        public void EndDiscardCasSecurity(System.IAsyncResult result) {
            object[] _args = new object[0];
            base.EndInvoke("DiscardCasSecurity", _args, result);
        }

        /// <summary>
        /// Four arguments: searchValue, clientUID, isChipId, key.
        /// </summary>
        public System.IAsyncResult BegingetItemUidsByCasGroup(string searchValue, int clientUID, bool isChipId, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = searchValue;
            _args[1] = clientUID;
            _args[2] = isChipId;
            _args[3] = key;
            return base.BeginInvoke("getItemUidsByCasGroup", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetItemUidsByCasGroup(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getItemUidsByCasGroup", _args, result)));
        }

        /// <summary>
        /// One byte[] argument.
        /// </summary>
        public System.IAsyncResult BegincanConnectToWebService(byte[] input, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = input;
            return base.BeginInvoke("canConnectToWebService", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndcanConnectToWebService(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("canConnectToWebService", _args, result)));
        }

        /// <summary>
        /// Six arguments in signature order.
        /// </summary>
        public System.IAsyncResult BeginsaveUploadDataForRecovery(int clientUID, string deviceID, string recoveryID, string tableName, byte[] compressedContents, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = clientUID;
            _args[1] = deviceID;
            _args[2] = recoveryID;
            _args[3] = tableName;
            _args[4] = compressedContents;
            _args[5] = key;
            return base.BeginInvoke("saveUploadDataForRecovery", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to bool.
        /// </summary>
        public bool EndsaveUploadDataForRecovery(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((bool)(base.EndInvoke("saveUploadDataForRecovery", _args, result)));
        }

        /// <summary>
        /// Five arguments, data first.
        /// </summary>
        public System.IAsyncResult BeginuploadCompressedArchiveData(byte[] data, int clientUID, string deviceID, string recoveryID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = data;
            _args[1] = clientUID;
            _args[2] = deviceID;
            _args[3] = recoveryID;
            _args[4] = key;
            return base.BeginInvoke("uploadCompressedArchiveData", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to bool.
        /// </summary>
        public bool EnduploadCompressedArchiveData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((bool)(base.EndInvoke("uploadCompressedArchiveData", _args, result)));
        }

        /// <summary>
        /// Three arguments: clientUID, payload, key.
        /// </summary>
        public System.IAsyncResult BeginlogErrorFile(int clientUID, byte[] payload, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = clientUID;
            _args[1] = payload;
            _args[2] = key;
            return base.BeginInvoke("logErrorFile", _args, callback, asyncState);
        }

        /// <summary>
        /// Void operation; only completion and errors matter.
        /// </summary>
        public void EndlogErrorFile(System.IAsyncResult result) {
            object[] _args = new object[0];
            base.EndInvoke("logErrorFile", _args, result);
        }

        /// <summary>
        /// Two arguments: ClientUID, key.
        /// </summary>
        public System.IAsyncResult BegingetFormsInProgress(int ClientUID, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = ClientUID;
            _args[1] = key;
            return base.BeginInvoke("getFormsInProgress", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetFormsInProgress(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getFormsInProgress", _args, result)));
        }

        /// <summary>
        /// One int argument.
        /// </summary>
        public System.IAsyncResult BegingetData(int value, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = value;
            return base.BeginInvoke("getData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to string.
        /// </summary>
        public string EndgetData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((string)(base.EndInvoke("getData", _args, result)));
        }

        /// <summary>
        /// Four arguments: ItemUID, clientUID, ModifiedSince, key.
        /// </summary>
        public System.IAsyncResult BegingetOnDemandItemData(int ItemUID, int clientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = ItemUID;
            _args[1] = clientUID;
            _args[2] = ModifiedSince;
            _args[3] = key;
            return base.BeginInvoke("getOnDemandItemData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetOnDemandItemData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getOnDemandItemData", _args, result)));
        }

        /// <summary>
        /// Three arguments, OperationID first.
        /// </summary>
        public System.IAsyncResult BegingetOperationByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = OperationID;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getOperationByOperationID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetOperationByOperationID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getOperationByOperationID", _args, result)));
        }

        /// <summary>
        /// Three arguments, OperationID first.
        /// </summary>
        public System.IAsyncResult BegingetOperationTasksByOperationID(int OperationID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = OperationID;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getOperationTasksByOperationID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetOperationTasksByOperationID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getOperationTasksByOperationID", _args, result)));
        }

        /// <summary>
        /// Three arguments: taskIDs array, clientUID, securityValue.
        /// </summary>
        public System.IAsyncResult BegingetTasksByTaskIDs(int[] taskIDs, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = taskIDs;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getTasksByTaskIDs", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetTasksByTaskIDs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getTasksByTaskIDs", _args, result)));
        }

        /// <summary>
        /// Three arguments, a single ItemUID first.
        /// </summary>
        public System.IAsyncResult BegingetOpResultsByItemUID(int ItemUID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = ItemUID;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getOpResultsByItemUID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetOpResultsByItemUID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getOpResultsByItemUID", _args, result)));
        }

        /// <summary>
        /// Three arguments, the OpResultsGUID string first.
        /// </summary>
        public System.IAsyncResult BegingetCompletedWorkDataByOpResultsGUID(string OpResultsGUID, int clientUID, string securityValue, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = OpResultsGUID;
            _args[1] = clientUID;
            _args[2] = securityValue;
            return base.BeginInvoke("getCompletedWorkDataByOpResultsGUID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetCompletedWorkDataByOpResultsGUID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getCompletedWorkDataByOpResultsGUID", _args, result)));
        }

        /// <summary>
        /// One string argument, ItemUID_CSV.
        /// </summary>
        public System.IAsyncResult BeginsearchItemsByItemUIDs(string ItemUID_CSV, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = ItemUID_CSV;
            return base.BeginInvoke("searchItemsByItemUIDs", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsearchItemsByItemUIDs(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("searchItemsByItemUIDs", _args, result)));
        }

        /// <summary>
        /// One int argument, ItemUID.
        /// </summary>
        public System.IAsyncResult BegingetCompleteItemByItemUID(int ItemUID, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = ItemUID;
            return base.BeginInvoke("getCompleteItemByItemUID", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetCompleteItemByItemUID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getCompleteItemByItemUID", _args, result)));
        }

        /// <summary>
        /// Two arguments: chipID string, clientUID.
        /// </summary>
        public System.IAsyncResult BegingetItemUIDbyChipID(string chipID, int clientUID, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = chipID;
            _args[1] = clientUID;
            return base.BeginInvoke("getItemUIDbyChipID", _args, callback, asyncState);
        }

        /// <summary>
        /// The reply is a string here, not an int.
        /// </summary>
        public string EndgetItemUIDbyChipID(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((string)(base.EndInvoke("getItemUIDbyChipID", _args, result)));
        }

        /// <summary>
        /// Three arguments: ClientUID, ModifiedSince, key.
        /// </summary>
        public System.IAsyncResult BegingetClientsCustomers(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = ClientUID;
            _args[1] = ModifiedSince;
            _args[2] = key;
            return base.BeginInvoke("getClientsCustomers", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndgetClientsCustomers(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("getClientsCustomers", _args, result)));
        }

        /// <summary>
        /// One argument, filePath.
        /// </summary>
        public System.IAsyncResult BegingetFileSize(string filePath, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[1];
            _args[0] = filePath;
            return base.BeginInvoke("getFileSize", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to long.
        /// </summary>
        public long EndgetFileSize(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((long)(base.EndInvoke("getFileSize", _args, result)));
        }

        /// <summary>
        /// Three arguments: filePath, startingIndex, maxBufferSize.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadFileStream(string filePath, int startingIndex, int maxBufferSize, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = filePath;
            _args[1] = startingIndex;
            _args[2] = maxBufferSize;
            return base.BeginInvoke("syncDownloadFileStream", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadFileStream(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadFileStream", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with refresh last at index 6.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadClientsContacts(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = NumRecordsToGet;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            _args[6] = refresh;
            return base.BeginInvoke("syncDownloadClientsContacts", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadClientsContacts(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadClientsContacts", _args, result)));
        }

        /// <summary>
        /// No parameters.
        /// </summary>
        public System.IAsyncResult BegingetSyncStartTimeUtcFromServer(System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[0];
            return base.BeginInvoke("getSyncStartTimeUtcFromServer", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to string.
        /// </summary>
        public string EndgetSyncStartTimeUtcFromServer(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((string)(base.EndInvoke("getSyncStartTimeUtcFromServer", _args, result)));
        }

        /// <summary>
        /// Two arguments: ClientUID, ModifiedSince.
        /// </summary>
        public System.IAsyncResult BegincountRecordsForClientData(int ClientUID, System.DateTime ModifiedSince, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[2];
            _args[0] = ClientUID;
            _args[1] = ModifiedSince;
            return base.BeginInvoke("countRecordsForClientData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to int[].
        /// </summary>
        public int[] EndcountRecordsForClientData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int[])(base.EndInvoke("countRecordsForClientData", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with refresh last.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadClients(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = NumRecordsToGet;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            _args[6] = refresh;
            return base.BeginInvoke("syncDownloadClients", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadClients(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadClients", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with refresh last.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadClientsCustomers(int ClientUID, int NumRecordsToGet, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = NumRecordsToGet;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            _args[6] = refresh;
            return base.BeginInvoke("syncDownloadClientsCustomers", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadClientsCustomers(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadClientsCustomers", _args, result)));
        }

        /// <summary>
        /// Five arguments: ClientUID, CustomersUidArray, ModifiedSince, SyncStartTime, refresh.
        /// </summary>
        public System.IAsyncResult BegincountItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = ModifiedSince;
            _args[3] = SyncStartTime;
            _args[4] = refresh;
            return base.BeginInvoke("countItemsRecords", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to int.
        /// </summary>
        public int EndcountItemsRecords(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int)(base.EndInvoke("countItemsRecords", _args, result)));
        }

        /// <summary>
        /// Five arguments, same order as countItemsRecords.
        /// </summary>
        public System.IAsyncResult BegincountItemsAttributesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = ModifiedSince;
            _args[3] = SyncStartTime;
            _args[4] = refresh;
            return base.BeginInvoke("countItemsAttributesRecords", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to int.
        /// </summary>
        public int EndcountItemsAttributesRecords(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int)(base.EndInvoke("countItemsAttributesRecords", _args, result)));
        }

        /// <summary>
        /// Five arguments, same order as countItemsRecords.
        /// </summary>
        public System.IAsyncResult BegincountItemsFilesRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = ModifiedSince;
            _args[3] = SyncStartTime;
            _args[4] = refresh;
            return base.BeginInvoke("countItemsFilesRecords", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to int.
        /// </summary>
        public int EndcountItemsFilesRecords(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int)(base.EndInvoke("countItemsFilesRecords", _args, result)));
        }

        /// <summary>
        /// Five arguments, same order as countItemsRecords.
        /// </summary>
        public System.IAsyncResult BegincountChipsOnItemsRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = ModifiedSince;
            _args[3] = SyncStartTime;
            _args[4] = refresh;
            return base.BeginInvoke("countChipsOnItemsRecords", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to int.
        /// </summary>
        public int EndcountChipsOnItemsRecords(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int)(base.EndInvoke("countChipsOnItemsRecords", _args, result)));
        }

        /// <summary>
        /// Five arguments, same order as countItemsRecords.
        /// </summary>
        public System.IAsyncResult BegincountFilesForRecords(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[5];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = ModifiedSince;
            _args[3] = SyncStartTime;
            _args[4] = refresh;
            return base.BeginInvoke("countFilesForRecords", _args, callback, asyncState);
        }

        /// <summary>
        /// Unboxes the reply to int.
        /// </summary>
        public int EndcountFilesForRecords(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int)(base.EndInvoke("countFilesForRecords", _args, result)));
        }

        /// <summary>
        /// Four arguments, no refresh flag: ClientUID, CustomersUidArray, ModifiedSince,
        /// SyncStartTime.
        /// </summary>
        public System.IAsyncResult BegincountRecordsForItemData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = ModifiedSince;
            _args[3] = SyncStartTime;
            return base.BeginInvoke("countRecordsForItemData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to int[].
        /// </summary>
        public int[] EndcountRecordsForItemData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int[])(base.EndInvoke("countRecordsForItemData", _args, result)));
        }

        /// <summary>
        /// Four arguments, same order as countRecordsForItemData.
        /// </summary>
        public System.IAsyncResult BegincountRecordsForLocationData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = ModifiedSince;
            _args[3] = SyncStartTime;
            return base.BeginInvoke("countRecordsForLocationData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to int[].
        /// </summary>
        public int[] EndcountRecordsForLocationData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int[])(base.EndInvoke("countRecordsForLocationData", _args, result)));
        }

        /// <summary>
        /// Four arguments with no customers array; refresh is last.
        /// </summary>
        public System.IAsyncResult BegincountRecordsForCategoryData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, bool refresh, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = ClientUID;
            _args[1] = ModifiedSince;
            _args[2] = SyncStartTime;
            _args[3] = refresh;
            return base.BeginInvoke("countRecordsForCategoryData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to int[].
        /// </summary>
        public int[] EndcountRecordsForCategoryData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int[])(base.EndInvoke("countRecordsForCategoryData", _args, result)));
        }

        /// <summary>
        /// Three arguments: ClientUID, ModifiedSince, SyncStartTime.
        /// </summary>
        public System.IAsyncResult BegincountRecordsForOperationData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = ClientUID;
            _args[1] = ModifiedSince;
            _args[2] = SyncStartTime;
            return base.BeginInvoke("countRecordsForOperationData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to int[].
        /// </summary>
        public int[] EndcountRecordsForOperationData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int[])(base.EndInvoke("countRecordsForOperationData", _args, result)));
        }

        /// <summary>
        /// Three arguments: ClientUID, ModifiedSince, SyncStartTime.
        /// </summary>
        public System.IAsyncResult BegincountRecordsForOpsOnItemsData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = ClientUID;
            _args[1] = ModifiedSince;
            _args[2] = SyncStartTime;
            return base.BeginInvoke("countRecordsForOpsOnItemsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to int[].
        /// </summary>
        public int[] EndcountRecordsForOpsOnItemsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int[])(base.EndInvoke("countRecordsForOpsOnItemsData", _args, result)));
        }

        /// <summary>
        /// Four arguments, including the customers array.
        /// </summary>
        public System.IAsyncResult BegincountRecordsForOpResultsData(int ClientUID, int[] CustomersUidArray, System.DateTime ModifiedSince, System.DateTime SyncStartTime, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = ModifiedSince;
            _args[3] = SyncStartTime;
            return base.BeginInvoke("countRecordsForOpResultsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to int[].
        /// </summary>
        public int[] EndcountRecordsForOpResultsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((int[])(base.EndInvoke("countRecordsForOpResultsData", _args, result)));
        }

        /// <summary>
        /// Four arguments: ClientUID, ModifiedSince, SyncStartTime, key.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadPartialCompletedOpsData(int ClientUID, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[4];
            _args[0] = ClientUID;
            _args[1] = ModifiedSince;
            _args[2] = SyncStartTime;
            _args[3] = key;
            return base.BeginInvoke("syncDownloadPartialCompletedOpsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadPartialCompletedOpsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadPartialCompletedOpsData", _args, result)));
        }

        /// <summary>
        /// Six arguments: ClientUID, NumRecords, StartingIndex, ModifiedSince, SyncStartTime, key.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadCommentsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadCommentsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadCommentsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadCommentsData", _args, result)));
        }

        /// <summary>
        /// Six arguments, same order as syncDownloadCommentsData.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadAttributeData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadAttributeData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadAttributeData", _args, result)));
        }

        /// <summary>
        /// Six arguments, same order.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadAttributeDropDownData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadAttributeDropDownData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadAttributeDropDownData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadAttributeDropDownData", _args, result)));
        }

        /// <summary>
        /// Six arguments, same order.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadCategoriesClientsDefaultsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadCategoriesClientsDefaultsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadCategoriesClientsDefaultsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadCategoriesClientsDefaultsData", _args, result)));
        }

        /// <summary>
        /// Six arguments, same order.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadCategoryAttributeData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadCategoryAttributeData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadCategoryAttributeData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadCategoryAttributeData", _args, result)));
        }

        /// <summary>
        /// Six arguments, same order.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadCategoryData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadCategoryData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadCategoryData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadCategoryData", _args, result)));
        }

        /// <summary>
        /// Six arguments, same order.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadCatsAttribsPrefills(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadCatsAttribsPrefills", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadCatsAttribsPrefills(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadCatsAttribsPrefills", _args, result)));
        }

        /// <summary>
        /// Six arguments, same order.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadCatsAttribsPrefillsDetails(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadCatsAttribsPrefillsDetails", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadCatsAttribsPrefillsDetails(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadCatsAttribsPrefillsDetails", _args, result)));
        }

        /// <summary>
        /// Three arguments: ClientUID, ModifiedSince, key.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadCatsAttribsClientsVisibility(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = ClientUID;
            _args[1] = ModifiedSince;
            _args[2] = key;
            return base.BeginInvoke("syncDownloadCatsAttribsClientsVisibility", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadCatsAttribsClientsVisibility(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadCatsAttribsClientsVisibility", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with the customers array at index 1.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadChipsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = NumRecords;
            _args[3] = StartingIndex;
            _args[4] = ModifiedSince;
            _args[5] = SyncStartTime;
            _args[6] = key;
            return base.BeginInvoke("syncDownloadChipsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadChipsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadChipsData", _args, result)));
        }

        /// <summary>
        /// Six arguments, no customers array.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadMPFAssociationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadMPFAssociationsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadMPFAssociationsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadMPFAssociationsData", _args, result)));
        }

        /// <summary>
        /// Three arguments: ClientUID, ModifiedSince, key.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadClientData(int ClientUID, System.DateTime ModifiedSince, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[3];
            _args[0] = ClientUID;
            _args[1] = ModifiedSince;
            _args[2] = key;
            return base.BeginInvoke("syncDownloadClientData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadClientData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadClientData", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with the customers array at index 1.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadFileData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = NumRecords;
            _args[3] = StartingIndex;
            _args[4] = ModifiedSince;
            _args[5] = SyncStartTime;
            _args[6] = key;
            return base.BeginInvoke("syncDownloadFileData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadFileData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadFileData", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with the customers array at index 1.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadItemData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = NumRecords;
            _args[3] = StartingIndex;
            _args[4] = ModifiedSince;
            _args[5] = SyncStartTime;
            _args[6] = key;
            return base.BeginInvoke("syncDownloadItemData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadItemData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadItemData", _args, result)));
        }

        /// <summary>
        /// Nine arguments; refresh, syncID, key occupy slots 6, 7, 8.
        /// </summary>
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
            return base.BeginInvoke("syncDownloadItemsAttributesData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadItemsAttributesData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadItemsAttributesData", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with the customers array at index 1.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadItemsFilesData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = NumRecords;
            _args[3] = StartingIndex;
            _args[4] = ModifiedSince;
            _args[5] = SyncStartTime;
            _args[6] = key;
            return base.BeginInvoke("syncDownloadItemsFilesData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadItemsFilesData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadItemsFilesData", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with the customers array at index 1.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadLocationsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = NumRecords;
            _args[3] = StartingIndex;
            _args[4] = ModifiedSince;
            _args[5] = SyncStartTime;
            _args[6] = key;
            return base.BeginInvoke("syncDownloadLocationsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadLocationsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadLocationsData", _args, result)));
        }

        /// <summary>
        /// Six arguments; slots 4 and 5 carry SyncStartTim and keye.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadOperationsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTim, string keye, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTim;
            _args[5] = keye;
            return base.BeginInvoke("syncDownloadOperationsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadOperationsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadOperationsData", _args, result)));
        }

        /// <summary>
        /// Six arguments, no customers array.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadOperationsOnItemsData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadOperationsOnItemsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadOperationsOnItemsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadOperationsOnItemsData", _args, result)));
        }

        /// <summary>
        /// Six arguments, no customers array.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadOperationsTasksData(int ClientUID, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[6];
            _args[0] = ClientUID;
            _args[1] = NumRecords;
            _args[2] = StartingIndex;
            _args[3] = ModifiedSince;
            _args[4] = SyncStartTime;
            _args[5] = key;
            return base.BeginInvoke("syncDownloadOperationsTasksData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadOperationsTasksData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadOperationsTasksData", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with the customers array at index 1.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadOpResultsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = NumRecords;
            _args[3] = StartingIndex;
            _args[4] = ModifiedSince;
            _args[5] = SyncStartTime;
            _args[6] = key;
            return base.BeginInvoke("syncDownloadOpResultsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadOpResultsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadOpResultsData", _args, result)));
        }

        /// <summary>
        /// Seven arguments, with the customers array at index 1.
        /// </summary>
        public System.IAsyncResult BeginsyncDownloadOpResultsDetailsData(int ClientUID, int[] CustomersUidArray, int NumRecords, int StartingIndex, System.DateTime ModifiedSince, System.DateTime SyncStartTime, string key, System.AsyncCallback callback, object asyncState) {
            object[] _args = new object[7];
            _args[0] = ClientUID;
            _args[1] = CustomersUidArray;
            _args[2] = NumRecords;
            _args[3] = StartingIndex;
            _args[4] = ModifiedSince;
            _args[5] = SyncStartTime;
            _args[6] = key;
            return base.BeginInvoke("syncDownloadOpResultsDetailsData", _args, callback, asyncState);
        }

        /// <summary>
        /// Casts the reply to byte[].
        /// </summary>
        public byte[] EndsyncDownloadOpResultsDetailsData(System.IAsyncResult result) {
            object[] _args = new object[0];
            return ((byte[])(base.EndInvoke("syncDownloadOpResultsDetailsData", _args, result)));
        }
    }
}
