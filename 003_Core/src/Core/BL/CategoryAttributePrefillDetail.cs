/*
 * One attribute value within a prefill. It has its own key and is tied to a prefill header and an
 * attribute by integer IDs, exchanged as XML and stored through the SQLite layer.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;

namespace Core.BL
{
    public class CategoryAttributePrefillDetail
    {
        [PrimaryKey]
        [XmlElement("CatsAttribsPrefillsDetailsID")]
        public int CatsAttribsPrefillsDetailsID
        {
            get;
            set;
        }

        [XmlElement("CatsAttribsPrefillsID")]
        public int CatsAttribsPrefillsID
        {
            get;
            set;
        }

        [XmlElement("AttributeID")]
        public int AttributeID
        {
            get;
            set;
        }

        /// <summary>
        /// The value is stored as text of up to 250 characters, whatever the attribute's kind.
        /// </summary>
        [MaxLength(250)]
        [XmlElement("Data")]
        public string Data
        {
            get;
            set;
        }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate
        {
            get;
            set;
        }

        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload
        {
            get;
            set;
        }
    }
}
