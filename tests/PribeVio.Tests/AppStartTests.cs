/*
 * Starts the app in a new temporary folder through the host's Launcher, steps through its first
 * screens with Ui, and then opens the SQLite file the app made there to check its schema.
 */
using System.IO;
using System.Linq;
using Android.Host;
using Xunit;

namespace PribeVio.Tests
{
    [Collection("server")] // the app sets the process's Database.DatabaseFilePath (act_splash): not beside DatabaseTests
    public class AppStartTests
    {
        // the app as the host starts it: licence first, the database made, then the scanning screen and log-on
        [Fact]
        public void StartAsksForTheLicenceMakesTheDatabaseAndAcceptingOpensTheScanningScreen()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pribevio-start-" + Path.GetRandomFileName());
            Launcher.Output = text => { };
            Launcher.Start(typeof(PribeVio.Screens.act_splash).Assembly, dir);

            Assert.True(Ui.WaitFor("HtmlDialog_ChbxAgree", 60));
            Assert.StartsWith("activity act_splash", Ui.Screen());
            Assert.Contains("HtmlDialog_BtnForward Button \"OK\" (disabled)", Ui.Screen());

            // The checkbox is clicked before OK because the OK button starts disabled, as the
            // assertion above shows.
            Assert.Null(Ui.Click("HtmlDialog_ChbxAgree"));
            Assert.Null(Ui.Click("OK"));
            Assert.True(Ui.WaitFor("activity act_nfc_scanning", 30));
            Assert.Null(Ui.Click("btn_logon_v2_not_registered"));
            Assert.True(Ui.WaitFor("activity act_logon_v2", 30));

            // The database is read only after act_logon_v2 appears, from Documents inside the
            // folder given to Start.
            using (var db = new SQLite.SQLiteConnection(Path.Combine(dir, "Documents", "PribeVio.db3")))
            {
                var names = db.Query<SqliteMaster>("SELECT name, type FROM sqlite_master").ToList();
                Assert.Equal(11, names.Count(n => n.type == "view"));
                Assert.Contains(names, n => n.name == "Item");
                Assert.Contains(names, n => n.name == "Config");
                Assert.Contains(names, n => n.name == "OpResult");
            }
        }

        /// <summary>
        /// The lower-case property names match the sqlite_master columns so that Query can map them
        /// by name.
        /// </summary>
        class SqliteMaster
        {
            public string name { get; set; }
            public string type { get; set; }
        }
    }
}
