/*
 * A plain data class with no methods: each property carries an XmlElement attribute that fixes its
 * XML element name, and most string properties carry a MaxLength attribute from Core.DL.SQLite.
 */
using System.Xml.Serialization;
using Core.DL.SQLite;

namespace Core.BL
{
	public class vw_PartiallyCompletedOpResults
	{
		/// <summary>
		/// 36 characters fits a GUID in its standard hyphenated text form: 32 hex digits plus 4
		/// hyphens.
		/// </summary>
		[XmlElement("OpResultsGUID")]
		[MaxLength(36)]
		public string OpResultsGUID { get; set; }

		[XmlElement("OperationID")]
		public int OperationID { get; set; }

		[XmlElement("ShortDescription")]
		[MaxLength(50)]
		public string ShortDescription { get; set; }

		[XmlElement("ItemUID")]
		public int ItemUID { get; set; }

		[XmlElement("AssetNumber")]
		[MaxLength(50)]
		public string AssetNumber { get; set; }

		[XmlElement("CompletedDate")]
		public System.DateTime CompletedDate { get; set; }

		/// <summary>
		/// Nullable, so a missing or empty value can be held as null rather than zero.
		/// </summary>
		[XmlElement("InspectedOwnerClientUID")]
		public int? InspectedOwnerClientUID { get; set; }

		[XmlElement("Name")]
		[MaxLength(250)]
		public string Name { get; set; }

		[XmlElement("MasterFormAlias")]
		[MaxLength(50)]
		public string MasterFormAlias { get; set; }

		[XmlElement("GenerateWorkOrder")]
		public bool? GenerateWorkOrder { get; set; }

		[XmlElement("RefNum")]
		[MaxLength(250)]
		public string RefNum { get; set; }

		[XmlElement("CustRefNum")]
		[MaxLength(250)]
		public string CustRefNum { get; set; }
	}
}
