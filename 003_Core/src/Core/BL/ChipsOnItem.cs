/*
 * Links a chip ID to an item. New instances start with RequiresUpload set, and a sync error code
 * and an Error enum sit beside the stored fields.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class ChipsOnItem
    {
        [XmlElement("ChipsOnItemsID")]
        [PrimaryKey]
        public int ChipsOnItemsID { get; set; }

        [MaxLength(32)]
        [XmlElement("ChipID")]
        public string ChipID { get; set; }

        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }

        /// <summary>
        /// This property has no XmlElement attribute, but XmlSerializer still writes it under its
        /// own name because it is a public read/write property.
        /// </summary>
        public int SyncErrorCode { get; set; }

        public enum Error
        {
            InUse = -1
        }

        public ChipsOnItem()
        {
            RequiresUpload = true;
        }
    }
}
