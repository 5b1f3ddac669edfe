/*
 * Shows one-time help dialogs and keeps each tip's on/off state in an XML file in the app data
 * folder, through the TipsManager base. A caller passes a TipEnum to ShowTipDialog, which builds a
 * TipDialog. The dialog's constructor reads the tip's current state, then at once stores the state
 * implied by the check box default. ShowTip displays the dialog only if the tip was on and the
 * flags allow it. Each static Show... property builds a fresh IC_Tips, whose constructor adds
 * missing tips as on, then reads or writes one key.
 */
using System;
using Android.App;
using Android.OS;
using Android.Widget;
using Android.Views;
using Android.Content;
using PribeVio;
using PribeVio.Settings;

namespace PribeVio.AL
{
    public class IC_Tips : TipsManager
    {
        //* >>>>> TIP DIALOGS CAN CONTROL WHAT TIPS ARE ON/OFF WHEN THE DIALOG IS SHOWN! <<<<<

        private const string _testTip = "Test";
        private const string _testNewTip = "Test2";
        /// <summary>
        /// These strings are the names stored in the tips file. A renamed key is no longer found by
        /// GetTip, so the constructor adds it again as on and the saved choice is lost. Adding a
        /// tip needs a key, an enum value, a message, a case in both switches, a property and a
        /// DefaultTips entry.
        /// </summary>
        private const string _largeFileWarning = "_largeFileWarning";
        private const string _betaChipScan = "_betaChipScan";
        private const string _onDemandDisabled = "_onDemandDisabled";

        public enum TipEnum
        {
            TEST,
            TESTNEW,
            LARGE_FILE_WARNING,
            BETA_CHIP_SCAN,
            ON_DEMAND_DISABLED
        }

        private class TipDialog : DialogFragment
        {
            private bool _checkBoxInitialValue;
            private bool _ignoreHideTips;

            const string MSG_TESTNEW = "This is a new test dialog. I made this one to ensure the steps laid out for adding a new tip to this class are correct.";
            const string MSG_TEST = "This is a test dialog. I can use these throughout the application to provide a new user with helpful information! More of these will be added soon.";
            const string LARGE_FILE_WARNING = "You have attached a photo larger than the allowed size. You must decrease the photo resolution and quality in you camera settings.";
            const string BETA_CHIP_SCAN = "FOR BLUETOOTH: You will need to tap the ChipID text box to focus for each chip you wish to scan. This is a issue in Beta that we hope to fix before release.";
            const string ON_DEMAND_DISABLED = "No new Completed Work details will be downloaded because On-Demand Completed Work is disabled. Turn this option on in Settings if you want PribeVio to download the latest data on Completed Forms.";


            /// <summary>
            /// Static, so every TipDialog shares it and OnCreateDialog shows the message of the
            /// most recently constructed dialog.
            /// </summary>
            private static string _msg = string.Empty;
            private TipEnum _tipEnum;
            /// <summary>
            /// Holds the tip's stored state from before the constructor overwrote it, which is what
            /// ShowTip checks.
            /// </summary>
            private bool _showTip = true;
            /// <summary>
            /// A fragment that Android recreates goes through this constructor, so _tipEnum stays
            /// at its default TEST and both flags stay false.
            /// </summary>
            public TipDialog() { }
            /// <summary>
            /// For example, LARGE_FILE_WARNING with the default check box value true: the file
            /// holds true, so _showTip becomes true and the file is set to false. The dialog shows
            /// this once, and later calls read false and stay hidden. An unknown enum value leaves
            /// the shared _msg unchanged and _showTip true.
            /// </summary>
            public TipDialog(TipEnum te, bool defaultDoNotAllow_Checked, bool ignoreHideTips)
            {
                _tipEnum = te;
                _checkBoxInitialValue = defaultDoNotAllow_Checked;
                _ignoreHideTips = ignoreHideTips;
                switch (te){
                    case TipEnum.ON_DEMAND_DISABLED:
                        _msg = ON_DEMAND_DISABLED;
                        _showTip = ShowOnDemandDisabled;
                        ShowOnDemandDisabled = !defaultDoNotAllow_Checked;   //Use the "Default don't allow checked" value to turn off the associated tip too.
                        break;
                    case TipEnum.BETA_CHIP_SCAN:
                        _msg = BETA_CHIP_SCAN;
                        _showTip = ShowBetaChipScan;
                        ShowBetaChipScan = !defaultDoNotAllow_Checked;   //Use the "Default don't allow checked" value to turn off the associated tip too.
                        break;
                    case TipEnum.TESTNEW:
                        _msg = MSG_TESTNEW;
                        _showTip = ShowTestNewTip;    //Need to remember the current state of the tip.
                        ShowTestNewTip = !defaultDoNotAllow_Checked;   //Use the "Default don't allow checked" value to turn off the associated tip too.
                        break;
                    case TipEnum.LARGE_FILE_WARNING:
                        _msg = LARGE_FILE_WARNING;
                        _showTip = ShowLargeFileWarning;
                        ShowLargeFileWarning = !defaultDoNotAllow_Checked;   //Use the "Default don't allow checked" value to turn off the associated tip too.
                        break;
                    case TipEnum.TEST:
                        _msg = MSG_TEST;
                        _showTip = ShowTestTip;   
                        ShowTestTip = !defaultDoNotAllow_Checked;   
                        break;
                    default:
                        break;
                }


            }
            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                base.OnCreateDialog(savedInstanceState);

                //Create the view from the tip layout. Then add the message to the textview.
                Dialog theDialog = new Dialog(base.Activity);
                theDialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                theDialog.SetContentView(Resource.Layout.PribeVioTip);
                theDialog.FindViewById<TextView>(Resource.Id.txtTip).Text = _msg;

