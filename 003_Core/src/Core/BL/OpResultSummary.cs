/*
 * Carries a summary of one operation result for an item, serialized with lowercase XML element
 * names and built on BusinessEntityBase.
 */
namespace Core.BL
{
	public class OpResultSummary : Contracts.BusinessEntityBase
	{
		#region Public Properties

        [System.Xml.Serialization.XmlElementAttribute("operationID")]
        public int? OperationID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("itemUID")]
		public int? ItemUID { get; set; }

		/// <summary>
		/// The date is kept as text of at most 19 characters, not as a DateTime.
		/// </summary>
		[MaxLength(19)]
		[System.Xml.Serialization.XmlElementAttribute("date")]
		public string Date { get; set; }

		[MaxLength(50)]
		[System.Xml.Serialization.XmlElementAttribute("result")]
		public string Result { get; set; }

		[MaxLength(50)]
		[System.Xml.Serialization.XmlElementAttribute("description")]
		public string Description { get; set; }

		[MaxLength(100)]
		[System.Xml.Serialization.XmlElementAttribute("performedby")]
		public string PerformedBy { get; set; }

		[MaxLength(10)]
		[System.Xml.Serialization.XmlElementAttribute("alert")]
		public string Alert { get; set; }

		[MaxLength(10)]
		[System.Xml.Serialization.XmlElementAttribute("chip")]
		public string Chip { get; set; }

		#endregion
		/// <summary>
		/// A public parameterless constructor lets XmlSerializer and reflection-based code create
		/// instances.
		/// </summary>
		public OpResultSummary ()
		{

		}
	}
}
