using Xunit;

namespace PribeVio.Tests
{
    public class SyncHistoryTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public SyncHistoryTests(ExampleServer server)
        {
            _server = server;
        }

        // device A synced; device B then edits NW-1004 and syncs it up; A's next sync brings that one asset, and
        // Last Sync Results shows 1 for Items of that sync beside the 6 on the device
        [Fact]
        public void LastSyncResultsShowTheCountsOfTheLastSync()
        {
            string deviceA = Host.NewDataFolder();
            // The first sync on A sets the baseline, so A's later sync counts only what B uploads.
            Host.Run(_server, deviceA, Host.LogOnAndSync);
            Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + Host.EditNW1004 + @"type txtDescrip Spreader beam 5 t
click btnSaveOrDone_createEdit
wait activity act_assets
wait
" + Host.Sync);

            // Reusing A's folder keeps its earlier sync, so it logs in again rather than starting
            // fresh.
            string output = Host.Run(_server, deviceA, Host.LogInAgain + Host.Sync + @"click sync_btnOpMasterSync
wait activity act_tables
wait
screen");

            Assert.Contains("table_name#19 TextView \"Items\"\n  table_lastsync#19 TextView \"1\"\n  table_current#19 TextView \"6\"", output);
            // B edited no location, so that sync brought none.
            Assert.Contains("table_name#20 TextView \"Locations\"\n  table_lastsync#20 TextView \"0\"\n  table_current#20 TextView \"4\"", output);
        }
    }
}
