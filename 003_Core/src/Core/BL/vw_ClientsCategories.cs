/*
 * Describes one category row with its short description, an optional ParentID for nesting, a
 * modified date and a one-character status. It declares no primary key.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class vw_ClientsCategories
    {

        [XmlElement("CategoryID")]
        public int CategoryID { get; set; }

        [XmlElement("ShortDescription"), MaxLength(50)]
        public string ShortDescription { get; set; }

        [XmlElement("ParentID")]
        public int? ParentID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [XmlElement("Status"), MaxLength(1)]
        public string Status { get; set; }
    }
}
