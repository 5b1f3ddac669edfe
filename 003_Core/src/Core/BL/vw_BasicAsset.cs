/*
 * Gathers the fields for one asset in a single row: identity numbers, category, owning client,
 * location, status and lifecycle dates. Parent links are carried by ParentItemUID and the
 * HasChildren flag rather than by nested objects. It declares no primary key.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class vw_BasicAsset
    {
        [XmlElement("ItemUID")]
        public int ItemUID { get; set; }

        /// <summary>
        /// Null when no parent is recorded. The downward link is only the HasChildren flag, so
        /// finding the children takes a lookup of rows whose ParentItemUID equals this ItemUID.
        /// </summary>
        [XmlElement("ParentItemUID")]
        public int? ParentItemUID { get; set; }

        [XmlElement("AssetNumber"), MaxLength(50)]
        public string AssetNumber { get; set; }

        [XmlElement("SerialNum"), MaxLength(50)]
        public string SerialNum { get; set; }

        [XmlElement("Description"), MaxLength(256)]
        public string Description { get; set; }

        [XmlElement("CategoryDescription"), MaxLength(50)]
        public string CategoryDescription { get; set; }

        [XmlElement("CategoryID")]
        public int CategoryID { get; set; }

        [XmlElement("KitID")]
        public int? KitID { get; set; }

        [XmlElement("OwnerClientName"), MaxLength(250)]
        public string OwnerClientName { get; set; }

        [XmlElement("OwnerClientUID")]
        public int OwnerClientUID { get; set; }

        [XmlElement("LocationDescription"), MaxLength(50)]
        public string LocationDescription { get; set; }

        [XmlElement("LocationLongDescription"), MaxLength(250)]
        public string LocationLongDescription { get; set; }

        [XmlElement("LocationID")]
        public int LocationID { get; set; }

        [XmlElement("Status"), MaxLength(1)]
        public string Status { get; set; }

        /// <summary>
        /// This date and every later one here are nullable, so an absent date is null rather than
        /// the DateTime.MinValue that an unset non-nullable ModifiedDate holds in the other
        /// entities.
        /// </summary>
        [XmlElement("CreatedDate")]
        public DateTime? CreatedDate { get; set; }

        [XmlElement("LastCertDate")]
        public DateTime? LastCertDate { get; set; }


        [XmlElement("LastInspectionDate")]
        public DateTime? LastInspectionDate { get; set; }


        [XmlElement("InServiceDate")]
        public DateTime? InServiceDate { get; set; }


        [XmlElement("ExpiryDate")]
        public DateTime? ExpiryDate { get; set; }


        [XmlElement("OutOfServiceDate")]
        public DateTime? OutOfServiceDate { get; set; }

        [XmlElement("HasChildren")]
        public bool HasChildren { get; set; }

        [XmlElement("NextInspectionDate")]
        public DateTime? NextInspectionDate { get; set; }

        [XmlElement("NextCertDate")]
        public DateTime? NextCertDate { get; set; }

        /// <summary>
        /// Unlike the other strings in this class, it has no MaxLength attribute.
        /// </summary>
        [XmlElement("InspectionStatus")]
        public string InspectionStatus { get; set; }

    }
}
