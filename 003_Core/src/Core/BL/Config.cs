/*
 * Holds one record of install and sync state: app and database version strings, install identity,
 * the last logged-in user and role, a timestamp for each full, partial, seed, per-entity download
 * and upload step, and a bookmark for resuming a download. Every property has an XmlElement name
 * equal to its own name, so XmlSerializer reads and writes elements named like the properties.
 * MaxLength marks cap the string columns for the Core.DL.SQLite layer. Nullable dates stay null
 * when their element is absent.
 */
namespace Core.BL
{
    using Core.BL.Contracts;
    using Core.DL.SQLite;
    using System;
    using System.Xml.Serialization;

    public class Config : BusinessEntityBase
    {
        [MaxLength(50)]
        [XmlElement("AppVersion")]
        public string AppVersion { get; set; }
        [MaxLength(50)]
        [XmlElement("DB_Version")]
        public string DB_Version { get; set; }
        /// <summary>
        /// ConfigID is nullable and has no PrimaryKey mark in this class, so a record deserialized
        /// without a ConfigID element holds null here rather than 0.
        /// </summary>
        [XmlElement("ConfigID")]
        public int? ConfigID { get; set; }
        [XmlElement("LastUsageHandheldDate")]
        public DateTime? LastUsageHandheldDate { get; set; }
        [XmlElement("LastSync_FullSync")]
        public DateTime? LastSync_FullSync { get; set; }
        [XmlElement("LastSync_PartialSync")]
        public DateTime? LastSync_PartialSync { get; set; }
        [XmlElement("LastSync_SeedSync")]
        public DateTime? LastSync_SeedSync { get; set; }
        [XmlElement("LastSync_ClientData")]
        public DateTime? LastSync_ClientData { get; set; }
        [XmlElement("LastSync_ItemData")]
        public DateTime? LastSync_ItemData { get; set; }
        [XmlElement("LastSync_LocationData")]
        public DateTime? LastSync_LocationData { get; set; }
        [XmlElement("LastSync_CategoryData")]
        public DateTime? LastSync_CategoryData { get; set; }
        [XmlElement("LastSync_OperationData")]
        public DateTime? LastSync_OperationData { get; set; }
        [XmlElement("LastSync_OperationsOnItems")]
        public DateTime? LastSync_OperationsOnItems { get; set; }
        [XmlElement("LastSync_OpResultsData")]
        public DateTime? LastSync_OpResultsData { get; set; }
        [XmlElement("LastUpload_LocationData")]
        public DateTime? LastUpload_LocationData { get; set; }
        [XmlElement("LastUpload_ItemData")]
        public DateTime? LastUpload_ItemData { get; set; }
        [XmlElement("LastUpload_OpResultData")]
        public DateTime? LastUpload_OpResultData { get; set; }
        [XmlElement("LastUpload_Completed")]
        public DateTime? LastUpload_Completed { get; set; }
        [XmlElement("CreatedBy")]
        [MaxLength(50)]
        public string CreatedBy { get; set; }
        [XmlElement("CreatedDate")]
        public DateTime? CreatedDate { get; set; }
        /// <summary>
        /// 36 characters fits a GUID in its standard hyphenated text form: 32 hex digits plus 4
        /// hyphens.
        /// </summary>
        [MaxLength(36)]
        [XmlElement("InstallGUID")]
        public string InstallGUID { get; set; }
        [XmlElement("LastLoggedUserName")]
        [MaxLength(100)]
        public string LastLoggedUserName { get; set; }
        [XmlElement("LastLoggedUserRole")]
        public int? LastLoggedUserRole { get; set; }
        [XmlElement("LastLoggedClientUID")]
        public int? LastLoggedClientUID { get; set; }
        [MaxLength(250)]
        [XmlElement("ReaderID")]
        public string ReaderID { get; set; }
        /// <summary>
        /// This is a plain bool, so it reads as false when the XML lacks the element.
        /// </summary>
        [XmlElement("RequiresRefresh")]
        public bool RequiresRefresh { get; set; }
        /// <summary>
        /// The bookmark fields are not nullable. With no element, the ints read 0 and
        /// BookmarkedSyncTime reads DateTime.MinValue, so those values are all that marks a missing
        /// bookmark.
        /// </summary>
        [XmlElement("ExistingSyncBookmark")]
        public int ExistingSyncBookmark { get; set; }
        [XmlElement("BookmarkedClientUID")]
        public int BookmarkedClientUID { get; set; }
        [XmlElement("BookmarkedDownloadIndex")]
        public int BookmarkedDownloadIndex { get; set; }
        [XmlElement("BookmarkedSyncTime")]
        public DateTime BookmarkedSyncTime { get; set; }
        [XmlElement("ChipsOnItemsAltered")]
        public bool ChipsOnItemsAltered { get; set; }
    }
}
