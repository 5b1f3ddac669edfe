/*
 * Holds one flat record pairing an operation with one of its tasks, as properties XmlSerializer
 * maps by their XmlElement names; it carries no logic.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;

namespace Core.BL
{		
	#region vw_ClientsOpsTasks

	public class vw_ClientsOpsTasks
    {
        [XmlElement("OperationsTasksID")]
		public int OperationsTasksID {get; set;}
	
	
        [XmlElement("ClientUID")]
		public int ClientUID {get; set;}
	
	
        [XmlElement("OperationID")]
		public int OperationID {get; set;}
	
	
        [XmlElement("OperationType")]
        [MaxLength(50)]
		public string OperationType {get; set;}
	
	
        [XmlElement("OperationDescription")]
        [MaxLength(50)]
		public string OperationDescription {get; set;}
	
	
        [XmlElement("TaskID")]
		public int TaskID {get; set;}
	
	
        [XmlElement("TaskDescription")]
        [MaxLength(250)]
		public string TaskDescription {get; set;}
	
	
        [XmlElement("TaskType")]
        [MaxLength(50)]
		public string TaskType {get; set;}
	
	
        /// <summary>
        /// A plain int, so a record lacking this element gets SortOrder 0, which cannot be told
        /// apart from an explicit 0.
        /// </summary>
        [XmlElement("SortOrder")]
		public int SortOrder {get; set;}
	
	
        /// <summary>
        /// Operation, task and overall modification dates and statuses are kept as separate pairs,
        /// and each can differ from the others. A missing date element leaves DateTime.MinValue.
        /// </summary>
        [XmlElement("OperationModifiedDate")]
		public DateTime OperationModifiedDate {get; set;}
	
	
        [XmlElement("OperationStatus")]
        [MaxLength(1)]
		public string OperationStatus {get; set;}
	
	
        [XmlElement("TaskModifiedDate")]
		public DateTime TaskModifiedDate {get; set;}
	
	
        [XmlElement("TaskStatus")]
        [MaxLength(1)]
		public string TaskStatus {get; set;}
	
	
        [XmlElement("ModifiedDate")]
		public DateTime ModifiedDate {get; set;}
	
	
        [XmlElement("Status")]
        [MaxLength(1)]
		public string Status {get; set;}
	
	}
	#endregion
}
