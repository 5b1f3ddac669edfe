/*
 * Holds one client–customer pairing row with the customer's details and sync flags. It has no
 * behavior of its own, and each public property carries an XmlElement name matching itself, so
 * XmlSerializer reads and writes it under that name.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;

namespace Core.BL
{		
	#region vw_ClientsCustomers

	public class vw_ClientsCustomers
    {
        [XmlElement("ClientsCustomersID")]
		public int ClientsCustomersID {get; set;}
	
	
        [XmlElement("ClientUID")]
		public int ClientUID {get; set;}
	
	
        [XmlElement("CustomersClientUID")]
		public int CustomersClientUID {get; set;}
	
	
        /// <summary>
        /// MaxLength comes from Core.DL.SQLite; the auto-property setter does not check length, so
        /// a longer string still sits in the object.
        /// </summary>
        [XmlElement("CustomersClientType")]
        [MaxLength(50)]
		public string CustomersClientType {get; set;}
	
	
        [XmlElement("CustomerIsFullBlownClient")]
		public bool CustomerIsFullBlownClient {get; set;}
	
	
        [XmlElement("CustomersCustomerID")]
		public string CustomersCustomerID {get; set;}
	
	
        [XmlElement("CustomersName")]
        [MaxLength(250)]
		public string CustomersName {get; set;}
	
	
        /// <summary>
        /// These dates are nullable, so an unset date stays null rather than DateTime.MinValue.
        /// </summary>
        [XmlElement("CustomersCreatedDate")]
		public DateTime? CustomersCreatedDate {get; set;}
	
	
        [XmlElement("ClientsCustomersModifiedDate")]
		public DateTime? ClientsCustomersModifiedDate {get; set;}
	
	
        [XmlElement("ClientsCustomersStatus")]
        [MaxLength(1)]
		public string ClientsCustomersStatus {get; set;}
	
	
        [XmlElement("CustomersModifiedDate")]
		public DateTime? CustomersModifiedDate {get; set;}
	
	
        [XmlElement("CustomersStatus")]
        [MaxLength(1)]
		public string CustomersStatus {get; set;}
	
	
        /// <summary>
        /// Nullable flags make null a third state distinct from false, whereas
        /// CustomerIsFullBlownClient defaults to false.
        /// </summary>
        [XmlElement("SelectedForDataSync")]
		public bool? SelectedForDataSync {get; set;}
	
	
        [XmlElement("CurrentlySynced")]
		public bool? CurrentlySynced {get; set;}
	
	}
	#endregion
}
