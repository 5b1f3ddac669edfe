/*
 * Part of Database covering items and the rows attached to them: chip links and their history,
 * attribute values and their history, item files and files. Besides lookups it keeps the upload
 * bookkeeping. RequiresUpload flags mark rows to send, negative ids mark rows the web service has
 * not numbered yet, and UpdateNewItemUID moves an item and all its references onto the id the
 * service returns. The cleanUp methods delete items outside the sync scope together with their
 * satellite rows that have nothing left to upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;

namespace Core.DL
{
    public partial class Database
    {
        #region Items

        public Item GetItemByItemUID(int ItemUID)
        {
            return database.Find<Item>(ItemUID);
        }

        public Item GetItemByChipID(string ChipID)
        {
            // Only active chip links count, and the chip id is compared upper-cased on both sides;
            // when several links match, the first item returned wins.
            return database.Query<Item>("SELECT Item.* FROM Item INNER JOIN ChipsOnItem ON ChipsOnItem.ItemUID = Item.ItemUID WHERE upper(ChipsOnItem.ChipID) = ? AND ChipsOnItem.Status = 'A'", ChipID.ToUpper()).FirstOrDefault();
        }

        public List<Item> GetItems()
        {
            return database.Table<Item>().ToList();
        }

        public int CountItems()
        {
            return database.Table<Item>().Count();
        }

        public List<Item> GetItemsActiveByAssetNumberLike(string AssetNumber)
        {
            return database.Table<Item>().Where(i => i.Status == "A" && i.AssetNumber.Contains(AssetNumber)).ToList();
        }

        public List<Item> GetItemsActiveByCategoryID(int CategoryID)
        {
            return database.Table<Item>().Where(i => i.Status == "A" && i.ItemSubCategoryUID == CategoryID).ToList();
        }

        /// <summary>
        /// Items matching every field set on the filter item.
        /// </summary>
        public List<Item> GetItemsAsync(Item itemFilter)
        {
            // A condition is added only for each set field (a non-zero id or non-empty text), and
            // the conditions are ANDed: a filter with LocationID 12 and Status A yields the active
            // items at 12, while an empty filter yields every item.
            var query = database.Table<Item>();

            if (itemFilter.ItemUID != 0) query = query.Where(i => i.ItemUID == itemFilter.ItemUID);
            if (!string.IsNullOrEmpty(itemFilter.AssetNumber)) query = query.Where(i => i.AssetNumber == itemFilter.AssetNumber);
            if (!string.IsNullOrEmpty(itemFilter.SerialNum)) query = query.Where(i => i.SerialNum == itemFilter.SerialNum);
            if (itemFilter.ItemSubCategoryUID != 0) query = query.Where(i => i.ItemSubCategoryUID == itemFilter.ItemSubCategoryUID);
            if (itemFilter.LocationID != 0) query = query.Where(i => i.LocationID == itemFilter.LocationID);
            if (itemFilter.OwnerClientUID != 0) query = query.Where(i => i.OwnerClientUID == itemFilter.OwnerClientUID);
            if (!string.IsNullOrEmpty(itemFilter.Status)) query = query.Where(i => i.Status == itemFilter.Status);

            return query.ToList();
        }

        public List<Item> getChildItemsByParentItemUID(int ParentItemUID)
        {
            return database.Table<Item>().Where(i => i.ParentItemUID == ParentItemUID).ToList();
        }

        public int getCountChildItems(int ParentItemUID)
        {
            // Deleted children are not counted, and only direct children are, not grandchildren.
            return database.Table<Item>().Where(i => i.ParentItemUID == ParentItemUID && i.Status != "D").Count();
        }

        /// <summary>
        /// True when no other item of the owner that is not deleted has the asset number.
        /// </summary>
        public bool itemUniqueByAssetNumber(string AssetNumber, int LocationID, int OwnerClientUID, int? ItemUID)
        {
            // The argument is trimmed and upper-cased, while stored numbers are only upper-cased,
            // so ab12 with surrounding spaces matches a stored AB12. A null ItemUID becomes 0 so
            // no row is excluded; passing an item's own uid keeps it from counting against itself.
            return database.ExecuteScalar<int>("SELECT COUNT(*) FROM Item WHERE upper(AssetNumber) = ? AND OwnerClientUID = ? AND Status <> 'D' AND ItemUID <> ?",
                AssetNumber.Trim().ToUpper(), OwnerClientUID, ItemUID ?? 0) == 0;
        }

        public List<int> updateChildItemsStatus(int ParentItemUID, string NewStatus)
        {
            // Only direct children that are not deleted and not already at the new status are
            // picked, so the returned ids are exactly the rows changed; each of them is flagged
            // for upload.
            List<int> children = database.QueryScalars<int>("SELECT ItemUID FROM Item WHERE ParentItemUID = ? AND Status <> 'D' AND Status <> ?", ParentItemUID, NewStatus);
            Execute("UPDATE Item SET Status = ?, RequiresUpload = 1 WHERE ItemUID IN " + InList(children), NewStatus);
            return children;
        }

        public List<int> updateChildItemsLocations(int ParentItemUID, int NewLocationID)
        {
            // Same pattern for location: children that are deleted or already at the new location
            // are skipped, and the ids of the changed rows are returned.
            List<int> children = database.QueryScalars<int>("SELECT ItemUID FROM Item WHERE ParentItemUID = ? AND Status <> 'D' AND LocationID <> ?", ParentItemUID, NewLocationID);
            Execute("UPDATE Item SET LocationID = ?, RequiresUpload = 1 WHERE ItemUID IN " + InList(children), NewLocationID);
            return children;
        }

        public void DeleteItem(int ItemUID)
        {
            Execute("DELETE FROM Item WHERE ItemUID = ?", ItemUID);
        }

        public int CountItemsForUpload()
        {
            // Counts flagged items whatever their id, negative or positive.
            return database.Table<Item>().Where(i => i.RequiresUpload).Count();
        }

        public List<Item> GetItemsNewForUpload()
        {
            // Selected by negative id alone, not by the flag, and ordered -1, -2, -3 and so on.
            return database.Table<Item>().Where(i => i.ItemUID < 0).OrderByDescending(i => i.ItemUID).ToList();
        }

        public List<Item> GetItemUpdatesForUpload()
        {
            // Items with a positive id and local changes; negative ones come from
            // GetItemsNewForUpload instead.
            return database.Table<Item>().Where(i => i.RequiresUpload && i.ItemUID > 0).ToList();
        }

        public void UpdateItemsRequiresUpload(List<int> ItemUIDs)
        {
            Execute("UPDATE Item SET RequiresUpload = 0 WHERE ItemUID IN " + InList(ItemUIDs));
        }

        /// <summary>
        /// Gives a new item the id the web service assigned, in the item and every row that refers to it.
        /// </summary>
        public bool UpdateNewItemUID(int oldItemUID, int newItemUID)
        {
            // Under locker and in one transaction, so the rename and every reference change are
            // committed together.
            lock (locker)
            {
                database.RunInTransaction(() =>
                {
                    // If the new uid already has a row, the local copy is removed so the rename
                    // cannot collide on the key; the references below are repointed either way.
                    database.Execute("DELETE FROM Item WHERE ItemUID = ? AND EXISTS (SELECT 1 FROM Item WHERE ItemUID = ?)", oldItemUID, newItemUID);
                    database.Execute("UPDATE Item SET ItemUID = ?, RequiresUpload = 0 WHERE ItemUID = ?", newItemUID, oldItemUID);
                    // Child items are repointed too, so parent links survive the rename.
                    database.Execute("UPDATE Item SET ParentItemUID = ? WHERE ParentItemUID = ?", newItemUID, oldItemUID);
                    // The table names are fixed here, so a new table holding ItemUID has to be
                    // added to this list or its rows keep the old uid.
                    foreach (string table in new string[] { "ChipsOnItem", "ChipOnItemHistory", "ItemAttribute", "ItemAttributeHistory", "ItemFile", "ItemHistory", "OpResult", "OperationOnItems" })
                    {
                        database.Execute("UPDATE " + table + " SET ItemUID = ? WHERE ItemUID = ?", newItemUID, oldItemUID);
                    }
                });
            }

            // True when an item with the new uid exists afterwards, including when the old uid
            // never existed.
            return GetItemByItemUID(newItemUID) != null;
        }

        /// <summary>
        /// Items that no longer belong to the logged client or a customer selected for sync and have nothing to upload.
        /// </summary>
        public List<int> getItemUidsToCleanUp(int ClientUID)
        {
            // Example: with logged client 7 and customer 9 selected and active, items owned by 7
            // or 9 stay. An item owned by 11 is returned unless it is flagged for upload or has a
            // negative uid.
            return database.QueryScalars<int>("SELECT ItemUID FROM Item WHERE RequiresUpload = 0 AND ItemUID > 0 AND OwnerClientUID <> ? " +
                "AND OwnerClientUID NOT IN (SELECT CustomersClientUID FROM ClientsCustomer WHERE SelectedForDataSync = 1 AND Status = 'A')", ClientUID);
        }

        public void cleanUpItems(List<int> ItemUIDs)
        {
            // Deletes the items whatever their flags; pending items are kept out only by the
            // filter in getItemUidsToCleanUp.
            Execute("DELETE FROM Item WHERE ItemUID IN " + InList(ItemUIDs));
        }

        public void cleanUpItemsFiles(List<int> ItemUIDs)
        {
            // This and the following satellite cleanups keep rows still flagged for upload, even
            // when their item is removed.
            Execute("DELETE FROM ItemFile WHERE RequiresUpload = 0 AND ItemUID IN " + InList(ItemUIDs));
        }

        public void cleanUpChipsOnItems(List<int> ItemUIDs)
        {
            Execute("DELETE FROM ChipsOnItem WHERE RequiresUpload = 0 AND ItemUID IN " + InList(ItemUIDs));
        }

        public void cleanUpItemsAttributes(List<int> ItemUIDs)
        {
            Execute("DELETE FROM ItemAttribute WHERE RequiresUpload = 0 AND ItemUID IN " + InList(ItemUIDs));
        }

        public void cleanUpOpResults(List<int> ItemUIDs)
        {
            // Subquery text shared by the first two deletes: the op results of these items that
            // have nothing to upload.
            string opResults = "(SELECT OpResultsGUID FROM OpResult WHERE RequiresUpload = 0 AND ItemUID IN " + InList(ItemUIDs) + ")";
            // Details and files go first because they are found through OpResult rows; deleting
            // OpResult first would leave the subquery empty and the details behind.
            Execute("DELETE FROM OpResultDetail WHERE OpResultsGUID IN " + opResults);
            Execute("DELETE FROM OpResultFile WHERE OpResultsGUID IN " + opResults);
            Execute("DELETE FROM OpResult WHERE RequiresUpload = 0 AND ItemUID IN " + InList(ItemUIDs));
        }

        #endregion

        #region Item history

        public List<ItemHistory> GetItemHistories()
        {
            return database.Table<ItemHistory>().ToList();
        }

        public List<ItemHistory> GetItemHistories(int ItemUID)
        {
            return database.Table<ItemHistory>().Where(h => h.ItemUID == ItemUID).ToList();
        }

        public int GetItemHistoryCount()
        {
            return database.Table<ItemHistory>().Count();
        }

        public int GetItemHistoryCountByItemUID(int ItemUID)
        {
            return database.Table<ItemHistory>().Where(h => h.ItemUID == ItemUID).Count();
        }

        public int CountItemHistoryForUpload()
        {
            // Every history row counts as pending upload; this table has no per-row flag here.
            return GetItemHistoryCount();
        }

        public void DeleteItemsHistory()
        {
            // Empties the whole table, not just the rows of one item.
            ClearTable<ItemHistory>();
        }

        #endregion

        #region Chips on items

        public ChipsOnItem GetChipsOnItemByChipsOnItemsID(int ChipsOnItemsID)
        {
            return database.Find<ChipsOnItem>(ChipsOnItemsID);
        }

        public List<ChipsOnItem> GetChipsOnItems()
        {
            return database.Table<ChipsOnItem>().ToList();
        }

        public List<ChipsOnItem> GetChipsOnItemByChipID(string ChipID)
        {
            string chipID = ChipID.ToUpper();
            // Ignores case by upper-casing both sides; unlike GetItemByChipID, inactive links are
            // returned too.
            return database.Table<ChipsOnItem>().Where(c => c.ChipID.ToUpper() == chipID).ToList();
        }

        public List<ChipsOnItem> GetChipsOnItemsByItemUID(int ItemUID)
        {
            return database.Table<ChipsOnItem>().Where(c => c.ItemUID == ItemUID).ToList();
        }

        public List<ChipsOnItem> GetChipsOnItemsForUpload()
        {
            return database.Table<ChipsOnItem>().Where(c => c.RequiresUpload).ToList();
        }

        public int CountChipsOnItemsForUpload()
        {
            return database.Table<ChipsOnItem>().Where(c => c.RequiresUpload).Count();
        }

        public void DeleteChipsOnItemsByItemUID(int ItemUID)
        {
            Execute("DELETE FROM ChipsOnItem WHERE ItemUID = ?", ItemUID);
        }

        public void DeleteChipsOnItemsWithNegativeID()
        {
            // Removes only links with negative ids and leaves numbered ones.
            Execute("DELETE FROM ChipsOnItem WHERE ChipsOnItemsID < 0");
        }

        public void UpdateChipsOnItemsToUploaded()
        {
            // Clears the flag on every chip link; the overload below limits this to the listed
            // ids.
            Execute("UPDATE ChipsOnItem SET RequiresUpload = 0");
        }

        public void UpdateChipsOnItemsToUploaded(List<int> ChipsOnItemsIDs)
        {
            Execute("UPDATE ChipsOnItem SET RequiresUpload = 0 WHERE ChipsOnItemsID IN " + InList(ChipsOnItemsIDs));
        }

        #endregion

        #region Chip on item history

        public List<ChipOnItemHistory> GetChipOnItemHistories()
        {
            return database.Table<ChipOnItemHistory>().ToList();
        }

        public List<ChipOnItemHistory> GetChipOnItemHistories(int ItemUID)
        {
            return database.Table<ChipOnItemHistory>().Where(h => h.ItemUID == ItemUID).ToList();
        }

        public ChipOnItemHistory GetChipOnItemHistoryByChipOnItemHistoryID(int ChipsOnItemsUID)
        {
            return database.Find<ChipOnItemHistory>(ChipsOnItemsUID);
        }

        /// <summary>
        /// Histories of chips the web service already knows (positive ids).
        /// </summary>
        public List<ChipOnItemHistory> GetChipOnItemHistoriesForUpload()
        {
            // Rows with a zero or negative link id wait until UpdateChipOnItemHistoryWithNewIDs
            // gives them a positive one.
            return database.Table<ChipOnItemHistory>().Where(h => h.ChipsOnItemsUID > 0).ToList();
        }

        public int CountChipsOnItemsHistoryForUpload()
        {
            return database.Table<ChipOnItemHistory>().Where(h => h.ChipsOnItemsUID > 0).Count();
        }

        public void DeleteChipsOnItemsHistory()
        {
            // Deletes only the rows counted for upload above; rows still waiting on a link id
            // stay.
            Execute("DELETE FROM ChipOnItemHistory WHERE ChipsOnItemsUID > 0");
        }

        public void DeleteOldChipsOnItemsHistories()
        {
            // Drops history rows whose link id matches no ChipsOnItem row, whatever the sign of
            // that id.
            Execute("DELETE FROM ChipOnItemHistory WHERE ChipsOnItemsUID NOT IN (SELECT ChipsOnItemsID FROM ChipsOnItem)");
        }

        public void UpdateChipOnItemHistoryWithNewIDs(int ChipsOnItemsID, int ItemUID, string ChipID)
        {
            // With OR REPLACE, if the new id breaks a unique or primary key constraint, the
            // conflicting existing row is deleted and this one is kept.
            Execute("UPDATE OR REPLACE ChipOnItemHistory SET ChipsOnItemsUID = ? WHERE ItemUID = ? AND ChipID = ?", ChipsOnItemsID, ItemUID, ChipID);
        }

        #endregion

        #region Item attributes

        public ItemAttribute GetItemAttributeByItemAttributeID(int ItemsAttributesID)
        {
            return database.Find<ItemAttribute>(ItemsAttributesID);
        }

        public ItemAttribute GetItemAttribute(int ItemUID, int AttributeID)
        {
            // First match if the item has the attribute more than once.
            return database.Table<ItemAttribute>().Where(a => a.ItemUID == ItemUID && a.AttributeID == AttributeID).FirstOrDefault();
        }

        public List<ItemAttribute> GetItemAttributes()
        {
            return database.Table<ItemAttribute>().ToList();
        }

        public List<ItemAttribute> GetItemAttributesByItemUID(int ItemUID)
        {
            return database.Table<ItemAttribute>().Where(a => a.ItemUID == ItemUID).ToList();
        }

        public List<ItemAttribute> GetItemAttributesForUpload()
        {
            return database.Table<ItemAttribute>().Where(a => a.RequiresUpload).ToList();
        }

        public int CountItemAttributesForUpload()
        {
            return database.Table<ItemAttribute>().Where(a => a.RequiresUpload).Count();
        }

        public void DeleteItemAttributes(string ItemsAttributesIDs)
        {
            if (!string.IsNullOrEmpty(ItemsAttributesIDs))
            {
                // Comma-separated integers as in hideCategories; an empty piece or a non-number
                // throws before anything is deleted.
                Execute("DELETE FROM ItemAttribute WHERE ItemsAttributesID IN " + InList(ItemsAttributesIDs.Split(',').Select(int.Parse)));
            }
        }

        public List<ItemAttributeHistory> GetItemAttributeHistories()
        {
            return database.Table<ItemAttributeHistory>().ToList();
        }

        public List<ItemAttributeHistory> GetItemAttributeHistories(int ItemUID)
        {
            return database.Table<ItemAttributeHistory>().Where(h => h.ItemUID == ItemUID).ToList();
        }

        public int CountItemAttributeHistoriesByItemAttributeID(int ItemsAttributesID)
        {
            return database.Table<ItemAttributeHistory>().Where(h => h.ItemsAttributesID == ItemsAttributesID).Count();
        }

        public int CountItemAttributeHistoryForUpload()
        {
            // Counts every history row, as item history does.
            return database.Table<ItemAttributeHistory>().Count();
        }

        public void DeleteItemAttributeHistory()
        {
            ClearTable<ItemAttributeHistory>();
        }

        #endregion

        #region Item files and files

        public ItemFile GetItemFileByItemFileID(int ItemsFilesID)
        {
            return database.Find<ItemFile>(ItemsFilesID);
        }

        public List<ItemFile> GetItemFileByFileGUID(string FileGUID)
        {
            return database.Table<ItemFile>().Where(f => f.FileGUID == FileGUID).ToList();
        }

        public List<ItemFile> GetItemFileByItemUID(int ItemUID)
        {
            return database.Table<ItemFile>().Where(f => f.ItemUID == ItemUID).ToList();
        }

        public List<ItemFile> GetItemFiles()
        {
            return database.Table<ItemFile>().ToList();
        }

        public List<ItemFile> GetItemFiles(int ItemUID)
        {
            return GetItemFileByItemUID(ItemUID);
        }

        public List<ItemFile> getItemFilesForUpload()
        {
            return database.Table<ItemFile>().Where(f => f.RequiresUpload).ToList();
        }

        public int CountItemFilesForUpload()
        {
            return database.Table<ItemFile>().Where(f => f.RequiresUpload).Count();
        }

        public int DeleteItemFile(int ItemsFilesID)
        {
            // Returns the number of rows deleted, which is 0 when the id is unknown.
            return Execute("DELETE FROM ItemFile WHERE ItemsFilesID = ?", ItemsFilesID);
        }

        public Core.BL.File GetFileByFileGUID(string FileGUID)
        {
            return database.Find<Core.BL.File>(FileGUID);
        }

        public List<Core.BL.File> GetFiles()
        {
            return database.Table<Core.BL.File>().ToList();
        }

        public List<Core.BL.File> GetFilesForUpload()
        {
            return database.Table<Core.BL.File>().Where(f => f.RequiresUpload).ToList();
        }

        public List<Core.BL.File> GetFilesToUpload()
        {
            return GetFilesForUpload();
        }

        public List<Core.BL.File> GetFilesWhereFileIsAssetDiagram()
        {
            // DISTINCT because one file can be linked as a diagram to several items; both the link
            // and the file have to be active.
            return database.Query<Core.BL.File>("SELECT DISTINCT File.* FROM File INNER JOIN ItemFile ON ItemFile.FileGUID = File.FileGUID " +
                "WHERE ItemFile.AttachmentType = 'ASSETDIAGRAM' AND ItemFile.Status = 'A' AND File.Status = 'A'");
        }

        public void DeleteFile(string FileGUID)
        {
            // Removes only the File row; ItemFile links to the GUID are left in place.
            Execute("DELETE FROM File WHERE FileGUID = ?", FileGUID);
        }

        #endregion
    }
}
