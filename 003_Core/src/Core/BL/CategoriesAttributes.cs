/*
 * Links a category to an attribute and records whether that attribute is mandatory and where it
 * sorts within the category. OperationFormTask finds the row matching both IDs to decide whether
 * an attribute needs a value before saving.
 */
namespace Core.BL
{
	public class CategoriesAttributes
	{
		#region Public Properties
		[PrimaryKey]
        [System.Xml.Serialization.XmlElementAttribute("CategoriesAttributesID")]
        public int CategoriesAttributesID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CategoryID")]
        public int CategoryID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("AttributeID")]
        public int AttributeID { get; set; }

        /// <summary>
        /// When no row links an attribute to a category, OperationFormTask treats the attribute as
        /// not mandatory.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("Mandatory")]
        public bool Mandatory { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SortOrder")]
        public int SortOrder { get; set; }

		[System.Xml.Serialization.XmlElementAttribute("ModifiedDate")]
		public System.DateTime ModifiedDate { get; set; }

		[MaxLength(1)]
        [System.Xml.Serialization.XmlElementAttribute("Status")]
        public string Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RequiresUpload")]
        public bool RequiresUpload { get; set; }

        #endregion
    }
}
