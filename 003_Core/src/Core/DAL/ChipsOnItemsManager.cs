/*
 * Manages the links between chips and items in the local database, marking links active with
 * status "A" and deleted with status "D" rather than removing rows. Writes go through
 * SaveChipsOnItem, which finds or assigns the row's ID, adds a history row when the chip ID
 * changes and flags the row for upload. Deleting a chip routes back into SaveChipsOnItem to add a
 * "NOCHIPID" placeholder once an item has no active link left. The async methods run the
 * synchronous database reads on a task, and history rows take the reader, client and employee from
 * the stored configuration.
 */
using Core.BL;
using Core.DL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.DAL
{
    public class ChipsOnItemsManager
    {

        /// <summary>
        /// Shared with the EmployeesManager created during saves, so both work against the same
        /// database.
        /// </summary>
        Database db;

        public ChipsOnItemsManager(Database database)
        {
            db = database;
        }

        public int Count
        {
            get
            {
                return db.ChipsOnItemCount;
            }
        }

        /// <summary>
        /// Asks the database for a fresh negative key for the ChipsOnItem table; if that call
        /// throws, the exception is dropped and 0 is returned, so callers can receive 0 as an ID.
        /// </summary>
        public int GetNewNegativeChipsOnItemID()
        {
            int retVal = 0;

            try
            {
                retVal = db.GetNewNegativeID("ChipsOnItem", "ChipsOnItemsID");
            }
            catch (Exception ex)
            {
            }

            return retVal;
        }

        /// <summary>
        /// Of all rows for the chip ID, returns the first with status "A", or null when none is
        /// active.
        /// </summary>
        public Core.BL.ChipsOnItem GetChipsOnItemByChipUID(string ChipID)
        {
            return (from x in db.GetChipsOnItemByChipID(ChipID) where x.Status == "A" select x).FirstOrDefault();
        }

        /// <summary>
        /// Soft-deletes each of the item's links by chip ID and sums the counts returned by
        /// DeleteChipsOnItems; any failure is wrapped with the method name and rethrown.
        /// </summary>
        public async Task<int> DeleteChipsOnItemsByItemUID(int ItemUID)
        {
            int retVal = 0;

            try
            {
                List<ChipsOnItem> list = await GetChipsOnItemsByItemUIDAsync(ItemUID);
                foreach (ChipsOnItem chipsOnItem in list)
                {
                    retVal = retVal + DeleteChipsOnItems(chipsOnItem.ChipID);
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Error in DeleteChipsOnItemsByItemUID().", ex);
            }

            return retVal;
        }

        /// <summary>
        /// Marks the chip's active link "D" and flags it for upload, then checks whether the item
        /// still has an active link. Returns the count from saving that row; any exception,
        /// including the null reference when the chip has no active link, is swallowed and leaves
        /// the result at 0 or the saved count.
        /// </summary>
        public int DeleteChipsOnItems(string ChipID)
        {
            int retVal = 0;

            try
            {
                int itemUID = 0;

                ChipsOnItem chipOnItem = (from x in db.GetChipsOnItemByChipID(ChipID) where x.Status == "A" select x).FirstOrDefault();
                itemUID = chipOnItem.ItemUID;
                chipOnItem.Status = "D";
                chipOnItem.RequiresUpload = true;
                retVal = db.SaveRow(chipOnItem);



                // Reads the item's rows after the save; if none of them is still "A", the item
                // gets a placeholder link so it keeps a row.
                List<ChipsOnItem> list = db.GetChipsOnItemsByItemUID(itemUID);
                if (list != null && list.Count > 0)
                {
                    List<ChipsOnItem> activeList = (from x in list where x.Status == "A" select x).ToList();

                    if (activeList == null || activeList.Count <= 0)
                    {
                        ChipsOnItem newChipOnItem = new ChipsOnItem()
                        {
                            ItemUID = itemUID,
                            ChipID = "NOCHIPID"
                        };

                        // The placeholder has no ChipsOnItemsID, so SaveChipsOnItem looks it up by
                        // item and chip ID, reusing an earlier "NOCHIPID" row or assigning a new
                        // negative ID with status "A".
                        SaveChipsOnItem(newChipOnItem);

                    }
                }

            }
            catch (Exception ex)
            {
            }


            return retVal;
        }

        public Task<List<ChipsOnItem>> GetChipsOnItemsByItemUIDAsync(int ItemUID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetChipsOnItemsByItemUID(ItemUID);
            });
        }

        public Task<List<ChipsOnItem>> GetAllChipOnItemByChipID(string chipID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetChipsOnItemByChipID(chipID);
            });
        }

        /// <summary>
        /// Throws ArgumentException before touching the database when ItemUID is 0 or ChipID is
        /// empty. Example: a new row for item 5 with chip X and no match gets a negative ID and
        /// status "A", a history row with an empty old chip ID marked FirstRecord, and
        /// RequiresUpload set before saving; an existing row with RequiresUpload false and an
        /// unchanged status returns 1 without writing.
        /// </summary>
        public int SaveChipsOnItem(ChipsOnItem chipsOnItem)
        {
            int retVal = 0;

            if (chipsOnItem.ItemUID == 0)
            {
                throw new ArgumentException("ItemUID not set");
            }

            if (String.IsNullOrEmpty(chipsOnItem.ChipID))
            {
                throw new ArgumentException("ChipID not set");
            }

            try
            {

                // Looks up by primary key first, then by item and chip ID, so a caller without the
                // row's ID reuses the stored row's ID instead of adding a second link.
                ChipsOnItem existChipsOnItem = db.GetChipsOnItemByChipsOnItemsID(chipsOnItem.ChipsOnItemsID);

                if (existChipsOnItem == null)
                {
                    existChipsOnItem = (from x in db.GetChipsOnItemsByItemUID(chipsOnItem.ItemUID) where x.ChipID == chipsOnItem.ChipID select x).FirstOrDefault();
                    if (existChipsOnItem == null)
                    {
                        chipsOnItem.ChipsOnItemsID = GetNewNegativeChipsOnItemID();
                        chipsOnItem.Status = "A";
                    }
                    else
                    {
                        chipsOnItem.ChipsOnItemsID = existChipsOnItem.ChipsOnItemsID;
                    }
                }

                // A row matched by item and chip that arrives without a status defaults to "A".
                if (String.IsNullOrEmpty(chipsOnItem.Status))
                {
                    chipsOnItem.Status = "A";
                }

                Config config = db.GetConfigurationData();

                string currentChipID = String.Empty;
                // The stored chip ID becomes the history's old value; it stays empty for a
                // brand-new row, which is what marks FirstRecord below.
                ChipsOnItem oldChipOnItem = existChipsOnItem;
                if (oldChipOnItem != null)
                {
                    currentChipID = oldChipOnItem.ChipID;
                }

                EmployeesManager empManager = new EmployeesManager(db);
                // History rows take this employee's EmployeeID, found through the username last
                // logged in.
                Employee employee = empManager.GetEmployeeByUsername(config.LastLoggedUserName);

                bool requiresHistoryUpload = false;
                if (existChipsOnItem == null)
                {
                    requiresHistoryUpload = true;
                }
                else
                {
                    // An existing row is rewritten only if the caller flagged it for upload or its
                    // status differs from the stored one.
                    requiresHistoryUpload = chipsOnItem.RequiresUpload || chipsOnItem.Status != existChipsOnItem.Status;
                }

                if (requiresHistoryUpload)
                {
                    //must save a new history record

                    ChipOnItemHistory chipOnItemHistory = new ChipOnItemHistory()
                    {
                        ChipsOnItemsUID = chipsOnItem.ChipsOnItemsID,
                        ItemUID = chipsOnItem.ItemUID,
                        ChipID = currentChipID, //old ID
                        ChangedToChipID = chipsOnItem.ChipID, //new ID
                        ChangedByReaderID = config.ReaderID,
                        ChangedByEmployeeID = employee.EmployeeID,
                        ChangedByClientUID = config.LastLoggedClientUID,
                        ChangedDate = DateTime.Now
                    };

                    // History is written only when the chip ID changes; a status-only change still
                    // saves the row below without history.
                    if (chipOnItemHistory.ChipID != chipOnItemHistory.ChangedToChipID)
                    {
                        if (String.IsNullOrEmpty(chipOnItemHistory.ChipID))
                        {
                            chipOnItemHistory.FirstRecord = true;
                        }
                        db.SaveRow(chipOnItemHistory);
                    }

                    chipsOnItem.RequiresUpload = true;

                    retVal = db.SaveRow(chipsOnItem);

                }
                else
                {
                    // Nothing changed, so 1 is reported as if one row were saved.
                    retVal = 1;
                }

            }
            catch (Exception ex)
            {

                throw ex;
            }

            return retVal;
        }

        public Task<List<ChipsOnItem>> GetChipsOnItemsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetChipsOnItems();
            });
        }

        /// <summary>
        /// Compares chip IDs case-insensitively through ToUpper and counts only rows with status
        /// "A"; any exception makes the result false.
        /// </summary>
        public bool ChipExistsOnItem(string chipID, int itemUID, bool setStatusToActive = false)
        {
            bool retVal = false;

            try
            {
                List<ChipsOnItem> chipsOnItem = (from s in db.GetChipsOnItemsByItemUID(itemUID) where s.ChipID.ToUpper() == chipID.ToUpper() && s.Status == "A" select s).ToList();
                if (chipsOnItem.Count > 0)
                {
                    retVal = true;

                    if (setStatusToActive)
                    {
                        foreach (ChipsOnItem cOnItem in chipsOnItem)
                        {
                            if (cOnItem.Status != "A")
                            {
                                cOnItem.Status = "A";
                                cOnItem.RequiresUpload = true;
                                SaveChipsOnItem(cOnItem);
                            }
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                retVal = false;
            }

            return retVal;
        }

    }
}
