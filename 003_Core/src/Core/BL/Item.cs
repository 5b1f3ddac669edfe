/*
 * Maps one item row for the Core.DL.SQLite layer and XmlSerializer: identity and parent link,
 * descriptive text, category and location, certification and inspection schedules, creation and
 * service dates, ownership, rental flags and GUID strings. Certification and inspection use
 * matching sets of fields: a required flag, a status, last and next dates, an interval count with
 * a units code, a schedule detail ID and a latest result GUID. The four *_RequiresUpload flags at
 * the end have no XmlElement. Because they are public read/write properties, XmlSerializer still
 * writes them under their property names.
 */
namespace Core.BL
{
    using Core.DL.SQLite;
    using System;
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class Item
    {
        [PrimaryKey]
        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }
        /// <summary>
        /// This is nullable, so an item can carry no parent; ParentItemValuePath beside it holds up
        /// to 50 characters.
        /// </summary>
        [XmlElement("ParentItemUID")]
        public int? ParentItemUID { get; set; }
        [XmlElement("ParentItemValuePath")]
        [MaxLength(50)]
        public string ParentItemValuePath { get; set; }
        [XmlElement("Description")]
        [MaxLength(256)]
        public string Description { get; set; }
        [MaxLength(50)]
        [XmlElement("AssetNumber")]
        public string AssetNumber { get; set; }
        [MaxLength(50)]
        [XmlElement("SerialNum")]
        public string SerialNum { get; set; }
        /// <summary>
        /// ItemSubCategoryUID, LocationID and, further down, OwnerClientUID are not nullable, so an
        /// XML record missing any of them deserializes with 0.
        /// </summary>
        [XmlElement("ItemSubCategoryUID")]
        public int ItemSubCategoryUID { get; set; }
        [XmlElement("LocationID")]
        public int LocationID { get; set; }
        [XmlElement("KitID")]
        public int? KitID { get; set; }
        /// <summary>
        /// The element name begins in lowercase, matching the property exactly; XmlSerializer
        /// compares it case-sensitively.
        /// </summary>
        [XmlElement("isLocation")]
        public bool isLocation { get; set; }
        [XmlElement("PeriodicCertRequired")]
        public bool PeriodicCertRequired { get; set; }
        [MaxLength(50)]
        [XmlElement("CertStatus")]
        public string CertStatus { get; set; }
        [XmlElement("LastCertDate")]
        public DateTime? LastCertDate { get; set; }
        /// <summary>
        /// CertInterval is a count and CertIntervalUnitsID names its unit in up to six characters.
        /// Both are nullable and nothing here derives NextCertDate from them, so that date is
        /// stored exactly as given.
        /// </summary>
        [XmlElement("CertInterval")]
        public int? CertInterval { get; set; }
        [XmlElement("CertIntervalUnitsID"), MaxLength(6)]
        public string CertIntervalUnitsID { get; set; }
        [XmlElement("NextCertDate")]
        public DateTime? NextCertDate { get; set; }
        [XmlElement("CertificationSchedulesDetailsID")]
        public int? CertificationSchedulesDetailsID { get; set; }
        [XmlElement("PeriodicInspectionRequired")]
        public bool PeriodicInspectionRequired { get; set; }
        [MaxLength(50)]
        [XmlElement("InspectionStatus")]
        public string InspectionStatus { get; set; }
        [XmlElement("LastInspectionDate")]
        public DateTime? LastInspectionDate { get; set; }
        [XmlElement("InspectionInterval")]
        public int? InspectionInterval { get; set; }
        [MaxLength(6)]
        [XmlElement("InspectionIntervalUnitsID")]
        public string InspectionIntervalUnitsID { get; set; }
        [XmlElement("NextInspectionDate")]
        public DateTime? NextInspectionDate { get; set; }
        [XmlElement("InspectionSchedulesDetailsID")]
        public int? InspectionSchedulesDetailsID { get; set; }
        [MaxLength(256)]
        [XmlElement("CreatedByReaderID")]
        public string CreatedByReaderID { get; set; }
        [XmlElement("CreatedByEmployeeID")]
        public int? CreatedByEmployeeID { get; set; }
        [XmlElement("AssignedToEmployeeID")]
        public int? AssignedToEmployeeID { get; set; }
        [XmlElement("CreatedDate")]
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// The offset is kept as a separate string of up to six characters next to CreatedDate, not
        /// inside the date value.
        /// </summary>
        [XmlElement("CreatedDateOffset"), MaxLength(6)]
        public string CreatedDateOffset { get; set; }
        [XmlElement("InServiceDate")]
        public DateTime? InServiceDate { get; set; }
        [XmlElement("ExpiryDate")]
        public DateTime? ExpiryDate { get; set; }
        [XmlElement("OutOfServiceDate")]
        public DateTime? OutOfServiceDate { get; set; }
        [XmlElement("OwnerClientUID")]
        public int OwnerClientUID { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(50)]
        [XmlElement("Make")]
        public string Make { get; set; }
        [XmlElement("Model")]
        [MaxLength(50)]
        public string Model { get; set; }
        [MaxLength(1), XmlElement("Status")]
        public string Status { get; set; }
        [XmlElement("LatestCertID")]
        public int? LatestCertID { get; set; }
        /// <summary>
        /// 36 characters fits a GUID in its standard hyphenated text form, while ItemGUID and
        /// LocGUID below allow 50.
        /// </summary>
        [XmlElement("LatestCertificationOpResultsGUID"), MaxLength(36)]
        public string LatestCertificationOpResultsGUID { get; set; }
        [MaxLength(36)]
        [XmlElement("LatestInspectionOpResultsGUID")]
        public string LatestInspectionOpResultsGUID { get; set; }
        [XmlElement("RentalItem")]
        public bool? RentalItem { get; set; }
        [XmlElement("RentalStatusID")]
        public int? RentalStatusID { get; set; }
        [XmlElement("UnavailableForRental")]
        public bool? UnavailableForRental { get; set; }
        [XmlElement("ItemReorderProcessed")]
        public bool? ItemReorderProcessed { get; set; }
        [XmlElement("NewCatID")]
        public int? NewCatID { get; set; }
        [XmlElement("LSIID")]
        public int? LSIID { get; set; }
        /// <summary>
        /// No constructor sets this, so unlike in ItemAttribute and ItemFile, a new or deserialized
        /// Item without the element starts with false.
        /// </summary>
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
        [XmlElement("GpsCoordinates")]
        [MaxLength(25)]
        public string GpsCoordinates { get; set; }
        [MaxLength(50)]
        [XmlElement("ItemGUID")]
        public string ItemGUID { get; set; }
        [XmlElement("LocGUID")]
        [MaxLength(50)]
        public string LocGUID { get; set; }
        [XmlElement("ModelID")]
        public int? ModelID { get; set; }
        [XmlElement("CatsAttribsPrefillsID")]
        public int? CatsAttribsPrefillsID { get; set; }
        [XmlElement("EcoTakable")]
        public bool? EcoTakable { get; set; }

        /// <summary>
        /// Neither this nor the three flags below has a MaxLength, PrimaryKey or XmlElement mark.
        /// They are separate from RequiresUpload above, and nothing in this class sets them.
        /// </summary>
        public bool Item_RequiresUpload { get; set; }

        public bool ItemAttributes_RequiresUpload { get; set; }

        public bool OpResults_RequiresUpload { get; set; }

        public bool OpResultsSubRecords_RequiresUpload { get; set; }
    }
}
