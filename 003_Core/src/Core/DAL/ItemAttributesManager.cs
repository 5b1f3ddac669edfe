/*
 * Saves, updates, soft-deletes and reads item attribute rows in the shared Database, and finds
 * which of an item's attributes may be edited during operation. The saving methods stamp the
 * configured ReaderID, set a null Status to "A" and set RequiresUpload; a brand-new attribute gets
 * a negative ID from GetNewNegativeID. After an existing attribute is written,
 * ItemAttributeHistoryManager.CreateNewHistory is called once with recordOriginal true if the
 * attribute has no history, then again to log the changed fields. GetEditDuringOperationAttributes
 * walks up the category parent chain to collect the attribute IDs flagged EditDuringOperation.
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
    public class ItemAttributesManager
    {
        private Database db;

        public int Count { get { return db.ItemAttributeCount; } }

        // Constructors
        public ItemAttributesManager(Database database)
        {
            db = database;
        }

        /// <summary>
        /// Collects AttributeIDs from view rows flagged EditDuringOperation for the category and
        /// for each ancestor reached through ParentID. An attribute flagged on several levels
        /// appears more than once. Example: category 5 has parent 3, and 3 has parent 0; rows for 5
        /// are read first, then rows for 3, and the loop stops at 0.
        /// </summary>
        private async Task<List<int>> GetCollectionOfAttributeIDsThatAreEditDuringOperation(int CategoryID)
        {
            List<int> AttributeIDCollection = new List<int>();
            List<vw_ClientCategoryAttributes> myCategoryAttributes = await Task.Factory.StartNew(() => db.GetClientCategoryAttributesFromView().Where(x => x.EditDuringOperation == true && x.CategoryID == CategoryID).ToList());

            List<vw_ClientCategoryAttributes> checkingCategoryAttributes = new List<vw_ClientCategoryAttributes>();

            // If the category has no parent, or isn't found (FirstOrDefault yields null), -99
            // stays and the loop exits at once because it is not positive.
            int? myParentID = -99;

            int count = 0;

            int? parentID = db.GetCategories().Where(x => x.CategoryID == CategoryID).Select(x => x.ParentID).FirstOrDefault();

            if (parentID != null)
            {
                myParentID = parentID;
            }

            // Ends on a null or non-positive parent, or after 1000 passes, which bounds a parent
            // chain that loops back on itself.
            while (true)
            {
                // Make sure we haven't gone into a potetnially infinte loop or null
                if (myParentID == null || myParentID <= 0)
                    break;

                checkingCategoryAttributes.Clear();
                // The lambda reads myParentID when the task runs; awaiting it before the next
                // reassignment keeps the filter on the current level.
                checkingCategoryAttributes = await Task.Factory.StartNew(() => db.GetClientCategoryAttributesFromView().Where(x => x.EditDuringOperation == true && x.CategoryID == myParentID).ToList());

                if (checkingCategoryAttributes != null && checkingCategoryAttributes.Count > 0)
                    myCategoryAttributes.AddRange(checkingCategoryAttributes);

                count++;

                if (count > 999)
                    break;

                // Get parentID
                myParentID = db.GetCategories().Where(x => x.CategoryID == myParentID).Select(x => x.ParentID).FirstOrDefault();
            }

            foreach (vw_ClientCategoryAttributes myVw in myCategoryAttributes)
            {
                AttributeIDCollection.Add(myVw.AttributeID);
            }

            return AttributeIDCollection;
        }

        /// <summary>
        /// Returns the item's attributes whose AttributeID was collected for the item's
        /// ItemSubCategoryUID and its ancestors. The first count covers every category, so work
        /// stops early with an empty list when no view row is flagged at all or the item has no
        /// attributes.
        /// </summary>
        public async Task<List<ItemAttribute>> GetEditDuringOperationAttributes(int ItemUID)
        {
            List<ItemAttribute> retItemsAttributes = new List<ItemAttribute>();
            int clientCategoryAttributesCount = await Task.Factory.StartNew(() => db.GetClientCategoryAttributesFromView().Where(x => x.EditDuringOperation == true).Count());
            if (clientCategoryAttributesCount > 0)
            {
                List<ItemAttribute> myItemAttributes = await Task.Factory.StartNew(() => db.GetItemAttributesByItemUID(ItemUID));

                if (myItemAttributes != null && myItemAttributes.Count > 0)
                {
                    // We need to gather the CategoryID from Item
                    Item myItem = this.db.GetItemByItemUID(ItemUID);

                    List<int> AttributeIDCollection = new List<int>();

                    AttributeIDCollection = await GetCollectionOfAttributeIDsThatAreEditDuringOperation(myItem.ItemSubCategoryUID);

                    foreach (ItemAttribute myItemAttribute in myItemAttributes)
                    {
                        if (AttributeIDCollection.Contains(myItemAttribute.AttributeID))
                        {
                            retItemsAttributes.Add(myItemAttribute);
                        }
                    }
                }
            }
            return retItemsAttributes;
        }

        /// <summary>
        /// Returns 0 when GetNewNegativeID throws, so 0 means no ID was obtained.
        /// </summary>
        public int GetNewNegativeItemAttributeID()
        {
            int negativeID = 0;

            try
            {
                negativeID = this.db.GetNewNegativeID("ItemAttribute", "ItemsAttributesID");
            }
            catch (Exception)
            {
                // Do not care!
            }
            return negativeID;
        }

        /// <summary>
        /// Looks for the stored row by ItemsAttributesID first, then by ItemUID and AttributeID; a
        /// match on the pair copies the stored ID onto the incoming object. With no match, the
        /// attribute gets a negative ID and no history is written. Exceptions are rethrown to the
        /// caller.
        /// </summary>
        public async Task<int> SaveItemAttribute(ItemAttribute itemAttribute)
        {
            int affectedRows = 0;
            try
            {
                // It's an editted item, get Original
                //by attribute ID - by item UID
                bool historyRequired = true;
                ItemAttribute originalItemAttribute = this.db.GetItemAttributeByItemAttributeID(itemAttribute.ItemsAttributesID);

                if (originalItemAttribute == null)
                {
                    originalItemAttribute = await GetItemAttribute(itemAttribute.ItemUID, itemAttribute.AttributeID);

                    // OK, completely new
                    if (originalItemAttribute == null)
                    {
                        historyRequired = false;
                        itemAttribute.ItemsAttributesID = this.GetNewNegativeItemAttributeID();
                    }
                    else
                        itemAttribute.ItemsAttributesID = originalItemAttribute.ItemsAttributesID;
                }

                // Get ReaderID
                Config retrievedConfig = this.db.GetConfigurationData();
                itemAttribute.ReaderID = retrievedConfig.ReaderID;

                //Change History
                if (itemAttribute.Status == null)
                    itemAttribute.Status = "A";

                itemAttribute.RequiresUpload = true;

                // Save the record
                affectedRows = this.db.SaveRow(itemAttribute);

                // History needs both a single-row save and an existing original. Both calls
                // compare against the same original: the first snapshots it as a FirstRecord, the
                // second logs the differences.
                if (affectedRows == 1 && historyRequired)
                {
                    ItemAttributeHistoryManager ItemAttributeHistoryMgr = new ItemAttributeHistoryManager(db);
                    if (this.db.CountItemAttributeHistoriesByItemAttributeID(itemAttribute.ItemsAttributesID) == 0)
                    {
                        ItemAttributeHistoryMgr.CreateNewHistory(itemAttribute, originalItemAttribute, retrievedConfig.ReaderID, true);
                    }
                    ItemAttributeHistoryMgr.CreateNewHistory(itemAttribute, originalItemAttribute, retrievedConfig.ReaderID);
                }
            }

            catch (Exception ex)
            {
                throw ex;
            }

            return affectedRows;
        }

        /// <summary>
        /// Unlike SaveItemAttribute, this neither searches by ItemUID and AttributeID nor assigns
        /// an ID. The original is read by ItemsAttributesID before SaveRow so it holds the values
        /// stored before this write; history is skipped when none is found.
        /// </summary>
        internal int UpdateItemAttribute(ItemAttribute itemAttribute)
        {
            int affectedRows = 0;
            try
            {
                // Get ReaderID
                Config retrievedConfig = this.db.GetConfigurationData();
                itemAttribute.ReaderID = retrievedConfig.ReaderID;

                // Change History
                if (itemAttribute.Status == null)
                    itemAttribute.Status = "A";

                itemAttribute.RequiresUpload = true;

                // Get Existing

                ItemAttribute originalItemAttribute = this.db.GetItemAttributeByItemAttributeID(itemAttribute.ItemsAttributesID);

                // Save the record
                affectedRows = this.db.SaveRow(itemAttribute);

                if (affectedRows == 1 && originalItemAttribute != null)
                {
                    ItemAttributeHistoryManager ItemAttributeHistoryMgr = new ItemAttributeHistoryManager(db);
                    if (this.db.CountItemAttributeHistoriesByItemAttributeID(itemAttribute.ItemsAttributesID) == 0)
                    {
                        ItemAttributeHistoryMgr.CreateNewHistory(itemAttribute, originalItemAttribute, retrievedConfig.ReaderID, true);
                    }
                    ItemAttributeHistoryMgr.CreateNewHistory(itemAttribute, originalItemAttribute, retrievedConfig.ReaderID);
                }

            }

            catch (Exception ex)
            {
                throw ex;
            }


            return affectedRows;
        }


        /// <summary>
        /// Histories are built before SaveRows so the incoming records are compared with the stored
        /// ones; an empty sequence skips history. Originals are loaded only for the first record's
        /// ItemUID, so records for other items find no match.
        /// </summary>
        public Task<int> SaveItemAttributesAllAsync(IEnumerable<ItemAttribute> itemAttributeRecords)
        {
            Task<int> t = Task.Factory.StartNew(() =>
            {
                if (itemAttributeRecords.FirstOrDefault() != null)
                {
                    this.CreateHistories(itemAttributeRecords);
                }
                return db.SaveRows<ItemAttribute>(itemAttributeRecords);
            });


            return t;
        }

        /// <summary>
        /// Matches each incoming record to a stored attribute of the first record's item by
        /// AttributeID; records without a match get no history and keep their own ID.
        /// </summary>
        private void CreateHistories(IEnumerable<ItemAttribute> itemAttributeRecords)
        {
            // Get original ItemAttributes
            List<ItemAttribute> originalItemAttribute = db.GetItemAttributesByItemUID(itemAttributeRecords.FirstOrDefault().ItemUID);

            Config retrievedConfig = db.GetConfigurationData();

            Employee loggedInEmployee = this.db.GetEmployeeByName(retrievedConfig.LastLoggedUserName);

            foreach (ItemAttribute itemAttribute in itemAttributeRecords)
            {
                ItemAttribute orig = originalItemAttribute.Where(x => x.AttributeID == itemAttribute.AttributeID).FirstOrDefault();
                if (orig != null)
                {
                    // Copies the stored row's ID onto the incoming record, which then carries it
                    // into the SaveRows call that follows.
                    itemAttribute.ItemsAttributesID = orig.ItemsAttributesID;
                    ItemAttributeHistoryManager ItemAttributeHistoryMgr = new ItemAttributeHistoryManager(db);
                    // See if there is any hitory already
                    if (this.db.CountItemAttributeHistoriesByItemAttributeID(orig.ItemsAttributesID) == 0)
                    {
                        ItemAttributeHistoryMgr.CreateNewHistory(itemAttribute, orig, retrievedConfig.ReaderID, true);
                    }

                    ItemAttributeHistoryMgr.CreateNewHistory(itemAttribute, orig, retrievedConfig.ReaderID);
                }
            }
        }

        /// <summary>
        /// Soft delete: the row is kept with Status "D" and flagged for upload. If the lookup
        /// returns null, setting Status throws, the exception is swallowed, and 0 is returned.
        /// </summary>
        public int DeleteItemAttribute(int ItemAttributeID)
        {
            int affectedRows = 0;
            try
            {
                ItemAttribute itemAttribute = GetItemAttributeByItemAttributeID(ItemAttributeID);
                itemAttribute.Status = "D";
                itemAttribute.RequiresUpload = true;
                affectedRows = this.db.SaveRow(itemAttribute);
            }
            catch (Exception)
            {
                // Do not care!
            }

            // Return 0 for fail or 1 for success
            return affectedRows;
        }

        public ItemAttribute GetItemAttributeByItemAttributeID(int ItemAttributeID)
        {
            return this.db.GetItemAttributeByItemAttributeID(ItemAttributeID);
        }

        public Task<List<ItemAttribute>> GetItemAttributesByItemUIDAsync(int ItemUID)
        {
            Task<List<ItemAttribute>> t = Task.Factory.StartNew(() => db.GetItemAttributesByItemUID(ItemUID));
            return t;
        }
        public Task<List<ItemAttribute>> GetItemAttributesAsync()
        {
            Task<List<ItemAttribute>> t = Task.Factory.StartNew(() => db.GetItemAttributes());
            return t;
        }

        /// <summary>
        /// SaveItemAttribute awaits this to find a stored row by item and attribute when the ID
        /// lookup fails.
        /// </summary>
        public Task<ItemAttribute> GetItemAttribute(int ItemUID, int AttributeID)
        {
            Task<ItemAttribute> t = Task.Factory.StartNew(() => db.GetItemAttribute(ItemUID, AttributeID));
            return t;
        }
    }
}
