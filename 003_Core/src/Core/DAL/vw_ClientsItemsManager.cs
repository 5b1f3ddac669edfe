/*
 * Serves item rows shaped as vw_ClientsItems, mostly by querying a database view and sometimes by
 * assembling the same shape from separate item, client, location and category lookups. Search
 * methods either query the database or filter a list the caller already holds. The in-memory
 * filters match case-insensitively, keep only Status "A" rows, order newest first by CreatedDate
 * and collapse duplicates per ItemUID. Most methods return a Task that runs the work on a
 * background task, though some steps run on the caller's thread before the task starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Core.BL;
using System.Threading.Tasks;


namespace Core.DAL
{
    public class vw_ClientsItemsManager
    {
        /// <summary>
        /// Used by every lookup here and passed on to each helper manager this class creates.
        /// </summary>
        Core.DL.Database db;
        public vw_ClientsItemsManager(Core.DL.Database database)
        {
            db = database;
        }



        /// <summary>
        /// Counts the rows returned by the full view query, which is loaded through
        /// db.GetClientsItemsFromView.
        /// </summary>
        public Task<int> CountClientsItems()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsItemsFromView().Count();
            });
        }

        /// <summary>
        /// Returns every row the view gives for the item, newest CreatedDate first.
        /// </summary>
        public Task<List<vw_ClientsItems>> GetClientsItemsByItemUID(Int32 ItemUID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsItemsFromViewByItemUID(ItemUID).OrderByDescending(s => s.CreatedDate).ToList();
            });
        }

             
        public vw_ClientsItems GetClientsItemByItemUID(Int32 ItemUID)
        {
             return db.GetClientsItemFromViewByItemUID(ItemUID);  
        }
        

        /// <summary>
        /// Passes false as the second argument, where QuickSearchClientsItemsByAssetNumber passes
        /// true. Keeps only Status "A" rows and sorts them by AssetNumber.
        /// </summary>
        public Task<List<vw_ClientsItems>> GetClientsItemsByAssetNumberAsync(String AssetNumber)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsItemsFromViewByAssetNumber(AssetNumber, false).Where(s => s.Status == "A").OrderBy(s => s.AssetNumber).ToList();
            });
        }

        public Task<List<vw_ClientsItems>> QuickSearchClientsItems(String searchValue)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.QuickSearchClientsItemsFromView(searchValue);
            });
        }
         
        /// <summary>
        /// Filters the caller's list, not the database. The search value is upper-cased on the
        /// caller's thread, so a null value throws before any task starts. A row matches when its
        /// AssetNumber or SerialNum contains the value, ignoring case, and its Status is "A".
        /// </summary>
        public Task<List<vw_ClientsItems>> QuickSearchClientsItemsWithinFilter(string searchValue, List<vw_ClientsItems> filteredList)
        {
            searchValue = searchValue.ToUpper();
            var query = from x in filteredList
                        where (
                               (!String.IsNullOrEmpty(x.AssetNumber) && x.AssetNumber.ToUpper().Contains(searchValue)) ||
                               (!String.IsNullOrEmpty(x.SerialNum) && x.SerialNum.ToUpper().Contains(searchValue))
                              ) && x.Status == "A"
                        orderby x.CreatedDate descending
                        select x;

            // The query is deferred and runs inside the task. Rows are ordered newest first before
            // DistinctBy keeps the first row per ItemUID, so each item is represented by its most
            // recently created row. For example, two rows for item 5 created on different days
            // yield only the later one.
            return Task.Factory.StartNew(() =>
            {
                return query.DistinctBy(s => s.ItemUID).ToList();
            });
        }

        public Task<List<vw_ClientsItems>> QuickSearchFromSearchBar(string searchValue)
        {
            // Passed with the search value to db.QuickSearchBarQuery as the view columns to
            // search.
            String[] fields = new string[] {"ItemUID",
                "AssetNumber",
                "SerialNum",
                "Description",
                "OwnerClientName",
                "OwnerClientUID",
                "LocationDescription",
                "LocationID",
                "CategoryDescription",
                "CategoryID",
                "CertStatus",
                "CertInterval",
                "CertIntervalUnitsID",
                "CreatedByEmployeeID",
                "InspectionInterval",
                "InspectionIntervalUnitsID",
                "InspectionStatus",
                "KitID",
                "LatestCertID",
                "LastCertDate",
                "LastInspectionDate",
                "LatestCertificationOpResultsGUID",
                "LatestInspectionOpResultsGUID",
                "LocationLongDescription",
                "NextCertDate",
                "NextInspectionDate",
                "ParentItemUID",
                "ParentItemValuePath",
                "PeriodicCertRequired",
                "PeriodicInspectionRequired",
                "Status",
                "ModifiedDate"
            };

            string ChipID = string.Empty, AssetNumber = string.Empty;

            return Task.Factory.StartNew(() =>
            {
                return db.QuickSearchBarQuery(searchValue, ChipID, fields);
             });
        }

                
         
        public Task<List<vw_ClientsItems>> QuickSearchClientsItemsForScan(String searchValue)
        {
            searchValue = searchValue.ToUpper();
            
            // The database call in the from clause runs at once on the caller's thread and
            // receives the upper-cased value. Only the Status filter, the ordering and the
            // de-duplication run inside the task.
            var query = from s in db.GetClientsItemsFromViewByChipIDorAssetNumber(searchValue)
                        where s.Status == "A"
                        orderby s.CreatedDate descending
                        select s;

            return Task.Factory.StartNew(() =>
            {
                return query.DistinctBy(s => s.ItemUID).ToList();
            });
        }

        public Task<vw_ClientsItems> QuickSearchClientsItemsByChipID(String ChipID)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsItemFromViewByChipID(ChipID);
            });
        }


        public Task<List<vw_ClientsItems>> QuickSearchClientsItemsByAssetNumber(String AssetNumber)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsItemsFromViewByAssetNumber(AssetNumber, true);
            });
        }

        /// <summary>
        /// Compares ChipID case-insensitively against rows in the caller's list and keeps Status
        /// "A" rows. Returns the newest match, or null when nothing matches.
        /// </summary>
        public Task<vw_ClientsItems> QuickSearchClientsItemsByChipIDWithinFilter(String ChipID, List<vw_ClientsItems> filteredList)
        {
            var query = from x in filteredList
                        where ( !String.IsNullOrEmpty(x.ChipID) && x.ChipID.ToUpper() == ChipID.ToUpper() ) && x.Status == "A"
                        orderby x.CreatedDate descending
                        select x;

            return Task.Factory.StartNew(() =>
            {
                return query.DistinctBy(s => s.ItemUID).FirstOrDefault();
            });
        }

        public Task<List<vw_ClientsItems>> GetClientsItemsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetClientsItemsFromView().Where(s => s.Status == "A").ToList();
            });
        }

        /// <summary>
        /// useView chooses between the database's own parent query and rows assembled here by
        /// getItemsByParentItemUID; either way the work runs on a background task.
        /// </summary>
        public Task<List<vw_ClientsItems>> GetClientsItemsByParentID(Int32 ParentID, Boolean useView = true)
        {
            if (useView)
            {
                return Task.Factory.StartNew(() =>
                {
                    return db.GetClientsItemsByParentID(ParentID);
                });
            }

            else
            {
                return Task.Factory.StartNew(() =>
                {
                    return getItemsByParentItemUID(ParentID);
                });
            }
        }

        /// <summary>
        /// Builds view-shaped rows by hand, one row per chip on each child item. Returns null, not
        /// an empty list, when the database gives no child list. An item with three chips yields
        /// three rows that share all item fields and differ only in ChipID and ChipsOnItemStatus.
        /// An item with no chips, or with a null chip list, contributes no row.
        /// </summary>
        private List<vw_ClientsItems> getItemsByParentItemUID(Int32 ItemUID)
        {
            List<vw_ClientsItems> ClientItems = new List<vw_ClientsItems>();

            var items = db.getChildItemsByParentItemUID(ItemUID);

            if (items == null) { return null; }
            foreach (Item item in items)
            {
                // Each child is reloaded together with its chips, and its owner, location and
                // category are fetched by id through new managers on the same Database.
                var clientItem = new ItemManager(db).GetItemByItemUID(item.ItemUID);

                var client = new ClientManager(db).GetClientByClientUID(clientItem.Item.OwnerClientUID);
                var loc = new LocationManager(db).GetLocationByLocationID(clientItem.Item.LocationID);
                var cat = new CategoryManager(db).GetCategoryByCategoryID(clientItem.Item.ItemSubCategoryUID, "");

                vw_ClientsItems ci = getClientsItemFromItem(clientItem.Item, loc, client, cat);

                if (clientItem.ChipsOnItems != null)
                {
                    if (clientItem.ChipsOnItems.Count > 0)
                    {
                        ci.ChipID = clientItem.ChipsOnItems[0].ChipID;
                        ci.ChipsOnItemStatus = clientItem.ChipsOnItems[0].Status;

                        ClientItems.Add(ci);
                    }

                    // Starts at 1 because the first chip has already filled the row built above.
                    // Each later chip gets a freshly built object, so the rows in the list are
                    // separate objects.
                    for (int i = 1; i < clientItem.ChipsOnItems.Count; i++)
                    {
                        ci = getClientsItemFromItem(clientItem.Item, loc, client, cat);
                        ci.ChipID = clientItem.ChipsOnItems[i].ChipID;
                        ci.ChipsOnItemStatus = clientItem.ChipsOnItems[i].Status;
                        ClientItems.Add(ci);
                    }
                }
            }

            return ClientItems;
        }

        /// <summary>
        /// Copies item fields one-to-one. A missing location, owner or category gives empty
        /// description strings rather than nulls, and a null KitID becomes 0.
        /// </summary>
        private vw_ClientsItems getClientsItemFromItem(Item item, Location loc, Client owner, Category cat)
        {
            var clientItem = new vw_ClientsItems();

            clientItem.AssetNumber = item.AssetNumber;
            clientItem.AssignedToEmployeeID = item.AssignedToEmployeeID;
            clientItem.CategoryDescription = (cat != null) ? cat.ShortDescription : string.Empty;
            clientItem.CertificationSchedulesDetailsID = item.CertificationSchedulesDetailsID;
            clientItem.CertInterval = item.CertInterval;
            clientItem.CertIntervalUnitsID = item.CertIntervalUnitsID;
            clientItem.CertStatus = item.CertStatus;
            clientItem.CreatedByEmployeeID = item.CreatedByEmployeeID;
            clientItem.CreatedByReaderID = item.CreatedByReaderID;
            clientItem.CreatedDate = item.CreatedDate;
            clientItem.CreatedDateOffset = item.CreatedDateOffset;
            clientItem.Description = item.Description;
            clientItem.ExpiryDate = item.ExpiryDate;
            clientItem.InServiceDate = item.InServiceDate;
            clientItem.InspectionInterval = item.InspectionInterval;
            clientItem.InspectionIntervalUnitsID = item.InspectionIntervalUnitsID;
            clientItem.InspectionSchedulesDetailsID = item.InspectionSchedulesDetailsID;
            clientItem.InspectionStatus = item.InspectionStatus;
            clientItem.isLocation = item.isLocation;
            clientItem.ItemReorderProcessed = item.ItemReorderProcessed;
            clientItem.ItemSubCategoryUID = item.ItemSubCategoryUID;
            clientItem.ItemUID = item.ItemUID;
            clientItem.KitID = item.KitID ?? default(int);
            clientItem.LastCertDate = item.LastCertDate;
            clientItem.LastInspectionDate = item.LastInspectionDate;
            clientItem.LatestCertID = item.LatestCertID;
            clientItem.LatestCertificationOpResultsGUID = item.LatestCertificationOpResultsGUID;
            clientItem.LatestInspectionOpResultsGUID = item.LatestInspectionOpResultsGUID;
            clientItem.LocationDescription = (loc != null) ? loc.ShortDescription : string.Empty;
            clientItem.LocationID = item.LocationID;
            clientItem.LocationLongDescription = (loc != null) ? loc.LongDescription : string.Empty;
            clientItem.LSIID = item.LSIID;
            clientItem.Make = item.Make;
            clientItem.Model = item.Model;
            clientItem.ModifiedDate = item.ModifiedDate;
            clientItem.NextCertDate = item.NextCertDate;
            clientItem.NextInspectionDate = item.NextInspectionDate;
            clientItem.OutOfServiceDate = item.OutOfServiceDate;
            clientItem.OwnerClientName = (owner != null) ? owner.Name : string.Empty; ;
            clientItem.OwnerClientUID = item.OwnerClientUID;
            clientItem.ParentItemUID = item.ParentItemUID;
            clientItem.ParentItemValuePath = item.ParentItemValuePath;
            clientItem.PeriodicCertRequired = item.PeriodicCertRequired;
            clientItem.PeriodicInspectionRequired = item.PeriodicInspectionRequired;
            clientItem.RentalItem = item.RentalItem;
            clientItem.RentalStatusID = item.RentalStatusID;
            clientItem.SerialNum = item.SerialNum;
            clientItem.Status = item.Status;
            
            return clientItem;
        }

        /// <summary>
        /// Resolves the location, category and kit id lists one after another, passing each
        /// filter's include-sub flag to its manager. Then runs the combined query on a background
        /// task with those three lists.
        /// </summary>
        public async Task<List<vw_ClientsItems>> SearchItemsByFilter(SearchFilter searchFilter)
        {
            List<vw_ClientsItems> retVal = new List<vw_ClientsItems>();

            try
            {
                List<Int32> locationIDsList = await new LocationManager(db).GetLocationsListForFilter(searchFilter.LocationID, searchFilter.IncludeSubLocations);
                List<Int32> categoryIDsList = await new CategoryManager(db).GetCategoriesListForFilter(searchFilter.CategoryIDs, searchFilter.IncludeSubCategories);
                List<Int32> kitIDsList = await new KitManager(db).GetKitsListForFilter(searchFilter.KitID, searchFilter.IncludeSubKits);

                retVal = await Task.Factory.StartNew(() =>
                {
                    return db.SearchItemsByFilterVersion2(searchFilter, locationIDsList, categoryIDsList, kitIDsList);
                });

            }

            catch (Exception e)
            {
                throw e;
            }

            return retVal;
        }
    }
}
