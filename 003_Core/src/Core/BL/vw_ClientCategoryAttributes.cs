/*
 * Describes one attribute as assigned to a category for a client. It joins the category and
 * attribute descriptions with the alias, validation type, permissions, mandatory flag and sort
 * order. It declares no primary key, so CategoriesAttributesID is an ordinary value here.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class vw_ClientCategoryAttributes
    {
        [XmlElement("CategoriesAttributesID")]
        public int CategoriesAttributesID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [XmlElement("CategoryID")]
        public int CategoryID { get; set; }

        [XmlElement("CategoryDescription"), MaxLength(50)]
        public string CategoryDescription { get; set; }

        [XmlElement("AttributeID")]
        public int AttributeID { get; set; }

        [XmlElement("AttributeDescription"), MaxLength(50)]
        public string AttributeDescription { get; set; }

        [XmlElement("AttributeAlias"), MaxLength(50)]
        public string AttributeAlias { get; set; }

        [XmlElement("AttributeValidationType"), MaxLength(50)]
        public string AttributeValidationType { get; set; }

        [XmlElement("AttributePermissions"), MaxLength(250)]
        public string AttributePermissions { get; set; }

        /// <summary>
        /// Nullable flag where null is distinct from false, so a check for required attributes has
        /// to decide how to treat null.
        /// </summary>
        [XmlElement("Mandatory")]
        public bool? Mandatory { get; set; }

        /// <summary>
        /// Nullable, so any ordering by SortOrder must place null values explicitly.
        /// </summary>
        [XmlElement("SortOrder")]
        public int? SortOrder { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Nullable, unlike ModifiedDate above.
        /// </summary>
        [XmlElement("AttributesModifiedDate")]
        public DateTime? AttributesModifiedDate { get; set; }

        [XmlElement("AttributesStatus"), MaxLength(1)]
        public string AttributesStatus { get; set; }

        [XmlElement("EditDuringOperation")]
        public bool? EditDuringOperation { get; set; }
    }
}
