/*
 * A client record holding identity, head-office links, address, contact channels, home-page text
 * and a primary contact, exchanged as XML and stored through the SQLite layer. String limits are
 * 2, 36, 50 or 250 characters. Both dates are nullable, so a missing date stays null instead of
 * becoming DateTime.MinValue.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class Client  
    {
        [PrimaryKey]
        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [MaxLength(50)]
        [XmlElement("ClientType")]
        public string ClientType { get; set; }

        /// <summary>
        /// Non-nullable, so an absent element deserializes as false.
        /// </summary>
        [XmlElement("IsFullBlownClient")]
        public bool IsFullBlownClient
        { get; set; }

        [MaxLength(50)]
        [XmlElement("CustomerID")]
        public string CustomerID { get; set; }

        /// <summary>
        /// The head office is referenced two ways, by a nullable integer ID and by GUID text, and
        /// nothing in this class keeps the two in step.
        /// </summary>
        [XmlElement("HeadOfficeID")]
        public int? HeadOfficeID { get; set; }

        /// <summary>
        /// Thirty-six characters fits a GUID in its hyphenated text form: 32 hex digits plus 4
        /// hyphens.
        /// </summary>
        [MaxLength(36)]
        [XmlElement("HeadOfficeGUID")]
        public string HeadOfficeGUID { get; set; }

        [MaxLength(250)]
        [XmlElement("Name")]
        public string Name { get; set; }
        
        [MaxLength(250)]
        [XmlElement("Address")]
        public string Address { get; set; }

        [MaxLength(250)]
        [XmlElement("Address2")]
        public string Address2 { get; set; }

        [MaxLength(250)]
        [XmlElement("City")]
        public string City { get; set; }

        [MaxLength(50)]
        [XmlElement("ProvinceState")]  
        public string ProvinceState { get; set; }

        /// <summary>
        /// Sized for two-letter country codes.
        /// </summary>
        [MaxLength(2)]
        [XmlElement("CountryCode")]
        public string CountryCode { get; set; }

        [MaxLength(50)]
        [XmlElement("PostalZIP")]
        public string PostalZIP { get; set; }

        [MaxLength(50)]
        [XmlElement("Phone1")]
        public string Phone1 { get; set; }

        [MaxLength(50)]
        [XmlElement("PhoneTollFree")]
        public string PhoneTollFree { get; set; }

        [MaxLength(50)]
        [XmlElement("Fax")]
        public string Fax { get; set; }

        [MaxLength(50)]
        [XmlElement("Email")]
        public string Email { get; set; }

        /// <summary>
        /// The three role-specific email addresses have the same 50-character limit as Email.
        /// </summary>
        [MaxLength(50)]
        [XmlElement("Email_Data")]
        public string Email_Data { get; set; }

        [MaxLength(50)]
        [XmlElement("Email_Software")]
        public string Email_Software { get; set; }

        [MaxLength(50)]
        [XmlElement("Email_Marketing")]
        public string Email_Marketing { get; set; }

        /// <summary>
        /// URL is limited to 50 characters while HomePageURL allows 250, so a longer address fits
        /// only in HomePageURL.
        /// </summary>
        [MaxLength(50)]
        [XmlElement("URL")]
        public string URL { get; set; }

        [MaxLength(250)]
        [XmlElement("Notes")]
        public string Notes { get; set; }

        /// <summary>
        /// The local and global home-page comments are separate texts of up to 250 characters each.
        /// </summary>
        [MaxLength(250)]
        [XmlElement("HomePageCommentsLocal")]
        public string HomePageCommentsLocal { get; set; }

        [MaxLength(250)]
        [XmlElement("HomePageCommentsGlobal")]
        public string HomePageCommentsGlobal { get; set; }

        [MaxLength(50)]
        [XmlElement("HomePageURLLabel")]
        public string HomePageURLLabel { get; set; }

        [MaxLength(250)]
        [XmlElement("HomePageURL")]
        public string HomePageURL { get; set; }

        [XmlElement("CreatedDate")]
        public DateTime? CreatedDate { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }

        [MaxLength(250)]
        [XmlElement("PrimaryContactName")]
        public string PrimaryContactName { get; set; }

        [MaxLength(50)]
        [XmlElement("PrimaryContactPhone")]
        public string PrimaryContactPhone { get; set; }

        /// <summary>
        /// Non-nullable flag that defaults to false when the element is absent.
        /// </summary>
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
