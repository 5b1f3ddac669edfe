/*
 * Covers the Remove Chips screen and the sync that follows. The test clears chips from two assets,
 * opens the sync screen and syncs again. It then checks that this second sync completes and
 * reports nothing incomplete.
 */
using Xunit;

namespace PribeVio.Tests
{
    public class NoChipUploadTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public NoChipUploadTests(ExampleServer server)
        {
            _server = server;
        }

        // Remove Chips leaves two assets without a chip (the client's placeholder NOCHIPID on each); the next sync uploads both
        [Fact]
        public void AssetsLeftWithoutChipsAllUploadOnTheNextSync()
        {
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait
menu remove_chips
wait
type txt_input E200341201FA0001
click btn_add
type txt_input E0040150A1B2C3D4
click btn_add
type txt_input E200341201FA0002
click btn_add
click btnContinue
wait
click btnDialogOK
wait 3 Chips removed
item left_drawer 2
wait
menu menu_action_sync
wait ""Sync Complete""
screen");

            // Only the output after "3 Chips removed" is checked, so the toast from the first sync
            // cannot satisfy the assertions. If that text never appears, IndexOf returns -1 and
            // Substring throws.
            string secondSync = output.Substring(output.IndexOf("3 Chips removed"));
            Assert.Contains("toast: \"Sync Complete\"", secondSync);
            Assert.DoesNotContain("Sync Incomplete", secondSync);
        }
    }
}
