/*
 * A per-client category record with optional parent and level values, two optional tracking flags
 * and a mileage unit code, exchanged as XML and stored through the SQLite layer.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class Category
    {
        [XmlElement("CategoryID")]
        [PrimaryKey]
        public int CategoryID { get; set; }

        [MaxLength(50)]
        [XmlElement("ShortDescription")]
        public string ShortDescription { get; set; }

        [MaxLength(250)]
        [XmlElement("LongDescription")]
        public string LongDescription { get; set; }

        /// <summary>
        /// Nullable, so null and 0 are distinct values here.
        /// </summary>
        [XmlElement("ParentID")]
        public int? ParentID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [XmlElement("Level")]
        public int? Level { get; set; }

        [MaxLength(50)]
        [XmlElement("ValuePath")]
        public string ValuePath { get; set; }

        /// <summary>
        /// Three-state: null means the element was not supplied, which differs from an explicit
        /// false.
        /// </summary>
        [XmlElement("TrackedByHours")]
        public bool? TrackedByHours { get; set; }

        [XmlElement("TrackedByMilage")]
        public bool? TrackedByMilage { get; set; }

        /// <summary>
        /// Two characters is the most any mileage unit code may hold.
        /// </summary>
        [XmlElement("MilageUnitsID")]
        [MaxLength(2)]
        public string MilageUnitsID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
