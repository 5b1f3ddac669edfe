/*
 * Edits an asset search filter and hands it back to the activity that started this screen. The
 * launching intent supplies the filter as XML plus a client UID. OnCreate labels and wires every
 * control, then LoadSpinnersAndExistingFilter fills the owner list, category tree and status list
 * before LoadFilterSettings copies the filter's values into the controls. Most handlers write each
 * change straight into _newSearchFilter; the last-work date range stays in two fields until Search
 * decides whether it means inspection or certification dates. Search serializes the filter back to
 * XML as the activity result, and Cancel returns Canceled with no data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using Core.BL.Authentication;
using static PribeVio.AL.IC_Common_Android;
using Core.BL;
using static Core.BL.Authentication.EmployeeRoles;

namespace PribeVio.Screens
{
   /// <summary>
   /// Hidden soft input keeps the keyboard closed when the screen opens, even though the first
   /// controls are text fields.
   /// </summary>
   [Activity(Label = "Asset Filter", WindowSoftInputMode = SoftInput.StateHidden)]
   public class act_filter  : PribeVioActivity
   {
        /// <summary>
        /// Fully qualified activity name, usable by callers that address the screen by string.
        /// </summary>
        public const string Name = "PribeVio.Screens.act_filter";
        /// <summary>
        /// Log tag passed to Log.e when opening the category picker fails.
        /// </summary>
        private const string TAG = "act_filter";

        /// <summary>
        /// Client whose customers fill the owner list; FillMasterClientArray puts this client
        /// first.
        /// </summary>
        int _clientUID;
        /// <summary>
        /// Filter deserialized from the "SearchFilter" intent extra; stays unassigned when the
        /// extra is absent.
        /// </summary>
        PribeVio.AL.IC_SearchFilter _originalSearchFilter;
        /// <summary>
        /// Filter that every handler edits and that Search serializes into the result intent; Reset
        /// replaces it with a default filter.
        /// </summary>
        PribeVio.AL.IC_SearchFilter _newSearchFilter;
        /// <summary>
        /// Rebuilt by LoadLocationsTreeView each time an owner is chosen, so it is bound to that
        /// owner's locations.
        /// </summary>
        IC_TreeView _locationTreeView;
        /// <summary>
        /// Built once by LoadCategoriesTreeView; used when the category cross-compatibility module
        /// is off.
        /// </summary>
        IC_TreeView _categoryTreeView;
        /// <summary>
        /// Index 0 is the current client and the rest are sync-selected customers; the owner
        /// spinner shows them one row below their array index.
        /// </summary>
        Client[] _masterClientArray;
        /// <summary>
        /// Active categories, searched by LoadFilterSettings to find the category to preselect in
        /// the tree.
        /// </summary>
        Category[] _masterCategoryArray;
        Location[] _masterLocationArray;
        /// <summary>
        /// Kit spinner position i maps to index i - 1 here, because position 0 means no kit.
        /// </summary>
        Kit[] _masterKitArray;
        /// <summary>
        /// Last-work range start; the same field serves the inspection and certification ranges,
        /// and Search copies it into one of them depending on the radio button.
        /// </summary>
        DateTime? _completedwork_from;
        /// <summary>
        /// Last-work range end, paired with _completedwork_from and handled the same way at Search.
        /// </summary>
        DateTime? _completedwork_to;
        /// <summary>
        /// Copied from the kits module flag in OnCreate; decides whether the kit controls are shown
        /// and filled.
        /// </summary>
        bool _showKits;
        /// <summary>
        /// Holds the most recently opened picker; each date button creates a fresh one.
        /// </summary>
        IC_DateTimePicker _dateTimePicker;
        /// <summary>
        /// Default location settings for the logged-in employee, read once in OnCreate.
        /// </summary>
        Tuple<int, bool> _defaultLocationSettings;
        /// <summary>
        /// Set only at the end of LoadFilterSettings, so the owner spinner's first selection event
        /// during loading does not wipe a restored owner and location.
        /// </summary>
        bool      _loadComplete;

        public Action<IC_SearchFilter>   FilterChanged;

        protected override Roles MinimumEmployeeRoleToAccess { get => Roles.Technician; }

        /// <summary>
        /// While true, OnCreate hides the work-order label and box; Search still reads the hidden
        /// box's text into the filter.
        /// </summary>
        const bool HIDE_WORK_ORDER_ID = true;
        const int SPINNER_LAYOUT = Android.Resource.Layout.SimpleSpinnerItem;
        const int SPINNER_DROPDOWN_LAYOUT = Android.Resource.Layout.SimpleSpinnerDropDownItem;

        /// <summary>
        /// These properties call FindViewById on every access rather than caching the view, so each
        /// use looks the control up again.
        /// </summary>
        private IC_EditText _txtAssetNumber => FindViewById<IC_EditText>(Resource.Id.txt_assetNumber);
        private IC_EditText _txtSerialNum => FindViewById<IC_EditText>(Resource.Id.txt_serialNum);
        private IC_EditText _txtDescription => FindViewById<IC_EditText>(Resource.Id.txt_description);
        private IC_EditText _txtChipID => FindViewById<IC_EditText>(Resource.Id.txt_chipid);
        private TextView _txtCategory => FindViewById<TextView>(Resource.Id.txt_category);

        private Button _btnCategory => FindViewById<Button>(Resource.Id.btn_category);
        private Button _btnLocation => FindViewById<Button>(Resource.Id.btn_location);
        private Button _btnCreatedDateFrom => FindViewById<Button>(Resource.Id.btn_creationdatefrom);
        private Button _btnCreatedDateTo => FindViewById<Button>(Resource.Id.btn_creationdateto);
        private Button _btnLastFormDateFrom => FindViewById<Button>(Resource.Id.btn_completedworkfrom);
        private Button _btnLastFormDateTo => FindViewById<Button>(Resource.Id.btn_completedworkto);
        private Button _btnInServiceDateFrom => FindViewById<Button>(Resource.Id.btn_inservicefrom);
        private Button _btnInServiceDateTo => FindViewById<Button>(Resource.Id.btn_inserviceto);
        private Button _btnOutOfServiceDateFrom => FindViewById<Button>(Resource.Id.btn_outofservicefrom);
        private Button _btnOutOfServiceDateTo => FindViewById<Button>(Resource.Id.btn_outofserviceto);

        private CheckBox _chbxIncludeSubCategories => FindViewById<CheckBox>(Resource.Id.chbx_includesubcategories);
        private CheckBox _chbxInclueSubLocations => FindViewById<CheckBox>(Resource.Id.chbx_includesublocations);
        private CheckBox _chbxInclueSubKits => FindViewById<CheckBox>(Resource.Id.chbx_includesubkits);
        private RadioButton _rdoInsp  => FindViewById<RadioButton>(Resource.Id.rd_inspection);
        private RadioButton _rdoCert => FindViewById<RadioButton>(Resource.Id.rd_certification);

        private Spinner _spnOwner => FindViewById<Spinner>(Resource.Id.spinner_owner);
        private Spinner _spnKit => FindViewById<Spinner>(Resource.Id.spinner_kit);
        private Spinner _spnStatus => FindViewById<Spinner>(Resource.Id.spinner_status);

        private Button _btnCancel => FindViewById<Button>(Resource.Id.btn_cancel);
        private Button _btnClear => FindViewById<Button>(Resource.Id.btn_clear);
        private Button _btnSave => FindViewById<Button>(Resource.Id.btn_save);

        //----------------------------------------------------------------------------------------------------------------

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Inflates the shared action bar menu before the base class finishes building the
            // options menu.
            MenuInflater.Inflate(Resource.Menu.action_bar, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        //----------------------------------------------------------------------------------------------------------------

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Android.App.Result resultCode, Intent data)
        {
            // Request code 14 is the one _btnCategory_OnClick passes to StartActivityForResult for
            // the category selection screen; any other request, a cancel or a missing intent falls
            // through to the base class.
            if ((requestCode == 14) && (resultCode == Android.App.Result.Ok) && (data != null))
            {
                // The two extras are applied separately, so a result carrying only IDs keeps the
                // previous description, and the reverse.
                if (data.GetIntArrayExtra("CategoryID") != null)
                {
                    _newSearchFilter.CategoryIDs = data.GetIntArrayExtra("CategoryID").ToList<int>();
                }
                if (data.GetStringArrayExtra("CategoryDescription") != null)
                {
                    // Descriptions are stored comma-joined, e.g. ["Pumps","Valves"] becomes
                    // "Pumps,Valves", and _btnCategory_OnClick splits on commas to send them back,
                    // so a description that itself contains a comma returns as two entries.
                    _newSearchFilter.CategoryDescription = string.Join(",", data.GetStringArrayExtra("CategoryDescription"));
                }

                // The category label shows a "Category" heading with the chosen descriptions on
                // the line below.
                string txtCategory = string.Format("{0}\n{1}", "Category", _newSearchFilter.CategoryDescription);
                _txtCategory.Text = txtCategory;
            }
            
            base.OnActivityResult(requestCode, resultCode, data);
        }

        //----------------------------------------------------------------------------------------------------------------

        protected override void OnCreate(Bundle bundle)
       {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.act_filter);

            // After a restart the client UID comes from the saved state; on a fresh start it comes
            // from the intent, with 0 when the extra is missing.
            if (bundle != null)
            {
                _clientUID = bundle.GetInt(SavedInstanceVariables.ClientUID);
            }
            else
            {
                _clientUID = Intent.GetIntExtra(SavedInstanceVariables.ClientUID, 0);
            }

            // Kit support comes from the installed modules, not from the incoming filter.
            _showKits = IC_HasModule.Kits;
            _defaultLocationSettings = new MyEmployeesManager().GetEmployeeDefaultLocation(IC_Common_Android.CurrentLoggedInUserID);

            //---- ASSET FILTERING/SEARCH ---
            FindViewById<TextView>(Resource.Id.label_assetNumber).Text = "Asset Number";
            FindViewById<TextView>(Resource.Id.label_chipid).Text = "ChipID";
            FindViewById<TextView>(Resource.Id.label_serialNum).Text = "Serial Number";
            FindViewById<TextView>(Resource.Id.label_description).Text = "Description";
            FindViewById<TextView>(Resource.Id.label_workOrderID).Text = "Work Order ID";
            FindViewById<TextView>(Resource.Id.label_owner).Text = "Owned By";
            _txtCategory.Text = "Category";
            FindViewById<TextView>(Resource.Id.chbx_includesubcategoriesLabel).Text = "Include Sub-Categories";
            FindViewById<TextView>(Resource.Id.label_location).Text = "Location";
            FindViewById<TextView>(Resource.Id.chbx_includesublocationsLabel).Text = "Include Sub-Locations";
            FindViewById<TextView>(Resource.Id.label_status).Text = "Status";
            FindViewById<TextView>(Resource.Id.label_creationdate).Text = "Creation Date";
            FindViewById<TextView>(Resource.Id.label_completedwork).Text = "Last Cert/Insp Date";
            FindViewById<TextView>(Resource.Id.label_outofservice).Text = "Out-Of-Service Date";
            FindViewById<TextView>(Resource.Id.label_inservice).Text = "In-Service Date";

            //Hide workOrderID from search UI
            if (HIDE_WORK_ORDER_ID == true)
            {
                TextView lblWorkOrderID = FindViewById<TextView>(Resource.Id.label_workOrderID);
                EditText txtWorkOrderID = FindViewById<EditText>(Resource.Id.wId_workOrderID);

                lblWorkOrderID.Visibility = ViewStates.Gone;
                txtWorkOrderID.Visibility = ViewStates.Gone;
            }

            // With kits enabled, only the sub-kit checkbox gets a handler here; with kits disabled
            // every kit control is hidden so the layout collapses around them.
            if (_showKits)
            {
                TextView lblKits = FindViewById<TextView>(Resource.Id.lbl_kits);
                lblKits.Text = "Kit";
                TextView lblSubKits = FindViewById<TextView>(Resource.Id.chbx_includesubkitssLabel);
                lblSubKits.Text = "Include Sub-Kits";

                _chbxInclueSubKits.CheckedChange += chbx_includeSubKits_CheckedChange;
            }
            else
            {
                TextView lblKits = FindViewById<TextView>(Resource.Id.lbl_kits);
                lblKits.Visibility = ViewStates.Gone;
                TextView lblSubKits = FindViewById<TextView>(Resource.Id.chbx_includesubkitssLabel);
                lblSubKits.Visibility = ViewStates.Gone;
                CheckBox chbxSubKits = FindViewById<CheckBox>(Resource.Id.chbx_includesubkits);
                chbxSubKits.Visibility = ViewStates.Gone;
                Spinner spnKits = FindViewById<Spinner>(Resource.Id.spinner_kit);
                spnKits.Visibility = ViewStates.Gone;
            }


            // These handlers copy the checkbox state into the filter; LoadFilterSettings later
            // sets Checked, which fires them with the value already in the filter.
            _chbxIncludeSubCategories.CheckedChange += chbx_includeSubCategories_CheckedChange;
            _chbxInclueSubLocations.CheckedChange += chbx_includeSubLocations_CheckedChange;

            //Category dropdown
            _btnCategory.Text = "Select Category";
            // Long-pressing a selection button clears that selection, while a normal press opens
            // the picker.
            _btnCategory.LongClick += _btnCategory_LongClick;
            _btnCategory.Click += _btnCategory_OnClick;

            //Location dropdown
            _btnLocation.Text = "Select Location";
            _btnLocation.LongClick += _btnLocation_LongClick;
            _btnLocation.Click += _btnLocation_Click;

            //CreationDate Range dropdowns
            _btnCreatedDateFrom.Text = "----";
            _btnCreatedDateFrom.Click += btn_creationdatefrom_Click;

            _btnCreatedDateTo.Text = "----";
            _btnCreatedDateTo.Click += btn_creationdateto_Click;

            //LastSeen Range dropdowns
            _btnLastFormDateFrom.Text = "----";
            _btnLastFormDateFrom.Click += btn_completedworkfrom_Click;

            _btnLastFormDateTo.Text = "----";
            _btnLastFormDateTo.Click += btn_completedworkto_Click;

            //OutOfService Range dropdowns
            _btnOutOfServiceDateFrom.Text = "----";
            _btnOutOfServiceDateFrom.Click += btn_outofservicefrom_Click;

            _btnOutOfServiceDateTo.Text = "----";
            _btnOutOfServiceDateTo.Click += btn_outofserviceto_Click;

            //InService Range dropdowns
            _btnInServiceDateFrom.Text = "----";
            _btnInServiceDateFrom.Click += btn_inservicefrom_Click;

            _btnInServiceDateTo.Text = "----";
            _btnInServiceDateTo.Click += btn_inserviceto_Click;

            // The Save button acts as Search and returns the filter; Reset restores defaults
            // without leaving the screen.
            _btnSave.Text = "Search";
            _btnSave.Click += btn_save_Click;

            _btnClear.Text = "Reset";
            _btnClear.Click += btn_clear_Click;

            _btnCancel.Text = "Cancel";
            _btnCancel.Click += btn_cancel_Click;

            //Get search filter object here
            string filterXml = Intent.GetStringExtra("SearchFilter") ?? null;

            if (filterXml != null)
            {
                // The filter travels between screens as XML and is rebuilt here with the shared
                // XML helper.
                _originalSearchFilter = getObjectFromXml<IC_SearchFilter>(filterXml);
            }

            _newSearchFilter = _originalSearchFilter;
            _clientUID = Intent.GetIntExtra(SavedInstanceVariables.ClientUID, 0);

            // Runs asynchronously after OnCreate returns, so controls are wired before the lists
            // and the existing filter are loaded into them.
            LoadSpinnersAndExistingFilter();
        }

        /// <summary>
        /// Clears the category choice: the button returns to its prompt and CategoryIDs becomes
        /// null, which LoadFilterSettings treats as no category.
        /// </summary>
        private void _btnCategory_LongClick(object sender, View.LongClickEventArgs e)
        {
            Button btnCategory = FindViewById<Button>(Resource.Id.btn_category);
            btnCategory.Text = "Select Category";
            _newSearchFilter.CategoryIDs = null;
        }

        
        /// <summary>
        /// Clears the location choice; the owner stays selected, so the location button stays
        /// usable.
        /// </summary>
        private void _btnLocation_LongClick(object sender, View.LongClickEventArgs e)
        {
            Button btnLocation = FindViewById<Button>(Resource.Id.btn_location);
            btnLocation.Text = "Select Location";
            _newSearchFilter.LocationID = null;
        }
        

        /// <summary>
        /// Disabled until _locationTreeView_TreeView_Closed re-enables it, so repeated taps cannot
        /// open the tree twice.
        /// </summary>
        private void _btnLocation_Click(object sender, EventArgs e)
        {
            Button btnLocation = FindViewById<Button>(Resource.Id.btn_location);
            btnLocation.Enabled = false;
            // Only a real location ID is preselected; null and 0 both mean no location.
            if ( (_newSearchFilter.LocationID != null) && (_newSearchFilter.LocationID != 0) )
            {
                _locationTreeView.PreselectedID = _newSearchFilter.LocationID.Value;
            }
            _locationTreeView.ShowTreeView(PribeVio.AL.IC_TreeView.TreeContent.LOCATIONS, this, false);

        }

        /// <summary>
        /// Reads the checkbox again by ID rather than using the event args; the result is the same
        /// state.
        /// </summary>
        private void chbx_includeSubCategories_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var chbx = FindViewById<CheckBox>(Resource.Id.chbx_includesubcategories);
            _newSearchFilter.IncludeSubCategories = chbx.Checked;
        }

        private void chbx_includeSubLocations_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var chbx = FindViewById<CheckBox>(Resource.Id.chbx_includesublocations);
            _newSearchFilter.IncludeSubLocations = chbx.Checked;
        }

        private void chbx_includeSubKits_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            var chbx = FindViewById<CheckBox>(Resource.Id.chbx_includesubkits);
            _newSearchFilter.IncludeSubKits = chbx.Checked;
        }

        /// <summary>
        /// Clears the in-service end date and resets its button to the placeholder.
        /// </summary>
        private void btn_inserviceto_LongClick(object sender, View.LongClickEventArgs e)
        {
            Button button = FindViewById<Button>(Resource.Id.btn_inserviceto);
            button.Text = "----";
            _newSearchFilter.InServiceDateTo = null;
        }

        /// <summary>
        /// Seeds the picker with the current in-service end date in yyyy-MM-dd form, or an empty
        /// string when none is set.
        /// </summary>
        private void btn_inserviceto_Click(object sender, EventArgs e)
        {
            string dateString = string.Empty;
            if (_newSearchFilter.InServiceDateTo != null)
            {
                dateString = _newSearchFilter.InServiceDateTo.Value.ToString("yyyy-MM-dd");
            }

            // The resource ID tells _dateTimePicker_OnDateTimeSet which button and filter field
            // the chosen date belongs to.
            _dateTimePicker = new IC_DateTimePicker(this, PickerDialogResources.INSERVICE_TO, dateString, false);

            // Removing before adding keeps exactly one subscription of the shared handler on this
            // picker.
            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;

            _dateTimePicker.Show();
        }

        /// <summary>
        /// Shared result handler for all eight date pickers: e.ResourceID picks the field and
        /// button, a real date is stored and shown as yyyy-MM-dd, and DateTime.MinValue means the
        /// date was cleared, so the field becomes null and the button shows "----". A cancelled
        /// picker changes nothing.
        /// </summary>
        private void _dateTimePicker_OnDateTimeSet(object sender, IC_DateTimePicker.DateTimeSetEventArgs e)
        {
            if (!e.Cancelled)
            {
                switch (e.ResourceID)
                {
                    // The last-work dates go into _completedwork_from and _completedwork_to rather
                    // than the filter, because Search decides at the end whether they are
                    // inspection or certification dates.
                    case PickerDialogResources.COMPLETEDOPS_FROM:
                        DateTime _nodate = DateTime.MinValue;
                        if (e.Date != _nodate)
                        {
                            _completedwork_from = e.Date;

                            // Button text is set through RunOnUiThread so the update reaches the
                            // view on the UI thread whichever thread raised the event.
                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_completedworkfrom);
                                btn.Text = e.Date.ToString("yyyy-MM-dd");
                            });
                        }
                        else
                        {
                            _completedwork_from = null;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_completedworkfrom);
                                btn.Text = "----";
                            });
                        }
                        break;

                    case PickerDialogResources.COMPLETEDOPS_TO:
                        // _nodate was declared in the first case and is reused here, since all
                        // switch cases share one scope.
                        _nodate = DateTime.MinValue;
                        if (e.Date != _nodate)
                        {
                            _completedwork_to = e.Date;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_completedworkto);
                                btn.Text = e.Date.ToString("yyyy-MM-dd");
                            });
                        }
                        else
                        {
                            _completedwork_to = null;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_completedworkto);
                                btn.Text = "----";
                            });
                        }
                        break;

                    // The remaining cases write straight into the filter's creation, in-service
                    // and out-of-service ranges.
                    case PickerDialogResources.CREATED_FROM:
                        _nodate = DateTime.MinValue;
                        if (e.Date != _nodate)
                        {
                            _newSearchFilter.CreationDateFrom = e.Date;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_creationdatefrom);
                                btn.Text = e.Date.ToString("yyyy-MM-dd");
                            });
                        }
                        else
                        {
                            _newSearchFilter.CreationDateFrom = null;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_creationdatefrom);
                                btn.Text = "----";
                            });
                        }
                        break;

                    case PickerDialogResources.CREATED_TO:
                        _nodate = DateTime.MinValue;
                        if (e.Date != _nodate)
                        {
                            _newSearchFilter.CreationDateTo = e.Date;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_creationdateto);
                                btn.Text = e.Date.ToString("yyyy-MM-dd");
                            });
                        }
                        else
                        {
                            _newSearchFilter.CreationDateTo = null;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_creationdateto);
                                btn.Text = "----";
                            });
                        }
                        break;

                    case PickerDialogResources.INSERVICE_FROM:
                        _nodate = DateTime.MinValue;
                        if (e.Date != _nodate)
                        {
                            _newSearchFilter.InServiceDateFrom = e.Date;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_inservicefrom);
                                btn.Text = e.Date.ToString("yyyy-MM-dd");
                            });
                        }
                        else
                        {
                            _newSearchFilter.InServiceDateFrom = null;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_inservicefrom);
                                btn.Text = "----";
                            });
                        }
                        break;

                    case PickerDialogResources.INSERVICE_TO:
                        _nodate = DateTime.MinValue;
                        if (e.Date != _nodate)
                        {
                            _newSearchFilter.InServiceDateTo = e.Date;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_inserviceto);
                                btn.Text = e.Date.ToString("yyyy-MM-dd");
                            });
                        }
                        else
                        {
                            _newSearchFilter.InServiceDateTo = null;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_inserviceto);
                                btn.Text = "----";
                            });
                        }
                        break;

                    case PickerDialogResources.OUTOFSERVICE_FROM:
                        _nodate = DateTime.MinValue;
                        if (e.Date != _nodate)
                        {
                            _newSearchFilter.OutServiceDateFrom = e.Date;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_outofservicefrom);
                                btn.Text = e.Date.ToString("yyyy-MM-dd");
                            });
                        }
                        else
                        {
                            _newSearchFilter.OutServiceDateFrom = null;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_outofservicefrom);
                                btn.Text = "----";
                            });
                        }
                        break;

                    case PickerDialogResources.OUTOFSERVICE_TO:
                        _nodate = DateTime.MinValue;
                        if (e.Date != _nodate)
                        {
                            _newSearchFilter.OutServiceDateTo = e.Date;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_outofserviceto);
                                btn.Text = e.Date.ToString("yyyy-MM-dd");
                            });
                        }
                        else
                        {
                            _newSearchFilter.OutServiceDateTo = null;

                            RunOnUiThread(() =>
                            {
                                Button btn = FindViewById<Button>(Resource.Id.btn_outofserviceto);
                                btn.Text = "----";
                            });
                        }
                        break;
                }
            }
        }

        private void btn_inservicefrom_Click(object sender, EventArgs e)
        {
            string dateString = string.Empty;
            if (_newSearchFilter.InServiceDateFrom != null)
            {
                dateString = _newSearchFilter.InServiceDateFrom.Value.ToString("yyyy-MM-dd");
            }
            _dateTimePicker = new IC_DateTimePicker(this, PickerDialogResources.INSERVICE_FROM, dateString, false);

            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;

            _dateTimePicker.Show();
        }
        
        /// <summary>
        /// Order matters: LoadFilterSettings indexes _masterClientArray and _masterCategoryArray
        /// and preselects in _categoryTreeView, so the owner and category loads must finish before
        /// it runs. Being async void, callers cannot await it and any exception it throws is not
        /// returned to OnCreate.
        /// </summary>
        private async void LoadSpinnersAndExistingFilter()
        {
            await LoadOwnerDropDowns();

            await LoadCategoriesTreeView();

            if (_showKits)
            {
                await LoadKitsDropDown();
            }

            // The status list is built synchronously because its entries are fixed strings.
            LoadStatusDropDowns();

            // Runs last, after the lists exist, so setting spinner positions maps to real entries.
            LoadFilterSettings();
        }

        private async Task LoadKitsDropDown()
        {
            GeneralProgressDialog pg = new GeneralProgressDialog(this);
            pg.Show();

            try
            {
                pg.Dismiss();
            }
            catch (Exception)
            {
                //already destroyed
            }
        }

        /// <summary>
        /// Spinner position 0 is the blank entry and clears KitID; position n selects
        /// _masterKitArray[n - 1], e.g. position 3 picks the third kit.
        /// </summary>
        private void _spinner_kits_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            int index = _spnKit.SelectedItemPosition;
            if (index > 0)
            {
                _newSearchFilter.KitID = _masterKitArray[index - 1].KitID;
            }
            else
            {
                _newSearchFilter.KitID = null;
            }
        }


        /// <summary>
        /// Builds the owner list: the current client first, then the customers selected for data
        /// sync that have a non-empty name, sorted by name with duplicate ClientUIDs removed. For
        /// example, with current client "Zeta" and synced customers "Beta" and "Alpha", the array
        /// is Zeta, Alpha, Beta.
        /// </summary>
        private async Task<bool> FillMasterClientArray()
        {
            Client customer = new MyClientManager().GetClientByClientUID(_clientUID);

            List<Client> clientList = new List<Client>() { customer };

            // Only the customer UIDs from the sync selection are used to filter the full client
            // list below.
            List<ClientsCustomer> ccList = await new MyClientsCustomersManager().GetClientsCustomersSelectedForDataSyncAsync();

            List<int> clientUIDs = ccList.Select(x => x.CustomersClientUID).ToList();

            var rawList = (await new MyClientManager().GetClientsAsync())
                             .Where(x => !string.IsNullOrEmpty(x.Name) && clientUIDs.Contains(x.ClientUID))
                             .OrderBy(x => x.Name);

            // DistinctBy keeps one client per ClientUID, so a customer that appears twice in the
            // client list shows up once.
            clientList.AddRange(IC_Tools.DistinctBy(rawList, s => s.ClientUID).ToList());
            _masterClientArray = clientList.ToArray();

            return true;
        }


        /// <summary>
        /// Shows a progress dialog, fills the client array on first use only, and gives the owner
        /// spinner a blank first entry so position 0 means no owner.
        /// </summary>
        private async Task<bool> LoadOwnerDropDowns()
        {
            LoadSpinnerProgressDialog pg = new LoadSpinnerProgressDialog(this, SpinnerType.OWNER);
            pg.Show();

            if (_masterClientArray == null)
            {
                await FillMasterClientArray();
            }

            // The leading " " entry is why every owner lookup subtracts 1 from the spinner
            // position.
            List<string> clients = new List<string>() { " " };

            clients.AddRange(_masterClientArray.Where(x => !string.IsNullOrEmpty(x.Name))
                                   .Select(x => x.Name)
                                   .ToList());

            IC_DropDownAdapter ownerAdapter = new IC_DropDownAdapter(this, clients.ToArray(), false);
            // The handler is attached before the adapter is assigned, so setting the adapter can
            // already raise a selection event for position 0.
            _spnOwner.ItemSelected += _spinner_owner_ItemSelected;

            try
            {
                pg.Dismiss();
            }
            catch (Exception)
            {
                //already destroyed
            }

            // The adapter is assigned after the dialog is dismissed.
            _spnOwner.Adapter = ownerAdapter;
            return true;
        }


        /// <summary>
        /// Choosing an owner stores its UID, enables the location button and builds a location tree
        /// for that owner, e.g. position 2 selects _masterClientArray[1]. Choosing the blank entry
        /// disables the location button, and once loading is complete also clears the owner and
        /// location from the filter.
        /// </summary>
        private void _spinner_owner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            int index = _spnOwner.SelectedItemPosition;
            Button btnLoc = FindViewById<Button>(Resource.Id.btn_location);
            if (index > 0)
            {
                btnLoc.Enabled = true;
                int clientUID = _masterClientArray[index - 1].ClientUID;
                _newSearchFilter.OwnerClientUID = clientUID;
                // Not awaited, so the location tree is built in the background after this handler
                // returns.
                LoadLocationsTreeView(clientUID);
            }
            else
            {
                // During loading this guard keeps the initial position-0 event from erasing an
                // owner and location restored from the incoming filter.
                if (_loadComplete)
                {
                    _newSearchFilter.OwnerClientUID = null;
                    _newSearchFilter.LocationID = null;
                }
                btnLoc.Text = "Location";
                btnLoc.Enabled = false;
            }
        }


        /// <summary>
        /// Loads all locations of the owner, keeps only those with status "A", and replaces the
        /// master array with the list GetLocationTreeList builds from them.
        /// </summary>
        private async Task<bool> FillMasterLocationArray(int ownerClientUID)
        {
            _masterLocationArray = (await new MyLocationManager().GetLocationsByClientUIDAsync(ownerClientUID)).ToArray();

            var locationArray = _masterLocationArray.Where(x => x.Status.Equals("A")).ToArray();
            List<Core.BL.Location> locationList = new List<Core.BL.Location>();
            GetLocationTreeList(locationArray, 0,0, ref locationList);
            _masterLocationArray = locationList.ToArray();
            return true;
        }


        /// <summary>
        /// Each owner change replaces the location tree, so preselection and the close handler
        /// always apply to the current owner.
        /// </summary>
        private async Task<bool> LoadLocationsTreeView(int ownerClientUID)
        {
            try
            {
                // If fetching the locations throws, the error is swallowed and the previous array
                // stays; the tree view is still created.
                _masterLocationArray = (await new MyLocationManager().GetLocationsByClientUIDAsync(ownerClientUID)).ToArray();
            }
            catch (Exception)
            {
            }

            _locationTreeView = new PribeVio.AL.IC_TreeView();
            _locationTreeView.OwnerClientUID = ownerClientUID;
            _locationTreeView.TreeView_Closed += _locationTreeView_TreeView_Closed;

            return true;
        }



        /// <summary>
        /// Re-enables the location button disabled in _btnLocation_Click. An empty node name means
        /// nothing was chosen, so the previous LocationID and button text stay.
        /// </summary>
        private void _locationTreeView_TreeView_Closed(object sender, EventArgs e)
        {
            Button btnLocation = FindViewById<Button>(Resource.Id.btn_location);
            btnLocation.Enabled = true;
            // The close event args are cast to the tree view's own args type to read the selected
            // ID and node name.
            IC_TreeView.TreeViewClosedEventArgs args = (IC_TreeView.TreeViewClosedEventArgs)e;

            if (!string.IsNullOrEmpty(args.NodeName))
            {
                _newSearchFilter.LocationID = args.SelectedViewID;
                btnLocation.Text = args.NodeName;
            }
        }

        private void _spinner_location_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
        }


        /// <summary>
        /// Loads the active categories used for preselection and creates the category tree with its
        /// close handler attached.
        /// </summary>
        private async Task<bool> LoadCategoriesTreeView()
        {
            _masterCategoryArray = (await new MyCategoryManager().GetCategoriesActive()).ToArray();

            _categoryTreeView = new PribeVio.AL.IC_TreeView();
            _categoryTreeView.TreeView_Closed += _categoryTreeView_TreeView_Closed;
            return true;
        }


        /// <summary>
        /// A tree choice replaces any earlier category list with the single selected ID, and the
        /// label shows its node name under the "Category" heading.
        /// </summary>
        private void _categoryTreeView_TreeView_Closed(object sender, EventArgs e)
        {
            Button btnCategory = FindViewById<Button>(Resource.Id.btn_category);
            btnCategory.Enabled = true;
            IC_TreeView.TreeViewClosedEventArgs args = (IC_TreeView.TreeViewClosedEventArgs)e;

            if (!string.IsNullOrEmpty(args.NodeName))
            {
                _newSearchFilter.CategoryIDs = new List<int>() { args.SelectedViewID };
                _newSearchFilter.CategoryDescription = args.NodeName;

                string txtCategory = string.Format("{0}\n{1}", "Category", _newSearchFilter.CategoryDescription);
                _txtCategory.Text = txtCategory;
            }
        }



        private void _spinner_category_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
        }

        /// <summary>
        /// With the cross-compatibility module on, categories come from a separate selection screen
        /// that receives the current IDs and descriptions and answers through OnActivityResult;
        /// otherwise the in-screen tree opens and the button stays disabled until the tree closes.
        /// </summary>
        private void _btnCategory_OnClick(object sender, System.EventArgs e)
        {
            try
            {
                if (IC_HasModule.CategoryCrossCapatibility)
                {
                    Intent intent = new Intent(this, typeof(act_category_select));
                    if (_newSearchFilter.CategoryIDs != null)
                    {
                        intent.PutExtra("CategoryID", _newSearchFilter.CategoryIDs.ToArray());
                    }
                    if (_newSearchFilter.CategoryDescription != null)
                    {
                        intent.PutExtra("CategoryDescription", _newSearchFilter.CategoryDescription.Split(',').ToArray());
                    }
                    // Request code 14 must match the check at the top of OnActivityResult, or the
                    // result is ignored.
                    StartActivityForResult(intent, 14);
                }
                else
                {
                    _btnCategory.Enabled = false;
                    _categoryTreeView.ShowTreeView(PribeVio.AL.IC_TreeView.TreeContent.CATEGORIES, this, true);
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the button re-enabled, so the user can try
                // again.
                PribeVio.AL.Log.e(TAG, "_btnCategory_OnClick", ex);
                _btnCategory.Enabled = true;
            }

        }

        /// <summary>
        /// Fills the status spinner with fixed labels; their order has to match the position
        /// mapping in LoadFilterSettings and the label mapping in _spinner_status_ItemSelected.
        /// </summary>
        private void LoadStatusDropDowns()
        {
            LoadSpinnerProgressDialog pg = new LoadSpinnerProgressDialog(this, SpinnerType.STATUS);
            pg.Show();

            // Position 0 is a blank entry meaning any status.
            string[] status = new string[] { " ", "Active", "Deleted", "Out of Service", "Scrapped" };

            IC_DropDownAdapter statusAadapter = new IC_DropDownAdapter(this, status, false);
            _spnStatus.ItemSelected += _spinner_status_ItemSelected;

            pg.Dismiss();
            _spnStatus.Adapter = statusAadapter;
        }

        /// <summary>
        /// Maps the selected label to a status code: "Active" to "A", "Deleted" to "D", "Out of
        /// Service" to "I", "Scrapped" to "S". The blank entry trims to an empty string, matches no
        /// case, and stores an empty Status.
        /// </summary>
        private void _spinner_status_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            string stat = string.Empty;

            switch (_spnStatus.SelectedItem.ToString().Trim().ToUpper())
            {
                case "ACTIVE":
                    stat = "A";
                    break;
                case "DELETED":
                    stat = "D";
                    break;
                case "OUT OF SERVICE":
                    stat = "I";
                    break;
                case "SCRAPPED":
                    stat = "S";
                    break;
            }

            _newSearchFilter.Status = stat;
        }


        /// <summary>
        /// Cancel returns no intent, so the caller keeps the filter it already had.
        /// </summary>
        private void btn_cancel_Click(object sender, System.EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

        /// <summary>
        /// The text boxes are emptied before LoadFilterSettings runs because it only fills boxes
        /// that are empty; without this, the old text would stay on screen after Reset.
        /// </summary>
        private void btn_clear_Click(object sender, System.EventArgs e)
        {
            _completedwork_from = null;
            _completedwork_to = null;
            _txtAssetNumber.Text = string.Empty;
            _txtChipID.Text = string.Empty;
            _txtDescription.Text = string.Empty;
            _txtSerialNum.Text = string.Empty;

            // A fresh default filter replaces the edited one, and LoadFilterSettings then resets
            // the spinners, checkboxes and date buttons to match it.
            _newSearchFilter = new IC_SearchFilter(IC_SearchFilter.CreateFlag.USE_DEFAULTS);
            LoadFilterSettings();
        }

        /// <summary>
        /// Gathers the text boxes into the filter, resolves owner, location and last-work dates,
        /// then returns the filter as XML in an OK result and closes the screen.
        /// </summary>
        private void btn_save_Click(object sender, System.EventArgs e)
        {
            _newSearchFilter.AssetNumber = FindViewById<EditText>(Resource.Id.txt_assetNumber).Text.Trim();
            _newSearchFilter.AssetDescription = FindViewById<EditText>(Resource.Id.txt_description).Text.Trim();
            _newSearchFilter.ChipID = FindViewById<EditText>(Resource.Id.txt_chipid).Text.Trim();
            _newSearchFilter.SerialNum = FindViewById<EditText>(Resource.Id.txt_serialNum).Text.Trim();

            _newSearchFilter.WorkOrderID = FindViewById<EditText>(Resource.Id.wId_workOrderID).Text.Trim();

            // Without an owner a location makes no sense, so LocationID is dropped when the owner
            // is null or 0.
            if ((_newSearchFilter.OwnerClientUID == null) || (_newSearchFilter.OwnerClientUID == 0))
            {
                _newSearchFilter.LocationID = null;
            }
            else
            {
                if (_newSearchFilter.OwnerClientUID != 0)
                    _newSearchFilter.OwnerName = _spnOwner.SelectedItem.ToString();
            }

            if (_newSearchFilter.LocationID != null)
            {
                // The location description is taken from the button text, which the tree view set
                // to the chosen node name.
                if (_newSearchFilter.LocationID != 0)
                    _newSearchFilter.LocationDescription = _btnLocation.Text;
            }

            // Only one pair of last-work dates is kept: certification checked moves the shared
            // range into the cert fields and clears the inspection ones; otherwise the range goes
            // to the inspection fields and the cert fields are cleared.
            if (FindViewById<RadioButton>(Resource.Id.rd_certification).Checked)
            {
                _newSearchFilter.LastInspDateRadioSelected = false;
                _newSearchFilter.LastInspDateTo = null;
                _newSearchFilter.LastInspDateFrom = null;
                _newSearchFilter.LastCertDateFrom = _completedwork_from;
                _newSearchFilter.LastCertDateTo = _completedwork_to;
            }
            else
            {
                _newSearchFilter.LastInspDateRadioSelected = true;
                _newSearchFilter.LastInspDateTo = _completedwork_to;
                _newSearchFilter.LastInspDateFrom = _completedwork_from;
                _newSearchFilter.LastCertDateFrom = null;
                _newSearchFilter.LastCertDateTo = null;
            }

            // The filter is serialized with the same XML helper OnCreate uses to read it, so the
            // caller can rebuild it.
            Intent intent = new Intent(this, typeof(act_assets));
            intent.PutExtra("SearchFilter", this.getXmlFromObject<IC_SearchFilter>(_newSearchFilter));
            SetResult(Result.Ok, intent);
            Finish();
        }

        /// <summary>
        /// The other date buttons follow the same pattern: seed the picker with the stored date or
        /// an empty string, subscribe the shared handler once, and show it.
        /// </summary>
        private void btn_creationdateto_Click(object sender, EventArgs e)
        {
            string dateString = string.Empty;
            if (_newSearchFilter.CreationDateTo != null)
            {
                dateString = _newSearchFilter.CreationDateTo.Value.ToString("yyyy-MM-dd");
            }
            _dateTimePicker = new IC_DateTimePicker(this, PickerDialogResources.CREATED_TO, dateString, false);

            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;

            _dateTimePicker.Show();
        }

        private void btn_creationdatefrom_Click(object sender, EventArgs e)
        {
            string dateString = string.Empty;
            if (_newSearchFilter.CreationDateFrom != null)
            {
                dateString = _newSearchFilter.CreationDateFrom.Value.ToString("yyyy-MM-dd");
            }
            _dateTimePicker = new IC_DateTimePicker(this, PickerDialogResources.CREATED_FROM, dateString, false);

            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;

            _dateTimePicker.Show();
        }

        private void btn_outofserviceto_Click(object sender, EventArgs e)
        {
            string dateString = string.Empty;
            if (_newSearchFilter.OutServiceDateTo != null)
            {
                dateString = _newSearchFilter.OutServiceDateTo.Value.ToString("yyyy-MM-dd");
            }
            _dateTimePicker = new IC_DateTimePicker(this, PickerDialogResources.OUTOFSERVICE_TO, dateString, false);

            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;

            _dateTimePicker.Show();
        }

        private void btn_outofservicefrom_Click(object sender, EventArgs e)
        {
            string dateString = string.Empty;
            if (_newSearchFilter.OutServiceDateFrom != null)
            {
                dateString = _newSearchFilter.OutServiceDateFrom.Value.ToString("yyyy-MM-dd");
            }
            _dateTimePicker = new IC_DateTimePicker(this, PickerDialogResources.OUTOFSERVICE_FROM, dateString, false);

            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;

            _dateTimePicker.Show();
        }

        /// <summary>
        /// The last-work pickers are seeded from the screen's own range fields, not from the
        /// filter.
        /// </summary>
        private void btn_completedworkto_Click(object sender, EventArgs e)
        {
            string dateString = string.Empty;
            if (_completedwork_to != null)
            {
                dateString = _completedwork_to.Value.ToString("yyyy-MM-dd");
            }
            _dateTimePicker = new IC_DateTimePicker(this, PickerDialogResources.COMPLETEDOPS_TO, dateString, false);

            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;

            _dateTimePicker.Show();
        }

        private void btn_completedworkfrom_Click(object sender, EventArgs e)
        {
            string dateString = string.Empty;
            if (_completedwork_from != null)
            {
                dateString = _completedwork_from.Value.ToString("yyyy-MM-dd");
            }
            _dateTimePicker = new IC_DateTimePicker(this, PickerDialogResources.COMPLETEDOPS_FROM, dateString, false);

            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;

            _dateTimePicker.Show();
        }

        /// <summary>
        /// Pushes _newSearchFilter into every control: text boxes, date buttons, kit, owner,
        /// location label, sub-location and sub-category checkboxes, status, category label and
        /// radio buttons, then sets _loadComplete. It runs after the initial load and again after
        /// Reset.
        /// </summary>
        private async void LoadFilterSettings()
        {
            // Text boxes are filled only while empty, so text the user has already typed is never
            // overwritten.
            if (!string.IsNullOrEmpty(_newSearchFilter.AssetDescription))
            {
                if (string.IsNullOrEmpty(_txtDescription.Text))
                {
                    this._txtDescription.Text = _newSearchFilter.AssetDescription;
                }
            }

            if (!string.IsNullOrEmpty(_newSearchFilter.AssetNumber))
            {
                if (string.IsNullOrEmpty(_txtAssetNumber.Text))
                {
                    this._txtAssetNumber.Text = _newSearchFilter.AssetNumber;
                }
            }

            if (!string.IsNullOrEmpty(_newSearchFilter.ChipID))
            {
                if (string.IsNullOrEmpty(_txtChipID.Text))
                {
                    this._txtChipID.Text = _newSearchFilter.ChipID;
                }
            }

            // Unset dates show the "----" placeholder, so a button never keeps a stale date from
            // an earlier filter.
            if (_newSearchFilter.CreationDateFrom != null)
            {
                string creationdatefrom = Core.BL.IC_Tools.GetStringFromNullableDateTime(_newSearchFilter.CreationDateFrom, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_creationdatefrom).Text = creationdatefrom;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_creationdatefrom).Text = "----";
            }
            if (_newSearchFilter.CreationDateTo != null)
            {
                string creationdateto = Core.BL.IC_Tools.GetStringFromNullableDateTime(_newSearchFilter.CreationDateTo, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_creationdateto).Text = creationdateto;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_creationdateto).Text = "----";
            }

            if (_newSearchFilter.InServiceDateTo != null)
            {
                string dateString = Core.BL.IC_Tools.GetStringFromNullableDateTime(_newSearchFilter.InServiceDateTo, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_inserviceto).Text = dateString;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_inserviceto).Text = "----";
            }
            if (_newSearchFilter.InServiceDateFrom != null)
            {
                string dateString = Core.BL.IC_Tools.GetStringFromNullableDateTime(_newSearchFilter.InServiceDateFrom, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_inservicefrom).Text = dateString;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_inservicefrom).Text = "----";
            }

            if (_showKits)
            {
                if (_newSearchFilter.KitID != null)
                {
                    // Finds the kit's spinner position: array index i shows at position i + 1, and
                    // setting i to the length ends the loop at the first match. An unmatched ID
                    // leaves position 0, the blank entry.
                    int setKit = 0;
                    for (int i = 0; i < _masterKitArray.Length; i++)
                    {
                        if (_masterKitArray[i].KitID == _newSearchFilter.KitID)
                        {
                            setKit = i + 1;
                            i = _masterKitArray.Length;
                        }
                    }

                    _spnKit.SetSelection(setKit);
                }
                else
                {
                    _spnKit.SetSelection(0);
                }
            }

            if (_showKits)
            {
                FindViewById<CheckBox>(Resource.Id.chbx_includesubkits).Checked = _newSearchFilter.IncludeSubKits;
            }

            CheckBox subLocCheckBox;
            TextView locLabel;


            // Selecting the owner's position raises the owner spinner's ItemSelected, which stores
            // the owner and builds its location tree.
            if (_newSearchFilter.OwnerClientUID != null)
            {
                // Same search as for kits: a match at index i selects position i + 1, and no match
                // selects the blank entry.
                int setOwner = 0;
                for (int i = 0; i < _masterClientArray.Length; i++)
                {
                    if (_masterClientArray[i].ClientUID == _newSearchFilter.OwnerClientUID)
                    {
                        setOwner = i + 1;
                        i = _masterClientArray.Length;
                    }
                }
                _spnOwner.SetSelection(setOwner);

                // Reloads the owner's locations to turn the stored LocationID into a short
                // description for the button and to preselect it in the tree.
                if ((_newSearchFilter.LocationID != null) && (_newSearchFilter.LocationID != 0))
                {
                    try
                    {
                        _masterLocationArray = (await new MyLocationManager().GetLocationsByClientUIDAsync(_newSearchFilter.OwnerClientUID.Value)).ToArray();
                        var ownerLocs = from a in _masterLocationArray
                                        where a.LocationID == _newSearchFilter.LocationID
                                        select a.ShortDescription;

                        // If no location has that ID, FirstOrDefault yields null and ToString
                        // throws; the empty catch below then leaves the button text and tree
                        // preselection as they were.
                        var ownerLoc = ownerLocs.FirstOrDefault().ToString();
                        locLabel = FindViewById<Button>(Resource.Id.btn_location);
                        locLabel.Text = ownerLoc;

                        _locationTreeView.PreselectedID = _newSearchFilter.LocationID.Value;
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else
            {
                _spnOwner.SetSelection(0);
            }

            subLocCheckBox = FindViewById<CheckBox>(Resource.Id.chbx_includesublocations);
            subLocCheckBox.Checked = _newSearchFilter.IncludeSubLocations;

            // Status codes map back to spinner positions in the same order as the labels: "A" 1,
            // "D" 2, "I" 3, "S" 4. An unknown code falls to 0, the blank entry.
            if (_newSearchFilter.Status != null)
            {
                int setStatus = 0;
                switch (_newSearchFilter.Status)
                {
                    case "A":
                        setStatus = 1;
                        break;
                    case "D":
                        setStatus = 2;
                        break;
                    case "I":
                        setStatus = 3;
                        break;
                    case "S":
                        setStatus = 4;
                        break;
                }
                _spnStatus.SetSelection(setStatus);
            }
            else
            {
                _spnStatus.SetSelection(0);
            }

            if (!string.IsNullOrEmpty(_newSearchFilter.SerialNum))
            {
                if (string.IsNullOrEmpty(_txtSerialNum.Text))
                {
                    _txtSerialNum.Text = _newSearchFilter.SerialNum;
                }
            }

            // Only the first category ID is used to preselect a node in the category tree.
            if (_newSearchFilter.CategoryIDs != null)
            {
                for (int i = 0; i < _masterCategoryArray.Length; i++)
                {
                    if (_masterCategoryArray[i].CategoryID == _newSearchFilter.CategoryIDs.FirstOrDefault())
                    {
                        var chosenCategoryDescription = _masterCategoryArray[i].ShortDescription;
                        _categoryTreeView.PreselectedID = _masterCategoryArray[i].CategoryID;
                    }
                }
            }

            // The label always shows the "Category" heading, with the stored description on the
            // next line.
            string txtCategory = string.Format("{0}\n{1}", "Category", string.Join(",", _newSearchFilter.CategoryDescription));
            _txtCategory.Text = txtCategory;

            // The sub-location checkbox variable is reused here for the sub-category checkbox.
            subLocCheckBox = FindViewById<CheckBox>(Resource.Id.chbx_includesubcategories);
            subLocCheckBox.Checked = _newSearchFilter.IncludeSubCategories;

            // The creation-date buttons are set a second time with the same values as above, so
            // the end result is unchanged.
            if (_newSearchFilter.CreationDateFrom != null)
            {
                string creationdatefrom = Core.BL.IC_Tools.GetStringFromNullableDateTime(_newSearchFilter.CreationDateFrom, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_creationdatefrom).Text = creationdatefrom;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_creationdatefrom).Text = "----";
            }

            if (_newSearchFilter.CreationDateTo != null)
            {
                string creationdateto = Core.BL.IC_Tools.GetStringFromNullableDateTime(_newSearchFilter.CreationDateTo, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_creationdateto).Text = creationdateto;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_creationdateto).Text = "----";
            }


            // The inspection radio follows the stored flag first; the date checks below can still
            // force it on.
            _rdoInsp.Checked = _newSearchFilter.LastInspDateRadioSelected;

            // The shared last-work range is rebuilt from whichever pair the filter holds,
            // inspection dates winning over certification dates. When both are null the fields
            // keep their values, which Reset has already cleared.
            if (_newSearchFilter.LastInspDateFrom != null)
            {
                _completedwork_from = _newSearchFilter.LastInspDateFrom;
            }
            else if (_newSearchFilter.LastCertDateFrom != null)
            {
                _completedwork_from = _newSearchFilter.LastCertDateFrom;
            }

            if (_newSearchFilter.LastInspDateTo != null)
            {
                _completedwork_to = _newSearchFilter.LastInspDateTo;
            }
            else if (_newSearchFilter.LastCertDateTo != null)
            {
                _completedwork_to = _newSearchFilter.LastCertDateTo;
            }

            
            if (_completedwork_from != null)
            {
                var complfrom = Core.BL.IC_Tools.GetStringFromNullableDateTime(_completedwork_from, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_completedworkfrom).Text = complfrom;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_completedworkfrom).Text = "----";
            }

            if (_completedwork_to != null)
            {
                var complto = Core.BL.IC_Tools.GetStringFromNullableDateTime(_completedwork_to, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_completedworkto).Text = complto;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_completedworkto).Text = "----";
            }

            // Any stored inspection date selects the inspection radio, so Search writes the range
            // back into the inspection fields.
            if ((_newSearchFilter.LastInspDateTo != null) || (_newSearchFilter.LastInspDateFrom != null))
            {
                FindViewById<RadioButton>(Resource.Id.rd_inspection).Checked = true;
            }


            if (_newSearchFilter.OutServiceDateFrom != null)
            {
                string dateString = Core.BL.IC_Tools.GetStringFromNullableDateTime(_newSearchFilter.OutServiceDateFrom, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_outofservicefrom).Text = dateString;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_outofservicefrom).Text = "----";
            }

            if (_newSearchFilter.OutServiceDateTo != null)
            {
                string dateString = Core.BL.IC_Tools.GetStringFromNullableDateTime(_newSearchFilter.OutServiceDateTo, "yyyy-MM-dd");
                FindViewById<Button>(Resource.Id.btn_outofserviceto).Text = dateString;
            }
            else
            {
                FindViewById<Button>(Resource.Id.btn_outofserviceto).Text = "----";
            }

            // From here on, choosing the blank owner really clears the owner and location in the
            // filter.
            _loadComplete = true;
        }

        /*............................................................................................*/
        private struct SavedInstanceVariables
        {
            /// <summary>
            /// Key for the client UID read from the saved instance state and from the intent in
            /// OnCreate.
            /// </summary>
            public const string ClientUID = "ClientUID";
        }

        /// <summary>
        /// IDs that tell the shared picker handler which date field a result is for; each date
        /// button passes one to its picker, and the values must stay distinct for the switch to
        /// route correctly.
        /// </summary>
        private struct PickerDialogResources
        {
            public const int CREATED_FROM = 0;
            public const int CREATED_TO = 1;
            public const int COMPLETEDOPS_FROM = 2;
            public const int COMPLETEDOPS_TO = 3;
            public const int OUTOFSERVICE_FROM = 4;
            public const int OUTOFSERVICE_TO = 5;
            public const int INSERVICE_TO = 6;
            public const int INSERVICE_FROM = 7;
        }

        /// <summary>
        /// Chooses the progress dialog title while a list is loading.
        /// </summary>
        enum SpinnerType
        {
            OWNER,
            LOCATION,
            CATEGORY,
            STATUS,
        }

        /// <summary>
        /// Indeterminate progress dialog whose title names the list being loaded, e.g.
        /// SpinnerType.STATUS gives "Loading Status", always with the message "Please wait...".
        /// </summary>
        private class LoadSpinnerProgressDialog : ProgressDialog
        {
            public LoadSpinnerProgressDialog(Android.Content.Context c, SpinnerType t) : base(c)
            {
                this.Indeterminate = true;

                string title = string.Empty;
                string message = "Please wait...";

                switch (t)
                {
                    case SpinnerType.OWNER:
                        title = "Loading Owners";
                        break;

                    case SpinnerType.LOCATION:
                        title = "Loading Locations";
                        break;

                    case SpinnerType.CATEGORY:
                        title = "Loading Categories";
                        break;

                    case SpinnerType.STATUS:
                        title = "Loading Status";
                        break;
                }

                this.SetTitle(title);
                this.SetMessage(message);
            }
        }
    }
}
