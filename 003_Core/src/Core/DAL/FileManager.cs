/*
 * Stores and retrieves file records through a shared Database object. SaveFile validates the type
 * and fills in a GUID, id, on-disk name and status where they are missing, then marks the record
 * for upload and saves it. DeleteFile only rewrites the status. Item lookups read link rows and
 * then re-read each file by its GUID, and GetFilesByOpResultAsync walks from an item to its op
 * results to their files to build CompleteFile entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;
using Core.DL;
using System.Threading.Tasks;


namespace Core.DAL
{
    public class FileManager
    {
        private Database db;

        public Int32 Count
        {
            get { return db.FileCount; }
        }


        public FileManager(Database database)
        {
            db = database;
        }

        /// <summary>
        /// OrigFileName and BLOBType must be set, and a BLOBType outside the listed upper-case
        /// names throws. Returns the file's GUID when SaveRow reports exactly one row, otherwise
        /// the string "Error".
        /// </summary>
        public String SaveFile(File file)
        {
            if (String.IsNullOrEmpty(file.OrigFileName))
                throw new ArgumentException("OrigFileName not set");

            if (String.IsNullOrEmpty(file.BLOBType))
                throw new ArgumentException("BLOBType not set");

            switch (file.BLOBType)
            {
                case "BMP":
                case "CSV":
                case "GIF":
                case "JPEG":
                case "JPG":
                case "MPEG":
                case "MPG":
                case "PDF":
                case "PNG":
                case "TXT":
                case "ZIP":
                    {
                        if (String.IsNullOrEmpty(file.FileGUID))
                        {
                            file.FileGUID = Guid.NewGuid().ToString();
                        }

                        // Only a zero FileID is replaced; a non-zero id is kept as given.
                        if (file.FileID == 0)
                        {
                            file.FileID = db.GetNewNegativeID("File", "FileID");
                        }

                        // The on-disk name is the GUID plus an extension taken from the text after
                        // the last period. For "report.pdf", LastIndexOf gives 6, the substring
                        // from 7 is "pdf" and the name becomes "<guid>.pdf". With no period
                        // LastIndexOf returns -1, so the whole name is taken: "README" (6
                        // characters) falls back to the lower-cased BLOBType, but the 4-character
                        // "data" is used as the extension. A name ending in a period yields an
                        // empty extension and also falls back.
                        if (String.IsNullOrEmpty(file.FilesystemFileName))
                        {
                            Int32 PeriodPosition = file.OrigFileName.LastIndexOf('.') + 1;
                            string fileTypeExtension = file.OrigFileName.Substring(PeriodPosition);

                            if (!String.IsNullOrEmpty(fileTypeExtension))
                            {
                                if (fileTypeExtension.Length == 3 || fileTypeExtension.Length == 4)
                                {
                                    file.FilesystemFileName = file.FileGUID + "." + fileTypeExtension;
                                }
                                else
                                {
                                    file.FilesystemFileName = file.FileGUID + "." + file.BLOBType.ToString().ToLower();
                                }
                            }
                            else
                            {
                                file.FilesystemFileName = file.FileGUID + "." + file.BLOBType.ToString().ToLower();
                            }

                        }

                        if (String.IsNullOrEmpty(file.Status))
                        {
                            file.Status = "A";
                        }

                        // Set on every save through this method, whether the record is new or not.
                        file.RequiresUpload = true;

                        if (db.SaveRow(file) == 1)
                        {
                            return file.FileGUID;
                        }
                        else
                        {
                            return "Error";
                        }
                    }

                default:
                    {
                        throw new Exception("BLOBType is not an PribeVio accepted file type");
                    }
            }

        }

        public Task<Int32> SaveFilesAsync(IEnumerable<File> files)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(files);
            });
        }

        /// <summary>
        /// Soft delete by Status "D". Any exception from the lookup or the save is swallowed and 0
        /// is returned, so a caller sees a failure the same way as a save that affected no rows.
        /// </summary>
        public Int32 DeleteFile(string FileGUID)
        {
            Int32 ret = 0;

            try
            {
                File file = GetFileByFileGUID(FileGUID);
                file.Status = "D";

                ret = db.SaveRow(file);
            }
            catch (Exception)
            {
            }

            return ret;
        }

        public File GetFileByFileGUID(string FileGUID)
        {
            return db.GetFileByFileGUID(FileGUID);
        }

        public Task<List<File>> GetFilesAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetFiles();
            });
        }

        public Task<List<File>> GetFilesToUploadAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetFilesToUpload();
            });
        }

        public Task<List<File>> GetFilesByItemUIDAsync(Int32 ItemUID)
        {
            return Task.Factory.StartNew(() =>
            {
                return FindItemFiles(ItemUID);
            });
        }
        
        /// <summary>
        /// Reads the item's link rows and then re-fetches each File by its GUID. Links whose lookup
        /// returns null are skipped, so the result can be shorter than the link list.
        /// </summary>
        private List<File> FindItemFiles(int ItemUID)
        {
            var retVal = new List<File>();
            try
            {
                var itemFiles = db.GetItemFiles(ItemUID).Select(s => s).ToList();

                foreach (var file in itemFiles)
                {
                    File retFile = GetFileByFileGUID(file.FileGUID);

                    if (retFile != null)
                    {
                        retVal.Add(retFile);
                    }
                }

            }
            catch(Exception e)
            {
                throw e;
            }

            return retVal;
        }

        /// <summary>
        /// Walks the chain in order: the item's op results, then the files linked to each op
        /// result, then each File by GUID. Each file found becomes one CompleteFile tagged with its
        /// op result GUID and the item id. Null lists and missing files are skipped, and a file
        /// linked to two op results appears twice.
        /// </summary>
        public async Task<List<CompleteFile>> GetFilesByOpResultAsync(Int32 ItemUID)
        {
            var files = new List<CompleteFile>();

            // Both helper managers share this manager's Database instance.
            OpResultManager OpResultMgr = new OpResultManager(db);
            OpResultFilesManager OpResultFilesMgr = new OpResultFilesManager(db);

            try
            {
                List<OpResult> OpResultsList = await OpResultMgr.GetOpResultsByItemUIDAsync(ItemUID);

                if (OpResultsList != null)
                {
                    foreach (var opResult in OpResultsList)
                    {
                        List<OpResultFile> OpResultFilesList = await OpResultFilesMgr.GetOpResultFilesByOpResultsGUIDAsync(opResult.OpResultsGUID);

                        if (OpResultFilesList != null)
                        {
                            foreach (OpResultFile x in OpResultFilesList)
                            {
                                File file = GetFileByFileGUID(x.FileGUID);

                                if (file != null)
                                {
                                    CompleteFile cFile = new CompleteFile();
                                    cFile.File = file;
                                    cFile.OpResultGUID = opResult.OpResultsGUID;
                                    cFile.ItemUID = ItemUID;
                                    files.Add(cFile);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return files;
        }
    }
}
