/*
 * Edits a seeded parent asset's location through the console host, answers the related-assets
 * prompt with Yes, then opens the device's SQLite file to check that the parent and its child both
 * have the new LocationID.
 */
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

        // the seeded parent NW-1004 edited to another location: the screen's parent/child agent asks about its child NW-1005 and moves both
        [Fact]
        public void EditingAParentsLocationAsksAboutItsChildAndMovesBoth()
        {
            // Kept in a variable so that the test can open Documents/PribeVio.db3 under it once
            // the host has exited.
            string data = Host.NewDataFolder();
            string output = Host.Run(_server, data, Host.LogOnAndSync + Host.EditNW1004 + @"click btn_location
wait Workshop
click Workshop
click btnSaveOrDone_createEdit
wait Update All Related Assets
screen
click btnDialogYesOneButton
wait activity act_assets
wait");

            Assert.Contains("txtDialogMessage TextView \"This asset has 1 child asset.\"", output);
            using (var db = new SQLite.SQLiteConnection(Path.Combine(data, "Documents", "PribeVio.db3")))
            {
                // 103 is the LocationID that picking Workshop gives; the child's row must hold it
                // as well.
                Assert.Equal(103, db.ExecuteScalar<int>("SELECT LocationID FROM Item WHERE ItemUID = 1004"));
                Assert.Equal(103, db.ExecuteScalar<int>("SELECT LocationID FROM Item WHERE ItemUID = 1005"));
            }
        }
    }
}
