using System.Text.RegularExpressions;
using Xunit;

namespace PribeVio.Tests
{
    public class AssetOverviewTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public AssetOverviewTests(ExampleServer server)
        {
            _server = server;
        }

        // a Sling inspection saved on NW-1000, then its overview: the attribute, its inspection interval and the
        // form's date as Last Insp Date, and the form in Completed Work
        [Fact]
        public void AttributesCertInspAndCompletedWorkShowTheAssetsOwnRows()
        {
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + Host.FillFormOnNW1000 + @"wait Sling inspection
item List 5
wait Hooks and latches intact
item et_longText#2 1
type et_longText#3 Latch spring replaced
click btn_save
click yes_button
wait Operation Saved
wait
item lv_foundAssets 0
wait Completed Work
wait
click Attributes
wait
screen
click Cert/Insp
wait
screen
click Completed Work
wait
screen");

            // The trailing newline pins the value to exactly "8 t" and the list to its one row.
            Assert.Contains("lv_attributes ListView 1 rows\n    [0] Working load limit | 8 t\n", output);
            Assert.Contains("txt_InspectionInterval TextView \"6 MONTHS\"", output);
            // The date is read from the Completed Work row rather than worked out, so the test
            // does not depend on the clock of the run.
            string date = Regex.Match(output, @"lv_completedWork ListView 1 rows\n    \[0\] (\d{4}-\d\d-\d\d) \| Sling inspection \| inspector").Groups[1].Value;
            // Groups[1].Value is "" when the regex finds no row. Without this check, the next
            // assert could pass on an empty date.
            Assert.NotEqual("", date);
            Assert.Contains("txt_LastInspectionDate TextView \"" + date + "\"", output);
        }
    }
}
