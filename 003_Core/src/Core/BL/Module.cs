/*
 * Holds one module row keyed by text rather than by an int, with a description, status and upload
 * flag.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    public class Module
    {
        /// <summary>
        /// Because the key is a string, it is null on a new instance until set, not 0 as with the
        /// int keys elsewhere.
        /// </summary>
        [PrimaryKey]
        [XmlElement("ModuleID")]
        [MaxLength(50)]
        public string ModuleID { get; set; }
        [MaxLength(250)]
        [XmlElement("ModuleDescription")]
        public string ModuleDescription { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
