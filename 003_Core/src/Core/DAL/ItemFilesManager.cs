/*
 * Creates, soft-deletes and reads the ItemFile rows that link items to stored files in the shared
 * Database. A new link gets a negative ItemsFilesID, and it is saved with RequiresUpload true and
 * Status "A" when none is set. The overload taking a File first stores it through FileManager and
 * uses the returned string as the FileGUID, reusing an existing link for the same item and GUID
 * instead of adding a second one. Reads delegate to the database; the async ones run it inside
 * Task.Factory.StartNew.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;
using Newtonsoft.Json;

namespace Core.DAL
{
    public class ItemFilesManager
    {
        private Database db;

        public int Count { get { return db.ItemFileCount; } }

        // Constructors
        public ItemFilesManager(Database database)
        {
            db = database;
        }

        /// <summary>
        /// Returns 0 when GetNewNegativeID throws, so 0 means no ID was obtained.
        /// </summary>
        public int GetNewNegativeItemFileID()
        {
            int negativeID = 0;

            try
            {
                negativeID = this.db.GetNewNegativeID("ItemFile", "ItemsFilesID");
            }
            catch (Exception)
            {
                // Do not care!
            }

            return negativeID;
        }

        /// <summary>
        /// Throws when ItemUID is 0 or FileGUID is empty. An ItemsFilesID of 0 marks a new link;
        /// GetNewNegativeID is called directly here, so its exceptions reach the caller, unlike
        /// with GetNewNegativeItemFileID. A status that is already set is kept.
        /// </summary>
        public int SaveItemFile(ItemFile itemFile)
        {
            if (itemFile.ItemUID == 0 || String.IsNullOrEmpty(itemFile.FileGUID))
                throw new Exception("ItemUID or FileGUID not set in SaveItemFile");

            // Check if new
            if (itemFile.ItemsFilesID == 0)
                itemFile.ItemsFilesID = this.db.GetNewNegativeID("ItemFile", "ItemsFilesID");

            if (String.IsNullOrEmpty(itemFile.Status))
                itemFile.Status = "A";  // Always add uploaded documents!

            itemFile.RequiresUpload = true;

            return this.db.SaveRow(itemFile);
        }

        /// <summary>
        /// The item check sits outside the try, so an unknown ItemUID throws to the caller. Later
        /// failures, including SaveFile returning "Error", make the method return 0.
        /// </summary>
        public int SaveItemFile(int ItemUID, File file)
        {
            int affectedRows = 0;

            // Check ItemUID exists
            if (this.db.GetItemByItemUID(ItemUID) == null)
                throw new Exception("Unable to verify ItemUID in SaveItemFile");

            try
            {
                FileManager fileMgr = new FileManager(db);
                String saveFileResult = fileMgr.SaveFile(file);
                if (saveFileResult != "Error")
                {
                    // Check the GUID isn't already associated with this Item
                    ItemFile itemFile = this.db.GetItemFiles().Where(x => x.ItemUID == ItemUID && x.FileGUID == saveFileResult).FirstOrDefault();
                    if (itemFile == null)
                    {
                        itemFile = new ItemFile();
                        itemFile.ItemsFilesID = GetNewNegativeItemFileID();
                        itemFile.ItemUID = ItemUID;
                        itemFile.FileGUID = saveFileResult;
                    }
                    itemFile.RequiresUpload = true;
                    // Also applied to a found link, so re-saving a file whose link was
                    // soft-deleted sets it back to "A".
                    itemFile.Status = "A";  // Always add uploaded documents!
                    affectedRows = this.db.SaveRow(itemFile);
                }
            }

            catch (Exception)
            {
                // Do not care!
            }

            return affectedRows;
        }

        public Task<int> SaveItemFilesAsync(IEnumerable<ItemFile> itemFiles)
        {
            Task<int> t = Task.Factory.StartNew(() => db.SaveRows<ItemFile>(itemFiles));
            return t;
        }

        /// <summary>
        /// Soft delete: Status "D" and RequiresUpload; a missing row or a failed save gives 0.
        /// </summary>
        public int DeleteItemFile(int ItemFileID)
        {
            int affectedRows = 0;
            try
            {
                ItemFile itemFile = GetItemFileByItemFileID(ItemFileID);
                itemFile.Status = "D";
                itemFile.RequiresUpload = true;
                affectedRows = this.db.SaveRow(itemFile);
            }
            catch (Exception)
            {
                // Do not care!
            }

            // Return 0 for fail or 1 for success
            return affectedRows;
        }

        public ItemFile GetItemFileByItemFileID(int ItemsFileID)
        {
            return this.db.GetItemFileByItemFileID(ItemsFileID);
        }
        public Task<List<ItemFile>> GetItemFilesAsync()
        {
            Task<List<ItemFile>> t = Task.Factory.StartNew(() => db.GetItemFiles());
            return t;
        }

        public Task<List<ItemFile>> GetItemFilesByItemUIDAsync(int ItemUID)
        {
            Task<List<ItemFile>> t = Task.Factory.StartNew(() => db.GetItemFiles(ItemUID));
            return t;
        }

        public List<ItemFile> GetItemFileByFileGUID(string FileGUID)
        {
            return this.db.GetItemFileByFileGUID(FileGUID);
        }

        /// <summary>
        /// Narrows the GUID matches to one item; null when there are no matches or none belong to
        /// that ItemUID.
        /// </summary>
        public ItemFile GetItemFileByFileGUID(string FileGUID, int ItemUID)
        {
            List<ItemFile> itemFiles = this.db.GetItemFileByFileGUID(FileGUID);
            if (itemFiles != null && itemFiles.Count > 0)
            {
                return itemFiles.Where(x => x.ItemUID == ItemUID).FirstOrDefault();
            }
            else
                return null;
        }
    }
}
