/*
 * Changes two settings in one app run and reads them back in the next run on the same data folder.
 * It then restores the defaults and reads them again. Both screen dumps come from one output and
 * are split on the restore click.
 */
using Xunit;

namespace PribeVio.Tests
{
    public class SettingsTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public SettingsTests(ExampleServer server)
        {
            _server = server;
        }

        // Days 14 and Show Due Dates ticked, the app restarted: both kept; Restore Default Settings: 28 and unticked again
        [Fact]
        public void AChangedSettingIsKeptOverARestartAndRestoreDefaultsBringsTheDefaultBack()
        {
            string data = Host.NewDataFolder();
            Host.Run(_server, data, Host.LogOnAndSync + @"item left_drawer 3
wait edtxt_numberDaysForGreenInsp
type edtxt_numberDaysForGreenInsp 14
click showDatesInSearch_chbx
wait");

            // The same data folder makes this a restart of the app with its stored settings.
            // LogInAgain is used in place of a first log-on.
            string output = Host.Run(_server, data, Host.LogInAgain + @"item left_drawer 3
wait edtxt_numberDaysForGreenInsp
screen
click btnRestoreDefaultSettings
wait
screen");

            // Everything before the restore click is the state after the restart; everything from
            // the click on is the state after restoring the defaults.
            string restart = output.Substring(0, output.IndexOf("> click btnRestoreDefaultSettings"));
            Assert.Contains("edtxt_numberDaysForGreenInsp EditText \"14\"", restart);
            Assert.Contains("showDatesInSearch_chbx CheckBox \"\" [x]", restart);
            string restored = output.Substring(output.IndexOf("> click btnRestoreDefaultSettings"));
            Assert.Contains("edtxt_numberDaysForGreenInsp EditText \"28\"", restored);
            Assert.Contains("showDatesInSearch_chbx CheckBox \"\" [ ]", restored);
        }
    }
}
