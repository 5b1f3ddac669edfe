/*
 * Describes one attribute definition as a flat record: an integer primary key, the owning client,
 * short text fields capped by MaxLength, a modification time and sync flags, each mapped to an XML
 * element of the same name. OperationFormTask loads one by AttributeID and reads its Description.
 */
namespace Core.BL
{
	public class Attribute
	{
		#region Public Properties

		[PrimaryKey]
        [System.Xml.Serialization.XmlElementAttribute("AttributeID")]
        public int AttributeID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ClientUID")]
        public int ClientUID { get; set; }

        [MaxLength(50)]
		[System.Xml.Serialization.XmlElementAttribute("ValidationType")]
		public string ValidationType { get; set; }

		[MaxLength(50)]
		[System.Xml.Serialization.XmlElementAttribute("Description")]
		public string Description { get; set; }

		[MaxLength(50)]
		[System.Xml.Serialization.XmlElementAttribute("AttributeAlias")]
		public string AttributeAlias { get; set; }

		[MaxLength(250)]
		[System.Xml.Serialization.XmlElementAttribute("Permissions")]
		public string Permissions { get; set; }

		[System.Xml.Serialization.XmlElementAttribute("ModifiedDate")]
		public System.DateTime ModifiedDate { get; set; }

		[MaxLength(1)]
		[System.Xml.Serialization.XmlElementAttribute("Status")]
		public string Status { get; set; }

        /// <summary>
        /// Nullable, so a record can leave this unset, which is distinct from an explicit false.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EditDuringOperation")]
        public bool? EditDuringOperation { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("RequiresUpload")]
        public bool RequiresUpload { get; set; }

        #endregion
    }
}
