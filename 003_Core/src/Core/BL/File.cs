/*
 * Describes a stored file: its GUID key, numeric ID, original and on-disk names and folder, BLOB
 * type and, for JPEG images, width, height and capture date. The constructor marks each new
 * instance as needing upload, and the static Fields array names most of its properties.
 */
namespace Core.BL
{
    using Core.DL.SQLite;
    using System;
    using System.Xml.Serialization;

    public class File
    {
        /// <summary>
        /// 36 characters fits a GUID in its standard hyphenated text form.
        /// </summary>
        [PrimaryKey]
        [XmlElement("FileGUID")]
        [MaxLength(36)]
        public string FileGUID { get; set; }
        [XmlElement("FileID")]
        public int FileID { get; set; }
        [XmlElement("OrigFileName")]
        [MaxLength(50)]
        public string OrigFileName { get; set; }
        [XmlElement("FileModifiedDate")]
        public DateTime? FileModifiedDate { get; set; }
        [XmlElement("FilesystemFileName")]
        [MaxLength(50)]
        public string FilesystemFileName { get; set; }
        [XmlElement("FilesystemFolder")]
        [MaxLength(250)]
        public string FilesystemFolder { get; set; }
        [XmlElement("Description")]
        [MaxLength(250)]
        public string Description { get; set; }
        [XmlElement("BLOBType")]
        [MaxLength(50)]
        public string BLOBType { get; set; }
        [XmlElement("JPGWidth")]
        public int? JPGWidth { get; set; }
        [XmlElement("JPGHeight")]
        public int? JPGHeight { get; set; }
        [XmlElement("JPGDatePictureTaken")]
        public DateTime? JPGDatePictureTaken { get; set; }
        [XmlElement("ModifiedDate")]
        public DateTime ModifiedDate { get; set; }
        [XmlElement("Status")]
        [MaxLength(1)]
        public string Status { get; set; }
        [XmlElement("EffectiveDate")]
        public DateTime? EffectiveDate { get; set; }
        [XmlElement("RequiresUpload")]
        public bool RequiresUpload { get; set; }

        /// <summary>
        /// XmlSerializer also runs this constructor, so a deserialized File keeps RequiresUpload
        /// true when its XML has no RequiresUpload element.
        /// </summary>
        public File()
        {
            this.RequiresUpload = true;
        }

        /// <summary>
        /// Thirteen names in alphabetical order; EffectiveDate and JPGDatePictureTaken are not
        /// listed. As a static member, it is skipped by XmlSerializer.
        /// </summary>
        public static string[] Fields = new string[] { 
            "BLOBType", "Description", "FileGUID", "FileID", "FileModifiedDate", "FilesystemFileName", "FilesystemFolder", "JPGHeight", "JPGWidth", "ModifiedDate", "OrigFileName", "RequiresUpload", 
            "Status"
         };
    }
}
