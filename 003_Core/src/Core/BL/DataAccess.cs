/*
 * Describes database objects as read-only metadata records that a data-access layer can consume
 * through the ITableDefinitions interface. Each class reports whether it maps a stored procedure
 * or a table or view, its column names, its input parameter names, its key columns, the object's
 * name and an identity flag. No class holds state. Every array getter builds a new array on each
 * call by splitting a fixed comma-separated string on ',', so a caller can change the returned
 * array without affecting later calls. The order of names in each string is the order of the
 * elements in the returned array.
 */
using System;

namespace Core.BL
{
    /// <summary>
    /// Maps a paged stored procedure. Its parameters include NumRecordsToGet and StartingIndex, and
    /// its result rows carry a rowNum column that is also part of the key. Table-type classes in
    /// this file take no parameters; every StoredProcedure-type class returns a parameter array
    /// instead.
    /// </summary>
    internal class procMobileSyncOperationsOnItems : ITableDefinitions
    {
        /// <summary>
        /// This value marks the class as a stored procedure rather than a table. It sits alongside
        /// the non-null Parameters array below, which is the pattern followed by every
        /// StoredProcedure-type class here.
        /// </summary>
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.StoredProcedure; } }
        /// <summary>
        /// Convert.ToString on a string returns the same text, and Convert.ToChar(",") yields the
        /// single character ','. Convert.ToChar throws FormatException for a string that is not
        /// exactly one character long, so the separator argument must stay one character. The split
        /// gives 13 names, from rowNum at index 0 to Status at index 12.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("rowNum,OperationsOnItemsID,OperationID,ItemUID,WorkOrderID,SchedulesID,SchedulesDetailsID,ScheduleLastCompletedDate,ScheduleDueDate,ScheduleCurrentStatus,ScheduleDisabled,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// Only parameter names are listed; this class carries no types or values for them. Five
        /// names result, in this order, starting with ClientUID and ending with SyncStartTime.
        /// </summary>
        public string[] Parameters { get { return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// The key is composite. Splitting "rowNum,OperationsOnItemsID" gives the two-element array
        /// {"rowNum", "OperationsOnItemsID"}, and both names also appear in Fields.
        /// </summary>
        public string[] PrimaryKeys { get { return Convert.ToString("rowNum,OperationsOnItemsID").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// The object name equals the class name; both are spelled the same way in every class of
        /// this file.
        /// </summary>
        public string Table { get { return "procMobileSyncOperationsOnItems"; } }
        /// <summary>
        /// Every class in this file returns false here.
        /// </summary>
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Unlike procMobileSyncOpResults, this procedure takes no paging parameters and no
    /// CustomersUIDs. Its fields have no rowNum, so its key is the single OpResultsGUID column.
    /// </summary>
    internal class procMobileSyncPartialOpResults : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.StoredProcedure; } }
        /// <summary>
        /// The split yields 33 names. These are the procMobileSyncOpResults fields without the
        /// leading rowNum and without the trailing MasterFormAlias, in the same order.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("OpResultsGUID,MultiItemOpGUID,OperationID,ItemUID,EmployeeID,ReaderID,WorkOrderID,InspectedLocationID,InspectedOwnerClientUID,EnteredByEmployeeID,SchedulesDetailsID,Image1Filename,Attachment1Filename,Attachment2Filename,RefNum,CustRefNum,CertRefNum,OperationResult,InspectionInstruction,GenerateWorkOrder,Comment,AlertNote,EnteredDate,CompletedDate,CompletedDateOffset,ScheduleCompletedDate,RentalType,RentalEventDateTime,RentalEventDateTimeUniversal,ModifiedDate,Offset,Status,MasterFormOpResultsGUID").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// Three parameters: the client, the modified-since cutoff and the sync start time. There
        /// is no StartingIndex or NumRecordsToGet.
        /// </summary>
        public string[] Parameters { get { return Convert.ToString("ClientUID,ModifiedSince,SyncStartTime").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// A single-column key. The one-token string splits to a one-element array, because Split
        /// on a string without ',' returns the whole string as its only element.
        /// </summary>
        public string[] PrimaryKeys { get { return Convert.ToString("OpResultsGUID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "procMobileSyncPartialOpResults"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// The paged counterpart of procMobileSyncPartialOpResults. It adds rowNum and MasterFormAlias
    /// to the field list and CustomersUIDs and paging values to the parameters.
    /// </summary>
    internal class procMobileSyncOpResults : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.StoredProcedure; } }
        /// <summary>
        /// The split gives 35 names. rowNum is at index 0, OpResultsGUID at index 1, and
        /// MasterFormAlias is last at index 34.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("rowNum,OpResultsGUID,MultiItemOpGUID,OperationID,ItemUID,EmployeeID,ReaderID,WorkOrderID,InspectedLocationID,InspectedOwnerClientUID,EnteredByEmployeeID,SchedulesDetailsID,Image1Filename,Attachment1Filename,Attachment2Filename,RefNum,CustRefNum,CertRefNum,OperationResult,InspectionInstruction,GenerateWorkOrder,Comment,AlertNote,EnteredDate,CompletedDate,CompletedDateOffset,ScheduleCompletedDate,RentalType,RentalEventDateTime,RentalEventDateTimeUniversal,ModifiedDate,Offset,Status,MasterFormOpResultsGUID,MasterFormAlias").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// Six parameters. CustomersUIDs is the second, between ClientUID and NumRecordsToGet. The
        /// same six names, in the same order, are used by the details and files procedures below.
        /// </summary>
        public string[] Parameters { get { return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// The key pairs the row number with the result GUID, in that order.
        /// </summary>
        public string[] PrimaryKeys { get { return Convert.ToString("rowNum,OpResultsGUID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "procMobileSyncOpResults"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Maps the paged procedure returning detail rows. Each row links to a result through
    /// OpResultsGUID and carries a task, its sort order, recorded data and a comment.
    /// </summary>
    internal class procMobileSyncOpResultsDetails : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.StoredProcedure; } }
        /// <summary>
        /// The split gives 11 names. OpResultsGUID is a plain field here, not part of the key.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("rowNum,OpResultsDetailsID,OpResultsGUID,TaskID,TaskSortOrder,Data,Comment,RecordedDate,RecordedDateOffset,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// This parameter list is identical to the one in procMobileSyncOpResults, so both
        /// procedures are described as taking the same inputs.
        /// </summary>
        public string[] Parameters { get { return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// The key pairs rowNum with the detail row's own ID, not with OpResultsGUID.
        /// </summary>
        public string[] PrimaryKeys { get { return Convert.ToString("rowNum,OpResultsDetailsID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "procMobileSyncOpResultsDetails"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Maps the paged procedure returning file links for results. Each row ties an OpResultsGUID to
    /// a FileGUID and, optionally by its field list, to a TaskID.
    /// </summary>
    internal class procMobileSyncOpResultsFiles : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.StoredProcedure; } }
        /// <summary>
        /// Seven names. TaskID comes last, after Status, so anything reading this array by position
        /// finds it at index 6 and finds Status at index 5.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("rowNum,OpResultsFilesID,OpResultsGUID,FileGUID,ModifiedDate,Status,TaskID").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// This uses the same six parameter names as the other paged result procedures in this
        /// file.
        /// </summary>
        public string[] Parameters { get { return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// The key pairs rowNum with OpResultsFilesID.
        /// </summary>
        public string[] PrimaryKeys { get { return Convert.ToString("rowNum,OpResultsFilesID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "procMobileSyncOpResultsFiles"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Maps a stored procedure that takes sorting and row-limit inputs plus one parameter per item
    /// column. Its field list joins item columns with chip link columns.
    /// </summary>
    internal class procOrphanedItems : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.StoredProcedure; } }
        /// <summary>
        /// Split keeps every token, so names that occur more than once in this string, such as
        /// ItemUID, ModifiedDate and Status, also occur more than once in the returned array.
        /// ChipsOnItemsUID and ChipID come after NewCatID and LSIID, near the end.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("ItemUID,ParentItemUID,ParentItemValuePath,Description,AssetNumber,SerialNum,ItemSubCategoryUID,LocationID,KitID,isLocation,PeriodicCertRequired,CertStatus,LastCertDate,CertInterval,CertIntervalUnitsID,NextCertDate,CertificationSchedulesDetailsID,PeriodicInspectionRequired,InspectionStatus,LastInspectionDate,InspectionInterval,InspectionIntervalUnitsID,NextInspectionDate,InspectionSchedulesDetailsID,CreatedByReaderID,CreatedByEmployeeID,AssignedToEmployeeID,CreatedDate,CreatedDateOffset,InServiceDate,ExpiryDate,OutOfServiceDate,OwnerClientUID,ModifiedDate,Make,Model,Status,LatestCertID,LatestCertificationOpResultsGUID,LatestInspectionOpResultsGUID,RentalItem,RentalStatusID,UnavailableForRental,ItemReorderProcessed,NewCatID,LSIID,ChipsOnItemsUID,ChipID,ItemUID,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// The first four names, TopRows, SortField, SortDirection and IsDynamic, are not columns.
        /// The rest follow the item columns of Fields in the same order, ending with ChipID.
        /// ChipsOnItemsUID and the repeated trailing names are not included.
        /// </summary>
        public string[] Parameters { get { return Convert.ToString("TopRows,SortField,SortDirection,IsDynamic,ItemUID,ParentItemUID,ParentItemValuePath,Description,AssetNumber,SerialNum,ItemSubCategoryUID,LocationID,KitID,isLocation,PeriodicCertRequired,CertStatus,LastCertDate,CertInterval,CertIntervalUnitsID,NextCertDate,CertificationSchedulesDetailsID,PeriodicInspectionRequired,InspectionStatus,LastInspectionDate,InspectionInterval,InspectionIntervalUnitsID,NextInspectionDate,InspectionSchedulesDetailsID,CreatedByReaderID,CreatedByEmployeeID,AssignedToEmployeeID,CreatedDate,CreatedDateOffset,InServiceDate,ExpiryDate,OutOfServiceDate,OwnerClientUID,ModifiedDate,Make,Model,Status,LatestCertID,LatestCertificationOpResultsGUID,LatestInspectionOpResultsGUID,RentalItem,RentalStatusID,UnavailableForRental,ItemReorderProcessed,NewCatID,LSIID,ChipID").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// Only ItemUID is the key, although the field list holds that name more than once.
        /// </summary>
        public string[] PrimaryKeys { get { return Convert.ToString("ItemUID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "procOrphanedItems"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// This is the first Table-type class. From here to the end of the file, each class returns
    /// null from Parameters and names a table or view in Table.
    /// </summary>
    internal class aspnet_Applications : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("ApplicationName,LoweredApplicationName,ApplicationId,Description").Split(Convert.ToChar(",")); } }
        /// <summary>
        /// The result is null, not an empty array, so any caller that iterates Parameters has to
        /// check for null before doing so with this class and the Table-type classes that follow.
        /// </summary>
        public string[] Parameters { get { return null; } }
        /// <summary>
        /// The key is ApplicationId, which is the third of the four fields.
        /// </summary>
        public string[] PrimaryKeys { get { return Convert.ToString("ApplicationId").Split(Convert.ToChar(",")); } }
        public string Table { get { return "aspnet_Applications"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes the membership table. Its 21 fields include password, PIN and lockout counters,
    /// keyed by user.
    /// </summary>
    internal class aspnet_Membership : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Twenty-one names, from ApplicationId to Comment. FailedPasswordAttemptWindowStart and
        /// FailedPasswordAnswerAttemptWindowStart each follow their own count column.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("ApplicationId,UserId,Password,PasswordFormat,PasswordSalt,MobilePIN,Email,LoweredEmail,PasswordQuestion,PasswordAnswer,IsApproved,IsLockedOut,CreateDate,LastLoginDate,LastPasswordChangedDate,LastLockoutDate,FailedPasswordAttemptCount,FailedPasswordAttemptWindowStart,FailedPasswordAnswerAttemptCount,FailedPasswordAnswerAttemptWindowStart,Comment").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("UserID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "aspnet_Membership"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes the users table. It carries ClientUID and EmployeeID alongside the standard user
    /// columns, keyed by user.
    /// </summary>
    internal class aspnet_Users : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Nine names. UserId is the third, after ApplicationId and ClientUID.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("ApplicationId,ClientUID,UserId,EmployeeID,UserName,LoweredUserName,MobileAlias,IsAnonymous,LastActivityDate").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("UserID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "aspnet_Users"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes the roles table, keyed by RoleId.
    /// </summary>
    internal class aspnet_Roles : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("ApplicationId,RoleId,RoleName,LoweredRoleName,Description").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("RoleId").Split(Convert.ToChar(",")); } }
        public string Table { get { return "aspnet_Roles"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// A link table whose two fields are both key columns, so every field is part of the composite
    /// key.
    /// </summary>
    internal class aspnet_UsersInRoles : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("UserId,RoleId").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        /// <summary>
        /// Splitting gives {"UserId", "RoleId"}, the same names and order as Fields.
        /// </summary>
        public string[] PrimaryKeys { get { return Convert.ToString("UserId,RoleId").Split(Convert.ToChar(",")); } }
        public string Table { get { return "aspnet_UsersInRoles"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// A view is also reported as Table, because this file uses the Table value for both tables and
    /// views. This view joins membership, user, employee and customer columns and is keyed by
    /// UserId alone.
    /// </summary>
    internal class vw_aspnet_MembershipUsers : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Forty-one names. Password, PasswordClear and PasswordHash are all listed, and
        /// EmployeeModifiedDate and EmployeeStatus close the list.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("UserId,EmployeeID,PasswordFormat,MobilePIN,Email,LoweredEmail,PasswordQuestion,PasswordAnswer,IsApproved,IsLockedOut,CreateDate,LastLoginDate,LastPasswordChangedDate,LastLockoutDate,FailedPasswordAttemptCount,FailedPasswordAttemptWindowStart,FailedPasswordAnswerAttemptCount,FailedPasswordAnswerAttemptWindowStart,Comment,ApplicationId,UserName,MobileAlias,IsAnonymous,LastActivityDate,Password,ClientUID,CustomerName,EmployeeUserName,EmployeeFirstName,EmployeeLastName,EmployeeNumber,EmployeeDescription,ChipID,RoleID,Picture_ImageID,Signature_ImageID,ManagerEmployeeID,PasswordClear,PasswordHash,EmployeeModifiedDate,EmployeeStatus").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("UserId").Split(Convert.ToChar(",")); } }
        public string Table { get { return "vw_aspnet_MembershipUsers"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// This view combines application, user and role columns. Although RoleId and RoleName are
    /// among its fields, its key is UserId alone.
    /// </summary>
    internal class vw_aspnet_MembershipUsersRoles : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Ten names, from ApplicationId to IsLockedOut, including Password and Email.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("ApplicationId,ApplicationName,UserId,UserName,Password,Email,RoleId,RoleName,CreateDate,IsLockedOut").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("UserId").Split(Convert.ToChar(",")); } }
        public string Table { get { return "vw_aspnet_MembershipUsersRoles"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// This view adds RoleName to the user-role pairs. Its key is UserId alone, while the
    /// underlying aspnet_UsersInRoles class keys on both UserId and RoleId.
    /// </summary>
    internal class vw_aspnet_UsersInRoles : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("UserId,RoleId,RoleName").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("UserId").Split(Convert.ToChar(",")); } }
        public string Table { get { return "vw_aspnet_UsersInRoles"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// This is the only public class in this file; every other class is internal. That means this
    /// class can be referenced from outside the assembly.
    /// </summary>
    public class pribevio1_Attributes : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Nine names. EditDuringOperation comes after Status, so it is last.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("AttributeID,ClientUID,ValidationType,Description,AttributeAlias,Permissions,ModifiedDate,Status,EditDuringOperation").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("AttributeID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_Attributes"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes drop-down values for an attribute. Each row links to AttributeID and ClientUID and
    /// carries a SortOrder and an optional ImageID.
    /// </summary>
    internal class pribevio1_AttributesDropDowns : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("AttributesDropDownsID,AttributeID,ClientUID,Value,SortOrder,ImageID,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("AttributesDropDownsID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_AttributesDropDowns"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes stored binary objects. It is keyed by BLOBKey, even though BLOBGUID is also a
    /// field.
    /// </summary>
    internal class pribevio1_BLOBs : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Eight names. The BLOB column itself is at index 4, between Description and Filename.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("BLOBKey,BLOBGUID,BLOBType,Description,BLOB,Filename,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("BLOBKey").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_BLOBs"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes a lookup of BLOB types. It has three fields and no ModifiedDate.
    /// </summary>
    internal class pribevio1_BLOBTypes : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("BLOBType,Description,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("BLOBType").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_BLOBTypes"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes categories. ParentID, Level and ValuePath are carried alongside the key, together
    /// with hours and mileage tracking flags.
    /// </summary>
    internal class pribevio1_Categories : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Twelve names. Level and ValuePath follow ClientUID, and MilageUnitsID follows
        /// TrackedByMilage.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("CategoryID,ShortDescription,LongDescription,ParentID,ClientUID,Level,ValuePath,TrackedByHours,TrackedByMilage,MilageUnitsID,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CategoryID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_Categories"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Links categories to attributes. Each row has a Mandatory flag and a SortOrder and is keyed
    /// by its own ID.
    /// </summary>
    internal class pribevio1_CategoriesAttributes : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("CategoriesAttributesID,CategoryID,AttributeID,Mandatory,SortOrder,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CategoriesAttributesID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_CategoriesAttributes"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Links a client to a category-attribute row, keyed by its own ID rather than by the pair of
    /// linked IDs.
    /// </summary>
    internal class pribevio1_CategoriesAttributesClientsVisibility : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("CategoriesAttributesClientsVisibilityID,ClientUID,CategoriesAttributesID,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CategoriesAttributesClientsVisibilityID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_CategoriesAttributesClientsVisibility"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes prefill sets per client, category and model. Its detail rows are described by the
    /// next class.
    /// </summary>
    internal class pribevio1_CategoriesAttributesPrefills : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("CatsAttribsPrefillsID,ClientUID,CategoryID,Model,PrefillDescription,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CatsAttribsPrefillsID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_CategoriesAttributesPrefills"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes prefill detail values. Each row ties CatsAttribsPrefillsID to an AttributeID and
    /// holds a Data value.
    /// </summary>
    internal class pribevio1_CategoriesAttributesPrefillsDetails : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("CatsAttribsPrefillsDetailsID,CatsAttribsPrefillsID,AttributeID,Data,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CatsAttribsPrefillsDetailsID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_CategoriesAttributesPrefillsDetails"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes per-client category defaults for certification and inspection operations,
    /// intervals and interval units.
    /// </summary>
    internal class pribevio1_CategoriesClientsDefaults : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Fourteen names. The certification defaults come first, then the inspection defaults,
        /// then DefaultOpIDValuePath, ModifiedDate and Status.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("CategoriesClientsDefaultsID,CategoryID,ClientUID,DefaultCertificationOpID,DefaultCertInterval,DefaultCertIntervalUnitsID,DefaultPeriodicCertReqd,DefaultInspectionOpID,DefaultInspInterval,DefaultInspIntervalUnitsID,DefaultPeriodicInspReqd,DefaultOpIDValuePath,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CategoriesClientsDefaultsID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_CategoriesClientsDefaults"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Maps a client's product code to a category, keyed by CategoryMapID.
    /// </summary>
    internal class pribevio1_CategoryMap : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("CategoryMapID,ClientUID,CategoryID,ClientsProductCode,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CategoryMapID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_CategoryMap"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes a lookup of certification interval units. It has three fields and no Status.
    /// </summary>
    internal class pribevio1_CertIntervalUnits : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("CertIntervalUnitsID,Description,ModifiedDate").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CertIntervalUnitsID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_CertIntervalUnits"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes certificate records. Each one links ItemUID, OpResultsGUID, EmployeeID and
    /// ReaderID and is keyed by CertID.
    /// </summary>
    internal class pribevio1_Certs : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        /// <summary>
        /// Thirteen names. TestChartBLOBGUID sits between SavedOffset and Notes.
        /// </summary>
        public string[] Fields { get { return Convert.ToString("CertID,ItemUID,OpResultsGUID,EmployeeID,ReaderID,CertDate,CertRefNumber,SavedDate,SavedOffset,TestChartBLOBGUID,Notes,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CertID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_Certs"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes a lookup of certificate status types with four fields, keyed by CertStatusTypesID.
    /// </summary>
    internal class pribevio1_CertStatusTypes : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("CertStatusTypesID,Description,ModifiedDate,Status").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("CertStatusTypesID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_CertStatusTypes"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes a lookup of chip encapsulations. It has three fields and no Status.
    /// </summary>
    internal class pribevio1_ChipEncapsulations : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("ChipEncapsulationID,Description,ModifiedDate").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("ChipEncapsulationID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_ChipEncapsulations"; } }
        public bool UseIdentity { get { return false; } }
    }

    /// <summary>
    /// Describes a lookup of chip form factors with the same three-field shape as the encapsulation
    /// lookup above.
    /// </summary>
    internal class pribevio1_ChipFormFactors : ITableDefinitions
    {
        public Core.BL.tableDefinitionType_enum tableDefinitionType { get { return Core.BL.tableDefinitionType_enum.Table; } }
        public string[] Fields { get { return Convert.ToString("ChipFormFactorID,Description,ModifiedDate").Split(Convert.ToChar(",")); } }
        public string[] Parameters { get { return null; } }
        public string[] PrimaryKeys { get { return Convert.ToString("ChipFormFactorID").Split(Convert.ToChar(",")); } }
        public string Table { get { return "pribevio1_ChipFormFactors"; } }
        public bool UseIdentity { get { return false; } }
    }
}
