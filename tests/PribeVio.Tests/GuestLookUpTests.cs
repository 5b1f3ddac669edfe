using Xunit;

namespace PribeVio.Tests
{
    public class GuestLookUpTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public GuestLookUpTests(ExampleServer server)
        {
            _server = server;
        }

        // a guest scans a seeded NFC tag on the first screen: the server names its asset and the basic overview shows it,
        // each date under its own caption
        [Fact]
        public void ScannedTagOnTheFirstScreenShowsItsAssetsDetails()
        {
            string output = Host.Run(_server, Host.NewDataFolder(), @"wait HtmlDialog_ChbxAgree
click HtmlDialog_ChbxAgree
click OK
wait Log in
nfc E0040150A1B2C3D4
wait Chain sling 4 leg
screen");

            Assert.Contains("activity act_asset_overview_basic", output);
            Assert.Contains("txtAssetNumber TextView \"NW-1000\"", output);
            Assert.Contains("txtDescription TextView \"Chain sling 4 leg\"", output);
            Assert.Contains("textView5 TextView \"Expiry Date\"", output);
            Assert.Contains("textView21 TextView \"Out-of-Svc Date\"", output);
            Assert.DoesNotContain("crash", output);
        }
    }
}
