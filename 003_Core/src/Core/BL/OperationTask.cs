/*
 * Holds one pairing of an operation ID with a task ID and a sort order, plus status, modified date
 * and upload flag.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    public class OperationTask
    {
        [PrimaryKey]
        [XmlElement("OperationsTasksID")]
        public int OperationsTasksID { get; set; }
        [XmlElement("OperationID")]
        public int OperationID { get; set; }
        [XmlElement("TaskID")]
        public int TaskID { get; set; }
        /// <summary>
        /// SortOrder is a plain int that defaults to 0. Entries read without it all share order 0,
        /// leaving their relative order to whatever code sorts them.
        /// </summary>
        [XmlElement("SortOrder")]
        public int SortOrder { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
