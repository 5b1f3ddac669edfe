/*
 * Collects Assets into an on-screen list and then runs the bulk action chosen by the ActivityMode
 * extra. Input comes from ItemUIDs passed in the Intent, from reader events raised by the base
 * activity, and from the Add button or barcode scans. All of it reaches addRow, which skips
 * duplicate keys and refreshes the list. _rows holds what is shown and is keyed by ItemUID, or by
 * chip when removing chips; the inherited mItemUIDs holds the ItemUIDs handed to the action.
 * Continue either returns the list, opens a form, picks a location and moves each Asset in turn,
 * or confirms and deletes the chips.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using AndroidBluetooth;

using Core.BL;
using Core.BL.Authentication;

using PribeVio.AL;
using PribeVio.AL.DataManagers;

namespace PribeVio.Screens
{
    /// <summary>
    /// Collects Assets one at a time (chip read by NFC, Bluetooth, Alien or headphone-jack reader, barcode or typed
    /// Asset number) and performs the bulk action named by the ActivityMode extra: GENERAL_SELECTION, MOVE, SCRAP
    /// and UTI return the collected ItemUIDs as "ItemUID"; REMOVE_CHIPS takes the scanned chips off their Assets.
    /// </summary>
    [Activity(Label = "Select Assets", WindowSoftInputMode = SoftInput.AdjustPan)]
    public class act_bulk_input : BluetoothActivity
    {
        public const string TAG = "act_bulk_input";

        /// <summary>
        /// Values of the ActivityMode extra; when the extra is absent the screen runs as
        /// GENERAL_SELECTION and keeps its default title.
        /// </summary>
        protected const string GENERAL_SELECTION = "GENERAL_SELECTION";
        protected const string MOVE = "MOVE";
        protected const string SCRAP = "SCRAP";
        protected const string UTI = "UTI";
        protected const string REMOVE_CHIPS = "REMOVE_CHIPS";

        /// <summary>
        /// Request codes that OnActivityResult uses to tell apart the form, the new-location screen
        /// and the other scanner screen.
        /// </summary>
        private const int REQUEST_FILL_FORM = 3;
        private const int REQUEST_CREATE_LOCATION = 13;
        private const int REQUEST_OTHER_SCANNER = 20;

        /// <summary>
        /// Read once in OnCreate; switchScanner forwards it so the other scanner screen runs the
        /// same action.
        /// </summary>
        protected string _activityMode;

        // the list on screen: ItemUID (or, removing chips, the chip) and its text
        protected List<KeyValuePair<string, string>> _rows = new List<KeyValuePair<string, string>>();

        /// <summary>
        /// Kept as a field so its OwnerClientUID can scope a new location when the user asks to
        /// create one.
        /// </summary>
        private IC_TreeView _locationTreeView;
        /// <summary>
        /// Move state shared by confirmMove and moveNextAsset: the target location, the next
        /// position in mItemUIDs, and GPS coordinates read once and applied to every moved Asset.
        /// </summary>
        private int _locationID;
        private int _moveIndex;
        private string _gpsCoordinates;

        protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
        {
            get { return EmployeeRoles.Roles.ReportUser; }
        }

        #region View properties

        public Button btnCancel
        {
            get { return FindViewById<Button>(Resource.Id.btnCancel); }
        }

        public Button btnContinue
        {
            get { return FindViewById<Button>(Resource.Id.btnContinue); }
        }

        /// <summary>
        /// Overridable so a subclass can use another layout; OnCreate wires btnCancel and
        /// btnContinue on any layout it returns, so that layout needs those ids.
        /// </summary>
        protected virtual int ContentLayout
        {
            get { return Resource.Layout.bulk_select; }
        }

        /// <summary>
        /// Views are looked up on every access; subclasses override these to point at their own
        /// layout's ids.
        /// </summary>
        protected virtual ListView lvRows
        {
            get { return FindViewById<ListView>(Resource.Id.listview); }
        }

        protected virtual TextView txtCount
        {
            get { return FindViewById<TextView>(Resource.Id.lbl_selectedAssetsCount); }
        }

        private IC_EditText txtInput
        {
            get { return FindViewById<IC_EditText>(Resource.Id.txt_input); }
        }

        #endregion

        #region Activity overrides

        /// <summary>
        /// base.OnCreate runs first, then the layout is set, before any FindViewById.
        /// IsModeRemoveChips and mItemUIDs are set before pre-selected Assets are added, because
        /// addAsset and refreshList depend on both.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(ContentLayout);

            _activityMode = Intent.GetStringExtra("ActivityMode") ?? GENERAL_SELECTION;
            mBulkActivity = true;
            IsModeRemoveChips = _activityMode == REMOVE_CHIPS;
            mItemUIDs = new List<int>();

            switch (_activityMode)
            {
                case MOVE: Title = "Move Assets"; break;
                case SCRAP: Title = "Scrap Assets"; break;
                case UTI: Title = "Record UTI"; break;
                case REMOVE_CHIPS: Title = "Remove Chips"; break;
            }

            // Each pre-selected ItemUID is loaded and passed through addAsset, so child Assets are
            // rejected here with the same toast as scanned ones.
            int[] preSelected = Intent.GetIntArrayExtra("ItemUID");
            if (preSelected != null)
            {
                var assetManager = new MyBasicAssetsViewManager();
                foreach (int itemUID in preSelected)
                {
                    addAsset(assetManager.GetBasicAssetByItemUID(itemUID));
                }
            }

            btnCancel.Text = "Cancel";
            btnCancel.Click += btnCancel_Click;
            btnContinue.Text = "Continue";
            btnContinue.Click += btnContinue_Click;
            lvRows.ItemClick += lvRows_ItemClick;

            // Reader events feed the same paths as typed input: a raw EPC goes through addChip,
            // and a tag-store row goes through its own handler.
            OnEpcDataReceived += (sender, e) => addChip(e.EPC);
            OnTagStoreUpdated += act_bulk_input_OnTagStoreUpdated;
            OnParentChildAssetFound += (sender, e) => toastChildAsset();

            // setUpInput is virtual, so a subclass can drop the text-field input. The first
            // refreshList shows the count, including pre-selected Assets.
            setUpInput();
            refreshList();
        }

        protected virtual void setUpInput()
        {
            // A barcode scan goes to the same handler as the Add button, and that handler reads
            // the text field.
            txtInput.Hint = IsModeRemoveChips ? "Scan Chips" : "Scan Chips or enter an Asset Number";
            Button btnAdd = FindViewById<Button>(Resource.Id.btn_add);
            btnAdd.Text = "Add";
            btnAdd.Click += btnAdd_Click;
            OnBarcodeScanned += btnAdd_Click;
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            new MenuInflater(this).Inflate(Resource.Menu.bulk_actions, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // Opens the batch screen with the current list, then lets the base class handle the
            // item too.
            if (item.ItemId == Resource.Id.mnuBatchMode)
            {
                switchScanner(true);
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            switch (requestCode)
            {
                // A completed form ends this screen and returns the collected ItemUIDs.
                case REQUEST_FILL_FORM:
                    if (resultCode == Result.Ok)
                        finishWithResult();
                    break;
                case REQUEST_CREATE_LOCATION:
                    // A newly created location leads to the same move confirmation as one picked
                    // from the tree; its ID is 0 if the extra is missing.
                    if (resultCode == Result.Ok)
                        confirmMove(data.GetIntExtra("LocationID", 0), data.GetStringExtra("LocationDescription"));
                    break;
                case REQUEST_OTHER_SCANNER:
                    // The other scanner screen's result is passed straight to this screen's
                    // caller, and this screen closes, so the caller sees a single result.
                    SetResult(resultCode, data);
                    Finish();
                    break;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        #endregion

        #region Collecting Assets

        /// <summary>
        /// Overridable so a subclass can show its own progress dialog while chips are removed.
        /// </summary>
        protected virtual IC_Common_Android.GeneralProgressDialog newProgressDialog()
        {
            return new IC_Common_Android.GeneralProgressDialog(this);
        }

        /// <summary>A chip read by any of the readers, or typed: its Asset joins the list (removing chips: the chip does).</summary>
        protected void addChip(string chipID)
        {
            // When removing chips, a row's key is the chip itself, shown as chip and Asset number.
            // A chip with no assignment only raises a toast.
            if (IsModeRemoveChips)
            {
                ChipsOnItem chip = new MyChipsOnItemsManager().GetChipsOnItemByChipUID(chipID);
                if (chip == null)
                {
                    toastUnassignedChip();
                    return;
                }
                addRow(chipID, string.Format("{0} - {1}", chipID, new MyItemManager().GetAssetNumber(chip.ItemUID)));
                return;
            }

            vw_BasicAsset asset = new MyBasicAssetsViewManager().GetBasicAssetByChipID(chipID);
            if (asset == null)
            {
                toastUnassignedChip();
                return;
            }
            addAsset(asset);
        }

        /// <summary>
        /// Runs asynchronously. The search filter's results are cut to exact case-insensitive
        /// AssetNumber matches, so typing a10 keeps A10 and drops A100 if the search returns it.
        /// Every matching Asset is added.
        /// </summary>
        private async void addAssetNumber(string assetNumber)
        {
            List<vw_BasicAsset> assets = (await new MyBasicAssetsViewManager().SearchItemsByFilter(new IC_SearchFilter(assetNumber, "A")))
                .Where(x => string.Equals(x.AssetNumber, assetNumber, StringComparison.OrdinalIgnoreCase))
                .ToList();

            if (assets.Count == 0)
            {
                RunOnUiThread(() => Toast.MakeText(this, "Asset not found", ToastLength.Short).Show());
                return;
            }

            foreach (vw_BasicAsset asset in assets)
            {
                if (IsModeRemoveChips)
                {
                    // When removing chips, the Asset's chips with status A are listed one row
                    // each, skipping any whose ChipID is NOCHIPID.
                    foreach (ChipsOnItem chip in (await new MyChipsOnItemsManager().GetChipsOnItemsByItemUIDAsync(asset.ItemUID)).Where(x => x.Status == "A" && x.ChipID != "NOCHIPID"))
                        addRow(chip.ChipID, string.Format("{0} - {1}", chip.ChipID, asset.AssetNumber));
                }
                else
                {
                    addAsset(asset);
                }
            }
        }

        /// <summary>
        /// Only top-level Assets are accepted, and a child raises a toast. The ItemUID is added to
        /// mItemUIDs at most once, and addRow also drops a repeated key.
        /// </summary>
        protected void addAsset(vw_BasicAsset asset)
        {
            if (asset.ParentItemUID != null)
            {
                toastChildAsset();
                return;
            }

            if (!mItemUIDs.Contains(asset.ItemUID))
                mItemUIDs.Add(asset.ItemUID);

            addRow(asset.ItemUID.ToString(), string.Format("{0} - {1} ({2})", asset.AssetNumber, asset.Description, asset.LocationDescription));
        }

        /// <summary>
        /// A repeated key is ignored without notice. The refresh is posted to the UI thread, so
        /// callers need not run on it.
        /// </summary>
        protected void addRow(string key, string text)
        {
            if (_rows.Any(x => x.Key == key))
                return;

            _rows.Add(new KeyValuePair<string, string>(key, text));
            RunOnUiThread(refreshList);
        }

        /// <summary>
        /// Rebuilds the adapter from _rows each time, so list positions match _rows indexes. The
        /// count shown is _rows.Count, not mItemUIDs.Count.
        /// </summary>
        protected void refreshList()
        {
            lvRows.Adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleListItem1, _rows.Select(x => x.Value).ToList());
            txtCount.Text = string.Format(IsModeRemoveChips ? "{0} Chips to remove (tap one to take it off the list)" : "{0} Assets selected (tap one to take it off the list)", _rows.Count);
        }

        /// <summary>
        /// Also drops the base class's tag store, so a later scan starts from an empty store.
        /// </summary>
        protected void clearList()
        {
            _rows.Clear();
            mItemUIDs.Clear();
            mTagDataStore = null;
            refreshList();
        }

        private void toastUnassignedChip()
        {
            RunOnUiThread(() => Toast.MakeText(this, "Unassigned Chip Scanned", ToastLength.Short).Show());
        }

        private void toastChildAsset()
        {
            RunOnUiThread(() => Toast.MakeText(this, "Child Assets go with their Parent; scan the Parent Asset", ToastLength.Short).Show());
        }

        private void act_bulk_input_OnTagStoreUpdated(object sender, TagStoreUpdatedEventArgs e)
        {
            // Rows with ItemUID 0 are not added to the list.
            if (e.Row.ItemUID == 0)
                return;

            // BluetoothActivity has added the Asset to mItemUIDs; removing chips, its row carries the chip as AssetNumber
            if (IsModeRemoveChips)
                addRow(e.Row.AssetNumber, string.Format("{0} - {1}", e.Row.AssetNumber, e.Row.Description));
            else
                addRow(e.Row.ItemUID.ToString(), string.Format("{0} - {1} ({2})", e.Row.AssetNumber, e.Row.Description, e.Row.LocationDesc));
        }

        private void lvRows_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            // e.Position indexes _rows directly, because the adapter is built from _rows in order.
            // Only outside chip removal is the key an ItemUID, so only then is it parsed and taken
            // out of mItemUIDs.
            string key = _rows[e.Position].Key;
            _rows.RemoveAt(e.Position);
            if (!IsModeRemoveChips)
                mItemUIDs.Remove(int.Parse(key));
            refreshList();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The field is cleared before the lookup, so the next scan starts empty; blank input
            // does nothing.
            string text = txtInput.Text.Trim();
            txtInput.Text = string.Empty;
            if (string.IsNullOrEmpty(text))
                return;

            // a Bluetooth reader that types into the field gives a chip; anything else is an Asset number
            if (new MyChipsOnItemsManager().GetChipsOnItemByChipUID(text) != null)
                addChip(text);
            else
                addAssetNumber(text);
        }

        /// <summary>
        /// Saves the batch preference and opens the other scanner screen for result, passing the
        /// mode. ItemUIDs are passed only outside chip removal, so collected chips do not carry
        /// over. This screen stays underneath and relays the result.
        /// </summary>
        protected void switchScanner(bool batch)
        {
            IC_Settings.BatchReaderEnabled = batch;
            Intent scanner = new Intent(this, batch ? typeof(act_batch_scanning) : typeof(act_bulk_input));
            scanner.PutExtra("ActivityMode", _activityMode);
            if (!IsModeRemoveChips)
                scanner.PutExtra("ItemUID", mItemUIDs.ToArray());
            StartActivityForResult(scanner, REQUEST_OTHER_SCANNER);
        }

        #endregion

        #region Bulk actions

        private void btnCancel_Click(object sender, EventArgs e)
        {
            SetResult(Result.Canceled);
            Finish();
        }

        private void btnContinue_Click(object sender, EventArgs e)
        {
            // GENERAL_SELECTION returns even an empty list; every other mode needs at least one
            // row.
            if (_activityMode == GENERAL_SELECTION)
            {
                finishWithResult();
                return;
            }

            if (_rows.Count == 0)
            {
                Toast.MakeText(this, IsModeRemoveChips ? "No Chips scanned" : "No Assets selected", ToastLength.Short).Show();
                return;
            }

            switch (_activityMode)
            {
                case UTI:
                case SCRAP:
                    Intent fillForm = new Intent(this, typeof(act_fill_form));
                    fillForm.PutExtra("ItemUID", mItemUIDs.ToArray());
                    // UTI and SCRAP share one form and differ only by the OperationID passed.
                    fillForm.PutExtra("OperationID", _activityMode == UTI ? -1 : -2);
                    StartActivityForResult(fillForm, REQUEST_FILL_FORM);
                    break;
                case MOVE:
                    chooseLocation();
                    break;
                case REMOVE_CHIPS:
                    // The wording follows the row count: one row gives "Remove 1 Chip from its
                    // Asset?", three give "Remove 3 Chips from their Assets?".
                    var confirm = new MyPribeVioDialog(this, "Remove Chips", string.Format("Remove {0} Chip{1} from {2}?",
                        _rows.Count, _rows.Count > 1 ? "s" : string.Empty, _rows.Count > 1 ? "their Assets" : "its Asset")) { BtnYesText = "Remove" };
                    confirm.OnUserConfirmationRecieved += (s, args) =>
                    {
                        if (args.UserResponse == UserConfirmationResult.OK)
                            removeChips();
                    };
                    confirm.Show();
                    break;
            }
        }

        /// <summary>
        /// The result Intent carries the collected ItemUIDs as an int array under "ItemUID".
        /// </summary>
        private void finishWithResult()
        {
            Intent result = new Intent(this, typeof(act_assets));
            result.PutExtra("ItemUID", mItemUIDs.ToArray());
            SetResult(Result.Ok, result);
            Finish();
        }

        /// <summary>
        /// Deletes the chip of each row in turn and adds up what each call returns. A total of 1
        /// gives "1 Chip removed" and 0 gives "0 Chips removed". The screen then closes.
        /// </summary>
        private void removeChips()
        {
            var pd = newProgressDialog();
            pd.Show();

            var chipManager = new MyChipsOnItemsManager();
            int removed = _rows.Sum(x => chipManager.DeleteChipsOnItems(x.Key));

            pd.Dismiss();
            Toast.MakeText(this, string.Format("{0} Chip{1} removed", removed, removed == 1 ? string.Empty : "s"), ToastLength.Short).Show();
            Finish();
        }

        private void chooseLocation()
        {
            _locationTreeView = new IC_TreeView();
            // The location tree is scoped to the owner client of the first collected Asset.
            _locationTreeView.OwnerClientUID = new MyBasicAssetsViewManager().GetBasicAssetByItemUID(mItemUIDs[0]).OwnerClientUID;
            _locationTreeView.TreeView_Closed += _locationTreeView_TreeView_Closed;
            _locationTreeView.ShowTreeView(IC_TreeView.TreeContent.LOCATIONS, this, false);
        }

        private void _locationTreeView_TreeView_Closed(object sender, IC_TreeView.TreeViewClosedEventArgs e)
        {
            // A real selection leads to a confirmation. int.MinValue means the user wants a new
            // location, which opens the create screen for result. A null event or a SelectedViewID
            // of 0 does nothing.
            if ((e != null) && (e.SelectedViewID != default) && (e.SelectedViewID != int.MinValue))
            {
                confirmMove(e.SelectedViewID, e.LongNodeName);
            }
            else if ((e != null) && (e.SelectedViewID == int.MinValue))
            {
                var intent = new Intent(this, typeof(act_create_location));
                intent.PutExtra("OwnerClientUID", _locationTreeView.OwnerClientUID);
                StartActivityForResult(intent, REQUEST_CREATE_LOCATION);
            }
        }

        private void confirmMove(int locationID, string locationName)
        {
            // The count and plural come from mItemUIDs: two Assets give "Move 2 Assets to …?".
            var confirm = new MyPribeVioDialog(this, "Move Assets", string.Format("Move {0} Asset{1} to {2}?",
                mItemUIDs.Count, mItemUIDs.Count > 1 ? "s" : string.Empty, locationName)) { BtnYesText = "Move" };
            confirm.OnUserConfirmationRecieved += (s, args) =>
            {
                if (args.UserResponse == UserConfirmationResult.OK)
                {
                    _locationID = locationID;
                    _moveIndex = 0;
                    _gpsCoordinates = getGpsCoordinates();
                    // Continue is disabled so a second move cannot start while this one runs; the
                    // screen finishes once the chain ends.
                    btnContinue.Enabled = false;
                    moveNextAsset();
                }
            };
            confirm.Show();
        }

        /// <summary>Moves the Assets one after the other, each with its Parent/Child relations as a single move does.</summary>
        private async void moveNextAsset()
        {
            if (_moveIndex >= mItemUIDs.Count)
            {
                RunOnUiThread(() =>
                {
                    Toast.MakeText(this, "Asset data updated.", ToastLength.Short).Show();
                    finishWithResult();
                });
                return;
            }

            // The post-increment moves the index forward before any early return, so a skipped or
            // cancelled Asset is never handled again.
            CompleteItem completeItem = new MyItemManager().GetItemByItemUID(mItemUIDs[_moveIndex++]);
            if (completeItem.Item.LocationID == _locationID)
            {
                moveNextAsset();
                return;
            }

            completeItem.Item.LocationID = _locationID;
            // The GPS coordinates are written only when the base class could read a position.
            if (_gpsCoordinates != NO_COORDS)
                completeItem.Item.GpsCoordinates = _gpsCoordinates;

            var prompt = new AssetUpdateDialog(this);
            prompt.OnResponseReceived += (s, args) =>
            {
                if (args.Response == ParentChild.AssetUpdateAgent.UserResponse.CANCEL)
                    moveNextAsset();
            };
            var agent = new MobileAssetUpdateAgent(completeItem, prompt, new MobileAssetDataSource(MyDBConnection.database));
            await agent.InitilizeAgent();
            // Subscribed before UpdateAsset, so this save's completion moves the chain on.
            agent.OnSaveAssetComplete += (s, args) => moveNextAsset();
            agent.UpdateAsset(false);
        }

        #endregion
    }
}
