/*
 * Holds one model-name row tied to a client ID and a category ID, with a one-character Status and
 * a non-nullable ModifiedDate that defaults to DateTime.MinValue.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    public class Model
    {
        [PrimaryKey]
        [XmlElement("ID")]
        public int ID { get; set; }
        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }
        [XmlElement("CategoryID")]
        public int CategoryID { get; set; }
        [XmlElement("ModelName")]
        [MaxLength(50)]
        public string ModelName { get; set; }
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
    }
}
