/*
 * Attachment wraps one File record and links it either to an item through an ItemFile row or to a
 * completed op through an OpResultFile row. It also keeps the local folder and name of files that
 * have not been uploaded yet. Constructors either start from a local file or rebuild an attachment
 * from database records by file GUID, and the static LoadExistingAttachments overloads rebuild
 * whole lists with RequiresSave false. AttachToItem and AttachToCompletedOp clear the other kind
 * of link, reuse a matching link row if one exists, then call Save, which writes the File row
 * first and the link rows second. A Database must be set, through a constructor or SetDatabase,
 * before attaching.
 */
namespace Core.BL
{
    using System;
    using Core.DAL;
    using Core.DL;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Core.BL;

    /// <summary>
    /// An attachment item that can be attached to any item or completed op.
    /// </summary>
    public class Attachment
    {
        /// <summary>
        /// Starts as an empty File in the chained constructors, but the GUID-lookup constructors
        /// leave it null when no record matches the GUID.
        /// </summary>
        protected Core.BL.File _file;
        /// <summary>
        /// The Attach methods set one of these two link rows and null the other, while the
        /// GUID-lookup constructors can fill both; Save writes whichever are non-null, and Delete
        /// removes whichever are non-null.
        /// </summary>
        protected OpResultFile _opResultFile;
        protected ItemFile _itemFile;

        /// <summary>
        /// Gets the Core.BL.File object that describes the file object in the 
        /// database.
        /// </summary>
        public Core.BL.File File
        {
            get { return this._file; }
            protected set { this._file = value; }
        }

        /// <summary>
        /// Gets the OpResultsFile object if the file is attached to a completed op.
        /// </summary>
        public OpResultFile OpResultFile 
        {
            get { return this._opResultFile; }
        }

        /// <summary>
        /// Gets the Item Files object if the file is attached to an item.
        /// </summary>
        public ItemFile ItemFile 
        {
            get { return this._itemFile; }
        }

        /// <summary>
        /// Left at 0 when the attachment is not linked to an item; AttachToCompletedOp resets it to
        /// 0.
        /// </summary>
        protected int _itemUID;

        /// <summary>
        /// Null when the attachment is not linked to a completed op; AttachToItem resets it to
        /// null.
        /// </summary>
        protected string _opResultsGUID;

        /// <summary>
        /// Needed by AttachToItem, AttachToCompletedOp and Save, which throw without it; Delete
        /// skips all database work when it is null.
        /// </summary>
        protected Database _db;

        /// <summary>
        /// Gets the OpResultsGUID value for the OpResult.
        /// </summary>
        public string OpResultsGUID 
        {
            get { return this._opResultsGUID; }
        }

        // Date time picture was taken.
        protected DateTime _jpgDatePictureTaken;

        // Timestamp of when this objecvt was create.
        protected DateTime _timestamp;

        /// <summary>
        /// Specifies if this attachments is a signature.
        /// </summary>
        public bool Signature
        {
            get { return this._signature; }
            // File must be non-null here. Turning the flag on renames OrigFileName; turning it off
            // copies LocalFileName back, which may be null. Save later overwrites OrigFileName
            // with LocalFileName whenever both local fields are set.
            set
            {
                this._signature = value;

                // Signatures should be easily identifiable.
                if (this._signature)
                {
                    this.File.OrigFileName = "Signature Capture";
                }
                else
                {
                    this.File.OrigFileName = this.LocalFileName;
                }                
            }
        }

        /// <summary>
        /// Together with LocalFileName this forms LocalFileSystemName and, during Save, overwrites
        /// the File record's folder.
        /// </summary>
        public string LocalFolderPath;

        public string LocalFileName;

        /// <summary>
        /// Set once a link row has been removed, so that any later call to Delete returns false
        /// without doing anything.
        /// </summary>
        private bool _deleted;

        private bool _signature;

