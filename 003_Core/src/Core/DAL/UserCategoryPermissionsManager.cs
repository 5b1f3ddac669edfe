/*
 * Saves user category permission rows and reads them by ID, by user or by employee through the
 * shared Database. The filtered reads load every permission and filter it in memory on a
 * thread-pool task.
 */
using Core.BL;
using Core.DL;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Task = System.Threading.Tasks.Task;

namespace Core.DAL
{
    public class UserCategoryPermissionsManager
    {
        private Core.DL.Database db;

        public int Count
        {
            get { return db.UserCategoryPermissionCount; }
        }

        public UserCategoryPermissionsManager(Core.DL.Database database)
        {
            db = database;
        }

        #region >>Public Methods

        public int SaveUserCategoryPermission(UserCategoryPermission userCategoryPermission)
        {
            return db.SaveRow(userCategoryPermission);
        }

        /// <summary>
        /// The batch save runs on a thread-pool task and yields the result of SaveRows.
        /// </summary>
        public Task<int> SaveUserCategoryPermissionsAsync(IEnumerable<UserCategoryPermission> userCategoryPermissions)
        {
            return Task.Factory.StartNew(() =>
            {
                return db.SaveRows(userCategoryPermissions);
            });
        }

        public UserCategoryPermission GetUserCategoryPermissionByUsersCategoriesPermissionsID(int UsersCategoriesPermissionsID)
        {
            return db.GetUserCategoryPermissionByUsersCategoriesPermissionsID(UsersCategoriesPermissionsID);
        }

        /// <summary>
        /// Matches UserID by exact, case-sensitive string equality.
        /// </summary>
        public Task<List<UserCategoryPermission>> GetUserCategoryPermissionsByUserIDAsync(string UserID)
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetUserCategoryPermissions().Where(s => s.UserID == UserID).ToList();
                return results;
            });
        }

        /// <summary>
        /// Filters by EmployeeID in memory after loading all permissions.
        /// </summary>
        public Task<List<UserCategoryPermission>> GetUserCategoryPermissionsByEmployeeID(int EmployeeID)
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetUserCategoryPermissions().Where(s => s.EmployeeID == EmployeeID).ToList();
                return results;
            });
        }

        /// <summary>
        /// Unfiltered list, as returned by the database.
        /// </summary>
        public Task<List<UserCategoryPermission>> GetUserCategoryPermissionsAsync()
        {
            return Task.Factory.StartNew(() =>
            {
                var results = db.GetUserCategoryPermissions();
                return results;
            });
        }

        #endregion
    }
}
