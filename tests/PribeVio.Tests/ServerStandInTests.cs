/*
 * Drives the app's own Authenticator and UpdateManager against the shared server of the "server"
 * collection. It checks what log-on and a full sync leave in a local database. LogOn and Dialog
 * answer every prompt with OK at once and turn the completion event into an awaitable task.
 * LoggedOnAndSynced chains a log-on as inspector of client 1 with a full sync and asserts both
 * succeed. Each test begins from a new database, so tests share the server but not local state. A
 * second sync on the same database shows what local changes turn into.
 */
using System.Linq;
using System.Threading.Tasks;
using Core.BL;
using Core.DAL;
using Core.SAL;
using Core.BL.Authentication;
using Core.DL;
using Xunit;

namespace PribeVio.Tests
{
    [Collection("server")]
    public class ServerStandInTests
    {
        readonly ServerStandIn _server;

        public ServerStandInTests(ServerStandIn server)
        {
            _server = server;
        }

        // the app's log-on: Authenticator with its dialogs answered as a user does (OK to "sync first")
        class LogOn : Authenticator
        {
            /// <summary>
            /// TrySetResult lets a repeated completion event pass without throwing; only the first
            /// result is kept.
            /// </summary>
            public readonly TaskCompletionSource<LoginCompleteEventArgs> Completed = new TaskCompletionSource<LoginCompleteEventArgs>();

            /// <summary>
            /// The one Dialog object serves as all three of the base class's dialog and progress
            /// arguments.
            /// </summary>
            public LogOn(Dialog dialog) : base(dialog, dialog, dialog)
            {
                OnLoginComplete += (sender, e) => Completed.TrySetResult(e);
            }

            public override bool IsConnected()
            {
                return true;
            }
        }

        class Dialog : IAuthenticationDialog, IProgressIndicator
        {
            public event Authenticator.ResponseReceived OnResponseReceived = delegate { };
            public void setMessage(string message) { }
            public void setTitle(string title) { }
            public void setProgress(int percent) { }
            public void show() { }
            public void dismiss() { }
            /// <summary>
            /// Show answers OK at once, so any question Authenticate asks is accepted. The
            /// lower-case show and the other members do nothing.
            /// </summary>
            public void Show() { OnResponseReceived(this, new Authenticator.ResponseReceivedEventArgs { Response = Authenticator.UserResponse.OK }); }
        }

        async Task<Authenticator.LoginCompleteEventArgs> LogOnAs(Database db, string username, string password, int clientUid)
        {
            var logOn = new LogOn(new Dialog());
            logOn.Authenticate(_server.Connection, db, username, password, clientUid);
            // Authenticate only starts the log-on; the result arrives through OnLoginComplete,
            // which completes this task.
            return await logOn.Completed.Task;
        }

        [Fact]
        public async Task LogOnStoresTheClientsEmployeeFromTheServerAndChecksThePasswordAgainstItsHash()
        {
            Database db = _server.NewDatabase();
            Authenticator.LoginCompleteEventArgs result = await LogOnAs(db, "inspector", "inspect123", 1);

            Assert.True(result.AuthenticationSucceeded);
            Assert.True(result.RequiresSync);
            Employee employee = db.GetEmployeeByEmployeeID(10);
            Assert.Equal(1, employee.ClientUID);
            Assert.Equal("77E4B1CF-7383-4BC4-BFB1-0F428A7CDE9D", employee.RoleID);
            Assert.True(BCrypt.Net.BCrypt.Verify("inspect123", employee.pwbcrypthash));

            // Each failing attempt uses its own new database. With client 2 the log-on fails
            // because employee 10 belongs to client 1 in the seed, and nothing about that employee
            // is stored locally.
            Assert.False((await LogOnAs(_server.NewDatabase(), "inspector", "wrong", 1)).AuthenticationSucceeded);
            Database other = _server.NewDatabase();
            Assert.False((await LogOnAs(other, "inspector", "inspect123", 2)).AuthenticationSucceeded);
            Assert.Null(other.GetEmployeeByEmployeeID(10));
        }
    
