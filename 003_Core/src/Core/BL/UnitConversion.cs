/*
 * Holds one conversion entry between two unit codes, UnitFrom and UnitTo, keyed by
 * UnitConversionsID and mapped to both a SQLite table and XML elements.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class UnitConversion
    {
        [XmlElement("UnitConversionsID")]
        [PrimaryKey]
        public int UnitConversionsID { get; set; }

        [XmlElement("UnitFrom"), MaxLength(50)]
        public string UnitFrom { get; set; }

        [XmlElement("UnitTo"), MaxLength(50)]
        public string UnitTo { get; set; }

        /// <summary>
        /// Stored as a single-precision float of about seven significant digits, so a factor with
        /// more digits is rounded when assigned.
        /// </summary>
        [XmlElement("ConversionFactor")]
        public float ConversionFactor { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [XmlElement("Status"), MaxLength(1)]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
