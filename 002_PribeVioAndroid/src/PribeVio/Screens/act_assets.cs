/*
 * Runs the asset search screen: the user types or scans an asset number or chip, and the screen
 * queries the local asset views (or, in guest mode, an online lookup by a CSV of item UIDs) and
 * shows the rows through the nested AssetsAdaptor. A shared list of preselected item UIDs ties the
 * parts together: the adaptor checks rows found in it, LongClickDialog adds and removes entries,
 * the toolbar buttons hand it to a bulk-scanning screen, and OnActivityResult replaces or prunes
 * it by request code. Chip reads from NFC/EPC, Bluetooth tag-store and scan-dialog events all flow
 * into PerformActionOnScannedChipID, which can fall back to an online CAS search. The access mode
 * read in OnCreate decides whether the search bar, drawer, menu, toolbar and long-click menu are
 * available.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Timers;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Android.OS;
using Android.Database;
using Android.Media;
using Android.Locations;

using Android.Text;
using Android.Text.Style;
using Android.Text.Method;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Preferences;

using Core.BL;
using static Core.BL.SearchFilter;

using PribeVio.AL;
using PribeVio.AL.DataManagers;
using PribeVio.AL.Barcode;
using static PribeVio.AL.SyncManager;
using ActivityAccessModeIntentExtra_values = PribeVio.AL.ActivityAccessMode;
using static PribeVio.AL.PribeVioActivity;
using static PribeVio.AL.IC_Common_Android;
using AndroidBluetooth;

using Android.Bluetooth;
using Android.Support.V4.Widget;
using Android.Support.V4.App;

using Square.Picasso;

using Core.BL.Authentication;

namespace PribeVio.Screens
{
    /// <summary>
    /// Listing Locale and Orientation in ConfigurationChanges tells Android to call
    /// OnConfigurationChanged instead of recreating the activity on rotation or language change, so
    /// the search results and preselection held in fields survive those changes; the soft keyboard
    /// starts hidden.
    /// </summary>
    [Activity(Label = "Assets", ConfigurationChanges = ConfigChanges.Locale | ConfigChanges.Orientation, WindowSoftInputMode = SoftInput.StateAlwaysHidden)]
    public class act_assets : BluetoothActivity
    {
        /// <summary>
        /// Initialised with an empty delegate so it can be raised without a null check. The
        /// PreSelectedItemUIDs setter, the search and scan code and LongClickDialog raise it; its
        /// only subscriber is the counter updater, which OnResume attaches when the toolbar is
        /// shown.
        /// </summary>
        private event EventHandler PreSelectedItemUIDsUpdated = delegate { };
        public const string TAG = "act_assets";
        public const string Name = "PribeVio.Screens.act_assets";
        private List<int> _preSelectedItemUIDs;
        /// <summary>
        /// Read once when the activity object is constructed, so a change to the setting during
        /// this screen's life is not seen through this field.
        /// </summary>
        private readonly int DAYSFORGREENINSP = IC_Settings.NumberDaysForGreenInsp;
        /// <summary>
        /// Guard used by view_Click so a row click starts at most one navigation while it is
        /// running.
        /// </summary>
        private bool _allowNewActivityStart = true;
        /// <summary>
        /// Taken from the "ClientUID" intent extra in OnCreate (0 when absent) and forwarded to the
        /// create, filter, edit and overview screens.
        /// </summary>
        public int ClientUID;
        /// <summary>
        /// Derives from Java.Lang.Object so an instance can be returned through
        /// LastNonConfigurationInstance; OnCreate reads only its Filter back.
        /// </summary>
        private class SaveStateWrapper : Java.Lang.Object
        {
            public AssetListItem[] CurrentItems;
            public IC_SearchFilter Filter;
        }
        private SaveStateWrapper _savedStateInstance;
        private Button _btnSearch;
        private EditText _txtSearch;
        private IC_SearchFilter _searchFilter;
        private LinearLayout _assetResults;
        private bool _settingsOpened = false;
        private bool _backPressed = false;
        /// <summary>
        /// Guest mode only: the "SearchValue" intent extra, passed unchanged to the online search
        /// by item UID CSV.
        /// </summary>
        private string _itemUID_CSV;
        /// <summary>
        /// Set by SearchAssets; once true, screens that return OK re-run the last search with
        /// _searchFilter so the list reflects their changes.
        /// </summary>
        private bool oneSearchCompleted = false;
        /// <summary>
        /// Item the overview or long-click menu acts on. Row clicks set it, and GetItemFromOnline
        /// may overwrite it with the UID returned by the download.
        /// </summary>
        private int _selectedItemUID = 0;
        // we need two different variables distinguishing them because if the user performs a quick search from the tool bar
        // if we use oneSearchCompleted then we will get two search results for the same criteria
        bool _resultsAreFromQuickSearch = false;
        /// <summary>
        /// Re-entrancy flag for chip handling: while one scan is awaiting lookups, further scans
        /// are dropped rather than queued.
        /// </summary>
        private bool processingTagRead;
        private IMenuItem mnuConnectBt;
        private IMenuItem mnuDisableBt;
        /// <summary>
        /// Written from the background thread started in ItemCount; the counter text uses whatever
        /// value is present when it is formatted, so a first resume can still show 0 until the
        /// thread finishes and the counter is redrawn.
        /// </summary>
        int _itemCount { get; set; }

        #region PribeVioActivity overrides

        /// <summary>
        /// The role the base activity compares the logged-in user against before allowing this
        /// screen; PublicUser is returned here.
        /// </summary>
        protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess
        {
            get { return EmployeeRoles.Roles.PublicUser; }
        }

        #endregion

        /// <summary>
        /// Assigning a new list raises PreSelectedItemUIDsUpdated, but Add or Remove on the
        /// existing list does not, which is why LongClickDialog raises the event itself after
        /// changing the list.
        /// </summary>
        public List<int> PreSelectedItemUIDs
        {
            get { return _preSelectedItemUIDs; }
            set
            {
                _preSelectedItemUIDs = value;
                PreSelectedItemUIDsUpdated(this, null);
            }
        }

        /// <summary>
        /// Each of these view properties calls FindViewById on every access rather than caching the
        /// control, so they return null before SetContentView has run in OnCreate.
        /// </summary>
        Button btn_Search
        {
            get
            {
                return FindViewById<Button>(Resource.Id.btn_search);
            }
        }

        EditText InputField
        {
            get
            {
                return FindViewById<EditText>(Resource.Id.input_search);
            }
        }

        Button btn_Scan
        {
            get
            {
                return FindViewById<Button>(Resource.Id.btn_scan);
            }
        }

        ListView lv_foundAssets
        {
            get
            {
                return FindViewById<ListView>(Resource.Id.lv_foundAssets);
            }
        }

        TextView _txtFilterSettings
        {
            get
            {
                return FindViewById<TextView>(Resource.Id.txt_filter);
            }
        }

        TextView _txtPreselectedAssetCounter
        {
            get
            {
                return FindViewById<TextView>(Resource.Id.passetcounter);
            }
        }

        ViewAnimator _viewAnimator
        {
            get
            {
                return FindViewById<ViewAnimator>(Resource.Id.viewAnimator);
            }
        }

        private string[] _drawerTitles;
        private DrawerLayout _drawerLayout;
        private ListView _drawerList;
        private ActionBarDrawerToggle _drawerToggle;

        /// <summary>
        /// Enter with non-blank search text runs the same path as tapping Search. It relies on
        /// _txtSearch having been set in OnCreate; whitespace-only text is ignored because of the
        /// Trim.
        /// </summary>
        public override bool OnKeyUp(Keycode keyCode, KeyEvent e)
        {
            if (keyCode == Keycode.Enter && !(string.IsNullOrEmpty(_txtSearch.Text.Trim())))
            {
                this._btnSearch_Click(_btnSearch, null);
            }

            return base.OnKeyUp(keyCode, e);
        }

        private const string _activityMode_intentKey = "ActivityAccessMode";
        /// <summary>
        /// GUEST is only the field default; OnCreate replaces it with the intent extra, or
        /// FULL_ACCESS when the extra is absent.
        /// </summary>
        private string _activityMode = ActivityAccessModeIntentExtra_values.GUEST;

        /// <summary>
        /// Only guest mode lets the back key reach the base handler; in any other mode the press is
        /// swallowed and the activity stays open.
        /// </summary>
        public override void OnBackPressed() //overriding the back button functionality
        {
            if (this._activityMode == ActivityAccessModeIntentExtra_values.GUEST)
            {
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// _drawerToggle is created only for non-guest modes in OnCreate, so the mode check keeps
        /// SyncState from being called on a null toggle.
        /// </summary>
        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);

            // we don't want to allow the user to navigate back in guest mode
            if (this._activityMode != ActivityAccessModeIntentExtra_values.GUEST)
                _drawerToggle.SyncState();
        }

        public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
            // Same null case as OnPostCreate: guest mode never builds a drawer toggle.
            if (_drawerToggle != null)
                _drawerToggle.OnConfigurationChanged(newConfig);
        }

        #region Async Methods

        /// <summary>
        /// ClientUID is stored as a string, while OnCreate reads it again from the intent rather
        /// than from this bundle; _settingsOpened is stored under "SeedSync" and restored in
        /// OnCreate with a default of true.
        /// </summary>
        protected override void OnSaveInstanceState(Android.OS.Bundle outState)
        {
            outState.PutString("ClientUID", ClientUID.ToString());
            outState.PutBoolean("SeedSync", this._settingsOpened);

            base.OnSaveInstanceState(outState);

        }

        protected override void OnRestart()
        {
            base.OnRestart();
        }

        /// <summary>
        /// Runs on every return to the screen: it starts a background item count, redraws rows so
        /// checkboxes match the current preselection, and sets up the toolbar only when the setting
        /// allows it and the mode is not guest. Each toolbar handler is removed before being added
        /// so repeated resumes leave exactly one subscription per button.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            ItemCount();
            if (lv_foundAssets != null)
                lv_foundAssets.InvalidateViews();
            if (IC_Settings.EnableAssetToolbar && _activityMode != ActivityAccessModeIntentExtra_values.GUEST)
            {
                RunOnUiThread(() =>
                    {
                        FindViewById<LinearLayout>(Resource.Id.assetToolBarLinearLayout).Visibility = ViewStates.Visible;

                        Button btnSelect = FindViewById<Button>(Resource.Id.btnAssetToolbarBtn1);
                        btnSelect.Text = "Select";
                        btnSelect.Click -= btnSelect_Click;
                        btnSelect.Click += btnSelect_Click;

                        Button btnMove = FindViewById<Button>(Resource.Id.btnAssetToolbarBtn2);
                        btnMove.Text = "Move";
                        btnMove.Click -= btnMove_Click;
                        btnMove.Click += btnMove_Click;
                        // && binds tighter than ||, so Move is enabled when the role is at least
                        // CLIENT_USER, or when AllowReportUsersEditLocation is on and the role's
                        // integer value is non-negative. Scrap below uses the same rule.
                        btnMove.Enabled = (IC_Config.LastLoggedUserRole >= EmployeeRoles.Roles.CLIENT_USER || IC_HasModule.AllowReportUsersEditLocation && (int)IC_Config.LastLoggedUserRole >= 0);

                        Button btnScrap = FindViewById<Button>(Resource.Id.btnAssetToolbarBtn3);
                        btnScrap.Text = "Scrap";
                        btnScrap.Click -= btnScrap_Click;
                        btnScrap.Click += btnScrap_Click;
                        btnScrap.Enabled = (IC_Config.LastLoggedUserRole >= EmployeeRoles.Roles.CLIENT_USER || IC_HasModule.AllowReportUsersEditLocation && (int)IC_Config.LastLoggedUserRole >= 0);

                        Button btnUti = FindViewById<Button>(Resource.Id.btnAssetToolbarBtn4);
                        btnUti.Text = "UTI";
                        btnUti.Click -= btnUti_Click;
                        btnUti.Click += btnUti_Click;
                        btnUti.Enabled = userMeetsAccessRequirements(Core.BL.Authentication.EmployeeRoles.Roles.ReportUser, string.Empty);

                        // Counter example: 12 rows in the adapter, 340 items counted, 3
                        // preselected gives "12/340 Assets (3 selected)"; with no adapter yet the
                        // first number is 0.
                        int assets = lv_foundAssets.Adapter != null ? lv_foundAssets.Adapter.Count : 0;
                        int selected = PreSelectedItemUIDs != null ? PreSelectedItemUIDs.Count : 0;
                        _txtPreselectedAssetCounter.Text = string.Format("{0}/{1} Assets ({2} selected)", assets, _itemCount, selected);

                        // The counter handler is attached only here, so when the toolbar is hidden
                        // the counter is never updated by selection changes.
                        PreSelectedItemUIDsUpdated -= act_assets_PreSelectedItemUIDsUpdated;
                        PreSelectedItemUIDsUpdated += act_assets_PreSelectedItemUIDsUpdated;
                    });
            }
            else
            {
                // Without the toolbar there is no way to act on a preselection, so every resume in
                // that case starts with an empty list and raises the update event.
                PreSelectedItemUIDs = new List<int>();
            }

            // Shows the column headers for the two date columns that AssetsAdaptor fills when the
            // same setting is on.
            if (IC_Settings.ShowDatesInSearchResults)
            {
                FindViewById<LinearLayout>(Resource.Id.linearShowDatesInSearchResults).Visibility = ViewStates.Visible;
                FindViewById<TextView>(Resource.Id.titleExpiry).Text = "Next Cert Due";
                FindViewById<TextView>(Resource.Id.titleNextInspectionDue).Text = "Next Insp Due";
            }
            else
            {
                FindViewById<LinearLayout>(Resource.Id.linearShowDatesInSearchResults).Visibility = ViewStates.Gone;
            }

            this.FindViewById<TextView>(Resource.Id.title_id).Text = "AssetNumber";
            this.FindViewById<TextView>(Resource.Id.title_cat).Text = "Category";
            this.FindViewById<TextView>(Resource.Id.title_desc).Text = "Description";
	        this.FindViewById<TextView>(Resource.Id.title_loc).Text = "Location"; 
            this.FindViewById<TextView>(Resource.Id.title_owner).Text = "Owner";
        }

        /// <summary>
        /// Counting runs on a plain thread so the query does not block OnResume; the thread only
        /// stores the number and does not refresh any view itself.
        /// </summary>
        void ItemCount()
        {
            Thread t = new Thread(() =>
                {
                    _itemCount = new MyItemManager().CountItems();
                });
            t.Start();
        }

        /// <summary>
        /// Recomputes the "shown/total Assets (n selected)" text from the adapter, the background
        /// count and the preselection; callers raise the event with null arguments after replacing
        /// the adapter.
        /// </summary>
        private void act_assets_PreSelectedItemUIDsUpdated(object sender, EventArgs e)
        {
            int assets = lv_foundAssets.Adapter != null ? lv_foundAssets.Adapter.Count : 0;
            int selected = PreSelectedItemUIDs != null ? PreSelectedItemUIDs.Count : 0;
            _txtPreselectedAssetCounter.Text = string.Format("{0}/{1} Assets ({2} selected)", assets, _itemCount, selected);
        }

        /// <summary>
        /// Does nothing unless UpdateGpsOnChipScan is on. The warning toast appears both when no
        /// coordinates were available (NO_COORDS) and when the update call returned false, so a
        /// failed save is reported with the same location-service message.
        /// </summary>
        private async Task updateGpsOnChipScan(string coords, int itemUID)
        {
            if (IC_Settings.UpdateGpsOnChipScan)
            {
                bool updated = false;
                if (coords != NO_COORDS)
                {
                    updated = await updateItemGpsLocation(itemUID, coords);
                }
                if (coords == NO_COORDS || !updated)
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this, "Location Service is not enabled. To get GPS coordinates you need to enable Location Services in Device Settings.\n(You can turn off this warning in the Settings screen)", ToastLength.Short).Show();
                    });
                }
            }
        }

        /// <summary>
        /// Handles one chip ID: it looks up a local chip row, and if none exists and the client is
        /// a CAS client with internet, it searches online CAS assets and shows those results.
        /// Otherwise a local row with status "A" is resolved to its basic asset and shown as a
        /// one-row list; anything else gives an "Unassigned Chip Scanned" toast.
        /// </summary>
        private async void PerformActionOnScannedChipID(string myChipID)
        {
            {
                //if scanned tag is being processed, return
                if (mTagDataStore != null)
                {
                    // A non-null tag store is replaced by an empty list before each scan is
                    // handled, so earlier tag rows are not carried into this one.
                    mTagDataStore = new List<TagRowView>();
                }
                if (!processingTagRead)
                {
                    processingTagRead = true;
                    GeneralProgressDialog pg = new GeneralProgressDialog(this);
                    pg.Show();
                    string cGPS_Coordinates = getGpsCoordinates();
                    MyChipsOnItemsManager cManager = new MyChipsOnItemsManager();
                    ChipsOnItem row = null;

                    try
                    {
                        // A lookup failure is reported to the user and then treated exactly like
                        // an unknown chip, so it can still lead to the online CAS search.
                        row = cManager.GetChipsOnItemByChipUID(myChipID);
                    }
                    catch (Exception e)
                    {
                        IC_Common_Android.NotifyUserOfException(e, this);
                        row = null;
                    }

                    // The CAS client check runs only when no local row was found; a chip known
                    // locally never triggers an online search.
                    bool search_cas = row == null;
                    if (search_cas == true)
                    {
                        search_cas = await new MyClientSettingsManager().isCasClient();
                    }

                    if (search_cas && IsConnectedToInternet)
                    {
                        List<vw_BasicAsset> tempItems = null;
                        try
                        {
                            // The third argument passed here is true, whereas the text search in
                            // SearchAssets passes false for the same call.
                            tempItems = await new MyItemWebManager(WebServiceToken).searchOnlineCasAssets(myChipID, IC_Config.LastLoggedClientUID, true);
                        }
                        catch (Exception ex)
                        {
                            IC_Common_Android.NotifyUserOfException(ex, this);
                        }
                        // Only the first result's item gets its GPS updated, but all returned
                        // assets are shown. A null or empty result falls through to the local
                        // branch, where row is null, giving the unassigned-chip toast.
                        if (tempItems != null && tempItems.Count > 0)
                        {
                            await updateGpsOnChipScan(cGPS_Coordinates, tempItems[0].ItemUID);
                            pg.Dismiss();
                            RunOnUiThread(() =>
                            {
                                _txtFilterSettings.Text = string.Format("Scanned: {0}", myChipID);
                                lv_foundAssets.Adapter = new AssetsAdaptor(this, tempItems);
                                PreSelectedItemUIDsUpdated(null, null);
                            });
                            // The flag is cleared before the early return, since the rest of the
                            // method is skipped on this path.
                            processingTagRead = false;
                            return;
                        }
                    }
                    pg.Dismiss();
                    // Only a chip row whose Status is "A" is followed to an asset; a matching row
                    // with any other status produces the unassigned toast.
                    if (row != null && row.Status == "A")
                    {
                        vw_BasicAsset asset = new MyBasicAssetsViewManager().GetBasicAssetByItemUID(row.ItemUID);
                        // If the view lookup returns null, nothing is shown and no message
                        // appears.
                        if (asset != null)
                        {
                            await updateGpsOnChipScan(cGPS_Coordinates, row.ItemUID);

                            List<vw_BasicAsset> assetList = new List<vw_BasicAsset>() { asset };
                            RunOnUiThread(() =>
                            {
                                _txtFilterSettings.Text = string.Format("Scanned: {0}", myChipID);
                                lv_foundAssets.Adapter = new AssetsAdaptor(this, assetList);
                                PreSelectedItemUIDsUpdated(null, null);
                            });
                        }
                    }
                    else
                    {
                        Toast.MakeText(this, "Unassigned Chip Scanned", ToastLength.Short).Show();
                    }
                    processingTagRead = false;
                }
            }
        }

        protected override void OnRestoreInstanceState(Bundle savedInstanceState)
        {
            base.OnRestoreInstanceState(savedInstanceState);
        }

        /// <summary>
        /// Only Result.Ok is handled. Request codes used by this screen: 0 filter screen, 2
        /// create/edit asset, 3 fill form, 8 asset overview, 9 change owner/location, 12 bulk
        /// scanner; 12 and any other code fall to the default branch.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            writeDebugOutput(TAG, string.Format("OnActivityResult: ResultCode = {0}, ActivityRequestCode = {1}", resultCode.ToString(), requestCode.ToString()));

            if (resultCode == Result.Ok)
            {
                switch (requestCode)
                {
                    case 0:
                        //if user clicked a quick search button, the search filter contains the asset num
                        _resultsAreFromQuickSearch = false;
                        // The filter screen returns the filter as XML under "SearchFilter". The
                        // text box shows AssetNumber, or SerialNum when AssetNumber is empty.
                        // Equal values give an AND clause, different ones OR; e.g. AssetNumber
                        // "A1" and SerialNum "" differ, so OR is used.
                        _searchFilter = this.getObjectFromXml<IC_SearchFilter>(data.GetStringExtra("SearchFilter"));
                        _txtSearch.Text = _searchFilter.AssetNumber;
                        if (string.IsNullOrEmpty(_searchFilter.AssetNumber))
                            _txtSearch.Text = _searchFilter.SerialNum;
                        if (_searchFilter.SerialNum == _searchFilter.AssetNumber)
                            _searchFilter.AssetSerialNumberClause = SqlSearchClauseType.AND;
                        else
                            _searchFilter.AssetSerialNumberClause = SqlSearchClauseType.OR;
                        SearchAssets(_searchFilter);
                        break;
                    case 2:
                    case 3:
                    case 8:
                    case 9:
                        // Screens that may change asset data re-run the last search, but only if
                        // one has already happened this session.
                        if (oneSearchCompleted)
                        {
                            SearchAssets(_searchFilter);
                        }

                        //if in general selection mode, we need to get whats in the payload
                        if (data != null && data.GetBooleanExtra("ChooseNewChild", false) && data.GetIntExtra("ParentItemUID", 0) != 0)
                        {
                            //start child search activity
                            Intent childSearchIntent = new Intent(this, typeof(act_asset_overview));
                            childSearchIntent.PutExtra("ItemUID", data.GetIntExtra("ParentItemUID", 0));
                            childSearchIntent.PutExtra("ChooseNewChild", true);
                            childSearchIntent.PutExtra("ClientUID", ClientUID);
                            childSearchIntent.PutExtra(_activityMode_intentKey, _activityMode);
                            StartActivityForResult(childSearchIntent, 8);
                        }
                        else if (PreSelectedItemUIDs != null && PreSelectedItemUIDs.Count > 0)
                        {
                            //begin validation hack -- only want top level items in preselection
                            MyItemManager v_manager = new MyItemManager();

                            List<int> v_secondPassPreSelectedItemUIDList = new List<int>();
                            int v_removedItemCount = 0;

                            foreach (var currPreSelectedItemUID in PreSelectedItemUIDs)
                            {
                                int? v_parentItemUIDValue = v_manager.GetBasicItemByItemUID(currPreSelectedItemUID).ParentItemUID;

                                if (!v_parentItemUIDValue.HasValue)
                                {
                                    v_secondPassPreSelectedItemUIDList.Add(currPreSelectedItemUID);
                                }
                                else
                                {
                                    v_removedItemCount++;
                                }
                            }

                            PreSelectedItemUIDs = v_secondPassPreSelectedItemUIDList;

                            if (v_removedItemCount > 0)
                            {
                                notifyUserOfAssetRemoved(v_removedItemCount);
                            }
                            //end validation hack
                        }
                        break;
                    default:
                        // The bulk screens return the full selection as an int array under
                        // "ItemUID", which replaces the preselection; a missing or empty array
                        // clears it.
                        int[] itemuids = data.GetIntArrayExtra("ItemUID");
                        if (itemuids != null && itemuids.Length > 0)
                            PreSelectedItemUIDs = itemuids.ToList();
                        else
                            PreSelectedItemUIDs = new List<int>();
                        if (oneSearchCompleted)
                        {
                            SearchAssets(_searchFilter);
                        }
                        // Any exception from the redraw is swallowed so the base OnActivityResult
                        // call below is still reached.
                        try
                        {
                            lv_foundAssets.InvalidateViews();
                        }
                        catch (Exception) { }
                        break;
                }
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// viewAnimatorAdvanced keeps a second removal notice from advancing the animator again
        /// while the first banner is showing. The banner pluralises: 1 gives "asset", 2 or more
        /// "assets".
        /// </summary>
        private void notifyUserOfAssetRemoved(int v_removedItemCount)
        {
            if (!this.viewAnimatorAdvanced)
            {
                this.RunOnUiThread(() =>
                {
                    this.viewAnimatorAdvanced = true;

                    string v_itemText = v_removedItemCount > 1 ? "assets" : "asset";

                    TextView v_sampleTextview = this.FindViewById<TextView>(Resource.Id.child_removal_state_txtview);

                    v_sampleTextview.SetTextColor(Android.Graphics.Color.White);
                    v_sampleTextview.SetBackgroundColor(Android.Graphics.Color.Red);
                    v_sampleTextview.Text = string.Format("Removed {0} Child {1} from your list", v_removedItemCount, v_itemText);

                    this._viewAnimator.ShowNext();

                    // The finish event of this timer calls t_OnTimerFinish, which flips the
                    // animator back to hide the banner.
                    PribeVioActivity.MyCountdownTimer t = new PribeVioActivity.MyCountdownTimer(2500, 2500);

                    t.OnTimerFinish += new EventHandler(t_OnTimerFinish);
                    t.Start();
                });
            }
        }

        /// <summary>
        /// Only steps back when the banner is still showing, and clears the flag first so a later
        /// removal can show the banner again.
        /// </summary>
        void t_OnTimerFinish(object sender, EventArgs e)
        {
            if (this.viewAnimatorAdvanced)
            {
                this.RunOnUiThread(() =>
                    {
                        this.viewAnimatorAdvanced = false;
                        this._viewAnimator.ShowPrevious();
                    });
            }
        }

        /// <summary>
        /// The empty-list check uses the on-screen adapter, but the assets to UTI come from
        /// GetAssetsForBulkUTIAsync using _searchFilter and the green-inspection day count. After
        /// confirmation the fill-form screen gets all their UIDs with OperationID -1 under request
        /// code 3, so OK re-runs the search.
        /// </summary>
        private async void bulkUti()
        {
            if (this.lv_foundAssets.Adapter != null && this.lv_foundAssets.Adapter.Count > 0)
            {
                List<vw_BasicAsset> assets = await new MyItemManager().GetAssetsForBulkUTIAsync(_searchFilter, IC_Settings.NumberDaysForGreenInsp);
                if (assets != null && assets.Count > 0)
                {
                    string caption = "Continue?";
                    // Pluralisation example: 1 asset gives "1 ... Asset (Asset not highlighted)",
                    // 3 give "3 ... Assets (Assets not highlighted)".
                    string message = string.Format("This will record a UTI (Unable to Inspect) on {0} non-recently-inspected Asset{1} (Asset{1} not highlighted) in the list currently on the screen. Are you sure you wish to proceed?", assets.Count, assets.Count > 1 ? "s" : string.Empty);
                    var confirm = new MyPribeVioDialog(this, caption, message, false) { BtnYesText = "Continue", BtnNoText = "Cancel" };
                    confirm.OnUserConfirmationRecieved += (sender, e) =>
                        {
                            if (e.UserResponse == UserConfirmationResult.OK)
                            {
                                // launch repair screen putting a flag for bulk utiing (with all item uids)
                                Intent repairUTI = new Intent(this, typeof(act_fill_form));
                                repairUTI.PutExtra("ItemUID", assets.Select(x => x.ItemUID).ToArray());
                                repairUTI.PutExtra("OperationID", -1);
                                StartActivityForResult(repairUTI, 3);
                            }
                        };
                    confirm.Show();
                }
                else
                {
                    RunOnUiThread(() => { Toast.MakeText(this, "All the assets in the list have been inspected. No UTI can be performed.", ToastLength.Short).Show(); });
                }
            }
            else
            {
                RunOnUiThread(() =>
                {
                    Toast.MakeText(this, "There are no assets in your search results.", ToastLength.Short).Show();
                });
            }
            return;
        }

        /// <summary>
        /// The drawer toggle gets first chance so the home icon opens the drawer. Every menu case
        /// still falls through to the base handler, which receives the item after this switch.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            if (_drawerToggle.OnOptionsItemSelected(item))
            {
                return true;
            }

            switch (item.ItemId)
            {
                case Resource.Id.BULK_UTI:
                    bulkUti();
                    break;
                case Resource.Id.create_multi_asset:
                    Intent createMultipleAssets = new Intent(this, typeof(act_multi_asset_create));
                    createMultipleAssets.PutExtra("ClientUID", ClientUID);
                    StartActivity(createMultipleAssets);
                    break;
                case Resource.Id.filter:
                    Intent intent = new Intent(this, typeof(act_filter));
                    intent.PutExtra("SearchFilter", this.getXmlFromObject<IC_SearchFilter>(_searchFilter));
                    intent.PutExtra("ClientUID", ClientUID);
                    StartActivityForResult(intent, 0);
                    break;
                case Resource.Id.selectionclear:
                    PreSelectedItemUIDs = new List<int>();
                    lv_foundAssets.InvalidateViews();
                    break;
                case Resource.Id.reset_filter:
                    // Resets to defaults and clears the text box but does not run a new search;
                    // the current results stay on screen.
                    _searchFilter = new IC_SearchFilter(IC_SearchFilter.CreateFlag.USE_DEFAULTS);
                    _txtSearch.Text = string.Empty;
                    break;
                case Resource.Id.create_asset:
                    // Creating assets needs category data from a completed sync;
                    // LastSync_CategoryData having no value means none has happened yet.
                    if (!IC_Config.LastSync_CategoryData.HasValue)
                    {
                        Toast.MakeText(this, "You need to complete a sync before you can create Assets", ToastLength.Short).Show();
                    }
                    else
                    {
                        Intent createAssetScreenIntent = new Intent(this, typeof(act_asset_create_edit_v2));
                        createAssetScreenIntent.PutExtra("ClientUID", IC_Common_Android.CurrentLoggedInClientUID);
                        StartActivityForResult(createAssetScreenIntent, 2);
                    }
                    break;
                // Opened with StartActivity rather than for a result, so returning from chip
                // removal does not refresh the list.
                case Resource.Id.remove_chips:
                    {
                        // start the remove chips screen
                        Intent removeChips = getBulkScannerIntent();
                        removeChips.PutExtra("ActivityMode", "REMOVE_CHIPS");
                        StartActivity(removeChips);
                    }
                    break;
                default:
                    break;
            }
            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// The menu is built only in FULL_ACCESS mode. The NFC and EPC handlers are also wired
        /// here, removed before being added so repeated menu creation leaves one subscription each;
        /// in other modes these reader events are not handled by this screen.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            if (_activityMode == ActivityAccessModeIntentExtra_values.FULL_ACCESS)
            {
                MenuInflater inflater = new MenuInflater(this);
                inflater.Inflate(Resource.Menu.act_assets, menu);

                menu.FindItem(Resource.Id.sub_menu).SetTitle("Menu");

                IMenuItem createAsset = menu.FindItem(Resource.Id.create_asset);
                createAsset.SetTitle("Create Asset");
                createAsset.SetEnabled(this.userMeetsAccessRequirements<act_asset_create_edit_v2>(""));

                IMenuItem createMultiAsset = menu.FindItem(Resource.Id.create_multi_asset);
                createMultiAsset.SetTitle("Create Multiple Assets");
                createMultiAsset.SetVisible(true);
                createMultiAsset.SetEnabled(this.userMeetsAccessRequirements<act_asset_create_edit_v2>(""));

                menu.FindItem(Resource.Id.reset_filter).SetTitle("Reset Filter");
                IMenuItem goToPick = menu.FindItem(Resource.Id.go_to_pick);
                goToPick.SetTitle("Go to PickList");
                goToPick.SetVisible(false);

                IMenuItem clearSelection = menu.FindItem(Resource.Id.selectionclear);
                clearSelection.SetTitle("Clear Selection");
                clearSelection.SetVisible(true);

                IMenuItem removeChips = menu.FindItem(Resource.Id.remove_chips);
                removeChips.SetTitle("Remove Chips");
                removeChips.SetVisible(true);
                removeChips.SetEnabled(userMeetsAccessRequirements(EmployeeRoles.Roles.ReportUser, string.Empty));

                IMenuItem menuItemButton = menu.FindItem(Resource.Id.bluetooth_settings);
                menuItemButton.SetTitle("Manage Bluetooth");

                var mnuBulkDetails = menu.FindItem(Resource.Id.BULK_UTI);
                mnuBulkDetails.SetTitle("Bulk UTI");

                NfcAdaptorDisabled -= act_assets_NfcAdaptorDisabled;
                NfcAdaptorEnabled -= act_assets_NfcAdaptorEnabled;
                OnEpcDataReceived -= act_assets_OnEpcDataReceived;

                OnEpcDataReceived += act_assets_OnEpcDataReceived;
                NfcAdaptorEnabled += act_assets_NfcAdaptorEnabled;
                NfcAdaptorDisabled += act_assets_NfcAdaptorDisabled;
            }
            return base.OnCreateOptionsMenu(menu);
        }

        void act_assets_NfcAdaptorDisabled(object sender, EventArgs e)
        {
            RunOnUiThread(() =>
                {
                    // Clears the NFC icon from the search box when NFC is switched off.
                    FindViewById<EditText>(Resource.Id.input_search).SetCompoundDrawables(null, null, null, null);
                });
        }

        /// <summary>
        /// The NFC icon is loaded and given 60x60 pixel bounds off the UI thread, since
        /// SetCompoundDrawables needs explicit bounds, and then placed at the left of the search
        /// box on the UI thread.
        /// </summary>
        void act_assets_NfcAdaptorEnabled(object sender, EventArgs e)
        {
            Drawable img = this.Resources.GetDrawable(Resource.Drawable.nfcsmall);
            img.SetBounds(0, 0, 60, 60);
            RunOnUiThread(() =>
                {
                    InputField.SetCompoundDrawables(img, null, null, null);
                });
        }

        void act_assets_OnEpcDataReceived(object sender, PribeVio.AL.ScannerActivity.EpcDataReceivedEventArgs e)
        {
            // EPC reads from the reader go through the same chip handling as NFC and scan-dialog
            // reads.
            PerformActionOnScannedChipID(e.EPC);
        }

        #endregion

        #region Create and Resume the Actvity

        /// <summary>
        /// Order matters: the layout must be set before any FindViewById, and the mode must be read
        /// before the drawer and search bar are configured, because guest mode skips creating the
        /// drawer list and toggle that later methods check for null.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            Log.d("act_assets: begin", DateTime.Now.ToLongTimeString());
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.act_assets);
            IsJackReaderAutoTriggered = false;

            ClientUID = Intent.GetIntExtra("ClientUID", 0);
            // A missing mode extra means full access; guest mode must be requested explicitly by
            // the caller.
            _activityMode = this.Intent.GetStringExtra(act_assets._activityMode_intentKey) ?? ActivityAccessModeIntentExtra_values.FULL_ACCESS;

            // Initialize side nav
            this._drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer);

            // Guest mode hides the search bar, takes the UIDs to show from "SearchValue" and locks
            // the drawer closed, so no drawer list or toggle is created.
            if (ActivityAccessModeIntentExtra_values.GUEST == this._activityMode)
            {
                this.FindViewById<LinearLayout>(Resource.Id.layout_search).Visibility = ViewStates.Gone;
                this._itemUID_CSV = Intent.GetStringExtra("SearchValue");
                this._drawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
            }
            else
            {
                this._drawerList = FindViewById<ListView>(Resource.Id.left_drawer);
                this._drawerList.Adapter = new IC_DrawerAdapter(this);

                ActionBar.SetDisplayHomeAsUpEnabled(true);
                ActionBar.SetHomeButtonEnabled(true);

                this._drawerToggle = new IC_ActionBarDrawerToggle(this, this._drawerLayout);
                this._drawerLayout.SetDrawerListener(_drawerToggle);
            }

            if (bundle != null)
            {
                // Restores the flag saved as "SeedSync" in OnSaveInstanceState; the default of
                // true applies only if the key is absent from a non-null bundle.
                this._settingsOpened = bundle.GetBoolean("SeedSync", true);
            }

            _btnSearch = FindViewById<Button>(Resource.Id.btn_search);
            _txtSearch = FindViewById<EditText>(Resource.Id.input_search);
            _txtSearch.KeyPress += _txtSearch_KeyPress;
            _assetResults = FindViewById<LinearLayout>(Resource.Id.layout_foundAssets);

            // Attach Event Handlers to Controls
            btn_Scan.Click -= btn_Scan_Click;
            btn_Scan.Click += btn_Scan_Click;
            _btnSearch.Click -= _btnSearch_Click;
            _btnSearch.Click += _btnSearch_Click;
            _txtSearch.TextChanged -= _txtSearch_TextChanged;
            _txtSearch.TextChanged += _txtSearch_TextChanged;

            // Added without a prior removal; OnCreate runs once per activity instance, so this
            // gives one subscription per instance.
            OnTagStoreUpdated += new TagStoreUpdated(act_assets_OnTagStoreUpdated);

            Log.d("Act Assets Bundle null Begin: ", DateTime.Now.ToString());
            // Reuses the filter from a retained instance when one exists; otherwise the screen
            // starts with a default filter and no search done.
            _savedStateInstance = LastNonConfigurationInstance as SaveStateWrapper;
            if (_savedStateInstance == null)
            {
                _searchFilter = new IC_SearchFilter(IC_SearchFilter.CreateFlag.USE_DEFAULTS);
                oneSearchCompleted = false;
            }
            else
            {
                _searchFilter = _savedStateInstance.Filter;
            }
            Log.d("Act Assets Bundle null End: ", DateTime.Now.ToString());

            // When the Bluetooth reader connects, its output power is set from the stored power
            // level.
            OnReaderConnected += new EventHandler(act_assets_OnReaderConnected);

            // add animation to viewAnimator
            Android.Views.Animations.Animation inRoll = Android.Views.Animations.AnimationUtils.LoadAnimation(this, Android.Resource.Animation.SlideInLeft);
            Android.Views.Animations.Animation outRight = Android.Views.Animations.AnimationUtils.LoadAnimation(this, Resource.Animation.outtop);
            this._viewAnimator.InAnimation = inRoll;
            this._viewAnimator.OutAnimation = outRight;

            // A barcode scan runs the Search button handler, so the search uses whatever text is
            // in the search box at that moment.
            OnBarcodeScanned += delegate (object sender, EventArgs e)
            {
                this._btnSearch_Click(sender, e);
            };
            Log.d("act_assets: end", DateTime.Now.ToString());
        }

        private void BarcodeScanner_OnScanComplete(object sender, ScanCompleteEventArgs e)
        {
            // Opens the same Bluetooth scan dialog as the Scan button.
            this.btn_Scan_Click(null, null);
        }

        /// <summary>
        /// Marks Enter as handled in the search box so the box does not process it; all other keys
        /// are passed on with Handled false.
        /// </summary>
        private void _txtSearch_KeyPress(object sender, View.KeyEventArgs e)
        {
            if (e.KeyCode == Keycode.Enter)
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
        }

        private void act_assets_OnReaderConnected(object sender, EventArgs e)
        {
            // Re-applies the reader's stored PowerLevel as its output power each time a connection
            // is made.
            int dbm = BluetoothReader.PowerLevel;
            BluetoothReader.setOutputPower(dbm);
        }

        /// <summary>
        /// Tag-store updates from the integrated reader are handed to chip handling on the UI
        /// thread, using the row's ChipID.
        /// </summary>
        private void act_assets_OnTagStoreUpdated(object sender, TagStoreUpdatedEventArgs e)
        {
            Log.d(act_assets.TAG, "Integrated BT Read: " + e.Row.ChipID);
            RunOnUiThread(() =>
                {
                    PerformActionOnScannedChipID(e.Row.ChipID);
                });
        }

        #endregion

        #region BluetoothActivity Overrides

        /// <summary>
        /// The BatchReaderEnabled setting picks which bulk screen is used; both receive the same
        /// "ActivityMode" and "ItemUID" extras from the callers.
        /// </summary>
        private Intent getBulkScannerIntent()
        {
            bool IsBatchModeEnabled = IC_Settings.BatchReaderEnabled;
            if (IsBatchModeEnabled)
            {
                return new Intent(this, typeof(act_batch_scanning));
            }
            return new Intent(this, typeof(act_bulk_input));
        }

        #region ClickEvents

        /// <summary>
        /// Each toolbar button opens the bulk screen with the current preselection as an int array
        /// and a mode string, using request code 12, so the default branch of OnActivityResult
        /// replaces the preselection with what the bulk screen returns.
        /// </summary>
        void btnSelect_Click(object sender, EventArgs e)
        {
            Intent myActivity = getBulkScannerIntent();
            if (PreSelectedItemUIDs != null)
            {
                myActivity.PutExtra("ItemUID", PreSelectedItemUIDs.ToArray());
            }
            myActivity.PutExtra("ActivityMode", "GENERAL_SELECTION");
            StartActivityForResult(myActivity, 12);
        }

        private void btn_Scan_Click(object sender, EventArgs e)
        {
            // A new dialog is created per click and only that dialog's completion event is
            // subscribed, which feeds the read EPC into chip handling.
            var popup = new PribeVio.AL.ScannerActivity.BluetoothScanDialog(this);
            popup.BlueToothScan_Complete += popup_BlueToothScan_Complete;
            popup.Show();
        }

        private void popup_BlueToothScan_Complete(object sender, PribeVio.AL.ScannerActivity.BluetoothScanDialog.BlueToothScanEventArgs e)
        {
            PerformActionOnScannedChipID(e.EPC);
        }

        void btnUti_Click(object sender, EventArgs e)
        {
            Intent myActivity = getBulkScannerIntent();
            if (PreSelectedItemUIDs != null)
            {
                myActivity.PutExtra("ItemUID", PreSelectedItemUIDs.ToArray());
            }
            myActivity.PutExtra("ActivityMode", "UTI");
            StartActivityForResult(myActivity, 12);
        }

        void btnScrap_Click(object sender, EventArgs e)
        {
            Intent myActivity = getBulkScannerIntent();
            if (PreSelectedItemUIDs != null)
            {
                myActivity.PutExtra("ItemUID", PreSelectedItemUIDs.ToArray());
            }
            myActivity.PutExtra("ActivityMode", "SCRAP");
            StartActivityForResult(myActivity, 12);
        }

        void btnMove_Click(object sender, EventArgs e)
        {
            Intent myActivity = getBulkScannerIntent();
            if (PreSelectedItemUIDs != null)
            {
                myActivity.PutExtra("ItemUID", PreSelectedItemUIDs.ToArray());
            }
            myActivity.PutExtra("ActivityMode", "MOVE");
            StartActivityForResult(myActivity, 12);
        }

        #endregion

        #endregion

        #region Search Methods

        protected override void OnStart()
        {
            base.OnStart();
        }

        private void _txtSearch_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
        }

        /// <summary>
        /// The same trimmed text goes into both AssetNumber and SerialNum with an AND clause, while
        /// other criteria already in the shared _searchFilter are kept. The search runs without
        /// being awaited.
        /// </summary>
        private void _btnSearch_Click(object sender, EventArgs e)
        {
            _searchFilter.AssetNumber = _txtSearch.Text.Trim();
            _searchFilter.SerialNum = _txtSearch.Text.Trim();
            _searchFilter.AssetSerialNumberClause = SqlSearchClauseType.AND;
            SearchAssets(_searchFilter);
        }

        /// <summary>
        /// Flow: hide the keyboard, fetch rows (guest: online by UID CSV; otherwise: local search
        /// with the filter), then show them. With no rows it may offer to widen the search, try an
        /// online CAS search by asset number, or report no results.
        /// </summary>
        public async Task SearchAssets(IC_SearchFilter searchFilter, bool useQuickSearch = false)
        {
            oneSearchCompleted = true;
            // hide the keyboard (First get any focus off the input field to conceal the curson)
            try
            {
                InputMethodManager inputManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                _txtSearch.ClearFocus();
                inputManager.HideSoftInputFromWindow(_txtSearch.WindowToken, HideSoftInputFlags.None);
            }
            catch (Exception)
            { }

            //first clear off the screen
            List<vw_BasicAsset> clientsItems = new List<vw_BasicAsset>();
            if (_activityMode == ActivityAccessModeIntentExtra_values.GUEST)
            {
                            #region Guest Search

                // Guest mode has no local path: without internet, clientsItems stays empty and the
                // no-results handling below runs.
                if (IsConnectedToInternet)
                {
                    myPageDialog = new MyProgressDialog(this, "Connecting...", "Getting data from online");
                    myPageDialog.Show();

                    var v_webManager = new MyClientsItemsViewWebManager(WebServiceToken);

                    List<vw_ClientsItems> clientItemFromWeb = new List<vw_ClientsItems>();

                    try
                    {
                        clientItemFromWeb = await v_webManager.SearchItemsByItemUidCsv(_itemUID_CSV);
                    }
                    catch (Exception e)
                    {
                        IC_Common_Android.NotifyUserOfException(e, this);
                    }

                    // A failed web call leaves the empty list assigned above; the null check also
                    // covers a call that returned null.
                    if (clientItemFromWeb == null)
                        clientItemFromWeb = new List<vw_ClientsItems>();

                    // Web rows are copied into vw_BasicAsset so the same AssetsAdaptor can display
                    // guest and full-access results.
                    clientsItems = clientItemFromWeb.Select(x =>
                        new vw_BasicAsset
                        {
                            AssetNumber = x.AssetNumber,
                            ParentItemUID = x.ParentItemUID,
                            CategoryDescription = x.CategoryDescription,
                            CategoryID = x.ItemSubCategoryUID,
                            CreatedDate = x.CreatedDate,
                            Description = x.Description,
                            ExpiryDate = x.ExpiryDate,
                            InServiceDate = x.InServiceDate,
                            ItemUID = x.ItemUID,
                            KitID = x.KitID,
                            LastCertDate = x.LastCertDate,
                            LastInspectionDate = x.LastInspectionDate,
                            LocationDescription = x.LocationDescription,
                            LocationID = x.LocationID,
                            OutOfServiceDate = x.OutOfServiceDate,
                            OwnerClientName = x.OwnerClientName,
                            OwnerClientUID = x.OwnerClientUID.Value,
                            SerialNum = x.SerialNum,
                            Status = x.Status
                        }).ToList();
                }
                            #endregion
            }
            else
            {
                            #region FullAccess Search

                // The progress dialog lists the active filter criteria one per line; the filter
                // summary under the results shows the same text with line breaks turned into
                // commas.
                string message = "Filtering Assets by:\n" + searchFilter.ToString();

                // display a loading dialog (and create the thread to get the data)
                myPageDialog = new MyProgressDialog(this, "Searching Assets", message);
                myPageDialog.Show();

                List<vw_BasicAsset> tempAssets = await new MyBasicAssetsViewManager().SearchItemsByFilter(searchFilter);
                clientsItems = tempAssets;

                oneSearchCompleted = true;

                RunOnUiThread(() =>
                    {
                        _txtFilterSettings.Text = searchFilter.ToString().Replace("\n", ", ");
                    });
                            #endregion
            }

            // update the list view to reflect results, or if no results, act accordingly
            if (clientsItems != null && clientsItems.Count > 0)
            {
                            #region Display Search Results
                // make the filter visible
                _txtFilterSettings.Visibility = ViewStates.Visible;

                RunOnUiThread(() =>
                    {
                        lv_foundAssets.Adapter = new AssetsAdaptor(this, clientsItems);
                        PreSelectedItemUIDsUpdated(null, null);
                        myPageDialog.Dismiss();
                    });

                // Exactly 500 rows triggers the warning, whose text says this is the maximum the
                // search returns.
                if (clientsItems.Count == 500)
                {
                    MyPribeVioDialog maxResults = new MyPribeVioDialog(this, "Your search returned the maximum number of Assets. Try refining your search with a filter.", true);
                    maxResults.Show();
                }
                                #endregion
            }
            else
            {
                myPageDialog.Dismiss();
                // The comparison filter keeps only AssetNumber and Status. If the real filter
                // differs (e.g. a category is also set), the setting is on and a number or serial
                // was entered, the user is offered a wider search and this method returns,
                // skipping the CAS fallback.
                IC_SearchFilter defaultSearchFilter = new IC_SearchFilter(searchFilter.AssetNumber, searchFilter.Status);
                if (!defaultSearchFilter.Equals(searchFilter) && IC_Settings.PromptToExpandSearch)
                {
                                    #region Expand search because of no results

                    if (!string.IsNullOrEmpty(searchFilter.AssetNumber) || !string.IsNullOrEmpty(searchFilter.SerialNum))
                    {
                        var alert = new MyPribeVioDialog(this, "Seach Complete...", "Your search did not return any results.\nWould you like to expand this search to the entire database?", false);
                        alert.OnUserConfirmationRecieved += expandSearchPrompt_OnUserConfirmationRecieved;
                        alert.Show();
                        return;
                    }
                    #endregion
                }

                // Online CAS search is the last resort for a full-access search with no rows, and
                // needs a CAS client, internet and a non-empty AssetNumber.
                if (await new MyClientSettingsManager().isCasClient() && IsConnectedToInternet && !String.IsNullOrEmpty(searchFilter.AssetNumber))
                {
                                #region Query CAS Model for results
                    myPageDialog = new MyProgressDialog(this, "Searching Assets", "Searching Online Group Assets");
                    myPageDialog.Show();

                    try
                    {
                        List<vw_BasicAsset> tempItems = await new MyItemWebManager(WebServiceToken).searchOnlineCasAssets(searchFilter.AssetNumber, IC_Config.LastLoggedClientUID, false);
                        clientsItems = tempItems;
                    }
                    catch (Exception e)
                    {
                        IC_Common_Android.NotifyUserOfException(e, this);
                    }
                    // A failed online call leaves clientsItems as the empty local result, so the
                    // no-results dialog is shown.
                    if (clientsItems != null && clientsItems.Count > 0)
                    {
                        RunOnUiThread(() =>
                        {
                            lv_foundAssets.Adapter = new AssetsAdaptor(this, clientsItems);
                            PreSelectedItemUIDsUpdated(null, null);
                        });
                    }
                    else
                    {
                        MyPribeVioDialog noResultsDialog = new MyPribeVioDialog(this, "Seach Complete...", "No assets found matching your search criteria", true);
                        noResultsDialog.Show();
                    }
                    myPageDialog.Dismiss();
                    #endregion
                }
                else {
                    MyPribeVioDialog alert = new MyPribeVioDialog(this, "Seach Complete...", "No assets found matching your search criteria", true);
                    alert.Show();
                }
            }
        }

        /// <summary>
        /// On OK, searches again with only the asset number and status of _searchFilter, dropping
        /// every other criterion.
        /// </summary>
        void expandSearchPrompt_OnUserConfirmationRecieved(object sender, MyPribeVioDialogEventArgs e)
        {
            if (e.UserResponse == UserConfirmationResult.OK)
            {
                var additionalSearchFilter = new IC_SearchFilter(_searchFilter.AssetNumber, _searchFilter.Status);
                SearchAssets(additionalSearchFilter);
            }
        }

        #endregion

        #region View Data

        // USER CLICKS ON A SEARCH RESULT
        private void view_Click(int itemUID)
        {
            // The flag is cleared and restored within the same call; on the auto-sync path
            // GetItemFromOnline returns before its download finishes, so the flag does not block
            // clicks during the download.
            if (_allowNewActivityStart)
            {
                _allowNewActivityStart = false;
                // IF AUTO SYNC
                if (IC_Settings.AutoSync && _activityMode == ActivityAccessModeIntentExtra_values.FULL_ACCESS/*AUTO SYNC ON*/)
                {
                    //...Listen for event so we know when download completes
                    GetItemDataAdhoc_Complete = new EventHandler(StartAssetOverviewActivity);
                    //...And if connected to network
                    if (IsConnectedToInternet)
                    {
                        GetItemFromOnline(itemUID);
                    }
                    else
                    {
                        // Offline with auto-sync, the overview opens at once on local data after
                        // the toast.
                        RunOnUiThread(() => Android.Widget.Toast.MakeText(Application.ApplicationContext, "Could not get most recent data. Please check your connection", ToastLength.Short).Show());
                        StartAssetOverviewActivity(null, null);
                    }
                }
                else
                {
                    // start asset overview.
                    Intent viewIntent = new Intent(this, typeof(act_asset_overview));
                    viewIntent.PutExtra("ItemUID", itemUID);
                    viewIntent.PutExtra("ClientUID", ClientUID);
                    viewIntent.PutExtra(act_assets._activityMode_intentKey, _activityMode);
                    StartActivityForResult(viewIntent, 8);
                }
                _allowNewActivityStart = true;
            }
        }

        /// <summary>
        /// Per-asset context menu. c is the host act_assets, cast back to it for access checks and
        /// for changing its preselection. Rows are added in the order Fill Form, Move, UTI, Scrap,
        /// Transfer, Edit, Select, Reorder, Unselect, Cancel, which differs from the eachView
        /// numbering.
        /// </summary>
        class LongClickDialog : Android.App.DialogFragment
        {
            int itemUID;
            Context c;
            public LongClickDialog(Context c, int itemUID)
            {
                this.itemUID = itemUID;
                this.c = c;
            }

            public override void OnDismiss(IDialogInterface dialog)
            {
                // The orientation is locked before the dialog is shown, so it is unlocked here on
                // every dismissal path.
                IC_Common_Android.UnlockScreenOrientation(c as Activity);
                base.OnDismiss(dialog);
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
            }
            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                var v = base.OnCreateDialog(savedInstanceState);
                // The title bar is removed so only the inflated option list shows.
                v.RequestWindowFeature((int)Android.Views.WindowFeatures.NoTitle);
                return v;
            }
            public override View OnCreateView(Android.Views.LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                MyItemManager im = new MyItemManager();
                Item item = im.GetBasicItemByItemUID(itemUID);

                bool IsAssetEditable = im.isEditable(itemUID);
                bool IsActiveCasAsset = im.isCasAsset(itemUID);

                View v = inflater.Inflate(Resource.Layout.assetlongclickcontext, null);
                LinearLayout linBase = v.FindViewById<LinearLayout>(Resource.Id.baseop);

                //create the children and links one by one to ensure that they are all sharing the same look.
                View eachView1 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView2 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView3 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView4 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView5 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView6 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView7 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView8 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView9 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);
                View eachView10 = inflater.Inflate(Resource.Layout.mp_menu_divider_item, null);

                // The Reorder row is hidden, though still added, unless the reorder module is on.
                if (!IC_HasModule.AllowReorders)
                {
                    eachView7.Visibility = ViewStates.Gone;
                }

                //initialize the button, make it respond to a click, and make it names what we want it to
                TextView btn_fill_val = eachView1.FindViewById<TextView>(Resource.Id.item);
                btn_fill_val.Text = "Fill Form";
                btn_fill_val.Click += new EventHandler(btn_fillform_Click);
                btn_fill_val.Enabled = ((c as act_assets).userMeetsAccessRequirements<act_fill_form>(""));

                TextView btn_uti_val = eachView2.FindViewById<TextView>(Resource.Id.item);
                btn_uti_val.Text = "Record UTI (Unable to Inspect)";
                btn_uti_val.Click += new EventHandler(btn_uti_Click);
                btn_uti_val.Enabled = ((c as act_assets).userMeetsAccessRequirements<act_fill_form>(""));

                TextView btn_scrap_val = eachView3.FindViewById<TextView>(Resource.Id.item);
                btn_scrap_val.Text = "Scrap";
                btn_scrap_val.Click += new EventHandler(btn_scrap_Click);
                btn_scrap_val.Enabled = ((c as act_assets).userMeetsAccessRequirements<act_fill_form>("SCRAP"));

                TextView btn_location_val = eachView4.FindViewById<TextView>(Resource.Id.item);
                btn_location_val.Text = "Move";
                btn_location_val.Click += new EventHandler(btn_location_Click);
                // Move, Transfer and Edit also need the asset to be editable and not an active CAS
                // asset, on top of the role check.
                btn_location_val.Enabled = ((c as act_assets).userMeetsAccessRequirements<act_change_owner>("MOVE")) && IsAssetEditable && !IsActiveCasAsset;

                TextView btn_owner_val = eachView5.FindViewById<TextView>(Resource.Id.item);
                btn_owner_val.Text = "Transfer";
                btn_owner_val.Click += new EventHandler(btn_owner_Click);
                btn_owner_val.Enabled = ((c as act_assets).userMeetsAccessRequirements<act_change_owner>("")) && IsAssetEditable && !IsActiveCasAsset;

                TextView btn_edit_val = eachView6.FindViewById<TextView>(Resource.Id.item);
                btn_edit_val.Text = "Edit Asset";
                btn_edit_val.Click += new EventHandler(btn_edit_Click);
                btn_edit_val.Enabled = ((c as act_assets).userMeetsAccessRequirements<act_change_owner>("")) && IsAssetEditable && !IsActiveCasAsset;

                TextView btn_cancel_val = eachView10.FindViewById<TextView>(Resource.Id.item);
                btn_cancel_val.Text = "Cancel";
                btn_cancel_val.Click += new EventHandler(btn_cancel_Click);

                TextView btn_select_val = eachView8.FindViewById<TextView>(Resource.Id.item);
                btn_select_val.Text = "Select";
                btn_select_val.Click += new EventHandler(btn_selectAsset_Click);
                // Select and Unselect are enabled only for non-CAS top-level items, the same rule
                // OnActivityResult applies when pruning child items from the preselection.
                btn_select_val.Enabled = !IsActiveCasAsset && item.ParentItemUID == null;

                TextView btn_unselect_val = eachView9.FindViewById<TextView>(Resource.Id.item);
                btn_unselect_val.Text = "Unselect";
                btn_unselect_val.Click += new EventHandler(btn_unselectAsset_Click);
                btn_unselect_val.Enabled = !IsActiveCasAsset && item.ParentItemUID == null;

                TextView btn_reorder_val = eachView7.FindViewById<TextView>(Resource.Id.item);
                btn_reorder_val.Text = "Reorder";
                btn_reorder_val.Click += new EventHandler(btn_reorder_Click);

                //add the buttons as children.
                linBase.AddView(eachView1);
                linBase.AddView(eachView4);
                linBase.AddView(eachView2);
                linBase.AddView(eachView3);
                linBase.AddView(eachView5);
                linBase.AddView(eachView6);
                linBase.AddView(eachView8);
                linBase.AddView(eachView7);
                linBase.AddView(eachView9);
                linBase.AddView(eachView10);

                return v;
            }

            void btn_reorder_Click(object sender, EventArgs e)
            {
                Dismiss();
                startReorder();
            }

            /// <summary>
            /// Loads the client contacts first, then shows the reorder dialog for this single item
            /// on the host's fragment manager.
            /// </summary>
            async void startReorder()
            {
                List<ClientsContact> contacts = await new MyClientsContactsManager().GetClientsContactsByClientUIDAsync();
                ReorderDialog dialog = new ReorderDialog(c as Activity, new List<int>() { this.itemUID }, contacts);
                this.Dismiss();
                dialog.Show((c as Activity).FragmentManager, act_assets.TAG);
            }

            /// <summary>
            /// Creates the list if needed and skips duplicates. Add does not go through the
            /// property setter, so the update event is raised directly, and the rows are redrawn to
            /// show the checkbox.
            /// </summary>
            void btn_selectAsset_Click(object sender, EventArgs e)
            {
                Dismiss();
                var parent = c as act_assets;

                if (parent.PreSelectedItemUIDs == null)
                    parent.PreSelectedItemUIDs = new List<int>();

                if (!parent.PreSelectedItemUIDs.Contains(itemUID))
                    parent.PreSelectedItemUIDs.Add(itemUID);

                parent.PreSelectedItemUIDsUpdated(this, null);
                parent.RunOnUiThread(() =>
                {
                    parent.lv_foundAssets.InvalidateViews();
                });
            }

            /// <summary>
            /// Removing an absent UID is skipped; the event and redraw run either way.
            /// </summary>
            void btn_unselectAsset_Click(object sender, EventArgs e)
            {
                Dismiss();
                var parent = c as act_assets;
                if (parent.PreSelectedItemUIDs != null && parent.PreSelectedItemUIDs.Contains(itemUID))
                    parent.PreSelectedItemUIDs.Remove(itemUID);

                parent.PreSelectedItemUIDsUpdated(this, null);
                parent.RunOnUiThread(() =>
                {
                    parent.lv_foundAssets.InvalidateViews();
                });
            }

            /// <summary>
            /// The fill-form screen takes an array of item UIDs even for one item; request code 3
            /// makes the host re-run its search on OK.
            /// </summary>
            void btn_fillform_Click(object sender, EventArgs e)
            {
                Dismiss();
                Intent repair = new Intent(c, typeof(act_fill_form));
                var arr = new int[] { itemUID };
                repair.PutExtra("ItemUID", arr);
                (c as Activity).StartActivityForResult(repair, 3);
            }

            /// <summary>
            /// Edit uses request code 2, the same as create, so OK re-runs the host's search.
            /// </summary>
            void btn_edit_Click(object sender, EventArgs e)
            {
                Dismiss();
                Intent editIntent = new Intent(c, typeof(act_asset_create_edit_v2));
                editIntent.PutExtra("ItemUID", itemUID);
                editIntent.PutExtra("ClientUID", (c as act_assets).ClientUID);
                (c as Activity).StartActivityForResult(editIntent, 2);
            }

            void btn_cancel_Click(object sender, EventArgs e)
            {
                Dismiss();
            }


            /// <summary>
            /// Transfer and Move both open act_change_owner with request code 9; Move adds
            /// TransferMode CHANGE_LOCATION, while Transfer passes no mode.
            /// </summary>
            void btn_owner_Click(object sender, EventArgs e)
            {
                Dismiss();
                Intent change = new Intent(c, typeof(act_change_owner));
                change.PutExtra("ItemUID", itemUID);
                (c as Activity).StartActivityForResult(change, 9);
            }

            void btn_location_Click(object sender, EventArgs e)
            {
                Dismiss();
                Intent location = new Intent(c, typeof(act_change_owner));
                location.PutExtra("TransferMode", (int)TransferMode.CHANGE_LOCATION);
                location.PutExtra("ItemUID", itemUID);
                (c as Activity).StartActivityForResult(location, 9);
            }

            /// <summary>
            /// Scrap and UTI are delegated to shared helpers with the host context and this item's
            /// UID; no result code comes back to the host here.
            /// </summary>
            void btn_scrap_Click(object sender, EventArgs e)
            {
                Dismiss();
                IC_Common_Android.PerformScrap(c, itemUID);
            }

            void btn_uti_Click(object sender, EventArgs e)
            {
                Dismiss();
                IC_Common_Android.PerformUTI(c, itemUID);
            }
        }

        /// <summary>
        /// Target of GetItemDataAdhoc_Complete after an on-demand download, so it opens the menu
        /// for _selectedItemUID, which the download may have replaced. The orientation lock is
        /// released in LongClickDialog.OnDismiss.
        /// </summary>
        public void ShowLongClickMenu(object sender, EventArgs e)
        {
            IC_Common_Android.LockScreenOrientation(this);
            new LongClickDialog(this, this._selectedItemUID).Show(FragmentManager, "options");
        }

        public void StartAssetOverviewActivity(object sender, EventArgs e)
        {
            // Opens the overview for _selectedItemUID with request code 8, passing the client and
            // access mode on.
            Intent scanIntent = new Intent(this, typeof(act_asset_overview));
            scanIntent.PutExtra("ItemUID", _selectedItemUID);
            scanIntent.PutExtra("ClientUID", ClientUID);
            scanIntent.PutExtra(act_assets._activityMode_intentKey, _activityMode);
            StartActivityForResult(scanIntent, 8);
        }

        /// <summary>
        /// Assigned with = by view_Click and the long-click handler, so one completion action is
        /// set at a time; the empty delegate means raising it never hits null.
        /// </summary>
        private event EventHandler GetItemDataAdhoc_Complete = delegate { };

        /// <summary>
        /// Shows a progress dialog, follows upload progress from the shared sync manager, downloads
        /// the item on a background thread, then unsubscribes, raises GetItemDataAdhoc_Complete and
        /// dismisses the dialog.
        /// </summary>
        private async void GetItemFromOnline(int itemUID)
        {
            bool pdReplaced = false;
            ProgressDialog myPageDialog = new GeneralProgressDialog(this);
            myPageDialog.SetCancelable(false);
            RunOnUiThread(() => myPageDialog.Show());

            EventHandler<SyncManager.FileUploadProgressUpdateEventArgs> uploadProgressUpdated = (sender, e) =>
            {
                RunOnUiThread(() =>
                {
                    // The first progress update swaps the generic dialog for a determinate
                    // "Auto-syncing" one; e.g. a first update at 40 shows the new dialog at 40.
                    // Reaching 100 dismisses the current dialog.
                    if (e.StreamPercent == 100)
                    {
                        myPageDialog.Dismiss();
                    }
                    if (!pdReplaced)
                    {
                        myPageDialog.Dismiss();
                        myPageDialog = new MyProgressDialog(this);
                        myPageDialog.Indeterminate = false;
                        myPageDialog.SetMessage("Updating online records");
                        myPageDialog.SetTitle("Auto-syncing");
                        myPageDialog.Show();
                        pdReplaced = true;
                    }
                    myPageDialog.Progress = e.StreamPercent;
                });
            };
            PribeVio.AL.IC_Common_Android.MySyncManager.FileUploadProgressUpdated += uploadProgressUpdated;
            Thread t = new Thread(async () =>
            {
                // Set before the download so the original UID remains if
                // DownloadCompleteItemOnDemand throws; on success it becomes the UID the download
                // returns. LastSync_ItemData.Value throws if it has no value, which the catch logs
                // like any other failure.
                this._selectedItemUID = itemUID;
                try
                {
                    this._selectedItemUID = await new MyItemWebManager(WebServiceToken).DownloadCompleteItemOnDemand(itemUID, IC_Config.LastSync_ItemData.Value, new FileContract());
                }
                catch (Exception ex)
                {
                    Log.e(TAG, "Getting latest on item " + itemUID.ToString(), ex);
                }

                // The handler is removed before the completion event, so progress from later syncs
                // does not reach this dialog.
                PribeVio.AL.IC_Common_Android.MySyncManager.FileUploadProgressUpdated -= uploadProgressUpdated;
                GetItemDataAdhoc_Complete(null, null);
                // And want to dismiss progress dialog when done
                RunOnUiThread(() => myPageDialog.Dismiss());
            });
            t.Start();
        }

        #endregion

        #region Get Purchase Order Method

        void checkBox_CheckedChange(int index, bool state)
        {

        }

        #endregion

        /// <summary>
        /// True while the child-removal banner is shown by the view animator.
        /// </summary>
        private bool viewAnimatorAdvanced = false;
        /// <summary>
        /// Both length and interval are 3000 ms, so this timer's useful effect is OnFinish, 3
        /// seconds after start, clearing the host's _backPressed flag.
        /// </summary>
        class BackPressed_CountDown : Android.OS.CountDownTimer
        {
            static readonly long _interval = 3000;
            static readonly long _length = 3000;
            private Activity _activity;
            public BackPressed_CountDown(Activity a)
                : base(_length, _interval)
            {
                this._activity = a;
            }

            public override void OnTick(long millisUntilFinished)
            {
            }

            public override void OnFinish()
            {
                (_activity as act_assets)._backPressed = false;
            }
        }

        /// <summary>
        /// Row adapter for search results. The date and long-location settings and the "now" and
        /// "soon" dates are taken once at construction, so colours are computed against the moment
        /// the results were bound.
        /// </summary>
        class AssetsAdaptor : BaseAdapter<vw_BasicAsset>
        {
            List<vw_BasicAsset> _assets;
            act_assets _a;
            bool _showDates;
            DateTime _now, _soon;
            bool _longLocations;
            public AssetsAdaptor(PribeVioActivity a, List<vw_BasicAsset> list)
            {
                this._assets = list;
                this._a = a as act_assets;
                _showDates = IC_Settings.ShowDatesInSearchResults;
                _now = DateTime.Now;
                // Due dates before _soon (now plus 28 days) are coloured yellow, and those before
                // now red.
                _soon = _now.AddDays(28);
                _longLocations = IC_Settings.UseLongLocationNames;
            }

            public override vw_BasicAsset this[int position]
            {
                get { return _assets[position]; }
            }

            /// <summary>
            /// The row position doubles as the item id.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }

            public override int Count
            {
                get { return _assets.Count; }
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                vw_BasicAsset asset = _assets[position];
                // A new row is inflated on every call and convertView is not reused, so the
                // listeners added below are attached to a fresh view each time.
                View view = (_a as Activity).LayoutInflater.Inflate(Resource.Layout.list_assets, null);

                //if they have not had a cert or lastinspection within the design appointed time, do not highlight green
                if ((asset.LastCertDate.HasValue && asset.LastCertDate > DateTime.Now.AddDays(-IC_Settings.NumberDaysForGreenInsp)) || (asset.LastInspectionDate.HasValue && asset.LastInspectionDate > DateTime.Now.AddDays(-IC_Settings.NumberDaysForGreenInsp)))
                {
                    if (asset.LastInspectionDate.HasValue && (!asset.LastCertDate.HasValue || asset.LastInspectionDate > asset.LastCertDate) && asset.InspectionStatus == "UTI" && IC_Settings.HighlightRecentlyInspected)
                    {
                        view.FindViewById<TextView>(Resource.Id.ImageUTIOverlay).Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        //Dark Green Inspections
                        if (IC_Settings.HighlightRecentlyInspected)
                            view.FindViewById<LinearLayout>(Resource.Id.baseAssetLayout).SetBackgroundColor(PribeVioActivity.HIGHLIGHT);
                    }
                }
                view.FindViewById<TextView>(Resource.Id.col_id).Text = asset.AssetNumber;
                view.FindViewById<TextView>(Resource.Id.col_TeamName).Text = asset.CategoryDescription ?? string.Empty;
                view.FindViewById<TextView>(Resource.Id.col_Description).Text = asset.Description;
                // Location uses the long description when UseLongLocationNames was on at
                // construction.
                view.FindViewById<TextView>(Resource.Id.col_Location).Text = _longLocations ? asset.LocationLongDescription : asset.LocationDescription;
                view.FindViewById<TextView>(Resource.Id.col_Owner).Text = asset.OwnerClientName;

                // this is for checking the box when it's in the preselectedItemUIDs list
                CheckBox cb = view.FindViewById<CheckBox>(Resource.Id.checkBox);
                ImageView im = view.FindViewById<ImageView>(Resource.Id.imageView);
                bool hasChildren = asset.HasChildren;
                // Zero is treated like no parent. A parent that is itself a child gets arrow_down,
                // a top-level parent arrow_down_large and a leaf child arrow_up; other rows keep
                // the layout's default image visibility.
                bool isChild = asset.ParentItemUID != null && asset.ParentItemUID != default(int);

                if (hasChildren && isChild)
                {
                    im.Visibility = ViewStates.Visible;
                    im.SetImageResource(Resource.Drawable.arrow_down);
                }
                else if (hasChildren)
                {
                    im.Visibility = ViewStates.Visible;
                    im.SetImageResource(Resource.Drawable.arrow_down_large);
                }
                else if (isChild)
                {
                    im.Visibility = ViewStates.Visible;
                    im.SetImageResource(Resource.Drawable.arrow_up);
                }

                if (_showDates)
                {
                    // With both due dates missing, the date row stays as the layout defines it.
                    if (asset.NextCertDate == null && asset.NextInspectionDate == null)
                        ;
                    //do not add the dates or linear layout

                    else
                    {
                        view.FindViewById<TableRow>(Resource.Id.linearShowDatesInSearchResults).Visibility = ViewStates.Visible;
                        //columns to put the dates in and if they are green yellow or red inspections or certs 
                        TextView date = view.FindViewById<TextView>(Resource.Id.date);
                        TextView nextInspectionDue = view.FindViewById<TextView>(Resource.Id.next_inspection_due);
                        // Colours by due date: earlier than now is red with white text, within 28
                        // days yellow, later green with white text; e.g. a cert due yesterday is
                        // red, due in 10 days yellow, due in 40 days green.
                        if (asset.NextCertDate != null)
                        {
                            date.Text = asset.NextCertDate.Value.ToString("yyyy-MM-dd");
                            if (asset.NextCertDate < _now)
                            {
                                date.SetBackgroundColor(PribeVioActivity.DARK_RED);
                                date.SetTextColor(Color.White);
                            }
                            else if (asset.NextCertDate < _soon)
                            {
                                date.SetBackgroundColor(PribeVioActivity.YELLOW);
                            }
                            else
                            {
                                date.SetBackgroundColor(PribeVioActivity.DARK_GREEN);
                                date.SetTextColor(Color.White);
                            }
                        }
                        else
                            date.Text = string.Empty;

                        if (asset.NextInspectionDate != null)
                        {
                            nextInspectionDue.Text = asset.NextInspectionDate.Value.ToString("yyyy-MM-dd");
                            if (asset.NextInspectionDate < _now)
                            {
                                nextInspectionDue.SetBackgroundColor(PribeVioActivity.DARK_RED);
                                nextInspectionDue.SetTextColor(Color.White);
                            }
                            else if (asset.NextInspectionDate < _soon)
                            {
                                nextInspectionDue.SetBackgroundColor(PribeVioActivity.YELLOW);
                            }
                            else
                            {
                                nextInspectionDue.SetBackgroundColor(PribeVioActivity.DARK_GREEN);
                                nextInspectionDue.SetTextColor(Color.White);
                            }
                        }
                        else
                            nextInspectionDue.Text = string.Empty;
                    }
                }

                #region Add Listeners
                // A click records the row's item as selected before view_Click, since the overview
                // launch reads _selectedItemUID.
                view.Click += delegate
                {
                    _a._selectedItemUID = asset.ItemUID;
                    _a.view_Click(asset.ItemUID);
                };

                // The checkbox is shown and checked only for preselected items.
                if (_a.PreSelectedItemUIDs != null && _a.PreSelectedItemUIDs.Contains(asset.ItemUID))
                {
                    cb.Visibility = ViewStates.Visible;
                    cb.Checked = true;
                }

                // Long-click is offered only in FULL_ACCESS mode. When online and OnDemandItemData
                // is on, the item is downloaded first and ShowLongClickMenu opens after
                // completion; otherwise the orientation is locked and the menu opens at once.
                if (_a._activityMode == ActivityAccessModeIntentExtra_values.FULL_ACCESS)
                {
                    view.LongClick += delegate
                    {
                        //if they are signed in and IC_settings is one then begin else lock the screen orientation and begin the screen not locked-
                        if (_a.IsConnectedToInternet && IC_Settings.OnDemandItemData)
                        {
                            _a._selectedItemUID = asset.ItemUID;
                            _a.GetItemDataAdhoc_Complete = _a.ShowLongClickMenu;
                            _a.GetItemFromOnline(asset.ItemUID);
                        }
                        else
                        {
                            _a.LockScreenOrientation();
                            new LongClickDialog(_a, asset.ItemUID).Show((_a as Activity).FragmentManager, "options");
                        }
                    };
                }
                #endregion

                return view;
            }
        }

        // Container class for storing assets and a 'Checked' status
        private struct AssetListItem
        {
            /// <summary>
            /// Pairs a client item with a checked flag; SaveStateWrapper.CurrentItems is declared
            /// as an array of these.
            /// </summary>
            public vw_ClientsItems Asset;
            public bool Checked;
        }
    }
}
