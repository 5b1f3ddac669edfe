using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace PribeVio.Tests
{
    public class ChipIdTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public ChipIdTests(ExampleServer server)
        {
            _server = server;
        }

        // NW-1004's Edit ChipIDs: a new chip added, NW-1000's chip refused, NW-1004's own chip removed; saved and synced,
        // the server holds the new chip on NW-1004 and the removed one deleted
        [Fact]
        public void EditChipIdsAddsOneRemovesOneRefusesAnotherAssetsChipAndTheServerHoldsIt()
        {
            // In order: a new chip is added, then NW-1000's chip, which is refused with a toast.
            // DelInputBtn#1 then removes NW-1004's own chip, which the D row below confirms.
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + Host.EditNW1004 + @"click btn_addChipId
wait activity act_chipid_v2
wait
nfc E0040150A1B2C3F6
wait
nfc E0040150A1B2C3D4
wait
click DelInputBtn#1
wait
click btn_Save
wait activity act_asset_create_edit_v2
wait
screen
click btnSaveOrDone_createEdit
wait activity act_assets
wait
" + Host.Sync);

            Assert.Contains("toast: This chipID is already assigned to an Asset.", output);
            Assert.Contains("txt_chipID TextView \"E0040150A1B2C3F6\"", output);
            // Each ChipID maps to "ItemUID Status". ToDictionary throws on a repeated ChipID, so
            // each chip must have exactly one server row.
            Dictionary<string, string> status = _server.Rows("pribevio1_ChipsOnItems").ToDictionary(c => (string)c.Element("ChipID"), c => (string)c.Element("ItemUID") + " " + (string)c.Element("Status"));
            Assert.Equal("1004 A", status["E0040150A1B2C3F6"]);
            // A removed chip stays on the server as a row with status D, not as a missing row.
            Assert.Equal("1004 D", status["E0040150A1B2C3E5"]);
            // The refused add must not move NW-1000's chip.
            Assert.Equal("1000 A", status["E0040150A1B2C3D4"]);
            Assert.DoesNotContain("crash", output);
        }
    }
}
