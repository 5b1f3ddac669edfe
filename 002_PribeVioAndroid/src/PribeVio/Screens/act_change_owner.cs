/*
 * Lets a user move one asset to a new owner client or a new location, depending on the transfer
 * mode passed in the intent. OnCreate loads the item, either from the configuration-change state
 * or from the item manager, and records its original owner and location IDs; Load then fills the
 * owner spinner and shows the current owner and location names. A change of owner reloads that
 * owner's locations and the location tree. Picking a tree node, or returning from the
 * create-location screen, sets LocationID. Save compares against the originals, may prompt for an
 * in-service date, and saves through the update agent before any auto-sync upload.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Webkit;
using Android.Widget;

using Core.BL;
using Core.BL.Authentication;
using static Core.SAL.UploadAgent;

using PribeVio.AL;
using PribeVio.AL.DataManagers;

using ParentChild;

namespace PribeVio.Screens
{
    /// <summary>
    /// This screen is used to change the owner (or location) of Assets
    /// based on the mode selected via the TransferMode parameter.
    /// </summary>
    [Activity(Label = "Move Asset")]
    public class act_change_owner : LocationActivity
    {
        /// <summary>
        /// Log tag passed to writeDebugOutput.
        /// </summary>
        public const string TAG = "act_change_owner";

        public const string Name = "PribeVio.Screens.act_change_owner";

        private string[] _drawerTitles;
        private Android.Support.V4.Widget.DrawerLayout _drawerLayout;
        private ListView _drawerList;
        private Android.Support.V4.App.ActionBarDrawerToggle _drawerToggle;


        /// <summary>
        /// Item UID read from the intent; the item is only loaded from it when there is no
        /// configuration-change state.
        /// </summary>
        private int _itemUID;
        /// <summary>
        /// Client UID of the last logged-in client; FillMasterClientArray puts this client first in
        /// the owner list.
        /// </summary>
        private int _clientUID;
        /// <summary>
        /// The asset being edited. Owner, location and in-service date are written into it before
        /// it is saved.
        /// </summary>
        private CompleteItem _completeItem;
        /// <summary>
        /// Client list whose indices must line up with the owner spinner positions, because
        /// OwnerClientUID reads it by SelectedItemPosition.
        /// </summary>
        private Client[] _masterClientArray;
        private Location[] _masterLocationArray;

        private Spinner _spinner_owner;
        private Spinner _spinner_location;
        private IC_TreeView _locationTreeView;

        /// <summary>
        /// Owner and location IDs the asset had on opening. btn_Save_Click compares against them to
        /// decide whether anything changed.
        /// </summary>
        private int _originalOwnerID;
        private int _originalLocationID;
        /// <summary>
        /// Owner held by the item just before the last spinner selection. LoadLocationsDropDowns
        /// uses it to spot a real owner change.
        /// </summary>
        private int _previousSelectedOwner;
        private TransferMode _transferMode;

        private const int SPINNER_LAYOUT = Android.Resource.Layout.SimpleSpinnerItem;
        private const int SPINNER_DROPDOWN_LAYOUT = Android.Resource.Layout.SimpleSpinnerDropDownItem;
        private int _locationID = default;

        /// <summary>
        /// State handed back through LastNonConfigurationInstance, so edits survive a configuration
        /// change without reloading the item.
        /// </summary>
        private SavedStateWrapper _savedState;

        /// <summary>
        /// Any role at or above RegularEmployee may open this screen.
        /// </summary>
        protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess =>
            EmployeeRoles.Roles.RegularEmployee;

        /// <summary>
        /// Maps between a client UID and the owner spinner position through _masterClientArray.
        /// </summary>
        public int OwnerClientUID
        {
            get
            {
                // Reads the array at the spinner's selected position. The result is only correct
                // while spinner entries and array entries match one for one.
                return _masterClientArray[_spinner_owner.SelectedItemPosition].ClientUID;
            }
            set
            {
                // Zero or negative values are ignored and leave the selection unchanged.
                if (value > 0)
                {
                    int index = 0;

                    // Linear search for the first matching UID. If none matches, index stays 0, so
                    // the first entry (the logged-in client) is selected.
                    for (int i = 0; i < _masterClientArray.Length; i++)
                    {
                        if (_masterClientArray[i].ClientUID == value)
                        {
                            index = i;
                            // Setting i past the end stops the loop at the first match.
                            i = _masterClientArray.Length;
                        }
                    }

                    _spinner_owner.SetSelection(index);
                }
            }
        }
        public int LocationID { get => _locationID; set => _locationID = value; }

        protected override void OnPostCreate(Bundle savedInstanceState)
        {
            base.OnPostCreate(savedInstanceState);
        }
        /// <summary>
        /// Handles the create-location screen's result. That screen is started with request code 13
        /// from _locationTreeView_TreeView_Closed.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (resultCode == Result.Ok)
            {
                if (requestCode == 13)
                {
                    var locationID = data.GetIntExtra("LocationID", 0);
                    // A returned ID of 0 or an unknown ID yields no location, and the current
                    // selection is kept.
                    var newLoc = new MyLocationManager().GetLocationByLocationID(locationID);

                    if (newLoc != null)
                    {
                        var btn = FindViewById<Button>(Resource.Id.btn_locations);
                        LocationID = locationID;
                        // The button shows the long description here, while LoadLocationsDropDowns
                        // shows the short one.
                        btn.Text = newLoc.LongDescription;

                        // update the treeview for the new location.
                        _locationTreeView.PreselectedID = LocationID;
                    }
                }
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }
        public override void OnConfigurationChanged(Configuration newConfig)
        {
            base.OnConfigurationChanged(newConfig);
        }
        protected override void OnSaveInstanceState(Bundle outState)
        {
            base.OnSaveInstanceState(outState);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The drawer toggle gets first chance at the menu item. When it is null, the
            // null-conditional gives null, and the item goes to the base class.
            if (_drawerToggle?.OnOptionsItemSelected(item) == true)
            {
                return true;
            }

            return base.OnOptionsItemSelected(item);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.act_change_owner);
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            _itemUID = Intent.GetIntExtra("ItemUID", default);
            // Transfer mode defaults to the enum's zero value when the extra is missing.
            _transferMode = (TransferMode)Intent.GetIntExtra("TransferMode", default);

            // In location mode the owner spinner and its heading are hidden, so the owner stays
            // what the item already has.
            if (_transferMode == TransferMode.CHANGE_LOCATION)
            {
                Title = "Change Location";
                var btn = FindViewById<Spinner>(Resource.Id.spinner_owner);
                btn.Visibility = ViewStates.Gone;

                var lbl = FindViewById<TextView>(Resource.Id.txt_heading);
                lbl.Visibility = ViewStates.Gone;
            }

            // After a configuration change the previous instance's item and original IDs are
            // reused, so in-progress edits and the baseline for change detection are kept.
            _savedState = LastNonConfigurationInstance as SavedStateWrapper;

            if (_savedState is object)
            {
                _completeItem = _savedState.CompleteItem;
                _originalOwnerID = _savedState.OrigOwnerID;
                _originalLocationID = _savedState.OrigLocID;
            }
            else
            {
                _completeItem = new MyItemManager().GetItemByItemUID(_itemUID);
                _originalLocationID = _completeItem.Item.LocationID;
                // LocationID starts at the item's own location, so saving without picking anything
                // counts as no location change.
                LocationID = _completeItem.Item.LocationID;
                _originalOwnerID = _completeItem.Item.OwnerClientUID;
            }

            // Must be set before Load, because FillMasterClientArray reads it.
            _clientUID = IC_Config.LastLoggedClientUID;
            // Load is started without awaiting, so OnCreate returns while the lists are still
            // loading behind the progress dialog.
            Load();
        }
        /// <summary>
        /// Builds the screen in order: wire the buttons, fill the owner spinner, show the current
        /// owner and location names, then in location mode build the location tree. The progress
        /// dialog stays up for the whole sequence.
        /// </summary>
        private async Task Load()
        {
            var pg = new IC_Common_Android.GeneralProgressDialog(this);
            pg.Show();

            _spinner_owner = FindViewById<Spinner>(Resource.Id.spinner_owner);
            var btn = FindViewById<Button>(Resource.Id.btn_locations);
            btn.Click += btnLocations_Click;
            FindViewById<TextView>(Resource.Id.tv_assetnum).Text = _completeItem.Item.AssetNumber;
            FindViewById<TextView>(Resource.Id.txt_heading).Text = "Choose new Owner";
            FindViewById<TextView>(Resource.Id.lbl_choose_loc).Text = "Choose New Location:";

            // Must finish before the owner name lookup below, because that lookup reads
            // _masterClientArray and the spinner selection.
            await LoadOwnerDropDowns();

            FindViewById<Button>(Resource.Id.btn_save).Click += btn_Save_Click;
            FindViewById<Button>(Resource.Id.btn_cancel).Click += btn_Cancel_Click;

            FindViewById<TextView>(Resource.Id.tv_ownernum).Text = _masterClientArray
                .Where(x => x.ClientUID == OwnerClientUID)
                .Select(x => x.Name)
                .FirstOrDefault();

            // Loads the locations of the item's owner so the current location's long description
            // can be shown.
            await FillMasterLocationArray(_completeItem.Item.OwnerClientUID);
            FindViewById<TextView>(Resource.Id.tv_locationnum).Text = _masterLocationArray
                .Where(x => x.LocationID == _completeItem.Item.LocationID)
                .Select(x => x.LongDescription)
                .FirstOrDefault();

            // In owner mode the location tree is built by the owner spinner's selection handler,
            // so only location mode builds it here.
            if (_transferMode == TransferMode.CHANGE_LOCATION)
            {
                await LoadLocationsDropDowns(_completeItem.Item.OwnerClientUID);
            }

            pg.Dismiss();
        }

        /// <summary>
        /// Opens the location tree. The tree is created by LoadLocationsDropDowns, which must have
        /// run first.
        /// </summary>
        private void btnLocations_Click(object sender, EventArgs e)
        {
            _locationTreeView.ShowTreeView(IC_TreeView.TreeContent.LOCATIONS, this, false);
        }
        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            Finish();
        }
        /// <summary>
        /// Uploads the saved asset, keyed by its ItemUID, with a progress dialog up for the whole
        /// upload. Success or failure is reported by the agent's events, and a thrown exception is
        /// shown to the user.
        /// </summary>
        private async Task uploadAssetData()
        {
            RunOnUiThread(() =>
            {
                myPageDialog = new PribeVioActivity.MyProgressDialog(this, "Auto-syncing", "Updating online records");
                myPageDialog.Show();
            });

            var uploader = new MyUploadAgent(this);
            uploader.setUploadAttachmentMethod(IC_Common_Android.MySyncManager.UploadFileToWebServer);
            uploader.OnUploadFailed += uploadAgent_OnUploadFailed;
            uploader.OnAssetUploaded += uploadAgent_OnAssetUploaded;
            var param = new MyUploadAgent.MyUploadParameters
            {
                PrimaryKey = _completeItem.Item.ItemUID.ToString(),
            };

            // Exceptions are caught so the dismiss step below still runs and the screen can
            // finish.
            try
            {
                await uploader.UploadData(param);
            }
            catch (Exception ex)
            {
                RunOnUiThread(() =>
                {
                    IC_Common_Android.NotifyUserOfException(ex, this, "Check Sync ErrorLog: ");
                });
            }

            // Dismissed after the upload whether it succeeded, failed or threw.
            RunOnUiThread(() =>
            {
                myPageDialog.Dismiss();
            });
        }
        private void uploadAgent_OnAssetUploaded(object sender, AssetUploadedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                Toast.MakeText(this, "Online data updated", ToastLength.Short).Show();
            });
        }
        private void uploadAgent_OnUploadFailed(object sender, UploadFailedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                var appContext = this.Application.ApplicationContext;
                Toast.MakeText(appContext,
                    "Unable to update online records. Please try a manual data sync", ToastLength.Short).Show();
            });
        }
        /// <summary>
        /// Saves the item through MobileAssetUpdateAgent using the shared database connection.
        /// Completion continues in agent_OnSaveAssetComplete.
        /// </summary>
        private async void SaveAsset()
        {
            // Disabled to stop repeated saves while the update is in progress.
            FindViewById<Button>(Resource.Id.btn_save).Enabled = false;

            var prog = new PribeVioActivity.AssetUpdateDialog(this);
            // The button is enabled again when the update dialog reports a response.
            prog.OnResponseReceived += (IAssetInterface sender, AssetUpdateAgent.ResponseReceivedEventArgs args) =>
            {
                FindViewById<Button>(Resource.Id.btn_save).Enabled = true;
            };
            var db = MyDBConnection.database;
            var dataSource = new MobileAssetDataSource(db);
            var agent = new MobileAssetUpdateAgent(_completeItem, prog, dataSource);
            await agent.InitilizeAgent();
            // The completion handler is attached after initialisation but before UpdateAsset, so
            // the completion event is not missed.
            agent.OnSaveAssetComplete += agent_OnSaveAssetComplete;
            agent.UpdateAsset(false);
        }
        /// <summary>
        /// After a save, uploads when auto-sync is on and the device is online, or otherwise shows
        /// a toast. It then sets the result for the caller and closes the screen.
        /// </summary>
        private async void agent_OnSaveAssetComplete(object sender, AssetUpdateAgent.SaveAssetCompleteEventArgs e)
        {
            if (IC_Settings.AutoSync)
            {
                if (IsConnectedToInternet)
                {
                    await uploadAssetData();
                }
                else
                {
                    RunOnUiThread(() =>
                    {
                        Toast.MakeText(this.Application.ApplicationContext,
                       "Unable to update online records. Please check your connection and perform a manual sync",
                        ToastLength.Short).Show();
                    });
                }
            }

            // Without auto-sync the user is told the local update is done. With auto-sync, the
            // upload handlers show the messages.
            if (!IC_Settings.AutoSync)
            {
                RunOnUiThread(() =>
                {
                    Toast.MakeText(this, "Asset data updated.", ToastLength.Short).Show();
                });
            }

            // Return to Asset List Page
            if (CallingActivity is object)
            {
                Intent assetListIntent = new Intent(this, typeof(act_assets));
                writeDebugOutput(TAG, "SaveAsset: Intent created between this and act_assets");

                // The class name is compared case-insensitively. A caller named act_asset_overview
                // gets an intent for that screen; any other caller gets one for act_assets.
                if (CallingActivity.ClassName.ToUpper() == "PribeVio.Screens.act_asset_overview".ToUpper())
                {
                    assetListIntent = new Intent(this, typeof(act_asset_overview));
                    writeDebugOutput(TAG, "SaveAsset: Intent created between this and act_asset_overview");
                }

                // The result is only set when the screen was started for a result.
                SetResult(Result.Ok, assetListIntent);
            }

            writeDebugOutput(TAG, "calling Finish()");
            Finish();
        }

        /// <summary>
        /// Decides whether to stamp today's date as InServiceDate before saving. It either asks
        /// with a dialog or applies the remembered answer.
        /// </summary>
        private void PromptUserForResponse()
        {
            if (IC_Settings.ShowInServicePromptOnTransfer)
            {
                Dialog makeDialog = new Dialog(this);

                makeDialog.SetContentView(Resource.Layout.dialog_setinservice);
                makeDialog.SetTitle("InServiceDate Update");
                TextView text = makeDialog.FindViewById<TextView>(Resource.Id.dialogOptionText);
                text.Text = "Do you want to update this asset with a new InServiceDate of today?";

                var yes_button = makeDialog.FindViewById<Button>(Resource.Id.dialogYes);
                var no_button = makeDialog.FindViewById<Button>(Resource.Id.dialogNo);
                var checkbox = makeDialog.FindViewById<CheckBox>(Resource.Id.dialogSelection);

                checkbox.Text = "Remember my answer and don't ask again";
                // Ticking the box turns the prompt off, and unticking turns it back on. Example:
                // tick then untick leaves ShowInServicePromptOnTransfer true.
                checkbox.CheckedChange += (sender, e) => {
                    IC_Settings.ShowInServicePromptOnTransfer = !checkbox.Checked;
                };

                yes_button.Click += (senderY, eY) =>
                {
                    // The answer is only remembered when the box is ticked. It is then applied in
                    // the else branch below on later transfers.
                    if (checkbox.Checked)
                    {
                        IC_Settings.SetInServiceDateOnTransfer = true;
                    }
                    
                    _completeItem.Item.InServiceDate = DateTime.Now;
                    SaveAsset();

                    makeDialog.Dismiss();
                    makeDialog.Dispose();
                };

                no_button.Click += (senderN, eN) => {
                    if (checkbox.Checked)
                    {
                        IC_Settings.SetInServiceDateOnTransfer = false;
                    }

                    SaveAsset();

                    makeDialog.Dismiss();
                    makeDialog.Dispose();
                };

                makeDialog.Show();
            }
            else
            {
                // Prompt turned off: apply the stored answer silently. Example: if Yes was
                // remembered, InServiceDate becomes now before the save.
                if (IC_Settings.SetInServiceDateOnTransfer)
                {
                    _completeItem.Item.InServiceDate = DateTime.Now;
                }
                SaveAsset();
            }
        }
        /// <summary>
        /// Saves only when the owner or the location differs from the values the screen opened
        /// with. Otherwise it shows a toast and closes without saving.
        /// </summary>
        private void btn_Save_Click(object sender, EventArgs e)
        {
            if ((_originalOwnerID != OwnerClientUID) || (_originalLocationID != LocationID))
            {
                // GPS coordinates are captured only when the location changes, and only stored
                // when a fix exists (not NO_COORDS).
                if (_originalLocationID != LocationID)
                {
                    // Get the GPS Cocordinates for this Asset
                    var loc = getGpsCoordinates();
                    if (loc != NO_COORDS)
                    {
                        _completeItem.Item.GpsCoordinates = loc;
                    }
                }

                _completeItem.Item.LocationID = LocationID;
                _completeItem.Item.OwnerClientUID = OwnerClientUID;
                // The in-service prompt only appears for owner transfers of items that have no
                // in-service date yet.
                if (_completeItem.Item.InServiceDate == null && _transferMode == TransferMode.CHANGE_OWNER)
                {
                    PromptUserForResponse();
                }
                else
                {
                    SaveAsset();
                }
            }
            else
            {
                Toast.MakeText(this, "No Change - original Asset data retained.", ToastLength.Short).Show();
                Finish();
            }
        }
        /// <summary>
        /// Builds the owner list. The logged-in client comes first, followed by every client with a
        /// non-empty name, deduplicated by UID and ordered by name. The logged-in client can
        /// therefore appear twice. Example: logged-in UID 7 "Acme" with clients {3 "Beta", 7
        /// "Acme"} gives [7, 3, 7] by name order [Acme, Beta → Acme, Acme, Beta] → [7 Acme, 7 Acme,
        /// 3 Beta].
        /// </summary>
        private async Task<bool> FillMasterClientArray()
        {
            MyClientManager clientManager = new MyClientManager();

            var clientList = new List<Client>();
            // Added before filtering, so this entry appears even if its name is empty.
            clientList.Add(clientManager.GetClientByClientUID(_clientUID));

            var allClients = await new MyClientManager().GetClientsAsync();
            var filterClients = allClients.Where(x => !String.IsNullOrEmpty(x.Name)).OrderBy(x => x.Name);

            // Only the Assigned Clients should show up, but the original Client has to show up also
            clientList.AddRange(filterClients.DistinctBy(s => s.ClientUID).ToList());

            _masterClientArray = clientList.ToArray();

            return true;
        }

        /// <summary>
        /// Fills the owner spinner from _masterClientArray and selects the item's current owner,
        /// loading the array first if it is still null.
        /// </summary>
        private async Task LoadOwnerDropDowns()
        {
            if (_masterClientArray == null)
            {
                await FillMasterClientArray();
            }

            var clientList = new List<string>();

            // Entries with empty names are left out here. Spinner positions only match array
            // indices while every array entry has a name.
            clientList.AddRange(_masterClientArray.Where(x => !String.IsNullOrEmpty(x.Name))
                .Select(x => x.Name).ToList());

            var clientListArray = clientList.ToArray();

            int currentClientUID = _completeItem.Item.OwnerClientUID;
            var clientDDAdapter = new IC_Common_Android.IC_DropDownAdapter(this, clientListArray, false);
            // The handler is attached before the adapter and the initial selection are set. The
            // selection made below is therefore handled like a user pick and builds the location
            // tree for the current owner.
            _spinner_owner.ItemSelected += _spinner_owner_ItemSelected;
            _spinner_owner.Adapter = clientDDAdapter;

            try
            {
                int index = 0;

                // The first matching UID wins, and position 0 is the fallback. In the duplicate
                // example above, owner 7 selects position 0.
                for (int i = 0; i < _masterClientArray.Length; i++)
                {
                    if (_masterClientArray[i].ClientUID == currentClientUID)
                    {
                        index = i;
                        i = _masterClientArray.Length;
                    }
                }

                _spinner_owner.SetSelection(index);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Records the item's owner before the pick, writes the picked owner into the item, then
        /// reloads that owner's locations without awaiting.
        /// </summary>
        private void _spinner_owner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // On the first selection this equals the item's own owner, so LoadLocationsDropDowns
            // does not treat it as an owner change.
            _previousSelectedOwner = _completeItem.Item.OwnerClientUID;
            _completeItem.Item.OwnerClientUID = OwnerClientUID;
            LoadLocationsDropDowns(OwnerClientUID);
        }

        private async Task FillMasterLocationArray(int ownerClientUID)
        {
            _masterLocationArray = (await new MyLocationManager()
                .GetLocationsByClientUIDAsync(ownerClientUID)).ToArray();
        }

        /// <summary>
        /// Reloads locations for the given owner and creates a new location tree preselected on
        /// LocationID. The location button shows the chosen location and is enabled. When the owner
        /// really changed, the location resets to a top-level "Site" entry.
        /// </summary>
        private async Task LoadLocationsDropDowns(int ownerClientUID)
        {
            writeDebugOutput(TAG,"build location array began");
            
            // In case we are changing Owners,
            // Refresh the location list to only show locations based on the selected owner's client UID
            await FillMasterLocationArray(ownerClientUID);
            writeDebugOutput(TAG,"build location array complete");

            // A fresh tree is created on every call, and its Closed handler is attached below.
            // Each owner change therefore replaces the previous tree.
            _locationTreeView = new IC_TreeView();
            _locationTreeView.OwnerClientUID = ownerClientUID;

            // set the original locationID for the pre-selected treeview node.

            if (_completeItem.Item.LocationID != default)
            {
                // Preselection uses LocationID, which may already hold a choice the user made.
                _locationTreeView.PreselectedID = LocationID;

                // Lookup the location ShortDescription.
                var thisLocDesc = _masterLocationArray.Where(x => x.LocationID == LocationID)
                                .Select(x => x.ShortDescription)
                                .FirstOrDefault();

                if (!string.IsNullOrEmpty(thisLocDesc))
                {
                    // general location button.  as long as the desc is there, we are loading this.

                    var btn = FindViewById<Button>(Resource.Id.btn_locations);
                    // general location button.
                    btn.Text = thisLocDesc;
                }
            }

            // if the owner changes, default the location to "Site".

            if ((_completeItem.Item.OwnerClientUID != _previousSelectedOwner) && (_previousSelectedOwner != default))
            {
                writeDebugOutput(TAG, "defaulting to Site for new Owner");
                // Takes the first location with the default ParentID whose short description
                // contains "Site". Example: switching owner 5 to 9 picks owner 9's first such
                // location. If none exists, LocationID is left unchanged.
                var newLoc = _masterLocationArray.Where(x => x.ParentID == default && x.ShortDescription.Contains("Site")).FirstOrDefault();

                if (newLoc is Location)
                {
                    LocationID = newLoc.LocationID;
                    var btn = FindViewById<Button>(Resource.Id.btn_locations);
                    btn.Text = newLoc.ShortDescription;
                    writeDebugOutput(TAG, string.Format("Defaulted to location {0} {1}", newLoc.LocationID, newLoc.ShortDescription));
                }
            }

            // build the treeview control.

            _locationTreeView.TreeView_Closed += _locationTreeView_TreeView_Closed; ;

            // The button is enabled here, once a tree exists for btnLocations_Click to show.
            var generalLocBtn = FindViewById<Button>(Resource.Id.btn_locations);
            generalLocBtn.Enabled = true;

            writeDebugOutput(TAG,"Locations finished loading");
        }

        /// <summary>
        /// Applies the node picked in the location tree. An ID of int.MinValue instead opens the
        /// create-location screen, and an ID of 0 or a null argument changes nothing.
        /// </summary>
        private void _locationTreeView_TreeView_Closed(object sender, IC_TreeView.TreeViewClosedEventArgs e)
        {
            var btn = FindViewById<Button>(Resource.Id.btn_locations);

            // LocationID and the button text only change when the node has a non-empty name.
            if ((e != null) && (e.SelectedViewID != default) && (e.SelectedViewID != int.MinValue))
            {
                // update the Asset recordset.
                var thisName = e.NodeName;

                if (!string.IsNullOrEmpty(thisName))
                {
                    LocationID = e.SelectedViewID;
                    btn.Text = thisName;
                }

                // update the treeview.
                _locationTreeView.PreselectedID = LocationID;
            }
            else if ((e != null) && (e.SelectedViewID == int.MinValue))
            {
                // The new location is created for the item's current owner. Its ID comes back
                // through OnActivityResult under request code 13.
                var intent = new Intent(this, typeof(act_create_location));
                intent.PutExtra("OwnerClientUID", _completeItem.Item.OwnerClientUID);
                StartActivityForResult(intent, 13);
            }

            btn.Enabled = true;
        }

        private void _spinner_location_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            _completeItem.Item.LocationID = LocationID;
        }

        /// <summary>
        /// Java object that carries the item and its original owner and location IDs through
        /// LastNonConfigurationInstance.
        /// </summary>
        private class SavedStateWrapper : Java.Lang.Object
        {
            public int OrigOwnerID;
            public int OrigLocID;
            public CompleteItem CompleteItem;
        }
    }
}
