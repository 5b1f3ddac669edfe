using Xunit;

namespace PribeVio.Tests
{
    public class AssetSearchTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public AssetSearchTests(ExampleServer server)
        {
            _server = server;
        }

        // a typed asset number that the narrow search (asset AND serial number) misses: the user answers the prompt to
        // expand the search and the asset is listed
        [Fact]
        public void TypedAssetNumberIsListedAfterExpandingTheSearch()
        {
            // The wait text must match the dialog's text exactly as the app shows it. "dialog Yes"
            // is the answer that widens the search.
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait input_search
type input_search NW-1000
click btn_search
wait Seach Complete
dialog Yes
wait
screen");

            Assert.Contains("lv_foundAssets ListView 1 rows", output);
            Assert.Contains("[0] NW-1000 | Slings | Chain sling 4 leg", output);
            // The host reports a crash in its output, so its absence means the script ran through.
            Assert.DoesNotContain("crash", output);
        }
    }
}
