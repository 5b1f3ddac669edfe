/*
 * Holds one history record of an item as a flat set of public properties with no behaviour of its
 * own. XmlSerializer reads and writes each property under the element name given in its XmlElement
 * attribute, and PrimaryKey and MaxLength from Core.DL.SQLite annotate how the record is stored.
 * Nothing in the class checks a field against another field or against its stated length, so any
 * rule between values has to be kept by whatever code fills the record.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    /// <summary>
    /// Unlike most records in this folder, it has no RequiresUpload property, so nothing on the
    /// record itself marks it as pending upload.
    /// </summary>
    public class ItemHistory
    {
        /// <summary>
        /// The key is a non-nullable int, so a newly built record holds 0 here until a value is
        /// assigned or read from XML. The lowercase element name must match incoming XML exactly,
        /// because XmlSerializer matches element names case-sensitively.
        /// </summary>
        [PrimaryKey]
        [XmlElement("itemHistoryID")]
        public int itemHistoryID { get; set; }

        /// <summary>
        /// Almost every value-type field here is Nullable. An element missing from the XML
        /// therefore leaves null rather than 0 or false, which keeps a missing value distinct from
        /// a real zero.
        /// </summary>
        [XmlElement("ItemUID")]
        public Nullable<int> ItemUID { get; set; }

        [XmlElement("ParentItemUID")]
        public Nullable<int> ParentItemUID { get; set; }

        /// <summary>
        /// XmlSerializer ignores MaxLength, so text longer than 50 characters still deserializes
        /// into this property. The limit is only an annotation read through Core.DL.SQLite.
        /// </summary>
        [XmlElement("ParentItemValuePath")]
        [MaxLength(50)]
        public string ParentItemValuePath { get; set; }

        [MaxLength(256)]
        [XmlElement("Description")]
        public string Description { get; set; }

        [MaxLength(50)]
        [XmlElement("AssetNumber")]
        public string AssetNumber { get; set; }

        [XmlElement("SerialNum")]
        [MaxLength(50)]
        public string SerialNum { get; set; }

        [XmlElement("ItemSubCategoryUID")]
        public Nullable<int> ItemSubCategoryUID { get; set; }

        [XmlElement("LocationID")]
        public Nullable<int> LocationID { get; set; }

        [XmlElement("KitID")]
        public Nullable<int> KitID { get; set; }

        /// <summary>
        /// A Nullable bool has three states: true, false, or null when the element is absent. Code
        /// that reads it must handle null and not treat it as false by accident.
        /// </summary>
        [XmlElement("isLocation")]
        public Nullable<bool> isLocation { get; set; }

        [XmlElement("PeriodicCertRequired")]
        public Nullable<bool> PeriodicCertRequired { get; set; }

        [XmlElement("CertStatus")]
        [MaxLength(50)]
        public string CertStatus { get; set; }

        /// <summary>
        /// DateTime values carry no UTC offset. The created date keeps its offset as a separate
        /// text property further down, and the other dates here have no companion offset.
        /// </summary>
        [XmlElement("LastCertDate")]
        public Nullable<DateTime> LastCertDate { get; set; }

        [XmlElement("CertInterval")]
        public Nullable<int> CertInterval { get; set; }

        [XmlElement("CertIntervalUnitsID")]
        [MaxLength(6)]
        public string CertIntervalUnitsID { get; set; }

        [XmlElement("NextCertDate")]
        public Nullable<DateTime> NextCertDate { get; set; }

        [XmlElement("CertificationSchedulesDetailsID")]
        public Nullable<int> CertificationSchedulesDetailsID { get; set; }

        [XmlElement("PeriodicInspectionRequired")]
        public Nullable<bool> PeriodicInspectionRequired { get; set; }

        [XmlElement("InspectionStatus")]
        [MaxLength(50)]
        public string InspectionStatus { get; set; }

        [XmlElement("LastInspectionDate")]
        public Nullable<DateTime> LastInspectionDate { get; set; }

        [XmlElement("InspectionInterval")]
        public Nullable<int> InspectionInterval { get; set; }

        [XmlElement("InspectionIntervalUnitsID")]
        [MaxLength(10)]
        public string InspectionIntervalUnitsID { get; set; }

        [XmlElement("NextInspectionDate")]
        public Nullable<DateTime> NextInspectionDate { get; set; }

        [XmlElement("InspectionSchedulesDetailsID")]
        public Nullable<int> InspectionSchedulesDetailsID { get; set; }

        [XmlElement("CreatedByReaderID")]
        [MaxLength(256)]
        public string CreatedByReaderID { get; set; }

        [XmlElement("CreatedByEmployeeID")]
        public Nullable<int> CreatedByEmployeeID { get; set; }

        [XmlElement("AssignedToEmployeeID")]
        public Nullable<int> AssignedToEmployeeID { get; set; }

        [XmlElement("CreatedDate")]
        public Nullable<DateTime> CreatedDate { get; set; }

        /// <summary>
        /// This offset is text stored beside CreatedDate. When the date is copied or converted, the
        /// offset must travel with it, because the DateTime value cannot hold it.
        /// </summary>
        [MaxLength(6)]
        [XmlElement("CreatedDateOffset")]
        public string CreatedDateOffset { get; set; }

        [XmlElement("InServiceDate")]
        public Nullable<DateTime> InServiceDate { get; set; }

        [XmlElement("ExpiryDate")]
        public Nullable<DateTime> ExpiryDate { get; set; }

        [XmlElement("OutOfServiceDate")]
        public Nullable<DateTime> OutOfServiceDate { get; set; }

        [XmlElement("OwnerClientUID")]
        public Nullable<int> OwnerClientUID { get; set; }

        [XmlElement("ModifiedDate")]
        public Nullable<DateTime> ModifiedDate { get; set; }

        [XmlElement("Make")]
        [MaxLength(50)]
        public string Make { get; set; }

        [MaxLength(50)]
        [XmlElement("Model")]
        public string Model { get; set; }

        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }

        [XmlElement("LatestCertID")]
        public Nullable<int> LatestCertID { get; set; }

        /// <summary>
        /// Limited to 36 characters, which is the length of a Guid in the default hyphenated form
        /// of Guid.ToString(). The value is kept as text, not as a Guid.
        /// </summary>
        [XmlElement("LatestCertificationOpResultsGUID")]
        [MaxLength(36)]
        public string LatestCertificationOpResultsGUID { get; set; }

        [XmlElement("LatestInspectionOpResultsGUID")]
        [MaxLength(36)]
        public string LatestInspectionOpResultsGUID { get; set; }

        [XmlElement("RentalItem")]
        public Nullable<bool> RentalItem { get; set; }

        [XmlElement("RentalStatusID")]
        public Nullable<int> RentalStatusID { get; set; }

        [XmlElement("UnavailableForRental")]
        public Nullable<bool> UnavailableForRental { get; set; }

        [XmlElement("NewCatID")]
        public Nullable<int> NewCatID { get; set; }

        [XmlElement("ModifiedByEmployeeID")]
        public Nullable<int> ModifiedByEmployeeID { get; set; }

        [XmlElement("ModifiedByReaderID")]
        [MaxLength(256)]
        public string ModifiedByReaderID { get; set; }

        /// <summary>
        /// Unlike the other dates in this record, ArchivedDate is plain text. It is never parsed
        /// into a DateTime when deserialized, so whatever string arrives passes through unchanged,
        /// and ArchivedOffset beside it is text too.
        /// </summary>
        [XmlElement("ArchivedDate")]
        [MaxLength(19)]
        public string ArchivedDate { get; set; }

        [XmlElement("ArchivedOffset")]
        [MaxLength(6)]
        public string ArchivedOffset { get; set; }

        [XmlElement("Notes")]
        [MaxLength(250)]
        public string Notes { get; set; }

        [XmlElement("LocationIDChangeDate")]
        public Nullable<DateTime> LocationIDChangeDate { get; set; }

        [XmlElement("GpsCoordinates")]
        [MaxLength(25)]
        public string GpsCoordinates { get; set; }

        [XmlElement("FirstRecord")]
        public Nullable<bool> FirstRecord { get; set; }

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to create instances. This
        /// explicit one must stay if another constructor is ever added, because adding one removes
        /// the implicit default.
        /// </summary>
        public ItemHistory()
        {
        }
    }
}
