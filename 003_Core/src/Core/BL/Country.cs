/*
 * Maps one country row, keyed by a two-character CountryCode, to XML elements of the same names;
 * with no constructor, RequiresUpload starts false, unlike in File, ItemAttribute and ItemFile.
 */
namespace Core.BL
{
    using Core.DL.SQLite;
    using System;
    using System.Xml.Serialization;

    public class Country
    {
        [PrimaryKey, MaxLength(2), XmlElement("CountryCode")]
        public string CountryCode { get; set; }
        [MaxLength(250), XmlElement("LongDescription")]
        public string LongDescription { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status"), MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
