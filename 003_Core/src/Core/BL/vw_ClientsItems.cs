/*
 * Holds one flat item record, combining item, certification, inspection, rental, owner, location
 * and chip fields, as plain properties that XmlSerializer reads and writes by the names in the
 * XmlElement attributes. Nothing here computes or checks one field from another, so dates,
 * statuses and ids stay consistent only if the code that fills the record keeps them so. Nullable
 * members tell an absent value apart from zero or false. Non-nullable ones fall back to 0, false
 * or DateTime.MinValue when their element is missing.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;

namespace Core.BL
{		
	#region vw_ClientsItems

	public class vw_ClientsItems
    {
        [XmlElement("ItemUID")]
		public int ItemUID {get; set;}
	
	
        /// <summary>
        /// Nullable, so a record can carry no parent id; it and ParentItemValuePath are set
        /// independently and nothing here ties them together.
        /// </summary>
        [XmlElement("ParentItemUID")]
		public int? ParentItemUID {get; set;}
	
	
        [XmlElement("ParentItemValuePath")]
        [MaxLength(50)]
		public string ParentItemValuePath {get; set;}
	
	
        [XmlElement("Description")]
        [MaxLength(256)]
		public string Description {get; set;}
	
	
        [XmlElement("AssetNumber")]
        [MaxLength(50)]
		public string AssetNumber {get; set;}
	
	
        [XmlElement("SerialNum")]
        [MaxLength(50)]
		public string SerialNum {get; set;}
	
	
        [XmlElement("ItemSubCategoryUID")]
		public int ItemSubCategoryUID {get; set;}
	
	
        [XmlElement("isLocation")]
		public bool isLocation {get; set;}
	
	
        [XmlElement("PeriodicCertRequired")]
		public bool PeriodicCertRequired {get; set;}
	
	
        [XmlElement("CertStatus")]
        [MaxLength(50)]
		public string CertStatus {get; set;}
	
	
        /// <summary>
        /// LastCertDate, CertInterval, CertIntervalUnitsID and NextCertDate are stored side by
        /// side; NextCertDate is not derived from the others here, so changing the interval does
        /// not move it.
        /// </summary>
        [XmlElement("LastCertDate")]
		public DateTime? LastCertDate {get; set;}
	
	
        [XmlElement("CertInterval")]
		public int? CertInterval {get; set;}
	
	
        [XmlElement("CertIntervalUnitsID")]
        [MaxLength(6)]
		public string CertIntervalUnitsID {get; set;}
	
	
        [XmlElement("NextCertDate")]
		public DateTime? NextCertDate {get; set;}
	
	
        [XmlElement("CertificationSchedulesDetailsID")]
		public int? CertificationSchedulesDetailsID {get; set;}
	
	
        [XmlElement("PeriodicInspectionRequired")]
		public bool PeriodicInspectionRequired {get; set;}
	
	
        [XmlElement("InspectionStatus")]
        [MaxLength(50)]
		public string InspectionStatus {get; set;}
	
	
        /// <summary>
        /// The inspection fields mirror the certification ones and likewise hold whatever values
        /// were loaded, with no date arithmetic in this class.
        /// </summary>
        [XmlElement("LastInspectionDate")]
		public DateTime? LastInspectionDate {get; set;}
	
	
        [XmlElement("InspectionInterval")]
		public int? InspectionInterval {get; set;}
	
	
        [XmlElement("InspectionIntervalUnitsID")]
        [MaxLength(6)]
		public string InspectionIntervalUnitsID {get; set;}
	
	
        [XmlElement("NextInspectionDate")]
		public DateTime? NextInspectionDate {get; set;}
	
	
        [XmlElement("InspectionSchedulesDetailsID")]
		public int? InspectionSchedulesDetailsID {get; set;}
	
	
        [XmlElement("CreatedByReaderID")]
        [MaxLength(256)]
		public string CreatedByReaderID {get; set;}
	
	
        [XmlElement("CreatedByEmployeeID")]
		public int? CreatedByEmployeeID {get; set;}
	
	
        [XmlElement("AssignedToEmployeeID")]
		public int? AssignedToEmployeeID {get; set;}
	
	
        [XmlElement("CreatedDate")]
		public DateTime? CreatedDate {get; set;}
	
	
        /// <summary>
        /// CreatedDate is a DateTime?, which carries no offset of its own, so any offset travels in
        /// this separate string of at most six characters.
        /// </summary>
        [XmlElement("CreatedDateOffset")]
        [MaxLength(6)]
		public string CreatedDateOffset {get; set;}
	
	
        [XmlElement("InServiceDate")]
		public DateTime? InServiceDate {get; set;}
	
	
        [XmlElement("ExpiryDate")]
		public DateTime? ExpiryDate {get; set;}
	
	
        [XmlElement("OutOfServiceDate")]
		public DateTime? OutOfServiceDate {get; set;}
	
	
        [XmlElement("OwnerClientUID")]
		public int? OwnerClientUID {get; set;}
	
	
        /// <summary>
        /// Non-nullable: if the element is absent on deserialization the property keeps
        /// DateTime.MinValue rather than null.
        /// </summary>
        [XmlElement("ModifiedDate")]
		public DateTime ModifiedDate {get; set;}
	
	
        [XmlElement("Make")]
        [MaxLength(50)]
		public string Make {get; set;}
	
	
        [XmlElement("Model")]
        [MaxLength(50)]
		public string Model {get; set;}
	
	
        [XmlElement("Status")]
        [MaxLength(1)]
		public string Status {get; set;}
	
	
        [XmlElement("LatestCertID")]
		public int? LatestCertID {get; set;}
	
	
        /// <summary>
        /// Thirty-six characters fits a GUID in its usual hyphenated text form, 32 hex digits plus
        /// 4 hyphens; the value is held as a string and not parsed.
        /// </summary>
        [XmlElement("LatestCertificationOpResultsGUID")]
        [MaxLength(36)]
		public string LatestCertificationOpResultsGUID {get; set;}
	
	
        [XmlElement("LatestInspectionOpResultsGUID")]
        [MaxLength(36)]
		public string LatestInspectionOpResultsGUID {get; set;}
	
	
        [XmlElement("RentalItem")]
		public bool? RentalItem {get; set;}
	
	
        [XmlElement("RentalStatusID")]
		public int? RentalStatusID {get; set;}
	
	
        [XmlElement("UnavailableForRental")]
		public bool? UnavailableForRental {get; set;}
	
	
        [XmlElement("ItemReorderProcessed")]
		public bool? ItemReorderProcessed {get; set;}
	
	
        [XmlElement("LSIID")]
		public int? LSIID {get; set;}
	
	
        [XmlElement("OwnerClientName")]
        [MaxLength(250)]
		public string OwnerClientName {get; set;}
	
	
        /// <summary>
        /// A plain int, so a record without this element gets LocationID 0.
        /// </summary>
        [XmlElement("LocationID")]
		public int LocationID {get; set;}
	
	
        [XmlElement("LocationDescription")]
        [MaxLength(50)]
		public string LocationDescription {get; set;}
	
	
        [XmlElement("LocationLongDescription")]
        [MaxLength(250)]
		public string LocationLongDescription {get; set;}
	
	
        [XmlElement("CategoryDescription")]
        [MaxLength(50)]
		public string CategoryDescription {get; set;}
	
	
        [XmlElement("ChipID")]
        [MaxLength(32)]
		public string ChipID {get; set;}
	
	
        [XmlElement("KitID")]
        [MaxLength(16)]
		public int KitID {get; set;}
	
	
        [XmlElement("ChipsOnItemStatus")]
        [MaxLength(1)]
		public string ChipsOnItemStatus {get; set;}
	
	
        /// <summary>
        /// Kept as text of up to 25 characters; no parsing into numbers happens here.
        /// </summary>
        [XmlElement("GpsCoordinates")]
        [MaxLength(25)]
		public string GpsCoordinates {get; set;}
	
	
        /// <summary>
        /// Stored as a loaded flag, not worked out from ParentItemUID on other records.
        /// </summary>
        [XmlElement("HasChildren")]
		public bool HasChildren {get; set;}
	
	}
	#endregion
}
