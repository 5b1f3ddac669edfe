/*
 * One history entry recording a chip ID change on an item, with who and what made the change and
 * when. Every property is nullable, the key included.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class ChipOnItemHistory
    {
        [XmlElement("ChipsOnItemsUID")]
        [PrimaryKey]
        public int? ChipsOnItemsUID { get; set; }

        [XmlElement("ItemUID")]
        public int? ItemUID { get; set; }

        [MaxLength(24)]
        [XmlElement("ChipID")]
        public string ChipID { get; set; }

        /// <summary>
        /// Both chip ID fields have the same 24-character limit, so old and new values fit the same
        /// width.
        /// </summary>
        [MaxLength(24)]
        [XmlElement("ChangedToChipID")]
        public string ChangedToChipID { get; set; }

        [MaxLength(250)]
        [XmlElement("ChangedByReaderID")]
        public string ChangedByReaderID { get; set; }

        [XmlElement("ChangedByEmployeeID")]
        public int? ChangedByEmployeeID { get; set; }

        [XmlElement("ChangedByClientUID")]
        public int? ChangedByClientUID { get; set; }

        [XmlElement("ChangedDate")]
        public DateTime? ChangedDate { get; set; }

        [XmlElement("FirstRecord")]
        public bool? FirstRecord { get; set; }
    }
}