                CheckBox chkDoNotShow = theDialog.FindViewById<CheckBox>(Resource.Id.chkHidePribeVioTipDialogs);
                chkDoNotShow.CheckedChange += TipDialog_CheckedChange;

                Button btnOK = theDialog.FindViewById<Button>(Resource.Id.btnTipDialogOk);
                btnOK.Click += TipDialogOK_Click;

                // The handler is attached before this assignment. If the assignment changes the
                // box, the handler writes the same tip state that the constructor already stored.
                chkDoNotShow.Checked = _checkBoxInitialValue;

                return theDialog;
            }

            private void TipDialogOK_Click(object sender, EventArgs e)
            {
                this.Dismiss();
            }

            /// <summary>
            /// Writes to the file on every toggle, without waiting for OK. Whatever the box shows
            /// when the dialog closes is the saved state.
            /// </summary>
            private void TipDialog_CheckedChange(object sender, CheckBox.CheckedChangeEventArgs e)
            {  
                bool isOn = !e.IsChecked;   //When the check box it true the tip will NOT be shown, so when it's not checked the tip will be shown.

                //Toggle the tips that are associated with the current Tip Enum.
                switch (_tipEnum)
                {
                    case TipEnum.TESTNEW:
                        ShowTestNewTip = isOn;
                        break;
                    case TipEnum.TEST:
                        ShowTestTip = isOn;
                        break;
                    case TipEnum.BETA_CHIP_SCAN:
                        ShowBetaChipScan = isOn;
                        break;
                    case TipEnum.ON_DEMAND_DISABLED:
                        ShowOnDemandDisabled = isOn;
                        break;
                    case TipEnum.LARGE_FILE_WARNING:
                        ShowLargeFileWarning = isOn;
                        break;
                    default:
                        break;
                }
            }

            public void ShowTip(Activity activity)
            {
                // All three must hold: the tip was on before construction, ignoreHideTips is
                // false, and the global setting does not hide tutorial tips. When ignoreHideTips
                // is true the dialog is never shown.
                if(_showTip && !_ignoreHideTips && !IC_Settings.HideTutorialTips)   // Don't wanna no show tips if the user already doesn't want to see them =].
                    this.Show(activity.FragmentManager, "tip");
            }
        }

        /// <summary>
        /// With the default arguments the tip is switched off as soon as this runs, even if the
        /// dialog is not shown. Passing false for checkBoxInitialValue keeps the tip on until the
        /// user checks the box.
        /// </summary>
        public static void ShowTipDialog(TipEnum tip, Activity activity, bool checkBoxInitialValue = true, bool ignoreHideTipsSetting = false)
        {
            TipDialog td = new TipDialog(tip, checkBoxInitialValue, ignoreHideTipsSetting);
            td.ShowTip(activity);   //Accounts for Global permission for showing Tips.
        }

        /// <summary>
        /// Each get and set builds a new IC_Tips, so every access runs the constructor's seeding
        /// against the file. This class keeps no cached state between accesses.
        /// </summary>
        protected static bool ShowOnDemandDisabled
        {
            get
            {
                IC_Tips tips = new IC_Tips();
                return tips.GetTipState(_onDemandDisabled);
            }
            set
            {
                IC_Tips tips = new IC_Tips();
                tips.SetTip(_onDemandDisabled, value);
            }
        }
            protected static bool ShowBetaChipScan
        {
            get
            {
                IC_Tips tips = new IC_Tips();
                return tips.GetTipState(_betaChipScan);
            }
            set
            {
                IC_Tips tips = new IC_Tips();
                tips.SetTip(_betaChipScan, value);
            }
        }
        protected static bool ShowLargeFileWarning
        {
            get
            {
                IC_Tips tips = new IC_Tips();
                return tips.GetTipState(_largeFileWarning);
            }
            set
            {
                IC_Tips tips = new IC_Tips();
                tips.SetTip(_largeFileWarning, value);
            }

        }

        protected static bool ShowTestNewTip
        {
            get
            {
                IC_Tips tips = new IC_Tips();
                return tips.GetTipState(_testNewTip);
            }
            set
            {
                IC_Tips tips = new IC_Tips();
                tips.SetTip(_testNewTip, value);
            }
        }
        protected static bool ShowTestTip
        {
            get
            {
                IC_Tips tips = new IC_Tips();
                return tips.GetTipState(_testTip);
            }
            set
            {
                IC_Tips tips = new IC_Tips();
                tips.SetTip(_testTip, value);
            }
        }

        /// <summary>
        /// Field initializers run before the base constructor, so this array is filled when the
        /// constructor body loops over it. All five tips start as shown.
        /// </summary>
        Tip[] DefaultTips = { new Tip(_testTip, true), new Tip(_testNewTip, true), new Tip(_largeFileWarning, true), new Tip(_betaChipScan, true), new Tip(_onDemandDisabled, true)};

        private IC_Tips()
            : base((IC_Common_Android.PRIBEVIO_DATA_FOLDER + "/TipDailogData.xml"))
        {
            // Only tips that GetTip cannot find are added, so states already saved in the file are
            // kept.
            foreach (var tip in DefaultTips)
            {
                if (GetTip(tip.Name)==null)
                    SetTip(tip);
            }
        }

        /// <summary>
        /// Building the instance first seeds any missing defaults, and then the file is deleted.
        /// The next instance's constructor finds no tips and writes all five again as on, so every
        /// tip shows once more.
        /// </summary>
        public static void ResetAllTips()
        {
            IC_Tips tips = new IC_Tips();
            tips.DeleteTipsFile();
        }

    }
}
