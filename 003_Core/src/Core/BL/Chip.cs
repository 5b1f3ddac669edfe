/*
 * A chip record keyed by its string ID, with type, form factor, encapsulation, status and owner
 * values, exchanged as XML and stored through the SQLite layer.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class Chip
    {
        /// <summary>
        /// This key has no MaxLength, while chip IDs in ChipOnItemHistory and ChipsOnItem are
        /// limited to 24 and 32 characters.
        /// </summary>
        [XmlElement("ChipID")]
        [PrimaryKey]
        public string ChipID { get; set; }

        [XmlElement("ChipTypeUID")]
        public int ChipTypeUID { get; set; }

        [MaxLength(50)]
        [XmlElement("ChipFormFactorID")]
        public string ChipFormFactorID { get; set; }

        [MaxLength(50)]
        [XmlElement("ChipEncapsulationID")]
        public string ChipEncapsulationID { get; set; }

        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }

        [XmlElement("ClientOrOwner")]
        [MaxLength(250)]
        public string ClientOrOwner { get; set; }

        /// <summary>
        /// Nullable, unlike most ModifiedDate fields here, so a missing date stays null.
        /// </summary>
        [XmlElement("ModifiedDate")]
        public DateTime? ModifiedDate { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
