using System.IO;
using Xunit;

namespace PribeVio.Tests
{
    public class ReaderTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public ReaderTests(ExampleServer server)
        {
            _server = server;
        }

        // the Alien handheld's trigger reads a seeded chip and an unknown one on the Assets screen
        [Fact]
        public void AlienTriggerReadsChipsOnTheAssetsScreen()
        {
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait
epc E200341201FA0001
wait NW-1000 | Slings
epc E2003412FFFF0009
wait Unassigned Chip Scanned
screen", "--alien");

            Assert.Contains("[0] NW-1000 | Slings | Chain sling 4 leg", output);
            Assert.Contains("toast: Unassigned Chip Scanned", output);
            Assert.DoesNotContain("error:", output);
            Assert.DoesNotContain("crash", output);
        }

        // the Alien handheld's barcode reader, started from the menu, puts an asset number into the selection screen
        [Fact]
        public void AlienBarcodeReaderAddsTheScannedAssetNumber()
        {
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait
click btnAssetToolbarBtn1
wait
menu mnu_scan
barcode NW-1000
wait NW-1000 - Chain
screen", "--alien");

            Assert.Contains("[0] NW-1000 - Chain sling 4 leg", output);
            Assert.DoesNotContain("error:", output);
        }

        // the headphone-jack reader reads nothing while the setting is off; turned on, the scan dialog takes its chip
        [Fact]
        public void JackReaderChipReachesTheScanDialogOnlyWhenTurnedOn()
        {
            // The first epc is read before the jack reader is turned on, and the first screen dump
            // is taken before the setting page opens.
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait
epc E200341201FA0001
wait
screen
item left_drawer 3
wait
click enablejackreader_chbx
item left_drawer 0
wait
click btn_scan
epc E200341201FA0001
wait NW-1000 | Slings
screen", "--jack");

            // This row count comes from the first screen dump, taken while the setting was still
            // off.
            Assert.Contains("lv_foundAssets ListView 0 rows", output);
            Assert.Contains("[0] NW-1000 | Slings | Chain sling 4 leg", output);
            // The scan dialog closes once it takes the chip, so its title is in no screen dump.
            Assert.DoesNotContain("dialog \"Scan Chip\"", output);
            Assert.DoesNotContain("crash", output);
        }

        // a GPS fix, then a chip read on the Assets screen: the asset takes the position, no "Location Service" warning
        [Fact]
        public void ChipReadStampsTheGpsPosition()
        {
            string data = Host.NewDataFolder();
            // The GPS fix comes before the Assets screen opens, so a position is there when the
            // chip is read.
            string output = Host.Run(_server, data, Host.LogOnAndSync + @"gps 51.5074,-0.1278
item left_drawer 0
wait input_search
nfc E0040150A1B2C3D4
wait NW-1000 |
wait");

            using (var db = new SQLite.SQLiteConnection(Path.Combine(data, "Documents", "PribeVio.db3")))
            {
                Assert.Equal("51.5074,-0.1278", db.ExecuteScalar<string>("SELECT GpsCoordinates FROM Item WHERE ItemUID = 1000"));
            }
            Assert.DoesNotContain("Location Service is not enabled", output);
        }
    }
}
