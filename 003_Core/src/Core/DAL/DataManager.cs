/*
 * Wraps a Database to offer table counts and two resets: a full wipe of every listed table with
 * all sync markers on the config row reset, and a narrower wipe of item and operation-result
 * tables that nulls only the matching sync timestamps. Both resets empty tables first and write
 * the config row last.
 */
using System;
using Core.BL;
using Core.DL;

namespace Core.DAL
{
    public class DataManager
    {
        /// <summary>
        /// Every call delegates to this instance; it is set only by the constructor, so a null
        /// argument surfaces as a NullReferenceException on first use.
        /// </summary>
        private Database db = null;

        public DataManager(Database database)
        {
            db = database;
        }

        /// <summary>
        /// The name is passed through unchanged, with no validation here.
        /// </summary>
        public int CountTable(string Tablename)
        {
            return db.CountTable(Tablename);
        }

        public void ClearDatabase()
        {
            // Each table is cleared in its own call with no transaction in this method, so an
            // exception partway leaves earlier tables empty, later ones intact and the config row
            // unchanged.
            db.ClearTable<Core.BL.Attribute>();
            db.ClearTable<AttributeDropDown>();
            db.ClearTable<Category>();
            db.ClearTable<CategoriesAttributes>();
            db.ClearTable<CategoryAttributePrefill>();
            db.ClearTable<CategoryAttributePrefillDetail>();
            db.ClearTable<CategoryClientDefault>();
            db.ClearTable<Chip>();
            db.ClearTable<ChipsOnItem>();
            db.ClearTable<ChipOnItemHistory>();
            db.ClearTable<Client>();
            db.ClearTable<ClientsContact>();
            db.ClearTable<ClientModule>();
            db.ClearTable<ClientsCustomer>();
            db.ClearTable<ClientSetting>();
            db.ClearTable<ClientsForSync>();
            db.ClearTable<ClientsKits>();
            db.ClearTable<Comment>();
            db.ClearTable<Employee>();
            db.ClearTable<File>();
            db.ClearTable<Item>();
            db.ClearTable<ItemHistory>();
            db.ClearTable<ItemAttribute>();
            db.ClearTable<ItemAttributeHistory>();
            db.ClearTable<ItemFile>();
            db.ClearTable<Kit>();
            db.ClearTable<Location>();
            db.ClearTable<Module>();
            db.ClearTable<MPFAssociations>();
            db.ClearTable<Operation>();
            db.ClearTable<OperationOnItems>();
            db.ClearTable<OperationTask>();
            db.ClearTable<OpResult>();
            db.ClearTable<OpResultHistory>();
            db.ClearTable<OpResultDetail>();
            db.ClearTable<OpResultDetailHistory>();
            db.ClearTable<OpResultFile>();
            db.ClearTable<PrefillsFiles>();
            db.ClearTable<ReOrderEmail>();
            db.ClearTable<SyncResultHistory>();
            db.ClearTable<TaskEntity>();
            db.ClearTable<TaskDropDown>();
            db.ClearTable<UnitConversion>();
            db.ClearTable<Units>();
            db.ClearTable<UserCategoryPermission>();

            // Config is not among the cleared tables, so its row survives the wipe and is reset in
            // place.
            Config configData = db.GetConfigurationData();
            configData.LastSync_FullSync = null;
            configData.LastSync_PartialSync = null;
            configData.LastSync_SeedSync = null;
            configData.LastSync_ClientData = null;
            configData.LastSync_ItemData = null;
            configData.LastSync_LocationData = null;
            configData.LastSync_CategoryData = null;
            configData.LastSync_OperationData = null;
            configData.LastSync_OperationsOnItems = null;
            configData.LastSync_OpResultsData = null;
            // The bookmark fields are given fixed starting values rather than null.
            configData.ExistingSyncBookmark = 0;
            configData.BookmarkedClientUID = -1;
            configData.BookmarkedDownloadIndex = 1;
            configData.BookmarkedSyncTime = DateTime.Parse("1900-01-01");
            // Without this save, the reset values exist only on the in-memory object.
            db.SaveRow(configData);
        }

        /// <summary>
        /// Clears out client specific data and sets the last sync to null for these items
        /// </summary>
        /// <param name="config"></param>
        public void RefreshClientSpecificData(Config config)
        {
            //Client specific
            db.ClearTable<SyncResultHistory>();

            //client specific & tied to existing items
            db.ClearTable<Item>();
            // Items and their attributes, chips and files are cleared together, so no child rows
            // are left pointing at removed items.
            db.ClearTable<ItemAttribute>();
            db.ClearTable<ChipsOnItem>();
            db.ClearTable<ItemFile>();

            //client/ item specific data
            db.ClearTable<OpResult>();
            db.ClearTable<OpResultDetail>();
            db.ClearTable<OpResultFile>();

            //reset the stuff on the config table
            if (config != null)
            {
                // Only the item and op-result timestamps are nulled, matching the tables cleared
                // above; other LastSync fields and bookmarks keep their values. With a null config
                // the tables are still cleared but nothing is saved.
                config.LastSync_ItemData = null;
                config.LastSync_OpResultsData = null;
                db.SaveRow(config);
            }
        }

    }
}
