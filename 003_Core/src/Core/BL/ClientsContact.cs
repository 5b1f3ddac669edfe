/*
 * A contact entry tying a client to another client's UID through free-text contact info and a
 * type, exchanged as XML and stored through the SQLite layer.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class ClientsContact
    {
        [XmlElement("ClientsContactID")]
        [PrimaryKey]
        public int ClientsContactID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        /// <summary>
        /// This field has no MaxLength, unlike ContactType with its limit of 256, so no attribute
        /// caps the contact info.
        /// </summary>
        [XmlElement("ContactInfo")]
        public string ContactInfo { get; set; }

        [XmlElement("ContactType")]
        [MaxLength(256)]
        public string ContactType { get; set; }


        [XmlElement("ContactsClientUID")]
        public int ContactsClientUID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }


    }
}
