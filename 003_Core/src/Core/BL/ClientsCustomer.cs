/*
 * Links a client to a customer client with an optional customer ID string and sync selection
 * flags, exchanged as XML and stored through the SQLite layer.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class ClientsCustomer
    {
        [XmlElement("ClientsCustomersID")]
        [PrimaryKey]
        public int ClientsCustomersID { get;  set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get;  set;  }

        [XmlElement("CustomersClientUID")]
        public int CustomersClientUID { get;  set; }
        
        [MaxLength(50)]
        [XmlElement("CustomerID")]
        public string CustomerID { get;  set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get;  set;  }
        
        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get;  set;  }

        /// <summary>
        /// SelectedForDataSync is three-state (null, true, false), while CurrentlySynced is a plain
        /// bool that reads false when its element is absent.
        /// </summary>
        [XmlElement("SelectedForDataSync")]
        public bool? SelectedForDataSync { get; set; }

        [XmlElement("CurrentlySynced")]
        public bool CurrentlySynced { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
