/*
 * Drives inspection forms through the console host against the class's shared server, then reads
 * the server's rows as XElements to see what arrived. One test fills a form with every task type,
 * syncs, edits one answer and syncs again. One uses two data folders as two devices to finish a
 * master form that the other device started online. One runs a bulk UTI on two listed assets. The
 * tests share one server, so each picks its rows by OperationID (401, 402 and -1).
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace PribeVio.Tests
{
    public class InspectionFormTests : IClassFixture<ExampleServer>
    {
        readonly ExampleServer _server;

        public InspectionFormTests(ExampleServer server)
        {
            _server = server;
        }

        /// <summary>
        /// Ticks the auto-sync checkbox on the drawer's entry at index 3; the master-form test runs
        /// it on both devices so the started form is sent at once and Forms In Progress is read
        /// online.
        /// </summary>
        const string GoOnline = @"item left_drawer 3
wait chbx_auto_sync
click chbx_auto_sync
";

        // the form with every task type on NW-1000: typed, chosen, picked, signed, a task photo; saved, synced; then its
        // Edit, saved with one other change and synced, keeps the work order's answers
        [Fact]
        public void EveryTaskTypesAnswerReachesTheServerAndEditShowsItOnce()
        {
            string photo = Path.Combine(_server.Folder, "photo.jpg");
            // A blank 64 by 48 JPEG is enough for the host's photo command, which attaches it as
            // the comments picture.
            using (var image = new SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Rgb24>(64, 48))
            {
                SixLabors.ImageSharp.ImageExtensions.SaveAsJpeg(image, photo);
            }
            // The edit changes only et_longText#3, from T-4471 to T-4472, so the second sync must
            // update the saved form rather than add a new one.
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + Host.FillFormOnNW1000 + @"wait Full sling inspection
item List 3
wait Inspection result
type et_longText#2 Worn link on leg 2
type et_longText#3 T-4471
type et_longText#4 8000
item et_longText#5 1
item et_longText#6 2
click et_longText#7
click et_longText#8
type txtDateTimePicker 2025-03-14 10:00:00
click btnDateTimeSet
click btn_select#4
touch asbSignature 10,10 40,30 80,20
click Save
type et_longText#10 Sling in service
item et_longText#11 1
type et_longText#12 R-100
item et_longText#14 1
click et_comboBox
item et_comboBox 1
item et_longText#15 1
item et_longText#16 2
click img_comments#1
click Attach New Picture
photo " + photo + @"
wait img_comments2
click btn_save
click yes_button
wait Operation Saved
" + Host.Sync + @"item left_drawer 0
wait input_search
nfc E0040150A1B2C3D4
wait NW-1000 |
item lv_foundAssets 0
wait Completed Work
click Completed Work
wait Full sling inspection
wait
item lv_completedWork 0
wait menu_completed_form_edit
menu menu_completed_form_edit
wait Inspection result
screen
type et_longText#3 T-4472
click btn_save
click yes_button
wait act_completed_form
wait
back
wait
" + Host.Sync);

            // Single both finds the form and fails if the edit made a second OpResult with
            // OperationID 401.
            XElement form = _server.Rows("pribevio1_OpResults").Single(r => (string)r.Element("OperationID") == "401");
            Assert.Equal("A", (string)form.Element("Status"));
            // ToDictionary throws on a duplicate TaskID, so every task's answer must be stored
            // once even after the edit and the second sync.
            Dictionary<string, string> answers = _server.Rows("pribevio1_OpResultsDetails").Where(d => (string)d.Element("OpResultsGUID") == (string)form.Element("OpResultsGUID"))
                .ToDictionary(d => (string)d.Element("TaskID"), d => (string)d.Element("Data"));
            Assert.Equal("Worn link on leg 2", answers["510"]);
            // The edited value, not the first save's T-4471.
            Assert.Equal("T-4472", answers["511"]);
            Assert.Equal("8000", answers["512"]);
            Assert.Equal("PASS", answers["513"]);
            Assert.Equal("G100", answers["514"]);
            Assert.Equal("TRUE", answers["515"]);
            // The picker was given a date and a time, but the stored answer holds only the date
            // part.
            Assert.Equal("2025-03-14", answers["516"]);
            Assert.EndsWith(".jpg", answers["517"]);
            Assert.Equal("Sling in service", answers["518"]);
            Assert.Equal("YES", answers["519"]);
            Assert.Equal("R-100", answers["520"]);
            Assert.Equal("PASS", answers["522"]);
            Assert.Equal("Blue", answers["523"]);
            Assert.Equal("COMPLETE", answers["524"]);
            Assert.Equal("TRUE", answers["525"]);
            // Still "true" after the edit and its sync.
            Assert.Equal("true", (string)form.Element("GenerateWorkOrder"));
            // Two file rows are expected for this form, the attached picture being one of them.
            Assert.Equal(2, _server.Rows("pribevio1_OpResultsFiles").Count(f => (string)f.Element("OpResultsGUID") == (string)form.Element("OpResultsGUID")));
            // Edit: the saved instruction N/A is selected in its list, not added to it again
            Assert.Contains("et_longText#13 Spinner 0 of 3", output);
            Assert.DoesNotContain("crash", output);
        }

        // device A starts a master form online (on the server at once); device B, synced before, finds it through the
        // drawer's Forms In Progress online, fills both sub-forms, and the master form is no longer in progress
        [Fact]
        public void MasterFormStartedElsewhereIsCompletedThroughItsTwoSubForms()
        {
            // This folder is reused for a second run, which starts from a registered, synced
            // database; that is why that run logs in with LogInAgain instead of LogOnAndSync.
            string deviceB = Host.NewDataFolder();
            Host.Run(_server, deviceB, Host.LogOnAndSync);
            Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + GoOnline + Host.FillFormOnNW1000 + @"wait Crane survey
item List 2
wait Master-Form Name
type et_longText#2 Crane 7 survey
type et_longText#3 R-200
click btn_save
click yes_button
wait txtOpformOpresult#2
wait");
            // The master form is on the server in status "P" after device A's run alone, before
            // device B does anything.
            XElement master = _server.Rows("pribevio1_OpResults").Single(r => (string)r.Element("OperationID") == "402");
            Assert.Equal("P", (string)master.Element("Status"));

            // Device B answers each sub-form through its edit pencil (#1, then #2), goes back and
            // opens Forms In Progress again for the last screen dump.
            string output = Host.Run(_server, deviceB, Host.LogInAgain + GoOnline + @"item left_drawer 1
wait lvFormsInProgress
wait
screen
item lvFormsInProgress 0
wait txtOpformOpresult#2
click imgOpformEditpencil#1
wait Inspection result
item et_longText#2 1
item et_longText#3 1
click btn_save
click yes_button
wait
wait txtOpformOpresult#2
click imgOpformEditpencil#2
wait Inspection result
type et_longText#2 Brake holds
item et_longText#3 1
click btn_save
click yes_button
wait
wait txtOpformOpresult#2
back
wait
item left_drawer 1
wait lvFormsInProgress
wait
screen");

            // The text before the first pick from the list holds the first screen dump, which must
            // show the master form with the name and reference typed on device A.
            Assert.Contains("Crane survey | Crane 7 survey | R-200", output.Substring(0, output.IndexOf("> item lvFormsInProgress 0")));
            // The last screen dump, taken after both sub-forms are saved, must show the list
            // empty.
            Assert.Contains("lvFormsInProgress ListView 0 rows", output.Substring(output.LastIndexOf("> screen")));
            master = _server.Rows("pribevio1_OpResults").Single(r => (string)r.Element("OperationID") == "402");
            Assert.Equal("A", (string)master.Element("Status"));
            Assert.Equal("PASS", (string)master.Element("OperationResult"));
            Assert.DoesNotContain("crash", output);
        }

        // Bulk UTI on the list's two assets: two UTI rows on the server that share one MultiItemOpGUID
        [Fact]
        public void BulkUtiOnTwoAssetsGivesTwoRowsWithOneMultiItemOpGuid()
        {
            // A search with no text lists both assets (the script waits for HC-1002), and the
            // prompt must count 2 assets.
            string output = Host.Run(_server, Host.NewDataFolder(), Host.LogOnAndSync + @"item left_drawer 0
wait input_search
click btn_search
wait HC-1002
menu BULK_UTI
wait on 2 non-recently-inspected Assets
click Continue
wait Customer Ref #
type et_longText#2 U-1
click btn_save
click yes_button
wait Operation Saved
" + Host.Sync);

            // UTI rows have OperationID "-1"; the ItemUIDs are sorted so that the check does not
            // depend on row order.
            List<XElement> utis = _server.Rows("pribevio1_OpResults").Where(r => (string)r.Element("OperationID") == "-1").ToList();
            Assert.Equal(new[] { "1001", "1002" }, utis.Select(r => (string)r.Element("ItemUID")).OrderBy(x => x));
            // A non-empty GUID that is equal on both rows ties them together as one bulk
            // operation.
            Assert.False(string.IsNullOrEmpty((string)utis[0].Element("MultiItemOpGUID")));
            Assert.Equal((string)utis[0].Element("MultiItemOpGUID"), (string)utis[1].Element("MultiItemOpGUID"));
            Assert.All(utis, r => Assert.Equal("A", (string)r.Element("Status")));
            Assert.DoesNotContain("crash", output);
        }
    }
}
