/*
 * Pairs a client with a module, identified by a string code of up to 50 characters, plus a date, a
 * one-character status and an upload flag. It is exchanged as XML and stored through the SQLite
 * layer.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class ClientModule
    {
        [PrimaryKey]
        [XmlElement("ClientsModulesID")]
        public int ClientsModulesID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [MaxLength(50)]
        [XmlElement("ModuleID")]
        public string ModuleID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
