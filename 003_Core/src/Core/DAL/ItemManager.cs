/*
 * Wraps one Database with item operations: lookups by UID or chip ID, saves of new and existing
 * items with their chip rows, status and GPS updates, access checks, validation, and filtered or
 * child-item queries. SaveItem is the main write path. It looks up the stored item and hands
 * unknown UIDs to SaveNewItem. Otherwise it adjusts the out-of-service date, flags the row for
 * upload, writes history for the last logged employee, and reconciles chip rows through
 * ChipsOnItemsManager. Several methods read the configuration's last logged client, user and
 * reader to decide ownership and authorship. Helper managers are created per call on the same
 * database.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    /// <summary>
    /// Holds no state besides the database, so two instances over the same Database read and write
    /// the same rows.
    /// </summary>
    public class ItemManager
    {
        /// <summary>
        /// Set once by the constructor and handed to every helper manager this class creates, so
        /// all work goes through one database.
        /// </summary>
        private Database db;


        /// <summary>
        /// Reads the database's ItemCount property on each access, while CountItems calls the
        /// database's CountItems method instead.
        /// </summary>
        public int Count { get { return db.ItemCount; } }
        public ItemManager(Database database)
        {
            db = database;
        }

        /// <summary>
        /// Returns only the Item row for a chip. Unlike GetItemByChipID, it builds no CompleteItem
        /// and drops no deleted chip rows here.
        /// </summary>
        public Item GetSimpleItemByChipID (string chipID)
        {
            return db.GetItemByChipID(chipID);
        }
        public List<int> updateChildAssetsStatus (int ParentItemUID, string NewStatus)
        {
            return db.updateChildItemsStatus(ParentItemUID, NewStatus);
        }
        public List<int> updateChildAssetsLocation (int ParentItemUID, int NewLocationID)
        {
            return db.updateChildItemsLocations(ParentItemUID, NewLocationID);
        }

        public int CountItems()
        {
            return db.CountItems();
        }

        /// <summary>
        /// Sets a flag when the item's owner is the last logged client, or when the owner has at
        /// least one client-customer row, then returns the negation of that flag. Example: the
        /// owner equals LastLoggedClientUID, so the flag is true and the result is false. The owner
        /// differs and no customer rows exist, so the result is true.
        /// </summary>
        public bool isCasAsset(int itemUID)
        {
            // If no item is found, reading item.OwnerClientUID raises a NullReferenceException.
            // The catch below swallows it, so the flag stays false and the method returns true.
            bool isCasAsset = false;
            try
            {
                Config config = db.GetConfigurationData();
                Item item = db.GetItemByItemUID(itemUID);

                //check if asset belongs to client -> no
                if (item.OwnerClientUID != config.LastLoggedClientUID)
                {
                    //check if asset belongs to one of cliens cutomers -> yes
                    List<ClientsCustomer> clientCustomers = db.GetClientsCustomerByCustomerID(item.OwnerClientUID);
                    // A null list and an empty list are treated alike: no customer relation, and
                    // the flag is left unchanged.
                    if (clientCustomers != null && clientCustomers.Count > 0)
                    {
                        isCasAsset = true;
                    }
                }
                else
                {
                    isCasAsset = true;
                }
            }
            catch (NullReferenceException) { }

            return !isCasAsset;
        }

        /// <summary>
        /// Starts false, and any of four independent checks can set it true. No check resets it, so
        /// together they act as an OR. Example: an item owned by the logged client, with no
        /// assigned employee, whose subcategory exists locally, returns true through the category
        /// check alone.
        /// </summary>
        public bool isEditable(int itemUID)
        {
            bool isEditable = false;
            // A NullReferenceException, as from a missing item, is swallowed and the flag's value
            // at that moment is returned. For a missing item that value is false.
            try
            {
                Config config = db.GetConfigurationData();
                Item item = db.GetItemByItemUID(itemUID);

                //check if asset belongs to client -> no
                if (item.OwnerClientUID != config.LastLoggedClientUID)
                {
                    //check if asset belongs to one of cliens cutomers -> yes
                    List<ClientsCustomer> clientCustomers = db.GetClientsCustomerByCustomerID(item.OwnerClientUID);
                    if (clientCustomers != null && clientCustomers.Count > 0)
                    {
                        isEditable = true;
                    }
                }

                //check if asset is assigned to employee of the client -> yes
                if(item.AssignedToEmployeeID.HasValue && db.GetEmployeeByEmployeeID(item.AssignedToEmployeeID.Value)!=null)
                {
                    // Both conditions are needed: an assigned employee ID with no local employee
                    // row leaves the flag as it was.
                    isEditable = true;
                }

                //check if asset category exists on device = es
                if (db.GetCategoryByCategoryID(item.ItemSubCategoryUID)!=null)
                {
                    // The category and location lookups run even after an earlier check has set
                    // the flag, so every lookup is performed on each call unless an exception
                    // stops it.
                    isEditable = true;
                }

                //check if asset location exists on device = es
                if (db.GetLocationByLocationID(item.LocationID) != null)
                {
                    isEditable = true;
                }
            }
            catch (NullReferenceException) { }

            return isEditable;
        }

        /// <summary>
        /// Expects a row in the client-items view for ItemUID. A null result raises
        /// NullReferenceException on the next line.
        /// </summary>
        public bool IsInParentChildRelationship (int ItemUID)
        {
            vw_ClientsItems clientItem = db.GetClientsItemFromViewByItemUID(ItemUID);

            // True when the item has a parent, or when it is itself a parent, as reported by the
            // view's HasChildren column.
            return clientItem.ParentItemUID.HasValue || clientItem.HasChildren;
        }



        /// <summary>
        /// Requests a new ID for the Item table's ItemUID column from the database. SaveNewItem
        /// calls this whenever an item arrives with ItemUID 0.
        /// </summary>
        public int GetNewNegativeItemUID()
        {
            int newNegativeItemUID = 0;

            try
            {
                newNegativeItemUID = db.GetNewNegativeID("Item", "ItemUID");
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return newNegativeItemUID;
        }




        /// <summary>
        /// For an unknown item the result is whatever SaveNewItem returns: the ItemUID, or 0 when
        /// no logged employee is found. For an existing item the result is SaveRow's row count.
        /// Callers get different kinds of numbers depending on the path taken.
        /// </summary>
        public async Task<int> SaveItem(CompleteItem completeItem)
        {
            int saveItemComplete = 0;
            
            Item item = completeItem.Item;
            List<ChipsOnItem> theseChips = new List<ChipsOnItem>();
            theseChips = completeItem.ChipsOnItems;

            // The stored row is fetched before any change. It decides between insert and update
            // and serves as the original for history records.
            Item origItem = db.GetItemByItemUID(item.ItemUID);
            //if original item isn't found, we are saving a new item
            if (origItem == null)
            {
                saveItemComplete = SaveNewItem(completeItem);
            }
            else
            {
                if (origItem.Status != item.Status)
                {
                    switch (item.Status)
                    {
                        case ("A"):
                            {
                                item.OutOfServiceDate = null;
                                break;
                            }
                        case ("I"):
                        case ("S"):
                            {
                                item.OutOfServiceDate = DateTime.UtcNow;
                                break;
                            }
                        default: break;
                    }
                    
                }

                Config config = db.GetConfigurationData();
                // The employee comes from the config's last logged user name. When none matches,
                // the item is still saved, but no history is written.
                Employee thisEmployee = new EmployeesManager(db).GetEmployeeByUsername(config.LastLoggedUserName);
                 
                int rowsUpdated = 0;
                // Set the Requires Upload
                item.RequiresUpload = true;
                // Every update sets RequiresUpload before writing, even when no field changed.
                rowsUpdated = db.SaveRow(item);

                // History and chip reconciliation run only when exactly one row was updated. The
                // row count is still returned either way.
                if (rowsUpdated == 1)
                {
                    if (thisEmployee != null)
                    {
                        // An item with no history yet gets two records, the first created with the
                        // flag true and then the usual one with false. Example: the first edit of
                        // an item makes two CreateNewHistory calls, and later edits make one.
                        int itemHistoryCount = db.GetItemHistoryCountByItemUID(item.ItemUID);
                        ItemHistoryManager itemHistoryManager = new ItemHistoryManager(db);
                        if (itemHistoryCount == 0)
                        {
                            itemHistoryManager.CreateNewHistory(item, origItem, thisEmployee.EmployeeID, config.ReaderID, true);
                        }
                        itemHistoryManager.CreateNewHistory(item, origItem, thisEmployee.EmployeeID, config.ReaderID, false);
                    }

                    // For status D or S, incoming chips are marked D in memory before
                    // reconciliation, so the loops below see that status. The NOCHIPID placeholder
                    // keeps its own status.
                    if ((item.Status == "D" || item.Status == "S") && theseChips != null)
                    {
                        //let's also mark chip on item as deleted (except for "NOCHIPID")
                        
                        foreach (var thisChip in theseChips)
                        {
                            if(thisChip.ChipID!="NOCHIPID")
                                thisChip.Status = "D";
                        }
                    }




                    //ADD/UPDATE/DELETE CHIP RECORDS
                    ChipsOnItemsManager chipsOnItemsManager = new ChipsOnItemsManager(db);


                    // Stored chips are read after the item write but before any chip write, so
                    // they show the state prior to this save.
                    List<ChipsOnItem> oldChipsOnItems = await chipsOnItemsManager.GetChipsOnItemsByItemUIDAsync(item.ItemUID);

                    if (oldChipsOnItems != null && oldChipsOnItems.Count > 0)
                    {
                        if (theseChips != null && theseChips.Count > 0)
                        {
                            // Stored chips whose ChipID is absent from the incoming list are
                            // marked D and flagged for upload. Rows already D are skipped, so
                            // repeated saves don't rewrite them.
                            foreach (var thisChip in oldChipsOnItems)
                            {

                                //if old chip doesn't exist in the new chips list
                                if (theseChips.Exists(x => x.ChipID == thisChip.ChipID) == false)
                                {
                                    //if the chip isn't mark as deleted
                                    if (thisChip.Status != "D")
                                    {
                                        thisChip.Status = "D";
                                        thisChip.RequiresUpload = true;
                                        chipsOnItemsManager.SaveChipsOnItem(thisChip);
                                    }
                                }
                            }
                        }
                        else //if no new chips are being passed
                        {
                            // With no incoming chips, every stored chip is marked D and saved
                            // again, including rows that were already D.
                            foreach (var thisChip in oldChipsOnItems)
                            {
                                thisChip.Status = "D";
                                thisChip.RequiresUpload = true;
                                
                                    chipsOnItemsManager.SaveChipsOnItem(thisChip);
                                
                            }
                        }
                    }

                    if (theseChips != null && theseChips.Count > 0)
                    {
                        foreach (var thisChip in theseChips)
                        {
                            //if this chip doesnt exist on the item , add it
                            if (chipsOnItemsManager.ChipExistsOnItem(thisChip.ChipID, item.ItemUID,false)==false)
                            {
                                thisChip.ItemUID = item.ItemUID;
                                thisChip.Status = "A";
                                thisChip.RequiresUpload = true;
                                chipsOnItemsManager.SaveChipsOnItem(thisChip);

                            }
                            else //update chip
                            {
                                
                                // The stored row is looked up by ChipID alone. If nothing comes
                                // back, the incoming chip is not saved.
                                ChipsOnItem existingChip = chipsOnItemsManager.GetChipsOnItemByChipUID(thisChip.ChipID);

                                if (existingChip != null)
                                {
                                    //if chips are the same except status
                                    if(thisChip.ChipsOnItemsID == existingChip.ChipsOnItemsID)
                                    {
                                        if(thisChip.Status != existingChip.Status)
                                        {
                                            existingChip.Status = thisChip.Status;
                                            existingChip.RequiresUpload = true;
                                            chipsOnItemsManager.SaveChipsOnItem(existingChip);
                                        }
                                    }
                                    else //chips are different , save
                                    {
                                        // A different row ID under the same ChipID sets the stored
                                        // row to A when it isn't A already. The incoming chip's
                                        // status is not used on this path.
                                        if (existingChip.Status != "A")
                                        {
                                            existingChip.Status = "A";
                                            existingChip.RequiresUpload = true;
                                            chipsOnItemsManager.SaveChipsOnItem(existingChip);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    chipsOnItemsManager = null;
                }
                // The results of SaveChipsOnItem don't affect the value returned. Only the item
                // row count does.
                saveItemComplete = rowsUpdated;
            }

            return saveItemComplete;
        }






        /// <summary>
        /// Returns the new ItemUID, or 0 when no employee matches the last logged user name or when
        /// SaveRow does not report exactly one row. The four field checks throw before any database
        /// access.
        /// </summary>
        public int SaveNewItem (CompleteItem completeItem)
        {
            int saveNewItemComplete = 0;
            
            Item item = completeItem.Item;
            List<ChipsOnItem> theseChips = new List<ChipsOnItem>();
            theseChips = completeItem.ChipsOnItems;

            // Unlike BasicAssetValidation, which collects messages, these checks stop at the first
            // missing field. Description, subcategory, location and owner must all be set.
            if (String.IsNullOrEmpty(item.Description))
            {
                throw new Exception("Item Description empty");
            }
            if (item.ItemSubCategoryUID == 0)
            {
                throw new Exception("Item ItemSubCategoryUID not set");
            }
            if (item.LocationID==0)
            {
                throw new Exception("Item LocationID not set");
            }
            if (item.OwnerClientUID == 0)
            {
                throw new Exception("Item OwnerClientUID not set");
            }

            try
            {
                DateTime utcNow = DateTime.UtcNow;
                Config config = db.GetConfigurationData();

                Employee thisEmployee = new EmployeesManager(db).GetEmployeeByUsername(config.LastLoggedUserName);
                if (thisEmployee == null) { return 0; }
                // An ItemUID of 0 counts as unassigned and gets a new ID. Any nonzero UID supplied
                // by the caller is kept.
                if (item.ItemUID == 0) { item.ItemUID = GetNewNegativeItemUID(); }
                if (String.IsNullOrEmpty(item.CreatedByReaderID)) { item.CreatedByReaderID = config.ReaderID; }

                // Null and 0 both count as unset and are replaced by the logged employee's ID. Any
                // other creator ID is kept.
                if (!item.CreatedByEmployeeID.HasValue || (item.CreatedByEmployeeID.HasValue && item.CreatedByEmployeeID == 0)) { item.CreatedByEmployeeID = thisEmployee.EmployeeID; }

                // CreatedDate holds the UTC moment, while CreatedDateOffset stores the local
                // offset in "zzz" form (e.g. "+02:00") taken on the same device.
                item.CreatedDate = utcNow;
                
                item.RequiresUpload = true;

                item.CreatedDateOffset = DateTime.Now.ToString("zzz");
                // Any status passed in is overwritten, so every new item is stored as A.
                item.Status = "A";
                
                if (db.SaveRow(item) == 1)
                {
                    // The result is the ItemUID, not a row count as on SaveItem's update path.
                    saveNewItemComplete = item.ItemUID; //return value

                    
                    //ADD CHIP RECORDS
                    ChipsOnItemsManager chipsOnItemsManager = new ChipsOnItemsManager(db);

                    if (theseChips != null && theseChips.Count > 0)
                    {
                        foreach (var thisChip in theseChips)
                        {
                            // Incoming chips are attached to the new item and saved without
                            // changing their status.
                            thisChip.ItemUID = item.ItemUID;
                            chipsOnItemsManager.SaveChipsOnItem(thisChip);
                        }
                    }
                    else
                    {
                        // With no chips, a placeholder row with ChipID NOCHIPID is saved. SaveItem
                        // later exempts this row from being marked D.
                        ChipsOnItem noChip = new ChipsOnItem() { ItemUID = item.ItemUID, ChipID = "NOCHIPID" };
                        chipsOnItemsManager.SaveChipsOnItem(noChip);
                    }
                    
                }

            }
            catch (Exception exc)
            {
                throw exc;
            }
            return saveNewItemComplete;
        }



        /// <summary>
        /// Runs all checks and adds one line per failure to error, so one call reports every
        /// problem. It returns false if any check failed. The asset-number-required message assigns
        /// error, replacing any text passed in; the other messages append.
        /// </summary>
        public bool BasicAssetValidation(CompleteItem completeItem, ref String error)
        {
            bool isValid = true;
            try
            {
                ClientModuleManager cmanager = new ClientModuleManager(db);
                Config config = db.GetConfigurationData();

                if (String.IsNullOrEmpty(completeItem.Item.AssetNumber.Trim()))
                {
                    // A blank asset number (empty after Trim) is an error only when the client has
                    // the REQUIREASSETNUMBER module. The client UID goes through
                    // IC_Tools.GetIntValue with -1 as its default argument.
                    if (cmanager.HasModule(IC_Tools.GetIntValue(config.LastLoggedClientUID, -1), "REQUIREASSETNUMBER"))
                    {
                        error = "- Asset Number or Real ChipID is required." + Environment.NewLine;
                        isValid = false;
                    }
                }
                else
                {
                    // Because of the &&, the uniqueness query runs only when
                    // ALLOWDUPLICATEASSETNUMBERS is off. The item's own UID, location and owner
                    // are passed along with the number.
                    if (!cmanager.HasModule(IC_Tools.GetIntValue(config.LastLoggedClientUID, -1), "ALLOWDUPLICATEASSETNUMBERS") &&
                    !isUniqueAssetNumber(completeItem.Item.AssetNumber, completeItem.Item.LocationID, completeItem.Item.OwnerClientUID, completeItem.Item.ItemUID))
                    {
                        error = error + ("- " + String.Format("Asset # {0} is already in use. Please choose a different Asset #.", completeItem.Item.AssetNumber)) + Environment.NewLine;
                        isValid = false;
                    }
                }

                if (String.IsNullOrEmpty(completeItem.Item.Description.Trim()))
                {
                    error = error + ("- Description is required." + Environment.NewLine);
                    isValid = false;
                }

                if (completeItem.Item.OwnerClientUID == 0)
                {
                    error = error + ("- Owner is required." + Environment.NewLine);
                    isValid = false;
                }
                if (completeItem.Item.LocationID == 0)
                {
                    error = error + ("- Location is required." + Environment.NewLine);
                    isValid = false;
                }
                if (completeItem.Item.ItemSubCategoryUID == 0)
                {
                    error = error + "- Category is required.";
                    isValid = false;
                }
                // The four certification fields are required only when PeriodicCertRequired is
                // set. The inspection block below follows the same pattern.
                if (completeItem.Item.PeriodicCertRequired)
                {
                    if (String.IsNullOrEmpty(completeItem.Item.CertStatus))
                    {
                        error = error + ("- Cert. Status is required for periodic certifications."+Environment.NewLine);
                        isValid = false;
                    }
                    if (!completeItem.Item.CertInterval.HasValue)
                    {
                        error = error + ("- Cert. Interval is required for periodic certifications." + Environment.NewLine);
                        isValid = false;
                    }
                    if (String.IsNullOrEmpty(completeItem.Item.CertIntervalUnitsID))
                    {
                        error = error + ("- Interval Units is required for periodic certifications." + Environment.NewLine);
                        isValid = false;
                    }
                    if (!completeItem.Item.NextCertDate.HasValue)
                    {
                        error = error + ("- Next Cert. Date is required for periodic certifications." + Environment.NewLine);
                        isValid = false;
                    }

                }

                if (completeItem.Item.PeriodicInspectionRequired)
                {
                    if (String.IsNullOrEmpty(completeItem.Item.InspectionStatus))
                    {
                        error = error + ("- Insp. Status is required for periodic inspections." + Environment.NewLine);
                        isValid = false;
                    }
                    if (!completeItem.Item.InspectionInterval.HasValue)
                    {
                        error = error + ("- Insp. Interval is required for periodic inspections." + Environment.NewLine);
                        isValid = false;
                    }
                    if (String.IsNullOrEmpty(completeItem.Item.InspectionIntervalUnitsID))
                    {
                        error = error + ("- Interval Units is required for periodic inspections." + Environment.NewLine);
                        isValid = false;
                    }
                    if (!completeItem.Item.NextInspectionDate.HasValue)
                    {
                        error = error + ("- Next Insp. Date is required for periodic inspections." + Environment.NewLine);
                        isValid = false;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception raised during the checks is wrapped with a generic message, and
                // the original is kept as the inner exception.
                throw new Exception("Error during Asset validation.", exc);
            }

            return isValid;
        }



        /// <summary>
        /// Builds an ItemHistory snapshot from newItem's fields. The modifying employee and reader
        /// come from emp and config rather than from the item. ArchivedDate is UTC now as a string,
        /// and ArchivedOffset is the local "zzz" offset.
        /// </summary>
        internal ItemHistory GetHistoryRecord(Item newItem, Item originalItem, Config config, Employee emp)
        {
            ItemHistory history = new ItemHistory()
            {
                ItemUID = newItem.ItemUID,
                ParentItemUID = newItem.ParentItemUID,
                ParentItemValuePath = newItem.ParentItemValuePath,
                Description = newItem.Description,
                AssetNumber = newItem.AssetNumber,
                SerialNum = newItem.SerialNum,
                ItemSubCategoryUID = newItem.ItemSubCategoryUID,
                LocationID = newItem.LocationID,
                KitID = newItem.KitID,
                isLocation = newItem.isLocation,
                PeriodicCertRequired = newItem.PeriodicCertRequired,
                CertStatus = newItem.CertStatus,
                LastCertDate = newItem.LastCertDate,
                CertInterval = newItem.CertInterval,
                CertIntervalUnitsID = newItem.CertIntervalUnitsID,
                NextCertDate = newItem.NextCertDate,
                CertificationSchedulesDetailsID = newItem.CertificationSchedulesDetailsID,
                PeriodicInspectionRequired = newItem.PeriodicInspectionRequired,
                InspectionStatus = newItem.InspectionStatus,
                LastInspectionDate = newItem.LastInspectionDate,
                InspectionInterval = newItem.InspectionInterval,
                InspectionIntervalUnitsID = newItem.InspectionIntervalUnitsID,
                NextInspectionDate = newItem.NextInspectionDate,
                InspectionSchedulesDetailsID = newItem.InspectionSchedulesDetailsID,
                CreatedByReaderID = newItem.CreatedByReaderID,
                CreatedByEmployeeID = newItem.CreatedByEmployeeID,
                AssignedToEmployeeID = newItem.AssignedToEmployeeID,
                CreatedDate = newItem.CreatedDate,
                CreatedDateOffset = newItem.CreatedDateOffset,
                InServiceDate = newItem.InServiceDate,
                ExpiryDate = newItem.ExpiryDate,
                OutOfServiceDate = newItem.OutOfServiceDate,
                OwnerClientUID = newItem.OwnerClientUID,
                ModifiedDate = newItem.ModifiedDate,
                ModifiedByEmployeeID = emp.EmployeeID,
                ModifiedByReaderID = config.ReaderID,
                Make = newItem.Make,
                Model = newItem.Model,
                Status = newItem.Status,
                LatestCertID = newItem.LatestCertID,
                LatestCertificationOpResultsGUID = newItem.LatestCertificationOpResultsGUID,
                LatestInspectionOpResultsGUID = newItem.LatestInspectionOpResultsGUID,
                RentalItem = newItem.RentalItem,
                RentalStatusID= newItem.RentalStatusID,
                UnavailableForRental = newItem.UnavailableForRental,
                NewCatID = newItem.NewCatID,
                ArchivedDate = DateTime.UtcNow.ToString(),
                ArchivedOffset = DateTime.Now.ToString("zzz")
            }


            ;
            List<ItemHistory> itemHistories = db.GetItemHistories();

            //SELF INCREMENT ID
            if (itemHistories != null && itemHistories.Count > 0)
            {
                // The ID is the current history count plus one. With 5 stored histories the record
                // gets 6, and with none it gets 1. The full history list is loaded just to get
                // that count.
                history.itemHistoryID = itemHistories.Count + 1;
            }
            else
            {
                history.itemHistoryID = 1;
            }
            return history;
        }
        /// <summary>
        /// Runs the synchronous db.GetItems on a thread-pool task through Task.Factory.StartNew, so
        /// callers can await it.
        /// </summary>
        public Task <List<Item>> GetItemsAsync()
        {
            return Task<List<Item>>.Factory.StartNew(() =>
            {
                return db.GetItems();

            });
        }

        public Item GetBasicItemByItemUID(int ItemUID)
        {
            return db.GetItemByItemUID(ItemUID);
        }



        /// <summary>
        /// Returns null when no item exists. Otherwise the item is paired with only its chips of
        /// status A. Example: stored chips A, D and A give a list of two.
        /// </summary>
        public CompleteItem GetItemByItemUID(int ItemUID)
        {
            CompleteItem item = null;
            try
            {
                Item thisItem = db.GetItemByItemUID(ItemUID);
                if (thisItem != null)
                {
                    List<ChipsOnItem> theseChips= db.GetChipsOnItemsByItemUID(thisItem.ItemUID).Where(s => s.Status == "A").ToList();
                    item=new CompleteItem(){Item=thisItem,ChipsOnItems=theseChips};
                }
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return item;
        }

        public bool isUniqueAssetNumber (string AssetNumber, int LocationID, int OwnerClientUID, int ItemUID)
        {
            int?itemUID = null;
            // Maps 0 to null before the uniqueness query. Any other UID, negative ones included,
            // is passed through as is.
            if(ItemUID!=0)
            {
                itemUID = ItemUID;
            }

            return db.itemUniqueByAssetNumber(AssetNumber, LocationID, OwnerClientUID, itemUID);

        }

        /// <summary>
        /// The database search runs on a thread-pool task, so callers can await it.
        /// </summary>
        public Task <List<Item>> GetItemsByAssetNumber(string AssetNumber)
        {
            return Task<List<Item>>.Factory.StartNew(() =>
            {
                return db.GetItemsActiveByAssetNumberLike(AssetNumber);
               
            });
        }
        /// <summary>
        /// Finds the item through a non-deleted row for the chip, then returns it with all its chip
        /// rows. Unlike GetItemByItemUID, it keeps deleted chip rows in the result.
        /// </summary>
        public CompleteItem GetItemByChipID(String ChipID)
        {
            CompleteItem item = null;
            try
            {
                List<ChipsOnItem> theseChips = db.GetChipsOnItemByChipID(ChipID);
                if (theseChips != null)
                {
                    // Only D rows are dropped. Rows of any other status still count as a match for
                    // the chip.
                    theseChips.RemoveAll(chip => chip.Status == "D");
                }

                if (theseChips != null && theseChips.Count > 0)
                {
                    // If several remaining rows share the chip, the first in the database's order
                    // picks the item.
                    ChipsOnItem thisChip = theseChips.FirstOrDefault();
                    Item thisItem = db.GetItemByItemUID(thisChip.ItemUID);
                    if (thisItem != null)
                    {
                        List<ChipsOnItem> theseChips2 = db.GetChipsOnItemsByItemUID(thisItem.ItemUID); //as of 80.2 NOT filterring deleted chips
                        item = new CompleteItem() { Item = thisItem, ChipsOnItems = theseChips2 };
                    }
                }

            }
            catch (Exception exc)
            {
                throw exc;
            }
            return item;
        }

        /// <summary>
        /// Marks the item D and saves it, so the row is kept. Returns SaveRow's count, or 0 when
        /// anything throws, including when no item exists.
        /// </summary>
        public int DeleteItem (int ItemUID)
        {
            int status=0;

            try
            {
                Item thisItem = db.GetItemByItemUID(ItemUID);
                thisItem.Status = "D";
                status = db.SaveRow(thisItem);
            }
            catch (Exception)
            {
            }
            return status;
        }
        /// <summary>
        /// The filtered query runs on a thread-pool task, so callers can await it.
        /// </summary>
        public Task<List<Item>> GetItemsAsync (Item itemFilter)
        {
            return Task<List<Item>>.Factory.StartNew(() =>
            {
                return db.GetItemsAsync(itemFilter);
            });
        }

        public int SetItemStatus(int ItemUID, string status,DateTime? outOfServiceDate = null)
        {
            Item item= db.GetItemByItemUID(ItemUID);
            DateTime? olDate = DateTime.UtcNow;
            if(outOfServiceDate!=null)
            {
                olDate = outOfServiceDate;
            }
            if (item.Status != status)
            {
                switch (status)
                {
                    case ("A"):
                        {
                            item.OutOfServiceDate = null;
                            break;
                        }
                    case("I"):
                    case ("S"):
                        {
                            item.OutOfServiceDate = olDate;
                            break;
                        }
                    default: break;

                }
            }


            item.Status = status;
            return db.SaveRow(item);
        }


        /// <summary>
        /// Expects the item to exist. A null lookup raises NullReferenceException, which the bare
        /// throw passes on with its stack intact.
        /// </summary>
        public int UpdateGpsCoordinates(int ItemUID, string gps)
        {
            try
            {
                Item thisItem = db.GetItemByItemUID(ItemUID);
                thisItem.GpsCoordinates = gps;
                return db.SaveRow(thisItem);
            }
            catch (Exception)
            {
                throw;
            }
        }
        private int createItem()
        {
            int item = 0;
            return item;

        }

        /// <summary>
        /// Returns only children of status A, sorted by AssetNumber, computed on a thread-pool
        /// task.
        /// </summary>
        public Task<List<Item>> GetChildItems(int ParentUID)

        {
            {
                return Task<List<Item>>.Factory.StartNew(() =>
                {
                    return db.getChildItemsByParentItemUID(ParentUID).Where(s => s.Status == "A").OrderBy(s => s.AssetNumber).ToList();
                });
            }
        }

        public int getCountChildItems(int ParentItemUID)
        {
            return db.getCountChildItems(ParentItemUID);
        }

        /// <summary>
        /// Loads a full CompleteItem, chips included, just to read one field. Returns 0 when no
        /// item is found.
        /// </summary>
        public int GetCategoryID(int ItemUID)
        {
            int catId = 0;
            CompleteItem theItem = GetItemByItemUID(ItemUID);
            if (theItem != null)
            {
                catId = theItem.Item.ItemSubCategoryUID;
            }
            return catId;
        }
        /// <summary>
        /// Returns an empty string when no item is found. Otherwise returns the stored AssetNumber
        /// as is.
        /// </summary>
        public string GetAssetNumber(int ItemUID)
        {
            string AssetNumber = string.Empty;
            CompleteItem theItem = GetItemByItemUID(ItemUID);
            if (theItem != null)
            {
                AssetNumber = theItem.Item.AssetNumber;
            }
            return AssetNumber;
        }

        /// <summary>
        /// Returns 0 when no item is found, as the sibling getters do.
        /// </summary>
        public int GetOwnerID(int ItemUID)
        {
            int ownerId = 0;
            CompleteItem theItem = GetItemByItemUID(ItemUID);
            if (theItem != null)
            {
                ownerId = theItem.Item.OwnerClientUID;
            }
            return ownerId;
        }

        /// <summary>
        /// Returns 0 when no item is found, the same value the location checks in SaveNewItem treat
        /// as unset.
        /// </summary>
        public int GetLocationID(int ItemUID)
        {
            int LocId = 0;
            CompleteItem theItem = GetItemByItemUID(ItemUID);
            if (theItem != null)
            {
                LocId = theItem.Item.LocationID;
            }
            return LocId;
        }

        /// <summary>
        /// True if the last certification date or the last inspection date is later than now minus
        /// DaysForGreenInspection. Each date passes through IC_Tools.GetDateTimeValue with MinDate
        /// as the fallback argument. Example: with 30 days, an inspection 10 days ago gives true.
        /// </summary>
        public bool WasRecentlyInspected(int ItemUID, int DaysForGreenInspection, DateTime MinDate)
        {

            bool wasRecentlyInspected = false;

            try
            {

                CompleteItem completeItem = GetItemByItemUID(ItemUID);

                if (completeItem != null && completeItem.Item != null)
                {
                    // An item with neither date is never reported as recent, whatever MinDate is.
                    if (completeItem.Item.LastCertDate != null || completeItem.Item.LastInspectionDate != null)
                    {
                        DateTime dateLimit;

                        // The limit is computed from UTC now, so both stored dates are compared
                        // against a UTC boundary.
                        dateLimit = DateTime.UtcNow.AddDays(-DaysForGreenInspection);
                        if (DateTime.Compare(IC_Tools.GetDateTimeValue(completeItem.Item.LastCertDate, MinDate), dateLimit) > 0 ||
                            DateTime.Compare(IC_Tools.GetDateTimeValue(completeItem.Item.LastInspectionDate, MinDate), dateLimit) > 0)
                        {
                            wasRecentlyInspected = true;
                        }
                    }
                }

            }
            catch (Exception exc)
            {
                throw exc;
            }

            return wasRecentlyInspected;
        }

        /// <summary>
        /// Turns the filter's location, category and kit choices into ID lists, including
        /// sub-entries when the matching Include flags are set. It awaits the three lookups one
        /// after another, then runs a single database query with those lists and the inspection-day
        /// window.
        /// </summary>
        public async Task<List<vw_BasicAsset>> GetAssetsForBulkUTIAsync(SearchFilter filter,int DaysForGreenInspection)
        {
            List<vw_BasicAsset> assets = new List<vw_BasicAsset>();

            try
            {
                List<int> idLocationList = await new LocationManager(db).GetLocationsListForFilter(filter.LocationID,filter.IncludeSubLocations);
                List<int> idCategoryList = await new CategoryManager(db).GetCategoriesListForFilter(filter.CategoryIDs, filter.IncludeSubCategories);

                List<int> idKitList = await new KitManager(db).GetKitsListForFilter(filter.KitID, filter.IncludeSubKits);

                assets = db.getAssetsForBulkUTI(filter,
                                                idLocationList,
                                                idCategoryList,
                                                idKitList,
                                                DaysForGreenInspection).Select(a => a).ToList();

                return assets;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

    }

}
