/*
 * Flat record for one attribute value on an item, carrying the item, its category, the client and
 * the attribute's validation type, data and unit. Each property maps to a named XML element.
 */
namespace Core.BL
{
    using Core.BL.Contracts;
    using System.Xml.Serialization;
    using Core.DL.SQLite;

    public class AttributesByItem : BusinessEntityBase
    {
        /// <summary>
        /// The ID fields are nullable, so a missing XML element leaves null rather than 0.
        /// </summary>
        [XmlElement("itemUID")]
        public int? ItemUID { get; set; }

        /// <summary>
        /// The text limits are 256 for the item description, 250 for attribute data and 50 for the
        /// other strings.
        /// </summary>
        [XmlElement("itemDescription"), MaxLength(256)]
        public string ItemDescription { get; set; }

        [XmlElement("categoryID")]
        public int? CategoryID { get; set; }

        [XmlElement("categoryDescription"), MaxLength(50)]
        public string CategoryDescription { get; set; }

        [XmlElement("clientUID")]
        public int? ClientUID { get; set; }

        [XmlElement("attributeID")]
        public int? AttributeID { get; set; }

        [XmlElement("attributeDescription"), MaxLength(50)]
        public string AttributeDescription { get; set; }

        [XmlElement("validationType"), MaxLength(50)]
        public string ValidationType { get; set; }

        [XmlElement("attributeData"), MaxLength(250)]
        public string AttributeData { get; set; }

        [XmlElement("attributeUnit"), MaxLength(50)]
        public string AttributeUnit { get; set; }
    }
}
