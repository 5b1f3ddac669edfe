/*
 * Defines fixed name strings, grouped into one nested struct per record shape, and each constant's
 * value spells its own identifier exactly, case included. The structs have no instance data and no
 * methods, so they share no state and need no call order; callers reach a name as
 * MobileAppFields.Item.ItemUID. Many literals recur across structs (ClientUID, ModifiedDate,
 * Status, RequiresUpload), so a string alone does not say which shape it came from. Most structs
 * carry a trailing comment with a second name, which often differs from the struct's own name.
 */
namespace Core.BL
{
/// <summary>
/// Being static, this class cannot be instantiated and only scopes the nested structs. Within this
/// class, the nested names Attribute, File and Task would hide any same-named type brought in by a
/// using directive, so code added here that needs those other types must write them fully
/// qualified. Const members are compile-time constants copied into every caller, so changing a
/// literal takes effect in another assembly only after that assembly is rebuilt.
/// </summary>
public static class MobileAppFields
{
/// <summary>
/// Each const below is implicitly static and is reached through the struct name, not through an
/// instance. Keep every literal equal to its identifier. Nothing checks the two against each other,
/// so a value that drifts from its name would go unnoticed.
/// </summary>
public struct Attribute //AttributeList
{
/// <summary>
/// The same AttributeID literal recurs in AttributeDropDowns, AttributesByItem,
/// CategoriesAttributes, CategoryAttributePrefillDetail, ItemAttributes, ItemAttributeHistory and
/// several vw_ structs, so one string serves all of those shapes.
/// </summary>
public const string AttributeID = "AttributeID";
public const string ClientUID = "ClientUID";
/// <summary>
/// The two views vw_CategoriesAttributesPrefills and vw_ClientCategoryAttributes use the longer
/// literal AttributeValidationType for this name. The two strings are distinct, so one cannot be
/// used in place of the other.
/// </summary>
public const string ValidationType = "ValidationType";
public const string Description = "Description";
/// <summary>
/// AttributeAlias also appears in vw_ClientCategoryAttributes and vw_ItemsAttributes. Task instead
/// has AssociatedAttributeAlias, which is a separate literal.
/// </summary>
public const string AttributeAlias = "AttributeAlias";
/// <summary>
/// vw_ItemsAttributes reuses the bare Permissions literal. vw_CategoriesAttributesPrefills and
/// vw_ClientCategoryAttributes use AttributePermissions instead.
/// </summary>
public const string Permissions = "Permissions";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
/// <summary>
/// EditDuringOperation recurs in vw_AttributesByItem, vw_ClientCategoryAttributes and
/// vw_ItemsAttributes. It is absent from AttributesByItem.
/// </summary>
public const string EditDuringOperation = "EditDuringOperation";
/// <summary>
/// Several structs have no RequiresUpload name: CategoriesAttributesClientsVisibility,
/// ClientsForSync, Config, Model, ItemSummary, ItemSummaryBrief, OpResultSummary, the five History
/// structs and every vw_ struct. Code that expects this name on a shape should check which struct
/// it is using.
/// </summary>
public const string RequiresUpload = "RequiresUpload";

}
/// <summary>
/// The key literal is AttributesDropDownsID, with a plural first word, not the struct's own
/// spelling. Besides AttributeID, this struct carries ClientUID and ImageID. TaskDropDowns, the
/// parallel set for tasks, has neither of these and has TasksDropDownsTypeID instead.
/// </summary>
public struct AttributeDropDowns //AttributeType_List
{
public const string AttributesDropDownsID = "AttributesDropDownsID";
public const string AttributeID = "AttributeID";
public const string ClientUID = "ClientUID";
public const string Value = "Value";
/// <summary>
/// SortOrder recurs in CategoriesAttributes, ItemAttributes, ItemAttributeHistory, MPFAssociations,
/// OperationTasks, TaskDropDowns, vw_ClientCategoryAttributes, vw_ClientsOpsTasks and
/// vw_ItemsAttributes. OpResultDetails and its history struct use TaskSortOrder instead.
/// </summary>
public const string SortOrder = "SortOrder";
public const string ImageID = "ImageID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// The first ten names here match vw_AttributesByItem one for one and in the same order. This
/// struct ends with RequiresUpload, while vw_AttributesByItem ends with EditDuringOperation, so the
/// two are not interchangeable where either of those last names is read.
/// </summary>
public struct AttributesByItem //vw_AttributesByItem
{
public const string ItemUID = "ItemUID";
public const string ItemDescription = "ItemDescription";
public const string CategoryID = "CategoryID";
public const string CategoryDescription = "CategoryDescription";
public const string ClientUID = "ClientUID";
public const string AttributeID = "AttributeID";
public const string AttributeDescription = "AttributeDescription";
public const string ValidationType = "ValidationType";
/// <summary>
/// AttributeData and AttributeUnit are prefixed forms. ItemAttributes stores the same kind of pair
/// under the bare literals Data and Unit.
/// </summary>
public const string AttributeData = "AttributeData";
public const string AttributeUnit = "AttributeUnit";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Pairs a CategoryID with an AttributeID and adds Mandatory and SortOrder, but it has no
/// ClientUID. Its key literal, CategoriesAttributesID, is the one that
/// CategoriesAttributesClientsVisibility and vw_ClientCategoryAttributes also carry.
/// </summary>
public struct CategoriesAttributes //CategoryAttributeMapping
{
public const string CategoriesAttributesID = "CategoriesAttributesID";
public const string CategoryID = "CategoryID";
public const string AttributeID = "AttributeID";
public const string Mandatory = "Mandatory";
public const string SortOrder = "SortOrder";
public const string Status = "Status";
public const string ModifiedDate = "ModifiedDate";
public const string RequiresUpload = "RequiresUpload";
}


/// <summary>
/// Unlike the table-named structs around it, this one has no RequiresUpload. It ties a
/// CategoriesAttributesID to a ClientUID, together with ExcludeOrInclude.
/// </summary>
public struct CategoriesAttributesClientsVisibility //CategoryAttributeMappingVisibility
{
public const string CategoriesAttributesClientsVisibilityID = "CategoriesAttributesClientsVisibilityID";
public const string CategoriesAttributesID = "CategoriesAttributesID";
public const string ClientUID = "ClientUID";
public const string Status = "Status";
public const string ModifiedDate = "ModifiedDate";
public const string ExcludeOrInclude = "ExcludeOrInclude";
}
/// <summary>
/// Category and Location share ShortDescription, LongDescription, ParentID, ClientUID, Level and
/// ValuePath, so the same six literals read either tree-shaped set. Category adds the tracking
/// flags and MilageUnitsID, and Location adds Notes and LocationTypeID.
/// </summary>
public struct Category //CategoryList
{
public const string CategoryID = "CategoryID";
public const string ShortDescription = "ShortDescription";
public const string LongDescription = "LongDescription";
public const string ParentID = "ParentID";
public const string ClientUID = "ClientUID";
public const string Level = "Level";
/// <summary>
/// ValuePath is matched by ParentItemValuePath in Item, KitValuePath in vw_ClientKits,
/// LocationValuePath in vw_OpResultsByItem and DefaultOpIDValuePath in CategoryClientDefaults. Each
/// of these is a distinct literal.
/// </summary>
public const string ValuePath = "ValuePath";
public const string TrackedByHours = "TrackedByHours";
public const string TrackedByMilage = "TrackedByMilage";
public const string Status = "Status";
public const string MilageUnitsID = "MilageUnitsID";
public const string ModifiedDate = "ModifiedDate";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// CatsAttribsPrefillsID is shared with CategoryAttributePrefills and Item, while
/// CatsAttribsPrefillsDetailsID is unique to this struct and vw_CategoriesAttributesPrefills. Data
/// holds a value next to an AttributeID, the same pairing ItemAttributes uses.
/// </summary>
public struct CategoryAttributePrefillDetail // CategoryAttributePrefillDetail
{
public const string CatsAttribsPrefillsID = "CatsAttribsPrefillsID";
public const string CatsAttribsPrefillsDetailsID = "CatsAttribsPrefillsDetailsID";
public const string AttributeID = "AttributeID";
public const string Data = "Data";
public const string ModifiedDate = "ModifiedDate";
public const string Status =  "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Carries both Model and ModelID. Item does the same, while the Model struct's own key literal is
/// ID, not ModelID. PartNumber and PartName appear nowhere else in this class.
/// </summary>
public struct CategoryAttributePrefills // CategoryAttributePrefill
{
public const string CatsAttribsPrefillsID = "CatsAttribsPrefillsID";
public const string ClientUID = "ClientUID";
public const string CategoryID = "CategoryID";
public const string Model = "Model";
public const string PrefillDescription = "PrefillDescription";
public const string ModifiedDate = "ModifiedDate";
public const string Status =  "Status";
public const string ModelID = "ModelID";
public const string PartNumber = "PartNumber";
public const string PartName = "PartName";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Certification and inspection each get a parallel group: a DefaultOpID name, an interval, an
/// interval-units ID and a periodic flag. The prefixes are Cert and Insp, while Item spells out
/// CertInterval and InspectionInterval. The default literals therefore cannot be built by prefixing
/// Item's names.
/// </summary>
public struct CategoryClientDefaults //CategoryClientDefault
{
public const string CategoriesClientsDefaultsID = "CategoriesClientsDefaultsID";
public const string ClientUID = "ClientUID";
public const string CategoryID = "CategoryID";
public const string DefaultCertificationOpID = "DefaultCertificationOpID";
public const string DefaultCertInterval = "DefaultCertInterval";
public const string DefaultCertIntervalUnitsID = "DefaultCertIntervalUnitsID";
public const string DefaultPeriodicCertReqd = "DefaultPeriodicCertReqd";
public const string DefaultInspectionOpID = "DefaultInspectionOpID";
public const string DefaultInspInterval = "DefaultInspInterval";
public const string DefaultInspIntervalUnitsID = "DefaultInspIntervalUnitsID";
public const string DefaultPeriodicInspReqd = "DefaultPeriodicInspReqd";
/// <summary>
/// DefaultOpIDValuePath is the only ValuePath-style name in this struct, and it is not split into
/// cert and inspection forms.
/// </summary>
public const string DefaultOpIDValuePath = "DefaultOpIDValuePath";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Shares the exact shape of IntervalUnits: a key, Description, ModifiedDate and RequiresUpload,
/// with no Status in either. Item's CertIntervalUnitsID and InspectionIntervalUnitsID use the key
/// literal of this struct.
/// </summary>
public struct CertIntervalUnits //CertIntervalUnits_List
{
public const string CertIntervalUnitsID = "CertIntervalUnitsID";
public const string Description = "Description";
public const string ModifiedDate = "ModifiedDate";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Has no ModifiedDate, unlike most table-named structs here. ChipID recurs in ChipsOnItem,
/// ChipOnItemHistory, Employee, vw_BasicAsset, vw_ClientsItems and vw_OpResultsByItem.
/// </summary>
public struct Chip //ChipList
{
public const string ChipID = "ChipID";
public const string ChipTypeUID = "ChipTypeUID";
public const string ChipFormFactorID = "ChipFormFactorID";
public const string ChipEncapsulationID = "ChipEncapsulationID";
public const string ClientOrOwner = "ClientOrOwner";
public const string GenuinePribeVio = "GenuinePribeVio";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// The key literal here is ChipsOnItemsUID, while ChipsOnItem uses ChipsOnItemsID, so they are two
/// different strings. This struct records changes through ChangedToChipID, three ChangedBy names
/// and ChangedDate, and it has no ModifiedDate, Status or RequiresUpload.
/// </summary>
public struct ChipOnItemHistory //ChipsOnItemHistory
{
public const string ChipsOnItemsUID = "ChipsOnItemsUID";
public const string ItemUID = "ItemUID";
public const string ChipID = "ChipID";
public const string ChangedToChipID = "ChangedToChipID";
public const string ChangedByReaderID = "ChangedByReaderID";
public const string ChangedByEmployeeID = "ChangedByEmployeeID";
public const string ChangedByClientUID = "ChangedByClientUID";
public const string ChangedDate = "ChangedDate";
/// <summary>
/// FirstRecord appears in exactly five structs, ChipOnItemHistory, ItemAttributeHistory,
/// ItemHistory, OpResultDetailsHistory and OpResultHistory, and none of them has RequiresUpload.
/// </summary>
public const string FirstRecord = "FirstRecord";

}
/// <summary>
/// Links an ItemUID to a ChipID. vw_ClientsItems spells its status for this link as
/// ChipsOnItemStatus, while vw_OpResultsByItem spells it ChipsOnItemsStatus.
/// </summary>
public struct ChipsOnItem //ChipsOnItems
{
public const string ChipsOnItemsID = "ChipsOnItemsID";
public const string ItemUID = "ItemUID";
public const string ChipID = "ChipID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// The trailing comment here is the same as the one on vw_ClientsCustomers, but the name sets
/// differ. Client uses bare literals such as Name, CustomerID, ClientType and IsFullBlownClient,
/// while vw_ClientsCustomers prefixes them with Customers or Customer.
/// </summary>
public struct Client //vw_ClientsCustomers
{
public const string ClientUID = "ClientUID";
public const string ClientType = "ClientType";
public const string IsFullBlownClient = "IsFullBlownClient";
public const string CustomerID = "CustomerID";
/// <summary>
/// HeadOfficeID and HeadOfficeGUID are separate literals, so code must use the one that matches the
/// value it holds.
/// </summary>
public const string HeadOfficeID = "HeadOfficeID";
public const string HeadOfficeGUID = "HeadOfficeGUID";
public const string Name = "Name";
public const string Address = "Address";
public const string Address2 = "Address2";
public const string City = "City";
public const string ProvinceState = "ProvinceState";
public const string CountryCode = "CountryCode";
public const string PostalZIP = "PostalZIP";
public const string Phone1 = "Phone1";
public const string PhoneTollFree = "PhoneTollFree";
public const string Fax = "Fax";
/// <summary>
/// Email is followed by three underscore-joined variants. The underscore is part of each literal
/// and must be kept exactly.
/// </summary>
public const string Email = "Email";
public const string Email_Data = "Email_Data";
public const string Email_Software = "Email_Software";
public const string Email_Marketing = "Email_Marketing";
public const string URL = "URL";
public const string Notes = "Notes";
public const string HomePageCommentsLocal = "HomePageCommentsLocal";
public const string HomePageCommentsGlobal = "HomePageCommentsGlobal";
public const string HomePageURLLabel = "HomePageURLLabel";
public const string HomePageURL = "HomePageURL";
public const string CreatedDate = "CreatedDate";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string PrimaryContactName = "PrimaryContactName";
public const string PrimaryContactPhone = "PrimaryContactPhone";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Links a ClientUID to a ModuleID, the same literal that Module uses as its key.
/// </summary>
public struct ClientModules //ClientsModules
{
public const string ClientsModulesID = "ClientsModulesID";
public const string ClientUID = "ClientUID";
public const string ModuleID = "ModuleID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// SettingID, SettingType, Setting and Value are four separate names. UsageType also appears in
/// Operation under the same literal.
/// </summary>
public struct ClientSettings //ClientsSettings
{
public const string ClientsSettingsID = "ClientsSettingsID";
public const string ClientUID = "ClientUID";
public const string SettingID = "SettingID";
public const string SettingType = "SettingType";
public const string Setting = "Setting";
public const string Value = "Value";
public const string UsageType = "UsageType";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Has both CustomersClientUID and CustomerID next to ClientUID. SelectedForDataSync and
/// CurrentlySynced recur unchanged in vw_ClientsCustomers.
/// </summary>
public struct ClientsCustomer //ClientsCustomers
{
public const string ClientsCustomersID = "ClientsCustomersID";
public const string ClientUID = "ClientUID";
public const string CustomersClientUID = "CustomersClientUID";
public const string CustomerID = "CustomerID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string SelectedForDataSync = "SelectedForDataSync";
public const string CurrentlySynced = "CurrentlySynced";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Holds a single name, the same ClientUID literal found in many other structs. Code can therefore
/// mix this struct's constant with theirs and get the same string.
/// </summary>
public struct ClientsForSync
{
public const string ClientUID = "ClientUID";
}
/// <summary>
/// Has no key, ModifiedDate, Status or RequiresUpload name. Each LastSync name carries a DateUTC
/// suffix, as does LastUsageHandheldDateUTC, while LastScheduleCalc and CreatedDate carry no
/// suffix.
/// </summary>
public struct Config //local config table (no mobile translation)
{
public const string AppVersion = "AppVersion";
public const string LastScheduleCalc = "LastScheduleCalc";
public const string LastUsageHandheldDateUTC = "LastUsageHandheldDateUTC";
public const string LastSyncServerDateUTC = "LastSyncServerDateUTC";
public const string LastSyncClientDateUTC = "LastSyncClientDateUTC";
public const string LastSyncEmployeeDateUTC = "LastSyncEmployeeDateUTC";
public const string LastSyncLocationDateUTC = "LastSyncLocationDateUTC";
public const string LastSyncItemDateUTC = "LastSyncItemDateUTC";
public const string LastSyncStaticDateUTC = "LastSyncStaticDateUTC";
public const string LastSyncCatsAttsDateUTC = "LastSyncCatsAttsDateUTC";
public const string LastSyncOpResultDetailsDateUTC = "LastSyncOpResultDetailsDateUTC";
public const string LastSyncSharedCatsClientsDateUTC = "LastSyncSharedCatsClientsDateUTC";
public const string LastSyncClientsKitsDateUTC = "LastSyncClientsKitsDateUTC";
public const string LastSyncLocationMapDateUTC = "LastSyncLocationMapDateUTC";
public const string CreatedBy = "CreatedBy";
public const string CreatedDate = "CreatedDate";
/// <summary>
/// InstallGUID appears in no other struct here.
/// </summary>
public const string InstallGUID = "InstallGUID";
}
/// <summary>
/// Has Name alongside FirstName and LastName, and two underscore-joined image names,
/// Picture_ImageID and Signature_ImageID. ManagerEmployeeID reappears in vw_OpResultsByItem,
/// together with ManagerName and ManagerDescription.
/// </summary>
public struct Employee //EmployeeList
{
public const string EmployeeID = "EmployeeID";
public const string Name = "Name";
public const string FirstName = "FirstName";
public const string LastName = "LastName";
public const string Number = "Number";
public const string Description = "Description";
public const string ChipID = "ChipID";
public const string ClientUID = "ClientUID";
public const string RoleID = "RoleID";
public const string Picture_ImageID = "Picture_ImageID";
public const string Signature_ImageID = "Signature_ImageID";
public const string ManagerEmployeeID = "ManagerEmployeeID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
/// <summary>
/// These two names come after RequiresUpload, so declaration order here does not group them apart
/// from the rest. Declaration order has no effect on the values.
/// </summary>
public const string DefaultLocationID = "DefaultLocationID";
public const string IncludeSubLocationsByDefault = "IncludeSubLocationsByDefault";
/// <summary>
/// This literal is all lowercase, unlike the other Employee names, and it must stay exactly as
/// written.
/// </summary>
public const string pwbcrypthash = "pwbcrypthash";
}
/// <summary>
/// Has both FileID and FileGUID. ItemFile and OpResultFile carry FileGUID, not FileID, and
/// ReOrderEmail has the plural EmailFileGUIDs. The three JPG names and FileModifiedDate sit apart
/// from the plain ModifiedDate.
/// </summary>
public struct File //FileList
{
public const string FileID = "FileID";
public const string FileGUID = "FileGUID";
public const string OrigFileName = "OrigFileName";
public const string FileModifiedDate = "FileModifiedDate";
public const string FilesystemFileName = "FilesystemFileName";
public const string FilesystemFolder = "FilesystemFolder";
public const string Description = "Description";
public const string BLOBType = "BLOBType";
public const string JPGWidth = "JPGWidth";
public const string JPGHeight = "JPGHeight";
public const string JPGDatePictureTaken = "JPGDatePictureTaken";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string EffectiveDate = "EffectiveDate";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Its key literal is the bare ID, the same as in Model. Item, ItemHistory, OpResult and
/// OpResultHistory each declare a member constant also named GpsCoordinates. Inside those structs
/// the simple name resolves to that member string, not to this struct.
/// </summary>
public struct GpsCoordinates //Local only
{
public const string ID = "ID";
public const string ItemUID = "ItemUID";
public const string Coordinates = "Coordinates";
public const string ModifiedDate = "ModifiedDate";
/// <summary>
/// ModifiedByEmployeeID also appears in ItemHistory and OpResultHistory, but it is absent from Item
/// and OpResult.
/// </summary>
public const string ModifiedByEmployeeID = "ModifiedByEmployeeID";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Operation's IntervalUnitsID uses this key literal. Item's cert and inspection intervals use
/// CertIntervalUnitsID and InspectionIntervalUnitsID instead.
/// </summary>
public struct IntervalUnits //IntervalUnits_List
{
public const string IntervalUnitsID = "IntervalUnitsID";
public const string Description = "Description";
public const string ModifiedDate = "ModifiedDate";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// This is the widest struct. ItemHistory, vw_ClientsItems and vw_BasicAsset reuse many of its
/// literals unchanged. Certification and inspection each have a Periodic...Required flag, a status,
/// last and next dates, an interval, an interval-units ID and a SchedulesDetailsID.
/// </summary>
public struct Item //ItemList
{
public const string ItemUID = "ItemUID";
public const string ParentItemUID = "ParentItemUID";
public const string ParentItemValuePath = "ParentItemValuePath";
public const string Description = "Description";
public const string AssetNumber = "AssetNumber";
public const string SerialNum = "SerialNum";
public const string ItemSubCategoryUID = "ItemSubCategoryUID";
public const string LocationID = "LocationID";
public const string KitID = "KitID";
/// <summary>
/// The literal keeps its lowercase first letter, and the same string is used in ItemHistory and
/// vw_ClientsItems.
/// </summary>
public const string isLocation = "isLocation";
public const string PeriodicCertRequired = "PeriodicCertRequired";
public const string CertStatus = "CertStatus";
public const string LastCertDate = "LastCertDate";
public const string CertInterval = "CertInterval";
public const string CertIntervalUnitsID = "CertIntervalUnitsID";
public const string NextCertDate = "NextCertDate";
public const string CertificationSchedulesDetailsID = "CertificationSchedulesDetailsID";
public const string PeriodicInspectionRequired = "PeriodicInspectionRequired";
public const string InspectionStatus = "InspectionStatus";
public const string LastInspectionDate = "LastInspectionDate";
public const string InspectionInterval = "InspectionInterval";
public const string InspectionIntervalUnitsID = "InspectionIntervalUnitsID";
public const string NextInspectionDate = "NextInspectionDate";
public const string InspectionSchedulesDetailsID = "InspectionSchedulesDetailsID";
public const string CreatedByReaderID = "CreatedByReaderID";
public const string CreatedByEmployeeID = "CreatedByEmployeeID";
public const string AssignedToEmployeeID = "AssignedToEmployeeID";
public const string CreatedDate = "CreatedDate";
/// <summary>
/// Several date names come with a separate Offset name. Here it is CreatedDateOffset, and elsewhere
/// there are CompletedDateOffset, DataUpdatedOffset, RecordedDateOffset, ArchivedOffset and a bare
/// Offset in OpResultHistory.
/// </summary>
public const string CreatedDateOffset = "CreatedDateOffset";
public const string InServiceDate = "InServiceDate";
public const string ExpiryDate = "ExpiryDate";
public const string OutOfServiceDate = "OutOfServiceDate";
/// <summary>
/// OwnerClientUID is a separate literal from ClientUID. vw_ClientsItems carries both names.
/// </summary>
public const string OwnerClientUID = "OwnerClientUID";
public const string ModifiedDate = "ModifiedDate";
public const string Make = "Make";
public const string Model = "Model";
public const string Status = "Status";
public const string LatestCertID = "LatestCertID";
public const string LatestCertificationOpResultsGUID = "LatestCertificationOpResultsGUID";
public const string LatestInspectionOpResultsGUID = "LatestInspectionOpResultsGUID";
public const string RentalItem = "RentalItem";
public const string RentalStatusID = "RentalStatusID";
public const string UnavailableForRental = "UnavailableForRental";
public const string ItemReorderProcessed = "ItemReorderProcessed";
public const string NewCatID = "NewCatID";
public const string LSIID = "LSIID";
public const string RequiresUpload = "RequiresUpload";
/// <summary>
/// GpsCoordinates, ModelID, CatsAttribsPrefillsID and EcoTakable are declared after RequiresUpload.
/// Of these, ItemHistory carries only GpsCoordinates.
/// </summary>
public const string GpsCoordinates = "GpsCoordinates";
public const string ModelID = "ModelID";
public const string CatsAttribsPrefillsID = "CatsAttribsPrefillsID";
public const string EcoTakable = "EcoTakable";
}
/// <summary>
/// Matches ItemAttributes name for name and in order. The one difference is that RequiresUpload is
/// replaced by FirstRecord.
/// </summary>
public struct ItemAttributeHistory //ItemsAttributesHistory
{
public const string ItemsAttributesID = "ItemsAttributesID";
public const string ItemUID = "ItemUID";
public const string AttributeID = "AttributeID";
public const string Data = "Data";
public const string ImageID = "ImageID";
public const string Unit = "Unit";
public const string ReaderID = "ReaderID";
public const string EmployeeID = "EmployeeID";
public const string SortOrder = "SortOrder";
public const string DataUpdatedDate = "DataUpdatedDate";
public const string DataUpdatedOffset = "DataUpdatedOffset";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string FirstRecord = "FirstRecord";
}
/// <summary>
/// The key literal is ItemsAttributesID, with a plural first word. vw_ItemsAttributes carries it
/// along with a separate ItemsAttributesStatus and a plain Status.
/// </summary>
public struct ItemAttributes //ItemsAttributes
{
public const string ItemsAttributesID = "ItemsAttributesID";
public const string ItemUID = "ItemUID";
public const string AttributeID = "AttributeID";
public const string Data = "Data";
public const string ImageID = "ImageID";
public const string Unit = "Unit";
public const string ReaderID = "ReaderID";
public const string EmployeeID = "EmployeeID";
public const string SortOrder = "SortOrder";
public const string DataUpdatedDate = "DataUpdatedDate";
public const string DataUpdatedOffset = "DataUpdatedOffset";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Links an ItemUID to a FileGUID. AttachmentType, declared after RequiresUpload, has no
/// counterpart in OpResultFile, which instead carries TaskID.
/// </summary>
public struct ItemFile //ItemsFiles
{
public const string ItemsFilesID = "ItemsFilesID";
public const string ItemUID = "ItemUID";
public const string FileGUID = "FileGUID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
public const string AttachmentType = "AttachmentType";
}
/// <summary>
/// Repeats Item's names up to NewCatID, but drops ItemReorderProcessed, LSIID, RequiresUpload,
/// ModelID, CatsAttribsPrefillsID and EcoTakable. It adds itemHistoryID, ModifiedByEmployeeID,
/// ModifiedByReaderID, ArchivedDate, ArchivedOffset, Notes, LocationIDChangeDate and FirstRecord.
/// </summary>
public struct ItemHistory //Local only
{
/// <summary>
/// Both this literal and the identifier begin with a lowercase i, and they must stay identical.
/// </summary>
public const string itemHistoryID = "itemHistoryID";
public const string ItemUID = "ItemUID";
public const string ParentItemUID = "ParentItemUID";
public const string ParentItemValuePath = "ParentItemValuePath";
public const string Description = "Description";
public const string AssetNumber = "AssetNumber";
public const string SerialNum = "SerialNum";
public const string ItemSubCategoryUID = "ItemSubCategoryUID";
public const string LocationID = "LocationID";
public const string KitID = "KitID";
public const string isLocation = "isLocation";
public const string PeriodicCertRequired = "PeriodicCertRequired";
public const string CertStatus = "CertStatus";
public const string LastCertDate = "LastCertDate";
public const string CertInterval = "CertInterval";
public const string CertIntervalUnitsID = "CertIntervalUnitsID";
public const string NextCertDate = "NextCertDate";
public const string CertificationSchedulesDetailsID = "CertificationSchedulesDetailsID";
public const string PeriodicInspectionRequired = "PeriodicInspectionRequired";
public const string InspectionStatus = "InspectionStatus";
public const string LastInspectionDate = "LastInspectionDate";
public const string InspectionInterval = "InspectionInterval";
public const string InspectionIntervalUnitsID = "InspectionIntervalUnitsID";
public const string NextInspectionDate = "NextInspectionDate";
public const string InspectionSchedulesDetailsID = "InspectionSchedulesDetailsID";
public const string CreatedByReaderID = "CreatedByReaderID";
public const string CreatedByEmployeeID = "CreatedByEmployeeID";
public const string AssignedToEmployeeID = "AssignedToEmployeeID";
public const string CreatedDate = "CreatedDate";
public const string CreatedDateOffset = "CreatedDateOffset";
public const string InServiceDate = "InServiceDate";
public const string ExpiryDate = "ExpiryDate";
public const string OutOfServiceDate = "OutOfServiceDate";
public const string OwnerClientUID = "OwnerClientUID";
public const string ModifiedDate = "ModifiedDate";
public const string Make = "Make";
public const string Model = "Model";
public const string Status = "Status";
public const string LatestCertID = "LatestCertID";
public const string LatestCertificationOpResultsGUID = "LatestCertificationOpResultsGUID";
public const string LatestInspectionOpResultsGUID = "LatestInspectionOpResultsGUID";
public const string RentalItem = "RentalItem";
public const string RentalStatusID = "RentalStatusID";
public const string UnavailableForRental = "UnavailableForRental";
public const string NewCatID = "NewCatID";
public const string ModifiedByEmployeeID = "ModifiedByEmployeeID";
public const string ModifiedByReaderID = "ModifiedByReaderID";
public const string ArchivedDate = "ArchivedDate";
public const string ArchivedOffset = "ArchivedOffset";
public const string Notes = "Notes";
public const string LocationIDChangeDate = "LocationIDChangeDate";
public const string GpsCoordinates = "GpsCoordinates";
public const string FirstRecord = "FirstRecord";
}
/// <summary>
/// Has no trailing comment and no RequiresUpload. Location, OwnedBy, Kit, Category, CreatedBy and
/// AssignedTo are short names that differ from Item's LocationID, OwnerClientUID, KitID and
/// similar, so Item's literals do not read these.
/// </summary>
public struct ItemSummary
{
public const string ItemUID = "ItemUID";
public const string Description = "Description";
public const string AssetNumber = "AssetNumber";
public const string SerialNum = "SerialNum";
/// <summary>
/// ChipIDs is plural and appears only here. Everywhere else the single literal ChipID is used.
/// </summary>
public const string ChipIDs = "ChipIDs";
public const string InServiceDate = "InServiceDate";
public const string ExpiryDate = "ExpiryDate";
public const string OutOfServiceDate = "OutOfServiceDate";
public const string Location = "Location";
public const string OwnedBy = "OwnedBy";
public const string Kit = "Kit";
public const string Category = "Category";
public const string Status = "Status";
public const string CreatedBy = "CreatedBy";
public const string AssignedTo = "AssignedTo";
public const string LastInspDate = "LastInspDate";
public const string LastCertDate = "LastCertDate";
public const string LastInspResult = "LastInspResult";
public const string LastCertResult = "LastCertResult";
}
/// <summary>
/// All six names also appear in ItemSummary with identical literals, so the brief set reads as a
/// subset of the full one.
/// </summary>
public struct ItemSummaryBrief
{
public const string ItemUID = "ItemUID";
public const string Description = "Description";
public const string AssetNumber = "AssetNumber";
public const string SerialNum = "SerialNum";
public const string OwnedBy = "OwnedBy";
public const string Location = "Location";
}
/// <summary>
/// Shares the tree names with Category. Notes and LocationTypeID are unique to this struct among
/// the two.
/// </summary>
public struct Location //LocationList
{
public const string LocationID = "LocationID";
public const string ShortDescription = "ShortDescription";
public const string LongDescription = "LongDescription";
public const string ParentID = "ParentID";
public const string ClientUID = "ClientUID";
public const string Level = "Level";
public const string ValuePath = "ValuePath";
public const string Notes = "Notes";
public const string LocationTypeID = "LocationTypeID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// MasterFormOpID and SubFormOpID are the literals used here. Operation uses the longer
/// MasterFormOperationID, a different string, and OpResult uses MasterFormOpResultsGUID. SortOrder
/// is declared after RequiresUpload.
/// </summary>
public struct MPFAssociations //MasterFormOperationAssociation
{
public const string MPFAssociationID = "MPFAssociationID";
public const string ClientUID = "ClientUID";
public const string MasterFormOpID = "MasterFormOpID";
public const string SubFormOpID = "SubFormOpID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
public const string SortOrder = "SortOrder";
}
/// <summary>
/// The key literal is ID, not ModelID. Item and CategoryAttributePrefills refer to it as ModelID.
/// This struct has no RequiresUpload.
/// </summary>
public struct Model //Model
{
public const string ID = "ID";
public const string ClientUID = "ClientUID";
public const string ModelName = "ModelName";
public const string Status = "Status";
public const string ModifiedDate = "ModifiedDate";
}
/// <summary>
/// ModuleID here is the same literal that ClientModules uses.
/// </summary>
public struct Module //Modules
{
public const string ModuleID = "ModuleID";
public const string ModuleDescription = "ModuleDescription";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// OpResultsGUID recurs in OpResultDetails, OpResultFile, OpResultHistory, vw_OpResultsByItem and
/// vw_PartiallyCompletedOpResults. MultiItemOpGUID and MasterFormOpResultsGUID sit next to it.
/// </summary>
public struct OpResult //OperationsResults
{
public const string OpResultsGUID = "OpResultsGUID";
public const string MultiItemOpGUID = "MultiItemOpGUID";
public const string MasterFormOpResultsGUID = "MasterFormOpResultsGUID";
public const string OperationID = "OperationID";
public const string ItemUID = "ItemUID";
public const string EmployeeID = "EmployeeID";
public const string ReaderID = "ReaderID";
public const string WorkOrderID = "WorkOrderID";
public const string InspectedLocationID = "InspectedLocationID";
public const string InspectedOwnerClientUID = "InspectedOwnerClientUID";
public const string EnteredByEmployeeID = "EnteredByEmployeeID";
public const string SchedulesDetailsID = "SchedulesDetailsID";
/// <summary>
/// These three file-name fields are separate from OpResultFile, which links through FileGUID
/// instead.
/// </summary>
public const string Image1FileName = "Image1FileName";
public const string Attachment1FileName = "Attachment1FileName";
public const string Attachment2FileName = "Attachment2FileName";
public const string RefNum = "RefNum";
public const string CustRefNum = "CustRefNum";
public const string CertRefNum = "CertRefNum";
public const string OperationResult = "OperationResult";
public const string InspectionInstruction = "InspectionInstruction";
public const string GenerateWorkOrder = "GenerateWorkOrder";
public const string Comment = "Comment";
public const string AlertNote = "AlertNote";
/// <summary>
/// Dates come as EnteredDate, CompletedDate with CompletedDateOffset, ScheduleCompletedDate, and
/// RentalEventDateTime with a Universal variant. Only CompletedDate has an Offset partner here.
/// </summary>
public const string EnteredDate = "EnteredDate";
public const string CompletedDate = "CompletedDate";
public const string CompletedDateOffset = "CompletedDateOffset";
public const string ScheduleCompletedDate = "ScheduleCompletedDate";
public const string RentalType = "RentalType";
public const string RentalEventDateTime = "RentalEventDateTime";
public const string RentalEventDateTimeUniversal = "RentalEventDateTimeUniversal";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
public const string MasterFormAlias = "MasterFormAlias";
public const string GpsCoordinates = "GpsCoordinates";
}
/// <summary>
/// Keys detail rows by OpResultsDetailsID under an OpResultsGUID, with TaskID and TaskSortOrder per
/// row. RecordedDate is paired with RecordedDateOffset.
/// </summary>
public struct OpResultDetails //OperationsResultDetails
{
public const string OpResultsDetailsID = "OpResultsDetailsID";
public const string OpResultsGUID = "OpResultsGUID";
public const string TaskID = "TaskID";
public const string TaskSortOrder = "TaskSortOrder";
public const string Data = "Data";
public const string Comment = "Comment";
public const string RecordedDate = "RecordedDate";
public const string RecordedDateOffset = "RecordedDateOffset";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Matches OpResultDetails name for name. The one difference is that RequiresUpload becomes
/// FirstRecord.
/// </summary>
public struct OpResultDetailsHistory //OpResultDetailsHistory
{
public const string OpResultsDetailsID = "OpResultsDetailsID";
public const string OpResultsGUID = "OpResultsGUID";
public const string TaskID = "TaskID";
public const string TaskSortOrder = "TaskSortOrder";
public const string Data = "Data";
public const string Comment = "Comment";
public const string RecordedDate = "RecordedDate";
public const string RecordedDateOffset = "RecordedDateOffset";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string FirstRecord = "FirstRecord";
}
/// <summary>
/// Carries TaskID next to OpResultsGUID and FileGUID, which ItemFile does not.
/// </summary>
public struct OpResultFile //OperationsResultFiles
{
public const string OpResultsFilesID = "OpResultsFilesID";
public const string OpResultsGUID = "OpResultsGUID";
public const string FileGUID = "FileGUID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string TaskID = "TaskID";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Mirrors OpResult but lacks MasterFormOpResultsGUID, MasterFormAlias and RequiresUpload. It adds
/// ModifiedByEmployeeID, a bare Offset and FirstRecord.
/// </summary>
public struct OpResultHistory //OperationsResultsHistory
{
public const string OpResultsGUID = "OpResultsGUID";
public const string MultiItemOpGUID = "MultiItemOpGUID";
public const string OperationID = "OperationID";
public const string ItemUID = "ItemUID";
public const string EmployeeID = "EmployeeID";
public const string ReaderID = "ReaderID";
public const string WorkOrderID = "WorkOrderID";
public const string InspectedLocationID = "InspectedLocationID";
public const string InspectedOwnerClientUID = "InspectedOwnerClientUID";
public const string EnteredByEmployeeID = "EnteredByEmployeeID";
public const string SchedulesDetailsID = "SchedulesDetailsID";
public const string Image1FileName = "Image1FileName";
public const string Attachment1FileName = "Attachment1FileName";
public const string Attachment2FileName = "Attachment2FileName";
public const string RefNum = "RefNum";
public const string CustRefNum = "CustRefNum";
public const string CertRefNum = "CertRefNum";
public const string OperationResult = "OperationResult";
public const string InspectionInstruction = "InspectionInstruction";
public const string GenerateWorkOrder = "GenerateWorkOrder";
public const string Comment = "Comment";
public const string AlertNote = "AlertNote";
public const string EnteredDate = "EnteredDate";
public const string CompletedDate = "CompletedDate";
public const string CompletedDateOffset = "CompletedDateOffset";
public const string ScheduleCompletedDate = "ScheduleCompletedDate";
public const string RentalType = "RentalType";
public const string RentalEventDateTime = "RentalEventDateTime";
public const string RentalEventDateTimeUniversal = "RentalEventDateTimeUniversal";
public const string ModifiedDate = "ModifiedDate";
public const string ModifiedDate_Old_removeme = "ModifiedDate_Old_removeme";
public const string ModifiedByEmployeeID = "ModifiedByEmployeeID";
public const string Offset = "Offset";
public const string Status = "Status";
public const string GpsCoordinates = "GpsCoordinates";
public const string FirstRecord = "FirstRecord";
}
/// <summary>
/// Uses short names such as Date, Result, Alert and Chip that appear in no table-named struct.
/// OpResult's names will not match these.
/// </summary>
public struct OpResultSummary
{
public const string OperationID = "OperationID";
public const string ItemUID = "ItemUID";
public const string Date = "Date";
public const string Result = "Result";
public const string Description = "Description";
public const string PerformedBy = "PerformedBy";
public const string Alert = "Alert";
public const string Chip = "Chip";
}
/// <summary>
/// Holds seven weekday names and twelve month names, plus ScheduleType, ScheduleDayOfMonth,
/// Interval with IntervalUnitsID, and StartDate and EndDate. The struct declaration contains two
/// spaces before Operation, which has no effect.
/// </summary>
public struct  Operation //OperationsList
{
public const string OperationID = "OperationID";
public const string OperationType = "OperationType";
public const string WorkOrderID = "WorkOrderID";
public const string GlobalScope = "GlobalScope";
public const string ClientUID = "ClientUID";
public const string ShortDescription = "ShortDescription";
public const string LongDescription = "LongDescription";
public const string CreatedByEmployeeID = "CreatedByEmployeeID";
public const string CreatedDate = "CreatedDate";
public const string ScheduleType = "ScheduleType";
public const string ScheduleDayOfMonth = "ScheduleDayOfMonth";
public const string Interval = "Interval";
public const string IntervalUnitsID = "IntervalUnitsID";
public const string Monday = "Monday";
public const string Tuesday = "Tuesday";
public const string Wednesday = "Wednesday";
public const string Thursday = "Thursday";
public const string Friday = "Friday";
public const string Saturday = "Saturday";
public const string Sunday = "Sunday";
public const string January = "January";
public const string February = "February";
public const string March = "March";
public const string April = "April";
public const string May = "May";
public const string June = "June";
public const string July = "July";
public const string August = "August";
public const string September = "September";
public const string October = "October";
public const string November = "November";
public const string December = "December";
public const string StartDate = "StartDate";
public const string EndDate = "EndDate";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
/// <summary>
/// The literal is ScheduleModifiedSDateUTC exactly as written, with no shortened form anywhere
/// else.
/// </summary>
public const string ScheduleModifiedSDateUTC = "ScheduleModifiedSDateUTC";
public const string UsageType = "UsageType";
public const string DefaultScheduleID = "DefaultScheduleID";
/// <summary>
/// MasterFormOperationID and IsMasterForm are distinct from MPFAssociations' MasterFormOpID, since
/// the literals differ.
/// </summary>
public const string MasterFormOperationID = "MasterFormOperationID";
public const string IsMasterForm = "IsMasterForm";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// The literal here is SchedulesID, plural, while SchedulesDetails and
/// vw_ClientsOpsOnItemsWOSchedules use ScheduleID. The two strings are not interchangeable.
/// </summary>
public struct OperationOnItems //OperationsOnItems
{
public const string OperationsOnItemsID = "OperationsOnItemsID";
public const string OperationID = "OperationID";
public const string ItemUID = "ItemUID";
public const string WorkOrderID = "WorkOrderID";
public const string SchedulesID = "SchedulesID";
public const string SchedulesDetailsID = "SchedulesDetailsID";
public const string ScheduleLastCompletedDate = "ScheduleLastCompletedDate";
public const string ScheduleDueDate = "ScheduleDueDate";
public const string ScheduleCurrentStatus = "ScheduleCurrentStatus";
public const string ScheduleDisabled = "ScheduleDisabled";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Links OperationID to TaskID with a SortOrder. vw_ClientsOpsTasks carries the same
/// OperationsTasksID literal.
/// </summary>
public struct OperationTasks //OperationsTasks
{
public const string OperationsTasksID = "OperationsTasksID";
public const string OperationID = "OperationID";
public const string TaskID = "TaskID";
public const string SortOrder = "SortOrder";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// PrefillID here is a different literal from CatsAttribsPrefillsID used elsewhere. Senders and
/// recipients each have an email name and a ClientUID name, RecipientEmails is plural, and
/// BatchNumber comes after RequiresUpload.
/// </summary>
public struct ReOrderEmail //ReOrderEmails
{
public const string ReOrderEmailID = "ReOrderEmailID";
public const string CategoryID = "CategoryID";
public const string PrefillID = "PrefillID";
public const string ItemUID = "ItemUID";
public const string Quantity = "Quantity";
public const string SenderEmail = "SenderEmail";
public const string SenderClientUID = "SenderClientUID";
public const string RecipientEmails = "RecipientEmails";
public const string RecipientClientUID = "RecipientClientUID";
public const string EmailSubject = "EmailSubject";
public const string EmailBody = "EmailBody";
public const string EmailFileGUIDs = "EmailFileGUIDs";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string OrderDate = "OrderDate";
public const string HasBeenViewed = "HasBeenViewed";
public const string RequiresUpload = "RequiresUpload";
public const string BatchNumber = "BatchNumber";
}
/// <summary>
/// Refers back to OperationOnItems through OperationsOnItemsID. ValidUntilDate, NextScheduleDate,
/// OverDueDate and LastCompletedDate recur unchanged in vw_ClientsOpsOnItemsWOSchedules.
/// </summary>
public struct SchedulesDetails //SchedulesDetails
{
public const string SchedulesDetailsID = "SchedulesDetailsID";
public const string ScheduleID = "ScheduleID";
public const string ScheduleStatusID = "ScheduleStatusID";
public const string Completed = "Completed";
public const string Closed = "Closed";
public const string ValidUntilDate = "ValidUntilDate";
public const string NextScheduleDate = "NextScheduleDate";
public const string OverDueDate = "OverDueDate";
public const string LastCompletedDate = "LastCompletedDate"; //changed to datetime for local version
public const string ScheduleDisabled = "ScheduleDisabled";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string OperationsOnItemsID = "OperationsOnItemsID";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Within MobileAppFields the simple name Task means this struct. Code here that needs another type
/// named Task must qualify it.
/// </summary>
public struct Task //TaskList
{
public const string TaskID = "TaskID";
public const string ClientUID = "ClientUID";
public const string TaskType = "TaskType";
public const string ShortDescription = "ShortDescription";
public const string LongDescription = "LongDescription";
public const string ImageID = "ImageID";
public const string AssociatedAttributeAlias = "AssociatedAttributeAlias";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Has no ClientUID, unlike AttributeDropDowns, but adds TasksDropDownsTypeID.
/// </summary>
public struct TaskDropDowns //TaskType_List
{
public const string TasksDropDownsID = "TasksDropDownsID";
public const string TaskID = "TaskID";
public const string Value = "Value";
public const string TasksDropDownsTypeID = "TasksDropDownsTypeID";
public const string SortOrder = "SortOrder";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// UnitFrom, UnitTo and ConversionFactor are the only names specific to this struct.
/// </summary>
public struct UnitConversion //UnitConversions
{
public const string UnitConversionsID = "UnitConversionsID";
public const string UnitFrom = "UnitFrom";
public const string UnitTo = "UnitTo";
public const string ConversionFactor = "ConversionFactor";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// The key literal is the bare Unit. ItemAttributes also has a Unit name, while AttributesByItem
/// and the views use AttributeUnit.
/// </summary>
public struct Units //Units_List
{
public const string Unit = "Unit";
public const string UnitDescription = "UnitDescription";
public const string UnitTypeID = "UnitTypeID";
public const string UnitSystemID = "UnitSystemID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// Carries both UserID and EmployeeID next to RestrictedCategoryID, so the two identity names are
/// separate literals.
/// </summary>
public struct UserCategoryPermissions //UsersCategoriesPermissions
{
public const string UsersCategoriesPermissionsID = "UsersCategoriesPermissionsID";
public const string UserID = "UserID";
public const string EmployeeID = "EmployeeID";
public const string RestrictedCategoryID = "RestrictedCategoryID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string RequiresUpload = "RequiresUpload";
}
/// <summary>
/// See AttributesByItem. This struct has the same ten leading names and ends with
/// EditDuringOperation instead of RequiresUpload.
/// </summary>
public struct vw_AttributesByItem
{
public const string ItemUID = "ItemUID";
public const string ItemDescription = "ItemDescription";
public const string CategoryID = "CategoryID";
public const string CategoryDescription = "CategoryDescription";
public const string ClientUID = "ClientUID";
public const string AttributeID = "AttributeID";
public const string AttributeDescription = "AttributeDescription";
public const string ValidationType = "ValidationType";
public const string AttributeData = "AttributeData";
public const string AttributeUnit = "AttributeUnit";
public const string EditDuringOperation = "EditDuringOperation";
}
/// <summary>
/// Adds joined names such as CategoryDescription, OwnerClientName, LocationDescription,
/// LocationLongDescription and HasChildren to a subset of Item's literals, all spelled as in Item.
/// </summary>
public struct vw_BasicAsset //vw_BasicAsset_local
{
public const string ItemUID = "ItemUID";
public const string ParentItemUID = "ParentItemUID";
public const string AssetNumber = "AssetNumber";
public const string ChipID = "ChipID";
public const string SerialNum = "SerialNum";
public const string Description = "Description";
public const string CategoryDescription = "CategoryDescription";
public const string CategoryID = "CategoryID";
public const string KitID = "KitID";
public const string OwnerClientName = "OwnerClientName";
public const string OwnerClientUID = "OwnerClientUID";
public const string LocationDescription = "LocationDescription";
public const string LocationID = "LocationID";
public const string Status = "Status";
public const string CreatedDate = "CreatedDate";
public const string LastCertDate = "LastCertDate";
public const string LastInspectionDate = "LastInspectionDate";
public const string InServiceDate = "InServiceDate";
public const string ExpiryDate = "ExpiryDate";
public const string OutOfServiceDate = "OutOfServiceDate";
public const string HasChildren = "HasChildren";
public const string NextCertDate = "NextCertDate";
public const string NextInspectionDate = "NextInspectionDate";
public const string LocationLongDescription = "LocationLongDescription";
public const string InspectionStatus = "InspectionStatus";
}
/// <summary>
/// Combines the names of CategoryAttributePrefills and CategoryAttributePrefillDetail. It has both
/// CatsAttribsPrefillsStatus and a plain Status, so code must pick the one it means.
/// CatsAttribsPrefillsModifiedDate has no plain ModifiedDate partner.
/// </summary>
public struct vw_CategoriesAttributesPrefills //vw_CategoriesAttributesPrefills
{
public const string CatsAttribsPrefillsID = "CatsAttribsPrefillsID";
public const string ClientUID = "ClientUID";
public const string CategoryID = "CategoryID";
public const string Model = "Model";
public const string PrefillDescription = "PrefillDescription";
public const string CatsAttribsPrefillsModifiedDate = "CatsAttribsPrefillsModifiedDate";
public const string CatsAttribsPrefillsStatus = "CatsAttribsPrefillsStatus";
public const string Status = "Status";
public const string CatsAttribsPrefillsDetailsID = "CatsAttribsPrefillsDetailsID";
public const string AttributeID = "AttributeID";
public const string Data = "Data";
public const string CategoryShortDescription = "CategoryShortDescription";
public const string AttributeDescription = "AttributeDescription";
public const string AttributeValidationType = "AttributeValidationType";
public const string AttributePermissions = "AttributePermissions";
}
/// <summary>
/// Has AttributesModifiedDate and AttributesStatus alongside a plain ModifiedDate, but no plain
/// Status.
/// </summary>
public struct vw_ClientCategoryAttributes //vw_CategoryAttributesClientsAssigned
{
public const string CategoriesAttributesID = "CategoriesAttributesID";
public const string ClientUID = "ClientUID";
public const string CategoryID = "CategoryID";
public const string CategoryDescription = "CategoryDescription";
public const string AttributeID = "AttributeID";
public const string AttributeDescription = "AttributeDescription";
public const string AttributeAlias = "AttributeAlias";
public const string AttributeValidationType = "AttributeValidationType";
public const string AttributePermissions = "AttributePermissions";
public const string Mandatory = "Mandatory";
public const string SortOrder = "SortOrder";
public const string AttributesModifiedDate = "AttributesModifiedDate";
public const string AttributesStatus = "AttributesStatus";
public const string EditDuringOperation = "EditDuringOperation";
public const string ModifiedDate = "ModifiedDate";
}
/// <summary>
/// Has both Image and ImageID, and both Description and ImageDescription, each as a separate
/// literal.
/// </summary>
public struct vw_ClientImages //vw_ClientImagesWithDescription
{
public const string ClientUID = "ClientUID";
public const string ClientImagesID = "ClientImagesID";
public const string ImageDescriptorID = "ImageDescriptorID";
public const string Description = "Description";
public const string Image = "Image";
public const string ImageUsageTypeID = "ImageUsageTypeID";
public const string ImageID = "ImageID";
public const string Filename = "Filename";
public const string Status = "Status";
public const string ImageDescription = "ImageDescription";
}
/// <summary>
/// Has no plain Status or ModifiedDate. Kit and Client each get their own prefixed form of both
/// names.
/// </summary>
public struct vw_ClientKits //ClientsKits
{
public const string ClientsKitsID = "ClientsKitsID";
public const string ClientUID = "ClientUID";
public const string KitID = "KitID";
public const string ParentKitID = "ParentKitID";
public const string ClientName = "ClientName";
public const string CustomerID = "CustomerID";
public const string KitName = "KitName";
public const string KitShortDescription = "KitShortDescription";
public const string KitLongDescription = "KitLongDescription";
public const string KitValuePath = "KitValuePath";
public const string KitModifiedDate = "KitModifiedDate";
public const string ClientModifiedDate = "ClientModifiedDate";
public const string KitStatus = "KitStatus";
public const string ClientStatus = "ClientStatus";
}
/// <summary>
/// All five names appear in Category with the same literals.
/// </summary>
public struct vw_ClientsCategories //vw_ClientsCategories
{
public const string CategoryID = "CategoryID";
public const string ShortDescription = "ShortDescription";
public const string ParentID = "ParentID";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
}
/// <summary>
/// Prefixes the customer-side names with Customers or Customer to keep them apart from ClientUID
/// and ClientsCustomersID. Two status and two modified-date names come from different prefixes.
/// </summary>
public struct vw_ClientsCustomers //vw_ClientsCustomers
{
public const string ClientsCustomersID = "ClientsCustomersID";
public const string ClientUID = "ClientUID";
public const string CustomersClientUID = "CustomersClientUID";
public const string CustomersClientType = "CustomersClientType";
public const string CustomerIsFullBlownClient = "CustomerIsFullBlownClient";
public const string CustomersCustomerID = "CustomersCustomerID";
public const string CustomersName = "CustomersName";
public const string CustomersCreatedDate = "CustomersCreatedDate";
public const string ClientsCustomersModifiedDate = "ClientsCustomersModifiedDate";
public const string ClientsCustomersStatus = "ClientsCustomersStatus";
public const string CustomersModifiedDate = "CustomersModifiedDate";
public const string CustomersStatus = "CustomersStatus";
public const string SelectedForDataSync = "SelectedForDataSync";
public const string CurrentlySynced = "CurrentlySynced";
}
/// <summary>
/// The trailing comment matches Item's, but this struct adds joined names such as OwnerClientName
/// and CategoryDescription, and it lacks RequiresUpload. ChipsOnItemStatus here is singular, while
/// vw_OpResultsByItem uses ChipsOnItemsStatus.
/// </summary>
public struct vw_ClientsItems //ItemList
{
public const string ItemUID = "ItemUID";
public const string ParentItemUID = "ParentItemUID";
public const string ParentItemValuePath = "ParentItemValuePath";
public const string ClientUID = "ClientUID";
public const string OwnerClientName = "OwnerClientName";
public const string OwnerClientUID = "OwnerClientUID";
public const string Description = "Description";
public const string LocationID = "LocationID";
public const string LocationDescription = "LocationDescription";
public const string LocationLongDescription = "LocationLongDescription";
public const string ItemSubCategoryUID = "ItemSubCategoryUID";
public const string CategoryID = "CategoryID";
public const string CategoryDescription = "CategoryDescription";
public const string ModifiedDate = "ModifiedDate";
public const string isLocation = "isLocation";
public const string Status = "Status";
public const string AssetNumber = "AssetNumber";
public const string ChipID = "ChipID";
public const string SerialNum = "SerialNum";
public const string PeriodicCertRequired = "PeriodicCertRequired";
public const string CertStatus = "CertStatus";
public const string LastCertDate = "LastCertDate";
public const string CertInterval = "CertInterval";
public const string CertIntervalUnitsID = "CertIntervalUnitsID";
public const string NextCertDate = "NextCertDate";
public const string PeriodicInspectionRequired = "PeriodicInspectionRequired";
public const string InspectionStatus = "InspectionStatus";
public const string LastInspectionDate = "LastInspectionDate";
public const string InspectionInterval = "InspectionInterval";
public const string InspectionIntervalUnitsID = "InspectionIntervalUnitsID";
public const string NextInspectionDate = "NextInspectionDate";
public const string CreatedByReaderID = "CreatedByReaderID";
public const string CreatedByEmployeeID = "CreatedByEmployeeID";
public const string AssignedToEmployeeID = "AssignedToEmployeeID";
public const string CreatedDate = "CreatedDate";
public const string CreatedDateOffset = "CreatedDateOffset";
public const string InServiceDate = "InServiceDate";
public const string ExpiryDate = "ExpiryDate";
public const string OutOfServiceDate = "OutOfServiceDate";
public const string InspectionSchedulesDetailsID = "InspectionSchedulesDetailsID";
public const string CertificationSchedulesDetailsID = "CertificationSchedulesDetailsID";
public const string LatestCertID = "LatestCertID";
public const string Make = "Make";
public const string Model = "Model";
public const string LatestCertificationOpResultsGUID = "LatestCertificationOpResultsGUID";
public const string LatestInspectionOpResultsGUID = "LatestInspectionOpResultsGUID";
public const string UnavailableForRental = "UnavailableForRental";
public const string RentalStatusID = "RentalStatusID";
public const string RentalItem = "RentalItem";
public const string LSIID = "LSIID";
public const string ItemReorderProcessed = "ItemReorderProcessed";
public const string KitID = "KitID";
public const string ChipsOnItemStatus = "ChipsOnItemStatus";
public const string HasChildren = "HasChildren";
}
/// <summary>
/// Has ModifiedDate_Operations, ModifiedDate_OpsOnItems and a plain ModifiedDate, each a separate
/// underscore-joined literal. ItemStatus sits apart from Status.
/// </summary>
public struct vw_ClientsOpsOnItemsWOSchedules //vw_ClientsOperationsOnItemsWithoutSchedules
{
public const string OperationID = "OperationID";
public const string ClientUID = "ClientUID";
public const string OperationType = "OperationType";
public const string OperationDescription = "OperationDescription";
public const string CreatedByEmployeeID = "CreatedByEmployeeID";
public const string CreatedDate = "CreatedDate";
public const string ModifiedDate_Operations = "ModifiedDate_Operations";
public const string ItemUID = "ItemUID";
public const string WorkOrderID = "WorkOrderID";
public const string OperationsOnItemsID = "OperationsOnItemsID";
public const string SchedulesDetailsID = "SchedulesDetailsID";
public const string ModifiedDate_OpsOnItems = "ModifiedDate_OpsOnItems";
public const string SchedulesID = "SchedulesID";
public const string ItemDescription = "ItemDescription";
public const string ItemStatus = "ItemStatus";
public const string AssetNumber = "AssetNumber";
public const string LocationID = "LocationID";
public const string LocationDescription = "LocationDescription";
public const string ValidUntilDate = "ValidUntilDate";
public const string NextScheduleDate = "NextScheduleDate";
public const string OverDueDate = "OverDueDate";
public const string LastCompletedDate = "LastCompletedDate";
public const string Status = "Status";
public const string ScheduleID = "ScheduleID";
public const string ScheduleStatusID = "ScheduleStatusID";
public const string ModifiedDate = "ModifiedDate";
}
/// <summary>
/// Operation and Task each have their own prefixed ModifiedDate and Status names, and a plain
/// ModifiedDate and Status are also present.
/// </summary>
public struct vw_ClientsOpsTasks //ClientsOperationTasks
{
public const string OperationsTasksID = "OperationsTasksID";
public const string ClientUID = "ClientUID";
public const string OperationID = "OperationID";
public const string OperationType = "OperationType";
public const string OperationDescription = "OperationDescription";
public const string TaskID = "TaskID";
public const string TaskDescription = "TaskDescription";
public const string TaskType = "TaskType";
public const string SortOrder = "SortOrder";
public const string OperationModifiedDate = "OperationModifiedDate";
public const string OperationStatus = "OperationStatus";
public const string TaskModifiedDate = "TaskModifiedDate";
public const string TaskStatus = "TaskStatus";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
}
/// <summary>
/// Has ItemsAttributesStatus and a plain Status, and both OwnerClientUID and ClientUID.
/// </summary>
public struct vw_ItemsAttributes //vw_ItemsAttributes
{
public const string ItemsAttributesID = "ItemsAttributesID";
public const string ItemUID = "ItemUID";
public const string ItemDescription = "ItemDescription";
public const string AssetNumber = "AssetNumber";
public const string CategoryID = "CategoryID";
public const string CategoryDescription = "CategoryDescription";
public const string OwnerClientUID = "OwnerClientUID";
public const string ClientName = "ClientName";
public const string AttributeID = "AttributeID";
public const string AttributeDescription = "AttributeDescription";
public const string AttributeAlias = "AttributeAlias";
public const string Permissions = "Permissions";
public const string SortOrder = "SortOrder";
public const string LocationDescription = "LocationDescription";
public const string ModifiedDate = "ModifiedDate";
public const string Status = "Status";
public const string ItemsAttributesStatus = "ItemsAttributesStatus";
public const string ValidationType = "ValidationType";
public const string AttributeData = "AttributeData";
public const string AttributeUnit = "AttributeUnit";
public const string LocationID = "LocationID";
public const string ClientUID = "ClientUID";
public const string EditDuringOperation = "EditDuringOperation";
}
/// <summary>
/// Three person groups appear here. Employee has EmployeeID, Name and EmployeeDescription, Manager
/// has ManagerEmployeeID, ManagerName and ManagerDescription, and EnteredBy has
/// EnteredByEmployeeID, EnteredByName and EnteredByDescription. The struct has no ModifiedDate.
/// </summary>
public struct vw_OpResultsByItem
{
public const string OperationID = "OperationID";
public const string ItemUID = "ItemUID";
public const string ClientUID = "ClientUID";
public const string CompletedDate = "CompletedDate";
public const string OperationType = "OperationType";
public const string OperationDescription = "OperationDescription";
public const string OperationLongDescription = "OperationLongDescription";
public const string EmployeeID = "EmployeeID";
public const string Name = "Name";
public const string EmployeeDescription = "EmployeeDescription";
public const string ItemDescription = "ItemDescription";
public const string OwnerClientUID = "OwnerClientUID";
public const string OwnerClientName = "OwnerClientName";
public const string OwnerCustomerID = "OwnerCustomerID";
public const string AssetNumber = "AssetNumber";
public const string SerialNum = "SerialNum";
public const string ChipID = "ChipID";
public const string OpResultsGUID = "OpResultsGUID";
public const string LocationID = "LocationID";
public const string LocationDescription = "LocationDescription";
public const string LocationShortDescription = "LocationShortDescription";
public const string CategoryID = "CategoryID";
public const string CategoryDescription = "CategoryDescription";
public const string WorkOrderID = "WorkOrderID";
public const string LocationValuePath = "LocationValuePath";
public const string RefNum = "RefNum";
public const string CustRefNum = "CustRefNum";
public const string CertRefNum = "CertRefNum";
public const string OperationResult = "OperationResult";
public const string InspectionInstruction = "InspectionInstruction";
public const string NextCertDate = "NextCertDate";
public const string LastCertDate = "LastCertDate";
public const string CertInterval = "CertInterval";
public const string CertIntervalUnitsID = "CertIntervalUnitsID";
public const string NextInspectionDate = "NextInspectionDate";
public const string LastInspectionDate = "LastInspectionDate";
public const string InspectionInterval = "InspectionInterval";
public const string InspectionIntervalUnitsID = "InspectionIntervalUnitsID";
public const string GenerateWorkOrder = "GenerateWorkOrder";
public const string Comment = "Comment";
public const string Status = "Status";
/// <summary>
/// The plural ChipsOnItemsStatus differs from vw_ClientsItems' singular ChipsOnItemStatus.
/// </summary>
public const string ChipsOnItemsStatus = "ChipsOnItemsStatus";
public const string LocationNotes = "LocationNotes";
public const string ManagerEmployeeID = "ManagerEmployeeID";
public const string ManagerName = "ManagerName";
public const string ManagerDescription = "ManagerDescription";
public const string EnteredByEmployeeID = "EnteredByEmployeeID";
public const string EnteredByName = "EnteredByName";
public const string EnteredByDescription = "EnteredByDescription";
}
/// <summary>
/// Has no Status or ModifiedDate. MasterFormAlias and InspectedOwnerClientUID use the same literals
/// as OpResult.
/// </summary>
public struct vw_PartiallyCompletedOpResults //vw_PartiallyCompletedOpResults
{
public const string OpResultsGUID = "OpResultsGUID";
public const string OperationID = "OperationID";
public const string ShortDescription = "ShortDescription";
public const string ItemUID = "ItemUID";
public const string AssetNumber = "AssetNumber";
public const string CompletedDate = "CompletedDate";
public const string InspectedOwnerClientUID = "InspectedOwnerClientUID";
public const string Name = "Name";
public const string MasterFormAlias = "MasterFormAlias";
public const string GenerateWorkOrder = "GenerateWorkOrder";
public const string RefNum = "RefNum";
public const string CustRefNum = "CustRefNum";
}
}
}
