/*
 * Runs the app through Host against CustomersServer, a server seeded with client 1 and three
 * customers. The scenarios are customer selection, a stopped server, an automatic first sync, and
 * the support file's export and restore. Each test gets a new data folder and reads the app's
 * SQLite files directly to check what was stored. Query returns integer columns sorted, so
 * comparisons don't depend on row order.
 */
using System.IO;
using System.Linq;
using Xunit;

namespace PribeVio.Tests
{
    /// <summary>A server stand-in of the class's own: client 1 with three customers (2, 3, 4), an asset of each, no unlimited download.</summary>
    public class CustomersServer : ServerStandIn
    {
        /// <summary>
        /// This seed has no ClientsModules rows, so client 1 lacks the module that the default seed
        /// grants. Each client, 1 to 4, owns exactly one asset, numbered client × 1000.
        /// </summary>
        const string CustomersSeed = @"{
  'pribevio1_Clients': [ { 'ClientUID': 1, 'IsFullBlownClient': true, 'Name': 'Northwind Rigging', 'Status': 'A' },
    { 'ClientUID': 2, 'IsFullBlownClient': false, 'Name': 'Harbour Cranes', 'Status': 'A' },
    { 'ClientUID': 3, 'IsFullBlownClient': false, 'Name': 'Quay Lifting', 'Status': 'A' },
    { 'ClientUID': 4, 'IsFullBlownClient': false, 'Name': 'Dock Hoists', 'Status': 'A' } ],
  'pribevio1_ClientsCustomers': [ { 'ClientsCustomersID': 1, 'ClientUID': 1, 'CustomersClientUID': 2, 'Status': 'A' },
    { 'ClientsCustomersID': 2, 'ClientUID': 1, 'CustomersClientUID': 3, 'Status': 'A' },
    { 'ClientsCustomersID': 3, 'ClientUID': 1, 'CustomersClientUID': 4, 'Status': 'A' } ],
  'pribevio1_Employees': [ { 'EmployeeID': 10, 'Name': 'inspector', 'Password': 'inspect123', 'ClientUID': 1, 'RoleID': '77E4B1CF-7383-4BC4-BFB1-0F428A7CDE9D', 'Status': 'A' } ],
  'pribevio1_Locations': [ { 'LocationID': 100, 'ShortDescription': 'Main yard', 'ParentID': 0, 'ClientUID': 1, 'Status': 'A' } ],
  'pribevio1_Categories': [ { 'CategoryID': 200, 'ShortDescription': 'Slings', 'ParentID': 0, 'ClientUID': 1, 'Status': 'A' } ],
  'pribevio1_Items': [ { 'ItemUID': 1000, 'AssetNumber': 'NW-1000', 'ItemSubCategoryUID': 200, 'LocationID': 100, 'OwnerClientUID': 1, 'Status': 'A' },
    { 'ItemUID': 2000, 'AssetNumber': 'HC-2000', 'ItemSubCategoryUID': 200, 'LocationID': 100, 'OwnerClientUID': 2, 'Status': 'A' },
    { 'ItemUID': 3000, 'AssetNumber': 'QL-3000', 'ItemSubCategoryUID': 200, 'LocationID': 100, 'OwnerClientUID': 3, 'Status': 'A' },
    { 'ItemUID': 4000, 'AssetNumber': 'DH-4000', 'ItemSubCategoryUID': 200, 'LocationID': 100, 'OwnerClientUID': 4, 'Status': 'A' } ]
}";

        /// <summary>
        /// Uses the protected constructor, which builds and starts the server but does not set
        /// PRIBEVIO_ENDPOINT_URL.
        /// </summary>
        public CustomersServer() : base(SeedFile())
        {
        }

