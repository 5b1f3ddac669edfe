using System.IO;
using System.Linq;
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

        const string Sync = @"item left_drawer 2
wait
menu menu_action_sync
wait ""Sync Complete""
wait
";

        // NW-1000's Move: the location tree's Create New Location under Workshop; NW-1000 moves there and, after the
        // sync, the location has its server id, ValuePath and Level on the device and the server
        [Fact]
        public void ANewLocationUnderWorkshopGetsItsServerIdAndValuePathOnTheSync()
        {
            string data = Host.NewDataFolder();
            string output = Host.Run(_server, data, Host.LogOnAndSync + @"item left_drawer 0
wait input_search
nfc E0040150A1B2C3D4
wait NW-1000 |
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
wait activity act_assets
wait
" + Sync);

            XElement location;
            using (var db = new SQLite.SQLiteConnection(Path.Combine(_server.Folder, "server.db")))
            {
                location = db.Table<MobileWebServiceStandIn.StoredRow>().Where(r => r.Tbl == "pribevio1_Locations").ToList()
                    .Select(r => XElement.Parse(r.Xml)).Single(l => (string)l.Element("ShortDescription") == "Container 7");
            }
            int id = (int)location.Element("LocationID");
            Assert.True(id > 0);
            Assert.Equal("100/103/" + id, (string)location.Element("ValuePath"));
            Assert.Equal(3, (int)location.Element("Level"));
            using (var db = new SQLite.SQLiteConnection(Path.Combine(data, "Documents", "PribeVio.db3")))
            {
                Assert.Equal("100/103/" + id, db.ExecuteScalar<string>("SELECT ValuePath FROM Location WHERE ShortDescription = 'Container 7'"));
                Assert.Equal(id, db.ExecuteScalar<int>("SELECT LocationID FROM Item WHERE ItemUID = 1000"));
            }
            Assert.DoesNotContain("crash", output);
        }
    }
}
