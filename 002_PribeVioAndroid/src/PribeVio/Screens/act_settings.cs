/*
 * Android settings screen that lets a user with a high enough role read and change app-wide
 * options stored in IC_Settings. OnCreate first checks the last logged-in user's role and closes
 * the screen if it is too low. Otherwise it sets up a navigation drawer and a ViewPager with one
 * page, whose inflation lambda labels each option, loads its current value and attaches a
 * listener. Each listener writes its control's new value straight back to IC_Settings, so changes
 * apply as soon as they are made and there is no save step. The listeners find their controls
 * through _pageView, which the lambda stores, so they depend on the page having been inflated
 * first.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Content;
using Android.Support.V4.Widget;
using Android.Support.V4.Content;

using PribeVio.AL;

using Android.Support.V4.App;
using Android.Support.V4.View;
using AppExtension;
using PribeVio.AL.DataManagers;
using static PribeVio.AL.IC_Common_Android;
using Android.Text;
using Android.Content.PM;

using Core.BL.Authentication;


namespace PribeVio.Screens
{
    /// <summary>
    /// Settings activity built on the support-library FragmentActivity so that the ViewPager can
    /// use SupportFragmentManager.
    /// </summary>
    [Activity(Label = "Settings")]
    public class act_settings : FragmentActivity
    {
        /// <summary>
        /// Holds the activity's namespace-qualified class name as a constant string.
        /// </summary>
        public const string Name = "PribeVio.Screens.act_settings"; 

        /// <summary>
        /// Created in OnCreate only after the role check passes; OnConfigurationChanged,
        /// OnOptionsItemSelected and OnPostCreate all dereference it.
        /// </summary>
        private ActionBarDrawerToggle _drawerToggle;
        private DrawerLayout _drawerLayout;
        private ListView _drawerList;
        private string[] _drawerTitles;

        /// <summary>
        /// The inflated settings page, set by the page lambda in OnCreate; every listener that
        /// reads a control by id looks it up from this view rather than from the activity.
        /// </summary>
        private View _pageView;

        /// <summary>
        /// Roles are compared with &lt; and &gt;=, which use the enum's underlying numeric values,
        /// so a user passes when their role's value is at least that of VIEW.
        /// </summary>
        protected EmployeeRoles.Roles MinimumEmployeeRoleToAccess { get { return EmployeeRoles.Roles.VIEW; } }


        /// <summary>
        /// Forwards the new configuration to the drawer toggle so its indicator stays consistent
        /// after changes such as rotation.
        /// </summary>
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            _drawerToggle.OnConfigurationChanged(newConfig);
        }

        /// <summary>
        /// The drawer toggle handles the action bar home icon; when it consumes the tap (opening or
        /// closing the drawer), the base handling is skipped.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (_drawerToggle.OnOptionsItemSelected(item))
                return true;

            
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// Order matters here: orientation check, role gate, drawer wiring, then the settings page
        /// and its adapter.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // Applies the stored orientation preference before any layout is inflated.
            PribeVioActivity.VerifyScreenOrientation(this);


            // A user below the minimum role gets an immediately finished activity; returning here
            // leaves the layout, drawer and pager unbuilt.
            if(IC_Config.LastLoggedUserRole < MinimumEmployeeRoleToAccess)
            {
                Finish();
                return;
            }
            

            // The drawer views come from the act_settings layout, so they are looked up only after
            // SetContentView.
            SetContentView(Resource.Layout.act_settings);
            _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
            _drawerList = FindViewById<ListView>(Resource.Id.left_drawer);

            _drawerList.Adapter = new IC_DrawerAdapter(this);



            // enable ActionBar app icon to behave as action to toggle nav drawer
            ActionBar.SetDisplayHomeAsUpEnabled(true);
            // Together with SetDisplayHomeAsUpEnabled this makes the app icon tappable, and those
            // taps reach OnOptionsItemSelected.
            ActionBar.SetHomeButtonEnabled(true);

            // ActionBarDrawerToggle ties together the the proper interactions
            // between the sliding drawer and the action bar app icon
            _drawerToggle = new IC_ActionBarDrawerToggle(this, _drawerLayout);
            // Registering the toggle as the drawer listener lets it update the action bar
            // indicator as the drawer opens and closes.
            _drawerLayout.SetDrawerListener(_drawerToggle);



            // The pager gets a single page supplied by the lambda below, hosted through the
            // support fragment manager.
            ViewPager vp = FindViewById<ViewPager>(Resource.Id.settings_viewpager);
            GenericFragmentPagerAdaptor pager = new GenericFragmentPagerAdaptor(SupportFragmentManager);
            
            // The lambda receives an inflater (i) and a parent (v); inflating with attachToRoot
            // false leaves attaching the view to the caller.
            pager.AddFragmentView((i, v, b) =>
            {
                var view = i.Inflate(Resource.Layout.item_general_settings, v, false);
                // Stored before any handler is attached, because the listeners read their controls
                // through _pageView.
                _pageView = view;

                view.FindViewById<TextView>(Resource.Id.txt_highlight_assets_label).Text = "Highlight Recently Inspected Assets";
                var highlight_assets = view.FindViewById<CheckBox>(Resource.Id.highlight_assets_chx);
                // Each control's value is set before its handler is attached, so loading the
                // stored value does not trigger the handler and write it back.
                highlight_assets.Checked = IC_Settings.HighlightRecentlyInspected;
                highlight_assets.CheckedChange += highlight_assets_CheckedChange;

                view.FindViewById<TextView>(Resource.Id.txt_daysLabel).Text = "Days: ";

                var numberDays = view.FindViewById<EditText>(Resource.Id.edtxt_numberDaysForGreenInsp);
                // The day count is shown as plain integer text;
                // edtxt_numberDaysForGreenInsp_TextChanged parses it back.
                numberDays.Text = IC_Settings.NumberDaysForGreenInsp.ToString();
                numberDays.TextChanged += edtxt_numberDaysForGreenInsp_TextChanged;

                view.FindViewById<TextView>(Resource.Id.txt_skip_scan_screen).Text = "Go Straight to Login on App Start";
                var skip_scan_screen = view.FindViewById<CheckBox>(Resource.Id.chbx_skip_scScreen);
                skip_scan_screen.Checked = IC_Settings.SkipScanningScreen;
                skip_scan_screen.CheckedChange += skip_scan_screen_CheckedChange;
                // The skip-scan option is still loaded and wired, but its row is hidden on devices
                // where IsNfcDevice is false.
                if (!IC_Settings.IsNfcDevice)
                {
                    view.FindViewById<LinearLayout>(Resource.Id.opn_skipScanScreen).Visibility = ViewStates.Gone;
                }

                view.FindViewById<TextView>(Resource.Id.txt_wifi_lbl).Text = "Wi-Fi Only Mode";
                var wifiOnly = view.FindViewById<CheckBox>(Resource.Id.chbx_useWifiOnly);
                wifiOnly.Checked = IC_Settings.WiFiOnly;
                wifiOnly.CheckedChange += chbx_useWifiOnly_CheckedChange;

                view.FindViewById<TextView>(Resource.Id.txt_auto_sync_label).Text = "Offline Mode";
                var autoSync = view.FindViewById<CheckBox>(Resource.Id.chbx_auto_sync);
                // The checkbox means Offline Mode, the opposite of AutoSync: AutoSync true shows
                // unchecked. chbx_auto_sync_CheckedChange negates it again when saving.
                autoSync.Checked = !IC_Settings.AutoSync;
                autoSync.CheckedChange += chbx_auto_sync_CheckedChange;

                var getLatestOps = view.FindViewById<CheckBox>(Resource.Id.chbx_getLatestOpResults);
                getLatestOps.Checked = IC_Settings.DownloadLatestOpResults;
                getLatestOps.CheckedChange += getLatestOps_CheckedChange;

                var getMyInventory = view.FindViewById<CheckBox>(Resource.Id.chbx_getMyInventory);
                getMyInventory.Checked = IC_Settings.GetMyInventory;
                getMyInventory.CheckedChange += getMyInventory_CheckedChange;

                view.FindViewById<TextView>(Resource.Id.txt_set_inservice).Text = "Update In-Service Date on Transfers";
                var setInServiceDate = view.FindViewById<CheckBox>(Resource.Id.chbx_setInService);
                setInServiceDate.Checked = IC_Settings.SetInServiceDateOnTransfer;
                setInServiceDate.CheckedChange += chbx_setInService_CheckedChange;

                var promptInserviceDate = view.FindViewById<CheckBox>(Resource.Id.chbx_prompt_setInService);
                promptInserviceDate.Checked = IC_Settings.ShowInServicePromptOnTransfer;
                promptInserviceDate.CheckedChange += chbx_prompt_setInService_CheckedChange;

     

                // The toolbar row is forced visible whatever visibility the layout sets.
                view.FindViewById<LinearLayout>(Resource.Id.opn_assetToolbar).Visibility = ViewStates.Visible;
                view.FindViewById<TextView>(Resource.Id.txt_toolbar_lbl).Text = "Show Bulk-Actions Toolbar";
                var assetToolbar = view.FindViewById<CheckBox>(Resource.Id.chbx_assetToolbar);
                assetToolbar.Checked = IC_Settings.EnableAssetToolbar;
                assetToolbar.CheckedChange += chbx_assetToolbar_CheckedChange;


                view.FindViewById<TextView>(Resource.Id.txt_updateGpsOnChipScan).Text = "Update GPS on Chip Scan";
                var updateGpsOnScan = view.FindViewById<CheckBox>(Resource.Id.chbx_updateGpsOnScan);
                updateGpsOnScan.Checked = IC_Settings.UpdateGpsOnChipScan;
                updateGpsOnScan.CheckedChange += chbx_updateGpsOnScan_CheckedChange;

                var ignoreGpsWarnings = view.FindViewById<CheckBox>(Resource.Id.chbx_ignoreGpsChecks);
                ignoreGpsWarnings.Checked = IC_Settings.DisableGpsWarnings;
                ignoreGpsWarnings.CheckedChange += chbx_ignoreGpsWarnings_CheckedChange;

                // A custom task name for REFNUM replaces the label when one is returned; a null or
                // empty result falls back to "Last Ref #".
                var refnumTitle = new MyTasksManager().GetCustomTaskName("REFNUM");
                view.FindViewById<TextView>(Resource.Id.txt_refnumlabel).Text = string.IsNullOrEmpty(refnumTitle) ? "Last Ref #" : refnumTitle;
                var refnum = view.FindViewById<EditText>(Resource.Id.edttxt_refnum);
                // The box is filled only when a reference number is stored; otherwise it keeps
                // whatever the layout provides.
                if (!string.IsNullOrEmpty(IC_Settings.LastRefNum))
                    refnum.Text = IC_Settings.LastRefNum;
                refnum.TextChanged += edttxt_LastrefNum_TextChanged;

                
                var custRefnumTitle = new MyTasksManager().GetCustomTaskName("CUSTREFNUM");
                // Same fallback rule as the REFNUM label, using CUSTREFNUM and "Last Cust Ref #".
                view.FindViewById<TextView>(Resource.Id.txt_custrefnumlabel).Text = string.IsNullOrEmpty(custRefnumTitle) ? "Last Cust Ref #" : custRefnumTitle;
                var custRefnum = view.FindViewById<EditText>(Resource.Id.edttxt_custrefnum);
                if (!string.IsNullOrEmpty(IC_Settings.LastCustRefNum))
                    custRefnum.Text = IC_Settings.LastCustRefNum;
                custRefnum.TextChanged += edtxt_LastCustRefNum_TextChanged;
                


                // The Clear buttons only empty their boxes; the resulting TextChanged event then
                // stores the empty value in IC_Settings.
                var clear = view.FindViewById<Button>(Resource.Id.btn_clear_refnum);
                clear.Text = "Clear";
                clear.Click += btn_clear_refnum_Click;

                var custRefClear = view.FindViewById<Button>(Resource.Id.btn_clear_custrefnum);
                custRefClear.Text = "Clear";
                custRefClear.Click += btn_clear_custrefnum_Click;

                



                var restoreDefaults = view.FindViewById<Button>(Resource.Id.btnRestoreDefaultSettings);
                restoreDefaults.Click += btn_restore_default_settings_Click;

                var resetTutorials = view.FindViewById<Button>(Resource.Id.btnResetTutorials);
                resetTutorials.Click += btn_reset_tutorials_Click;

                view.FindViewById<TextView>(Resource.Id.txt_hide_tips).Text = "Hide Tip Dialogs";
                // Both the hide-tips row and the reset-tutorials button are hidden, although their
                // handlers are still attached below.
                view.FindViewById<LinearLayout>(Resource.Id.opn_hide_tips).Visibility = ViewStates.Gone;
                resetTutorials.Visibility = ViewStates.Gone;

                var hideTips = view.FindViewById<CheckBox>(Resource.Id.chbx_hideTips);
                hideTips.CheckedChange += chbx_hideTips_CheckedChange;


                view.FindViewById<TextView>(Resource.Id.default_fill_form_lbl).Text = "Default Fill Form After Asset Create";
                CheckBox fillFormAfterAssetCreate = view.FindViewById<CheckBox>(Resource.Id.fillformaftercreate_chbx);
                fillFormAfterAssetCreate.Checked = IC_Settings.FillFormAfterAssetCreate;
                fillFormAfterAssetCreate.CheckedChange += chbx_fillformaftercreate_CheckedChange;

                view.FindViewById<TextView>(Resource.Id.bluetooth_reader_lbl).Text = "Allow Integrated Bluetooth Connection";
                CheckBox directBtConnectChx = view.FindViewById<CheckBox>(Resource.Id.directBtConnectChx);
                directBtConnectChx.Checked = IC_Settings.DirectBtConnectEnabled;
                directBtConnectChx.CheckedChange += chbx_directBtConnect_CheckedChange;



                view.FindViewById<TextView>(Resource.Id.txt_anotherlabel).Text = "Show Due Dates In Asset Boxes";
                CheckBox showDatesInSearch = view.FindViewById<CheckBox>(Resource.Id.showDatesInSearch_chbx);
                showDatesInSearch.Checked = IC_Settings.ShowDatesInSearchResults;
                showDatesInSearch.CheckedChange += chbx_ShowDatesInSearch_CheckedChange;


                view.FindViewById<TextView>(Resource.Id.txt_UseLongLocationNames_lbl).Text = "Use Long Location Names";
                CheckBox useLongLocationNamesChx = view.FindViewById<CheckBox>(Resource.Id.useLongLocationNames_chbx);
                useLongLocationNamesChx.Checked = IC_Settings.UseLongLocationNames;
                useLongLocationNamesChx.CheckedChange += chbx_UseLongLocationNames_CheckedChange;



                view.FindViewById<TextView>(Resource.Id.txt_autoFillSerialNum).Text = "Copy Serial# from Asset#";
                CheckBox autoFillSerialNum = view.FindViewById<CheckBox>(Resource.Id.autoFillSerialNum_chbx);
                autoFillSerialNum.Checked = IC_Settings.CopyAssetNumToSerialNum;
                autoFillSerialNum.CheckedChange += Chbx_autoFillSerialNum_CheckedChange;


                view.FindViewById<TextView>(Resource.Id.txt_enablejackreader_lbl).Text = "Use Head Phone Jack Scanner";
                CheckBox enableJackReaderChx = view.FindViewById<CheckBox>(Resource.Id.enablejackreader_chbx);
                enableJackReaderChx.Checked = IC_Settings.EnableJackReaders;
                enableJackReaderChx.CheckedChange += Chbx_enablejackreader_CheckedChange;

                DisplayMode prefferedMode = IC_Settings.DisplayMode;
                view.FindViewById<TextView>(Resource.Id.txt_displaymode_lbl).Text = "Enable Portrait Display Mode";
                CheckBox portraitModeChx = view.FindViewById<CheckBox>(Resource.Id.chbx_portraitModeEnable);
                // Only PORTRAIT checks the box; any other DisplayMode value leaves it unchecked.
                portraitModeChx.Checked = IC_Settings.DisplayMode == DisplayMode.PORTRAIT ? true : false;
                portraitModeChx.CheckedChange += Chbx_displayMode_CheckedChange;


                // These assign the description text under each option; the ids are the layout's
                // own.
                view.FindViewById<TextView>(Resource.Id.textView27).Text = "The shape and size of your device allows for landscape display. If you prefer to work in portrait mode, enable this option to override the default landscape display mode.";
                view.FindViewById<TextView>(Resource.Id.textView25).Text = "When this option is turned on, PribeVio will attempt to recognize hardware plugged into the head phone jack. PribeVio only supports jack readers that have been specifically integrated into the app.";
                view.FindViewById<TextView>(Resource.Id.textView21).Text = "Enable this setting to have the app automatically copy the text in the AssetNumber field to the SerialNumber field when the Asset is in edit/create mode";
                view.FindViewById<TextView>(Resource.Id.txt_UseLongLocationNames_description).Text = "Location names are prefixed with the name of the Parent Location in the information details shown on Assets in a list";
                view.FindViewById<TextView>(Resource.Id.textView13).Text = "When this is enabled, the app will add color-coded Certification and Inspection due dates to the information details shown on Assets in a list";
                view.FindViewById<TextView>(Resource.Id.textView3).Text = "Show recently inspected/certified assets as highlighted in the search results list of the main Assets activity. Set how old a form can be to be considered recent in the field to the right...";
                view.FindViewById<TextView>(Resource.Id.textView5).Text = "If this is checked, your NFC-enabled device will not show the 'Guest Mode' scanning screen when the app starts and will instead go directly to the login page";
                view.FindViewById<TextView>(Resource.Id.textView6).Text = "Controls the visibility of the four Bulk-Action buttons (Select, Move, Scrap, UTI) along the bottom of the main Assets activity.";
                view.FindViewById<TextView>(Resource.Id.textView2).Text = "The Pribevio app can use a lot of data and requires a good internet connection. Disabling this feature will allow PribeVio to sync using your carrier data - if your phone allows - but this may incur data charges and cause poor app performance";
                view.FindViewById<TextView>(Resource.Id.textView8).Text = "Bluetooth must be enabled in your device settings and you must have a chip reader recognized by PribeVio to use this feature. Turning this on will allow you to select a paired device for the app to connect to when starting activities that can use a reader. Disable if you do not have a reader from PribeVio";
                view.FindViewById<TextView>(Resource.Id.txt_auto_sync_description).Text = "Disabling this feature will cause the app to try to upload data every time you save a change and will try to get the latest information on assets when you open them to view details. You will still need to perform data-syncs to get new Assets, Categories, Locations, etc. Keep this feature disabled unless you are always working with a good internet connection";
                view.FindViewById<TextView>(Resource.Id.txt_set_inservice_description).Text = "If this feature is enabled, the app will automatically update the In-Service Date of an Asset when it is moved using the Transfer tool. ";
                view.FindViewById<TextView>(Resource.Id.txt_updateGpsOnChipScan_description).Text = "Turning this on will cause the app to automatically update the GPS Coordinates of an Asset when it is scanned with a reader, or using NFC if your device is NFC enabled";
                view.FindViewById<TextView>(Resource.Id.txt_default_fill_form_description).Text = "Controls the default state of the checkbox at the end of the Asset Create activity. Enable this if you want to complete a form after saving a new asset more often than not";


                // The caller receives the fully wired page.
                return view;
            });


            // The adapter is assigned after its only page has been registered.
            vp.Adapter = pager;


            new MyConfigManager().GetConfigurationData();
        }

        /// <summary>
        /// SyncState runs after the base post-create restore so that the drawer indicator matches
        /// the drawer's restored open or closed state.
        /// </summary>
        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
            _drawerToggle.SyncState();
        }


        /// <summary>
        /// Orientation is checked again on every resume, not only in OnCreate.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            PribeVioActivity.VerifyScreenOrientation(this);
        }

        /// <summary>
        /// Same role test as OnCreate, written as a pass condition.
        /// </summary>
        protected bool userMeetsAccessRequirements()
        {
            return IC_Config.LastLoggedUserRole >= MinimumEmployeeRoleToAccess;
        }

        /// <summary>
        /// When online, shows a progress dialog and asks the web manager to update the local
        /// customer list for the current client since the last client-data sync, returning its
        /// result. When offline it returns true without calling anything.
        /// </summary>
        private async Task<bool> updateClientsCustomers()
        {
            bool result = false;
            if (IC_Common_Android.isConnectedToInternet(this, false))
            {
                PribeVio.AL.IC_Common_Android.GeneralProgressDialog pd = new PribeVio.AL.IC_Common_Android.GeneralProgressDialog(this);
                pd.Show();

                // If LastSync_ClientData is null, the date falls back to 1 January 2000, so the
                // request covers everything since then; if it is set, only changes after that time
                // are requested.
                DateTime syncDate = (new MyConfigManager().GetConfigurationData().LastSync_ClientData ?? new DateTime(2000, 1, 1));

                result = await new MyClientsCustomersWebManager(((Application as PribeVioApplication).Authenticator.MyWebServiceToken)).UpdateLocalCustomerList(IC_Common_Android.CurrentLoggedInClientUID, syncDate);
                pd.Dismiss();
            }
            else
                result = true;
            return result;
        }

        /// <summary>
        /// Opens the customer selection screen as a new activity on top of this one.
        /// </summary>
        private async void btnSelectCustomer_OnClick(object sender, EventArgs e)
        {
            var act_select_cust = new Intent(this, typeof(act_select_customers));
            this.StartActivity(act_select_cust);
        }

        #region  Listeners
        /// <summary>
        /// Some handlers below read the control back from _pageView while others use e.IsChecked;
        /// either way the value stored is the checkbox's state after the change.
        /// </summary>
        private void skip_scan_screen_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.SkipScanningScreen = _pageView.FindViewById<CheckBox>(Resource.Id.chbx_skip_scScreen).Checked;
        }

        private void getLatestOps_CheckedChange(object sender, EventArgs e)
        {
            IC_Settings.DownloadLatestOpResults = _pageView.FindViewById<CheckBox>(Resource.Id.chbx_getLatestOpResults).Checked;
        }

        private void getMyInventory_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.GetMyInventory = _pageView.FindViewById<CheckBox>(Resource.Id.chbx_getMyInventory).Checked;
            // Changing the inventory scope also flags client-specific data for a refresh.
            IC_Settings.RefreshClientSpecificData = true;
        }

        private void chbx_UseLongLocationNames_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.UseLongLocationNames = e.IsChecked;
        }

        private void Chbx_autoFillSerialNum_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.CopyAssetNumToSerialNum = e.IsChecked;
        }

        /// <summary>
        /// Applies the choice at once in three places: the stored DisplayMode, the
        /// application-level landscape flag, and this activity's RequestedOrientation.
        /// SensorLandscape still allows either landscape direction.
        /// </summary>
        private void Chbx_displayMode_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            if (e.IsChecked)
            {
                IC_Settings.DisplayMode = DisplayMode.PORTRAIT;
                (Application as PribeVioApplication).IsUsingLandscapeMode = false;
                RequestedOrientation = ScreenOrientation.Portrait;
            }
            else
            {
                IC_Settings.DisplayMode = DisplayMode.LANDSCAPE;
                (Application as PribeVioApplication).IsUsingLandscapeMode = true;
                RequestedOrientation = ScreenOrientation.SensorLandscape;
            }
        }

        /// <summary>
        /// Stores the highlight option; how old counts as "recent" is kept separately in
        /// NumberDaysForGreenInsp.
        /// </summary>
        private void highlight_assets_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.HighlightRecentlyInspected = _pageView.FindViewById<CheckBox>(Resource.Id.highlight_assets_chx).Checked;
        }

        private void chbx_assetToolbar_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.EnableAssetToolbar = e.IsChecked;
        }

        private void chbx_useWifiOnly_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.WiFiOnly = _pageView.FindViewById<CheckBox>(Resource.Id.chbx_useWifiOnly).Checked;
        }

        private void chbx_directBtConnect_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.DirectBtConnectEnabled = e.IsChecked;
        }

        private void chbx_updateGpsOnScan_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.UpdateGpsOnChipScan = e.IsChecked;
        }

        /// <summary>
        /// Negated because a checked Offline Mode box means AutoSync is off.
        /// </summary>
        private void chbx_auto_sync_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.AutoSync = !_pageView.FindViewById<CheckBox>(Resource.Id.chbx_auto_sync).Checked;
        }

        private void chbx_setInService_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.SetInServiceDateOnTransfer = _pageView.FindViewById<CheckBox>(Resource.Id.chbx_setInService).Checked;
        }

        private void chbx_prompt_setInService_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.ShowInServicePromptOnTransfer = _pageView.FindViewById<CheckBox>(Resource.Id.chbx_prompt_setInService).Checked;
        }

        private void chbx_ignoreGpsWarnings_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.DisableGpsWarnings = e.IsChecked;
        }

        /// <summary>
        /// After the defaults are restored, a fresh instance of this screen is started so every
        /// control reloads from the new values, and this instance is finished so the outdated copy
        /// does not stay on the back stack.
        /// </summary>
        private void btn_restore_default_settings_Click(object sender, EventArgs e)
        {
            IC_Settings.RestoreDefaultSettings();
            this.StartActivity(typeof(act_settings));
            this.Finish();
        }

        /// <summary>
        /// Unchecking the box fires chbx_hideTips_CheckedChange when it was checked, which stores
        /// HideTutorialTips as false; the tips themselves are then reset.
        /// </summary>
        private void btn_reset_tutorials_Click(object sender, EventArgs e)
        {
            this.FindViewById<CheckBox>(Resource.Id.chbx_hideTips).Checked = false;
            IC_Tips.ResetAllTips();
        }

        /// <summary>
        /// Parses the box on every edit. For example "14" stores 14 and "" stores 0. Text that does
        /// not parse, such as letters or a number past int range, is replaced with the last stored
        /// value. That replacement raises TextChanged again with valid text, which stores the same
        /// value.
        /// </summary>
        private void edtxt_numberDaysForGreenInsp_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            int temp = 0;
            string value = _pageView.FindViewById<EditText>(Resource.Id.edtxt_numberDaysForGreenInsp).Text;
            if (int.TryParse(value, out temp) && !string.IsNullOrEmpty(value))
            {
                IC_Settings.NumberDaysForGreenInsp = temp;
            }
            else
            {
                if (string.IsNullOrEmpty(value))
                    IC_Settings.NumberDaysForGreenInsp = 0;
                else
                    _pageView.FindViewById<EditText>(Resource.Id.edtxt_numberDaysForGreenInsp).Text = IC_Settings.NumberDaysForGreenInsp.ToString();
            }
        }

        /// <summary>
        /// Sets only the default state of the checkbox offered after an asset is created.
        /// </summary>
        private void chbx_fillformaftercreate_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.FillFormAfterAssetCreate = e.IsChecked;
        }

        /// <summary>
        /// Stores the option, then creates or disposes the application-wide jack reader to match
        /// it. Exceptions in either branch are caught and discarded, so the stored setting stays
        /// even if creating or closing the reader fails. That includes disabling when no reader
        /// exists, where calling Close on null throws.
        /// </summary>
        private void Chbx_enablejackreader_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.EnableJackReaders = e.IsChecked;

            if (e.IsChecked)
            {
                // The reader is built from the activity's BaseContext and held on the application
                // object, so it outlives this screen.
                try { (Application as PribeVioApplication).JackReader = new JackReader(this.BaseContext); }
                catch (Exception ex){ }
            }
            else
            {
                try 
                { 
                    (Application as PribeVioApplication).JackReader.Close();
                    (Application as PribeVioApplication).JackReader = null;
                }
                catch (Exception ex) { }
            }
        }

        /// <summary>
        /// Changes the stored flag only; btn_reset_tutorials_Click also resets it to false by
        /// unchecking this box.
        /// </summary>
        private void chbx_hideTips_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.HideTutorialTips = e.IsChecked;
        }

        private void chbx_adhocItems_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
        }

        /// <summary>
        /// Controls whether due dates appear in the asset boxes of search results.
        /// </summary>
        private void chbx_ShowDatesInSearch_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            IC_Settings.ShowDatesInSearchResults = e.IsChecked;
        }

        /// <summary>
        /// Clearing goes through the box's text so that edttxt_LastrefNum_TextChanged stores the
        /// change.
        /// </summary>
        private void btn_clear_refnum_Click(object sender, EventArgs e)
        {
            _pageView.FindViewById<EditText>(Resource.Id.edttxt_refnum).Text = string.Empty;
        }

        private void btn_clear_custrefnum_Click(object sender, EventArgs e)
        {
            _pageView.FindViewById<EditText>(Resource.Id.edttxt_custrefnum).Text = string.Empty;
        }

        /// <summary>
        /// Runs on every keystroke and stores the trimmed text, so " AB12 " is saved as "AB12"
        /// while the box still shows the spaces.
        /// </summary>
        private void edttxt_LastrefNum_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            IC_Settings.LastRefNum = _pageView.FindViewById<EditText>(Resource.Id.edttxt_refnum).Text.Trim();
        }

        /// <summary>
        /// Same per-keystroke, trimmed storage as the REFNUM box, for the customer reference
        /// number.
        /// </summary>
        private void edtxt_LastCustRefNum_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            IC_Settings.LastCustRefNum = _pageView.FindViewById<EditText>(Resource.Id.edttxt_custrefnum).Text.Trim();
        }
        #endregion
    }
}
