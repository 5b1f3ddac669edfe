/*
 * Describes one unit keyed by its string code Unit rather than by a number. Its type and system
 * identifiers are also strings of up to 50 characters.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class Units
    {
        [XmlElement("Unit"), MaxLength(50)]
        [PrimaryKey]
        public string Unit { get; set; }

        [XmlElement("UnitDescription"), MaxLength(50)]
        public string UnitDescription { get; set; }

        [XmlElement("UnitTypeID"), MaxLength(50)]
        public string UnitTypeID { get; set; }

        [XmlElement("UnitSystemID"), MaxLength(50)]
        public string UnitSystemID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        /// <summary>
        /// Status is limited to one character, as in the other entities.
        /// </summary>
        [XmlElement("Status"), MaxLength(1)]

        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
