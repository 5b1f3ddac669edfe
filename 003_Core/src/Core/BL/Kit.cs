/*
 * Holds one kit row as a plain data record, mapped to XML element names and annotated for storage,
 * with a nullable ParentKitID that may be left null.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    public class Kit
    {
        [PrimaryKey]
        [XmlElement("KitID")]
        public int KitID { get; set; }
        [XmlElement("ParentKitID")]
        public Nullable<int> ParentKitID { get; set; }
        [XmlElement("Name")]
        [MaxLength(50)]
        public string Name { get; set; }
        [XmlElement("ShortDescription")]
        [MaxLength(50)]
        public string ShortDescription { get; set; }
        [XmlElement("LongDescription")]
        [MaxLength(250)]
        public string LongDescription { get; set; }
        [XmlElement("ValuePath")]
        [MaxLength(50)]
        public string ValuePath { get; set; }
        /// <summary>
        /// ModifiedDate and RequiresUpload are not nullable. When their elements are missing from
        /// the XML they stay at DateTime.MinValue and false.
        /// </summary>
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
