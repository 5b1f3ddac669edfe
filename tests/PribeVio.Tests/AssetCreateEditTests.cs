using System.IO;
using Xunit;

namespace PribeVio.Tests
{
    public class AssetCreateEditTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public AssetCreateEditTests(ExampleServer server)
        {
            _server = server;
        }

        // the seeded parent NW-1000 edited to another location: the screen's parent/child agent asks about its child NW-1002 and moves both
        [Fact]
        public void EditingAParentsLocationAsksAboutItsChildAndMovesBoth()
        {
            string data = Host.NewDataFolder();
            string output = Host.Run(_server, data, Host.LogOnAndSync + @"item left_drawer 0
wait
nfc E0040150A1B2C3D4
wait
longitem lv_foundAssets 0
click item#6
wait
click btn_location
wait
click Workshop
type txt_certInterval 12
click calcCertDueDate
click calcInspDueDate
click btnSaveOrDone_createEdit
wait
screen
click btnDialogYesOneButton
wait");

            Assert.Contains("txtDialogMessage TextView \"This asset has 1 child asset.\"", output);
            using (var db = new SQLite.SQLiteConnection(Path.Combine(data, "Documents", "PribeVio.db3")))
            {
                Assert.Equal(102, db.ExecuteScalar<int>("SELECT LocationID FROM Item WHERE ItemUID = 1000"));
                Assert.Equal(102, db.ExecuteScalar<int>("SELECT LocationID FROM Item WHERE ItemUID = 1002"));
            }
        }
    }
}
