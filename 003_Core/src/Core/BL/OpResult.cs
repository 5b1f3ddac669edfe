/*
 * Defines plain data records for operation results, their per-task details and files, history
 * copies of both, prefill files, provinces or states, reorder emails and schedule details, each
 * usable as a local table row and as an XML element. Every property carries an XmlElement
 * attribute with an explicit element name, and string and key columns carry MaxLength and
 * PrimaryKey attributes from Core.DL.SQLite. The classes hold no logic: apart from the OpResult
 * and OpResultFile constructors setting RequiresUpload, every value is set by callers. The
 * OpResultsGUID column appears in OpResult, OpResultDetail, OpResultDetailHistory, OpResultFile
 * and OpResultHistory.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    /// <summary>
    /// One operation result row, keyed by the string OpResultsGUID, unlike the detail and file
    /// rows, which use Int32 keys.
    /// </summary>
    public class OpResult
    {
        /// <summary>
        /// XmlSerializer also runs this public parameterless constructor before reading elements,
        /// so a deserialized OpResult whose XML has a RequiresUpload element takes that value,
        /// while one without the element keeps true.
        /// </summary>
        public OpResult()
        {
            //because the worker pattern (where we wait until there is internet before we sync) was originally used
            //itemOpRes was accidentally defaulted as requiresupload = true when it was created.  later if system was down, it never sent up
            RequiresUpload = true;
        }
        /// <summary>
        /// Thirty-six characters is the length of Guid.ToString() with hyphens. The explicit
        /// element names here and below keep the XML unchanged if a property is renamed, so
        /// renaming the string inside an attribute changes the wire format.
        /// </summary>
        [MaxLength(36), PrimaryKey]
        [XmlElementAttribute("OpResultsGUID")]
        public String OpResultsGUID { get; set; }
        [MaxLength(36)]
        [XmlElementAttribute("MultiItemOpGUID")]
        public String MultiItemOpGUID { get; set; }
        [MaxLength(36)]
        [XmlElementAttribute("MasterFormOpResultsGUID")]
        public String MasterFormOpResultsGUID { get; set; }
        /// <summary>
        /// OperationID, ItemUID and EmployeeID are non-nullable, so an unset value reads and
        /// serializes as 0, not as absent.
        /// </summary>
        [XmlElementAttribute("OperationID")]
        public Int32 OperationID { get; set; }
        [XmlElementAttribute("ItemUID")]
        public Int32 ItemUID { get; set; }
        [XmlElementAttribute("EmployeeID")]
        public Int32 EmployeeID { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("ReaderID")]
        public String ReaderID { get; set; }
        /// <summary>
        /// Nullable ids, unlike the Int32 ones above, can hold no value, which stays distinct from
        /// 0.
        /// </summary>
        [XmlElementAttribute("WorkOrderID")]
        public Int32? WorkOrderID { get; set; }
        [XmlElementAttribute("InspectedLocationID")]
        public Int32? InspectedLocationID { get; set; }
        [XmlElementAttribute("InspectedOwnerClientUID")]
        public Int32? InspectedOwnerClientUID { get; set; }
        [XmlElementAttribute("EnteredByEmployeeID")]
        public Int32? EnteredByEmployeeID { get; set; }
        [XmlElementAttribute("SchedulesDetailsID")]
        public Int32? SchedulesDetailsID { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Image1FileName")]
        public String Image1FileName { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Attachment1FileName")]
        public String Attachment1FileName { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Attachment2FileName")]
        public String Attachment2FileName { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("RefNum")]
        public String RefNum { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("CustRefNum")]
        public String CustRefNum { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("CertRefNum")]
        public String CertRefNum { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("OperationResult")]
        public String OperationResult { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("InspectionInstruction")]
        public String InspectionInstruction { get; set; }
        [XmlElementAttribute("GenerateWorkOrder")]
        public Boolean? GenerateWorkOrder { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Comment")]
        public String Comment { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("AlertNote")]
        public String AlertNote { get; set; }
        [XmlElementAttribute("EnteredDate")]
        public DateTime? EnteredDate { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a result never given a completion time holds
        /// DateTime.MinValue (0001-01-01) and is still stored and serialized; EnteredDate above
        /// stays null instead.
        /// </summary>
        [XmlElementAttribute("CompletedDate")]
        public DateTime CompletedDate { get; set; }//not nullable in server
        /// <summary>
        /// A DateTime carries no offset of its own, so this text must be copied along with
        /// CompletedDate or that information is lost.
        /// </summary>
        [MaxLength(6)]
        [XmlElementAttribute("CompletedDateOffset")]
        public String CompletedDateOffset { get; set; }
        [MaxLength(10)]
        [XmlElementAttribute("ScheduleCompletedDate")]
        public String ScheduleCompletedDate { get; set; } //sent only
        [MaxLength(50)]
        [XmlElementAttribute("RentalType")]
        public String RentalType { get; set; }
        /// <summary>
        /// Nothing here derives one rental time from the other; setting RentalEventDateTime leaves
        /// RentalEventDateTimeUniversal null until a caller sets it too.
        /// </summary>
        [XmlElementAttribute("RentalEventDateTime")]
        public DateTime? RentalEventDateTime { get; set; }
        [XmlElementAttribute("RentalEventDateTimeUniversal")]
        public DateTime? RentalEventDateTimeUniversal { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        /// <summary>
        /// Limited to a single character by MaxLength(1).
        /// </summary>
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public String Status { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("MasterFormAlias")]
        public String MasterFormAlias { get; set; }
        [XmlElementAttribute("RequiresUpload")]
        public Boolean RequiresUpload { get; set; }
        [MaxLength(25)]
        [XmlElementAttribute("GpsCoordinates")]
        public String GpsCoordinates { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("ItemGUID")]
        public String ItemGUID { get; set; }
    }

    /// <summary>
    /// Per-task entry sharing the OpResultsGUID column with OpResult and keyed by an Int32
    /// OpResultsDetailsID. Its empty constructor sets nothing, so RequiresUpload starts false here,
    /// unlike in OpResult and OpResultFile.
    /// </summary>
    public class OpResultDetail
    {
        [XmlElementAttribute("OpResultsDetailsID"), PrimaryKey]
        public Int32 OpResultsDetailsID { get; set; }
        [MaxLength(36)]
        [XmlElementAttribute("OpResultsGUID")]
        public String OpResultsGUID { get; set; }
        [XmlElementAttribute("TaskID")]
        public Int32 TaskID { get; set; }
        [XmlElementAttribute("TaskSortOrder")]
        public Int32? TaskSortOrder { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Data")]
        public String Data { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Comment")]
        public String Comment { get; set; }
        /// <summary>
        /// As with OpResult.CompletedDate, an unset RecordedDate is DateTime.MinValue rather than
        /// null.
        /// </summary>
        [XmlElementAttribute("RecordedDate")]
        public DateTime RecordedDate { get; set; }//not nullable in server
        [MaxLength(6)]
        [XmlElementAttribute("RecordedDateOffset")]
        public String RecordedDateOffset { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public String Status { get; set; }
        [XmlElementAttribute("RequiresUpload")]
        public Boolean RequiresUpload { get; set; }

        public OpResultDetail() { }
    }

    /// <summary>
    /// Matches OpResultDetail column for column except that it has no RequiresUpload and adds
    /// FirstRecord, so copying a detail into it drops the upload flag.
    /// </summary>
    public class OpResultDetailHistory
    {
        [XmlElementAttribute("OpResultsDetailsID"), PrimaryKey]
        public Int32 OpResultsDetailsID { get; set; }
        [MaxLength(36)]
        [XmlElementAttribute("OpResultsGUID")]
        public String OpResultsGUID { get; set; }
        [XmlElementAttribute("TaskID")]
        public Int32 TaskID { get; set; }
        [XmlElementAttribute("TaskSortOrder")]
        public Int32? TaskSortOrder { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Data")]
        public String Data { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Comment")]
        public String Comment { get; set; }
        [XmlElementAttribute("RecordedDate")]
        public DateTime RecordedDate { get; set; }//not nullable in server
        [MaxLength(6)]
        [XmlElementAttribute("RecordedDateOffset")]
        public String RecordedDateOffset { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public String Status { get; set; }
        /// <summary>
        /// Nullable, so it has three states: true, false, or no value; code testing it must handle
        /// null separately from false.
        /// </summary>
        [XmlElementAttribute("FirstRecord")]
        public Boolean? FirstRecord { get; set; }

        public OpResultDetailHistory() { }
    }

    /// <summary>
    /// Pairs a FileGUID with an OpResultsGUID under an Int32 key.
    /// </summary>
    public class OpResultFile
    {
        /// <summary>
        /// Same default as OpResult: new or deserialized file rows start with RequiresUpload true
        /// unless the XML or a caller sets false.
        /// </summary>
        public OpResultFile()
        {
            //because the worker pattern (where we wait until there is internet before we sync) was originally used
            //itemOpFile was accidentally defaulted as requiresupload = true when it was created.  later if system was down, it never sent up
            RequiresUpload = true;
        }
        [XmlElementAttribute("OpResultsFilesID"), PrimaryKey]
        public Int32 OpResultsFilesID { get; set; }
        [MaxLength(36)]
        [XmlElementAttribute("OpResultsGUID")]
        public String OpResultsGUID { get; set; }
        [MaxLength(36)]
        [XmlElementAttribute("FileGUID")]
        public String FileGUID { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public String Status { get; set; }
        [XmlElementAttribute("TaskID")]
        public Int32? TaskID { get; set; } //sent only

        [XmlElementAttribute("RequiresUpload")]
        public Boolean RequiresUpload { get; set; } //sent only
    }

    /// <summary>
    /// Close to OpResult, with differences a copy between them must handle: the three file-name
    /// properties and their XML elements use a lower-case n (Image1Filename, not Image1FileName),
    /// and XML element names are case-sensitive, so XML written from OpResult does not fill them;
    /// CompletedDate is nullable; MasterFormOpResultsGUID, MasterFormAlias, RequiresUpload and
    /// ItemGUID are absent; ModifiedByEmployeeID, Offset, ModifiedDate_Old_removeme and FirstRecord
    /// are added.
    /// </summary>
    public class OpResultHistory
    {
        [MaxLength(36), PrimaryKey]
        [XmlElementAttribute("OpResultsGUID")]
        public String OpResultsGUID { get; set; }
        [MaxLength(36)]
        [XmlElementAttribute("MultiItemOpGUID")]
        public String MultiItemOpGUID { get; set; }
        [XmlElementAttribute("OperationID")]
        public Int32 OperationID { get; set; }
        [XmlElementAttribute("ItemUID")]
        public Int32 ItemUID { get; set; }
        [XmlElementAttribute("EmployeeID")]
        public Int32 EmployeeID { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("ReaderID")]
        public String ReaderID { get; set; }
        [XmlElementAttribute("WorkOrderID")]
        public Int32? WorkOrderID { get; set; }
        [XmlElementAttribute("InspectedLocationID")]
        public Int32? InspectedLocationID { get; set; }
        [XmlElementAttribute("InspectedOwnerClientUID")]
        public Int32? InspectedOwnerClientUID { get; set; }
        [XmlElementAttribute("EnteredByEmployeeID")]
        public Int32? EnteredByEmployeeID { get; set; }
        [XmlElementAttribute("SchedulesDetailsID")]
        public Int32? SchedulesDetailsID { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Image1Filename")]
        public String Image1Filename { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Attachment1Filename")]
        public String Attachment1Filename { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Attachment2Filename")]
        public String Attachment2Filename { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("RefNum")]
        public String RefNum { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("CustRefNum")]
        public String CustRefNum { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("CertRefNum")]
        public String CertRefNum { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("OperationResult")]
        public String OperationResult { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("InspectionInstruction")]
        public String InspectionInstruction { get; set; }
        [XmlElementAttribute("GenerateWorkOrder")]
        public Boolean? GenerateWorkOrder { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("Comment")]
        public String Comment { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("AlertNote")]
        public String AlertNote { get; set; }
        [XmlElementAttribute("EnteredDate")]
        public DateTime? EnteredDate { get; set; }
        /// <summary>
        /// Nullable here but not in OpResult, so copying a history row back into an OpResult needs
        /// a value chosen for null.
        /// </summary>
        [XmlElementAttribute("CompletedDate")]
        public DateTime? CompletedDate { get; set; }
        [MaxLength(6)]
        [XmlElementAttribute("CompletedDateOffset")]
        public String CompletedDateOffset { get; set; }
        [MaxLength(10)]
        [XmlElementAttribute("ScheduleCompletedDate")]
        public String ScheduleCompletedDate { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("RentalType")]
        public String RentalType { get; set; }
        [XmlElementAttribute("RentalEventDateTime")]
        public DateTime? RentalEventDateTime { get; set; }
        [XmlElementAttribute("RentalEventDateTimeUniversal")]
        public DateTime? RentalEventDateTimeUniversal { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }//date is a sqlite keyword...
        [MaxLength(50)]
        [XmlElementAttribute("ModifiedDate_Old_removeme")]
        public String ModifiedDate_Old_removeme { get; set; }//ModifiedDate is used in the upsert timestamp col.  Used for temp serialize for delete server call
        [XmlElementAttribute("ModifiedByEmployeeID")]
        public Int32? ModifiedByEmployeeID { get; set; }
        /// <summary>
        /// A second offset column beside CompletedDateOffset; nothing in this class ties it to a
        /// particular date field.
        /// </summary>
        [MaxLength(6)]
        [XmlElementAttribute("Offset")]
        public String Offset { get; set; }
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public String Status { get; set; }
        [MaxLength(25)]
        [XmlElementAttribute("GpsCoordinates")]
        public String GpsCoordinates { get; set; }
        /// <summary>
        /// Same three-state nullable flag as OpResultDetailHistory.FirstRecord.
        /// </summary>
        [XmlElementAttribute("FirstRecord")]
        public Boolean? FirstRecord { get; set; }
    }

    /// <summary>
    /// Links a FileGUID to an Int32 CatsAttribsPrefillsID. This FileGUID allows 50 characters,
    /// wider than the 36 of OpResultFile.FileGUID, so a value from here may not fit that column.
    /// </summary>
    public class PrefillsFiles
    {
        [XmlElementAttribute("PrefillsFilesID"), PrimaryKey]
        public Int32 PrefillsFilesID { get; set; }
        [XmlElementAttribute("CatsAttribsPrefillsID")]
        public Int32 CatsAttribsPrefillsID { get; set; }
        [MaxLength(50)]
        [XmlElementAttribute("FileGUID")]
        public String FileGUID { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public String Status { get; set; }
        [XmlElementAttribute("RequiresUpload")]
        public Boolean RequiresUpload { get; set; }
    }

    /// <summary>
    /// Keyed by the ProvState string (up to 50 characters) rather than a number. SortOrder is a
    /// non-nullable Int32, so rows never given one all sort at 0 and tie.
    /// </summary>
    public class ProvinceState
    {
        [MaxLength(50), PrimaryKey]
        [XmlElementAttribute("ProvState")]
        public String ProvState { get; set; }
        [MaxLength(250)]
        [XmlElementAttribute("LongDescription")]
        public String LongDescription { get; set; }
        /// <summary>
        /// CountryCode allows two characters.
        /// </summary>
        [MaxLength(2)]
        [XmlElementAttribute("CountryCode")]
        public String CountryCode { get; set; }
        [XmlElementAttribute("SortOrder")]
        public Int32 SortOrder { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public String Status { get; set; }
        [XmlElementAttribute("RequiresUpload")]
        public Boolean RequiresUpload { get; set; }
    }

    /// <summary>
    /// The C# aliases int, string and bool used here are the same types as Int32, String and
    /// Boolean in the other classes. Only SenderEmail and Status carry MaxLength; RecipientEmails,
    /// EmailSubject, EmailBody and EmailFileGUIDs have no length attribute.
    /// </summary>
    public class ReOrderEmail
    {
        [XmlElementAttribute("ReOrderEmailID")]
        [PrimaryKey]
        public int ReOrderEmailID { get; set; }
        [XmlElementAttribute("CategoryID")]
        public int CategoryID { get; set; }
        /// <summary>
        /// PrefillID and ItemUID are nullable, so either can be absent, while CategoryID is always
        /// present and defaults to 0.
        /// </summary>
        [XmlElementAttribute("PrefillID")]
        public int? PrefillID { get; set; }
        [XmlElementAttribute("ItemUID")]
        public int? ItemUID { get; set; }
        [XmlElementAttribute("Quantity")]
        public int Quantity { get; set; }
        [MaxLength(256)]
        [XmlElementAttribute("SenderEmail")]
        public string SenderEmail { get; set; }
        [XmlElementAttribute("SenderClientUID")]
        public int SenderClientUID { get; set; }
        /// <summary>
        /// A single string, so more than one recipient has to share this one value.
        /// </summary>
        [XmlElementAttribute("RecipientEmails")]
        public string RecipientEmails { get; set; }
        [XmlElementAttribute("RecipientClientUID")]
        public int RecipientClientUID { get; set; }
        [XmlElementAttribute("EmailSubject")]
        public string EmailSubject { get; set; }
        [XmlElementAttribute("EmailBody")]
        public string EmailBody { get; set; }
        [XmlElementAttribute("EmailFileGUIDs")]
        public string EmailFileGUIDs { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public string Status { get; set; }
        /// <summary>
        /// Non-nullable like ModifiedDate, so an order created without a date holds
        /// DateTime.MinValue.
        /// </summary>
        [XmlElementAttribute("OrderDate")]
        public DateTime OrderDate { get; set; }
        /// <summary>
        /// HasBeenViewed and RequiresUpload default to false, and BatchNumber below defaults to 0,
        /// since nothing in this class sets them.
        /// </summary>
        [XmlElementAttribute("HasBeenViewed")]
        public bool HasBeenViewed { get; set; }
        [XmlElementAttribute("RequiresUpload")]
        public bool RequiresUpload { get; set; }
        [XmlElementAttribute("BatchNumber")]
        public int BatchNumber { get; set; }
    }

    /// <summary>
    /// Schedule entry keyed by an Int32 SchedulesDetailsID. Completed, Closed, ScheduleDisabled and
    /// RequiresUpload are non-nullable and start false. The date columns are nullable, so a detail
    /// can carry no next, overdue, valid-until or last-completed date.
    /// </summary>
    public class SchedulesDetails
    {
        [XmlElementAttribute("SchedulesDetailsID"), PrimaryKey]
        public Int32 SchedulesDetailsID { get; set; }
        [XmlElementAttribute("ScheduleID")]
        public Int32? ScheduleID { get; set; }
        /// <summary>
        /// Stored as a string of up to 50 characters, not an Int32.
        /// </summary>
        [MaxLength(50)]
        [XmlElementAttribute("ScheduleStatusID")]
        public String ScheduleStatusID { get; set; }
        [XmlElementAttribute("Completed")]
        public Boolean Completed { get; set; }
        [XmlElementAttribute("Closed")]
        public Boolean Closed { get; set; }
        [XmlElementAttribute("ValidUntilDate")]
        public DateTime? ValidUntilDate { get; set; }
        [XmlElementAttribute("NextScheduleDate")]
        public DateTime? NextScheduleDate { get; set; }
        [XmlElementAttribute("OverDueDate")]
        public DateTime? OverDueDate { get; set; }
        [XmlElementAttribute("LastCompletedDate")]
        public DateTime? LastCompletedDate { get; set; }
        [XmlElementAttribute("ScheduleDisabled")]
        public Boolean ScheduleDisabled { get; set; }
        [XmlElementAttribute("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElementAttribute("Status")]
        public String Status { get; set; }
        /// <summary>
        /// Nullable, so a detail can exist with no value for OperationsOnItemsID.
        /// </summary>
        [XmlElementAttribute("OperationsOnItemsID")]
        public Int32? OperationsOnItemsID { get; set; }
        [XmlElementAttribute("RequiresUpload")]
        public Boolean RequiresUpload { get; set; }
    }
}
