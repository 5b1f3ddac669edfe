/*
 * Puts one item's attribute value into a single row with the item, its category, and the
 * attribute's description, validation type and unit. It declares no primary key.
 */
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class vw_AttributesByItem
    {
        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }

        [XmlElement("ItemDescription"), MaxLength(256)]
        public string ItemDescription { get; set; }

        [XmlElement("CategoryID")]
        public int CategoryID { get; set; }

        [XmlElement("CategoryDescription"), MaxLength(50)]
        public string CategoryDescription { get; set; }

        /// <summary>
        /// Nullable here, while ItemUID and CategoryID are not, so a row may carry no client.
        /// </summary>
        [XmlElement("ClientUID")]
        public int? ClientUID { get; set; }

        [XmlElement("AttributeID")]
        public int AttributeID { get; set; }

        [XmlElement("AttributeDescription"), MaxLength(50)]
        public string AttributeDescription { get; set; }

        [XmlElement("ValidationType"), MaxLength(50)]
        public string ValidationType { get; set; }

        [XmlElement("AttributeData"), MaxLength(250)]
        public string AttributeData { get; set; }

        [XmlElement("AttributeUnit"), MaxLength(50)]
        public string AttributeUnit { get; set; }

        /// <summary>
        /// A three-state flag, where null is distinct from false.
        /// </summary>
        [XmlElement("EditDuringOperation")]
        public bool? EditDuringOperation { get; set; }
    }
}
