/*
 * Describes database stored procedures as fixed data. Each internal class implements
 * ITableDefinitions and reports the StoredProcedure kind, returns its own class name as Table, and
 * returns false for UseIdentity. Fields, Parameters and PrimaryKeys are built on every read by
 * splitting a comma-separated literal on ',', so the array keeps the order of the literal and each
 * read yields a new array. The classes share no state and need no call order. The procMobileSync
 * classes take one of two parameter lists, which differ only by CustomersUIDs.
 */
using System;
using Core.BL;
namespace Core.BL
{
#region Table Definitions
/// <summary>
/// Describes a paged query over operation results. Its parameter list is the longest in this file:
/// 25 names, starting with PageNumber and MaxRows, then the sort and filter names that
/// procOpResultsSearch also takes, and ending with TestVal.
/// </summary>
class procOpResultsPaged : ITableDefinitions
{

        /// <summary>
        /// Every class in this file returns StoredProcedure here, so none of them reports a plain
        /// table kind.
        /// </summary>
        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        /// <summary>
        /// Names the result columns of the procedure, in the order they appear in the literal.
        /// </summary>
        public string[] Fields
        {
            get
            {
                // Convert.ToString of a string gives back the same text, and Convert.ToChar(",")
                // gives the ',' character. This is a plain split on commas, and editing the
                // literal changes the returned array directly.
                return Convert.ToString("OperationID,ItemUID,ClientUID,CompletedDate,OperationID,OperationType,OperationDescription,EmployeeID,Name,ItemDescription,OwnerClientName,AssetNumber,SerialNum,OpResultsGUID,LocationID,LocationDescription,CategoryID,CategoryDescription,WorkOrderID,WorkOrderIsCompleted,LocationValuePath,RefNum,CustRefNum,OperationResult,InspectionInstruction,GenerateWorkOrder,Comment,Status").Split(Convert.ToChar(","));
            }
        }
        /// <summary>
        /// The parameter names come back in literal order. For example, PageNumber is at index 0,
        /// MaxRows at index 1 and TestVal at index 24 of the 25-element array.
        /// </summary>
        public string[] Parameters
        {
            get
            {
                // Split keeps empty entries, so a doubled or trailing comma in this literal would
                // add an empty-string name to the array.
                return Convert.ToString("PageNumber,MaxRows,SortField,SortDirection,ClientUID,OpResultsGUID,OperationID,OperationType,StartDate,EndDate,ItemUID,ItemDescription,EmployeeID,LocationID,CategoryID,OwnerClientUID,WorkOrderGenerated,WorkOrderCompleted,AssetNumber,SerialNum,RefNum,CustRefNum,OperationResult,Status,TestVal").Split(Convert.ToChar(","));
            }
        }
        /// <summary>
        /// A literal with no comma splits into a one-element array, so this returns just
        /// ["PageNumber"].
        /// </summary>
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("PageNumber").Split(Convert.ToChar(","));
            }
        }
        /// <summary>
        /// This literal matches the class name but is separate from it, so renaming the class
        /// leaves the returned name unchanged.
        /// </summary>
        public string Table
        {
            get
            {
                return "procOpResultsPaged";
            }
        }
        /// <summary>
        /// Returns false, as every definition in this file does.
        /// </summary>
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Describes the unpaged search over the same operation results. It takes a single TopRows in place
/// of PageNumber and MaxRows and has no TestVal, so its Parameters split into 23 names.
/// </summary>
class procOpResultsSearch : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                // Splits into 27 result column names, from OperationID at index 0 to Status at
                // index 26.
                return Convert.ToString("OperationID,ItemUID,ClientUID,CompletedDate,OperationType,OperationDescription,EmployeeID,Name,ItemDescription,OwnerClientName,AssetNumber,SerialNum,OpResultsGUID,LocationID,LocationDescription,CategoryID,CategoryDescription,WorkOrderID,WorkOrderIsCompleted,LocationValuePath,RefNum,CustRefNum,OperationResult,InspectionInstruction,GenerateWorkOrder,Comment,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // Keeps the sort and filter names in the same relative order as
                // procOpResultsPaged, from SortField through Status.
                return Convert.ToString("TopRows,SortField,SortDirection,ClientUID,OpResultsGUID,OperationID,OperationType,StartDate,EndDate,ItemUID,ItemDescription,EmployeeID,LocationID,CategoryID,OwnerClientUID,WorkOrderGenerated,WorkOrderCompleted,AssetNumber,SerialNum,RefNum,CustRefNum,OperationResult,Status").Split(Convert.ToChar(","));
            }
        }
        /// <summary>
        /// Keyed by OpResultsGUID alone, a name that also appears in Fields.
        /// </summary>
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("OpResultsGUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procOpResultsSearch";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Has the same Fields, Parameters and PrimaryKeys literals as procUTISummary and differs only in
/// Table. An edit to one class's literals is not carried over to the other.
/// </summary>
class procUti : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                // Returns one result column, ItemUID, which is also the only key name.
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // Splits into two names, ClientUID then TestVal.
                return Convert.ToString("ClientUID,TestVal").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procUti";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Mirrors procUti name for name apart from the Table string it returns.
/// </summary>
class procUTISummary : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                // Single result column ItemUID. PrimaryKeys returns the same one-element list.
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // The same two parameter names as procUti, in the same order.
                return Convert.ToString("ClientUID,TestVal").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procUTISummary";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Describes a procedure with one parameter whose result also carries a count alongside each
/// ItemUID.
/// </summary>
class procRecentUTI : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("ItemUID, Count").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // The literal has no comma, so the procedure is described with exactly one
                // parameter, named ItemUIDs.
                return Convert.ToString("ItemUIDs").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Keyed by ItemUID, the first entry in Fields.
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procRecentUTI";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Takes a client and a pair of reference-number names and values, and returns ItemUID rows keyed
/// by that same column.
/// </summary>
class procRedundantCompletedOps : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // Splits into three names: ClientUID, RefNumFieldName and RefNumValue.
                return Convert.ToString("ClientUID,RefNumFieldName,RefNumValue").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procRedundantCompletedOps";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Describes a procedure whose result has a single column, Kount. That one name serves as both the
/// only field and the only key.
/// </summary>
class procOpResultsDetailsSummary : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("Kount").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // Splits into five names. ClientUID is at index 0 and InspInstr at index 4.
                return Convert.ToString("ClientUID,RefNumField,FieldValue,PassOrFail,InspInstr").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("Kount").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procOpResultsDetailsSummary";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Takes the name of a table and of its parent and child columns together with a ParentID value. It
/// returns LocationID and ParentID pairs keyed by LocationID.
/// </summary>
class procParentChild : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("LocationID,ParentID").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // Splits into four names, starting with ParentID and ending with TableName.
                return Convert.ToString("ParentID,ParentField,ChildField,TableName").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("LocationID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procParentChild";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Describes the scheduled-items query that reports items together with their certification and
/// inspection schedule columns.
/// </summary>
class procScheduledItemsDueAndOverDue : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                // Ten result columns in two pairs of schedule data: PeriodicCertRequired with
                // NextCertDate, and PeriodicInspectionRequired with NextInspectionDate.
                return Convert.ToString("ClientUID,ItemDescription,ChipID,AssetNumber,OwnerClientName,LocationDescription,PeriodicCertRequired,NextCertDate,PeriodicInspectionRequired,NextInspectionDate").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,Today,NotYetDueDate,LocationID,ClientUID,CategoryID,OwnerClientUID,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procScheduledItemsDueAndOverDue";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Describes the operation-copy procedure. Its result has one column, copySuccessful.
/// </summary>
class procCopyOperation : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("copySuccessful").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // Six names. FromClientUID and ToClientUID come first, followed by the operation's
                // ID, descriptions and type.
                return Convert.ToString("FromClientUID,ToClientUID,OperationID,OperationDesc,OperationType,OpLongDesc").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("OperationID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procCopyOperation";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// First of the procMobileSync definitions that take CustomersUIDs. Their result lists begin with
/// rowNum, and their keys pair rowNum with the row's own ID column.
/// </summary>
class procMobileSyncFiles : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                // Sixteen result columns, with rowNum at index 0 and EffectiveDate at index 15.
                return Convert.ToString("rowNum,FileID,FileGUID,OrigFileName,FileModifiedDate,FilesystemFileName,FilesystemFolder,Description,BLOBType,JPGWidth,JPGHeight,JPGDatePictureTaken,ModifiedDate,Status,Label,EffectiveDate").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // This six-name literal is repeated word for word in several procMobileSync
                // classes, so a change to the shared parameter list must be made in each class
                // separately.
                return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Two-element key: "rowNum,FileGUID" splits into ["rowNum","FileGUID"], and both
                // names are also in Fields.
                return Convert.ToString("rowNum,FileGUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncFiles";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Describes the item sync procedure, which has the widest result in this file alongside
/// procMobileSyncOperations.
/// </summary>
class procMobileSyncItems : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                // Splits into 42 column names. The certification and inspection schedule columns
                // sit side by side in matching order: status, last date, interval, interval units,
                // next date and schedule details ID.
                return Convert.ToString("rowNum,ItemUID,ParentItemUID,ParentItemValuePath,Description,AssetNumber,SerialNum,ItemSubCategoryUID,LocationID,KitID,isLocation,PeriodicCertRequired,CertStatus,LastCertDate,CertInterval,CertIntervalUnitsID,NextCertDate,CertificationSchedulesDetailsID,PeriodicInspectionRequired,InspectionStatus,LastInspectionDate,InspectionInterval,InspectionIntervalUnitsID,NextInspectionDate,InspectionSchedulesDetailsID,CreatedByReaderID,CreatedByEmployeeID,AssignedToEmployeeID,CreatedDate,CreatedDateOffset,InserviceDate,OwnerClientUID,ModifiedDate,Make,Model,Status,LatestCertID,LatestCertificationOpResultsGUID,LatestInspectionOpResultsGUID,RentalItem,RentalStatusID,UnavailableForRental").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and ItemUID, both taken from Fields.
                return Convert.ToString("rowNum,ItemUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncItems";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Sync definition for per-item attribute rows. Its fields match procMobileSyncItemsAttributesTop
/// apart from the leading rowNum.
/// </summary>
class procMobileSyncItemsAttributes : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,ItemsAttributesID,ItemUID,AttributeID,Data,ImageID,Unit,ReaderID,EmployeeID,SortOrder,DataUpdatedDate,DataUpdatedOffset,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and ItemsAttributesID.
                return Convert.ToString("rowNum,ItemsAttributesID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncItemsAttributes";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Same columns and parameters as procMobileSyncItemsAttributes, but without rowNum. Its key is
/// therefore the single name ItemsAttributesID instead of a pair.
/// </summary>
class procMobileSyncItemsAttributesTop : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("ItemsAttributesID,ItemUID,AttributeID,Data,ImageID,Unit,ReaderID,EmployeeID,SortOrder,DataUpdatedDate,DataUpdatedOffset,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // A one-element key, since this Fields list has no rowNum to pair with.
                return Convert.ToString("ItemsAttributesID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncItemsAttributesTop";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Sync definition for item-to-file rows. It carries ItemUID and FileGUID, the names that
/// procMobileSyncItems and procMobileSyncFiles use as key columns.
/// </summary>
class procMobileSyncItemsFiles : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,ItemsFilesID,ItemUID,FileGUID,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and ItemsFilesID.
                return Convert.ToString("rowNum,ItemsFilesID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncItemsFiles";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Sync definition for coordinate rows tied to an ItemUID, and it uses the six-name parameter list
/// with CustomersUIDs.
/// </summary>
class procMobileSyncGPSCoordinates : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,ID,ItemUID,Coordinates,ModifiedDate,ModifiedByEmployeeID,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and ID, the shortest row ID column name among the sync
                // definitions.
                return Convert.ToString("rowNum,ID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncGPSCoordinates";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// First procMobileSync definition using the five-name parameter list that leaves out
/// CustomersUIDs. The category, prefill, association, operation and task sync classes below use the
/// same list.
/// </summary>
class procMobileSyncCategories : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,CategoryID,ShortDescription,LongDescription,ParentID,ClientUID,Level,ValuePath,TrackedByHours,TrackedByMilage,MilageUnitsID,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                // Five names. Compared with the six-name list, CustomersUIDs is missing, so
                // ClientUID is followed directly by NumRecordsToGet.
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                return Convert.ToString("rowNum,CategoryID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncCategories";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Category-attribute sync rows. Each row carries a CategoryID, which is the key column name of
/// procMobileSyncCategories.
/// </summary>
class procMobileSyncCategoriesAttributes : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,CategoriesAttributesID,CategoryID,AttributeID,Mandatory,SortOrder,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and CategoriesAttributesID.
                return Convert.ToString("rowNum,CategoriesAttributesID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncCategoriesAttributes";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Prefill sync rows keyed by rowNum and CatsAttribsPrefillsID. That ID is the name
/// procMobileSyncCatsAttribsPrefillsDetails carries in its own fields.
/// </summary>
class procMobileSyncCatsAttribsPrefills : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,CatsAttribsPrefillsID,ClientUID,CategoryID,Model,PrefillDescription,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Two-element key taken from the first two Fields entries.
                return Convert.ToString("rowNum,CatsAttribsPrefillsID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncCatsAttribsPrefills";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Prefill detail rows. Each row carries a CatsAttribsPrefillsID and an AttributeID alongside its
/// own CatsAttribsPrefillsDetailsID.
/// </summary>
class procMobileSyncCatsAttribsPrefillsDetails : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,CatsAttribsPrefillsDetailsID,CatsAttribsPrefillsID,AttributeID,Data,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and CatsAttribsPrefillsDetailsID.
                return Convert.ToString("rowNum,CatsAttribsPrefillsDetailsID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncCatsAttribsPrefillsDetails";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Chip-to-item sync rows pairing ChipID with ItemUID. They use the six-name parameter list that
/// includes CustomersUIDs.
/// </summary>
class procMobileSyncChipsOnItems : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,ChipsOnItemsUID,ChipID,ItemUID,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and ChipsOnItemsUID.
                return Convert.ToString("rowNum,ChipsOnItemsUID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncChipsOnItems";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Location sync definition. It uses the six-name parameter list, unlike the category definitions,
/// which have similar ParentID, Level and ValuePath columns.
/// </summary>
class procMobileSyncLocations : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,LocationID,ShortDescription,LongDescription,ParentID,ClientUID,Level,ValuePath,Notes,ModifiedDate,Status,LocationTypeID").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,CustomersUIDs,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and LocationID.
                return Convert.ToString("rowNum,LocationID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncLocations";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Association sync rows pairing MasterFormOpID with SubFormOpID. They use the five-name parameter
/// list.
/// </summary>
class procMobileSyncMPFAssociations : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,MPFAssociationID,ClientUID,MasterFormOpID,SubFormOpID,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and MPFAssociationID.
                return Convert.ToString("rowNum,MPFAssociationID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncMPFAssociations";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Operation sync definition. Its result includes the schedule settings together with the
/// operation's descriptive columns.
/// </summary>
class procMobileSyncOperations : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                // Splits into 42 names, including one column for each weekday from Monday to
                // Sunday and one for each month from January to December.
                return Convert.ToString("rowNum,OperationID,OperationType,WorkOrderID,GlobalScope,ClientUID,ShortDescription,LongDescription,CreatedByEmployeeID,CreatedDate,ScheduleType,ScheduleDayOfMonth,Interval,IntervalUnitsID,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,January,February,March,April,May,June,July,August,September,October,November,December,StartDate,EndDate,ModifiedDate,Status,ScheduleModifiedSDateUTC,UsageType,DefaultScheduleID,MasterFormOperationID,IsMasterForm").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and OperationID.
                return Convert.ToString("rowNum,OperationID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncOperations";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Operation-to-task rows. Each carries an OperationID and a TaskID, the names that
/// procMobileSyncOperations and procMobileSyncTasks use as key columns, plus a SortOrder.
/// </summary>
class procMobileSyncOperationsTasks : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,OperationsTasksID,OperationID,TaskID,SortOrder,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and OperationsTasksID.
                return Convert.ToString("rowNum,OperationsTasksID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncOperationsTasks";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Task sync definition using the five-name parameter list. Its rows are keyed by rowNum and
/// TaskID.
/// </summary>
class procMobileSyncTasks : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,TaskID,ClientUID,TaskType,ShortDescription,LongDescription,ImageID,AssociatedAttributeAlias,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and TaskID. TaskID is also the column that
                // procMobileSyncTasksDropDowns carries.
                return Convert.ToString("rowNum,TaskID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncTasks";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
/// <summary>
/// Drop-down value rows for tasks. Each row carries a TaskID, a Value, a TasksDropDownsTypeID and a
/// SortOrder.
/// </summary>
class procMobileSyncTasksDropDowns : ITableDefinitions
{

        public tableDefinitionType_enum tableDefinitionType
        {
            get
            {
                return tableDefinitionType_enum.StoredProcedure;
            }
        }
        public string[] Fields
        {
            get
            {
                return Convert.ToString("rowNum,TasksDropDownsID,TaskID,Value,TasksDropDownsTypeID,SortOrder,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }
        public string[] Parameters
        {
            get
            {
                return Convert.ToString("ClientUID,NumRecordsToGet,StartingIndex,ModifiedSince,SyncStartTime").Split(Convert.ToChar(","));
            }
        }
        public string[] PrimaryKeys
        {
            get
            {
                // Composite key of rowNum and TasksDropDownsID, which closes the list of sync
                // definitions.
                return Convert.ToString("rowNum,TasksDropDownsID").Split(Convert.ToChar(","));
            }
        }
        public string Table
        {
            get
            {
                return "procMobileSyncTasksDropDowns";
            }
        }
        public bool UseIdentity
        {
            get
            {
                return false;
            }
        }
}
 

#endregion
}
