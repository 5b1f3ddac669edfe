/*
 * A per-client comment with short and long descriptions and a sort position, exchanged as XML and
 * stored through the SQLite layer.
 */
using System;
using Core.DL.SQLite;
using System.Xml.Serialization;

namespace Core.BL
{
    public class Comment
    {
        [XmlElement("CommentID")]
        [PrimaryKey]
        public int CommentID { get; set; }

        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }

        [MaxLength(255)]
        [XmlElement("ShortDescription")]
        public string ShortDescription { get; set; }

        [MaxLength(255)]
        [XmlElement("LongDescription")]
        public string LongDescription { get; set; }

        /// <summary>
        /// Non-nullable, so a comment without a SortOrder element reads as 0 and has the same
        /// position as any others set to 0.
        /// </summary>
        [XmlElement("SortOrder")]
        public int SortOrder { get; set; }

        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }

        [MaxLength(1)]
        [XmlElement("Status")]
        public string Status { get; set; }

        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
    }
}