        // logs on to a new database as the app does, then runs the app's full sync
        async Task<Database> LoggedOnAndSynced(Database db = null)
        {
            // With no database given, a new one is used; passing one in logs on and syncs again
            // over what it already holds.
            db = db ?? _server.NewDatabase();
            var logOn = new LogOn(new Dialog());
            logOn.Authenticate(_server.Connection, db, "inspector", "inspect123", 1);
            Assert.True((await logOn.Completed.Task).AuthenticationSucceeded);
            await Sync(db, logOn.MyWebServiceToken);
            return db;
        }

        async Task Sync(Database db, Authenticator.WebServiceToken token)
        {
            // The file contract points at the server's folder, so files the sync writes stay
            // inside it and are removed on Dispose.
            SyncExecutionResult result = await new TestUpdateManager(token).PerformFullSync(_server.Connection, db, new TestFileContract(_server.Folder));
            Assert.Null(result.SyncException);
            Assert.Equal("Completed Successfully", result.Result);
        }

        [Fact]
        public async Task FullSyncFillsANewDatabaseWithTheClientsAndItsCustomersRows()
        {
            Database db = await LoggedOnAndSynced();

            // Client 2 comes down as client 1's customer. Client 3, location 300 and anything else
            // of client 3 have no link to client 1 and stay off the device.
            Assert.Equal(new[] { 1, 2 }, db.GetClients().Select(c => c.ClientUID).OrderBy(id => id));
            Assert.Equal(2, db.GetClientsCustomers().Single().CustomersClientUID);
            Assert.NotNull(db.GetLocationByLocationID(100));
            Assert.Null(db.GetLocationByLocationID(300));
            Assert.Equal("Slings", db.GetCategoryByCategoryID(200).ShortDescription);
            Assert.Equal("NW-1000", db.GetItemByItemUID(1000).AssetNumber);
            Assert.Equal(2, db.GetItemByItemUID(1001).OwnerClientUID);
            Assert.Equal(1000, db.GetItemByChipID("E2000001").ItemUID);
            Assert.NotNull(db.GetConfigurationData().LastSync_FullSync);
        }

        // a re-order e-mail stored on the device (ReorderDialog) is sent by the next sync and then leaves the device
        [Fact]
        public async Task ReOrderSavedOnTheDeviceIsSentByTheNextSync()
        {
            Database db = await LoggedOnAndSynced();
            var reorder = new ReOrderEmail
            {
                CategoryID = 200, ItemUID = 1000, Quantity = 3, SenderEmail = "inspector", SenderClientUID = 1,
                RecipientEmails = "stores@example.com", ModifiedDate = System.DateTime.Now, OrderDate = System.DateTime.Now, Status = "A"
            };
            new ReOrderEmailsManager(db).SaveReOrderEmail(reorder);
            // A reorder saved on the device gets a negative ID before any sync has uploaded it.
            Assert.True(reorder.ReOrderEmailID < 0);
            Assert.Single(db.GetReOrderEmailsRequiringUpload());

            // The second sync sends the stored e-mail; afterwards no reorder row is left on the
            // device.
            await LoggedOnAndSynced(db);
            Assert.Empty(db.GetReOrderEmails());
        }

        [Fact]
        public async Task NewAssetUploadedBySyncGetsItsServerIdAndTheNextDownloadBringsIt()
        {
            Database db = await LoggedOnAndSynced();
            int localUID = new ItemManager(db).SaveNewItem(new CompleteItem
            {
                Item = new Item { AssetNumber = "NEW-7", Description = "Shackle", ItemSubCategoryUID = 200, LocationID = 100, OwnerClientUID = 1 },
                ChipsOnItems = new System.Collections.Generic.List<ChipsOnItem> { new ChipsOnItem { ChipID = "E2000077" } }
            });
            // A new item saved locally gets a negative ItemUID until the server assigns one.
            Assert.True(localUID < 0);

            await LoggedOnAndSynced(db);
            Item uploaded = db.GetItemByChipID("E2000077");
            // The seed's highest ItemUID is 1001, so an ID above it shows the server assigned a
            // new one. The row under the negative local ID no longer exists.
            Assert.True(uploaded.ItemUID > 1001);
            Assert.Null(db.GetItemByItemUID(localUID));

            // A separate new database proves the uploaded asset and its chip come back in a plain
            // download.
            Database other = await LoggedOnAndSynced();
            Assert.Equal("NEW-7", other.GetItemByItemUID(uploaded.ItemUID).AssetNumber);
            Assert.Equal(uploaded.ItemUID, other.GetItemByChipID("E2000077").ItemUID);
        }
    }
}
