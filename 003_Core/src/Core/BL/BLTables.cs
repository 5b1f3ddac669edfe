/*
 * Maps each Tables_enum value to a new ITableDefinitions object that describes one database
 * object: its kind, result column names, parameter names, key column names, object name and
 * identity flag. AppTables.Definition is the public entry point. The definition classes shown here
 * have no access modifier, so they are internal to the assembly, and callers outside it can reach
 * them only through the interface returned by Definition. These classes hold no fields. Every
 * property either returns a constant or builds a fresh array from a comma-separated literal on
 * each read. A new enum value therefore needs both a definition class and a matching case in the
 * switch, or Definition throws for it.
 */
using System;

namespace Core.BL
{
    /// <summary>
    /// Static holder for the factory method. The class is not marked static and has no members of
    /// its own beyond Definition, so an instance would carry no data.
    /// </summary>
    public class AppTables
    {
        /// <summary>
        /// Returns a newly constructed definition for the given enum value and never returns null.
        /// Results are not cached, so two calls with the same value yield distinct objects. This
        /// costs nothing in state, because the definition classes shown carry no fields. Example:
        /// Definition(Tables_enum.procBLOBs) returns a procBLOBs whose Table is "procBLOBs", whose
        /// tableDefinitionType is StoredProcedure and whose PrimaryKeys is the one-element array
        /// {"BLOBKey"}.
        /// </summary>
        public static ITableDefinitions Definition(Tables_enum table)
        {
            // td starts null, but every case assigns it before break and the default case throws.
            // No path reaches the return with td still null.
            ITableDefinitions td = null;

            // Each case constructs the class whose name matches the enum member. The compiler does
            // not check that pairing, so a case pointing at the wrong class would build and
            // silently return the wrong column lists. Check both names together when adding or
            // editing an entry.
            switch (table)
            {
                #region Definitions
                // The cases are grouped by name prefix: the aspnet_ tables and vw_aspnet_ views,
                // then the proc stored procedures, then the pribevio1_ tables, then the views. A
                // switch matches by value, so moving a case within the list changes nothing.
                // Duplicate case labels are a compile error, so one enum value cannot map to two
                // classes.
                case Tables_enum.aspnet_Applications:
                    td = new Core.BL.aspnet_Applications();
                    break;
                case Tables_enum.aspnet_Membership:
                    td = new Core.BL.aspnet_Membership();
                    break;
                case Tables_enum.aspnet_Users:
                    td = new Core.BL.aspnet_Users();
                    break;
                case Tables_enum.aspnet_Roles:
                    td = new Core.BL.aspnet_Roles();
                    break;
                case Tables_enum.aspnet_UsersInRoles:
                    td = new Core.BL.aspnet_UsersInRoles();
                    break;
                case Tables_enum.vw_aspnet_MembershipUsers:
                    td = new Core.BL.vw_aspnet_MembershipUsers();
                    break;
                case Tables_enum.vw_aspnet_MembershipUsersRoles:
                    td = new Core.BL.vw_aspnet_MembershipUsersRoles();
                    break;
                case Tables_enum.vw_aspnet_UsersInRoles:
                    td = new Core.BL.vw_aspnet_UsersInRoles();
                    break;
                // From this case on, the classes are named without the Core.BL qualifier used
                // above. Both forms are looked up from inside namespace Core.BL.
                case Tables_enum.procBLOBs:
                    td = new procBLOBs();
                    break;
                case Tables_enum.procOpResultsDetails:
                    td = new procOpResultsDetails();
                    break;
                case Tables_enum.procOpResultsRefNum:
                    td = new procOpResultsRefNum();
                    break;
                case Tables_enum.procOpResultsPaged:
                    td = new procOpResultsPaged();
                    break;
                case Tables_enum.procOpResultsSearch:
                    td = new procOpResultsSearch();
                    break;
                case Tables_enum.procUti:
                    td = new procUti();
                    break;
                case Tables_enum.procUTISummary:
                    td = new procUTISummary();
                    break;
                case Tables_enum.procRecentUTI:
                    td = new procRecentUTI();
                    break;
                case Tables_enum.procRedundantCompletedOps:
                    td = new procRedundantCompletedOps();
                    break;
                case Tables_enum.procItemsPaged:
                    td = new procItemsPaged();
                    break;
                case Tables_enum.procItemsSearch:
                    td = new procItemsSearch();
                    break;
                case Tables_enum.procItemsByCertInspStatus:
                    td = new procItemsByCertInspStatus();
                    break;
                case Tables_enum.procOpResultsDetailsSummary:
                    td = new procOpResultsDetailsSummary();
                    break;
                case Tables_enum.procParentChild:
                    td = new procParentChild();
                    break;
                case Tables_enum.procScheduledItemsDueAndOverDue:
                    td = new procScheduledItemsDueAndOverDue();
                    break;
                case Tables_enum.procCopyOperation:
                    td = new procCopyOperation();
                    break;
                case Tables_enum.procMobileSyncFiles:
                    td = new procMobileSyncFiles();
                    break;
                case Tables_enum.procMobileSyncGPSCoordinates:
                    td = new procMobileSyncGPSCoordinates();
                    break;
                case Tables_enum.procMobileSyncItems:
                    td = new procMobileSyncItems();
                    break;
                case Tables_enum.procMobileSyncItemsAttributes:
                    td = new procMobileSyncItemsAttributes();
                    break;
                case Tables_enum.procMobileSyncItemsAttributesTop:
                    td = new procMobileSyncItemsAttributesTop();
                    break;
                case Tables_enum.procMobileSyncItemsFiles:
                    td = new procMobileSyncItemsFiles();
                    break;
                case Tables_enum.procMobileSyncCategories:
                    td = new procMobileSyncCategories();
                    break;
                case Tables_enum.procMobileSyncCategoriesAttributes:
                    td = new procMobileSyncCategoriesAttributes();
                    break;
                case Tables_enum.procMobileSyncCatsAttribsPrefills:
                    td = new procMobileSyncCatsAttribsPrefills();
                    break;
                case Tables_enum.procMobileSyncCatsAttribsPrefillsDetails:
                    td = new procMobileSyncCatsAttribsPrefillsDetails();
                    break;
                case Tables_enum.procMobileSyncChipsOnItems:
                    td = new procMobileSyncChipsOnItems();
                    break;
                case Tables_enum.procMobileSyncLocations:
                    td = new procMobileSyncLocations();
                    break;
                case Tables_enum.procMobileSyncMPFAssociations:
                    td = new procMobileSyncMPFAssociations();
                    break;
                case Tables_enum.procMobileSyncOperations:
                    td = new procMobileSyncOperations();
                    break;
                case Tables_enum.procMobileSyncOperationsTasks:
                    td = new procMobileSyncOperationsTasks();
                    break;
                case Tables_enum.procMobileSyncTasks:
                    td = new procMobileSyncTasks();
                    break;
                case Tables_enum.procMobileSyncTasksDropDowns:
                    td = new procMobileSyncTasksDropDowns();
                    break;
                case Tables_enum.procMobileSyncPartialOpResults:
                    td = new procMobileSyncPartialOpResults();
                    break;
                case Tables_enum.procMobileSyncOpResults:
                    td = new procMobileSyncOpResults();
                    break;
                case Tables_enum.procMobileSyncOpResultsDetails:
                    td = new procMobileSyncOpResultsDetails();
                    break;
                case Tables_enum.procMobileSyncOpResultsFiles:
                    td = new procMobileSyncOpResultsFiles();
                    break;
                case Tables_enum.procMobileSyncOperationsOnItems:
                    td = new procMobileSyncOperationsOnItems();
                    break;
                case Tables_enum.procOrphanedItems:
                    td = new procOrphanedItems();
                    break;
                case Tables_enum.pribevio1_Attributes:
                    td = new pribevio1_Attributes();
                    break;
                case Tables_enum.pribevio1_AttributesDropDowns:
                    td = new pribevio1_AttributesDropDowns();
                    break;
                case Tables_enum.pribevio1_BLOBs:
                    td = new pribevio1_BLOBs();
                    break;
                case Tables_enum.pribevio1_BLOBTypes:
                    td = new pribevio1_BLOBTypes();
                    break;
                case Tables_enum.pribevio1_Categories:
                    td = new pribevio1_Categories();
                    break;
                case Tables_enum.pribevio1_CategoriesAttributes:
                    td = new pribevio1_CategoriesAttributes();
                    break;
                case Tables_enum.pribevio1_CategoriesAttributesClientsVisibility:
                    td = new pribevio1_CategoriesAttributesClientsVisibility();
                    break;
                case Tables_enum.pribevio1_CategoriesAttributesPrefills:
                    td = new pribevio1_CategoriesAttributesPrefills();
                    break;
                case Tables_enum.pribevio1_CategoriesAttributesPrefillsDetails:
                    td = new pribevio1_CategoriesAttributesPrefillsDetails();
                    break;
                case Tables_enum.pribevio1_CategoriesClientsDefaults:
                    td = new pribevio1_CategoriesClientsDefaults();
                    break;
                case Tables_enum.pribevio1_CategoryMap:
                    td = new pribevio1_CategoryMap();
                    break;
                case Tables_enum.pribevio1_CertIntervalUnits:
                    td = new pribevio1_CertIntervalUnits();
                    break;
                case Tables_enum.pribevio1_Certs:
                    td = new pribevio1_Certs();
                    break;
                case Tables_enum.pribevio1_CertStatusTypes:
                    td = new pribevio1_CertStatusTypes();
                    break;
                case Tables_enum.pribevio1_ChipEncapsulations:
                    td = new pribevio1_ChipEncapsulations();
                    break;
                case Tables_enum.pribevio1_ChipFormFactors:
                    td = new pribevio1_ChipFormFactors();
                    break;
                case Tables_enum.pribevio1_Chips:
                    td = new pribevio1_Chips();
                    break;
                case Tables_enum.pribevio1_ChipsOnItems:
                    td = new pribevio1_ChipsOnItems();
                    break;
                case Tables_enum.pribevio1_ChipsOnItemsHistory:
                    td = new pribevio1_ChipsOnItemsHistory();
                    break;
                case Tables_enum.pribevio1_ChipsOnLocations:
                    td = new pribevio1_ChipsOnLocations();
                    break;
                case Tables_enum.pribevio1_ChipTypes:
                    td = new pribevio1_ChipTypes();
                    break;
                case Tables_enum.pribevio1_ClientFieldHierarchy:
                    td = new pribevio1_ClientFieldHierarchy();
                    break;
                case Tables_enum.pribevio1_ClientFieldMapper:
                    td = new pribevio1_ClientFieldMapper();
                    break;
                case Tables_enum.pribevio1_ClientFieldMapperFieldTypes:
                    td = new pribevio1_ClientFieldMapperFieldTypes();
                    break;
                case Tables_enum.pribevio1_ClientImages:
                    td = new pribevio1_ClientImages();
                    break;
                case Tables_enum.pribevio1_Clients:
                    td = new pribevio1_Clients();
                    break;
                case Tables_enum.pribevio1_ClientsContacts:
                    td = new pribevio1_ClientsContacts();
                    break;
                case Tables_enum.pribevio1_ClientsCustomers:
                    td = new pribevio1_ClientsCustomers();
                    break;
                case Tables_enum.pribevio1_ClientsFiles:
                    td = new pribevio1_ClientsFiles();
                    break;
                case Tables_enum.pribevio1_ClientsItems:
                    td = new pribevio1_ClientsItems();
                    break;
                case Tables_enum.pribevio1_ClientsKits:
                    td = new pribevio1_ClientsKits();
                    break;
                case Tables_enum.pribevio1_ClientsModules:
                    td = new pribevio1_ClientsModules();
                    break;
                case Tables_enum.pribevio1_ClientsReaders:
                    td = new pribevio1_ClientsReaders();
                    break;
                case Tables_enum.pribevio1_ClientsSettings:
                    td = new pribevio1_ClientsSettings();
                    break;
                case Tables_enum.pribevio1_ClientsTypes:
                    td = new pribevio1_ClientsTypes();
                    break;
                case Tables_enum.pribevio1_ClientTableUIDPool:
                    td = new pribevio1_ClientTableUIDPool();
                    break;
                case Tables_enum.pribevio1_Comments:
                    td = new pribevio1_Comments();
                    break;
                case Tables_enum.pribevio1_Countries:
                    td = new pribevio1_Countries();
                    break;
                case Tables_enum.pribevio1_Employees:
                    td = new pribevio1_Employees();
                    break;
                case Tables_enum.pribevio1_Errors:
                    td = new pribevio1_Errors();
                    break;
                case Tables_enum.pribevio1_Files:
                    td = new pribevio1_Files();
                    break;
                case Tables_enum.pribevio1_FilesHistory:
                    td = new pribevio1_FilesHistory();
                    break;
                case Tables_enum.pribevio1_GPSCoordinates:
                    td = new pribevio1_GPSCoordinates();
                    break;
                case Tables_enum.pribevio1_ImageDescriptors:
                    td = new pribevio1_ImageDescriptors();
                    break;
                case Tables_enum.pribevio1_Images:
                    td = new pribevio1_Images();
                    break;
                case Tables_enum.pribevio1_ImageUsageTypes:
                    td = new pribevio1_ImageUsageTypes();
                    break;
                case Tables_enum.pribevio1_IntervalUnits:
                    td = new pribevio1_IntervalUnits();
                    break;
                case Tables_enum.pribevio1_InventoryDetailStatus:
                    td = new pribevio1_InventoryDetailStatus();
                    break;
                case Tables_enum.pribevio1_InventoryStatus:
                    td = new pribevio1_InventoryStatus();
                    break;
                case Tables_enum.pribevio1_Items:
                    td = new pribevio1_Items();
                    break;
                case Tables_enum.pribevio1_ItemsAttributes:
                    td = new pribevio1_ItemsAttributes();
                    break;
                case Tables_enum.pribevio1_ItemsAttributesHistory:
                    td = new pribevio1_ItemsAttributesHistory();
                    break;
                case Tables_enum.pribevio1_ItemsFiles:
                    td = new pribevio1_ItemsFiles();
                    break;
                case Tables_enum.pribevio1_ItemsHistory:
                    td = new pribevio1_ItemsHistory();
                    break;
                case Tables_enum.pribevio1_ItemsLocationsHistory:
                    td = new pribevio1_ItemsLocationsHistory();
                    break;
                case Tables_enum.pribevio1_Kits:
                    td = new pribevio1_Kits();
                    break;
                case Tables_enum.pribevio1_LocationMap:
                    td = new pribevio1_LocationMap();
                    break;
                case Tables_enum.pribevio1_Locations:
                    td = new pribevio1_Locations();
                    break;
                case Tables_enum.pribevio1_MaintenanceBanners:
                    td = new pribevio1_MaintenanceBanners();
                    break;
                case Tables_enum.pribevio1_MilageUnits:
                    td = new pribevio1_MilageUnits();
                    break;
                case Tables_enum.pribevio1_Modules:
                    td = new pribevio1_Modules();
                    break;
                case Tables_enum.pribevio1_MPFAssociations:
                    td = new pribevio1_MPFAssociations();
                    break;
                case Tables_enum.pribevio1_News:
                    td = new pribevio1_News();
                    break;
                case Tables_enum.pribevio1_Operations:
                    td = new pribevio1_Operations();
                    break;
                case Tables_enum.pribevio1_OperationsOnItems:
                    td = new pribevio1_OperationsOnItems();
                    break;
                case Tables_enum.pribevio1_OperationsTasks:
                    td = new pribevio1_OperationsTasks();
                    break;
                case Tables_enum.pribevio1_OperationsTypes:
                    td = new pribevio1_OperationsTypes();
                    break;
                case Tables_enum.pribevio1_OpResults:
                    td = new pribevio1_OpResults();
                    break;
                case Tables_enum.pribevio1_OpResultsHistory:
                    td = new pribevio1_OpResultsHistory();
                    break;
                case Tables_enum.pribevio1_OpResults_BDC:
                    td = new pribevio1_OpResults_BDC();
                    break;
                case Tables_enum.pribevio1_OpResultsDetails:
                    td = new pribevio1_OpResultsDetails();
                    break;
                case Tables_enum.pribevio1_OpResultsDetails_BDC:
                    td = new pribevio1_OpResultsDetails_BDC();
                    break;
                case Tables_enum.pribevio1_OpResultsDetailsHistory:
                    td = new pribevio1_OpResultsDetailsHistory();
                    break;
                case Tables_enum.pribevio1_OpResultsFiles:
                    td = new pribevio1_OpResultsFiles();
                    break;
                case Tables_enum.pribevio1_OpsOnItemsAlerts:
                    td = new pribevio1_OpsOnItemsAlerts();
                    break;
                case Tables_enum.pribevio1_PrefillsFiles:
                    td = new pribevio1_PrefillsFiles();
                    break;
                case Tables_enum.pribevio1_PasswordTypes:
                    td = new pribevio1_PasswordTypes();
                    break;
                case Tables_enum.pribevio1_ProvinceState:
                    td = new pribevio1_ProvinceState();
                    break;
                case Tables_enum.pribevio1_ReaderPasswords:
                    td = new pribevio1_ReaderPasswords();
                    break;
                case Tables_enum.pribevio1_Readers:
                    td = new pribevio1_Readers();
                    break;
                case Tables_enum.pribevio1_ReadersClientsData:
                    td = new pribevio1_ReadersClientsData();
                    break;
                case Tables_enum.pribevio1_ReaderUploads:
                    td = new pribevio1_ReaderUploads();
                    break;
                case Tables_enum.pribevio1_ReOrderEmails:
                    td = new pribevio1_ReOrderEmails();
                    break;
                case Tables_enum.pribevio1_ReportTypes:
                    td = new pribevio1_ReportTypes();
                    break;
                case Tables_enum.pribevio1_ScheduledReports:
                    td = new pribevio1_ScheduledReports();
                    break;
                case Tables_enum.pribevio1_Schedules:
                    td = new pribevio1_Schedules();
                    break;
                case Tables_enum.pribevio1_SchedulesDetails:
                    td = new pribevio1_SchedulesDetails();
                    break;
                case Tables_enum.pribevio1_ScheduleStatus:
                    td = new pribevio1_ScheduleStatus();
                    break;
                case Tables_enum.pribevio1_ScheduleTypes:
                    td = new pribevio1_ScheduleTypes();
                    break;
                case Tables_enum.pribevio1_SettingsTypes:
                    td = new pribevio1_SettingsTypes();
                    break;
                case Tables_enum.pribevio1_SharedCategoriesClients:
                    td = new pribevio1_SharedCategoriesClients();
                    break;
                case Tables_enum.pribevio1_SharedOperationsClients:
                    td = new pribevio1_SharedOperationsClients();
                    break;
                case Tables_enum.pribevio1_SoftwareUpdates:
                    td = new pribevio1_SoftwareUpdates();
                    break;
                case Tables_enum.pribevio1_Statuses:
                    td = new pribevio1_Statuses();
                    break;
                case Tables_enum.pribevio1_SyncErrors:
                    td = new pribevio1_SyncErrors();
                    break;
                case Tables_enum.pribevio1_TablesUIDPool:
                    td = new pribevio1_TablesUIDPool();
                    break;
                case Tables_enum.pribevio1_Tasks:
                    td = new pribevio1_Tasks();
                    break;
                case Tables_enum.pribevio1_TasksDropDowns:
                    td = new pribevio1_TasksDropDowns();
                    break;
                case Tables_enum.pribevio1_TaskTypes:
                    td = new pribevio1_TaskTypes();
                    break;
                case Tables_enum.pribevio1_UnitConversions:
                    td = new pribevio1_UnitConversions();
                    break;
                case Tables_enum.pribevio1_Units:
                    td = new pribevio1_Units();
                    break;
                case Tables_enum.pribevio1_UnitSystems:
                    td = new pribevio1_UnitSystems();
                    break;
                case Tables_enum.pribevio1_UnitTypes:
                    td = new pribevio1_UnitTypes();
                    break;
                case Tables_enum.pribevio1_UsersCategoriesPermissions:
                    td = new pribevio1_UsersCategoriesPermissions();
                    break;
                case Tables_enum.pribevio1_ValidationTypes:
                    td = new pribevio1_ValidationTypes();
                    break;
                case Tables_enum.pribevio1_WorkOrderActionTypes:
                    td = new pribevio1_WorkOrderActionTypes();
                    break;
                case Tables_enum.pribevio1_WorkOrders:
                    td = new pribevio1_WorkOrders();
                    break;
                case Tables_enum.pribevio1_WorkOrdersDetails:
                    td = new pribevio1_WorkOrdersDetails();
                    break;
                case Tables_enum.CyvariaImports:
                    td = new CyvariaImports();
                    break;
                case Tables_enum.CyvariaImportsData:
                    td = new CyvariaImportsData();
                    break;
                case Tables_enum.vw_pribevio1_AttributesByItem:
                    td = new vw_pribevio1_AttributesByItem();
                    break;
                case Tables_enum.vw_pribevio1_CategoriesAttributesClientsVisibility:
                    td = new vw_pribevio1_CategoriesAttributesClientsVisibility();
                    break;
                case Tables_enum.vw_pribevio1_CategoriesAttributesPrefills:
                    td = new vw_pribevio1_CategoriesAttributesPrefills();
                    break;
                case Tables_enum.vw_pribevio1_CategoriesStatuses:
                    td = new vw_pribevio1_CategoriesStatuses();
                    break;
                case Tables_enum.vw_pribevio1_ClientsAlerts:
                    td = new vw_pribevio1_ClientsAlerts();
                    break;
                case Tables_enum.vw_pribevio1_ClientsCategoriesAttributes:
                    td = new vw_pribevio1_ClientsCategoriesAttributes();
                    break;
                case Tables_enum.vw_pribevio1_ClientsCerts:
                    td = new vw_pribevio1_ClientsCerts();
                    break;
                case Tables_enum.vw_pribevio1_ClientsCustomers:
                    td = new vw_pribevio1_ClientsCustomers();
                    break;
                case Tables_enum.vw_pribevio1_ClientsEmployeesRoles:
                    td = new vw_pribevio1_ClientsEmployeesRoles();
                    break;
                case Tables_enum.vw_pribevio1_ClientsImages:
                    td = new vw_pribevio1_ClientsImages();
                    break;
                case Tables_enum.vw_pribevio1_ClientsItemOperations:
                    td = new vw_pribevio1_ClientsItemOperations();
                    break;
                case Tables_enum.vw_pribevio1_ClientsItems:
                    td = new vw_pribevio1_ClientsItems();
                    break;
                case Tables_enum.vw_pribevio1_ClientsItems_Base:
                    td = new vw_pribevio1_ClientsItems_Base();
                    break;
                case Tables_enum.vw_pribevio1_ClientsKits:
                    td = new vw_pribevio1_ClientsKits();
                    break;
                case Tables_enum.vw_pribevio1_ClientsOpsOnItems:
                    td = new vw_pribevio1_ClientsOpsOnItems();
                    break;
                case Tables_enum.vw_pribevio1_ClientsOpsOnItemsSchedulesDetails:
                    td = new vw_pribevio1_ClientsOpsOnItemsSchedulesDetails();
                    break;
                case Tables_enum.vw_pribevio1_ClientsOpsOnItemsWOSchedules:
                    td = new vw_pribevio1_ClientsOpsOnItemsWOSchedules();
                    break;
                case Tables_enum.vw_pribevio1_ClientsOperationsSchedules:
                    td = new vw_pribevio1_ClientsOperationsSchedules();
                    break;
                case Tables_enum.vw_pribevio1_ClientsOpsTasks:
                    td = new vw_pribevio1_ClientsOpsTasks();
                    break;
                case Tables_enum.vw_pribevio1_ClientsReaders:
                    td = new vw_pribevio1_ClientsReaders();
                    break;
                case Tables_enum.vw_pribevio1_ClientsReadersUploads:
                    td = new vw_pribevio1_ClientsReadersUploads();
                    break;
                case Tables_enum.vw_pribevio1_ItemsAttributes:
                    td = new vw_pribevio1_ItemsAttributes();
                    break;
                case Tables_enum.vw_pribevio1_ItemsAttributesHistory:
                    td = new vw_pribevio1_ItemsAttributesHistory();
                    break;
                case Tables_enum.vw_pribevio1_ItemsLocationsHistory:
                    td = new vw_pribevio1_ItemsLocationsHistory();
                    break;
                case Tables_enum.vw_pribevio1_ItemSummaryMobile:
                    td = new vw_pribevio1_ItemSummaryMobile();
                    break;
                case Tables_enum.vw_pribevio1_LatestOpResultsByItems:
                    td = new vw_pribevio1_LatestOpResultsByItems();
                    break;
                case Tables_enum.vw_pribevio1_OperationResultsSelect:
                    td = new vw_pribevio1_OperationResultsSelect();
                    break;
                case Tables_enum.vw_pribevio1_OperationTasks:
                    td = new vw_pribevio1_OperationTasks();
                    break;
                case Tables_enum.vw_pribevio1_OpResultsByItem:
                    td = new vw_pribevio1_OpResultsByItem();
                    break;
                case Tables_enum.vw_pribevio1_OpResultsDetailsDescriptive:
                    td = new vw_pribevio1_OpResultsDetailsDescriptive();
                    break;
                case Tables_enum.vw_pribevio1_OpResultsPagedSelect:
                    td = new vw_pribevio1_OpResultsPagedSelect();
                    break;
                case Tables_enum.vw_pribevio1_OpResultsSortOrder:
                    td = new vw_pribevio1_OpResultsSortOrder();
                    break;
                case Tables_enum.vw_pribevio1_SchedulesDetails:
                    td = new vw_pribevio1_SchedulesDetails();
                    break;
                case Tables_enum.vw_pribevio1_TasksDropDowns:
                    td = new vw_pribevio1_TasksDropDowns();
                    break;
                case Tables_enum.vw_pribevio1_UserByAppAndClient:
                    td = new vw_pribevio1_UserByAppAndClient();
                    break;
                // This throws for any value without a case, including a new enum member that has
                // no case yet and an integer cast to Tables_enum outside its defined members. It
                // raises a plain System.Exception carrying only the fixed message, so the error
                // text does not say which value was missing.
                default: throw new Exception("Table definiton not defined");

                #endregion
            }
            // Only a constructed definition reaches this line, because the default case has
            // already thrown for every unmapped value.
            return td;
        }
    }
    #region StoredProcedures

