/*
 * Lets a user build a list of new asset entries (chip ID, asset number, serial number) under one
 * owner and one location, then passes that list as XML to the asset create/edit screen. OnCreate
 * wires every handler and starts loading the owner dropdown without waiting for it; picking an
 * owner resets the location, and picking a location enables the add button. Chip IDs come from the
 * Bluetooth timer, the integrated reader's tag store and EPC events, and all of them go through
 * one handler that validates the chip and shows it in the chip field. Adding an entry checks it
 * against parallel lists of values already added, stores it, rebuilds the list adapter and locks
 * owner and location until the list is empty again. Continue serialises the list and starts the
 * next activity; cancel returns a canceled result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PribeVio.AL;
using Core.BL;
using PribeVio.AL.DataManagers;
using AndroidBluetooth;
using static PribeVio.AL.IC_Common_Android;
using Core.BL.Authentication;

namespace PribeVio.Screens
{
    [Activity(Label = "act_multi_asset_create", WindowSoftInputMode = Android.Views.SoftInput.StateHidden)]
    public class act_multi_asset_create : BluetoothActivity
    {
        protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
        {
            get { return EmployeeRoles.Roles.SiteUser; }
        }

        private const string TAG = "act_multi_asset_create";
        //Don't mind this class. Just enjoying From Xml SERIALIZATION :)
        public struct MultiAssetEntry
        {
            [XmlElement("ChipID")]
            public string ChipID;
            [XmlElement("AssetNumber")]
            public string AssetNumber;
            [XmlElement("SerialNumber")]
            public string SerialNumber;
            [XmlElement("OwnerClientUID")]
            public int OwnerClientUID;
            [XmlElement("LocationID")]
            public int LocationID;
            [XmlElement("OwnerName")]
            public string OwnerName;
            [XmlElement("LocationDescription")]
            public string LocationDescription;
        }
        /// <summary>
        /// Holds entries in the order they were added. It is created on the first add, so it stays
        /// null until then, and the continue handler checks for that.
        /// </summary>
        List<MultiAssetEntry> _multiAssetList;
        
        #region Globals and Properties

        /// <summary>
        /// Each of these properties calls FindViewById on every access instead of keeping the view.
        /// </summary>
        private ListView _assetListView { get { return FindViewById<ListView>(Resource.Id.lvMultiAssets); } }
        private EditText _txtChipID { get { return FindViewById<EditText>(Resource.Id.txtChipID); } }
        private EditText _txtAssetNumber { get { return FindViewById<EditText>(Resource.Id.txtAssetNumber); } }
        private EditText _txtSerialNumber { get { return FindViewById<EditText>(Resource.Id.txtSerialNumber); } }
        private TextView _txtItemCount { get { return FindViewById<TextView>(Resource.Id.txtItemCount); } }
        private Spinner _spnOwnedBy { get { return FindViewById<Spinner>(Resource.Id.spn_assetCreate_owner); } }
        private Button _btnLocation { get { return FindViewById<Button>(Resource.Id.btnLocation); } }

        private Button _btnCancel { get { return FindViewById<Button>(Resource.Id.btn_global_cancel); } }
        private Button _btnContinue { get { return FindViewById<Button>(Resource.Id.btnContinue); } }
        private Button _btnClearChip { get { return FindViewById<Button>(Resource.Id.btnClearChip); } }
        private ImageButton _btnAdd { get { return FindViewById<ImageButton>(Resource.Id.btnAdd); } }

        /// <summary>
        /// Read from the "ClientUID" intent extra, or 0 when that extra is absent. It is used to
        /// look up the user's own client and is passed on to the next screen.
        /// </summary>
        private int _clientUID;
        private int _locationID;
        private int _ownerClientUID;
        private string _ownerName;
        private string _locationDesc;
        private ScannerActivity.BluetoothTimer _bluetoothTimer;

        private bool _copyAssetNumToSerial = false;
        /// <summary>
        /// Holds the asset number text from just before each edit, so the text-changed handler can
        /// tell whether the serial number still mirrors it.
        /// </summary>
        private string _assetnumberBeforeTextChanged;

        private string[] _ownerArray;
        private IC_DropDownAdapter _ownerAdapter;
        private IC_TreeView _tvLocation;

        /// <summary>
        /// These lists run parallel to _multiAssetList and back the duplicate checks. The chip list
        /// leaves out the auto-generate placeholder, so blank chips never collide with each other.
        /// </summary>
        private List<string> _addedChipIDs;
        private List<string> _addedAssetNums;
        private List<string> _addedSerialNums;

        #endregion

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = new MenuInflater(this);
            inflater.Inflate(Resource.Menu.BluetoothMenu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Builds the owner names in this order: the user's own client first when GetMyInventory is
        /// set, then customers whose status is "A" and are selected for data sync, limited to named
        /// clients and sorted by name. The adapter and the default selection are applied on the UI
        /// thread, and setting the adapter fires ItemSelected, which sets the owner fields.
        /// </summary>
        private async System.Threading.Tasks.Task fillOwnerAdapter()
        {
            MyClientManager myClientMgr = new MyClientManager();
            List<Client> clientList = new List<Client>();

            if (IC_Settings.GetMyInventory)
            {
                clientList.Add(myClientMgr.GetClientByClientUID(_clientUID));
            }

            //Load MyClientsCustomers
            MyClientsCustomersManager myClientsCustomersManager = new MyClientsCustomersManager();
            List<ClientsCustomer> myClientsCustomers = await myClientsCustomersManager.GetClientsCustomersSelectedForDataSyncAsync();
            IOrderedEnumerable<Client> ocustomers;
            
            List<int> clientUIDs = myClientsCustomers.Where(x => x.Status == "A").Select(x => x.CustomersClientUID).ToList();
            MyClientManager myClientManager = new MyClientManager();
            ocustomers = (await myClientManager.GetClientsAsync()).Where(x => !string.IsNullOrEmpty(x.Name) && clientUIDs.Contains(x.ClientUID)).OrderBy(x => x.Name);
            // DistinctBy runs after the sort and keeps the first client for each ClientUID. It
            // applies to the customers only, so the own client added earlier is not deduplicated
            // against them.
            clientList.AddRange(ocustomers.DistinctBy(s=>s.ClientUID).ToList());

            List<string> clientArray = new List<string>();
            clientArray.AddRange(clientList.Select(x => x.Name));

            _ownerArray = clientArray.ToArray();

            _ownerAdapter = new IC_DropDownAdapter(this, _ownerArray, true);
            
            RunOnUiThread(()=>{
                _spnOwnedBy.Adapter = _ownerAdapter; 

                //Set default to the incoming client uid passed in from act_assets_queue...
                //or there is ClientUIDForNewAssignedAssets set in Application 
                //Then set that on companies dropdown
                if ((Application as AppExtension.PribeVioApplication).DefaultClientUidForAssetCreate != 0)
                {
                    // A nonzero default owner from the application takes priority. Its UID is
                    // mapped to a name and the name to an adapter position; if the UID is not in
                    // the list, the name is null and the selection is left as it is.
                    string ownerName1 = clientList.Where(x => x.ClientUID == (Application as AppExtension.PribeVioApplication).DefaultClientUidForAssetCreate)
                                                   .Select(x => x.Name).FirstOrDefault();
                    if (!String.IsNullOrEmpty(ownerName1))
                    {
                        _spnOwnedBy.SetSelection(((IC_DropDownAdapter)_spnOwnedBy.Adapter).GetPosition(ownerName1));
                    }
                }
                else if (clientList.Count == 2 && IC_Settings.GetMyInventory)
                {
                    // With GetMyInventory set and exactly two entries, index 0 is the own client
                    // and index 1 is the only customer. For example, own client "A" plus customer
                    // "B" preselects "B".
                    _spnOwnedBy.SetSelection(((IC_DropDownAdapter)_spnOwnedBy.Adapter).GetPosition(clientList[1].Name));
                }
            });
        }

        /// <summary>
        /// Request code 13 comes from the create-location screen opened when the tree view closes.
        /// resultCode is not checked; a nonzero "LocationID" extra decides instead. The location is
        /// re-read to get its long description, and the add button is enabled.
        /// </summary>
        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            switch (requestCode)
            {
                case 13:
                    {
                        //New location was created...
                        int locationID = data?.GetIntExtra("LocationID", 0) ?? 0;
                        if (locationID != 0)
                        {
                            Location loc = new MyLocationManager().GetLocationByLocationID(locationID);
                            if (loc != null)
                            {
                                _btnLocation.Text = loc.LongDescription;
                                _locationID = locationID;
                                _locationDesc = data.GetStringExtra("LocationDescription") ??
                                                null;
                                Log.d(TAG, string.Format("locationID set: {0}", _locationID));
                                _btnAdd.Enabled = true;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }
        /// <summary>
        /// Handlers are attached before fillOwnerAdapter runs, so the spinner selection it makes
        /// sets the owner fields. Add stays disabled until a location is chosen.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.act_multi_asset_create);
            _clientUID = Intent.GetIntExtra("ClientUID", 0);
            Title = "Create Multiple Assets";
            _txtAssetNumber.Hint = "Enter Asset Number";
            _txtChipID.Hint = "Scan Chip or leave blank";
            _txtSerialNumber.Hint = "Enter Serial Number";
            _btnCancel.Text = "Cancel";
            _btnContinue.Text = "Continue";
            _btnClearChip.Text = "Clear";
            FindViewById<TextView>(Resource.Id.txtItemCount_Label).Text = "New Asset to be created:";
            FindViewById<TextView>(Resource.Id.spn_assetCreate_label).Text = "Owner";
            
            _btnCancel.Click += _btnCancel_Click;
            _btnContinue.Click += _btnContinue_Click;
            _btnAdd.Click += _btnAdd_Click;
            _btnClearChip.Click += _btnClearChip_Click;
            _spnOwnedBy.ItemSelected += _spnOwnedBy_ItemSelected;
            _btnLocation.Click += _btnLocation_Click;
            _btnAdd.Enabled = false;

            // The timer is bound to the chip field with the keyboard disallowed, and its
            // scan-complete event goes to the shared EPC handler.
            _bluetoothTimer = new ScannerActivity.BluetoothTimer(_txtChipID, ScannerActivity.BluetoothTimer.FieldTypeFlag.DISALLOW_KEYBOARD);
            _bluetoothTimer.BlueToothScanComplete += _bluetoothTimer_BlueToothScanComplete;
            NfcAdaptorDisabled += act_multi_asset_create_NfcAdaptorDisabled;
            NfcAdaptorEnabled += act_multi_asset_create_NfcAdaptorEnabled;
            OnEpcDataReceived += act_multi_asset_create_OnEpcDataReceived;
            // The three duplicate-tracking lists are created only when they do not exist yet.
            if (_addedAssetNums == null)
            {
                _addedAssetNums = new List<string>();
                _addedChipIDs = new List<string>();
                _addedSerialNums = new List<string>();
            }
            OnTagStoreUpdated += act_multi_asset_create_OnTagStoreUpdated;
            OnReaderConnected += act_multi_asset_create_OnReaderConnected;
            _copyAssetNumToSerial = IC_Settings.CopyAssetNumToSerialNum;
            _txtAssetNumber.BeforeTextChanged += _txtAssetNumber_BeforeTextChanged;
            _txtAssetNumber.TextChanged += _txtAssetNumber_TextChanged;
            // This call is not awaited, so OnCreate returns while the owners are still loading.
            fillOwnerAdapter();
        }

        /// <summary>
        /// When the setting is on, the asset number is mirrored into the serial number only if the
        /// serial number is empty or still equals the previous asset number. For example, with
        /// asset "AB" and serial "AB", typing "C" makes the serial "ABC"; a serial typed by hand,
        /// such as "X1", is left alone.
        /// </summary>
        private void _txtAssetNumber_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            if (_copyAssetNumToSerial)
            {
                //copy if the serialNum has not been manually enetered OR is equal to the assetNumber
                if (_txtSerialNumber.Text.Equals(_assetnumberBeforeTextChanged) || string.IsNullOrEmpty(_txtSerialNumber.Text))
                {
                    _txtSerialNumber.Text = string.Format("{0}", e.Text);
                }
            }
        }

        private void _txtAssetNumber_BeforeTextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            _assetnumberBeforeTextChanged = string.Format("{0}", e.Text);
        }

        /// <summary>
        /// The tree opens with the current location preselected and limited to the current owner's
        /// locations.
        /// </summary>
        void _btnLocation_Click(object sender, EventArgs e)
        {
            _tvLocation = new IC_TreeView();
            _tvLocation.TreeView_Closed += _tvLocation_TreeView_Closed;
            _tvLocation.PreselectedID = _locationID;
            _tvLocation.OwnerClientUID = _ownerClientUID;
            _tvLocation.ShowTreeView(IC_TreeView.TreeContent.LOCATIONS, this, false);
        }

        /// <summary>
        /// There are three outcomes. A real ID stores the location and enables add. int.MinValue
        /// means the user asked for a new location, which opens act_create_location with request
        /// code 13. Any other result, including null args or 0, disables add but keeps the stored
        /// location ID.
        /// </summary>
        void _tvLocation_TreeView_Closed(object sender, IC_TreeView.TreeViewClosedEventArgs e)
        {
            if (e != null && e.SelectedViewID != 0 && e.SelectedViewID != int.MinValue)
            {
                _btnLocation.Text = e.LongNodeName;
                _locationID = e.SelectedViewID;
                _locationDesc = e.LongNodeName;
                Log.d(TAG, string.Format("locationID set: {0}", _locationID));
                _btnAdd.Enabled = true;
            }
            //Create new location.
            else if (e != null && e.SelectedViewID == int.MinValue)
            {
                Intent i = new Intent(this, typeof(act_create_location));
                i.PutExtra("OwnerClientUID", _ownerClientUID);
                StartActivityForResult(i, 13);
            }
            else
            {
                _btnAdd.Enabled = false;
            }
        }

        /// <summary>
        /// The owner is resolved by display name. If no client matches, the earlier UID and name
        /// are kept, so p stays equal and the location is not cleared.
        /// </summary>
        void _spnOwnedBy_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            string ownerName = _spnOwnedBy.SelectedItem.ToString();

            if (!String.IsNullOrEmpty(ownerName))
            {
                int p = _ownerClientUID;
                Client client = new MyClientManager().getClientByName(ownerName);
                if (client != null)
                {
                    _ownerClientUID = client.ClientUID;
                    _ownerName = ownerName;
                }
                _btnLocation.Enabled = true;
                //only clear if owner has changed
                if (p != _ownerClientUID)
                {
                    // The owner changed, so the stored location ID is reset to 0 and its
                    // description to empty, because locations are tied to an owner.
                    _btnLocation.Text = "Select Location";
                    _locationID = 0;
                    _locationDesc = string.Empty;
                    Log.d(TAG, string.Format("locationID set: {0}", _locationID));
                }
            }
            else
            {
                _btnLocation.Enabled = false;
            }
        }

        /// <summary>
        /// Reads from the integrated reader are forwarded only while _allowReads is true. Each one
        /// becomes an EPC event on the UI thread, so it takes the same validation path as other
        /// scans.
        /// </summary>
        void act_multi_asset_create_OnTagStoreUpdated(object sender, BluetoothActivity.TagStoreUpdatedEventArgs e)
        {
            Log.d(TAG, "Integrated BT Read: " + e.Row.ChipID);

            if (_allowReads)
            {
                RunOnUiThread(() =>
                {
                    ScannerActivity.EpcDataReceivedEventArgs eArgs = new ScannerActivity.EpcDataReceivedEventArgs();
                    eArgs.EPC = e.Row.ChipID;
                    act_multi_asset_create_OnEpcDataReceived(this, eArgs);
                });
            }
        }

        void act_multi_asset_create_OnReaderConnected(object sender, EventArgs e)
        {
            // On connect, the stored power level is applied to the reader again.
            int powerLevel = BluetoothReader.PowerLevel;
            BluetoothReader.setOutputPower(powerLevel);
        }

        void _btnClearChip_Click(object sender, EventArgs e)
        {
            // Clearing the chip field unlocks it for a new scan and hides the clear button itself,
            // which is the sender.
            _txtChipID.Text = null;
            _txtChipID.Enabled = true;
            ((Button)sender).Visibility = ViewStates.Gone;
        }


        void _bluetoothTimer_BlueToothScanComplete(object sender, ScannerActivity.BluetoothTimer.BlueToothScanEventArgs e)
        {
            ScannerActivity.EpcDataReceivedEventArgs args = new ScannerActivity.EpcDataReceivedEventArgs();
            args.EPC = e.EPC;
            act_multi_asset_create_OnEpcDataReceived(this, args);
        }

        /// <summary>
        /// Read ChipID from RFID reader on form
        /// 
        /// Take that ChipID and check if it is already attached to an Asset.
        /// 
        /// If it is, then display error
        /// If not, then display ChipID onto form
        /// </summary>
        void act_multi_asset_create_OnEpcDataReceived(object sender, ScannerActivity.EpcDataReceivedEventArgs e)
        {
            // Further tag-store reads are ignored while this runs; the flag is set back at the end
            // whatever the outcome.
            _allowReads = false;
            string message = string.Empty;
            // ChipIsValid fills message with the reason a chip is rejected.
            if (IC_SharedFunctions.ChipIsValid(e.EPC, ref message)) //Check if chipID reads
            {

                //Check if ChipID is already attached to an Asset
                ChipsOnItem chipCheck = new MyChipsOnItemsManager().GetChipsOnItemByChipUID(e.EPC);
                // An active link ("A") in chips-on-items means the chip already belongs to an
                // asset, so the field is blanked and the scan rejected.
                if (chipCheck != null && chipCheck.Status == "A")
                {
                    RunOnUiThread(() =>
                    {
                        _txtChipID.Text = string.Empty;
                    });
                    notifyUserOfError("This chipID is already assigned to an Asset.");
                }
                else if (_addedChipIDs.Contains(e.EPC))
                {
                    // This catches chips already queued in this session and not yet saved.
                    notifyUserOfError("Chip ID already in list");
                }
                else //Good.
                {
                    // An accepted chip is locked into the field until it is cleared or the entry
                    // is added.
                    RunOnUiThread(() =>
                    {
                        _txtChipID.Text = e.EPC;
                        _txtChipID.Enabled = false;
                        _btnClearChip.Visibility = ViewStates.Visible;
                    });
                }
            }
            else
            {
                // Invalid reads with an empty EPC are dropped without any message.
                if (!string.IsNullOrEmpty(e.EPC))
                {
                    notifyUserOfError(message);
                }
            }
            _allowReads = true;
        }

        /// <summary>
        /// The toast is posted to the UI thread so this can be called from reader and timer
        /// callbacks.
        /// </summary>
        void notifyUserOfError(string errorMsg)
        {
            RunOnUiThread(() =>
            {
                Toast.MakeText(this, errorMsg, ToastLength.Short).Show();
            });
        }


        void act_multi_asset_create_NfcAdaptorEnabled(object sender, EventArgs e)
        {
            // SetCompoundDrawables uses the bounds already set on the drawable, so the icon is
            // given a 60 by 60 box before it is attached.
            Drawable img = Resources.GetDrawable(Resource.Drawable.nfcnum32);
            img.SetBounds(0, 0, 60, 60);
            RunOnUiThread(() => { _txtChipID.SetCompoundDrawables(img, null, null, null); });
        }

        void act_multi_asset_create_NfcAdaptorDisabled(object sender, EventArgs e)
        {
            RunOnUiThread(() => { _txtChipID.SetCompoundDrawables(null, null, null, null); });
        }

        /// <summary>
        /// Checks run in this order, each stopping at the first failure: an asset number or chip is
        /// required; the chip must not be in the list; the asset number must not be in the list;
        /// and the asset number must be unique for this location and owner, unless the module
        /// allows duplicate asset numbers.
        /// </summary>
        void _btnAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(_txtAssetNumber.Text.Trim()) && string.IsNullOrEmpty(_txtChipID.Text))
            {
                notifyUserOfError("You must specify an Asset Number or ChipID");
                return;
            }
            // A blank chip never matches here, because blanks are stored as the placeholder and
            // kept out of _addedChipIDs.
            if (_addedChipIDs.Contains(_txtChipID.Text.Trim()))
            {
                notifyUserOfError("Chip ID already in list");
                return;
            }
            if (!IC_HasModule.AllowDuplicateAssetNumbers && !string.IsNullOrEmpty(_txtAssetNumber.Text.Trim()) && _addedAssetNums.Contains(_txtAssetNumber.Text.Trim()))
            {
                notifyUserOfError("Asset Number already in list");
                return;
            }
            // The stored uniqueness check also runs when the asset number is blank, as long as a
            // chip was given.
            if (!IC_HasModule.AllowDuplicateAssetNumbers && !new MyItemManager().isUniqueAssetNumber(_txtAssetNumber.Text.Trim(), _locationID, _ownerClientUID, 0))
            {
                notifyUserOfError("This AssetNumber is already in use.");
                return;
            }
            else
            {
                MultiAssetEntry entry = new MultiAssetEntry();
                // A blank chip becomes the "(Auto Generate)" placeholder. The same literal is
                // tested below to keep it out of the chip list.
                entry.ChipID = (string.IsNullOrEmpty(_txtChipID.Text) ? "(Auto Generate)" : _txtChipID.Text);
                entry.AssetNumber = _txtAssetNumber.Text;
                entry.SerialNumber = _txtSerialNumber.Text;
                entry.OwnerClientUID = _ownerClientUID;
                entry.OwnerName = _ownerName;
                entry.LocationID = _locationID;
                entry.LocationDescription = _locationDesc;

                if (_multiAssetList == null)
                    _multiAssetList = new List<MultiAssetEntry>();

                _multiAssetList.Add(entry);
                _addedAssetNums.Add(entry.AssetNumber);
                _addedSerialNums.Add(entry.SerialNumber);
                if (entry.ChipID != "(Auto Generate)")
                    _addedChipIDs.Add(entry.ChipID);

                // A new adapter is built over the same list object on each add and then attached,
                // which redraws every row.
                MultiAssetItemAdaptor _adapter = new MultiAssetItemAdaptor(this, _multiAssetList);
                _adapter.OnListItemDeleted -= adapter_OnListItemDeleted; //just to be safe
                _adapter.OnListItemDeleted += adapter_OnListItemDeleted;
                RunOnUiThread(() =>
                {
                    _assetListView.Adapter = _adapter;
                    _txtChipID.Text = null;
                    _txtChipID.Enabled = true;
                    _btnClearChip.Visibility = ViewStates.Gone;
                    _txtItemCount.Text = _multiAssetList.Count.ToString();
                    // Owner and location are locked once the list has an entry, so all entries
                    // share them until the list is emptied.
                    _spnOwnedBy.Enabled = false;
                    _btnLocation.Enabled = false;
                });
            }
        }

        /// <summary>
        /// The event's position picks the entry, and Remove then deletes the first entry equal to
        /// it field by field. The parallel lists each drop the first matching string; removing the
        /// placeholder from the chip list finds nothing.
        /// </summary>
        void adapter_OnListItemDeleted(object sender, MultiAssetItemAdaptor.ListItemDeletedEventArgs e)
        {
            MultiAssetEntry entry = _multiAssetList[e.position];
            _multiAssetList.Remove(entry);
            _addedChipIDs.Remove(e.ChipID);
            _addedAssetNums.Remove(e.AssetNumber);
            _addedSerialNums.Remove(e.SerialNumber);
            MultiAssetItemAdaptor _adapter = (MultiAssetItemAdaptor)sender;
            RunOnUiThread(() =>
            {
                // Attaching the adapter again redraws the rows. Emptying the list unlocks owner
                // and location.
                _assetListView.Adapter = _adapter;
                _txtItemCount.Text = _multiAssetList.Count.ToString();
                if (_multiAssetList.Count == 0)
                {
                    _spnOwnedBy.Enabled = true;
                    _btnLocation.Enabled = true;
                }
            });
        }

        /// <summary>
        /// The list is serialised as List&lt;MultiAssetEntry&gt; and sent as the
        /// "MultiAssetEntryXml" extra together with ClientUID. This activity finishes right after
        /// starting the next one.
        /// </summary>
        void _btnContinue_Click(object sender, EventArgs e)
        {
            if (_multiAssetList != null && _multiAssetList.Count > 0)
            {
                String xmlList = new IC_Tools.MyXmlSerializer(typeof(List<MultiAssetEntry>)).GetXml(_multiAssetList);


                Intent i = new Intent(this, typeof(act_asset_create_edit_v2));
                i.PutExtra("ClientUID", _clientUID);
                i.PutExtra("MultiAssetEntryXml", xmlList);
                StartActivityForResult(i, 2);
                Finish();
            }
            else
            {
                notifyUserOfError("To continue, you must prepare at least one Asset");
            }
        }

        void _btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel reports Result.Canceled to the caller and closes without passing on any
            // entries.
            SetResult(Result.Canceled);
            Finish();
        }

        /// <summary>
        /// This flag gates tag-store reads while a chip is being checked.
        /// </summary>
        private bool _allowReads = true;
        /// <summary>
        /// The adapter shares the activity's list by reference, so changes made by the activity
        /// show up when the adapter is attached again. Item IDs are simply positions.
        /// </summary>
        protected class MultiAssetItemAdaptor : BaseAdapter<MultiAssetEntry>
        {
            private List<MultiAssetEntry> _items;
            private Activity _activity;

            /// <summary>
            /// Starting with an empty delegate lets the remove handler raise the event even when
            /// nobody has subscribed.
            /// </summary>
            public event ListItemDeleted OnListItemDeleted = (sender, e) => { };
            public MultiAssetItemAdaptor(Activity activity, List<MultiAssetEntry> items)
            {
                _activity = activity;
                _items = items;
            }

            public override long GetItemId(int position)
            {
                return position;
            }
            public override MultiAssetEntry this[int position]
            {
                get
                {
                    return _items[position];
                }
            }
            public override int Count
            {
                get
                {
                    return _items.Count;
                }
            }

            /// <summary>
            /// A new row view is inflated on every call and convertView is not reused. The remove
            /// handler keeps the row's position and reads the item's values again at click time.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                View view = _activity.LayoutInflater.Inflate(Resource.Layout.CustomMultiAssetItem, null);
                view.FindViewById<TextView>(Resource.Id.txtChipID_Label).Text = "Chip ID";
                view.FindViewById<TextView>(Resource.Id.txtAssetNumber_Label).Text = "Asset Number";
                view.FindViewById<TextView>(Resource.Id.txtSerialNumber_Label).Text = "Serial Number";

                view.FindViewById<TextView>(Resource.Id.txtChipID).Text = _items[position].ChipID;
                view.FindViewById<TextView>(Resource.Id.txtAssetNumber).Text = _items[position].AssetNumber;
                view.FindViewById<TextView>(Resource.Id.txtSerialNumber).Text = _items[position].SerialNumber;

                view.FindViewById<ImageButton>(Resource.Id.btnRemove).Click += (sender, e) =>
                {
                    ListItemDeletedEventArgs listItemDeletedEventArgs = new ListItemDeletedEventArgs();
                    listItemDeletedEventArgs.position = position;
                    listItemDeletedEventArgs.ChipID = _items[position].ChipID;
                    listItemDeletedEventArgs.AssetNumber = _items[position].AssetNumber;
                    listItemDeletedEventArgs.SerialNumber = _items[position].SerialNumber;
                    OnListItemDeleted(this, listItemDeletedEventArgs);
                };
                return view;
            }
            /// <summary>
            /// Carries the position used to find the entry, plus the values that the activity
            /// removes from its duplicate-tracking lists.
            /// </summary>
            public class ListItemDeletedEventArgs : EventArgs
            {
                public int position;
                public String ChipID;
                public String AssetNumber;
                public String SerialNumber;
            }
            public delegate void ListItemDeleted(object sender, ListItemDeletedEventArgs e);
        }
    }
}
