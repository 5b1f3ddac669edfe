/*
 * Supplies fixed table metadata: each nested class implements ITableDefinitions by returning a
 * hard-coded table name, column names, primary-key column names, an identity flag and the Table
 * kind. Column and key lists are stored as single comma-separated literals and split into string
 * arrays on every property read, so callers receive names in the literal's order. No class holds
 * state or takes input, so the getters are independent and may be called in any order. Every class
 * here returns null for Parameters and a one-element PrimaryKeys array, and only
 * pribevio1_Employees and pribevio1_Images report UseIdentity as true.
 */
namespace Core
{
namespace BL
{
	/// <summary>
	/// Metadata for pribevio1_Chips. Like every class in this file it declares no fields and no
	/// constructor, so all instances return identical values and are interchangeable.
	/// </summary>
	internal class pribevio1_Chips : ITableDefinitions
	{
	
		/// <summary>
		/// Fixed to tableDefinitionType_enum.Table here and in every other class of this file, and
		/// each of them pairs it with a null Parameters list.
		/// </summary>
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Convert.ToString on a string returns it unchanged, and Convert.ToChar(",")
				// yields the single comma character, so this is a plain Split on ','. It gives
				// seven names, ChipID at index 0 through ModifiedDate at index 6, in literal
				// order. Split does not trim, so a space typed after a comma would become part of
				// the next name, and a trailing comma would add an empty last entry. Each read
				// allocates a fresh array, so a caller that changes its copy does not affect later
				// reads.
				return System.Convert.ToString("ChipID,ChipTypeUID,ChipFormFactorID,ChipEncapsulationID,Status,ClientorOwner,ModifiedDate").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				// Returns null rather than an empty array, so reading Parameters.Length without a
				// null check throws NullReferenceException.
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				// The literal has no comma, so Split returns the one-element array {"ChipID"}, a
				// name that also sits at index 0 of Fields. A composite key would be written here
				// comma-separated, giving one array element per column.
				return System.Convert.ToString("ChipID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				// The returned name matches the class name exactly, and every class in this file
				// follows the same pattern.
				return "pribevio1_Chips";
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
	/// Its ChipID and ItemUID fields carry the same names as the primary keys of pribevio1_Chips
	/// and pribevio1_Items.
	/// </summary>
	internal class pribevio1_ChipsOnItems : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Five names in order; Status comes after ModifiedDate here, while pribevio1_Chips
				// lists Status before ModifiedDate, so a positional index for a shared column name
				// cannot be reused across tables.
				return System.Convert.ToString("ChipsOnItemsUID,ChipID,ItemUID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ChipsOnItemsUID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ChipsOnItems";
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
	/// Its key name, ChipsOnItemsUID, is the same as the key of pribevio1_ChipsOnItems.
	/// </summary>
	internal class pribevio1_ChipsOnItemsHistory : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Eight names with no Status or ModifiedDate column; ChangedDate is last, at index
				// 7, and ChangedToChipID sits beside the original ChipID.
				return System.Convert.ToString("ChipsOnItemsUID,ItemUID,ChipID,ChangedToChipID,ChangedByReaderID,ChangedByEmployeeID,ChangedByClientUID,ChangedDate").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ChipsOnItemsUID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ChipsOnItemsHistory";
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

	internal class pribevio1_ChipsOnLocations : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// The second reference column beside ChipID is ItemUID, not a location name, and
				// the key uses an ID suffix where the neighbouring chip link table uses UID.
				return System.Convert.ToString("ChipsOnLocationsID,ChipID,ItemUID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ChipsOnLocationsID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ChipsOnLocations";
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

	internal class pribevio1_ChipTypes : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Four names; the key ChipTypeUID has the same spelling as the ChipTypeUID column
				// listed in pribevio1_Chips.
				return System.Convert.ToString("ChipTypeUID,ChipType,Description,ModifiedDate").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ChipTypeUID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ChipTypes";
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

	internal class pribevio1_ClientFieldHierarchy : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// ClientUID shares its name with the key of pribevio1_Clients, as it does in many
				// of the tables below; AttributeID recurs in pribevio1_ItemsAttributes.
				return System.Convert.ToString("ClientFieldHierarchyID,ClientUID,FieldDescription,AttributeID,SortOrder,Visible,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientFieldHierarchyID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientFieldHierarchy";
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

	internal class pribevio1_ClientFieldMapper : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Columns come in pairs, ClientsField with PribeVioField and ClientsFieldID with
				// PribeVioFieldID; PribeVioField is also the second field of
				// pribevio1_ClientFieldMapperFieldTypes.
				return System.Convert.ToString("ClientFieldMapperID,ClientUID,ClientsField,PribeVioField,ClientsFieldID,PribeVioFieldID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientFieldMapperID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientFieldMapper";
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

	internal class pribevio1_ClientFieldMapperFieldTypes : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Four names, with the key ClientFieldMapperFieldTypesID first, as in most tables
				// here.
				return System.Convert.ToString("ClientFieldMapperFieldTypesID,PribeVioField,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientFieldMapperFieldTypesID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientFieldMapperFieldTypes";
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

	internal class pribevio1_ClientImages : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// ImageDescriptorID and ImageID share their names with the keys of
				// pribevio1_ImageDescriptors and pribevio1_Images.
				return System.Convert.ToString("ClientImagesID,ClientUID,ImageDescriptorID,ImageID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientImagesID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientImages";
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

	internal class pribevio1_Clients : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Thirty-one names with ClientUID at index 0. Underscored names such as Email_Data
				// stay whole because the split is on commas only. ClientType and CountryCode match
				// the key names of pribevio1_ClientsTypes and pribevio1_Countries.
				return System.Convert.ToString("ClientUID,ClientType,IsFullBlownClient,CustomerID,HeadOfficeID,HeadOfficeGUID,Name,Address,Address2,City,ProvinceState,CountryCode,PostalZIP,Phone1,PhoneTollFree,Fax,Email,Email_Data,Email_Software,Email_Marketing,URL,Notes,HomePageCommentsLocal,HomePageCommentsGlobal,HomePageURLLabel,HomePageURL,CreatedDate,ModifiedDate,Status,PrimaryContactName,PrimaryContactPhone").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientUID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_Clients";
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

	internal class pribevio1_ClientsContacts : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Two client references appear: ClientUID and ContactsClientUID.
				return System.Convert.ToString("ClientsContactID,ClientUID,ContactInfo,ContactType,ContactsClientUID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientsContactID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsContacts";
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

	internal class pribevio1_ClientsCustomers : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Holds two client references, ClientUID and CustomersClientUID, plus CustomerID,
				// which is also a column of pribevio1_Clients.
				return System.Convert.ToString("ClientsCustomersID,ClientUID,CustomersClientUID,CustomerID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientsCustomersID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsCustomers";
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

	internal class pribevio1_ClientsFiles : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// FileGUID also appears in pribevio1_Files and pribevio1_FilesHistory, although
				// pribevio1_Files keys on FileID.
				return System.Convert.ToString("ClientsFilesID,ClientUID,FileGUID,UploadedByEmployeeID,UploadedDate,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientsFilesID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsFiles";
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

	internal class pribevio1_FilesHistory : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Eleven names with no Status or ModifiedDate column; DeletedByUser and
				// DeletedDate close the list.
				return System.Convert.ToString("FilesHistoryID,FileType,UploadedByEmployeeID,UploadedDate,ClientUID,OrigFileName,FileGUID,FilesystemFileName,FilesystemFolder,DeletedByUser,DeletedDate").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("FilesHistoryID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_FilesHistory";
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

	internal class pribevio1_GPSCoordinates : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				return System.Convert.ToString("ID,ItemUID,Coordinates,ModifiedDate,ModifiedByEmployeeID,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				// The key is the bare name ID. As with ClientType, CountryCode and StatusName
				// elsewhere, the table name alone does not give the key column.
				return System.Convert.ToString("ID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_GPSCoordinates";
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

	internal class pribevio1_ClientsItems : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// The client reference is spelled ClientsUID here, where surrounding tables use
				// ClientUID. Names are returned exactly as written in the literal.
				return System.Convert.ToString("ClientsItemsID,ClientsUID,ItemUID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientsItemsID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsItems";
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

	internal class pribevio1_ClientsKits : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Only three names, with no ModifiedDate or Status. KitID also appears among the
				// columns of pribevio1_Items.
				return System.Convert.ToString("ClientsKitsID,ClientUID,KitID").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientsKitsID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsKits";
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

	internal class pribevio1_ClientsModules : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Five names; ModuleID links a module to the ClientUID beside it.
				return System.Convert.ToString("ClientsModulesID,ClientUID,ModuleID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientsModulesID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsModules";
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

	internal class pribevio1_ClientsReaders : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// The date column is DateModified rather than the ModifiedDate used by most
				// tables, and Notes follows Status at the end.
				return System.Convert.ToString("ClientsReadersID,ClientUID,ReaderID,DateModified,Status,Notes").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientsReadersID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsReaders";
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

	internal class pribevio1_ClientsSettings : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Nine names; SettingID, SettingType, Setting and Value are ordinary columns, and
				// UsageType sits between Value and ModifiedDate.
				return System.Convert.ToString("ClientsSettingsID,ClientUID,SettingID,SettingType,Setting,Value,UsageType,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientsSettingsID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsSettings";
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

	internal class pribevio1_ClientsTypes : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				return System.Convert.ToString("ClientType,ShortDescription,ClientTypeDescrition,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				// The key ClientType is the first field and has the same name as the ClientType
				// column of pribevio1_Clients.
				return System.Convert.ToString("ClientType").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientsTypes";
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

	internal class pribevio1_ClientTableUIDPool : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Prefix, KeyLength and NextValue are ordinary column names in this metadata;
				// nothing in this class generates or advances any value.
				return System.Convert.ToString("ClientTableUIDPoolID,ClientUID,PoolType,Prefix,KeyLength,NextValue,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ClientTableUIDPoolID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ClientTableUIDPool";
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

	internal class pribevio1_Comments : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// System here is only text inside the literal, so it does not clash with the
				// System namespace used to call Convert in this getter.
				return System.Convert.ToString("CommentID,ClientUID,ShortDescription,LongDescription,SortOrder,IsActive,System,Status,ModifiedDate").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("CommentID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_Comments";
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

	internal class pribevio1_Countries : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				return System.Convert.ToString("CountryCode,LongDescription,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				// Keyed by CountryCode, the same name as the CountryCode column of
				// pribevio1_Clients.
				return System.Convert.ToString("CountryCode").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_Countries";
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

	internal class pribevio1_Employees : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Sixteen names. Picture_ImageID and Signature_ImageID both end in ImageID, the
				// key name of pribevio1_Images, and ManagerEmployeeID repeats this table's own key
				// name.
				return System.Convert.ToString("EmployeeID,Name,FirstName,LastName,Number,Description,ChipID,ClientUID,RoleID,Picture_ImageID,Signature_ImageID,ManagerEmployeeID,PasswordClear,PasswordHash,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("EmployeeID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_Employees";
			}
		}
		public bool UseIdentity
		{
			get
			{
				// True here, one of two classes in this file with that value; the other is
				// pribevio1_Images. Copying this class as a template for another table carries the
				// true along.
				return true;
			}
		}
		
		}

	internal class pribevio1_Errors : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Five names with no Status or ModifiedDate; LoggedDateTime is the only date
				// column.
				return System.Convert.ToString("ErrorID,UserName,ApplicationName,Description,LoggedDateTime").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ErrorID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_Errors";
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

	internal class pribevio1_Files : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Fifteen names; the key is FileID even though FileGUID, the name other tables use
				// to refer to files, is also listed, at index 1.
				return System.Convert.ToString("FileID,FileGUID,OrigFileName,FileModifiedDate,FilesystemFileName,FilesystemFolder,Description,BLOBType,JPGWidth,JPGHeight,JPGDatePictureTaken,ModifiedDate,Status,EffectiveDate,Label").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("FileID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_Files";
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

	internal class pribevio1_ImageDescriptors : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// DefaultImageID and ImageUsageTypeID end in the key names of pribevio1_Images and
				// pribevio1_ImageUsageTypes.
				return System.Convert.ToString("ImageDescriptorID,Description,ImageUsageTypeID,DefaultImageID,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ImageDescriptorID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ImageDescriptors";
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

	internal class pribevio1_Images : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Four names with no Status or ModifiedDate column.
				return System.Convert.ToString("ImageID,Image,Description,Filename").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ImageID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_Images";
			}
		}
		public bool UseIdentity
		{
			get
			{
				// True, the only other class in this file besides pribevio1_Employees that returns
				// this value.
				return true;
			}
		}
		
		}

	internal class pribevio1_ImageUsageTypes : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				return System.Convert.ToString("ImageUsageTypeID,Description").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ImageUsageTypeID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ImageUsageTypes";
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

	internal class pribevio1_IntervalUnits : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// The key IntervalUnitsID is also the suffix of CertIntervalUnitsID and
				// InspectionIntervalUnitsID in pribevio1_Items.
				return System.Convert.ToString("IntervalUnitsID,Description,ModifiedDate").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("IntervalUnitsID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_IntervalUnits";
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

	internal class pribevio1_InventoryDetailStatus : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Same literal as pribevio1_InventoryStatus below, and both key on StatusName.
				// Each class keeps its own copy, so editing one list leaves the other unchanged.
				return System.Convert.ToString("StatusName,Description").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("StatusName").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_InventoryDetailStatus";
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

	internal class pribevio1_InventoryStatus : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Identical to the detail-status definition above except for the Table name.
				return System.Convert.ToString("StatusName,Description").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("StatusName").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_InventoryStatus";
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

	internal class pribevio1_Items : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Forty-six names with ItemUID at index 0 and LSIID at index 45. The certification
				// and inspection columns follow a parallel pattern of required flag, status, last
				// date, interval, interval unit, next date and schedule detail. That keeps the two
				// groups aligned by position, but an insertion shifts every later index.
				return System.Convert.ToString("ItemUID,ParentItemUID,ParentItemValuePath,Description,AssetNumber,SerialNum,ItemSubCategoryUID,LocationID,KitID,isLocation,PeriodicCertRequired,CertStatus,LastCertDate,CertInterval,CertIntervalUnitsID,NextCertDate,CertificationSchedulesDetailsID,PeriodicInspectionRequired,InspectionStatus,LastInspectionDate,InspectionInterval,InspectionIntervalUnitsID,NextInspectionDate,InspectionSchedulesDetailsID,CreatedByReaderID,CreatedByEmployeeID,AssignedToEmployeeID,CreatedDate,CreatedDateOffset,InServiceDate,ExpiryDate,OutOfServiceDate,OwnerClientUID,ModifiedDate,Make,Model,Status,LatestCertID,LatestCertificationOpResultsGUID,LatestInspectionOpResultsGUID,RentalItem,RentalStatusID,UnavailableForRental,ItemReorderProcessed,NewCatID,LSIID").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				// ItemUID is also the reference column name in pribevio1_ChipsOnItems,
				// pribevio1_ChipsOnItemsHistory, pribevio1_ChipsOnLocations,
				// pribevio1_GPSCoordinates, pribevio1_ClientsItems and pribevio1_ItemsAttributes.
				return System.Convert.ToString("ItemUID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_Items";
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

	internal class pribevio1_ItemsAttributes : ITableDefinitions
	{
	
		public tableDefinitionType_enum tableDefinitionType { get { return tableDefinitionType_enum.Table; } } 
		public string[] Fields
		{
			get
			{
				// Thirteen names; beside the usual ModifiedDate, this table also has
				// DataUpdatedDate and DataUpdatedOffset, and ImageID, ReaderID and EmployeeID sit
				// between Unit and SortOrder.
				return System.Convert.ToString("ItemsAttributesID,ItemUID,AttributeID,Data,ImageID,Unit,ReaderID,EmployeeID,SortOrder,DataUpdatedDate,DataUpdatedOffset,ModifiedDate,Status").Split(System.Convert.ToChar(","));
			}
		}
		public string[] Parameters
		{
			get
			{
				return null;
			}
		}
		public string[] PrimaryKeys
		{
			get
			{
				return System.Convert.ToString("ItemsAttributesID").Split(System.Convert.ToChar(","));
			}
		}
		public string Table
		{
			get
			{
				return "pribevio1_ItemsAttributes";
			}
		}
		public bool UseIdentity
		{
			get
			{
				// False, like every class above it except pribevio1_Employees and
				// pribevio1_Images.
				return false;
			}
		}
		
		}
}
}
