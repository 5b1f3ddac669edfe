using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Xunit;

namespace PribeVio.Tests
{
    public class MoveTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public MoveTests(ExampleServer server)
        {
            _server = server;
        }

        // NW-1000's Transfer to the customer Harbour Cranes at its Pier 4: the server holds the new owner and location after the sync
        [Fact]
        public void TransferredAssetHasItsNewOwnerAndLocationOnTheServer()
        {
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait input_search
nfc E0040150A1B2C3D4
wait NW-1000 |
longitem lv_foundAssets 0
click item#5
wait spinner_owner
wait
item spinner_owner 1
wait
click btn_locations
wait Pier 4
click Pier 4
click btn_save
wait dialogNo
click No
wait activity act_assets
wait
" + Host.Sync);

            XElement item = _server.Rows("pribevio1_Items").Single(i => (int)i.Element("ItemUID") == 1000);
            Assert.Equal(2, (int)item.Element("OwnerClientUID"));
            Assert.Equal(101, (int)item.Element("LocationID"));
            Assert.DoesNotContain("crash", output);
        }

        // NW-1000 and NW-1004, listed by the filter's owner Northwind Rigging, selected and moved together to Workshop
        // (act_bulk_input) after a GPS fix, NW-1004 with its child NW-1005: all three are there on the server, the child
        // with the fix; on a server of its own, as the Transfer gives NW-1000 to Harbour Cranes
        [Fact]
        public void BulkMoveOfTwoAssetsLandsBothAtTheNewLocation()
        {
            using (var server = new ExampleServer())
            {
                string output = Host.Run(server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait input_search
menu filter
wait rd_inspection
wait
item spinner_owner 1
click btn_save
wait NW-1004
wait
longitem lv_foundAssets 0
click Select
longitem lv_foundAssets 1
click Select
click btnAssetToolbarBtn2
wait lbl_selectedAssetsCount
wait
click btnContinue
wait btnTreeViewNode
click Workshop
wait Move 2 Assets to Northwind workshop?
gps 48.8566,2.3522
click btnDialogOK
wait Update All Related Assets
click btnDialogYesOneButton
wait activity act_assets
wait
" + Host.Sync);

                foreach (int itemUid in new[] { 1000, 1004, 1005 })
                    Assert.Equal(103, (int)server.Rows("pribevio1_Items").Single(i => (int)i.Element("ItemUID") == itemUid).Element("LocationID"));
                Assert.Equal("48.8566,2.3522", (string)server.Rows("pribevio1_Items").Single(i => (int)i.Element("ItemUID") == 1005).Element("GpsCoordinates"));
                Assert.DoesNotContain("crash", output);
            }
        }

        // NW-1004's Move: the location tree's Create New Location under Workshop; NW-1004 alone moves there and, after the
        // sync, the location has its server id, ValuePath and Level on the device and the server
        [Fact]
        public void ANewLocationUnderWorkshopGetsItsServerIdAndValuePathOnTheSync()
        {
            string data = Host.NewDataFolder();
            string output = Host.Run(_server, data, Host.LogOnAndSync + @"item left_drawer 0
wait input_search
nfc E0040150A1B2C3E5
wait NW-1004 |
longitem lv_foundAssets 0
click item#2
wait btn_locations
wait
click btn_locations
wait Create New Location
click Create New Location
wait txtLocationNameValue
wait
type txtLocationNameValue Container 7
click btnParentLocationValue
wait Workshop
click Workshop
click btnSave
wait activity act_change_owner
wait
click btn_save
wait Only Update This Asset
click btnDialogNoOneButton
wait activity act_assets
wait
" + Host.Sync);

            XElement location = _server.Rows("pribevio1_Locations").Single(l => (string)l.Element("ShortDescription") == "Container 7");
            int id = (int)location.Element("LocationID");
            Assert.True(id > 0);
            Assert.Equal("100/103/" + id, (string)location.Element("ValuePath"));
            Assert.Equal(3, (int)location.Element("Level"));
            using (var db = new SQLite.SQLiteConnection(Path.Combine(data, "Documents", "PribeVio.db3")))
            {
                Assert.Equal("100/103/" + id, db.ExecuteScalar<string>("SELECT ValuePath FROM Location WHERE ShortDescription = 'Container 7'"));
                Assert.Equal(id, db.ExecuteScalar<int>("SELECT LocationID FROM Item WHERE ItemUID = 1004"));
            }
            Assert.DoesNotContain("crash", output);
        }

        // a report user, where the client has ALLOWREPORTUSERSEDITLOCATION: the long-tap Move opens its screen, the
        // filter (a technician's screen) does not
        [Fact]
        public void AReportUserMayMoveButOpensNoOtherScreenAboveTheirRole()
        {
            using (var server = new ReportUserServer())
            {
                string output = Host.Run(server, Host.NewDataFolder(), Host.LogOnAndSync.Replace("inspector", "reporter").Replace("inspect123", "report123") + @"item left_drawer 0
wait input_search
wait
menu filter
wait
screen
nfc E0040150A1B2C3D4
wait NW-1000 |
longitem lv_foundAssets 0
click item#2
wait
screen");

                Assert.DoesNotContain("activity act_filter", output);
                Assert.Contains("activity act_change_owner", output);
            }
        }
    }

    /// <summary>The example seed's server with a report user, reporter, and the module that lets report users move assets.</summary>
    public class ReportUserServer : ServerStandIn
    {
        public ReportUserServer() : base(SeedFile())
        {
        }

        static string SeedFile()
        {
            JsonNode seed = JsonNode.Parse(File.ReadAllText(Host.ExampleSeed));
            seed["pribevio1_Employees"].AsArray().Add(JsonNode.Parse(@"{ ""EmployeeID"": 11, ""Name"": ""reporter"", ""Password"": ""report123"", ""ClientUID"": 1,
                ""RoleID"": ""BF759BED-E350-4EF0-891E-0890A92EFAC5"", ""Status"": ""A"" }"));
            seed["pribevio1_ClientsModules"].AsArray().Add(JsonNode.Parse(@"{ ""ClientsModulesID"": 4, ""ClientUID"": 1, ""ModuleID"": ""ALLOWREPORTUSERSEDITLOCATION"", ""Status"": ""A"" }"));
            string file = Path.GetTempFileName();
            File.WriteAllText(file, seed.ToJsonString());
            return file;
        }
    }
}
