/*
 * Holds a reduced item summary for XML exchange: identifier, description, asset number, category,
 * owner and location.
 */
using Core.BL.Contracts;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class ItemSummaryBrief : BusinessEntityBase
    {
        /// <summary>
        /// Unlike ItemSummary, these element names start in lower case except Category, so the two
        /// classes do not share one XML shape.
        /// </summary>
        [XmlElementAttribute("itemUID")]
        public int? ItemUID { get; set; }

        [MaxLength(256)]
        [XmlElementAttribute("description")]
        public string Description { get; set; }

        [MaxLength(50)]
        [XmlElementAttribute("assetNumber")]
        public string AssetNumber { get; set; }

        [MaxLength(50)]
        [XmlElementAttribute("Category")]
        public string Category { get; set; }

        [MaxLength(250)]
        [XmlElementAttribute("ownedBy")]
        public string OwnedBy { get; set; }

        [MaxLength(250)]
        [XmlElementAttribute("location")]
        public string Location { get; set; }
    }
}
