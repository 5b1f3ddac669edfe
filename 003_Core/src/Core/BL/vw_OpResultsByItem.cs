/*
 * Holds one flat record of an operation result on an item, combining operation, item, schedule,
 * employee, owner, chip and location fields, as properties XmlSerializer maps by their XmlElement
 * names. The class has no logic, so every value, including dates and flags, is only what was
 * loaded. Non-nullable members fall back to 0, false or DateTime.MinValue when their element is
 * missing, which this class cannot tell apart from real values.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;

namespace Core.BL
{		
	#region vw_OpResultsByItem

    public class vw_OpResultsByItem
    {
        [XmlElement("OperationID")]
		public int OperationID {get; set;}
	
	
        [XmlElement("OperationType")]
        [MaxLength(50)]
		public string OperationType {get; set;}
	
	
        [XmlElement("ClientUID")]
		public int ClientUID {get; set;}
	
	
        [XmlElement("OperationDescription")]
        [MaxLength(50)]
		public string OperationDescription {get; set;}
	
	
        [XmlElement("OperationLongDescription")]
        [MaxLength(256)]
		public string OperationLongDescription {get; set;}
	
	
        [XmlElement("ItemUID")]
		public int ItemUID {get; set;}
	
	
        [XmlElement("ItemDescription")]
        [MaxLength(256)]
		public string ItemDescription {get; set;}
	
	
        /// <summary>
        /// OwnerClientUID is a plain int here, while vw_ClientsItems and vw_ItemsAttributes declare
        /// it int?, so a missing owner reads as 0 rather than null.
        /// </summary>
        [XmlElement("OwnerClientUID")]
		public int OwnerClientUID {get; set;}
	
	
        [XmlElement("AssetNumber")]
        [MaxLength(50)]
		public string AssetNumber {get; set;}
	
	
        [XmlElement("SerialNum")]
        [MaxLength(50)]
		public string SerialNum {get; set;}
	
	
        [XmlElement("ItemSubCategoryUID")]
		public int ItemSubCategoryUID {get; set;}
	
	
        /// <summary>
        /// Certification and inspection dates and intervals sit side by side with no date
        /// arithmetic; NextCertDate and NextInspectionDate are not recomputed from the last date
        /// and interval.
        /// </summary>
        [XmlElement("NextCertDate")]
		public DateTime? NextCertDate {get; set;}
	
	
        [XmlElement("LastCertDate")]
		public DateTime? LastCertDate {get; set;}
	
	
        [XmlElement("CertInterval")]
		public int? CertInterval {get; set;}
	
	
        [XmlElement("CertIntervalUnitsID")]
        [MaxLength(6)]
		public string CertIntervalUnitsID {get; set;}
	
	
        [XmlElement("LastInspectionDate")]
		public DateTime? LastInspectionDate {get; set;}
	
	
        [XmlElement("InspectionInterval")]
		public int? InspectionInterval {get; set;}
	
	
        [XmlElement("InspectionIntervalUnitsID")]
        [MaxLength(6)]
		public string InspectionIntervalUnitsID {get; set;}
	
	
        [XmlElement("NextInspectionDate")]
		public DateTime? NextInspectionDate {get; set;}
	
	
        /// <summary>
        /// Held as a string of up to 36 characters, the length of a hyphenated GUID text, and not
        /// parsed into a Guid.
        /// </summary>
        [XmlElement("OpResultsGUID")]
        [MaxLength(36)]
		public string OpResultsGUID {get; set;}
	
	
        /// <summary>
        /// Non-nullable, unlike the other dates in this class, so an absent element leaves
        /// DateTime.MinValue.
        /// </summary>
        [XmlElement("CompletedDate")]
		public DateTime CompletedDate {get; set;}
	
	
        /// <summary>
        /// Nullable int here, but a string in vw_ClientsOpsOnItemsWOSchedules.
        /// </summary>
        [XmlElement("WorkOrderID")]
		public int? WorkOrderID {get; set;}

        /// <summary>
        /// Without XmlElement, XmlSerializer still writes and reads this public get/set property
        /// under the element name RefNum, and no MaxLength is declared for it.
        /// </summary>
        public string RefNum { get; set; }                   
	
        [XmlElement("CustRefNum")]
        [MaxLength(50)]
		public string CustRefNum {get; set;}
	
	
        [XmlElement("CertRefNum")]
        [MaxLength(50)]
		public string CertRefNum {get; set;}
	
	
        [XmlElement("OperationResult")]
        [MaxLength(50)]
		public string OperationResult {get; set;}
	
	
        [XmlElement("InspectionInstruction")]
        [MaxLength(50)]
		public string InspectionInstruction {get; set;}
	
	
        [XmlElement("GenerateWorkOrder")]
		public bool? GenerateWorkOrder {get; set;}
	
	
        [XmlElement("Comment")]
        [MaxLength(250)]
		public string Comment {get; set;}
	
	
        [XmlElement("Status")]
        [MaxLength(1)]
		public string Status {get; set;}
	
	
        /// <summary>
        /// Employee, manager and entered-by each come as an int id with a name and description; the
        /// ids are non-nullable, so a missing one reads as 0.
        /// </summary>
        [XmlElement("EmployeeID")]
		public int EmployeeID {get; set;}
	
	
        [XmlElement("Name")]
        [MaxLength(100)]
		public string Name {get; set;}
	
	
        [XmlElement("EmployeeDescription")]
        [MaxLength(50)]
		public string EmployeeDescription {get; set;}
	
	
        [XmlElement("ManagerEmployeeID")]
		public int ManagerEmployeeID {get; set;}
	
	
        [XmlElement("ManagerName")]
        [MaxLength(100)]
		public string ManagerName {get; set;}
	
	
        [XmlElement("ManagerDescription")]
        [MaxLength(50)]
		public string ManagerDescription {get; set;}
	
	
        [XmlElement("EnteredByEmployeeID")]
		public int EnteredByEmployeeID {get; set;}
	
	
        [XmlElement("EnteredByName")]
        [MaxLength(100)]
		public string EnteredByName {get; set;}
	
	
        [XmlElement("EnteredByDescription")]
        [MaxLength(50)]
		public string EnteredByDescription {get; set;}
	
	
        [XmlElement("OwnerClientName")]
        [MaxLength(250)]
		public string OwnerClientName {get; set;}
	
	
        [XmlElement("OwnerCustomerID")]
        [MaxLength(50)]
		public string OwnerCustomerID {get; set;}
	
	
        [XmlElement("ChipID")]
        [MaxLength(16)]
		public string ChipID {get; set;}
	
	
        [XmlElement("ChipsOnItemsStatus")]
        [MaxLength(1)]
		public string ChipsOnItemsStatus {get; set;}
	
	
        [XmlElement("LocationID")]
		public int LocationID {get; set;}
	
	
        [XmlElement("LocationShortDescription")]
        [MaxLength(50)]
		public string LocationShortDescription {get; set;}
	
	
        [XmlElement("LocationDescription")]
        [MaxLength(250)]
		public string LocationDescription {get; set;}
	
	
        [XmlElement("LocationValuePath")]
        [MaxLength(250)]
		public string LocationValuePath {get; set;}
	
	
        [XmlElement("LocationNotes")]
        [MaxLength(250)]
		public string LocationNotes {get; set;}
	
	
        [XmlElement("CategoryDescription")]
        [MaxLength(50)]
		public string CategoryDescription {get; set;}
	
	
        /// <summary>
        /// A plain bool, so an absent element reads as false.
        /// </summary>
        [XmlElement("RequiresUpload")]
		public bool RequiresUpload {get; set;}
	
	
        /// <summary>
        /// MasterFormOpResultsGUID and IsMasterForm are set independently; this class does not
        /// derive one from the other, and 36 characters fits a hyphenated GUID string.
        /// </summary>
        [XmlElement("MasterFormOpResultsGUID")]
        [MaxLength(36)]
		public string MasterFormOpResultsGUID {get; set;}
	
	
        [XmlElement("IsMasterForm")]
		public bool IsMasterForm {get; set;}

	}
	#endregion
}
