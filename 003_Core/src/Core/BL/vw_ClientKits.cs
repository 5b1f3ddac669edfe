/*
 * Joins a kit to a client in one row, with the kit's name, descriptions and value path. It keeps
 * separate modified dates and statuses for the kit and for the client, and it declares no primary
 * key.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class vw_ClientKits
    {
        [XmlElement("ClientsKitsID")]
        public int ClientsKitsID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [XmlElement("KitID")]
        public int KitID { get; set; }

        /// <summary>
        /// Null when no parent kit is recorded.
        /// </summary>
        [XmlElement("ParentKitID")]
        public int? ParentKitID { get; set; }

        [XmlElement("ClientName"), MaxLength(250)]
        public string ClientName { get; set; }

        [XmlElement("CustomerID"), MaxLength(50)]
        public string CustomerID { get; set; }

        [XmlElement("KitName"), MaxLength(50)]
        public string KitName { get; set; }

        [XmlElement("KitShortDescription"), MaxLength(50)]
        public string KitShortDescription { get; set; }

        [XmlElement("KitLongDescription"), MaxLength(250)]
        public string KitLongDescription { get; set; }

        [XmlElement("KitValuePath"), MaxLength(250)]
        public string KitValuePath { get; set; }

        /// <summary>
        /// Both modified dates are nullable, so either side may lack a value, and a comparison
        /// between them has to handle null.
        /// </summary>
        [XmlElement("KitModifiedDate")]
        public DateTime? KitModifiedDate { get; set; }

        [XmlElement("ClientModifiedDate")]
        public DateTime? ClientModifiedDate { get; set; }

        [XmlElement("KitStatus"), MaxLength(1)]
        public string KitStatus { get; set; }

        [XmlElement("ClientStatus"), MaxLength(1)]
        public string ClientStatus { get; set; }
    }
}
