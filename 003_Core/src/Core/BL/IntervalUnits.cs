/*
 * Maps one interval-unit row, keyed by a code of up to six characters, with a description; Item's
 * CertIntervalUnitsID and InspectionIntervalUnitsID use the same six-character limit.
 */
namespace Core.BL
{
    using Core.DL.SQLite;
    using System;
    using System.Xml.Serialization;

    public class IntervalUnits
    {
        [PrimaryKey]
        [MaxLength(6)]
        [XmlElement("IntervalUnitsID")]
        public string IntervalUnitsID { get; set; }
        [MaxLength(50)]
        [XmlElement("Description")]
        public string Description { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
