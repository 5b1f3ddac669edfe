/*
 * Declares sync-layer types. These are an enum of data groups to update, an ordered list of sync
 * bookmarks, the kinds of sync, a file upload contract that reports progress through an event, and
 * status strings for a sync result.
 */
#region usings


#endregion

namespace Core.SAL
{
    public enum DataToUpdate
    {
        /// <summary>
        /// Values are set explicitly from 0 to 6, so reordering the members does not renumber them.
        /// </summary>
        Client_Data = 0,
        Item_Data = 1,
        Location_Data = 2,
        Category_Data = 3,
        Operation_Data = 4,
        OperationsOnItems_Data = 5,
        OpResults_Data = 6
    }

    public interface IFileUploader
    {
        long GetFileSize(string path);
        event UpdateManager.UploadArchiveAttachmentProgressUpdated OnFileUploadProgressUpdated;
        bool UploadFile(string path, string filename);
    }

    public enum SyncBookmark
    {
        /// <summary>
        /// None comes first and so equals 0, the default of an unset SyncBookmark. Later members
        /// are numbered implicitly, so inserting one shifts every value after it.
        /// </summary>
        None,
        ClientData,
        Clients,
        ClientsCustomers,
        ClientsContacts,
        Items,
        ItemsAttributes,
        ChipsOnItems,
        ItemsFiles,
        Files,
        Locations,
        Categories,
        CategoriesAttributes,
        Attributes,
        AttributesDropDowns,
        CatsAttribsPrefills,
        CatsAttribsPrefillsDetails,
        CategoriesClientsDefaults,
        PrefillsFiles,
        CategoryAttributesClientsVisibility,
        Model,
        Operations,
        MpfAssociations,
        OperationsTasks,
        Tasks,
        TasksDropDowns,
        Comments,
        OperationsOnItems,
        SchedulesDetails,
        PartialCompletedOps,
        OpResults,
        OpResultsDetails,
        OpResultsFiles
    }

    /// <summary>
    /// Encapsulates the various types of syncronization categoes available
    /// </summary>
    public enum UpdateType
    {
        SeedData,
        FullSync,
        PartialSync,
    }

    public struct SyncResult
    {
        public const string Starting = "Starting";
        public const string SuccessfulFinish = "Completed Successfully";
        public const string FailedFinished = "Completed with errors";
    }
}
