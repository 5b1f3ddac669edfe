/*
 * Holds one location row as a plain data record, mapped to XML element names and annotated for
 * storage.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    public class Location
    {
        [PrimaryKey]
        [XmlElement("LocationID")]
        public int LocationID { get; set; }
        [XmlElement("ShortDescription")]
        [MaxLength(50)]
        public string ShortDescription { get; set; }
        [MaxLength(250)]
        [XmlElement("LongDescription")]
        public string LongDescription { get; set; }
        /// <summary>
        /// ParentID and ClientUID are plain ints, so a missing element yields 0 rather than null.
        /// As a result, a location whose ParentID element was absent looks the same as one sent
        /// with 0.
        /// </summary>
        [XmlElement("ParentID")]
        public int ParentID { get; set; }
        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }
        [XmlElement("Level")]
        public Nullable<int> Level { get; set; }
        /// <summary>
        /// ValuePath allows 250 characters here, against 50 for ValuePath in Kit and
        /// ParentItemValuePath in ItemHistory.
        /// </summary>
        [XmlElement("ValuePath")]
        [MaxLength(250)]
        public string ValuePath { get; set; }
        [XmlElement("Notes")]
        [MaxLength(250)]
        public string Notes { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("LocationTypeID")]
        public Nullable<int> LocationTypeID { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
        [XmlElement("LocGUID")]
        [MaxLength(50)]
        public string LocGUID { get; set; }
    }
}