    /// <summary>
    /// Describes the stored procedure procBLOBs. Fields holds its result column names, Parameters
    /// holds its input names, and PrimaryKeys holds BLOBKey. The class has no constructor logic and
    /// no fields, so every instance behaves the same.
    /// </summary>
    class procBLOBs : ITableDefinitions
    {

        /// <summary>
        /// Reports StoredProcedure, the same value returned by every proc class shown here. This is
        /// how a holder of the interface can tell a procedure definition from other kinds without
        /// inspecting the name.
        /// </summary>
        public tableDefinitionType_enum tableDefinitionType
        {
            get { return tableDefinitionType_enum.StoredProcedure; }
        }

        /// <summary>
        /// A new array is built on every read, so a caller that changes an element of the returned
        /// array does not affect later reads or other callers.
        /// </summary>
        public string[] Fields
        {
            get
            {
                // Convert.ToString on a string returns it unchanged, and Convert.ToChar(",")
                // yields the comma character. The whole expression therefore equals splitting the
                // literal on ','. The array order follows the literal order.
                return Convert.ToString(@" BLOBKey,BLOBGUID,BLOBType,Description,BLOB,Filename,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }

        /// <summary>
        /// Lists input names for the procedure. This list is kept separately from Fields, so a name
        /// such as ModifiedDate can appear in both.
        /// </summary>
        public string[] Parameters
        {
            get
            {
                // String.Split neither trims nor drops empty entries, so each name comes out
                // exactly as typed between commas. Example: "ClientUID,ModifiedDate,Status" splits
                // into the three elements "ClientUID", "ModifiedDate" and "Status". Adding a
                // parameter means appending ",Name" inside the literal, with no surrounding
                // spaces.
                return Convert.ToString(@"ClientUID,ModifiedDate,Status").Split(Convert.ToChar(","));
            }
        }

        /// <summary>
        /// Keys are returned as an array even for a single column, so a composite key would be
        /// written "A,B" in the same literal form.
        /// </summary>
        public string[] PrimaryKeys
        {
            get
            {
                // A literal with no comma splits into a one-element array. Example: "BLOBKey"
                // becomes {"BLOBKey"}.
                return Convert.ToString("BLOBKey").Split(Convert.ToChar(","));
            }
        }

        /// <summary>
        /// Returns the database object name. Here it is identical to the class name and the enum
        /// member name.
        /// </summary>
        public string Table
        {
            get { return "procBLOBs"; }
        }

        /// <summary>
        /// Returns false, as do the other definition classes shown.
        /// </summary>
        public bool UseIdentity
        {
            get { return false; }
        }
    }
    /// <summary>
    /// Describes procItemsPaged, a page-based item listing. It shares most of its result columns
    /// with procItemsSearch but takes paging inputs instead of a row cap. Its key is ItemUID.
    /// </summary>
    class procItemsPaged : ITableDefinitions
    {

        /// <summary>
        /// Marks this definition as a stored procedure, like the other proc classes.
        /// </summary>
        public tableDefinitionType_enum tableDefinitionType
        {
            get { return tableDefinitionType_enum.StoredProcedure; }
        }

        public string[] Fields
        {
            get
            {
                // Result columns cover item identity, location, category, status, rental flag,
                // certificate dates and interval, inspection date, creator and owner client. The
                // names must stay in the exact spelling returned by the procedure, because any
                // name-based column matching depends on them character for character.
                return Convert.ToString(@"ItemUID,ClientUID,ItemDescription,AssetNumber,SerialNum,LocationID,LocationDescription,ItemSubCategoryUID,CategoryDescription,ModifiedDate,isLocation,Status,RentalItem,LocationLongDescription,PeriodicCertRequired,CertStatus,LastCertDate,CertInterval,CertIntervalUnitsID,NextCertDate,NextInspectionDate,CreatedByReaderID,CreatedByEmployeeID,CreatedDate,CreatedDateOffset,OwnerClientUID,OwnerClientName,LatestCertID").Split(Convert.ToChar(","));
            }
        }

        public string[] Parameters
        {
            get
            {
                // The first four inputs are PageNumber, MaxRows, SortField and SortDirection,
                // which control paging and sorting. The rest are filters, including a
                // StartDate/EndDate range. The order here is the array order returned to callers.
                return Convert.ToString(@"PageNumber,MaxRows,SortField,SortDirection,ClientUID,ChipID,ExcludeNullChipID,AssetNumber,SerialNum,ItemUID,ItemDescription,LocationID,ItemSubCategoryUID,OwnerClientUID,Status,RentalItem,StartDate,EndDate,TestVal").Split(Convert.ToChar(","));
            }
        }

        public string[] PrimaryKeys
        {
            get
            {
                // ItemUID is the single key column, so this splits into a one-element array.
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }

        public string Table
        {
            // Returns the object name procItemsPaged, matching the class and enum member.
            get { return "procItemsPaged"; }
        }

        public bool UseIdentity
        {
            get { return false; }
        }
    }
    /// <summary>
    /// Describes procItemsSearch. Compared with procItemsPaged, it caps results with TopRecords
    /// instead of PageNumber and MaxRows. It also adds inputs for KitID, a last-inspection date
    /// range, WorkOrderID, an in-service date range, Count, AssetNumberCSV and ChipIDCSV.
    /// </summary>
    class procItemsSearch : ITableDefinitions
    {

        public tableDefinitionType_enum tableDefinitionType
        {
            get { return tableDefinitionType_enum.StoredProcedure; }
        }

        public string[] Fields
        {
            get
            {
                // This extends the procItemsPaged column list with KitID, KitName, WorkOrderID,
                // InServiceDateFrom, InServiceDateTo, Count and RentalStatus. Several of these
                // names, such as Count and the in-service dates, also appear in Parameters. The
                // two lists are independent literals, so each must be edited on its own.
                return Convert.ToString(@"ItemUID,ClientUID,ItemDescription,AssetNumber,SerialNum,LocationID,LocationDescription,ItemSubCategoryUID,CategoryDescription,KitID,KitName,ModifiedDate,isLocation,Status,RentalItem,LocationLongDescription,PeriodicCertRequired,CertStatus,LastCertDate,CertInterval,CertIntervalUnitsID,NextCertDate,NextInspectionDate,CreatedByReaderID,CreatedByEmployeeID,CreatedDate,CreatedDateOffset,OwnerClientUID,OwnerClientName,LatestCertID,WorkOrderID,InServiceDateFrom,InServiceDateTo,Count,RentalStatus").Split(Convert.ToChar(","));
            }
        }

        public string[] Parameters
        {
            get
            {
                // AssetNumberCSV and ChipIDCSV are separate entries from AssetNumber and ChipID,
                // so both forms are passed as distinct names. Example: this literal splits into an
                // array starting "TopRecords", "SortField", "SortDirection".
                return Convert.ToString(@"TopRecords,SortField,SortDirection,StartDate,EndDate,ClientUID,ChipID,AssetNumber,SerialNum,ItemUID,ItemDescription,LocationID,ItemSubCategoryUID,OwnerClientUID,Status,RentalItem,ExcludeNullChipID,KitID,LastInspectionStartDate,LastInspectionEndDate,WorkOrderID,InServiceDateFrom,InServiceDateTo,Count,AssetNumberCSV,ChipIDCSV").Split(Convert.ToChar(","));
            }
        }

        public string[] PrimaryKeys
        {
            get
            {
                // ItemUID is the key, as in procItemsPaged.
                return Convert.ToString("ItemUID").Split(Convert.ToChar(","));
            }
        }

        public string Table
        {
            // Returns the object name procItemsSearch.
            get { return "procItemsSearch"; }
        }

        public bool UseIdentity
        {
            get { return false; }
        }
    }
    /// <summary>
    /// Describes procItemsByCertInspStatus. Its result columns pair certificate and inspection
    /// requirement flags with their next due dates. Its inputs include Today, DueDate and
    /// IncludeNotYetDue alongside the usual client, date-range and item filters.
    /// </summary>
    class procItemsByCertInspStatus : ITableDefinitions
    {

        public tableDefinitionType_enum tableDefinitionType
        {
            get { return tableDefinitionType_enum.StoredProcedure; }
        }

        public string[] Fields
        {
            get
            {
                // Result columns include the flags PeriodicCertRequired and
                // PeriodicInspectionRequired, each followed by its next date column.
                return Convert.ToString(@"ClientUID,ItemDescription,SerialNum,AssetNumber,OwnerClientName,LocationDescription,CategoryDescription,PeriodicCertRequired,NextCertDate,PeriodicInspectionRequired,NextInspectionDate").Split(Convert.ToChar(","));
            }
        }

        public string[] Parameters
        {
            get
            {
                // Today and DueDate are passed as named inputs rather than derived inside this
                // class. The class only lists names and does no date arithmetic.
                return Convert.ToString(@"ClientUID,StartDate,EndDate,ItemDescription,AssetNumber,ChipID,OwnerClientUID,LocationID,CategoryID,Today,DueDate,IncludeNotYetDue,Status").Split(Convert.ToChar(","));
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
            // Returns the object name procItemsByCertInspStatus.
            get { return "procItemsByCertInspStatus"; }
        }

        public bool UseIdentity
        {
            get { return false; }
        }
    }
    /// <summary>
    /// Describes procOpResultsDetails, keyed by OpResultsGUID. It takes exactly the same Parameters
    /// list as procOpResultsRefNum. Its result columns add task-level data: TaskID, RecordedDate,
    /// TaskType, TaskDescription, Data, SortOrder, Comment and GenerateWorkOrder.
    /// </summary>
    class procOpResultsDetails : ITableDefinitions
    {

        public tableDefinitionType_enum tableDefinitionType
        {
            get { return tableDefinitionType_enum.StoredProcedure; }
        }

        public string[] Fields
        {
            get
            {
                // Operation-level columns come first, then the task-level columns from TaskID
                // onward. RefNum, CustRefNum, OperationResult and Status come last.
                return Convert.ToString(@"ItemUID,ClientUID,CompletedDate,OperationType,OperationDescription,EmployeeID,Name,ItemDescription,OwnerClientUID,OwnerClientName,AssetNumber,OpResultsGUID,LocationID,LocationDescription,CategoryID,CategoryDescription,WorkOrderID,WorkOrderIsCompleted,LocationValuePath,OperationID,TaskID,RecordedDate,TaskType,TaskDescription,Data,SortOrder,Comment,RefNum,CustRefNum,OperationResult,GenerateWorkOrder,Status").Split(Convert.ToChar(","));
            }
        }

        public string[] Parameters
        {
            get
            {
                // This literal is character-for-character the same as the Parameters literal in
                // procOpResultsRefNum. Changing one does not change the other, so a new filter
                // meant for both procedures must be added to each.
                return Convert.ToString(@"OpResultsGUID,ClientUID,OperationType,StartDate,EndDate,ItemUID,ItemDescription,EmployeeID,LocationID,CategoryID,OwnerClientUID,WorkOrderGenerated,WorkOrderCompleted,AssetNumber,RefNum,CustRefNum,OperationResult,Status").Split(Convert.ToChar(","));
            }
        }

        public string[] PrimaryKeys
        {
            get
            {
                // OpResultsGUID is the key here and is also the first input name in Parameters.
                return Convert.ToString("OpResultsGUID").Split(Convert.ToChar(","));
            }
        }

        public string Table
        {
            // Returns the object name procOpResultsDetails.
            get { return "procOpResultsDetails"; }
        }

        public bool UseIdentity
        {
            get { return false; }
        }
    }
    /// <summary>
    /// Describes procOpResultsRefNum. It has the same Parameters and key as procOpResultsDetails,
    /// but its result columns stay at operation level. It omits the task columns and
    /// GenerateWorkOrder, and adds InspectionInstruction before Status.
    /// </summary>
    class procOpResultsRefNum : ITableDefinitions
    {

        public tableDefinitionType_enum tableDefinitionType
        {
            get { return tableDefinitionType_enum.StoredProcedure; }
        }

        public string[] Fields
        {
            get
            {
                // The column list matches procOpResultsDetails up to OperationID. It then
                // continues with RefNum, CustRefNum, OperationResult, InspectionInstruction and
                // Status.
                return Convert.ToString(@"ItemUID,ClientUID,CompletedDate,OperationType,OperationDescription,EmployeeID,Name,ItemDescription,OwnerClientUID,OwnerClientName,AssetNumber,OpResultsGUID,LocationID,LocationDescription,CategoryID,CategoryDescription,WorkOrderID,WorkOrderIsCompleted,LocationValuePath,OperationID,RefNum,CustRefNum,OperationResult,InspectionInstruction,Status").Split(Convert.ToChar(","));
            }
        }

        public string[] Parameters
        {
            get
            {
                // Identical to the procOpResultsDetails parameter list. Example: the array has
                // eighteen names, running from OpResultsGUID to Status.
                return Convert.ToString(@"OpResultsGUID,ClientUID,OperationType,StartDate,EndDate,ItemUID,ItemDescription,EmployeeID,LocationID,CategoryID,OwnerClientUID,WorkOrderGenerated,WorkOrderCompleted,AssetNumber,RefNum,CustRefNum,OperationResult,Status").Split(Convert.ToChar(","));
            }
        }

        public string[] PrimaryKeys
        {
            get
            {
                // OpResultsGUID is the single key, so this splits into a one-element array.
                return Convert.ToString("OpResultsGUID").Split(Convert.ToChar(","));
            }
        }

        public string Table
        {
            // Returns the object name procOpResultsRefNum.
            get { return "procOpResultsRefNum"; }
        }

        /// <summary>
        /// Returns false, like every other definition class shown.
        /// </summary>
        public bool UseIdentity
        {
            get { return false; }
        }
    }
    #endregion
}
