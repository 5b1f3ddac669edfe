/*
 * Holds string constants whose values are each identical to their own identifiers, naming tables
 * and, below the Views marker, views. Other code can refer to a name through the constant instead
 * of typing a literal, so a misspelled name fails to compile instead of failing at run time. The
 * class is static and holds no state or methods, so nothing here depends on call order.
 */
using System;
using Core.BL.Contracts;
using Core.SAL;

namespace Core.BL
{
    /// <summary>
    /// Being static, the class cannot be instantiated; its members are read as MobileAppTables.Item
    /// and so on.
    /// </summary>
    public static class MobileAppTables
    {
        /// <summary>
        /// Because these are const, their values are copied into any compiled code that reads them,
        /// so changing a value means rebuilding those callers too.
        /// </summary>
        public const string Attribute = "Attribute";
        public const string AttributeDropDown = "AttributeDropDown";
        public const string Category = "Category";
        public const string CategoriesAttributes = "CategoriesAttributes";
        public const string CategoriesAttributesClientsVisibility = "CategoriesAttributesClientsVisibility";
        public const string CategoryAttributePrefill = "CategoryAttributePrefill";
        public const string CategoryAttributePrefillDetail = "CategoryAttributePrefillDetail";
        public const string CategoryClientDefault = "CategoryClientDefault";
        public const string CertIntervalUnits = "CertIntervalUnits";
        public const string Chip = "Chip";
        public const string ChipOnItemHistory = "ChipOnItemHistory";
        /// <summary>
        /// Values reproduce each name's spelling exactly, including mixed plural forms such as
        /// ChipsOnItem beside ChipOnItemHistory; editing one changes the string that every user of
        /// the constant passes on.
        /// </summary>
        public const string ChipsOnItem = "ChipsOnItem";
        public const string Client = "Client";
        public const string ClientModule = "ClientModule";
        public const string ClientsCustomer = "ClientsCustomer";
        public const string ClientsForSync = "ClientsForSync";
        public const string ClientSetting = "ClientSetting";
        public const string Config = "Config";
        public const string Employee = "Employee";
        public const string File = "File";
        public const string IntervalUnits = "IntervalUnits";
        public const string Item = "Item";
        /// <summary>
        /// ItemAttributeHistory comes before ItemAttribute, so the list is not strictly
        /// alphabetical; search by name instead of relying on order before adding an entry.
        /// </summary>
        public const string ItemAttributeHistory = "ItemAttributeHistory";
        public const string ItemAttribute = "ItemAttribute";
        public const string ItemFile = "ItemFile";
        public const string ItemHistory = "ItemHistory";
        public const string Location = "Location";
        public const string Model = "Model";
        public const string Module = "Module";
        public const string MPFAssociations = "MPFAssociations";
        public const string Operation = "Operation";
        public const string OperationOnItems = "OperationOnItems";
        public const string OperationTask = "OperationTask";
        public const string OpResult = "OpResult";
        public const string OpResultDetail = "OpResultDetail";
        public const string OpResultDetailHistory = "OpResultDetailHistory";
        public const string OpResultFile = "OpResultFile";
        public const string OpResultHistory = "OpResultHistory";
        public const string PrefillsFiles = "PrefillsFiles";
        public const string ReOrderEmail = "ReOrderEmail";
        public const string SchedulesDetails = "SchedulesDetails";
        public const string Task = "Task";
        public const string TaskDropDown = "TaskDropDown";
        public const string Tutorial = "Tutorial";
        public const string UnitConversion = "UnitConversion";
        public const string Units = "Units";
        public const string UserCategoryPermission = "UserCategoryPermission";

        /// <summary>
        /// These four form a separate group outside the alphabetical run above, and they keep the
        /// same value-equals-name pattern.
        /// </summary>
        public const string Comment = "Comment";
        public const string Country = "Country";
        public const string Kit = "Kit";
        public const string ProvinceState = "ProvinceState";

        //Views
        public const string vw_AttributesByItem = "vw_AttributesByItem";
        /// <summary>
        /// From vw_AttributesByItem onward, each constant carries a vw_ prefix and names a view
        /// under the Views marker; the prefix is part of the string value as well as the
        /// identifier.
        /// </summary>
        public const string vw_ClientCategoryAttributes = "vw_ClientCategoryAttributes";
        public const string vw_ClientImages = "vw_ClientImages";
        public const string vw_ClientKits = "vw_ClientKits";
        public const string vw_ClientsCategories = "vw_ClientsCategories";
        public const string vw_ClientsCustomers = "vw_ClientsCustomers";
        public const string vw_ClientsItems = "vw_ClientsItems";
        public const string vw_ClientsOpsTasks = "vw_ClientsOpsTasks";
        public const string vw_ItemsAttributes = "vw_ItemsAttributes";
        public const string vw_OpResultsByItem = "vw_OpResultsByItem";
        public const string vw_ClientsOpsOnItemsWOSchedules = "vw_ClientsOpsOnItemsWOSchedules";
        public const string vw_CategoriesAttributesPrefills = "vw_CategoriesAttributesPrefills";
        public const string vw_PartiallyCompletedOpResults = "vw_PartiallyCompletedOpResults";
        public const string vw_BasicAsset = "vw_BasicAsset";
    }
}
