/*
 * Maps one attribute value of an item: the item and attribute IDs, the data text with an optional
 * unit and image, who recorded it by reader and employee, a sort position, and when the data
 * changed. The constructor sets RequiresUpload to true. Because XmlSerializer runs the constructor
 * first, a deserialized attribute stays true unless its XML says otherwise.
 */
namespace Core.BL
{
    using Core.DL.SQLite;
    using System;
    using System.Xml.Serialization;

    public class ItemAttribute
    {
        [PrimaryKey]
        [XmlElement("ItemsAttributesID")]
        public int ItemsAttributesID { get; set; }
        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }
        [XmlElement("AttributeID")]
        public int AttributeID { get; set; }
        [XmlElement("Data")]
        [MaxLength(250)]
        public string Data { get; set; }
        [XmlElement("ImageID")]
        public int? ImageID { get; set; }
        [MaxLength(50)]
        [XmlElement("Unit")]
        public string Unit { get; set; }
        [XmlElement("ReaderID")]
        [MaxLength(250)]
        public string ReaderID { get; set; }
        [XmlElement("EmployeeID")]
        public int? EmployeeID { get; set; }
        [XmlElement("SortOrder")]
        public int SortOrder { get; set; }
        [XmlElement("DataUpdatedDate")]
        public DateTime? DataUpdatedDate { get; set; }
        /// <summary>
        /// The offset is a separate string of up to six characters kept beside DataUpdatedDate.
        /// </summary>
        [XmlElement("DataUpdatedOffset"), MaxLength(6)]
        public string DataUpdatedOffset { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }

        public ItemAttribute()
        {
            this.RequiresUpload = true;
        }
    }
}
