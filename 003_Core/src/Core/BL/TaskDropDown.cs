/*
 * Describes one drop-down value tied to a TaskID, with its own primary key, a type code and a sort
 * position, serialized to XML under element names that match the properties.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    public class TaskDropDown
    {
        [XmlElement("TasksDropDownsID")]
        [PrimaryKey]
        public int TasksDropDownsID { get; set; }

        [XmlElement("TaskID")]
        public int TaskID { get; set; }

        [XmlElement("Value"), MaxLength(250)]
        public string Value { get; set; }

        [XmlElement("TasksDropDownsTypeID"), MaxLength(50)]
        public string TasksDropDownsTypeID { get; set; }

        /// <summary>
        /// A plain int that defaults to 0, so entries whose order is never set tie with each other.
        /// </summary>
        [XmlElement("SortOrder")]
        public int SortOrder { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [XmlElement("Status"), MaxLength(1)]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
