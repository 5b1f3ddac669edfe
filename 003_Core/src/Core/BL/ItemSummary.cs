/*
 * Holds a flat summary of one item: identifiers, service dates, status, location, ownership, and
 * the latest inspection and certification results. It is a business entity whose properties map to
 * named XML elements. Text lengths are capped through the MaxLength attribute from the
 * Core.DL.SQLite layer.
 */
using Core.BL.Contracts;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class ItemSummary : BusinessEntityBase
    {
        /// <summary>
        /// Nullable, so a summary can exist without an item identifier.
        /// </summary>
        [XmlElementAttribute("ItemUID")]
        public int? ItemUID { get; set; }

        [XmlElementAttribute("Description")]
        [MaxLength(256)]
        public string Description { get; set; }

        [XmlElementAttribute("AssetNumber")]
        [MaxLength(50)]
        public string AssetNumber { get; set; }

        [XmlElementAttribute("SerialNum")]
        [MaxLength(50)]
        public string SerialNum { get; set; }
        
        /// <summary>
        /// The XML element is named ChipID while the property is the plural ChipIDs, so XML readers
        /// and writers must use the singular name.
        /// </summary>
        [MaxLength(256)]
        [XmlElementAttribute("ChipID")]
        public string ChipIDs { get; set; } //the ChipID can not be an int field since it will contain hexadecimal numbers

        /// <summary>
        /// Dates here and below are kept as text capped at 10 characters rather than as date
        /// values, so their format and parsing are left to the code that supplies or reads them.
        /// </summary>
        [XmlElementAttribute("InServiceDate")]
        [MaxLength(10)]
        public string InServiceDate { get; set; }

        [XmlElementAttribute("ExpiryDate")]
        [MaxLength(10)]
        public string ExpiryDate { get; set; }

        [XmlElementAttribute("OutOfServiceDate")]
        [MaxLength(10)]
        public string OutOfServiceDate { get; set; }

        /// <summary>
        /// Capped at one character, so the status is held as a single-character code.
        /// </summary>
        [XmlElementAttribute("Status")]
        [MaxLength(1)]
        public string Status { get; set; }

        [XmlElementAttribute("Location")]
        [MaxLength(250)]
        public string Location { get; set; }

        [XmlElementAttribute("OwnedBy")]
        [MaxLength(250)]
        public string OwnedBy { get; set; }

        [XmlElementAttribute("Kit")]
        [MaxLength(50)]
        public string Kit { get; set; }

        [XmlElementAttribute("Category")]
        [MaxLength(50)]
        public string Category { get; set; }

        [XmlElementAttribute("CreatedBy")]
        [MaxLength(100)]
        public string CreatedBy { get; set; }

        [XmlElementAttribute("AssignedTo")]
        [MaxLength(100)]
        public string AssignedTo { get; set; }

        [XmlElementAttribute("LastInspDate")]
        [MaxLength(10)]
        public string LastInspDate { get; set; }

        [XmlElementAttribute("LastCertDate")]
        [MaxLength(10)]
        public string LastCertDate { get; set; }

        [XmlElementAttribute("LastInspResult")]
        [MaxLength(50)]
        public string LastInspResult { get; set; }

        [XmlElementAttribute("LastCertResult")]
        [MaxLength(50)]
        public string LastCertResult { get; set; }
    }
}
