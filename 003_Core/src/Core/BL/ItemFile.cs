/*
 * Links an item to a file by ItemUID and by the 36-character FileGUID that keys File, with an
 * attachment type and a non-nullable AttributeID that reads 0 when absent. The constructor sets
 * RequiresUpload to true, which also holds for deserialized links that lack that element.
 */
namespace Core.BL
{
    using Core.DL.SQLite;
    using System;
    using System.Xml.Serialization;

    public class ItemFile
    {
        [PrimaryKey]
        [XmlElement("ItemsFilesID")]
        public int ItemsFilesID { get; set; }
        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }
        [XmlElement("FileGUID"), MaxLength(36)]
        public string FileGUID { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status"), MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("AttachmentType"), MaxLength(256)]
        public string AttachmentType { get; set; }
        [XmlElement("AttributeID")]
        public int AttributeID { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }

        public ItemFile()
        {
            this.RequiresUpload = true;
        }
    }
}
