/*
 * Reads asset rows from the Database view layer. Lookups by chip ID or item UID run synchronously,
 * while the full list and the filtered search return tasks. The search turns the filter's
 * location, category and kit settings into ID lists through their managers, which share this
 * instance's Database, then runs one Database query with those lists.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    public class vw_BasicAssetsManager
    {
        private Database db;

        public vw_BasicAssetsManager(Database database)
        {
            db = database;
        }


        public Task<List<vw_BasicAsset>> GetBasicAssetsAsync()
        {
            return Task.Factory.StartNew(() => db.GetBasicAssets());
        }

        public vw_BasicAsset GetBasicAssetByChipID(string ChipID)
        {
            return db.GetBasicAssetByChipID(ChipID);
        }

        public async Task<List<vw_BasicAsset>> SearchItemsByFilter(SearchFilter searchFilter)
        {
            var retVal = new List<vw_BasicAsset>();
            try
            {
                // The three lookups are awaited one after another. Each gets its Include flag, so
                // its manager decides whether sub-entries join its list.
                var locationIDsList = await new Core.DAL.LocationManager(db).GetLocationsListForFilter(searchFilter.LocationID, searchFilter.IncludeSubLocations);
                var categoryIDsList = await new Core.DAL.CategoryManager(db).GetCategoriesListForFilter(searchFilter.CategoryIDs, searchFilter.IncludeSubCategories);
                var kitIDsList = await new Core.DAL.KitManager(db).GetKitsListForFilter(searchFilter.KitID, searchFilter.IncludeSubKits);
            
                retVal = await Task.Factory.StartNew(() => db.getBasicAssetsForUserViews(searchFilter, locationIDsList, categoryIDsList, kitIDsList));

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return retVal;
        }

        public vw_BasicAsset GetBasicAssetByItemUID(int ItemUID)
        {
            return db.GetBasicAssetFromViewByItemUID(ItemUID);
        }
    }
}
