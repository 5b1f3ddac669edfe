/*
 * Holds one flat record of an attribute value set on an item, with item, category, owner and
 * location fields, as properties XmlSerializer maps by their XmlElement names. No validation
 * happens here: the class only carries values.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;

namespace Core.BL
{		
	#region vw_ItemsAttributes

	public class vw_ItemsAttributes
    {
        [XmlElement("ItemsAttributesID")]
		public int ItemsAttributesID {get; set;}
	
	
        [XmlElement("ItemUID")]
		public int ItemUID {get; set;}
	
	
        [XmlElement("ItemDescription")]
        [MaxLength(256)]
		public string ItemDescription {get; set;}
	
	
        [XmlElement("AssetNumber")]
        [MaxLength(50)]
		public string AssetNumber {get; set;}
	
	
        [XmlElement("CategoryID")]
		public int CategoryID {get; set;}
	
	
        [XmlElement("CategoryDescription")]
        [MaxLength(50)]
		public string CategoryDescription {get; set;}
	
	
        /// <summary>
        /// OwnerClientUID is nullable while ClientUID at the end is a plain int, so a missing owner
        /// reads as null but a missing ClientUID reads as 0.
        /// </summary>
        [XmlElement("OwnerClientUID")]
		public int? OwnerClientUID {get; set;}
	
	
        [XmlElement("ClientName")]
        [MaxLength(250)]
		public string ClientName {get; set;}
	
	
        [XmlElement("AttributeID")]
		public int AttributeID {get; set;}
	
	
        [XmlElement("AttributeDescription")]
        [MaxLength(50)]
		public string AttributeDescription {get; set;}
	
	
        [XmlElement("AttributeAlias")]
        [MaxLength(50)]
		public string AttributeAlias {get; set;}
	
	
        [XmlElement("Permissions")]
        [MaxLength(250)]
		public string Permissions {get; set;}
	
	
        [XmlElement("SortOrder")]
		public int SortOrder {get; set;}
	
	
        [XmlElement("LocationDescription")]
        [MaxLength(50)]
		public string LocationDescription {get; set;}
	
	
        [XmlElement("ModifiedDate")]
		public DateTime ModifiedDate {get; set;}
	
	
        [XmlElement("Status")]
        [MaxLength(1)]
		public string Status {get; set;}
	
	
        /// <summary>
        /// Two single-character statuses, Status and ItemsAttributesStatus, are held separately and
        /// can differ.
        /// </summary>
        [XmlElement("ItemsAttributesStatus")]
        [MaxLength(1)]
		public string ItemsAttributesStatus {get; set;}
	
	
        [XmlElement("ValidationType")]
        [MaxLength(50)]
		public string ValidationType {get; set;}
	
	
        /// <summary>
        /// Free text of up to 250 characters whatever ValidationType and AttributeUnit say; nothing
        /// here checks AttributeData against them.
        /// </summary>
        [XmlElement("AttributeData")]
        [MaxLength(250)]
		public string AttributeData {get; set;}
	
	
        [XmlElement("AttributeUnit")]
        [MaxLength(50)]
		public string AttributeUnit {get; set;}
	
	
        /// <summary>
        /// Nullable, so an absent element gives null rather than false.
        /// </summary>
        [XmlElement("EditDuringOperation")]
		public bool? EditDuringOperation {get; set;}
	
	
        [XmlElement("LocationID")]
		public int LocationID {get; set;}
	
	
        [XmlElement("ClientUID")]
		public int ClientUID {get; set;}
	
	}
	#endregion
}
