/*
 * Serializable asset record, with each XML element named after its property.
 */
namespace ParentChild
{
    using System;
    using System.Xml.Serialization;

    public class Item {
        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }

        /// <summary>
        /// Null means no parent. The agent clears it to disassociate a child and sets it to adopt a
        /// chosen child.
        /// </summary>
        [XmlElement("ParentItemUID")]
        public int? ParentItemUID { get; set; }

        [XmlElement("ParentItemValuePath")]
        public string ParentItemValuePath { get; set; }

        [XmlElement("Description")]
        public string Description { get; set; }

        [XmlElement("AssetNumber")]
        public string AssetNumber { get; set; }

        [XmlElement("SerialNum")]
        public string SerialNum { get; set; }

        [XmlElement("ItemSubCategoryUID")]
        public int ItemSubCategoryUID { get; set; }

        /// <summary>
        /// Compared with the stored snapshot to detect a move; relatives are given this value when
        /// they follow.
        /// </summary>
        [XmlElement("LocationID")]
        public int LocationID { get; set; }

        [XmlElement("KitID")]
        public int? KitID { get; set; }

        [XmlElement("isLocation")]
        public Boolean isLocation { get; set; }

        [XmlElement("PeriodicCertRequired")]
        public Boolean PeriodicCertRequired { get; set; }

        [XmlElement("CertStatus")]
        public string CertStatus { get; set; }

        [XmlElement("LastCertDate")]
        public DateTime? LastCertDate { get; set; }

        [XmlElement("CertInterval")]
        public int? CertInterval { get; set; }

        [XmlElement("CertIntervalUnitsID")]
        public string CertIntervalUnitsID { get; set; }

        [XmlElement("NextCertDate")]
        public DateTime? NextCertDate { get; set; }

        [XmlElement("CertificationSchedulesDetailsID")]
        public int? CertificationSchedulesDetailsID { get; set; }

        [XmlElement("PeriodicInspectionRequired")]
        public Boolean PeriodicInspectionRequired { get; set; }

        [XmlElement("InspectionStatus")]
        public string InspectionStatus { get; set; }

        [XmlElement("LastInspectionDate")]
        public DateTime? LastInspectionDate { get; set; }

        [XmlElement("InspectionInterval")]
        public int? InspectionInterval { get; set; }

        [XmlElement("InspectionIntervalUnitsID")]
        public string InspectionIntervalUnitsID { get; set; }

        [XmlElement("NextInspectionDate")]
        public DateTime? NextInspectionDate { get; set; }

        [XmlElement("InspectionSchedulesDetailsID")]
        public int? InspectionSchedulesDetailsID { get; set; }

        [XmlElement("CreatedByReaderID")]
        public string CreatedByReaderID { get; set; }

        [XmlElement("CreatedByEmployeeID")]
        public int? CreatedByEmployeeID { get; set; }

        [XmlElement("AssignedToEmployeeID")]
        public int? AssignedToEmployeeID { get; set; }

        [XmlElement("CreatedDate")]
        public DateTime? CreatedDate { get; set; }

        [XmlElement("CreatedDateOffset")]
        public string CreatedDateOffset { get; set; }

        [XmlElement("InServiceDate")]
        public DateTime? InServiceDate { get; set; }

        [XmlElement("ExpiryDate")]
        public DateTime? ExpiryDate { get; set; }

        [XmlElement("OutOfServiceDate")]
        public DateTime? OutOfServiceDate { get; set; }

        /// <summary>
        /// Copied to moved children; a change on a child with a live parent forces a
        /// disassociation.
        /// </summary>
        [XmlElement("OwnerClientUID")]
        public int OwnerClientUID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [XmlElement("Make")]
        public string Make { get; set; }

        [XmlElement("Model")]
        public string Model { get; set; }

        /// <summary>
        /// Holds one of the agent's status codes; relatives take this value during an update-all.
        /// </summary>
        [XmlElement("Status")]
        public string Status { get; set; }

        [XmlElement("LatestCertID")]
        public int? LatestCertID { get; set; }

        [XmlElement("LatestCertificationOpResultsGUID")]
        public string LatestCertificationOpResultsGUID { get; set; }

        [XmlElement("LatestInspectionOpResultsGUID")]
        public string LatestInspectionOpResultsGUID { get; set; }

        [XmlElement("RentalItem")]
        public Boolean? RentalItem { get; set; }

        [XmlElement("RentalStatusID")]
        public int? RentalStatusID { get; set; }

        [XmlElement("UnavailableForRental")]
        public Boolean? UnavailableForRental { get; set; }

        [XmlElement("ItemReorderProcessed")]
        public Boolean? ItemReorderProcessed { get; set; }

        [XmlElement("NewCatID")]
        public int? NewCatID { get; set; }

        [XmlElement("LSIID")]
        public int? LSIID { get; set; }

        [XmlElement("RequiresUpload")]
        public Boolean RequiresUpload { get; set; }

        /// <summary>
        /// Used by the agent's GpsCoordinates property when no override is set, and overwritten on
        /// moved relatives.
        /// </summary>
        [XmlElement("GpsCoordinates")]
        public string GpsCoordinates { get; set; }
    }
}
