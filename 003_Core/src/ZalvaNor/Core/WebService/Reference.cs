#pragma warning disable 1591

namespace ZalvaNor.Core.WebService {
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class MobileWebServiceClient : System.ServiceModel.ClientBase<ZalvaNor.Core.WebService.MobileWebService>, ZalvaNor.Core.WebService.MobileWebService {
        private BeginOperationDelegate onBeginisConnectedDelegate;
        
        private EndOperationDelegate onEndisConnectedDelegate;
        
        private System.Threading.SendOrPostCallback onisConnectedCompletedDelegate;
        
        private BeginOperationDelegate onBegingetThumbnailFileStreamDelegate;
        
        private EndOperationDelegate onEndgetThumbnailFileStreamDelegate;
        
        private System.Threading.SendOrPostCallback ongetThumbnailFileStreamCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetSecurityValueFromKeyDelegate;
        
        private EndOperationDelegate onEndGetSecurityValueFromKeyDelegate;
        
        private System.Threading.SendOrPostCallback onGetSecurityValueFromKeyCompletedDelegate;
        
        private BeginOperationDelegate onBegingetSignatureImageDelegate;
        
        private EndOperationDelegate onEndgetSignatureImageDelegate;
        
        private System.Threading.SendOrPostCallback ongetSignatureImageCompletedDelegate;
        
        private BeginOperationDelegate onBegingetEmployeeByUsernameAndClientUIDDelegate;
        
        private EndOperationDelegate onEndgetEmployeeByUsernameAndClientUIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetEmployeeByUsernameAndClientUIDCompletedDelegate;
        
        private BeginOperationDelegate onBegingetAttributesByAttributeIDDelegate;
        
        private EndOperationDelegate onEndgetAttributesByAttributeIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetAttributesByAttributeIDCompletedDelegate;
        
        private BeginOperationDelegate onBeginprocessItemReorderDelegate;
        
        private EndOperationDelegate onEndprocessItemReorderDelegate;
        
        private System.Threading.SendOrPostCallback onprocessItemReorderCompletedDelegate;
        
        private BeginOperationDelegate onBegingetClientsByClientUIDDelegate;
        
        private EndOperationDelegate onEndgetClientsByClientUIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetClientsByClientUIDCompletedDelegate;
        
        private BeginOperationDelegate onBegingetEmployeesByEmployeeIDsDelegate;
        
        private EndOperationDelegate onEndgetEmployeesByEmployeeIDsDelegate;
        
        private System.Threading.SendOrPostCallback ongetEmployeesByEmployeeIDsCompletedDelegate;
        
        private BeginOperationDelegate onBegingetLocationsByLocationIDDelegate;
        
        private EndOperationDelegate onEndgetLocationsByLocationIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetLocationsByLocationIDCompletedDelegate;
        
        private BeginOperationDelegate onBegingetCategoriesByCategoryIDsDelegate;
        
        private EndOperationDelegate onEndgetCategoriesByCategoryIDsDelegate;
        
        private System.Threading.SendOrPostCallback ongetCategoriesByCategoryIDsCompletedDelegate;
        
        private BeginOperationDelegate onBegingetOpsOnItemsByItemUIDsDelegate;
        
        private EndOperationDelegate onEndgetOpsOnItemsByItemUIDsDelegate;
        
        private System.Threading.SendOrPostCallback ongetOpsOnItemsByItemUIDsCompletedDelegate;
        
        private BeginOperationDelegate onBegingetItemsAttributesByItemUIDsDelegate;
        
        private EndOperationDelegate onEndgetItemsAttributesByItemUIDsDelegate;
        
        private System.Threading.SendOrPostCallback ongetItemsAttributesByItemUIDsCompletedDelegate;
        
        private BeginOperationDelegate onBegingetChipsOnItemsByItemUIDsDelegate;
        
        private EndOperationDelegate onEndgetChipsOnItemsByItemUIDsDelegate;
        
        private System.Threading.SendOrPostCallback ongetChipsOnItemsByItemUIDsCompletedDelegate;
        
        private BeginOperationDelegate onBegingetItemsbyItemUIDsDelegate;
        
        private EndOperationDelegate onEndgetItemsbyItemUIDsDelegate;
        
        private System.Threading.SendOrPostCallback ongetItemsbyItemUIDsCompletedDelegate;
        
        private BeginOperationDelegate onBeginDiscardCasSecurityDelegate;
        
        private EndOperationDelegate onEndDiscardCasSecurityDelegate;
        
        private System.Threading.SendOrPostCallback onDiscardCasSecurityCompletedDelegate;
        
        private BeginOperationDelegate onBegingetItemUidsByCasGroupDelegate;
        
        private EndOperationDelegate onEndgetItemUidsByCasGroupDelegate;
        
        private System.Threading.SendOrPostCallback ongetItemUidsByCasGroupCompletedDelegate;
        
        private BeginOperationDelegate onBegincanConnectToWebServiceDelegate;
        
        private EndOperationDelegate onEndcanConnectToWebServiceDelegate;
        
        private System.Threading.SendOrPostCallback oncanConnectToWebServiceCompletedDelegate;
        
        private BeginOperationDelegate onBeginsaveUploadDataForRecoveryDelegate;
        
        private EndOperationDelegate onEndsaveUploadDataForRecoveryDelegate;
        
        private System.Threading.SendOrPostCallback onsaveUploadDataForRecoveryCompletedDelegate;
        
        private BeginOperationDelegate onBeginuploadCompressedArchiveDataDelegate;
        
        private EndOperationDelegate onEnduploadCompressedArchiveDataDelegate;
        
        private System.Threading.SendOrPostCallback onuploadCompressedArchiveDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginlogErrorFileDelegate;
        
        private EndOperationDelegate onEndlogErrorFileDelegate;
        
        private System.Threading.SendOrPostCallback onlogErrorFileCompletedDelegate;
        
        private BeginOperationDelegate onBegingetFormsInProgressDelegate;
        
        private EndOperationDelegate onEndgetFormsInProgressDelegate;
        
        private System.Threading.SendOrPostCallback ongetFormsInProgressCompletedDelegate;
        
        private BeginOperationDelegate onBegingetDataDelegate;
        
        private EndOperationDelegate onEndgetDataDelegate;
        
        private System.Threading.SendOrPostCallback ongetDataCompletedDelegate;
        
        private BeginOperationDelegate onBegingetOnDemandItemDataDelegate;
        
        private EndOperationDelegate onEndgetOnDemandItemDataDelegate;
        
        private System.Threading.SendOrPostCallback ongetOnDemandItemDataCompletedDelegate;
        
        private BeginOperationDelegate onBegingetOperationByOperationIDDelegate;
        
        private EndOperationDelegate onEndgetOperationByOperationIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetOperationByOperationIDCompletedDelegate;
        
        private BeginOperationDelegate onBegingetOperationTasksByOperationIDDelegate;
        
        private EndOperationDelegate onEndgetOperationTasksByOperationIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetOperationTasksByOperationIDCompletedDelegate;
        
        private BeginOperationDelegate onBegingetTasksByTaskIDsDelegate;
        
        private EndOperationDelegate onEndgetTasksByTaskIDsDelegate;
        
        private System.Threading.SendOrPostCallback ongetTasksByTaskIDsCompletedDelegate;
        
        private BeginOperationDelegate onBegingetOpResultsByItemUIDDelegate;
        
        private EndOperationDelegate onEndgetOpResultsByItemUIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetOpResultsByItemUIDCompletedDelegate;
        
        private BeginOperationDelegate onBegingetCompletedWorkDataByOpResultsGUIDDelegate;
        
        private EndOperationDelegate onEndgetCompletedWorkDataByOpResultsGUIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetCompletedWorkDataByOpResultsGUIDCompletedDelegate;
        
        private BeginOperationDelegate onBeginsearchItemsByItemUIDsDelegate;
        
        private EndOperationDelegate onEndsearchItemsByItemUIDsDelegate;
        
        private System.Threading.SendOrPostCallback onsearchItemsByItemUIDsCompletedDelegate;
        
        private BeginOperationDelegate onBegingetCompleteItemByItemUIDDelegate;
        
        private EndOperationDelegate onEndgetCompleteItemByItemUIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetCompleteItemByItemUIDCompletedDelegate;
        
        private BeginOperationDelegate onBegingetItemUIDbyChipIDDelegate;
        
        private EndOperationDelegate onEndgetItemUIDbyChipIDDelegate;
        
        private System.Threading.SendOrPostCallback ongetItemUIDbyChipIDCompletedDelegate;
        
        private BeginOperationDelegate onBegingetClientsCustomersDelegate;
        
        private EndOperationDelegate onEndgetClientsCustomersDelegate;
        
        private System.Threading.SendOrPostCallback ongetClientsCustomersCompletedDelegate;
        
        private BeginOperationDelegate onBegingetFileSizeDelegate;
        
        private EndOperationDelegate onEndgetFileSizeDelegate;
        
        private System.Threading.SendOrPostCallback ongetFileSizeCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadFileStreamDelegate;
        
        private EndOperationDelegate onEndsyncDownloadFileStreamDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadFileStreamCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadClientsContactsDelegate;
        
        private EndOperationDelegate onEndsyncDownloadClientsContactsDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadClientsContactsCompletedDelegate;
        
        private BeginOperationDelegate onBegingetSyncStartTimeUtcFromServerDelegate;
        
        private EndOperationDelegate onEndgetSyncStartTimeUtcFromServerDelegate;
        
        private System.Threading.SendOrPostCallback ongetSyncStartTimeUtcFromServerCompletedDelegate;
        
        private BeginOperationDelegate onBegincountRecordsForClientDataDelegate;
        
        private EndOperationDelegate onEndcountRecordsForClientDataDelegate;
        
        private System.Threading.SendOrPostCallback oncountRecordsForClientDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadClientsDelegate;
        
        private EndOperationDelegate onEndsyncDownloadClientsDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadClientsCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadClientsCustomersDelegate;
        
        private EndOperationDelegate onEndsyncDownloadClientsCustomersDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadClientsCustomersCompletedDelegate;
        
        private BeginOperationDelegate onBegincountItemsRecordsDelegate;
        
        private EndOperationDelegate onEndcountItemsRecordsDelegate;
        
        private System.Threading.SendOrPostCallback oncountItemsRecordsCompletedDelegate;
        
        private BeginOperationDelegate onBegincountItemsAttributesRecordsDelegate;
        
        private EndOperationDelegate onEndcountItemsAttributesRecordsDelegate;
        
        private System.Threading.SendOrPostCallback oncountItemsAttributesRecordsCompletedDelegate;
        
        private BeginOperationDelegate onBegincountItemsFilesRecordsDelegate;
        
        private EndOperationDelegate onEndcountItemsFilesRecordsDelegate;
        
        private System.Threading.SendOrPostCallback oncountItemsFilesRecordsCompletedDelegate;
        
        private BeginOperationDelegate onBegincountChipsOnItemsRecordsDelegate;
        
        private EndOperationDelegate onEndcountChipsOnItemsRecordsDelegate;
        
        private System.Threading.SendOrPostCallback oncountChipsOnItemsRecordsCompletedDelegate;
        
        private BeginOperationDelegate onBegincountFilesForRecordsDelegate;
        
        private EndOperationDelegate onEndcountFilesForRecordsDelegate;
        
        private System.Threading.SendOrPostCallback oncountFilesForRecordsCompletedDelegate;
        
        private BeginOperationDelegate onBegincountRecordsForItemDataDelegate;
        
        private EndOperationDelegate onEndcountRecordsForItemDataDelegate;
        
        private System.Threading.SendOrPostCallback oncountRecordsForItemDataCompletedDelegate;
        
        private BeginOperationDelegate onBegincountRecordsForLocationDataDelegate;
        
        private EndOperationDelegate onEndcountRecordsForLocationDataDelegate;
        
        private System.Threading.SendOrPostCallback oncountRecordsForLocationDataCompletedDelegate;
        
        private BeginOperationDelegate onBegincountRecordsForCategoryDataDelegate;
        
        private EndOperationDelegate onEndcountRecordsForCategoryDataDelegate;
        
        private System.Threading.SendOrPostCallback oncountRecordsForCategoryDataCompletedDelegate;
        
        private BeginOperationDelegate onBegincountRecordsForOperationDataDelegate;
        
        private EndOperationDelegate onEndcountRecordsForOperationDataDelegate;
        
        private System.Threading.SendOrPostCallback oncountRecordsForOperationDataCompletedDelegate;
        
        private BeginOperationDelegate onBegincountRecordsForOpsOnItemsDataDelegate;
        
        private EndOperationDelegate onEndcountRecordsForOpsOnItemsDataDelegate;
        
        private System.Threading.SendOrPostCallback oncountRecordsForOpsOnItemsDataCompletedDelegate;
        
        private BeginOperationDelegate onBegincountRecordsForOpResultsDataDelegate;
        
        private EndOperationDelegate onEndcountRecordsForOpResultsDataDelegate;
        
        private System.Threading.SendOrPostCallback oncountRecordsForOpResultsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadPartialCompletedOpsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadPartialCompletedOpsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadPartialCompletedOpsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadCommentsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadCommentsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadCommentsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadAttributeDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadAttributeDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadAttributeDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadAttributeDropDownDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadAttributeDropDownDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadAttributeDropDownDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadCategoriesClientsDefaultsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadCategoriesClientsDefaultsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadCategoriesClientsDefaultsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadCategoryAttributeDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadCategoryAttributeDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadCategoryAttributeDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadCategoryDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadCategoryDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadCategoryDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadCatsAttribsPrefillsDelegate;
        
        private EndOperationDelegate onEndsyncDownloadCatsAttribsPrefillsDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadCatsAttribsPrefillsCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadCatsAttribsPrefillsDetailsDelegate;
        
        private EndOperationDelegate onEndsyncDownloadCatsAttribsPrefillsDetailsDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadCatsAttribsPrefillsDetailsCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadCatsAttribsClientsVisibilityDelegate;
        
        private EndOperationDelegate onEndsyncDownloadCatsAttribsClientsVisibilityDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadCatsAttribsClientsVisibilityCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadChipsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadChipsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadChipsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadMPFAssociationsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadMPFAssociationsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadMPFAssociationsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadClientDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadClientDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadClientDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadFileDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadFileDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadFileDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadItemDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadItemDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadItemDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadItemsAttributesDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadItemsAttributesDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadItemsAttributesDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadItemsFilesDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadItemsFilesDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadItemsFilesDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadLocationsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadLocationsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadLocationsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadOperationsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadOperationsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadOperationsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadOperationsOnItemsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadOperationsOnItemsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadOperationsOnItemsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadOperationsTasksDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadOperationsTasksDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadOperationsTasksDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadOpResultsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadOpResultsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadOpResultsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadOpResultsDetailsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadOpResultsDetailsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadOpResultsDetailsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadOpResultsFilesDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadOpResultsFilesDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadOpResultsFilesDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadPrefillsFilesDelegate;
        
        private EndOperationDelegate onEndsyncDownloadPrefillsFilesDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadPrefillsFilesCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadSchedulesDetailsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadSchedulesDetailsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadSchedulesDetailsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadTasksDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadTasksDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadTasksDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadTasksDropDownsDataDelegate;
        
        private EndOperationDelegate onEndsyncDownloadTasksDropDownsDataDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadTasksDropDownsDataCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncDownloadModelsDelegate;
        
        private EndOperationDelegate onEndsyncDownloadModelsDelegate;
        
        private System.Threading.SendOrPostCallback onsyncDownloadModelsCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadChipsOnItemsHistoryDelegate;
        
        private EndOperationDelegate onEndsyncUploadChipsOnItemsHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadChipsOnItemsHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadChipsOnItemsUpdatesDelegate;
        
        private EndOperationDelegate onEndsyncUploadChipsOnItemsUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadChipsOnItemsUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadFilesDelegate;
        
        private EndOperationDelegate onEndsyncUploadFilesDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadFilesCompletedDelegate;
        
        private BeginOperationDelegate onBeginuploadDataStreamDelegate;
        
        private EndOperationDelegate onEnduploadDataStreamDelegate;
        
        private System.Threading.SendOrPostCallback onuploadDataStreamCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadItemAttributesDelegate;
        
        private EndOperationDelegate onEndsyncUploadItemAttributesDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadItemAttributesCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadItemNewDelegate;
        
        private EndOperationDelegate onEndsyncUploadItemNewDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadItemNewCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadItemsAttributesHistoryDelegate;
        
        private EndOperationDelegate onEndsyncUploadItemsAttributesHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadItemsAttributesHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadItemsFilesNewDelegate;
        
        private EndOperationDelegate onEndsyncUploadItemsFilesNewDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadItemsFilesNewCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadItemsHistoryDelegate;
        
        private EndOperationDelegate onEndsyncUploadItemsHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadItemsHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadItemUpdatesDelegate;
        
        private EndOperationDelegate onEndsyncUploadItemUpdatesDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadItemUpdatesCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadLocationDelegate;
        
        private EndOperationDelegate onEndsyncUploadLocationDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadLocationCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadOpResultsDelegate;
        
        private EndOperationDelegate onEndsyncUploadOpResultsDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadOpResultsCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadOpResultsDetailsHistoryDelegate;
        
        private EndOperationDelegate onEndsyncUploadOpResultsDetailsHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadOpResultsDetailsHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBeginsyncUploadOpResultHistoryDelegate;
        
        private EndOperationDelegate onEndsyncUploadOpResultHistoryDelegate;
        
        private System.Threading.SendOrPostCallback onsyncUploadOpResultHistoryCompletedDelegate;
        
        private BeginOperationDelegate onBegindeleteRedundantUTIsDelegate;
        
        private EndOperationDelegate onEnddeleteRedundantUTIsDelegate;
        
        private System.Threading.SendOrPostCallback ondeleteRedundantUTIsCompletedDelegate;
        
        private BeginOperationDelegate onBeginNew_Core_Functions_TestingDelegate;
        
        private EndOperationDelegate onEndNew_Core_Functions_TestingDelegate;
        
        private System.Threading.SendOrPostCallback onNew_Core_Functions_TestingCompletedDelegate;
        
        private BeginOperationDelegate onBeginOpenDelegate;
        
        private EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private BeginOperationDelegate onBeginCloseDelegate;
        
        private EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
    }
}
#pragma warning restore 1591
