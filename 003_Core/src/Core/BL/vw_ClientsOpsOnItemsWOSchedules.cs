/*
 * Holds one flat record joining an operation to an item it applies to, with schedule dates and
 * item and location fields, as properties that XmlSerializer maps by the XmlElement names. It has
 * no logic; each value is whatever was loaded.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;

namespace Core.BL
{		
	#region vw_ClientsOpsOnItemsWOSchedules

	public class vw_ClientsOpsOnItemsWOSchedules
    {
        [XmlElement("OperationID")]
		public int OperationID {get; set;}
	
	
        [XmlElement("ClientUID")]
		public int ClientUID {get; set;}
	
	
        [XmlElement("OperationType")]
        [MaxLength(50)]
		public string OperationType {get; set;}
	
	
        [XmlElement("OperationDescription")]
        [MaxLength(50)]
		public string OperationDescription {get; set;}
	
	
        [XmlElement("CreatedByEmployeeID")]
		public int? CreatedByEmployeeID {get; set;}
	
	
        [XmlElement("CreatedDate")]
		public DateTime? CreatedDate {get; set;}
	
	
        /// <summary>
        /// ModifiedDate_Operations, ModifiedDate_OpsOnItems and ModifiedDate are three separate
        /// non-nullable timestamps, each left at DateTime.MinValue if its element is missing, so
        /// code must pick the right one by name.
        /// </summary>
        [XmlElement("ModifiedDate_Operations")]
		public DateTime ModifiedDate_Operations {get; set;}
	
	
        [XmlElement("ItemUID")]
		public int ItemUID {get; set;}
	
	
        /// <summary>
        /// A string here, while vw_OpResultsByItem declares WorkOrderID as int?, so copying between
        /// the two needs a conversion.
        /// </summary>
        [XmlElement("WorkOrderID")]
        [MaxLength(50)]
		public string WorkOrderID {get; set;}
	
	
        [XmlElement("OperationsOnItemsID")]
		public int OperationsOnItemsID {get; set;}
	
	
        /// <summary>
        /// SchedulesDetailsID, SchedulesID and ScheduleID are distinct nullable ids with no link
        /// enforced between them.
        /// </summary>
        [XmlElement("SchedulesDetailsID")]
		public int? SchedulesDetailsID {get; set;}
	
	
        [XmlElement("ModifiedDate_OpsOnItems")]
		public DateTime ModifiedDate_OpsOnItems {get; set;}
	
	
        [XmlElement("SchedulesID")]
		public int? SchedulesID {get; set;}
	
	
        [XmlElement("ItemDescription")]
        [MaxLength(256)]
		public string ItemDescription {get; set;}
	
	
        [XmlElement("ItemStatus")]
        [MaxLength(1)]
		public string ItemStatus {get; set;}
	
	
        [XmlElement("AssetNumber")]
        [MaxLength(50)]
		public string AssetNumber {get; set;}
	
	
        [XmlElement("LocationID")]
		public int LocationID {get; set;}
	
	
        [XmlElement("LocationDescription")]
        [MaxLength(50)]
		public string LocationDescription {get; set;}
	
	
        [XmlElement("ValidUntilDate")]
		public DateTime? ValidUntilDate {get; set;}
	
	
        [XmlElement("NextScheduleDate")]
		public DateTime? NextScheduleDate {get; set;}
	
	
        [XmlElement("OverDueDate")]
		public DateTime? OverDueDate {get; set;}
	
	
        [XmlElement("LastCompletedDate")]
		public DateTime? LastCompletedDate {get; set;}
	
	
        [XmlElement("Status")]
        [MaxLength(1)]
		public string Status {get; set;}
	
	
        [XmlElement("ScheduleID")]
		public int? ScheduleID {get; set;}
	
	
        /// <summary>
        /// Despite the ID suffix this is text of up to 50 characters, not an int.
        /// </summary>
        [XmlElement("ScheduleStatusID")]
        [MaxLength(50)]
		public string ScheduleStatusID {get; set;}
	
	
        [XmlElement("ModifiedDate")]
		public DateTime ModifiedDate {get; set;}
	
	}
	#endregion
}
