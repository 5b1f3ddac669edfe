/*
 * Holds the same attribute fields as ItemAttribute, keyed by the same ItemsAttributesID, with
 * three differences: SortOrder is nullable, a nullable FirstRecord flag is added, and there is no
 * RequiresUpload property or constructor.
 */
namespace Core.BL
{
    using Core.DL.SQLite;
    using System;
    using System.Xml.Serialization;

    public class ItemAttributeHistory
    {
        [XmlElement("ItemsAttributesID"), PrimaryKey]
        public int ItemsAttributesID { get; set; }
        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }
        [XmlElement("AttributeID")]
        public int AttributeID { get; set; }
        [MaxLength(250), XmlElement("Data")]
        public string Data { get; set; }
        [XmlElement("ImageID")]
        public int? ImageID { get; set; }
        [MaxLength(50), XmlElement("Unit")]
        public string Unit { get; set; }
        [MaxLength(250), XmlElement("ReaderID")]
        public string ReaderID { get; set; }
        [XmlElement("EmployeeID")]
        public int? EmployeeID { get; set; }
        /// <summary>
        /// This is nullable here but not in ItemAttribute, so a history record can carry no sort
        /// position. Copying one into an ItemAttribute needs a value to use for null.
        /// </summary>
        [XmlElement("SortOrder")]
        public int? SortOrder { get; set; }
        [XmlElement("DataUpdatedDate")]
        public DateTime? DataUpdatedDate { get; set; }
        [XmlElement("DataUpdatedOffset"), MaxLength(6)]
        public string DataUpdatedOffset { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1), XmlElement("Status")]
        public string Status { get; set; }
        [XmlElement("FirstRecord")]
        public bool? FirstRecord { get; set; }
    }
}