        /// <summary>
        /// Gets the local file system path of the file.
        /// </summary>
        public string LocalFileSystemName
        {
            // Returns null unless both local fields are set, and joins them with a forward slash.
            // For example, folder "docs" and name "a.jpg" give "docs/a.jpg", and "docs/" gives the
            // same result.
            get
            {
                // Sanity check, the references may not have been recovered yet.
                string filepath = string.Empty;
                if (!string.IsNullOrEmpty(this.LocalFileName) && !string.IsNullOrEmpty(this.LocalFolderPath))
                {
                    // Acommidate paths witrh a trailing forward / or the classic windows backslash to be safe.
                    if (this.LocalFolderPath.EndsWith(@"/"))
                    {
                        filepath = this.LocalFolderPath + this.LocalFileName;
                    }
                    else
                    {
                        filepath = this.LocalFolderPath + @"/" + this.LocalFileName;
                    }

                    return filepath;
                }

                return null;
            }
        }

        private string _onlineFileURL;

        /// <summary>
        /// Gets or sets the Url for the online file.
        /// </summary>
        public string OnlineFileUrl
        {
            // A negative FileID marks a file that exists only on the device, so the local path is
            // returned with backslashes turned into slashes. Otherwise the web address is built
            // from the stored folder and file name.
            get
            {
                string fileAddress = string.Empty;
                // If we haven't uploaded this file yet, return the local filesystem path to the file.
                if (this.File.FileID < 0)
                {
                    fileAddress = this.LocalFileSystemName.Replace('\\', '/');
                }
                else
                {
                    fileAddress = @"http://www.files.example/clientuploads/" + this.File.FilesystemFolder + this.File.FilesystemFileName;
                    fileAddress = fileAddress.Replace('\\', '/');
                }
                return fileAddress;
            }
            protected set
            {
                this._onlineFileURL = value;
            }
        }

        /// <summary>
        /// Gets the JPG date picture taken value.
        /// </summary>
        public DateTime JpgDatePictureTaken
        {
            get
            {
                return this._jpgDatePictureTaken;
            }
            set { this._jpgDatePictureTaken = value; }
        }
        
        /// <summary>
        /// Gets or sets the method delegate used for deleting existing atttachment files from the device.
        /// </summary>
        public Action<string> DeleteFileMethod { get; set; }

        /// <summary>
        /// True for newly built attachments; every LoadExistingAttachments overload sets it to
        /// false on what it returns.
        /// </summary>
        public bool RequiresSave = true;

        public Attachment()
        {
            // Every chained constructor starts from an empty File record and a UTC creation time.
            this._file = new Core.BL.File();
            this._timestamp = DateTime.UtcNow;
        }

        public Attachment(Database database) : this()
        {
            this._db = database;
        }

        /// <summary>
        /// Copies the local name and folder into the File record as well, so an unsaved attachment
        /// already reports them.
        /// </summary>
        public Attachment(string localFileName, string localFilePath)
            : this()
        {
            this.LocalFileName = localFileName;
            this.LocalFolderPath = localFilePath;
            this._file.FilesystemFolder = localFilePath;
            this._file.OrigFileName = localFileName;
        }
        
        public Attachment(string localFileName, string localFilePath, Database database) : this(localFileName, localFilePath)
        {
            this._db = database;
        }

        /// <summary>
        /// Creates a new attachment that points to an item database.
        /// </summary>
        protected Attachment(string localFileName, string localFilePath, int itemUID, Database database)
            : this(localFileName, localFilePath, database)
        {            
            this._opResultsGUID = null;
            // The item-link constructor; LoadExistingAttachments also uses it for op result files,
            // which leaves _opResultsGUID null on those.
            this._itemUID = itemUID;
        }

        /// <summary>
        /// Creates a new attachment that points to a completed op.
        /// </summary>
        protected Attachment(string localFileName, string localFilePath, string opResultsGUID, Database database)
            : this(localFileName, localFilePath, database)
        {            
            this._itemUID = 0;
            this._opResultsGUID = opResultsGUID;
        }

