/*
 * Holds one pairing of an operation ID with an item ID, plus the schedule state kept for that
 * pair: schedule IDs, last-completed and due dates, a one-character current status and a disabled
 * flag.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    public class OperationOnItems
    {
        [XmlElement("OperationsOnItemsID")]
        [PrimaryKey]
        public int OperationsOnItemsID { get; set; }
        [XmlElement("OperationID")]
        public int OperationID { get; set; }
        /// <summary>
        /// OperationID and ItemUID are non-nullable, so both are 0 when their elements are absent.
        /// ItemUID here is int, while ItemUID in ItemHistory is int?.
        /// </summary>
        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }
        [MaxLength(50)]
        [XmlElement("WorkOrderID")]
        public string WorkOrderID { get; set; }
        [XmlElement("SchedulesID")]
        public Nullable<int> SchedulesID { get; set; }
        [XmlElement("SchedulesDetailsID")]
        public Nullable<int> SchedulesDetailsID { get; set; }
        [XmlElement("ScheduleLastCompletedDate")]
        public Nullable<DateTime> ScheduleLastCompletedDate { get; set; }
        [XmlElement("ScheduleDueDate")]
        public Nullable<DateTime> ScheduleDueDate { get; set; }
        [MaxLength(1)]
        [XmlElement("ScheduleCurrentStatus")]
        public string ScheduleCurrentStatus { get; set; }
        /// <summary>
        /// ScheduleDisabled falls back to false when its element is absent, while the schedule IDs
        /// and dates above stay null.
        /// </summary>
        [XmlElement("ScheduleDisabled")]
        public bool ScheduleDisabled { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
