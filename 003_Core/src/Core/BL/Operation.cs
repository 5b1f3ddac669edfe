/*
 * Holds one operation definition together with its recurrence settings: a schedule type, a day of
 * month, an interval with units, a flag for each weekday and each month, and start and end dates.
 * No logic here combines these fields, so which ones apply and how they are read is decided by the
 * code that consumes them. MasterFormOperationID, IsSubForm and IsMasterForm sit alongside the
 * master/sub ID pairs held in MPFAssociations, and nothing here keeps the two in step.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    public class Operation
    {
        [PrimaryKey]
        [XmlElement("OperationID")]
        public int OperationID { get; set; }
        [MaxLength(50)]
        [XmlElement("OperationType")]
        public string OperationType { get; set; }
        [MaxLength(50)]
        [XmlElement("WorkOrderID")]
        public string WorkOrderID { get; set; }
        /// <summary>
        /// GlobalScope is a non-nullable bool and defaults to false when its element is absent.
        /// </summary>
        [XmlElement("GlobalScope")]
        public bool GlobalScope { get; set; }
        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }
        [MaxLength(50)]
        [XmlElement("ShortDescription")]
        public string ShortDescription { get; set; }
        [MaxLength(256)]
        [XmlElement("LongDescription")]
        public string LongDescription { get; set; }
        [XmlElement("CreatedByEmployeeID")]
        public Nullable<int> CreatedByEmployeeID { get; set; }
        [XmlElement("CreatedDate")]
        public Nullable<DateTime> CreatedDate { get; set; }
        [MaxLength(50)]
        [XmlElement("ScheduleType")]
        public string ScheduleType { get; set; }
        /// <summary>
        /// The day of month is an unrestricted nullable int. No range is applied here, so any
        /// integer read from XML is kept as is.
        /// </summary>
        [XmlElement("ScheduleDayOfMonth")]
        public Nullable<int> ScheduleDayOfMonth { get; set; }
        [XmlElement("Interval")]
        public Nullable<int> Interval { get; set; }
        /// <summary>
        /// IntervalUnitsID allows up to 6 characters, matching CertIntervalUnitsID in ItemHistory,
        /// while InspectionIntervalUnitsID there allows 10.
        /// </summary>
        [XmlElement("IntervalUnitsID")]
        [MaxLength(6)]
        public string IntervalUnitsID { get; set; }
        /// <summary>
        /// Each weekday is a separate nullable bool, so every day has three distinct states (null,
        /// false and true), and an absent element leaves null.
        /// </summary>
        [XmlElement("Monday")]
        public Nullable<bool> Monday { get; set; }
        [XmlElement("Tuesday")]
        public Nullable<bool> Tuesday { get; set; }
        [XmlElement("Wednesday")]
        public Nullable<bool> Wednesday { get; set; }
        [XmlElement("Thursday")]
        public Nullable<bool> Thursday { get; set; }
        [XmlElement("Friday")]
        public Nullable<bool> Friday { get; set; }
        [XmlElement("Saturday")]
        public Nullable<bool> Saturday { get; set; }
        [XmlElement("Sunday")]
        public Nullable<bool> Sunday { get; set; }
        /// <summary>
        /// The month flags follow the same pattern, with one nullable bool for each calendar month.
        /// </summary>
        [XmlElement("January")]
        public Nullable<bool> January { get; set; }
        [XmlElement("February")]
        public Nullable<bool> February { get; set; }
        [XmlElement("March")]
        public Nullable<bool> March { get; set; }
        [XmlElement("April")]
        public Nullable<bool> April { get; set; }
        [XmlElement("May")]
        public Nullable<bool> May { get; set; }
        [XmlElement("June")]
        public Nullable<bool> June { get; set; }
        [XmlElement("July")]
        public Nullable<bool> July { get; set; }
        [XmlElement("August")]
        public Nullable<bool> August { get; set; }
        [XmlElement("September")]
        public Nullable<bool> September { get; set; }
        [XmlElement("October")]
        public Nullable<bool> October { get; set; }
        [XmlElement("November")]
        public Nullable<bool> November { get; set; }
        [XmlElement("December")]
        public Nullable<bool> December { get; set; }
        [XmlElement("StartDate")]
        public Nullable<DateTime> StartDate { get; set; }
        [XmlElement("EndDate")]
        public Nullable<DateTime> EndDate { get; set; }
        /// <summary>
        /// ModifiedDate is non-nullable, so missing XML leaves DateTime.MinValue, whereas
        /// ScheduleModifiedSDateUTC below may stay null.
        /// </summary>
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }
        [XmlElement("ScheduleModifiedSDateUTC")]
        public Nullable<DateTime> ScheduleModifiedSDateUTC { get; set; }
        [MaxLength(50)]
        [XmlElement("UsageType")]
        public string UsageType { get; set; }
        /// <summary>
        /// The int? and bool? shorthand here is the same Nullable&lt;T&gt; type used by the
        /// properties above.
        /// </summary>
        [XmlElement("DefaultScheduleID")]
        public int? DefaultScheduleID { get; set; }
        [XmlElement("MasterFormOperationID")]
        public int? MasterFormOperationID { get; set; }
        [XmlElement("IsSubForm")]
        public bool? IsSubForm { get; set; }
        [XmlElement("IsMasterForm")]
        public bool? IsMasterForm { get; set; }
        /// <summary>
        /// RequiresUpload defaults to false on a new instance, unlike MPFAssociations, whose
        /// constructor sets it to true.
        /// </summary>
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