        /// <summary>
        /// Creates an attachment class from an existing file record in the database. It's similar to Load, except
        /// we don't know the ItemUID the file is attached to.
        /// </summary>
        /// <param name="FileGUID">GUID of the file that we are looking for.</param>
        /// <param name="ItemUID">ItemUID of the item the file should be attached to.</param>
        public Attachment(string FileGUID, Database database, int ItemUID = 0)
        {
            // Looks up the File record by GUID; if there is none, every other field keeps its
            // default and no database is stored.
            FileManager FM = new FileManager(database);
            this._file = FM.GetFileByFileGUID(FileGUID);
            this._timestamp = DateTime.UtcNow;
            if (this._file != null)
            {
                this._db = database;
                ItemFilesManager ItemFM = new ItemFilesManager(database);
                OpResultFilesManager OpResFileM = new OpResultFilesManager(database);
                // The item link is only looked up when a non-zero ItemUID is passed; otherwise the
                // attachment is treated as possibly linked to an op.
                if (ItemUID != 0)
                {
                    this._itemFile = ItemFM.GetItemFileByFileGUID(FileGUID, ItemUID);
                }
                else 
                {
                    this._itemFile = null;
                }
                 
                this._opResultFile = OpResFileM.GetOpResultFileByFileGUID(this.OpResultsGUID, FileGUID);
                // The item link is checked first, so when both link rows are found the attachment
                // reports the item UID and keeps the op GUID it already had.
                if (this._itemFile != null)
                {
                    this._itemUID = ItemUID;
                }
                else if (this._opResultFile != null)
                {
                    this._opResultsGUID = this._opResultFile.OpResultsGUID;
                }

                if (this._file.JPGDatePictureTaken.HasValue)
                {
                    this._jpgDatePictureTaken = this._file.JPGDatePictureTaken.Value;
                }

                // A negative FileID means the record was created locally and not yet synced, so
                // its stored name and folder are the local file location.
                if (this._file.FileID < 0)
                {
                    this.LocalFileName = this._file.OrigFileName;
                    this.LocalFolderPath = this._file.FilesystemFolder;
                }
            }
        }
        public Attachment(string OpResultGUID, string FileGUID, bool ByOpResultAndFileGUID, Database database)
        {
            FileManager FM = new FileManager(database);
            this._file = FM.GetFileByFileGUID(FileGUID);
            this._timestamp = DateTime.UtcNow;
            // The op GUID is set before the lookup, so the op result link is found by both the op
            // GUID and the file GUID.
            this._opResultsGUID = OpResultGUID;
            if (this._file != null)
            {
                this._db = database;
                ItemFilesManager ItemFM = new ItemFilesManager(database);
                OpResultFilesManager OpResFileM = new OpResultFilesManager(database);
                // The op result supplies the ItemUID, so the same file's item link, if one exists,
                // is loaded as well.
                OpResult opResult = this._db.GetOpResultByOpResultsGUID(this.OpResultsGUID);
                this._itemFile = ItemFM.GetItemFileByFileGUID(FileGUID, opResult.ItemUID);
                this._opResultFile = OpResFileM.GetOpResultFileByFileGUID(this.OpResultsGUID, FileGUID);
                if (this._itemFile != null)
                {
                    this._itemUID = this._itemFile.ItemUID;
                }
                else if (this._opResultFile != null)
                {
                    this._opResultsGUID = this._opResultFile.OpResultsGUID;
                }

                if (this._file.JPGDatePictureTaken.HasValue)
                {
                    this._jpgDatePictureTaken = this._file.JPGDatePictureTaken.Value;
                }

                if (this._file.FileID < 0)
                {
                    this.LocalFileName = this._file.OrigFileName;
                    this.LocalFolderPath = this._file.FilesystemFolder;
                }
            }
        }
        /// <summary>
        /// Used when the attachment was built without a database, before AttachToItem or
        /// AttachToCompletedOp is called.
        /// </summary>
        public void SetDatabase(Database database)
        {
            this._db = database;
        }
        
