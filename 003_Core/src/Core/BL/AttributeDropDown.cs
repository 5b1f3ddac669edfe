/*
 * Holds one selectable value for an attribute's drop-down list. AttributeID ties it to an
 * attribute, CategoryID ties it to a category, and SortOrder sets its position, with XML element
 * names matching the property names.
 */
namespace Core.BL
{
	public class AttributeDropDown
	{
		#region Public Properties

        [PrimaryKey]
        [System.Xml.Serialization.XmlElementAttribute("AttributesDropDownsID")]
        public int AttributesDropDownsID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("AttributeID")]
		public int AttributeID { get; set; }

		[System.Xml.Serialization.XmlElementAttribute("ClientUID")]
		public int ClientUID { get; set; }

		[MaxLength(50)]
		[System.Xml.Serialization.XmlElementAttribute("Value")]
		public string Value { get; set; }

		[System.Xml.Serialization.XmlElementAttribute("SortOrder")]
		public int SortOrder { get; set; }

		/// <summary>
		/// Nullable, so a value with no image is kept apart from an image ID of zero.
		/// </summary>
		[System.Xml.Serialization.XmlElementAttribute("ImageID")]
		public int? ImageID { get; set; }

		[System.Xml.Serialization.XmlElementAttribute("ModifiedDate")]
		public System.DateTime ModifiedDate { get; set; }

		/// <summary>
		/// One-character status code, as on the other records here.
		/// </summary>
		[MaxLength(1)]
		[System.Xml.Serialization.XmlElementAttribute("Status")]
		public string Status { get; set; }
		
		[System.Xml.Serialization.XmlElementAttribute("RequiresUpload")]
		public bool RequiresUpload { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CategoryID")]
        public int CategoryID { get; set; }
        #endregion
    }
}
