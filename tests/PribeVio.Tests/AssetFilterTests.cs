using Xunit;

namespace PribeVio.Tests
{
    public class AssetFilterTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public AssetFilterTests(ExampleServer server)
        {
            _server = server;
        }

        // the filter screen shows one of its Cert/Insp choices checked; filtering by a location narrows the asset list,
        // and Reset Filter with a new search brings the list back
        [Fact]
        public void FilterByLocationNarrowsTheListAndResetFilterBringsItBack()
        {
            // The host echoes each command as "> command". Splitting on the echoed screen line
            // leaves the log-on in screens[0], and screens[1] to [3] are the three dumps in script
            // order.
            string[] screens = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait input_search
click btn_search
wait
menu filter
wait rd_inspection
wait
screen
click btn_location
wait Pier 5
click Pier 5
click btn_save
wait
screen
menu reset_filter
click btn_search
wait
screen").Split("> screen\n");

            Assert.Contains("rd_inspection RadioButton \"\" [x]", screens[1]);
            Assert.Contains("rd_certification RadioButton \"\" [ ]", screens[1]);
            // With the location filter on, only the Pier 5 asset remains.
            Assert.Contains("lv_foundAssets ListView 1 rows\n    [0] HC-1002 | Shackles | Bow shackle 12 t | Pier 5", screens[2]);
            // After Reset Filter and a new search, both assets are back, with HC-1001 first.
            Assert.Contains("lv_foundAssets ListView 2 rows\n    [0] HC-1001", screens[3]);
        }
    }
}