        /// <summary>
        /// Chooses which link tables the three-argument LoadExistingAttachments overload reads.
        /// </summary>
        public enum AttachmentType
        {
            AllAttachments,
            ItemAttachments,
            OpResultAttachments
        }
        /// <summary>
        /// Save maps DIAGRAM and IMAGE to the ItemFile's AttachmentType text; NULL, the default,
        /// leaves it unchanged.
        /// </summary>
        public ItemFileAttachmentType FileAttachmentType { get; set; }
        /// <summary>
        /// Attaches an attachment to an existing item.
        /// </summary>
        /// <param name="itemUID"></param>
        /// <returns></returns>
        public bool AttachToItem(int itemUID)
        {
            bool returnValue = false;

            // Both checks run before any field changes, so a missing database or item leaves the
            // attachment as it was.
            if (this._db == null)
            {
                throw new Exception("Target database has not been set.");
            }

            if (this._db.GetItemByItemUID(itemUID) == null)
            {
                throw new Exception(string.Format("Unable to find existing item forItemUID {0}.", itemUID));
            }
            
            // Clearing the op link means Save writes only the item link row.
            this._opResultsGUID = null;
            this._opResultFile = null;
            this._itemUID = itemUID;
            // Clear op results fields.         
            this._itemFile = new ItemFile();
  
            // When the file already has a GUID and is already linked to this item, that link row
            // is reused, so Save writes to it rather than to a new ItemFile.
            if (!string.IsNullOrEmpty(this._file.FileGUID))
            {
                ItemFile existingItemFile = new ItemFilesManager(this._db).GetItemFileByFileGUID(this._file.FileGUID, this._itemUID);
                if (existingItemFile != null)
                {
                    this._itemFile = existingItemFile;
                }
            }

            // Save returns either the string "Error" or the saved file's GUID, so any other value
            // counts as success. An unsupported extension throws out of Save instead.
            if (!this.Save().Equals("Error"))
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Attaches an attachment to a completed op.
        /// </summary>
        /// <param name="opResultsGUID"></param>
        public bool AttachToCompletedOp(string opResultsGUID, int taskID = 0)
        {
            bool returnValue = false;

            if (this._db == null)
            {
                throw new Exception("Target database has not been set.");
            }

            if (this._db.GetOpResultByOpResultsGUID(opResultsGUID) == null)
            {
                throw new Exception(string.Format("Unable to find existing opResult for OpResultsGUID {0}.", opResultsGUID));
            }

            // Clearing the item link means Save writes only the op result link row.
            this._itemUID = 0;
            this._itemFile = null;
            this._opResultsGUID = opResultsGUID;
            // If we already have a file name, query the database to see if it's
            // already attached:
            this._opResultFile = new OpResultFile();
            if (!string.IsNullOrEmpty(this._file.FileGUID))
            {
                OpResultFile opRfile = new OpResultFilesManager(this._db).GetOpResultFileByFileGUID(this.OpResultsGUID, this._file.FileGUID);

                if (opRfile != null)
                {
                    // The existing row is reused only when its op GUID matches the one requested;
                    // otherwise the new empty OpResultFile is kept.
                    if (opRfile.OpResultsGUID == opResultsGUID)
                    {
                        this._opResultFile = opRfile;
                    }
                }
            }

            // A taskID of 0 leaves the link row's TaskID as it was, whether the row is reused or
            // new.
            if (taskID != 0)
            {
                this._opResultFile.TaskID = taskID;
            }

            if (!this.Save().Equals("Error"))
            {
                returnValue = true;
            }

            return returnValue;
        }

        /// <summary>
        /// Saves this attachment to the database specified by AssociateToItem or AssociateToCompletedOp.
        /// </summary>
        /// <returns></returns>
        private string Save()
        {
            if (this._db == null)
            {
                throw new Exception("Target database has not been set.");
            }

            // At least one link row must exist, because the File row is never saved on its own.
            if (this._itemFile == null && this._opResultFile == null)
            {
                throw new Exception("Attachment is not associated with an Item or Completed Op");
            }

            // Figure out type from local file name extension.
            string extension = System.IO.Path.GetExtension(this.LocalFileSystemName ?? this._file.FilesystemFileName).ToUpper();
            extension = extension.Substring(1);

            // Need to upload files.
            this._file.RequiresUpload = true;

            // determin file category from it's extension.
            string category;
            // Each listed extension maps to a category and also becomes BLOBType, and only JPG
            // copies the picture-taken date. Any other extension, such as "DOCX", throws before
            // anything is written.
            switch (extension)
            {
                case "BMP":
                    category = "Image";
                    this._file.BLOBType = extension;
                    break;
                case "CSV":
                    category = "Comma-seperated-value";
                    this._file.BLOBType = extension;
                    break;
                case "GIF":
                    category = "Image";
                    this._file.BLOBType = extension;
                    break;
                case "JPEG":
                    category = "Image";
                    this._file.BLOBType = extension;
                    break;
                case "JPG":
                    category = "Image";
                    this._file.BLOBType = extension;
                    this._file.JPGDatePictureTaken = this.JpgDatePictureTaken;
                    break;
                case "MPEG":
                    category = "Video";
                    this._file.BLOBType = extension;
                    break;
                case "MPG":
                    category = "Video";
                    this._file.BLOBType = extension;
                    break;
                case "PDF":
                    category = "Document";
                    this._file.BLOBType = extension;
                    break;
                case "PNG":
                    category = "Image";
                    this._file.BLOBType = extension;
                    break;
                case "TIF":
                    category = "Image";
                    this._file.BLOBType = extension;
                    break;
                case "TIFF":
                    category = "Image";
                    this._file.BLOBType = extension;
                    break;
                case "TXT":
                    category = "Text";
                    this._file.BLOBType = extension;
                    break;
                case "ZIP":
                    category = "Compressed";
                    this._file.BLOBType = extension;
                    break;
                default:
                    throw new Exception("File type not supported.");
            }

            // A caller's description is kept. An empty one becomes, for example, "Image file from
            // mobile device." for a PNG.
            if (string.IsNullOrEmpty(this._file.Description))
            {
                this._file.Description = string.Format("{0} file from mobile device.", category);
            }

            this._file.FileModifiedDate = DateTime.UtcNow;
            this._file.ModifiedDate = DateTime.UtcNow;

            // The local name and folder overwrite the record's values only when both are set,
            // which replaces the "Signature Capture" name on signatures that have a local file.
            if (!string.IsNullOrEmpty(this.LocalFolderPath) && !string.IsNullOrEmpty(this.LocalFileName))
            {
                this._file.FilesystemFolder = this.LocalFolderPath;
                this._file.OrigFileName = this.LocalFileName;
            }

            FileManager m = new FileManager(this._db);
            // The returned value is either "Error" or the file GUID, which becomes the key of the
            // link rows below.
            string result = m.SaveFile(this._file);

            if (!result.Equals("Error"))
            {
                // Save Item File Data if it exists.
                if (this._itemFile != null)
                {
                    // NULL matches neither case, so it leaves any AttachmentType already on the
                    // link row.
                    switch (this.FileAttachmentType)
                    {
	                    case ItemFileAttachmentType.DIAGRAM:
                            this._itemFile.AttachmentType = "ASSETDIAGRAM";
                            break;
	                    case ItemFileAttachmentType.IMAGE:
                            this._itemFile.AttachmentType = "ASSETIMAGE";
                            break;
                    }

                    this._itemFile.ItemUID = this._itemUID;
                    this._itemFile.FileGUID = result;
                    // Status "A" marks an active link; Delete keeps the File record while any item
                    // link with this status remains.
                    this._itemFile.Status = "A";
                    ItemFilesManager ifm = new ItemFilesManager(this._db);
                    ifm.SaveItemFile(this._itemFile);
                }

                if (this._opResultFile != null)
                {
                    this._opResultFile.OpResultsGUID = this._opResultsGUID;
                    this._opResultFile.FileGUID = result;
                    this._opResultFile.Status = "A";
                    OpResultFilesManager opm = new OpResultFilesManager(this._db);
                    opm.SaveOpResultFile(this._opResultFile);
                }
            }

            return result;
        }

        /// <summary>
        /// Deletes the attachment, removing it from the operation result
        /// and deleting it from the database.
        /// </summary>
        public bool Delete()
        {
            bool hasDeleted = false;
            // The File must exist and Delete must not have already succeeded; otherwise nothing
            // happens and the method returns false.
            if (this._file != null && !this._deleted)
            {
                if (this._itemFile != null && this._db != null)
                {
                    // Pull the latest version from the database, sometimes we don't have updated info.
                    this._itemFile = new ItemFilesManager(this._db).GetItemFileByFileGUID(this._file.FileGUID, this._itemFile.ItemUID);

                    if (this._itemFile != null)
                    {
                        // Get rid of entry if created offline, otherwise mark it as a deletion to hbe synced.
                        if (this._itemFile.ItemsFilesID < 0)
                        {
                            this._db.database.Delete(this._itemFile);
                        }
                        else
                        {
                            new ItemFilesManager(this._db).DeleteItemFile(this._itemFile.ItemsFilesID);
                        }
                        this._itemFile = null;
                        this._deleted = true;
                    }
                }

                if (this._opResultFile != null && this._db != null)
                {
                    // The op result link is re-read the same way, by op GUID and file GUID, before
                    // it is removed.
                    this._opResultFile = new OpResultFilesManager(this._db).GetOpResultFileByFileGUID(this.OpResultsGUID, this._file.FileGUID);
                    // Get rid of entry if created offline, otherwise mark it as a deletion to hbe synced.
                    if (this._opResultFile != null)
                    {
                        if (this._opResultFile.OpResultsFilesID < 0)
                        {
                            this._db.database.Delete(this._opResultFile);
                        }
                        else
                        {
                            new OpResultFilesManager(this._db).DeleteOpResultFile(this._opResultFile.OpResultsFilesID);
                        }
                    }
                }

                // Figure out if there are any other file object with this same file guid:
                if (this._db != null)
                {
                    // Marking this part as asynchronous as per request by testers.
                    Task.Factory.StartNew(async () =>
                    {
                        List<OpResultFile> opResults = await new OpResultFilesManager(this._db).GetOpResultFilesByFileGUIDAsync(this._file.FileGUID);
                        List<ItemFile> itemFiles = this._db.GetItemFileByFileGUID(this._file.FileGUID);

                        // The File itself is removed only when no op result links to it and none
                        // of its item links has status "A".
                        if (opResults.Count == 0)
                        {
                            if (itemFiles.Count(f => f.Status == "A") == 0)
                            {
                                // If file was created w pocket don't update server.
                                if (this._file.FileID < 0)
                                {
                                    // Get rid of record in local database also.
                                    try
                                    {
                                        this._db.database.Delete(this._file);
                                    }
                                    catch (Exception)
                                    {
                                        new FileManager(this._db).DeleteFile(this._file.FileGUID);
                                    }

									if (this.DeleteFileMethod != null)
                                    {
                                        this.DeleteFileMethod(this._file.OrigFileName);
                                    }
                                }
                                else
                                {
                                    // A file the server knows about is removed through FileManager
                                    // so that the deletion can be synced.
                                    new FileManager(this._db).DeleteFile(this._file.FileGUID);
                                }

                                this._opResultFile = null;
                                this._deleted = true;
                            }
                        }
                    });
                }

                // True as soon as the link removal above has run, whatever the background task
                // later decides about the File.
                hasDeleted = true;
            }
            return hasDeleted;
        }

        /// <summary>
        /// Loads files attached to an existing Item and puts them in an attachment object.
        /// </summary>
        /// <param name="itemUID"></param>
        /// <param name="database"></param>
        /// <returns></returns>
        public static async Task<List<Attachment>> LoadExistingAttachments(int itemUID, Database database)
        {
            List<Attachment> Attachments = new List<Attachment>();
            foreach (ItemFile itemFile in await new ItemFilesManager(database).GetItemFilesByItemUIDAsync(itemUID))
            {
                Core.BL.File file = new FileManager(database).GetFileByFileGUID(itemFile.FileGUID);
                Attachment attachment = new Attachment(file.OrigFileName, file.FilesystemFolder, itemUID, database);
                attachment.File = file;
                attachment._itemFile = itemFile;
                attachment.RequiresSave = false;
                Attachments.Add(attachment);
            }
            return Attachments;
        }

        /// <summary>
        /// Loads files attached to an existing Item and puts them in an attachment object.
        /// </summary>
        /// <param name="ItemUID"></param>
        /// <param name="database"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static async Task<List<Attachment>> LoadExistingAttachments(int ItemUID, Database database,
                                                                   AttachmentType type)
        {
            List<Attachment> attachments = new List<Attachment>();
            List<Core.BL.File> itemsFiles = new List<Core.BL.File>();
            List<CompleteFile> opResultsFiles = new List<CompleteFile>();
            FileManager myFileManager = new FileManager(database);

            try
            {
                // AllAttachments reads both kinds of link; the other two values read one kind; any
                // other value leaves both lists empty.
                switch (type)
                {
                    case AttachmentType.AllAttachments:
                        itemsFiles = await myFileManager.GetFilesByItemUIDAsync(ItemUID);
                        // The op result files are also fetched by the item UID, so this returns
                        // files attached to completed ops on that item.
                        opResultsFiles = await myFileManager.GetFilesByOpResultAsync(ItemUID);
                        break;
                    case AttachmentType.ItemAttachments:
                        itemsFiles = await myFileManager.GetFilesByItemUIDAsync(ItemUID);
                        break;
                    case AttachmentType.OpResultAttachments:
                        opResultsFiles = await myFileManager.GetFilesByOpResultAsync(ItemUID);
                        break;
                }

                foreach (Core.BL.File file in itemsFiles)
                {
                    Attachment attachment = new Attachment(file.OrigFileName, file.FilesystemFolder, ItemUID,
                                                                       database);
                    attachment.File = file;
                    attachment._itemFile = new ItemFilesManager(database).GetItemFileByFileGUID(file.FileGUID, ItemUID);
                    attachment.RequiresSave = false;
                    attachments.Add(attachment);
                }

                foreach (CompleteFile file in opResultsFiles)
                {
                    // These attachments use the item constructor, so they carry the item UID,
                    // while their op result link is looked up with the op GUID from each
                    // CompleteFile.
                    Attachment attachment = new Attachment(file.File.OrigFileName, file.File.FilesystemFolder, ItemUID,
                                                                       database);
                    attachment.File = file.File;
                    attachment.RequiresSave = false;
                    attachment._opResultFile = new OpResultFilesManager(database).GetOpResultFileByFileGUID(file.OpResultGUID,
                                                                                        file.File.FileGUID);
                    attachments.Add(attachment);
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return attachments;
        }

        /// <summary>
        /// Loads files attached to an existing op result and puts them in an attachment object.
        /// </summary>
        /// <param name="opResultsGUID"></param>
        /// <param name="database"></param>
        /// <returns></returns>
        public static async Task<List<Attachment>> LoadExistingAttachments(string opResultsGUID, Database database)
        {
            List<Attachment> Attachments = new List<Attachment>();
            foreach (OpResultFile file in await new OpResultFilesManager(database).GetOpResultFilesByOpResultsGUIDAsync(opResultsGUID))
            {
                if (file.Status != "D")
                {
                    Core.BL.File myFile = new FileManager(database).GetFileByFileGUID(file.FileGUID);
                    if (myFile != null)
                    {
                        Attachment attachment = new Attachment(myFile.OrigFileName, myFile.FilesystemFolder, opResultsGUID, database);
                        attachment.File = myFile;
                        attachment._opResultFile = file;
                        attachment.RequiresSave = false;
                        Attachments.Add(attachment);
                    }
                }
            }
            return Attachments;
        }

        /// <summary>
        /// Values read by Save to set the ItemFile's AttachmentType; NULL leaves it unchanged.
        /// </summary>
        public enum ItemFileAttachmentType
        {
            NULL,
            DIAGRAM,
            IMAGE
        }
    }
}
