/*
 * Exposes the app's single stored configuration record as static properties, so callers can read
 * and write settings without handling the record. Every getter creates a new MyConfigManager,
 * loads the whole Config through GetConfigurationData and returns one field. Every setter loads
 * the whole record, changes one field and saves the whole record back with SaveConfigurationData.
 * Consecutive sets therefore each do a full load and save, and a later set reloads what the
 * earlier one saved. Several values, such as DB_Version, the LastLoggedUserRole and most sync and
 * upload timestamps, can only be read through this class. Two getters replace a null stored value
 * with a default.
 */
using System;
using Android.Content;
using PribeVio.AL;
using Core.BL;
using PribeVio.AL.DataManagers;
using static Core.BL.Authentication.EmployeeRoles;

namespace PribeVio.AL
{
    public class IC_Config
    {
        /// <summary>
        /// Like every getter in this class, this one reads straight from the store on each access,
        /// so the value is never older than the last save.
        /// </summary>
        public static string AppVersion {
            get { 
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().AppVersion;
            }
            // This is the load, change one field and save pattern used by every setter below.
            // Because the whole Config is saved, other fields go back unchanged as they were just
            // loaded.
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.AppVersion = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        public static int? ConfigID {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().ConfigID;
            }
            set
            {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.ConfigID = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        public static string CreatedBy {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().CreatedBy;
            }
            set
            {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.CreatedBy = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        public static DateTime? CreatedDate {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().CreatedDate;
            }
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.CreatedDate = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        /// <summary>
        /// Read-only here, so the database version stored in Config cannot be changed through this
        /// class.
        /// </summary>
        public static string DB_Version {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().DB_Version;
            }
        }

        public static string InstallGUID {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().InstallGUID;
            }
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.InstallGUID = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        /// <summary>
        /// A missing stored UID comes back as -1 rather than null. Callers see an int and must
        /// treat -1 as meaning that no client was recorded.
        /// </summary>
        public static int LastLoggedClientUID {
            get {
                MyConfigManager cm = new MyConfigManager();
                int? clientUID = cm.GetConfigurationData().LastLoggedClientUID;
                // check for null
                if (!clientUID.HasValue)
                    clientUID = -1;

                return clientUID.Value;
            }
            // The setter takes a plain int, so it can never store null. The -1 fallback above only
            // applies when the stored value is null.
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.LastLoggedClientUID = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        /// <summary>
        /// A null stored role becomes 0 and is then cast to Roles, so callers always get a Roles
        /// value. This property has no setter here.
        /// </summary>
        public static Roles LastLoggedUserRole {
            get {
                MyConfigManager cm = new MyConfigManager();
                int? userRole = cm.GetConfigurationData().LastLoggedUserRole;
                // check for null
                if (!userRole.HasValue)
                    userRole = 0;

                // The cast does not check that the number is a defined Roles member. Any stored
                // integer passes through as it is.
                return (Roles)userRole.Value;
            }
        }

        public static string LastLoggedUserName {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastLoggedUserName;
            }
            set
            {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.LastLoggedUserName = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        /// <summary>
        /// The per-area LastSync timestamps are read-only here. Of the sync timestamps, only
        /// FullSync, PartialSync and SeedSync have setters in this class.
        /// </summary>
        public static DateTime? LastSync_CategoryData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_CategoryData;
            }
        }

        public static DateTime? LastSync_ClientData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_ClientData;
            }
        }

        /// <summary>
        /// This setter and the PartialSync and SeedSync setters below save the whole record.
        /// Setting one of them leaves the read-only per-area timestamps as they were loaded.
        /// </summary>
        public static DateTime? LastSync_FullSync {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_FullSync;
            }
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.LastSync_FullSync = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        public static DateTime? LastSync_ItemData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_ItemData;
            }
        }

        public static DateTime? LastSync_LocationData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_LocationData;
            }
        }

        public static DateTime? LastSync_OperationData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_OperationData;
            }
        }

        public static DateTime? LastSync_OperationsOnItems {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_OperationsOnItems;
            }
        }

        public static DateTime? LastSync_OpResultsData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_OpResultsData;
            }
        }

        public static DateTime? LastSync_PartialSync {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_PartialSync;
            }
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.LastSync_PartialSync = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        public static DateTime? LastSync_SeedSync {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastSync_SeedSync;
            }
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.LastSync_SeedSync = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        /// <summary>
        /// The LastUpload timestamps can only be read here, and null is returned as it is.
        /// </summary>
        public static DateTime? LastUpload_ItemData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastUpload_ItemData;
            }
        }

        public static DateTime? LastUpload_LocationData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastUpload_LocationData;
            }
        }

        public static DateTime? LastUpload_OpResultData {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastUpload_OpResultData;
            }
        }

        /// <summary>
        /// This is a nullable timestamp with a setter, so assigning null stores null.
        /// </summary>
        public static DateTime? LastUsageHandheldDate {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().LastUsageHandheldDate;
            }
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.LastUsageHandheldDate = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        /// <summary>
        /// ReaderID is a string that is stored and returned without any change or checks.
        /// </summary>
        public static string ReaderID {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().ReaderID;
            }
            set {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.ReaderID = value;
                cm.SaveConfigurationData(cfg);
            }
        }

        /// <summary>
        /// RequiresRefresh is a plain bool, so it has no null case and needs no default, unlike the
        /// nullable fields above.
        /// </summary>
        public static bool RequiresRefresh {
            get {
                MyConfigManager cm = new MyConfigManager();
                return cm.GetConfigurationData().RequiresRefresh;
            }
            set
            {
                MyConfigManager cm = new MyConfigManager();
                Config cfg = cm.GetConfigurationData();
                cfg.RequiresRefresh = value;
                cm.SaveConfigurationData(cfg);
            }
        }


    }

}
