/*
 * Keeps kit rows in the shared Database: it saves one or many kits, soft-deletes a kit by setting
 * its Status to "D" and saving it again, and reads one kit or all kits. The async methods run the
 * Database's synchronous calls on Task.Factory.StartNew. For filtering, GetKitsListForFilter
 * returns either the selected kit ID alone or, through GetSubKitsIDs, that ID followed by every
 * active descendant. The descendants are found by walking ParentKitID links through one list of
 * kits that is loaded once.
 */
using Core.BL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Core.DL;

namespace Core.DAL
{
    public class KitManager
    {
        #region Members
        Database db;

        public int Count
        {
            get
            {
                return db.KitCount;
            }
        }
        #endregion

        #region KitManager
        public KitManager(Database database)
        {
            db = database;
        }
        #endregion

        #region Save, Get, Delete

        public int SaveKit(Kit kit)
        {
            return db.SaveRow(kit);
        }

        public Task<int> SaveKitsAsync(IEnumerable<Kit> kits)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(kits);
            });
        }

        /// <summary>
        /// A missing kit makes the Status assignment throw, and a failed save throws too; both are
        /// caught, so the caller gets 0 in those cases.
        /// </summary>
        public int DeleteKit(int KitID)
        {
            int iReturn = 0;

            try
            {
                Kit kit = GetKitByKitID(KitID);
                kit.Status = "D";
                iReturn = db.SaveRow(kit);
            }
            catch (Exception)
            {
            }

            return iReturn;
        }

        public Task<List<Kit>> GetKitsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                return db.GetKits();
            });
        }

        public Kit GetKitByKitID(int KitID)
        {
            Kit kit = null;

            kit = db.GetKitByKitID(KitID);

            return kit;
        }

        /// <summary>
        /// The parent ID always comes first and is added whatever its Status is. The rest come from
        /// one full kit list that is searched in memory, not queried again per level.
        /// </summary>
        public async Task<List<int>> GetSubKitsIDs(int ParentID)
        {
            List<int> kitIDs = new List<int>();

            try
            {
                kitIDs.Add(ParentID);

                var allKits = await GetKitsAsync();

                kitIDs.AddRange(GetSubKitsRecursive(allKits, ParentID));

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return kitIDs;
        }

        /// <summary>
        /// Walks the tree depth-first and keeps only Status "A" children, with siblings sorted by
        /// ShortDescription. Example: kit 1 has children 3 ("B") and 2 ("A"), and kit 2 has child
        /// 5; the result is [2,5,3].
        /// </summary>
        private List<int> GetSubKitsRecursive(List<Kit> allKits, int parentID)
        {
            List<int> returnList = new List<int>();

            foreach (Kit item in allKits.Where(s => s.ParentKitID == parentID && s.Status == "A").OrderBy(s => s.ShortDescription).ToList())
            {
                returnList.Add(item.KitID);
                returnList.AddRange(GetSubKitsRecursive(allKits, item.KitID));
            }

            return returnList;
        }

        public async Task<List<int>> GetKitsListForFilter(int? selectedKitID, bool includeSubKits)
        {
            List<int> kitIDsList = new List<int>();

            try
            {
                // A null or 0 selection returns an empty list, which means no kit filter.
                if (selectedKitID != null && selectedKitID != 0)
                {
                    if (includeSubKits)
                    {
                        kitIDsList = await GetSubKitsIDs((int)selectedKitID);
                    }
                    else
                    {
                        kitIDsList.Add((int)selectedKitID);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return kitIDsList;
        }
        #endregion
    }
}
