/*
 * Holds one set of per-table counters for a sync run, stamped with the time of that run, as an
 * entity derived from Contracts.BusinessEntityBase. Each counter is a plain int property whose XML
 * element name matches the property name, so an XmlSerializer writes and reads the counters
 * one-to-one. Both constructors start every counter at zero. The second constructor also records
 * the sync time. The parameterless one leaves SyncDate at DateTime.MinValue, and it is the form
 * XmlSerializer needs to rebuild an instance from XML.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    /// <summary>
    /// Unlike the table entities in this folder, it declares no Table or PrimaryKey attribute of
    /// its own.
    /// </summary>
    public class SyncResultHistory : Contracts.BusinessEntityBase
    {
        /// <summary>
        /// Time of the sync run these counters describe. It is default(DateTime), that is
        /// DateTime.MinValue, unless the second constructor or deserialization sets it.
        /// </summary>
        [XmlElement("SyncDate")]
        public DateTime SyncDate { get; set; }
        /// <summary>
        /// Each counter is an independent int with no range check. Raising one past int.MaxValue in
        /// an unchecked context wraps it to a negative value.
        /// </summary>
        [XmlElement("Count_Attributes")]
        public int Count_Attributes { get; set; }
        [XmlElement("Count_AttributeDropDowns")]
        public int Count_AttributeDropDowns { get; set; }
        [XmlElement("Count_CategoryAttributes")]
        public int Count_CategoryAttributes { get; set; }
        [XmlElement("Count_Categories")]
        public int Count_Categories { get; set; }
        [XmlElement("Count_CategoryAttributePrefills")]
        public int Count_CategoryAttributePrefills { get; set; }
        [XmlElement("Count_CategoryAttributePrefillDetails")]
        public int Count_CategoryAttributePrefillDetails { get; set; }
        [XmlElement("Count_CategoryClientDefaults")]
        public int Count_CategoryClientDefaults { get; set; }
        [XmlElement("Count_CertIntervalUnits")]
        public int Count_CertIntervalUnits { get; set; }
        [XmlElement("Count_ChipsOnItems")]
        public int Count_ChipsOnItems { get; set; }
        [XmlElement("Count_Clients")]
        public int Count_Clients { get; set; }
        [XmlElement("Count_ClientModules")]
        public int Count_ClientModules { get; set; }
        [XmlElement("Count_ClientsCustomers")]
        public int Count_ClientsCustomers { get; set; }
        [XmlElement("Count_ClientSetting")]
        public int Count_ClientSetting { get; set; }
        [XmlElement("Count_Comments")]
        public int Count_Comments { get; set; }
        [XmlElement("Count_Countries")]
        public int Count_Countries { get; set; }
        [XmlElement("Count_Employees")]
        public int Count_Employees { get; set; }
        [XmlElement("Count_Files")]
        public int Count_Files { get; set; }
        [XmlElement("Count_GpsCoordinates")]
        public int Count_GpsCoordinates { get; set; }
        [XmlElement("Count_IntervalUnits")]
        public int Count_IntervalUnits { get; set; }
        [XmlElement("Count_Items")]
        public int Count_Items { get; set; }
        [XmlElement("Count_ItemAttributes")]
        public int Count_ItemAttributes { get; set; }
        [XmlElement("Count_ItemFiles")]
        public int Count_ItemFiles { get; set; }
        [XmlElement("Count_Kits")]
        public int Count_Kits { get; set; }
        [XmlElement("Count_Locations")]
        public int Count_Locations { get; set; }
        [XmlElement("Count_MpfAssociations")]
        public int Count_MpfAssociations { get; set; }
        [XmlElement("Count_Operations")]
        public int Count_Operations { get; set; }
        [XmlElement("Count_OperationsOnItems")]
        public int Count_OperationsOnItems { get; set; }
        [XmlElement("Count_OperationsTasks")]
        public int Count_OperationsTasks { get; set; }
        [XmlElement("Count_OpResults")]
        public int Count_OpResults { get; set; }
        [XmlElement("Count_OpResultDetails")]
        public int Count_OpResultDetails { get; set; }
        [XmlElement("Count_OpResultFiles")]
        public int Count_OpResultFiles { get; set; }
        [XmlElement("Count_PrefillsFiles")]
        public int Count_PrefillsFiles { get; set; }
        [XmlElement("Count_ProvinceStates")]
        public int Count_ProvinceStates { get; set; }
        [XmlElement("Count_SchedulesDetails")]
        public int Count_SchedulesDetails { get; set; }
        [XmlElement("Count_Tasks")]
        public int Count_Tasks { get; set; }
        [XmlElement("Count_TaskDropDowns")]
        public int Count_TaskDropDowns { get; set; }
        [XmlElement("Count_UnitConversion")]
        public int Count_UnitConversion { get; set; }
        [XmlElement("Count_Units")]
        public int Count_Units { get; set; }
        [XmlElement("Count_UserCategoryPermissions")]
        public int Count_UserCategoryPermissions { get; set; }


        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create the instance before it
        /// fills the elements. The zero assignments below leave the same state as the int defaults.
        /// The six counters not listed here (Count_CertIntervalUnits, Count_Comments, Count_Files,
        /// Count_GpsCoordinates, Count_IntervalUnits, Count_PrefillsFiles) start at 0 in the same
        /// way.
        /// </summary>
        public SyncResultHistory()
        {
            Count_AttributeDropDowns = 0;
            Count_Attributes = 0;
            Count_Categories = 0;
            Count_CategoryAttributePrefills = 0;
            Count_CategoryAttributePrefillDetails = 0;
            Count_CategoryAttributes = 0;
            Count_CategoryClientDefaults = 0;
            Count_ChipsOnItems = 0;
            Count_ClientModules = 0;
            Count_Clients = 0;
            Count_ClientsCustomers = 0;
            Count_ClientSetting = 0;
            Count_Countries = 0;
            Count_Employees = 0;
            Count_ItemAttributes = 0;
            Count_ItemFiles = 0;
            Count_Items = 0;
            Count_Kits = 0;
            Count_Locations = 0;
            Count_MpfAssociations = 0;
            Count_Operations = 0;
            Count_OperationsOnItems = 0;
            Count_OperationsTasks = 0;
            Count_OpResultDetails = 0;
            Count_OpResultFiles = 0;
            Count_OpResults = 0;
            Count_ProvinceStates = 0;
            Count_SchedulesDetails = 0;
            Count_TaskDropDowns = 0;
            Count_Tasks = 0;
            Count_UnitConversion = 0;
            Count_Units = 0;
            Count_UserCategoryPermissions = 0;

        }

        /// <summary>
        /// Gives the same zero state as the parameterless constructor, but takes SyncDate from
        /// syncDateTime. The DateTime is stored as given, with its Kind unchanged; no conversion to
        /// UTC or local time happens here.
        /// </summary>
        public SyncResultHistory(DateTime syncDateTime)
        {
            SyncDate = syncDateTime;

            // These lines repeat the other constructor's assignments instead of chaining to it
            // with this(). A counter added later must be listed in both places if explicit
            // initialisation is wanted.
            Count_AttributeDropDowns = 0;
            Count_Attributes = 0;
            Count_Categories = 0;
            Count_CategoryAttributePrefills = 0;
            Count_CategoryAttributePrefillDetails = 0;
            Count_CategoryAttributes = 0;
            Count_CategoryClientDefaults = 0;
            Count_ChipsOnItems = 0;
            Count_ClientModules = 0;
            Count_Clients = 0;
            Count_ClientsCustomers = 0;
            Count_ClientSetting = 0;
            Count_Countries = 0;
            Count_Employees = 0;
            Count_ItemAttributes = 0;
            Count_ItemFiles = 0;
            Count_Items = 0;
            Count_Kits = 0;
            Count_Locations = 0;
            Count_MpfAssociations = 0;
            Count_Operations = 0;
            Count_OperationsOnItems = 0;
            Count_OperationsTasks = 0;
            Count_OpResultDetails = 0;
            Count_OpResultFiles = 0;
            Count_OpResults = 0;
            Count_ProvinceStates = 0;
            Count_SchedulesDetails = 0;
            Count_TaskDropDowns = 0;
            Count_Tasks = 0;
            Count_UnitConversion = 0;
            Count_Units = 0;
            Count_UserCategoryPermissions = 0;
        }
    }
}
