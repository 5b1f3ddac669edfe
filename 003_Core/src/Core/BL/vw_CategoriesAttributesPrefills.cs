/*
 * Combines a prefill record with a detail entry in one row. The prefill record is identified by
 * CatsAttribsPrefillsID, with its model, description, date and status. The detail entry is
 * identified by CatsAttribsPrefillsDetailsID and gives an AttributeID and its Data. The row also
 * carries descriptive category, attribute and part fields. None of its string properties carries a
 * MaxLength attribute, and it declares no primary key.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class vw_CategoriesAttributesPrefills
    {
        [XmlElement("CatsAttribsPrefillsID")]
        public int CatsAttribsPrefillsID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [XmlElement("CategoryID")]
        public int CategoryID { get; set; }

        [XmlElement("Model")]
        public string Model { get; set; }

        [XmlElement("PrefillDescription")]
        public string PrefillDescription { get; set; }

        [XmlElement("CatsAttribsPrefillsModifiedDate")]
        public DateTime CatsAttribsPrefillsModifiedDate { get; set; }

        /// <summary>
        /// Distinct from Status below. The two are separate properties and can hold different
        /// values, so code must read the one it means.
        /// </summary>
        [XmlElement("CatsAttribsPrefillsStatus")]
        public string CatsAttribsPrefillsStatus { get; set; }

        [XmlElement("Status")]
        public string Status { get; set; }

        [XmlElement("CatsAttribsPrefillsDetailsID")]
        public int CatsAttribsPrefillsDetailsID { get; set; }

        [XmlElement("AttributeID")]
        public int AttributeID { get; set; }

        [XmlElement("Data")]
        public string Data { get; set; }

        [XmlElement("CategoryShortDescription")]
        public string CategoryShortDescription { get; set; }

        [XmlElement("AttributeDescription")]
        public string AttributeDescription { get; set; }

        [XmlElement("AttributeValidationType")]
        public string AttributeValidationType { get; set; }

        [XmlElement("AttributePermissions")]
        public string AttributePermissions { get; set; }

        /// <summary>
        /// ModelID is a string, while the numeric IDs in this row are ints.
        /// </summary>
        [XmlElement("ModelID")]
        public string ModelID { get; set; }

        [XmlElement("PartNumber")]
        public string PartNumber { get; set; }

        [XmlElement("PartName")]
        public string PartName { get; set; }
    }
}
