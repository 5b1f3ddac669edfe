/*
 * A per-client, per-category prefill header naming a model or part with a description, exchanged
 * as XML and stored through the SQLite layer. CategoryAttributePrefillDetail has a field with the
 * same name as this key.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class CategoryAttributePrefill
    {
        [XmlElement("CatsAttribsPrefillsID")]
        [PrimaryKey]
        public int CatsAttribsPrefillsID { get;  set;  }

        [XmlElement("ClientUID")]
        public int ClientUID { get;  set;  }

        [XmlElement("CategoryID")]
        public int CategoryID { get; set; }

        [XmlElement("Model")]
        [MaxLength(50)]
        public string Model { get; set; }

        [XmlElement("PrefillDescription")]
        [MaxLength(75)]
        public string PrefillDescription { get; set; }
        
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get;  set;  }
        
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }

        /// <summary>
        /// An optional numeric model reference that sits beside the free-text Model, which is
        /// capped at 50 characters.
        /// </summary>
        [XmlElement("ModelID")]
        public int? ModelID { get; set; }

        /// <summary>
        /// Unlike the other strings here, this one has no MaxLength, so no attribute caps its
        /// length.
        /// </summary>
        [XmlElement("PartNumber")]
        public string PartNumber { get; set; }

        [XmlElement("PartName")]
        public string PartName { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
