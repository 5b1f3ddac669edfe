/*
 * Describes one row of the Task table as a class named TaskEntity. Its properties map to SQLite
 * columns through the Core.DL.SQLite attributes and to XML elements of the same names.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
using ParentChild;

namespace Core.BL
{
    /// <summary>
    /// Sets the table name to Task, so the stored name differs from the class name TaskEntity.
    /// </summary>
    [Table("Task")]
    public class TaskEntity
    {
        [XmlElement("TaskID")]
        [PrimaryKey]
        public int TaskID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [XmlElement("TaskType"), MaxLength(50)]
        public string TaskType { get; set; }

        [XmlElement("ShortDescription"), MaxLength(250)]
        public string ShortDescription { get; set; }

        [XmlElement("LongDescription"), MaxLength(250)]
        public string LongDescription { get; set; }

        /// <summary>
        /// Nullable, so a task can carry no image ID.
        /// </summary>
        [XmlElement("ImageID")]
        public int? ImageID { get; set; }

        [XmlElement("AssociatedAttributeAlias"), MaxLength(50)]
        public string AssociatedAttributeAlias { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [XmlElement("Status"), MaxLength(1)]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
