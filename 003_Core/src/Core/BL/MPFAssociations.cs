/*
 * Records a pairing of a master operation ID with a sub operation ID and a sort order, and unlike
 * the other records it starts flagged for upload.
 */
using System;
using System.Xml.Serialization;
using Core.DL.SQLite;
namespace Core.BL
{
    public class MPFAssociations
    {
        public MPFAssociations()
        {
            // XmlSerializer runs this constructor before it applies elements. RequiresUpload
            // therefore stays true unless the XML carries a RequiresUpload element set to false,
            // and every instance created through this constructor starts flagged.
            RequiresUpload = true;
        }
        [XmlElement("MPFAssociationID")]
        [PrimaryKey]
        public int MPFAssociationID { get; set; }
        [XmlElement("ClientUID")]
        public int ClientUID { get; set; }
        [XmlElement("MasterFormOpID")]
        public int MasterFormOpID { get; set; }
        [XmlElement("SubFormOpID")]
        public int SubFormOpID { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("SortOrder")]
        public int SortOrder { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }
      }
}
