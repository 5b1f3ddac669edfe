/*
 * Maps one employee row for both the Core.DL.SQLite layer and XmlSerializer. EmployeeID is the
 * key, the names, number and chip ID are length-capped strings, and the picture, signature,
 * manager, client and default location are nullable integer IDs. RequiresUpload has no
 * initializer, so new and deserialized employees without that element start at false.
 */
namespace Core.BL
{
    using Core.DL.SQLite;
    using System;
    using System.Xml.Serialization;

    public class Employee
    {
        [PrimaryKey]
        [XmlElement("EmployeeID")]
        public int EmployeeID { get; set; }
        [XmlElement("Name")]
        [MaxLength(100)]
        public string Name { get; set; }
        [XmlElement("FirstName")]
        [MaxLength(50)]
        public string FirstName { get; set; }
        [XmlElement("LastName")]
        [MaxLength(50)]
        public string LastName { get; set; }
        [MaxLength(50)]
        [XmlElement("Number")]
        public string Number { get; set; }
        [MaxLength(50)]
        [XmlElement("Description")]
        public string Description { get; set; }
        [MaxLength(16)]
        [XmlElement("ChipID")]
        public string ChipID { get; set; }
        [XmlElement("ClientUID")]
        public int? ClientUID { get; set; }
        [XmlElement("RoleID")]
        [MaxLength(36)]
        public string RoleID { get; set; }
        [XmlElement("Picture_ImageID")]
        public int? Picture_ImageID { get; set; }
        [XmlElement("Signature_ImageID")]
        public int? Signature_ImageID { get; set; }
        /// <summary>
        /// The XML element name starts with a lowercase m, while the property does not.
        /// XmlSerializer matches element names case-sensitively, so input must spell it
        /// managerEmployeeID.
        /// </summary>
        [XmlElement("managerEmployeeID")]
        public int? ManagerEmployeeID { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [MaxLength(1), XmlElement("Status")]
        public string Status { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
        [XmlElement("DefaultLocationID")]
        public int? DefaultLocationID { get; set; }
        [XmlElement("IncludeSubLocationsByDefault")]
        public bool? IncludeSubLocationsByDefault { get; set; }
        /// <summary>
        /// This holds at most 60 characters; the element and the property share the same
        /// all-lowercase name.
        /// </summary>
        [XmlElement("pwbcrypthash"), MaxLength(60)]
        public string pwbcrypthash { get; set; }
    }
}
