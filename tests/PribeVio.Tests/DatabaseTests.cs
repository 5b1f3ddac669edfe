/*
 * xUnit tests for the SQLite-backed local database layer, each running against a fresh database
 * file in its own temporary folder. The constructor points the process-wide database path at that
 * folder, `Open` creates connections that `Dispose` later closes, and `Seed` builds the schema,
 * loads reference rows the way a sync stores them, and logs in an employee of client 10. The tests
 * then check schema creation and upgrade, the negative IDs given to rows not yet uploaded,
 * clearing of client-specific data, the default search owner, and chip history for assets saved
 * without a chip.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Core.BL;
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using Xunit;

namespace PribeVio.Tests
{
    [Collection("server")] // Database.DatabaseFilePath is the process's: not beside the server tests' databases
    public class DatabaseTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own GUID-named folder
        /// and never shares a database file with another test.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "PribeVioTests_" + Guid.NewGuid().ToString("N"));
        private readonly List<Connection> _connections = new List<Connection>();

        /// <summary>
        /// Derived from `DatabaseFilePath`, so it only points into `_folder` after the constructor
        /// has set that path; the first test asserts that `Database.DatabaseFilePath` ends up equal
        /// to it.
        /// </summary>
        private string DbPath { get { return IC_SharedFunctions.DatabaseFilePathFull; } }

        public DatabaseTests()
        {
            Directory.CreateDirectory(_folder);
            // Must be set before any `Open` call, because `DbPath` and the `Connection`
            // constructed from it follow this shared setting.
            IC_SharedFunctions.DatabaseFilePath = _folder;
        }

        public void Dispose()
        {
            // Connections are closed before the folder is deleted, since an open SQLite file
            // handle can make `Directory.Delete` fail.
            _connections.ForEach(c => c.Close());
            Directory.Delete(_folder, true);
        }

        private Database Open()
        {
            var connection = new Connection(DbPath, false);
            // Tracked so that `Dispose` closes it even when an assertion fails partway through a
            // test.
            _connections.Add(connection);
            return new Database(connection);
        }

        // a new database with the logged-on client's reference data, stored as the sync downloads it
        private static Database Seed(Database db)
        {
            // Tables are created before views and views before rows. Seeded data: clients 10 and
            // 20, location 100 and categories 1–3 of client 10 (2 is a child of 1), and employee
            // 7.
            IC_SharedFunctions.CreateNewDatabase(db);
            IC_SharedFunctions.UpdateDatabaseViews(db);
            // The XML is a `NewDataSet` root holding one repeated element per row, named by the
            // second argument.
            db.ExecuteCompoundInsert<Client>("<NewDataSet><pribevio1_Clients><ClientUID>10</ClientUID><Name>Acme</Name><Status>A</Status></pribevio1_Clients>"
                + "<pribevio1_Clients><ClientUID>20</ClientUID><Name>Other</Name><Status>A</Status></pribevio1_Clients></NewDataSet>", "pribevio1_Clients");
            db.ExecuteCompoundInsert<Location>("<NewDataSet><pribevio1_Locations><LocationID>100</LocationID><ShortDescription>Yard</ShortDescription>"
                + "<ParentID>0</ParentID><ClientUID>10</ClientUID><Status>A</Status></pribevio1_Locations></NewDataSet>", "pribevio1_Locations");
            db.ExecuteCompoundInsert<Category>("<NewDataSet><pribevio1_Categories><CategoryID>1</CategoryID><ShortDescription>Lifting</ShortDescription><ClientUID>10</ClientUID><Status>A</Status></pribevio1_Categories>"
                + "<pribevio1_Categories><CategoryID>2</CategoryID><ShortDescription>Slings</ShortDescription><ParentID>1</ParentID><ClientUID>10</ClientUID><Status>A</Status></pribevio1_Categories>"
                + "<pribevio1_Categories><CategoryID>3</CategoryID><ShortDescription>Ladders</ShortDescription><ClientUID>10</ClientUID><Status>A</Status></pribevio1_Categories></NewDataSet>", "pribevio1_Categories");
            db.ExecuteCompoundInsert<Employee>(new[] { new Employee { EmployeeID = 7, Name = "inspector", ClientUID = 10, Status = "A" } });
            // Makes client 10 the logged-on client, which `SearchFilter`'s default owner and the
            // saved assets rely on.
            IC_SharedFunctions.LogMeIn(new Employee { ClientUID = 10, Name = "Inspector" }, db);
            return db;
        }

        private static int SaveAsset(Database db, string assetNumber, int categoryID, string chipID)
        {
            // Category, location 100 and owner 10 all refer to seeded rows.
            var item = new Item { AssetNumber = assetNumber, SerialNum = "SN-" + assetNumber, Description = "Chain sling", ItemSubCategoryUID = categoryID, LocationID = 100, OwnerClientUID = 10 };
            // A null chip ID passes a null chip list, not an empty one.
            var chips = chipID == null ? null : new List<ChipsOnItem> { new ChipsOnItem { ChipID = chipID } };
            return new ItemManager(db).SaveNewItem(new CompleteItem { Item = item, ChipsOnItems = chips });
        }

        private static List<int> Search(Database db, SearchFilter filter)
        {
            return new vw_BasicAssetsManager(db).SearchItemsByFilter(filter).Result.Select(a => a.ItemUID).ToList();
        }

        [Fact]
        public void NewDatabaseGetsEveryTableAndViewAndAnOldFileIsUpgradedKeepingItsRows()
        {
            // Builds an older file that has only a two-column Employee table with one row, and
            // closes it so `Open` finds an existing file to upgrade.
            var old = new Connection(DbPath, false);
            old.Execute("CREATE TABLE Employee (EmployeeID integer primary key not null, Name varchar)");
            old.Execute("INSERT INTO Employee (EmployeeID, Name) VALUES (7, 'inspector')");
            old.Close();

            Database db = Open();
            Assert.True(db.VerifyNewEmployeeSchema());
            Assert.Equal("inspector", db.GetEmployeeByEmployeeID(7).Name);

            // On a file that already exists this still returns "OK". After `ClearDatabase`, every
            // table and view checked below must still exist.
            Assert.Equal("OK", IC_SharedFunctions.CreateNewDatabase(db));
            IC_SharedFunctions.UpdateDatabaseViews(db);
            new DataManager(db).ClearDatabase();

            var objects = db.database.QueryScalars<string>("SELECT name FROM sqlite_master");
            foreach (string table in new[] { "Item", "ChipsOnItem", "Location", "Category", "Client", "Config", "OpResult", "Task", "SchedulesDetails", "SyncResultHistory" })
            {
                Assert.Contains(table, objects);
            }
            foreach (string view in objects.Where(o => o.StartsWith("vw_")))
            {
                // `COUNT(*)` on each view throws if a view refers to a missing table or column,
                // which fails the test.
                db.database.ExecuteScalar<int>("SELECT COUNT(*) FROM " + view);
            }
            Assert.Equal(11, objects.Count(o => o.StartsWith("vw_")));
            Config config = db.GetConfigurationData();
            Assert.Equal(IC_Tools.DB_VERSION, config.DB_Version);
            // A fresh Config row has no bookmarked client (-1), and there is exactly one Config
            // row.
            Assert.Equal(-1, config.BookmarkedClientUID);
            Assert.Equal(1, db.CountTable("Config"));
            Assert.Equal(DbPath, Database.DatabaseFilePath);
        }

        [Fact]
        public void NewRowsGetNegativeIdsUntilTheServerAssignsTheirs()
        {
            Database db = Seed(Open());
            int first = SaveAsset(db, "A-1", 2, "E004AAAA00000001");
            int second = SaveAsset(db, "A-2", 2, "E004AAAA00000002");

            // IDs for unsynced items count down from -1: -1 first, then -2.
            Assert.Equal(-1, first);
            Assert.Equal(-2, second);
            // Chip rows get their own negative sequence, also -1 and -2.
            Assert.Equal(new[] { -1, -2 }, db.GetChipsOnItems().Select(c => c.ChipsOnItemsID).OrderByDescending(i => i));
            Assert.Equal(new[] { second, first }, db.GetItemsNewForUpload().Select(i => i.ItemUID).OrderBy(i => i));
            // The next ID is one below the lowest, -3. An empty Kit table gives -1.
            Assert.Equal(-3, db.GetNewNegativeID("Item", "ItemUID"));
            Assert.Equal(-1, db.GetNewNegativeID("Kit", "KitID"));

            // After item -1 becomes 5001, its chip follows it, `RequiresUpload` is cleared, search
            // finds it, and only -2 remains to upload.
            Assert.True(db.UpdateNewItemUID(first, 5001));
            Assert.Null(db.GetItemByItemUID(first));
            Assert.False(db.GetItemByItemUID(5001).RequiresUpload);
            Assert.Equal("E004AAAA00000001", db.GetChipsOnItemsByItemUID(5001).Single().ChipID);
            Assert.Equal(new List<int> { 5001 }, Search(db, new SearchFilter(db, "A-1")));
            Assert.Equal(new[] { second }, db.GetItemsNewForUpload().Select(i => i.ItemUID));
        }

        [Fact]
        public void ClearingClientSpecificDataKeepsReferenceDataAndOtherSyncDates()
        {
            Database db = Seed(Open());
            Config synced = db.GetConfigurationData();
            // Both sync dates get the same value, so the test can show that only the item-data
            // date is cleared.
            synced.LastSync_ClientData = synced.LastSync_ItemData = new DateTime(2024, 1, 1);
            db.SaveRow(synced);
            int item = SaveAsset(db, "A-100", 2, "E0040100AABBCCDD");
            db.SaveRow(new OpResult { OpResultsGUID = Guid.NewGuid().ToString(), ItemUID = item, OperationID = 1, EmployeeID = 7, Status = "A" });

            // Expected to drop items, chips and op results and null `LastSync_ItemData`, while
            // keeping clients, locations, categories, employees, `LastSync_ClientData` and the
            // single Config row.
            new DataManager(db).RefreshClientSpecificData(db.GetConfigurationData());

            Assert.Equal(0, db.ItemCount);
            Assert.Equal(0, db.ChipsOnItemCount);
            Assert.Equal(0, db.OpResultCount);
            Assert.Equal(2, db.ClientCount);
            Assert.Equal(1, db.LocationCount);
            Assert.Equal(3, db.CategoryCount);
            // The stored name is "inspector", so this lookup passing shows it ignores case.
            Assert.NotNull(db.GetEmployeeByName("INSPECTOR"));
            Config config = db.GetConfigurationData();
            Assert.Null(config.LastSync_ItemData);
            Assert.Equal(new DateTime(2024, 1, 1), config.LastSync_ClientData);
            Assert.Equal(1, db.CountTable("Config"));
        }

        // another client's customer on the device is not the logged-on client's: the default search owner stays Acme
        [Fact]
        public void DefaultSearchOwnerIgnoresTheCustomersOfAnotherClient()
        {
            Database db = Seed(Open());
            // The link belongs to client 30, not the logged-on client 10. Although it is selected
            // for sync, it must not change the owner to 20.
            db.SaveRow(new ClientsCustomer { ClientsCustomersID = 1, ClientUID = 30, CustomersClientUID = 20, Status = "A", SelectedForDataSync = true });

            Assert.Equal(10, new SearchFilter(db).OwnerClientUID);
        }

        // each new asset without a chip gets the history record of its placeholder chip, not only the first one
        [Fact]
        public void EachNewAssetWithoutAChipGetsItsOwnChipHistory()
        {
            Database db = Seed(Open());
            // The two items receive IDs -1 and -2, and the history lookups below use those
            // negative IDs.
            int first = SaveAsset(db, "A-1", 2, null);
            int second = SaveAsset(db, "A-2", 2, null);

            Assert.Single(db.GetChipOnItemHistories(first));
            Assert.Single(db.GetChipOnItemHistories(second));
        }
    }
}
