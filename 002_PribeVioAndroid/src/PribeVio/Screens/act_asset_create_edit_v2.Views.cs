/*
 * Asset create and edit screen: holds the screen's widgets, the working asset in `_completeItem`
 * and the dropdown data, and fills the owner, assigned-to and prefill spinners. Each widget
 * property looks its view up again on every access, so it works only after the layout has been
 * inflated. The fill methods load lists through the data managers and set adapters and selections
 * on the UI thread. Selection handlers write the choice back into `_completeItem.Item`, so
 * `_completeItem` must exist before any spinner fires. Picking a prefill copies its description,
 * attribute rows and files onto the asset and then reloads the attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Hardware;
using Android.OS;
using Android.Runtime;
using Android.Telephony;
using Android.Views;
using Android.Widget;
using Core.BL;
using PribeVio.AL;
using Newtonsoft.Json;
using Core.BL.Authentication;
using PribeVio.AL.DataManagers;
using static PribeVio.AL.IC_Common_Android;
using static PribeVio.AL.PribeVioActivity;



namespace PribeVio.Screens
{
    public partial class act_asset_create_edit_v2 : LocationActivity
    {
        /// <summary>
        /// Doubles as the `ActivityName` reported to the base activity.
        /// </summary>
        const string TAG = "act_asset_create_edit_v2";
        /// <summary>
        /// Access gate for the screen: the base activity compares the user's role against
        /// `Asset_Tracker`.
        /// </summary>
        protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess { get { return Core.BL.Authentication.EmployeeRoles.Roles.Asset_Tracker; } }
        protected override string ActivityName { get { return TAG; } }
        private int SPINNER_DROPDOWN_RESOURCE = Resource.Layout.ic_spinner_dropdown_item;

        /// <summary>
        /// Each access calls `FindViewById` again rather than caching, so the property returns null
        /// if the current layout lacks the id.
        /// </summary>
        private Button _btnCancel { get { return FindViewById<Button>(Resource.Id.btnCancel_createEdit); } }
        private Button _btnSave { get { return FindViewById<Button>(Resource.Id.btnSaveOrDone_createEdit); } }
        private Button _additionalAction { get { return FindViewById<Button>(Resource.Id.btnSaveMore_createEdit); } }
        private TextView _additionalText { get { return FindViewById<TextView>(Resource.Id.tvActionText); } }
        private LinearLayout _detailsSectionLayout { get { return FindViewById<LinearLayout>(Resource.Id.detailsSectionLayout); } }
        private LinearLayout _attributesSectionLayout { get { return FindViewById<LinearLayout>(Resource.Id.attribsSectionLayout); } }
        private LinearLayout _attachmentsSectionLayout { get { return FindViewById<LinearLayout>(Resource.Id.attachmentsSectionLayout); } }
        private LinearLayout _attachmentsLayout { get { return FindViewById<LinearLayout>(Resource.Id.attachmentsLayout); } }
        private LinearLayout _certSectionLayout { get { return FindViewById<LinearLayout>(Resource.Id.certSectionLayout); } }
        private LinearLayout _inspSectionLayout { get { return FindViewById<LinearLayout>(Resource.Id.inspSectionLayout); } }
        private LinearLayout _fillFormOptionLayout { get { return FindViewById<LinearLayout>(Resource.Id.fillFormOptionLayout); } }
        private LinearLayout _kitsLayout { get { return FindViewById<LinearLayout>(Resource.Id.kitsLayout); } }
        private LinearLayout _prefillsLayout { get { return FindViewById<LinearLayout>(Resource.Id.prefillsLayout); } }
        private LinearLayout _modelLayout { get { return FindViewById<LinearLayout>(Resource.Id.modelLayout); } }
        private LinearLayout _attributesLayout { get { return FindViewById<LinearLayout>(Resource.Id.attribsLayout); } }
        private IC_EditText _txtAssetNumber { get { return FindViewById<IC_EditText>(Resource.Id.txt_AssetNumber); } }
        private IC_EditText _txtSerialNumber { get { return FindViewById<IC_EditText>(Resource.Id.txtSerialNum); } }
        private IC_EditText _txtDescription { get { return FindViewById<IC_EditText>(Resource.Id.txtDescrip); } }
        private TextView _txtChipID { get { return FindViewById<TextView>(Resource.Id.txt_chipID); } }
        private TextView _txtAttributesPlaceholder { get { return FindViewById<TextView>(Resource.Id.tvAttrbsPlaceholder); } }
        private TextView _txtAttachmentsPlaceholder { get { return FindViewById<TextView>(Resource.Id.tvAttachmentsPlaceholder); } }
        private EditText _txtCertInterval { get { return FindViewById<EditText>(Resource.Id.txt_certInterval); } }
        private EditText _txtInspInterval { get { return FindViewById<EditText>(Resource.Id.txt_inspInterval); } }
        private EditText _txtGpsCoordinates { get { return FindViewById<EditText>(Resource.Id.gps_coordinates); } }
        private Spinner _spnOwnedBy { get { return FindViewById<Spinner>(Resource.Id.spnOwnedBy); } }
        private Spinner _spnAssignedTo { get { return FindViewById<Spinner>(Resource.Id.spn_assignedTo); } }
        private Spinner _spnStatus { get { return FindViewById<Spinner>(Resource.Id.spn_Status); } }
        private Spinner _spnPrefills { get { return FindViewById<Spinner>(Resource.Id.spnPrefills); } }
        private Spinner _spnCertIntervalUnits { get { return FindViewById<Spinner>(Resource.Id.spn_certIntervalUnit); } }
        private Spinner _spnInspIntervalUnits { get { return FindViewById<Spinner>(Resource.Id.spn_inspIntervalUnit); } }
        private Spinner _spnCertStatus { get { return FindViewById<Spinner>(Resource.Id.spn_certStatus); } }
        private Spinner _spnInspStatus { get { return FindViewById<Spinner>(Resource.Id.spn_inspStatus); } }
        private Spinner _spnKits { get { return FindViewById<Spinner>(Resource.Id.spn_kits); } }
        private Spinner _spnModel { get { return FindViewById<Spinner>(Resource.Id.spn_model); } }
        private Button _btnInServiceDate { get { return FindViewById<Button>(Resource.Id.btn_inServiceDate); } }
        private Button _btnOutOfServiceDate { get { return FindViewById<Button>(Resource.Id.btn_outOfServiceDate); } }
        private Button _btnExpiryDate { get { return FindViewById<Button>(Resource.Id.btn_expiryDate); } }
        private Button _btnLastCertDate { get { return FindViewById<Button>(Resource.Id.btn_lastCertDate); } }
        private Button _btnNextCertDate { get { return FindViewById<Button>(Resource.Id.btn_nextCertDate); } }
        private Button _btnLastInspDate { get { return FindViewById<Button>(Resource.Id.btn_lastInspDate); } }
        private Button _btnNextInspDate { get { return FindViewById<Button>(Resource.Id.btn_nextInspDate); } }
        private Button _btnCategory { get { return FindViewById<Button>(Resource.Id.btn_weirdCat); } }
        private Button _btnLocation { get { return FindViewById<Button>(Resource.Id.btn_location); } }
        private Button _btnAddAttachments { get { return FindViewById<Button>(Resource.Id.btn_addAttachments); } }
        private Button _btnCalcNextCertDate { get { return FindViewById<Button>(Resource.Id.calcCertDueDate); } }
        private Button _btnCalcNextInspDate { get { return FindViewById<Button>(Resource.Id.calcInspDueDate); } }
        private ImageButton _btnAddChipID { get { return FindViewById<ImageButton>(Resource.Id.btn_addChipId); } }
        private CheckBox _chbxRequirePeriodicCert { get { return FindViewById<CheckBox>(Resource.Id.chbxRequirePeriodicCert); } }
        private CheckBox _chbxRequirePeriodicInsp { get { return FindViewById<CheckBox>(Resource.Id.chbxRequirePeriodicInsp); } }
        private CheckBox _chbxFillFormAfterSave { get { return FindViewById<CheckBox>(Resource.Id.chbxFillFormAfterSave); } }

        /// <summary>
        /// Starts in CREATE mode. In MULTI mode the owner spinner handler skips its update and
        /// disables the location button.
        /// </summary>
        private ActivityMode _activityMode = ActivityMode.CREATE;
        private bool _copyAssetNumToSerial = false;
        string _assetnumberBeforeTextChanged = string.Empty;
        Keycode[] _numericKeys = new Keycode[] { Keycode.NumpadEnter, Keycode.Numpad0, Keycode.Numpad1, Keycode.Numpad2, Keycode.Numpad3, Keycode.Numpad4, Keycode.Numpad5, Keycode.Numpad6, Keycode.Numpad7, Keycode.Numpad8, Keycode.Numpad9 };
        const string NO_CAMERA_APP = "Unable to find default app set for taking pictures";
        List<PrefillItemFile> _prefillsFiles;
        CompleteItem _completeItem;
        List<ExtendedItemAttribute> myExtendedItemsAttributes;
        /// <summary>
        /// While true, the owner handler keeps the loaded `OwnerClientUID` and location, and
        /// clearing Assigned To does not null the employee. It also stops `fillAssignedToAdapter`
        /// from dismissing the page dialog.
        /// </summary>
        private bool _loadingItem = false;
        private int _clientUID;
        private int _itemUID;
        private List<IC_Attachment>[] _attachments;
        private List<IC_Attachment> _attachmentsToDelete;
        private List<Employee> _assignedToList;
        private string[] _kitArray;
        private string[] _ownerArray;
        private string[] _assignedToArray;
        private string[] _intervalUnitsArray;
        private string[] _certInspStatusArray;
        private string[] _statusArray;
        IC_DateTimePicker _dateTimePicker;
        IC_Common_Android.GeneralProgressDialog _progressDialog;
        private List<vw_CategoriesAttributesPrefills> _myPrefillsList;
        private List<vw_CategoriesAttributesPrefills> _myPrefillsDetailsList;
        private List<CategoryAttributePrefillDetail> _myPrefillsDetails;
        private List<Model> _models;
        private List<Kit> _myKits;
        /// <summary>
        /// When non-empty, its first entry supplies the owner name, location text and `LocationID`
        /// preset in `fillOwnerAdapter`.
        /// </summary>
        private List<act_multi_asset_create.MultiAssetEntry> _multiAssetEntries;
        private int[] _newItemUIDs;
        private MobileAssetUpdateAgent _assetUpdateAgent;
        private bool _navigateToChooseChild;
        private IC_DropDownAdapter _ownerAdapter;
        private IC_DropDownAdapter _assignedToAdapter;
        private IC_DropDownAdapter _statusAdapter;
        private IC_DropDownAdapter _prefillsAdapter;
        private IC_DropDownAdapter _modelAdapter;
        private IC_DropDownAdapter _kitsAdapter;

        private IC_TreeView _treeviewCategory;
        private IC_TreeView _treeviewLocation;
        private List<IC_ComboBox> _cmbxList;

        /// <summary>
        /// Converts interval units in both directions. The long display names become short codes
        /// (for example "HOURS OF USAGE" becomes "HOURS" and "KILOMETERAGE" becomes "KM"). Any
        /// other string goes to the inner switch, which turns short codes back into display names
        /// ("MILES" becomes "MILEAGE"). DAYS, WEEKS, MONTHS and YEARS come back unchanged either
        /// way.
        /// </summary>
        private string convertUnits(string s)
        {
            string returnValue = string.Empty;
            switch (s)
            {
                case "DAYS":
                    returnValue = "DAYS";
                    break;
                case "HOURS OF USAGE":
                    returnValue = "HOURS";
                    break;
                case "KILOMETERAGE":
                    returnValue = "KM";
                    break;
                case "MILEAGE":
                    returnValue = "MILES";
                    break;
                case "MONTHS":
                    returnValue = "MONTHS";
                    break;
                case "WEEKS":
                    returnValue = "WEEKS";
                    break;
                case "YEARS":
                    returnValue = "YEARS";
                    break;
                default:
                    switch (s)
                    {
                        case "DAYS":
                            returnValue = "DAYS";
                            break;
                        case "HOURS":
                            returnValue = "HOURS OF USAGE";
                            break;
                        case "KM":
                            returnValue = "KILOMETERAGE";
                            break;
                        case "MILES":
                            returnValue = "MILEAGE";
                            break;
                        case "MONTHS":
                            returnValue = "MONTHS";
                            break;
                        case "WEEKS":
                            returnValue = "WEEKS";
                            break;
                        case "YEARS":
                            returnValue = "YEARS";
                            break;
                        default:
                            // Unrecognised units, including null, are passed through as given.
                            returnValue = s; 
                            break;
                    }
                    break;
            }
            return returnValue;
        }

        #region OnSaveComplete Event

        private event EventHandler OnSaveComplete;

        #endregion

        #region CompleteItem_Loaded Event

        private event EventHandler CompleteItem_Loaded;

        #endregion

        #region ItemAttributes_Loaded Event

        private event EventHandler ItemAttributes_Loaded;

        #endregion

        #region Owner Dropdown Methods

        /// <summary>
        /// Builds the Owned By list and then presets the selection. When `GetMyInventory` is on,
        /// the user's own client is at index 0. After it come the active data-sync customers,
        /// sorted by name.
        /// </summary>
        private async Task fillOwnerAdapter()
        {
            MyClientManager myClientManager = new MyClientManager();
            List<Client> clientList = new List<Client>();

            if (IC_Settings.GetMyInventory)
            {
                // Added first and outside the sort, so the user's company always heads the list
                // when this setting is on.
                clientList.Add(myClientManager.GetClientByClientUID(_clientUID));
            }

            MyClientsCustomersManager clientsCustomersManager = new MyClientsCustomersManager();
            List<ClientsCustomer> lstClientsCustomers = await clientsCustomersManager.GetClientsCustomersSelectedForDataSyncAsync();
            // Only customers with status "A" count. Inactive links selected for sync are dropped.
            List<int> clientUIDs = lstClientsCustomers.Where(x => x.Status == "A").Select(x => x.CustomersClientUID).ToList();

            // Unnamed clients are skipped because the spinner and the later lookups work by name.
            // `DistinctBy` keeps one entry per `ClientUID`.
            IOrderedEnumerable<Client> clientsCustomers = (await myClientManager.GetClientsAsync()).Where(x => !string.IsNullOrEmpty(x.Name) && clientUIDs.Contains(x.ClientUID)).OrderBy(x => x.Name);
            clientList.AddRange(clientsCustomers.DistinctBy(s => s.ClientUID).ToList());

            List<string> clientNames = new List<string>();
            clientNames.AddRange(clientList.Select(x => x.Name));
            // The array order is the spinner order, which the index-based default below depends
            // on.
            _ownerArray = clientNames.ToArray();
            _ownerAdapter = new IC_DropDownAdapter(this, _ownerArray, true);

            // The awaits above may resume off the UI thread, so the adapter and selections are set
            // inside `RunOnUiThread`.
            RunOnUiThread(() =>
            {
                _spnOwnedBy.Adapter = _ownerAdapter;

                if (_multiAssetEntries != null && _multiAssetEntries.Count > 0)
                {
                    // Multi-asset entries share one owner and location, so the first entry stands
                    // for all of them.
                    string ownerName = _multiAssetEntries.FirstOrDefault().OwnerName;
                    if (!string.IsNullOrEmpty(ownerName))
                    {
                        _spnOwnedBy.SetSelection(((IC_DropDownAdapter)_spnOwnedBy.Adapter).GetPosition(ownerName));
                    }
                    
                    _btnLocation.Text = _multiAssetEntries.FirstOrDefault().LocationDescription;
                    MyClientManager myClientMan = new MyClientManager();                    
                    // The owner is resolved by name. If no client matches, `OwnerClientUID` is
                    // left as it was, while `LocationID` is still overwritten.
                    Client c = myClientMan.getClientByName(ownerName);
                    if (c != null)
                    {
                        _completeItem.Item.OwnerClientUID = c.ClientUID;
                    }
                    _completeItem.Item.LocationID = _multiAssetEntries.FirstOrDefault().LocationID;
                }
                else
                {
                    // A value of 0 means the application has no default owner for new assets.
                    int defaultOwnerUid = (Application as AppExtension.PribeVioApplication).DefaultClientUidForAssetCreate;
                    // if the default selection given, default the owner to that selection
                    if (defaultOwnerUid != 0)
                    {
                        string defaultOwnerName = clientList.Where(x => x.ClientUID == defaultOwnerUid).Select(x => x.Name).FirstOrDefault();
                        if (!string.IsNullOrEmpty(defaultOwnerName))
                        {
                            _spnOwnedBy.SetSelection(((IC_DropDownAdapter)_spnOwnedBy.Adapter).GetPosition(defaultOwnerName));
                        }
                    }
                    // otherwise, when only the user's company and a single customer are listed, default to that customer
                    else if (clientList.Count == 2 && IC_Settings.GetMyInventory)
                    {
                        // With exactly two entries and `GetMyInventory` on, index 0 is the user's
                        // own company and index 1 is the only customer. For example, [OwnCo, Acme]
                        // selects Acme.
                        _spnOwnedBy.SetSelection(((IC_DropDownAdapter)_spnOwnedBy.Adapter).GetPosition(clientList[1].Name));
                    }
                }
            });
        }

        /// <summary>
        /// Copies the chosen owner into the item and enables location picking. When the owner UID
        /// changes, for example from 12 to 15, the stored location is cleared, because the location
        /// was chosen under the old owner. While loading, the UID is not overwritten, so the saved
        /// location survives the spinner's initial selection event.
        /// </summary>
        private void _spnOwnedBy_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            string selectedText = _spnOwnedBy.SelectedItem.ToString();


            // An empty selection or MULTI mode takes the else branch: the location button is
            // disabled, and in MULTI mode the owner and location come from the entries.
            if (!string.IsNullOrEmpty(selectedText) && _activityMode != ActivityMode.MULTI)
            {
                int oldOwnerUid = _completeItem.Item.OwnerClientUID;
                MyClientManager myClientMan = new MyClientManager();
                Client c = myClientMan.getClientByName(selectedText);

                if (c != null && !_loadingItem)
                {
                    _completeItem.Item.OwnerClientUID = c.ClientUID;
                }
                _btnLocation.Enabled = true;

                // Compared with the UID captured before the update, so choosing the same owner
                // again keeps the location.
                if (oldOwnerUid != _completeItem.Item.OwnerClientUID)
                {
                    _btnLocation.Text = "Select Location";
                    _completeItem.Item.LocationID = 0;
                }
            }
            else
            {
                _btnLocation.Enabled = false;
            }
        }

        #endregion

        #region AssignedTo Dropdown Methods

        /// <summary>
        /// Loads all employees into `_assignedToList`, but lists only named, active ("A") ones
        /// after a blank first entry. The blank entry means "not assigned".
        /// </summary>
        private async Task fillAssignedToAdapter()
        {
            MyEmployeesManager myEmployeesManager = new MyEmployeesManager();
            _assignedToList = await myEmployeesManager.GetEmployeesAsync();

            List<string> employeeNameList = new List<string>() { string.Empty };
            employeeNameList.AddRange(_assignedToList.Where(x => !string.IsNullOrEmpty(x.Name) && x.Status.Equals("A")).Select(x => x.Name).ToList());
            _assignedToArray = employeeNameList.ToArray();
            _assignedToAdapter = new IC_DropDownAdapter(this, _assignedToArray, true);

            RunOnUiThread(() =>
            {
                _spnAssignedTo.Adapter = _assignedToAdapter;
            });
            // Subscribed after the adapter assignment has been queued to the UI thread.
            _spnAssignedTo.ItemSelected += _spnAssignedTo_ItemSelected;

            // When creating rather than loading an item, this is the last loading step, so the
            // page dialog is closed here. Failures to dismiss are deliberately ignored.
            if (!_loadingItem)
            {
                try
                {
                    myPageDialog.Dismiss();
                }
                catch (Exception)
                {

                }
            }
        }

        private void _spnAssignedTo_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // Position 0 is the blank entry. Any other position is matched by name against the
            // full employee list, and the first match's ID is taken.
            if (e.Position > 0)
            {
                int assignedToEmployeeID = _assignedToList.Where(x => x.Name == _spnAssignedTo.SelectedItem.ToString()).Select(x => x.EmployeeID).FirstOrDefault();
                _completeItem.Item.AssignedToEmployeeID = assignedToEmployeeID;
            }
            else
            {
                // The blank entry clears the assignment only when the user chose it. Selections
                // raised while loading do not clear it.
                if (!_loadingItem)
                {
                    _completeItem.Item.AssignedToEmployeeID = null;
                }
            }
        }

        #endregion

        #region Prefills Dropdown Methods

        /// <summary>
        /// async void, so callers cannot await it and the spinner may fill after they return.
        /// Prefills are loaded for the item's current subcategory.
        /// </summary>
        private async void fillPrefillsArray()
        {
            int subCatId = _completeItem.Item.ItemSubCategoryUID;
            _myPrefillsDetailsList = await new MyCategoriesAttributesPrefillsViewManager().GetAttributesPrefillsDataByCategoryID(subCatId);

            if (_myPrefillsDetailsList != null && _myPrefillsDetailsList.Count > 0)
            {
                // The view returns one row per prefill detail. The rows are filtered to
                // non-deleted ones, ordered by part number and reduced to one row per prefill ID
                // to give the dropdown entries.
                _myPrefillsList = _myPrefillsDetailsList.Where(x => x.Status != "D").OrderBy(x => x.PartNumber).DistinctBy(p => p.CatsAttribsPrefillsID).ToList();

                // The blank first entry shifts the indexes: spinner position n maps to
                // `_myPrefillsList[n - 1]`. Entries read as "PartNumber | Description".
                List<string> prefillList = new List<string>() { string.Empty };

                _myPrefillsList.ForEach(x =>
                {
                    prefillList.Add(string.Format("{0} | {1}", x.PartNumber, x.PrefillDescription));
                });

                _prefillsAdapter = new IC_DropDownAdapter(this, prefillList, true);
                // Removing the handler before adding it keeps exactly one subscription when the
                // method runs again after a category change.
                _spnPrefills.ItemSelected -= _spnPrefills_ItemSelected;
                _spnPrefills.ItemSelected += _spnPrefills_ItemSelected;

                _spnPrefills.Enabled = true;
                _spnPrefills.Adapter = _prefillsAdapter;
            }
            else
            {
                // Shows a single placeholder with the spinner disabled and no handler attached, so
                // the placeholder can never be applied as a prefill.
                List<string> noPrefillList = new List<string>() { "No prefills for this category" };
                _prefillsAdapter = new IC_DropDownAdapter(this, noPrefillList, true);
                _spnPrefills.ItemSelected -= _spnPrefills_ItemSelected;

                _spnPrefills.Enabled = false;
                _spnPrefills.Adapter = _prefillsAdapter;
            }
        }

        /// <summary>
        /// Position 0 (the blank entry) does nothing. In CREATE mode the user must first confirm
        /// overwriting the description and attributes. Other modes apply the prefill straight away.
        /// </summary>
        private void _spnPrefills_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            if (e.Position > 0)
            {
                if (_activityMode == ActivityMode.CREATE)
                {
                    MyPribeVioDialog confirmApplyPrefill = new MyPribeVioDialog(this, "Warning", "Choosing a Prefill will overwrite any Attribute data below and this Asset's Description.", false);
                    confirmApplyPrefill.OnUserConfirmationRecieved += ucd_OnUserConfirmationRecieved;
                    confirmApplyPrefill.Show();
                }
                else
                {
                    completePrefillSelection();
                }
            }
        }

        /// <summary>
        /// OK applies the selected prefill. Any other answer returns the spinner to the blank
        /// entry, and the handler ignores the selection event that this raises.
        /// </summary>
        private void ucd_OnUserConfirmationRecieved(object sender, MyPribeVioDialogEventArgs e)
        {

            if (e.UserResponse == UserConfirmationResult.OK)
            {
                completePrefillSelection();
            }
            else
            {
                RunOnUiThread(() =>
                {
                    _spnPrefills.SetSelection(0);
                });
            }
        }

        /// <summary>
        /// Puts the chosen prefill's description, attribute data and files on the asset
        /// </summary>
        private async void completePrefillSelection()
        {
            // Takes 1 off the spinner position because of the blank first entry. For example,
            // position 3 reads `_myPrefillsList[2]`.
            vw_CategoriesAttributesPrefills prefill = _myPrefillsList[_spnPrefills.SelectedItemPosition - 1];

            // Detail rows are taken from the list already loaded in `fillPrefillsArray`, not
            // fetched again, and deleted ("D") rows are excluded.
            _myPrefillsDetails = _myPrefillsDetailsList.Where(x => x.CatsAttribsPrefillsID == prefill.CatsAttribsPrefillsID && x.Status != "D")
                .Select(x => new CategoryAttributePrefillDetail { CatsAttribsPrefillsDetailsID = x.CatsAttribsPrefillsDetailsID, CatsAttribsPrefillsID = x.CatsAttribsPrefillsID, AttributeID = x.AttributeID, Data = x.Data })
                .ToList();
            // Each non-deleted prefill file is queued as a CREATE action that carries only its
            // `FileGUID`, to be attached to the asset.
            _prefillsFiles = new MyPrefillsFilesManager().getPrefillsFilesByPrefillID(prefill.CatsAttribsPrefillsID)
                .Where(x => x.Status != "D")
                .Select(x => new PrefillItemFile { ItemFile = new ItemFile { FileGUID = x.FileGUID }, ItemFileSaveAction = PrefillItemFile.SaveAction.CREATE })
                .ToList();

            // The prefill ID and description are stored on the item before the attributes are
            // reloaded below.
            _completeItem.Item.CatsAttribsPrefillsID = prefill.CatsAttribsPrefillsID;
            _completeItem.Item.Description = prefill.PrefillDescription;
            RunOnUiThread(() =>
            {
                _txtDescription.Text = prefill.PrefillDescription;
            });

            // Reloads the attributes for the item's subcategory, after `_myPrefillsDetails` and
            // the prefill ID have been set.
            await LoadAttributes(_completeItem.Item.ItemSubCategoryUID);
        }

        #endregion
    }
}
