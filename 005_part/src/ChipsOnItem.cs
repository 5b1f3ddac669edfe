/*
 * Serializable record tying a chip ID to an item. The agent loads these per item and passes them
 * along whenever the item is saved.
 */
namespace ParentChild
{
    using System;
    using System.Xml.Serialization;

    public class ChipsOnItem {
        [XmlElement("ChipsOnItemsID")]
        public int ChipsOnItemsID { get; set; }

        [XmlElement("ChipID")]
        public string ChipID { get; set; }

        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [XmlElement("Status")]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public Boolean RequiresUpload { get; set; }
        
        /// <summary>
        /// New instances are marked as needing upload by default.
        /// </summary>
        public ChipsOnItem()
        {
            RequiresUpload = true;
        }
    }
}