        /// <summary>
        /// Static because it has to run before the base constructor, which reads the file.
        /// </summary>
        static string SeedFile()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, CustomersSeed.Replace('\'', '"'));
            return file;
        }
    }

    public class SyncAndStartUpTests : IClassFixture<CustomersServer>
    {
        /// <summary>
        /// Full log-on through the "not registered" path as inspector of client 1. The trailing
        /// newline lets another script be appended directly.
        /// </summary>
        const string LogOn = @"wait Log in
click btn_logon_v2_not_registered
wait btnLogin
type txtClientUID 1
type txtUsername inspector
type txtPassword inspect123
click btnLogin
";
        const string Sync = "menu menu_action_sync\nwait\n";

        readonly CustomersServer _server;

        public SyncAndStartUpTests(CustomersServer server)
        {
            _server = server;
        }

        static int[] Query(string database, string sql)
        {
            using (var db = new SQLite.SQLiteConnection(database))
                return db.QueryScalars<int>(sql).OrderBy(i => i).ToArray();
        }

        // Refresh All empties the database; the two customers chosen then stay chosen through the syncs that download them
        [Fact]
        public void SelectedCustomersStaySelectedAndOnlyTheirAssetsComeDown()
        {
            // Refresh All erases the database; then customers at list positions 1 and 2 are chosen
            // and two syncs follow.
            string folder = Host.NewDataFolder();
            Host.Run(_server, folder, Host.LogOnAndSync + @"menu menu_sync_refresh_all
click btn_dialog_yes
wait Database Erased!
dialog OK
click sync_btnSelectCustomer
wait Quay Lifting
item lvCustomers 1
item lvCustomers 2
click btnSave
wait
" + Sync + Sync);

            string database = Path.Combine(folder, "Documents", "PribeVio.db3");
            Assert.Equal(new[] { 2, 3 }, Query(database, "SELECT CustomersClientUID FROM ClientsCustomer WHERE SelectedForDataSync = 1"));
            // Client 1's asset plus those of the two chosen customers; 4000 stays absent because
            // customer 4 was never selected.
            Assert.Equal(new[] { 1000, 2000, 3000 }, Query(database, "SELECT ItemUID FROM Item"));
        }

        // the server stopped after the first sync: the next sync ends in the app's own message for it
        [Fact]
        public void SyncWithTheServerStoppedShowsTheAppsMessage()
        {
            string folder = Host.NewDataFolder();
            // A server of the test's own, so disposing it leaves the class fixture running for the
            // other tests.
            var server = new ExampleServer();
            Host.Run(server, folder, Host.LogOnAndSync);
            server.Dispose();

            // The second run reuses the folder against the disposed server, so this sync cannot
            // reach it.
            string output = Host.Run(server, folder, LogOn + "wait act_assets\nitem left_drawer 2\nwait\n" + Sync + "wait Weak\nscreen");
            Assert.Contains("Weak Internet Connection", output);
            // No raw exception text may reach the screen, only the app's message.
            Assert.DoesNotContain("was thrown", output);
        }

        // "Start Sync Automatically" is ticked at first: the sync after the first log-on starts without the menu
        [Fact]
        public void SyncStartsByItselfAfterLogOn()
        {
            string folder = Host.NewDataFolder();
            string output = Host.Run(_server, folder, Host.LogOnAndSync + "screen");

            Assert.Contains("toast: \"Sync Complete\"", output);
            // Only client 1's own asset comes down: no customer is selected and this seed grants
            // no unlimited download.
            Assert.Equal(new[] { 1000 }, Query(Path.Combine(folder, "Documents", "PribeVio.db3"), "SELECT ItemUID FROM Item"));
        }

        // a support file with the export flags writes PribeVioRecovery.dat; PribeVioExt.db3 replaces the database at the next start
        [Fact]
        public void SupportFileExportsTheDatabaseAndAnExternalDatabaseReplacesIt()
        {
            string folder = Host.NewDataFolder();
            string documents = Path.Combine(folder, "sdcard", "PribeVio");
            string database = Path.Combine(folder, "Documents", "PribeVio.db3");
            Host.Run(_server, folder, Host.LogOnAndSync);

            // These flags make the next start write PribeVioRecovery.dat.
            File.WriteAllText(Path.Combine(documents, "PribeVioSupportTools.txt"), "10000000101");
            Assert.Contains("Internal Database Recovered", Host.Run(_server, folder, "wait Log in\nscreen"));
            Assert.True(File.Exists(Path.Combine(documents, "PribeVioRecovery.dat")));

            // Items are deleted from the copy, so an empty Item table in the app's database
            // afterwards proves the copy replaced it.
            File.Copy(database, Path.Combine(documents, "PribeVioExt.db3"));
            using (var db = new SQLite.SQLiteConnection(Path.Combine(documents, "PribeVioExt.db3")))
                db.Execute("DELETE FROM Item");
            Assert.Contains("External Database Loaded: client 1", Host.Run(_server, folder, "wait Log in\nscreen"));
            Assert.Empty(Query(database, "SELECT ItemUID FROM Item"));
            // The external file is removed once it has been loaded.
            Assert.False(File.Exists(Path.Combine(documents, "PribeVioExt.db3")));
        }

        // a support file with the support-tools flags opens Support Tools, which turns the export back into a database
        [Fact]
        public void SupportToolsRestoreTheExportedDatabase()
        {
            string folder = Host.NewDataFolder();
            string flags = Path.Combine(folder, "sdcard", "PribeVio", "PribeVioSupportTools.txt");
            Host.Run(_server, folder, Host.LogOnAndSync);
            // The database size is recorded before the export, so the restored file can be
            // compared with it.
            long exported = new FileInfo(Path.Combine(folder, "Documents", "PribeVio.db3")).Length;
            File.WriteAllText(flags, "10000000101");
            Host.Run(_server, folder, "wait Log in");

            // New flags make the next start open Support Tools, which asks for a user ID and
            // client UID before restoring.
            File.WriteAllText(flags, "10100001000");
            string output = Host.Run(_server, folder, "wait btnContinue\ntype edtxtUserId 10\ntype edtxtClientUid 1\nclick btnContinue\nwait restore complete\nscreen");
            Assert.Contains("activity act_supportTools", output);
            Assert.Equal(new[] { 1000 }, Query(Path.Combine(folder, "sdcard", "PribeVio", "PribeVio_1.db3"), "SELECT ItemUID FROM Item"));
            // The restored PribeVio_1.db3 has the same length as the database that was exported
            // and holds its one asset.
            Assert.Equal(exported, new FileInfo(Path.Combine(folder, "sdcard", "PribeVio", "PribeVio_1.db3")).Length);
        }
    }
}
