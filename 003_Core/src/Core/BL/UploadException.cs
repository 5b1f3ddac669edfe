/*
 * Exception for upload failures that extends SyncException with identifiers for the sync, item,
 * chip and asset involved, plus a set of fixed failure messages.
 */
namespace Core.BL
{
    public class UploadException : SyncException
    {
        public string SyncID { get; set; }
        public int ItemUID { get; set; }
        public string ChipID { get; set; }
        public string AssetNumber { get; set; }

        /// <summary>
        /// Passes the text to SyncException as its message; the four identifying properties are not
        /// set here and stay null or zero until assigned.
        /// </summary>
        public UploadException(string UploadError)
            : base(UploadError)
        {

        }

        /// <summary>
        /// Fixed message texts for upload failures; ERROR_LOG_APPENDED directs the user to the
        /// error log.
        /// </summary>
        public static class UploadError
        {
            public const string SUBFORM_EXISTS = "Sub Form already exists for this MasterForm";
            public const string COMPLETEDFORM_EXCEPTION = "The Server encountered an error saving the form.";
            public const string ITEM_NOT_CREATED_DUP_CHIP = "The Asset was not created due to the ChipID already in use on another Asset.";
            public const string ITEM_NOT_CREATED_DUP_ASSETNUMBER = "The Asset was not created - the Asset# is already in use.";
            public const string ITEM_NOT_CREATED_INVALIDCHIPID = "The Asset was not created - there was a problem validating the ChipID.";
            public const string ERROR_LOG_APPENDED = "Upload encounted errors. Please check the ErrorLog.";
        }
    }
}
