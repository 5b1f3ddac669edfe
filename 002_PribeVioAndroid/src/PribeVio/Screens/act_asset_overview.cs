/*
 * Shows one asset, selected by the ItemUID intent extra, as six swipeable pages mirrored by action
 * bar tabs: details, attributes, certification and inspection, completed work, attachments and
 * child assets. Load fills the cached lists only when they are null, so handlers that null them,
 * or that call GetClientsItemsRecords and ReloadChildAssets, decide what is re-queried. Menu
 * actions and row adapters start editors with request codes whose results return through
 * OnActivityResult. Chip scans, searches and the long-press dialog add or detach children through
 * an update agent, and the changes are then auto-synced. Guest mode skips all local loading and
 * locks the navigation drawer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Provider;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Support.V4.View;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Widget;

using AndroidBluetooth;

using AppExtension;

using Core.BL;
using Core.BL.Authentication;
using Core.SAL;
using static Core.SAL.UploadAgent;

using PribeVio.AL;
using PribeVio.AL.DataManagers;
using static PribeVio.AL.ScannerActivity;

using ParentChild;

using Square.Picasso;

using Attachment = Core.BL.Attachment;
using File = Core.BL.File;
using Item = Core.BL.Item;
using ChipsOnItem = Core.BL.ChipsOnItem;
using Uri = Android.Net.Uri;
using Roles = Core.BL.Authentication.EmployeeRoles.Roles;

namespace PribeVio.Screens {
	[Activity(Label = "Asset Overview")]
	public partial class act_asset_overview : BluetoothActivity {
		/// <summary>
		/// Used as the log tag, the ActivityName and the fragment tag of the reorder dialog.
		/// </summary>
		public const string TAG = "act_asset_overview";
		public const string Name = "PribeVio.Screens.act_asset_overview";

		protected override string ActivityName { get { return act_asset_overview.TAG; } }

		/// <summary>
		/// Set from the ActivityAccessMode extra in OnCreate. The code branches on "GUEST" (no data
		/// loaded, drawer locked) and on "FULL_ACCESS" (options menu, created-by field, back
		/// handling, online download of op results).
		/// </summary>
		private string _activityState = "GUEST";
		/// <summary>
		/// Index of the last selected tab, restored from the SelectedTab bundle key. Load reselects
		/// it only when it is above 0, so -1 and 0 both leave the first tab showing.
		/// </summary>
		private int _lastSelectedTab = -1;

		public struct ActivityState {
			public const string LOCKED = "Locked";
			public const string UNLOCKED = "Unlocked";
		}

		private string[] _drawerTitles;
		private ListView _drawerList;
		private ActionBarDrawerToggle _drawerToggle;

		private ListView _lvCompletedWork;
		private ListView _lvAttachments;
		private AttachmentAdapter _attachmentAdapter;
		private ListView _lv_children;


		/// <summary>
		/// Exposed so LongClickDialog can redraw the child list after a disassociation.
		/// </summary>
		public ListView ChildrenListView {
			get {
				return _lv_children;
			}
		}
		private EditText _txtSearchChildren;
		private TextView _childAssetCounter;
		private TextView _txtParent;

		/// <summary>
		/// Path of a temporary copy of an opened attachment; AttachmentAdapter writes it and
		/// OnResume deletes the file if it still exists.
		/// </summary>
		private string _tmpFilePath;

		private Bitmap _assetImageBitmap;
		private ImageView _assetImageView;

		private AssetUpdateDialog _dialog;

		private View _viewCompletedWorkTab;
		private View _viewAttachmentsTab;
		private View _viewDetailsTab;

		private const int MAX_TITLE_LENGTH = 20;

		/// <summary>
		/// Tab captions in page order. Other code selects tabs by position, with 4 for attachments
		/// and 5 for child assets.
		/// </summary>
		public struct TabLabels {
			public const string DETAILS = "Details";
			public const string ATTRIBUTES = "Attributes";
			public const string CERT_INSP = "Cert/Insp";
			public const string COMPLETED_WORK = "Completed Work";
			public const string ATTACHMENTS = "Attachments";
			public const string CHILD_ASSETS = "Child Assets";
		}

		private const string ONDEMANDCALLPERFORMED = "ONDEMANDCALLPERFORMED";

		/// <summary>
		/// Asset shown by this screen; it is 0 when the ItemUID extra is missing.
		/// </summary>
		protected int _itemUID;
		private int _clientUID;
		/// <summary>
		/// One row per active chip of this asset, built by GetClientsItemsRecords. Index 0 supplies
		/// the details and certification tabs, and First() supplies the owner and parent used
		/// elsewhere.
		/// </summary>
		protected List<vw_ClientsItems> _clientsItems;
		/// <summary>
		/// Active children with duplicate ItemUIDs removed; Load fills it when null and
		/// ReloadChildAssets always rebuilds it.
		/// </summary>
		private List<vw_ClientsItems> _childItems;
		private List<vw_AttributesByItem> _attributes;
		private List<vw_OpResultsByItem> _opResults;
		private List<File> _attachments;

		/// <summary>
		/// Carries the three cached lists across a configuration change:
		/// OnRetainCustomNonConfigurationInstance fills it and OnCreate reads it back.
		/// </summary>
		private SavedInstance _savedInstance;

		private string _title;

		private bool _onDemandCallPerformed;
		/// <summary>
		/// Set while GetCompletedWorkDataForOpResult runs, so a second call during a download is
		/// skipped and the attachments are not merged twice.
		/// </summary>
		private bool _waitingOnWS;


		private bool _reloadResultsPage;
		/// <summary>
		/// Computed once in OnCreate from the local item. Together with _isCasAsset it gates Edit,
		/// Move and Transfer in the options menu.
		/// </summary>
		private bool _isEditable;
		private bool _isCasAsset;
		/// <summary>
		/// Taken from the ChooseNewChild extra; Load uses it once to switch to the child tab, then
		/// clears it.
		/// </summary>
		private bool _chooseNewChild;
		// EPC_CSVList
		private string _chipIDs;

		private View[] _views;

		private class SavedInstance : Java.Lang.Object {
			public List<vw_ClientsItems> ClientsItems { get; set; }
			public List<vw_AttributesByItem> Attributes { get; set; }
			public List<vw_OpResultsByItem> OpResults { get; set; }
		}

		/// <summary>
		/// OnCreate finishes the activity for roles below this one.
		/// </summary>
		private Roles MinimumEmployeeRoleToAccess { get { return Roles.Restricted; } }

		/// <summary>
		/// True for guests, when auto-sync is on, or when both the latest-results download setting
		/// and the op-history module are enabled; false otherwise.
		/// </summary>
		private bool _showCompletedWork {
			get {
				if (_activityState == "GUEST")
					return true;

				if (IC_Settings.AutoSync)
					return true;

				if (IC_Settings.DownloadLatestOpResults && IC_HasModule.DownloadOpHistory)
					return true;

				return false;
			}
		}

		public string TempFilePath {
			get { return _tmpFilePath; }
			set { _tmpFilePath = value; }
		}

		/// <summary>
		/// Deletes every live asset-image attachment of this asset (status other than "D", type
		/// "ASSETIMAGE"), attaches the new file, redraws the image and, when online, runs a
		/// full-asset auto-sync. Errors while redrawing are swallowed, so the sync still runs.
		/// </summary>
		private async void replaceAssetImage(string folderPath, string fileName) {
			List<IC_Attachment> itemAttachments = await IC_Attachment.LoadExistingAttachments(_itemUID);
			foreach (IC_Attachment _attachment in itemAttachments) {
				if (_attachment.ItemFile != null && _attachment.ItemFile.Status != "D" &&
					 !string.IsNullOrEmpty(_attachment.ItemFile.AttachmentType) &&
					 _attachment.ItemFile.AttachmentType == "ASSETIMAGE") {
					_attachment.Delete();
				}
			}

			IC_Attachment newAssetImage = new IC_Attachment(folderPath, fileName) { FileAttachmentType = Attachment.ItemFileAttachmentType.IMAGE };
			newAssetImage.AttachToItem(_itemUID);

			try {
				setAssetImage();
			} catch (Exception ex) {
			}

			if (IsConnectedToInternet) {
				autosyncItem(_itemUID, useFullAssetSync: true);
			}

		}


		protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) {

			// Only Result.Ok results are handled; any other result goes straight to the base call.
			if (resultCode == Result.Ok) {
				switch (requestCode) {
					// Request code 7 is the camera capture started from menu_itm_fill_form, which
					// stored the target file in App._file beforehand. The file's directory, name
					// and size are passed on for processing.
					case 7:
						this.RequestedOrientation = ScreenOrientation.Portrait;
						this.GetSystemService("window");

						String takenImagePath = App._dir.AbsolutePath;
						String fileName = App._file.Name;
						long photoLength = App._file.Length();
						System.IO.Path.Combine(takenImagePath, fileName);
						try {
							HandleCameraFile(takenImagePath, fileName, photoLength);
						} catch (Exception ex) {
							Log.e(TAG, "hit exception processing file", ex);
						}
						break;

					default:
						// Every other request code lands here. A returning screen can send
						// ChooseNewChild with a ParentItemUID to ask for a replacement child to be
						// picked.
						int parentItemUID = 0;
						if (data != null) {
							parentItemUID = data.GetIntExtra("ParentItemUID", 0);
						}
						if (parentItemUID != 0 && data.GetBooleanExtra("ChooseNewChild", false)) {

							// When the returned parent is not this asset, the request is passed
							// further up: this screen reports its own ParentItemUID with
							// ChooseNewChild and finishes. Only the intent from the second
							// SetResult reaches the caller, and both carry the same extras. If
							// this asset has no parent, .Value throws inside the try and the
							// screen finishes before any SetResult call.
							if (parentItemUID != _itemUID) {
								try {
									if (_clientsItems == null || (_clientsItems != null && _clientsItems.Count == 0)) {
										Load();
									}

									/*end asset overview activity */
									Intent backItent = new Intent(this, typeof(act_asset_overview));
									backItent.PutExtra("ParentItemUID", _clientsItems.First().ParentItemUID.Value);
									backItent.PutExtra("ChooseNewChild", true);
									SetResult(Result.Ok, backItent);

									Intent destroyLandingIntent = new Intent(this, typeof(act_assets));
									destroyLandingIntent.PutExtra("ParentItemUID", _clientsItems.First().ParentItemUID.Value);
									destroyLandingIntent.PutExtra("ChooseNewChild", true);
									SetResult(Result.Ok, destroyLandingIntent);
								} catch (Exception ex) { }
								this.Finish();
							} else {
#pragma warning disable 4014
								// When this asset is the parent named in the result, its children
								// are reloaded off the UI thread. The list is then rebound, the
								// child tab (index 5) is selected and the user is prompted to
								// choose a new child.
								Task.Factory.StartNew((Func<Task>)(async () => {
#pragma warning restore 4014
									await ReloadChildAssets();
									RunOnUiThread(() => {
										LoadChildAssetsListView();

										var childTab = this.ActionBar.GetTabAt(5);
										if (this.ActionBar.SelectedTab != childTab) {
											this.ActionBar.SelectTab(childTab);
										}
										IC_Common_Android.ShowAlert(this, "Choose New Child",
											string.Format("You may now choose a new child for\n\"{0}\"", _clientsItems.First().AssetNumber));

									});
								}));
							}
						} else {
							// Any other successful result rebuilds the asset rows from the local
							// database, refreshes the details tab and reloads the child list in
							// the background.
							_reloadResultsPage = true;
							GetClientsItemsRecords();
							LoadDetailsTab();
#pragma warning disable 4014
							Task.Factory.StartNew((Func<Task>)(async () => {
#pragma warning restore 4014
								await ReloadChildAssets();
								RunOnUiThread(() => {
									LoadChildAssetsListView();
								});
							}));
						}
						break;
				}
			}

			base.OnActivityResult(requestCode, resultCode, data);

		}

		/// <summary>
		/// Results with no directory, no file name or a zero-length file are ignored, so they never
		/// replace the current asset image.
		/// </summary>
		private void Act_asset_overview_OnFileProcessingComplete(object sender, FileProcessingCompleteEventArgs e) {
			if (!string.IsNullOrEmpty(e.Directory) && !string.IsNullOrEmpty(e.FileName) && e.FileLength > 0) {
				replaceAssetImage(e.Directory, e.FileName);
			}
		}

		protected override void OnPostCreate(Bundle savedInstanceState) {
			base.OnPostCreate(savedInstanceState);
			// The drawer toggle exists only outside guest mode; OnCreate creates it.
			if (_activityState != "GUEST") {
				// Sync the toggle state after onRestoreInstanceState has occurred.
				_drawerToggle.SyncState();
			}
		}

		/// <summary>
		/// A list that is still null is retained as an empty list. After a rotation, Load therefore
		/// treats it as loaded and does not query it again.
		/// </summary>
		public override Java.Lang.Object OnRetainCustomNonConfigurationInstance() {
			base.OnRetainCustomNonConfigurationInstance();

			_savedInstance = new SavedInstance();

			_savedInstance.ClientsItems = _clientsItems != null ? _clientsItems : new List<vw_ClientsItems>();
			_savedInstance.Attributes = _attributes != null ? _attributes : new List<vw_AttributesByItem>();
			_savedInstance.OpResults = _opResults != null ? _opResults : new List<vw_OpResultsByItem>();

			return _savedInstance;
		}

		protected override void OnResume() {
			base.OnResume();
			// Load runs on every resume. Only null lists are re-queried, but the pager adapter and
			// tabs are rebuilt each time.
			Load();

			// Removes the temporary copy left by opening an attachment; a failed delete is
			// ignored.
			if (!string.IsNullOrEmpty(TempFilePath) && System.IO.File.Exists(TempFilePath)) {
				try {
					System.IO.File.Delete(TempFilePath);
				} catch (Exception ex) {
				}
			}

			// Once the completed-work list has an adapter, results are refreshed on a separate
			// thread: they are rebuilt from the local view, then merged with the online copy and
			// rebound.
			if (_lvCompletedWork != null && _lvCompletedWork.Adapter != null) {
				var thread = new Thread(async () => {
					await getOpResultsForAdapter();
					await GetOpResultsForItemFromOnline();
				});
				thread.Start();
			}
		}

		/// <summary>
		/// In full-access mode the screen returns Result.Ok before the base handler closes it. The
		/// result intent has no ParentItemUID, so a calling overview runs the default reload branch
		/// of OnActivityResult.
		/// </summary>
		public override void OnBackPressed() {
			if (_activityState == "FULL_ACCESS") {
				Intent landingIntent = new Intent(this, typeof(act_assets));
				Intent overViewIntent = new Intent(this, typeof(act_asset_overview));
				SetResult(Result.Ok, landingIntent);
				SetResult(Result.Ok, overViewIntent);
				this.Finish();
			}
			base.OnBackPressed();
		}

		public override void OnConfigurationChanged(Configuration newConfig) {
			base.OnConfigurationChanged(newConfig);
			_drawerToggle.OnConfigurationChanged(newConfig);
		}

		protected override void OnSaveInstanceState(Bundle outState) {
			base.OnSaveInstanceState(outState);
		}

		/// <summary>
		/// The menu is built only in full-access mode. Edit, Move and Transfer need the Write role,
		/// an editable item and an asset for which _isCasAsset is false. Move is also allowed for
		/// Restricted and higher roles when the AllowReportUsersEditLocation module is on. The
		/// camera item is titled "Set Asset Image" but kept hidden.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu) {
			if (_activityState == "FULL_ACCESS") {
				new MenuInflater(this).Inflate(Resource.Menu.overview_menu, menu);

				var menuItem = menu.FindItem(Resource.Id.menu_itm_menu_button);
				menuItem.SetTitle("Menu");

				var menuItem_edit_2 = menu.FindItem(Resource.Id.menu_itm_edit_asset_2);
				var menuItem_move_2 = menu.FindItem(Resource.Id.menu_itm_move_2);

				menuItem_edit_2.SetVisible(IC_Config.LastLoggedUserRole >= Roles.Write && _isEditable && !_isCasAsset);
				menuItem_move_2.SetVisible(IC_Config.LastLoggedUserRole >= Roles.Write && _isEditable && !_isCasAsset);

				var mi_fillForm = menu.FindItem(Resource.Id.menu_itm_fill_form);
				mi_fillForm.SetTitle("Set Asset Image");
				mi_fillForm.SetEnabled(IC_Config.LastLoggedUserRole >= Roles.Write);
				mi_fillForm.SetVisible(false);

                var mi_fillForm1 = menu.FindItem(Resource.Id.menu_itm_fill_form1);
                mi_fillForm1.SetTitle("Fill Form");
                mi_fillForm1.SetVisible(true);
                mi_fillForm1.SetEnabled(IC_Config.LastLoggedUserRole >= Roles.Write);

				var mi_formsInProgress = menu.FindItem(Resource.Id.menu_itm_forms_in_progress);
				mi_formsInProgress.SetTitle("Forms In Progress");
				mi_formsInProgress.SetEnabled(IC_Config.LastLoggedUserRole >= Roles.Write);

                var mi_change_location = menu.FindItem(Resource.Id.menu_itm_move);
                var mi_change_owner = menu.FindItem(Resource.Id.menu_itm_transfer);

                mi_change_location.SetTitle("Move");
                mi_change_location.SetEnabled((
                    IC_Config.LastLoggedUserRole >= Roles.Write || (IC_HasModule.AllowReportUsersEditLocation && IC_Config.LastLoggedUserRole >= Roles.Restricted)) && _isEditable && !_isCasAsset);
                mi_change_owner.SetTitle("Transfer");
                mi_change_owner.SetEnabled(IC_Config.LastLoggedUserRole >= Roles.Write && _isEditable && !_isCasAsset);

                var mi_edit_asset = menu.FindItem(Resource.Id.menu_itm_edit_asset);
                mi_edit_asset.SetTitle("Edit Asset");
                mi_edit_asset.SetEnabled(IC_Config.LastLoggedUserRole >= Roles.Write && _isEditable && !_isCasAsset);

				var mi_uti = menu.FindItem(Resource.Id.menu_itm_unable_to_inspect);
				mi_uti.SetTitle("Record UTI (Unable to Inspect)");
				mi_uti.SetEnabled(IC_Config.LastLoggedUserRole >= Roles.Write);

				var mi_scrap = menu.FindItem(Resource.Id.menu_itm_scrap);
				mi_scrap.SetTitle("Scrap");
				mi_scrap.SetEnabled(hasAccess());

                var mi_reorder = menu.FindItem(Resource.Id.menu_itm_reorder);
                mi_reorder.SetTitle("Reorder");
                mi_reorder.SetVisible(IC_HasModule.AllowReorders);

				var btMenu = menu.FindItem(Resource.Id.bluetooth_menu);
				btMenu.SetTitle("Manage Bluetooth");
			}
			return base.OnCreateOptionsMenu(menu);
		}

		/// <summary>
		/// Decides whether Scrap is enabled. Exactly Restricted is refused even when the
		/// location-edit module is on. Any higher role passes when that module is on; without it,
		/// Write or above is needed.
		/// </summary>
		private bool hasAccess() {
			if (IC_Config.LastLoggedUserRole == Roles.Restricted) {
				return false;
			} else {
				return (IC_Config.LastLoggedUserRole >= Roles.Write || (IC_HasModule.AllowReportUsersEditLocation && IC_Config.LastLoggedUserRole >= Roles.Restricted));
			}
		}

		public override bool OnOptionsItemSelected(IMenuItem item) {
			// Pass the event to ActionBarDrawerToggle, if it returns
			// true, then it has handled the app icon touch event
			if (_drawerToggle.OnOptionsItemSelected(item)) {
				return true;
			} else {
				int id = item.ItemId;
				switch (id) {
					case Resource.Id.menu_itm_fill_form:
						if (IC_Common_Android.IsThereAnAppToTakePictures(this)) {
							var intent = new Intent(MediaStore.ActionImageCapture);
							// The capture target is a new .jpg named by a GUID under App._dir.
							// Case 7 of OnActivityResult reads App._file back, so both rely on
							// that shared field.
							App._file = new Java.IO.File(App._dir, string.Format("{0}.jpg", System.Guid.NewGuid().ToString()));
							intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(App._file));
							this.StartActivityForResult(intent, 7);
						} else {
							Toast.MakeText(this, "Unable to find default app set for taking pictures", ToastLength.Short).Show();
						}
						break;
                    case Resource.Id.menu_itm_reorder:
                        startReorder();
                        break;
                    case Resource.Id.menu_itm_fill_form1:
                        // act_fill_form and act_forms_in_progress receive the ItemUID as a
                        // one-element int array, not as a plain int.
                        var act_fill_form = new Intent(this, typeof(act_fill_form));
                        var itemUID = new int[] { _itemUID };
                        act_fill_form.PutExtra("ItemUID", itemUID);

                        this.StartActivityForResult(act_fill_form, 3);
                        break;
					case Resource.Id.menu_itm_forms_in_progress:
						var fip_intent = new Intent(this, typeof(act_forms_in_progress));
						var fip_array = new int[] { _itemUID };
						fip_intent.PutExtra("ItemUID", fip_array);

						this.StartActivityForResult(fip_intent, 17);
						break;
					case Resource.Id.menu_itm_move:
					case Resource.Id.menu_itm_move_2:
						// Clearing the cached lists before starting an editor makes Load re-query
						// them when this screen resumes. Results with request code 9 go through
						// the default reload branch of OnActivityResult.
						_clientsItems = null;
						_attributes = null;
						_opResults = null;

						Intent change_owner = new Intent(this, typeof(act_change_owner));
						change_owner.PutExtra("TransferMode", 1);
						change_owner.PutExtra("ItemUID", _itemUID);

						this.StartActivityForResult(change_owner, 9);
						break;
					case Resource.Id.menu_itm_transfer:
						_clientsItems = null;
						_attributes = null;
						_opResults = null;

						// Unlike the Move entry, this intent carries no TransferMode extra.
						Intent change_owner2 = new Intent(this, typeof(act_change_owner));
						change_owner2.PutExtra("ItemUID", _itemUID);

						this.StartActivityForResult(change_owner2, 9);
						break;
					case Resource.Id.menu_itm_edit_asset:
					case Resource.Id.menu_itm_edit_asset_2:
						_clientsItems = null;
						_attributes = null;
						_opResults = null;

						Intent edit_asset = new Intent(this, typeof(act_asset_create_edit_v2));
						edit_asset.PutExtra("ItemUID", _itemUID);
						edit_asset.PutExtra("ClientUID", _clientUID);
						this.StartActivityForResult(edit_asset, 2);
						break;
					case Resource.Id.menu_itm_unable_to_inspect:
						IC_Common_Android.PerformUTI(this, _itemUID);
						break;
					case Resource.Id.menu_itm_scrap:
						IC_Common_Android.PerformScrap(this, _itemUID);
						break;
				}
				return base.OnOptionsItemSelected(item);
			}
		}

        /// <summary>
        /// Fetches the client contacts, then opens the reorder dialog for this single asset.
        /// </summary>
        private async void startReorder() {
            MyClientsContactsManager myClientsContactsManager = new MyClientsContactsManager();
            var contacts = await myClientsContactsManager.GetClientsContactsByClientUIDAsync();

            List<int> itemList = new List<int>();
            itemList.Add(_itemUID);
            ReorderDialog reorderDialog = new ReorderDialog(this, itemList, contacts);
            reorderDialog.Show(this.FragmentManager, TAG);
        }

        protected override void OnCreate(Bundle bundle) {
			base.OnCreate(bundle);

			// Roles below Restricted close the screen.
			if (IC_Config.LastLoggedUserRole < this.MinimumEmployeeRoleToAccess) {
				this.Finish();
			}

			SetContentView(Resource.Layout.act_asset_overview);

			// Intent extras select the asset, the client, the access mode and whether to prompt
			// for a new child; missing ints default to 0 and a missing flag to false.
			_itemUID = Intent.GetIntExtra("ItemUID", 0);
			_clientUID = Intent.GetIntExtra("ClientUID", 0);
			_activityState = Intent.GetStringExtra("ActivityAccessMode");
			_chooseNewChild = Intent.GetBooleanExtra("ChooseNewChild", false);

			DrawerLayout _drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			_drawerLayout.KeyPress += _drawerLayout_KeyPress;

			// Outside guest mode the side drawer gets its adapter and its toggle; guests get a
			// drawer locked closed.
			if (_activityState != "GUEST") {
				_drawerList = FindViewById<ListView>(Resource.Id.left_drawer);
				_drawerList.Adapter = new IC_Common_Android.IC_DrawerAdapter(this);
				_drawerList.KeyPress += _drawerLayout_KeyPress;

				this.ActionBar.SetDisplayHomeAsUpEnabled(true);
				this.ActionBar.SetHomeButtonEnabled(true);

				_drawerToggle = new IC_ActionBarDrawerToggle(
					this,
					_drawerLayout
				);
				_drawerLayout.SetDrawerListener(_drawerToggle);


			} else {
				_drawerLayout.SetDrawerLockMode(DrawerLayout.LockModeLockedClosed);
			}

			MyItemManager _mgr = new MyItemManager();

			// Edit permissions are read once per creation of the activity.
			_isEditable = _mgr.isEditable(_itemUID);
			_isCasAsset = _mgr.isCasAsset(_itemUID);

			// Restores lists retained across a configuration change; Load then skips the queries
			// for them.
			_savedInstance = LastCustomNonConfigurationInstance as SavedInstance;

			if (_savedInstance != null) {
				_clientsItems = _savedInstance.ClientsItems;
				_attributes = _savedInstance.Attributes;
				_opResults = _savedInstance.OpResults;
			}

			if (bundle != null) {
				_lastSelectedTab = bundle.GetInt("SelectedTab");
				_onDemandCallPerformed = bundle.GetBoolean(ONDEMANDCALLPERFORMED);
			}

			// Subscribes to events from the base activity: NFC reads, tag-store updates and
			// processed camera files.
			OnEpcDataReceived += new NfcTagDataEvent(act_asset_overview_OnEpcDataReceived);
			OnTagStoreUpdated += act_asset_overview_OnTagStoreUpdated;
			OnFileProcessingComplete += Act_asset_overview_OnFileProcessingComplete;
		}

		/// <summary>
		/// When online, a master form's completed data is fetched, with errors shown to the user,
		/// or a plain form's files are merged into the attachments tab. Offline, the download step
		/// is skipped. The form then opens either as a master form with its sub-forms or in
		/// act_completed_form with request code 3.
		/// </summary>
		private async void completedFormClick(vw_OpResultsByItem opResult) {
			if (IsConnectedToInternet) {
				if (opResult.IsMasterForm) {
					try {
						var completedWork =
						await
						new MyCompletedWorkDataWebManager(((AppExtension.PribeVioApplication)Application).Authenticator.MyWebServiceToken)
						.GetCompletedWorkDataByOpResultsGUID(opResult.OpResultsGUID);
					} catch (Exception ex) {
						IC_Common_Android.NotifyUserOfException(ex, this);
					}
				} else {
					await GetCompletedWorkDataForOpResult(opResult.OpResultsGUID);
				}
			}

			MyItemManager _mgr = new MyItemManager();

			int itemUID = opResult.ItemUID;
			bool isEditable = _mgr.isEditable(itemUID) && !_mgr.isCasAsset(itemUID);
			bool requiresUpload = opResult.RequiresUpload;

			if (opResult.IsMasterForm) {
				OpenMasterFormActivity(opResult);
			} else {
				requiresUpload = opResult.RequiresUpload;


                var loadForm = new Intent(this, typeof(act_completed_form));
                loadForm.PutExtra("OpResultsGUID", opResult.OpResultsGUID);

                StartActivityForResult(loadForm, 3);
			}

		}


		private async void OpenMasterFormActivity(vw_OpResultsByItem opResult) {
			Intent intent2 = new Intent(this, typeof(act_masterOpForm));
			intent2.PutExtra("OpResultsGUID", opResult.OpResultsGUID);

			// The sub-form operation IDs of the master operation, excluding status "D" and ordered
			// by SortOrder, are passed as SubFormOpIDs.
			var subFormOperations = (await new MyOperationsManager().GetSubFormOperationsByMasterOpId(opResult.OperationID))
		   .Where(x => x.Status != "D").OrderBy(x => x.SortOrder).Select(x => x.SubFormOpID).ToArray();

			if (subFormOperations != null) {
				intent2.PutExtra("SubFormOpIDs", subFormOperations);
			}
			StartActivityForResult(intent2, 11);
		}

		/// <summary>
		/// Completion hook for GetItemFromOnline. It starts as a no-op, txtParent_Click replaces it
		/// with a navigation callback, and the download thread raises it.
		/// </summary>
		event EventHandler GetItemDataAdhoc_Complete = (a, b) => { };
		void _drawerLayout_KeyPress(object sender, View.KeyEventArgs e) {

			// Back stays unhandled so the normal back handling runs; every other key is consumed
			// and logged.
			if (e.KeyCode == Keycode.Back) {
				e.Handled = false;
			} else {
				e.Handled = true;
			}

			Log.d(TAG, string.Format("KeyPress: {0}", e.KeyCode));
		}

		void act_asset_overview_OnTagStoreUpdated(object sender, TagStoreUpdatedEventArgs e) {
			// Scans are acted on only while the child-assets tab (index 5) is selected; tag-store
			// updates are moved to the UI thread first.
			if (this.ActionBar.SelectedTab == this.ActionBar.GetTabAt(5)) {
				Log.d(TAG, "tag store updated");

				RunOnUiThread(() => {
					PerformActionOnScannedChip(e.Row.ChipID);
				});

			}
		}

		void act_asset_overview_OnEpcDataReceived(object sender, EpcDataReceivedEventArgs e) {
			if (this.ActionBar.SelectedTab == this.ActionBar.GetTabAt(5)) {
				Log.d(TAG, "nfc tag scan");
				PerformActionOnScannedChip(e.EPC);
			}
		}

		/// <summary>
		/// Shows a progress dialog while it fills each null cache, with all loading skipped for
		/// guests, then rebuilds the six pages and the action bar tabs. The page lambdas run when
		/// the pager creates each page, so they read whatever the fields hold at that time.
		/// </summary>
		public async void Load() {
			IC_Common_Android.GeneralProgressDialog pg = new IC_Common_Android.GeneralProgressDialog(this);
			pg.Show();

			if (_clientsItems == null && _activityState != "GUEST") {
				GetClientsItemsRecords();
			}

			if (_attributes == null && _activityState != "GUEST") {
				_attributes = await (new MyAttributesByItemsViewManager().GetAttributesByItemAsync(_itemUID));
			}

			if (_opResults == null && _activityState != "GUEST") {
				getOpResultsForAdapter();
			}

			if (_childItems == null && _activityState != "GUEST") {
				// Keeps the first active row for each ItemUID; rows [5 A, 5 A, 7 D, 9 A] become
				// children 5 and 9.
				List<vw_ClientsItems> _childAssets = await new MyClientsItemsViewManager().GetClientsItemsByParentID(_itemUID, false);

				List<int> usedItems = new List<int>();
				_childItems = new List<vw_ClientsItems>();

				foreach (vw_ClientsItems row in _childAssets) {
					if (!usedItems.Contains(row.ItemUID) && row.Status == "A") {
						_childItems.Add(row);
						usedItems.Add(row.ItemUID);
					}
				}
			}

			// Attachments combine item files that are not the asset image with files from
			// operation results. A resolved file is kept if it is a PDF or is not one of the
			// operation-result files, so a JPG attached to a result is dropped while a PDF from a
			// result stays.
			if (_attachments == null && _activityState != "GUEST") {
				_attachments = new List<File>();
				MyFileManager mgr = new MyFileManager();
				var fileGUIDs = new List<string>();

				var itemFiles = await new MyItemFilesManager().GetItemFilesByItemUIDAsync(_itemUID);
				if (itemFiles != null && itemFiles.Count > 0) {
					fileGUIDs.AddRange(itemFiles.Where(x => x.AttachmentType != "ASSETIMAGE").Select(x => x.FileGUID).ToList());
				}

				var opResultFiles = await new MyOpResultFilesManager().GetOpResultsFilesByItemUID(_itemUID);
				if (opResultFiles != null && opResultFiles.Count > 0) {
					fileGUIDs.AddRange(opResultFiles.Select(x => x.FileGUID).ToList());
				} else {
					opResultFiles = new List<OpResultFile>();
				}

				foreach (var fileGUID in fileGUIDs) {
					var row = mgr.GetFileByFileGUID(fileGUID);
					if (row != null) {
						if (row.BLOBType == "PDF" || !(opResultFiles.Select(x => x.FileGUID).Contains(row.FileGUID))) {
							_attachments.Add(row);
						}
					}
				}
			}

			var mgrs = new MyUnitsManager();
			await mgrs.GetUnitsAsync();

			ViewPager pager = FindViewById<ViewPager>(Resource.Id.Pager_AView);
			var adapter = new GenericFragmentPagerAdaptor(this.SupportFragmentManager);

			//----details page
			adapter.AddFragmentView((i, v, b) => {
				// The details view is kept in a field because LoadDetailsTab and setAssetImage
				// look up views in it later.
				View _viewDetailsTab = i.Inflate(Resource.Layout.asset_overview_tab1, v, false);
				this._viewDetailsTab = _viewDetailsTab;
				if (_activityState == "FULL_ACCESS") {
					_viewDetailsTab.FindViewById<TextView>(Resource.Id.lblInstalled).Text = "Created By";
				} else {
					_viewDetailsTab.FindViewById<TextView>(Resource.Id.lblInstalled).Visibility = ViewStates.Gone;
					_viewDetailsTab.FindViewById<TextView>(Resource.Id.text).Visibility = ViewStates.Gone;
				}
				LoadDetailsTab();
				return _viewDetailsTab;
			});

			//----attribute page
			adapter.AddFragmentView((i, v, b) => {
				View attributeView = i.Inflate(Resource.Layout.asset_attribute_list, v, false);

				// With no attributes, the list is left without an adapter.
				if (_attributes != null && _attributes.Count > 0) {
					ListView lv_attributes = attributeView.FindViewById<ListView>(Resource.Id.lv_attributes);
					var adapter_ = new AttributeAdapter(this, _attributes);
					lv_attributes.Adapter = adapter_;
				}

				return attributeView;
			});

			//--cert page
			adapter.AddFragmentView((i, v, b) => {
				var c_i_View = i.Inflate(Resource.Layout.overview_insp_cert_tab_2, v, false);

				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_head_1).Text = "Periodic Certification";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_2).Text = "Periodic Cert Required";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_3).Text = "Last Cert Date";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_4).Text = "Last Cert Status";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_5).Text = "Cert Interval";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_6).Text = "Next Cert Date";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_head_7).Text = "Periodic Inspection";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_8).Text = "Periodic Inspection Required";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_9).Text = "Last Insp Date";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_10).Text = "Last Inspection Status";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_11).Text = "Inspection Interval";
				c_i_View.FindViewById<TextView>(Resource.Id.icp_lbl_12).Text = "Next Insp Date";

				if (_clientsItems != null && _clientsItems.Count > 0) {
					// The certification and inspection values come from the first asset row; every
					// row is built from the same item and differs only by chip.
					var myData = _clientsItems[0];

					((CheckBox)c_i_View.FindViewById<CheckBox>(Resource.Id.cb_PeriodicCertRequired)).Checked = myData.PeriodicCertRequired;
					c_i_View.FindViewById<TextView>(Resource.Id.txt_LastCertDate).Text = myData.LastCertDate.HasValue ? myData.LastCertDate.Value.ToString("yyyy-MM-dd") : string.Empty;
					c_i_View.FindViewById<TextView>(Resource.Id.txt_CertStatus).Text = myData.CertStatus;
					c_i_View.FindViewById<TextView>(Resource.Id.txt_CertInterval).Text = myData.CertInterval + " " + myData.CertIntervalUnitsID;
					var _nextCertDateTv = c_i_View.FindViewById<TextView>(Resource.Id.txt_NextCertDate);

					_nextCertDateTv.Text = myData.NextCertDate.HasValue ? myData.NextCertDate.Value.ToString("yyyy-MM-dd") : string.Empty;

					((CheckBox)c_i_View.FindViewById<CheckBox>(Resource.Id.cb_PeriodicInspectionRequired)).Checked = myData.PeriodicInspectionRequired;
					c_i_View.FindViewById<TextView>(Resource.Id.txt_LastInspectionDate).Text = myData.LastInspectionDate.HasValue ? myData.LastInspectionDate.Value.ToString("yyyy-MM-dd") : string.Empty;
					c_i_View.FindViewById<TextView>(Resource.Id.txt_InspectionStatus).Text = myData.InspectionStatus;
					c_i_View.FindViewById<TextView>(Resource.Id.txt_InspectionInterval).Text = myData.InspectionInterval + " " + myData.InspectionIntervalUnitsID;
					var _nextInspDateTv = c_i_View.FindViewById<TextView>(Resource.Id.txt_NextInspDate);
					_nextInspDateTv.Text = myData.NextInspectionDate.HasValue ? myData.NextInspectionDate.Value.ToString("yyyy-MM-dd") : string.Empty;

					// A due date more than 28 days ahead shows bold white on dark green, a date
					// within the next 28 days shows yellow, and a date now or past shows bold
					// white on dark red. For example, due in 40 days is green, due in 10 days is
					// yellow and due yesterday is red.
					if (myData.NextInspectionDate.HasValue) {
						if (myData.NextInspectionDate > DateTime.Now) {
							if (myData.NextInspectionDate > System.DateTime.Now.AddDays(28)) {
								_nextInspDateTv.SetBackgroundColor(PribeVioActivity.DARK_GREEN);
								_nextInspDateTv.SetTextColor(Color.White);
								_nextInspDateTv.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
							} else {
								_nextInspDateTv.SetBackgroundColor(PribeVioActivity.YELLOW);
							}
						} else {
							_nextInspDateTv.SetBackgroundColor(PribeVioActivity.DARK_RED);
							_nextInspDateTv.SetTextColor(Color.White);
							_nextInspDateTv.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
						}
					}

					if (myData.NextCertDate.HasValue) {
						if (myData.NextCertDate > DateTime.Now) {
							if (myData.NextCertDate > System.DateTime.Now.AddDays(28)) {
								_nextCertDateTv.SetBackgroundColor(PribeVioActivity.DARK_GREEN);
								_nextCertDateTv.SetTextColor(Color.White);
								_nextCertDateTv.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
							} else {
								_nextCertDateTv.SetBackgroundColor(PribeVioActivity.YELLOW);
							}
						} else {
							_nextCertDateTv.SetBackgroundColor(PribeVioActivity.DARK_RED);
							_nextCertDateTv.SetTextColor(Color.White);
							_nextCertDateTv.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
						}
					}
				}
				return c_i_View;
			});

			//-- Completed work page
			adapter.AddFragmentView((i, v, b) => {
				_viewCompletedWorkTab = i.Inflate(Resource.Layout.asset_overview_tab3, v, false);

				// While no op results are loaded, the list gets no adapter here;
				// GetOpResultsForItemFromOnline can look the list up and bind it later.
				if (_opResults != null) {
					_viewCompletedWorkTab.FindViewById<TextView>(Resource.Id.tv_col_1).Text = "Completed Date";
					_viewCompletedWorkTab.FindViewById<TextView>(Resource.Id.tv_col_2).Text = "Result";
					_viewCompletedWorkTab.FindViewById<TextView>(Resource.Id.lblDescription).Text = "Operation";
					_viewCompletedWorkTab.FindViewById<TextView>(Resource.Id.tv_col_4).Text = "Performed By";
					_viewCompletedWorkTab.FindViewById<TextView>(Resource.Id.tv_col_5).Text = "Alert";
					_viewCompletedWorkTab.FindViewById<TextView>(Resource.Id.tv_col_6).Text = "Is Chipped";

					_lvCompletedWork = _viewCompletedWorkTab.FindViewById<ListView>(Resource.Id.lv_completedWork);

					// Chip IDs of this asset, including the NOCHIPID placeholder, decide the chip
					// label the adapter shows.
					List<string> _chips = _clientsItems.Select(x => x.ChipID).ToList();

					var adapter_ = new CompletedWorkAdapter(this, _opResults, _chips);
					adapter_.OnOpResultSelected += adapter_CompletedWork_OnOpResultSelected;
					_lvCompletedWork.Adapter = adapter_;
				}

				return _viewCompletedWorkTab;
			});

			//-- Attachment page
			adapter.AddFragmentView((i, v, b) => {
				// _lvAttachments is looked up here only when attachments exist; otherwise
				// GetCompletedWorkDataForOpResult looks it up itself.
				_viewAttachmentsTab = i.Inflate(Resource.Layout.asset_overview_tab4, v, false);
				_viewAttachmentsTab.FindViewById<TextView>(Resource.Id.lblFileName).Text = "File Name";
				_viewAttachmentsTab.FindViewById<TextView>(Resource.Id.lblDescription).Text = "Description";
				_viewAttachmentsTab.FindViewById<TextView>(Resource.Id.lblModifiedDate).Text = "Modified Date";

				if (_attachments != null && _attachments.Count > 0) {
					_lvAttachments = _viewAttachmentsTab.FindViewById<ListView>(Resource.Id.lvFileAttachments);
					_attachmentAdapter = new AttachmentAdapter(this, _attachments);
					_lvAttachments.Adapter = _attachmentAdapter;
				}

				return _viewAttachmentsTab;

			});


			//-- Child Assets
			adapter.AddFragmentView((i, v, b) => {
				View childView = i.Inflate(Resource.Layout.asset_child_assets_tab, v, false);

				ImageButton imgBtn = childView.FindViewById<ImageButton>(Resource.Id.imgBtn_addChildren);
				imgBtn.Click += btnAddChildren_Click;
				// Users below the Read role cannot see the add-children button, and guests lose
				// the whole search-and-add row.
				if (IC_Config.LastLoggedUserRole < Roles.Read) {
					imgBtn.Visibility = ViewStates.Gone;
				}

				_txtSearchChildren = childView.FindViewById<EditText>(Resource.Id.txtSearchChildren);

				Button _btnScanChild = childView.FindViewById<Button>(Resource.Id.btnScanChild);
				_btnScanChild.Click += btnScanChild_Click;

				if (_activityState == "GUEST") {
					LinearLayout _searchChildView = childView.FindViewById<LinearLayout>(Resource.Id.ll_child_add_assets);
					_searchChildView.Visibility = ViewStates.Gone;
				}

				_childAssetCounter = childView.FindViewById<TextView>(Resource.Id.childAssetCounter);
				_lv_children = childView.FindViewById<ListView>(Resource.Id.lv_children);

				// Fills the counter and the list now that both views exist; earlier calls do
				// nothing.
				LoadChildAssetsListView();

				return childView;
			});

			pager.Adapter = adapter;
			// Keeps the action bar tab in step with swipes between pages.
			pager.SetOnPageChangeListener(new ViewPageListenerForActionBar(this.ActionBar));

			ActionBar.Tab tab_assetDetails = pager.GetViewPageTab(this.ActionBar, TabLabels.DETAILS);
			ActionBar.Tab tab_attributes = pager.GetViewPageTab(this.ActionBar, TabLabels.ATTRIBUTES);
			ActionBar.Tab tab_certInsp = pager.GetViewPageTab(this.ActionBar, TabLabels.CERT_INSP);
			ActionBar.Tab tab_completedWork = pager.GetViewPageTab(this.ActionBar, TabLabels.COMPLETED_WORK);
			ActionBar.Tab tab_attachments = pager.GetViewPageTab(this.ActionBar, TabLabels.ATTACHMENTS);
			ActionBar.Tab tab_childAssets = pager.GetViewPageTab(this.ActionBar, TabLabels.CHILD_ASSETS);

			tab_assetDetails.TabSelected += tab_assetDetails_TabSelected;
			tab_attributes.TabSelected += tab_attributes_TabSelected;
			tab_certInsp.TabSelected += tab_certInsp_TabSelected;
			tab_completedWork.TabSelected += tab_completedWork_TabSelected;
			tab_attachments.TabSelected += tab_attachments_TabSelected;
			tab_childAssets.TabSelected += tab_childAssets_TabSelected;

			// Load runs on every resume, so old tabs are removed before the six are added again in
			// page order.
			this.ActionBar.RemoveAllTabs();

			this.ActionBar.AddTab(tab_assetDetails);

			this.ActionBar.AddTab(tab_attributes);

			this.ActionBar.AddTab(tab_certInsp);

			this.ActionBar.AddTab(tab_completedWork);

			this.ActionBar.AddTab(tab_attachments);

			this.ActionBar.AddTab(tab_childAssets);

			if (_lastSelectedTab > 0) {
				base.ActionBar.SelectTab(base.ActionBar.GetTabAt(_lastSelectedTab));
			}

			// The title is the asset number of the first row; with no rows, the previous title
			// stays.
			if (_clientsItems != null && _clientsItems.Count > 0) {
				_title = _clientsItems[0].AssetNumber;
			}
			this.Title = _title;
			this.ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;


			// Errors from dismissing the progress dialog are ignored.
			RunOnUiThread(() => {
				try {
					pg.Dismiss();
				} catch (Exception ex) {
				}
			});

			// The new-child prompt appears once, because the flag is cleared after switching to
			// the child tab.
			if (_chooseNewChild) {
				this.ActionBar.SelectTab(tab_childAssets);
				_chooseNewChild = false;
				IC_Common_Android.ShowAlert(this, "Choose New Child",
					string.Format("You may now choose a new child for\n\"{0}\"", _clientsItems.First().AssetNumber));
			}

		}

		/// <summary>
		/// Rebuilds the op-result cache from the local view. Each active top-level result (one with
		/// no master-form GUID) is kept once per OpResultsGUID, so sub-form results are left out.
		/// </summary>
		private async Task getOpResultsForAdapter() {
			_opResults = new List<vw_OpResultsByItem>();
			List<string> opResultsGUIDs = new List<string>();

			var operations =
			await new MyOpResultsByItemViewManager().GetOpResultsByItemUIDAsync(_itemUID);

			foreach (vw_OpResultsByItem row in operations) {
				if (!opResultsGUIDs.Contains(row.OpResultsGUID) && string.IsNullOrEmpty(row.MasterFormOpResultsGUID) && row.Status == "A") {
					opResultsGUIDs.Add(row.OpResultsGUID);
					_opResults.Add(row);
				}
			}

		}

		private void adapter_CompletedWork_OnOpResultSelected(object sender, CompletedWorkAdapter.OpResultSelectedEventArgs e) {
			if (e.OpResultView != null) {
				completedFormClick(e.OpResultView);
			}
		}

		void btnScanChild_Click(object sender, EventArgs e) {
			var dialog = new BluetoothScanDialog(this);
			dialog.BlueToothScan_Complete += bluetoothScanDialog_BlueToothScan_Complete;
			dialog.Show();
		}

		void bluetoothScanDialog_BlueToothScan_Complete(object sender, BluetoothScanDialog.BlueToothScanEventArgs e) {
			PerformActionOnScannedChip(e.EPC);
		}

		/// <summary>
		/// Resolves a scanned chip to an asset and compares it with this one. An existing child is
		/// highlighted and scrolled to. An active asset with the same owner, no parent and a
		/// different ItemUID is offered as a new child to users with the Read role or above.
		/// Anything else, including an unknown chip, ends with a toast.
		/// </summary>
		private async void PerformActionOnScannedChip(string ChipID) {
			if (!string.IsNullOrEmpty(ChipID)) {
				var pd = new IC_Common_Android.GeneralProgressDialog(this);
				RunOnUiThread(() => {pd.Show();});

				MyChipsOnItemsManager chipMgr1 = new MyChipsOnItemsManager();
				ChipsOnItem _chipInfo = chipMgr1.GetChipsOnItemByChipUID(ChipID);
				var item = new MyItemManager().GetItemByItemUID(_itemUID);

				if (item != null && _chipInfo != null) {
					Log.d(TAG, string.Format("epc: {0} returned itemuid: {1}", ChipID, item.Item.ItemUID));
					var childItem = new MyClientsItemsViewManager().GetClientsItemByItemUID(_chipInfo.ItemUID);
					if (childItem != null && childItem.ParentItemUID == item.Item.ItemUID) {
						Log.d(TAG, "child asset scanned");
						RunOnUiThread(() => {
							pd.Dismiss();

							var assetAdapter = (ChildAssetAdapter)_lv_children.Adapter;
							var position = assetAdapter.GetPosition(childItem);
							if (position >= 0) {
								assetAdapter.SelectedItemUID = childItem.ItemUID;
								_lv_children.InvalidateViews();
								_lv_children.SmoothScrollToPosition(position);
							} else {
								Log.d(TAG, "you should not be here");
							}

						});
					} else if (childItem != null && childItem.ItemUID != item.Item.ItemUID && childItem.ParentItemUID == null && childItem.OwnerClientUID == item.Item.OwnerClientUID &&
						childItem.Status == "A") {
						RunOnUiThread(() => {pd.Dismiss();});

						if (IC_Config.LastLoggedUserRole >= Roles.Read) {
							// A new add-child dialog opens only when none is showing, so repeated
							// scans do not stack dialogs.
							if (_dialog == null || !_dialog.IsVisible) {
								_dialog = new AssetUpdateDialog(this);
								_dialog.SetClientsItems(new List<vw_ClientsItems>() { childItem });

								MobileAssetDataSource myDataSource = new MobileAssetDataSource(MyDBConnection.database);
								MobileAssetUpdateAgent agent = new MobileAssetUpdateAgent(item, _dialog, myDataSource);
								// The agent's affected ItemUID list is passed on, so each changed
								// asset can be auto-synced after the save.
								agent.OnSaveAssetComplete += (s, e2) => agent_OnSaveAssetComplete(s, e2, agent.AffectedItemUIDList);

								RunOnUiThread(() => {
									agent.AddChildAsset();
								});
							}
						} else {
							RunOnUiThread(() => {
								Toast.MakeText(this, "You are not able to add children", ToastLength.Short).Show();
							});
						}
					} else {
						RunOnUiThread(() => {
							pd.Dismiss();
						});
						RunOnUiThread(() => {
							Toast.MakeText(this, "The asset you scanned cannot be added as a child", ToastLength.Short).Show();
						});
					}
				} else {
					RunOnUiThread(() => {
						pd.Dismiss();
					});
					RunOnUiThread(() => {
						Toast.MakeText(this, "Unable to find any matching Assets.", ToastLength.Short).Show();
					});
				}
			}

		}

		/// <summary>
		/// A successful read clears the search box and processes the chip; a scanner that was not
		/// reset only clears the box; bad reads are ignored.
		/// </summary>
		void bluetoothTimer_BlueToothScanComplete(object sender, BluetoothTimer.BlueToothScanEventArgs e) {
			switch (e.Result) {
				case BluetoothTimer.ScanResult.SCANNER_NOT_RESET:
					RunOnUiThread(() => { _txtSearchChildren.Text = string.Empty; });
					break;
				case BluetoothTimer.ScanResult.SUCCESSFUL_READ:
					RunOnUiThread(() => { _txtSearchChildren.Text = string.Empty; });
					PerformActionOnScannedChip(e.EPC);

					break;
				case BluetoothTimer.ScanResult.BAD_READ:
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Applies the same filter as Load: the first active row for each ItemUID.
		/// </summary>
		public async Task ReloadChildAssets() {
			//downloading all assets for an item EVERY time we reload the page
			List<vw_ClientsItems> _childAssets = await new MyClientsItemsViewManager().GetClientsItemsByParentID(_itemUID, false);

			List<int> usedItems = new List<int>();
			_childItems = new List<vw_ClientsItems>();
			foreach (vw_ClientsItems row in _childAssets) {
				if (!usedItems.Contains(row.ItemUID) && row.Status == "A") {
					_childItems.Add(row);
					usedItems.Add(row.ItemUID);
				}
			}
		}

		/// <summary>
		/// Does nothing until the child tab has been created. Even with no children an empty
		/// adapter is set, so later casts to ChildAssetAdapter find one. The counter reads "1 Child
		/// Asset" or, for example, "3 Child Assets".
		/// </summary>
		public void LoadChildAssetsListView() {
			if (_childAssetCounter != null && _lv_children != null) {

				if (_childItems != null && _childItems.Count > 0) {
					var num = _childItems.Count;
					var title = " Child Assets";
					if (num == 1) {
						title = " Child Asset";
					}

					_childAssetCounter.Text = _childItems.Count.ToString() + title;
					_lv_children.Adapter = new ChildAssetAdapter(this, _childItems);
				} else {
					_lv_children.Adapter = new ChildAssetAdapter(this, new List<vw_ClientsItems>());
					_childAssetCounter.Text = "No Child Assets Found";

				}
			}
		}

		/// <summary>
		/// Requires the details page to have been inflated, because every lookup goes through
		/// _viewDetailsTab. It sets fixed labels, then fills the values from the first asset row,
		/// resolving employee names, the status text and the parent link.
		/// </summary>
		public void LoadDetailsTab() {
			View _detailsView = _viewDetailsTab;

			//Translations
			_detailsView.FindViewById<TextView>(Resource.Id.lblDescription).Text = "Description";
			_detailsView.FindViewById<TextView>(Resource.Id.lblDescription1).Text = "Description";

			_detailsView.FindViewById<TextView>(Resource.Id.lblAssetNumber).Text = "Asset Number";
			_detailsView.FindViewById<TextView>(Resource.Id.lblAssetNum).Text = "Asset Number";
			_detailsView.FindViewById<TextView>(Resource.Id.lblSerial).Text = "Serial Number";
			_detailsView.FindViewById<TextView>(Resource.Id.lblChipID).Text = "ChipID(s)";
			_detailsView.FindViewById<TextView>(Resource.Id.lblStatus).Text = "Status";
			_detailsView.FindViewById<TextView>(Resource.Id.lblOwner).Text = "Owned by";
			_detailsView.FindViewById<TextView>(Resource.Id.lblAssignedTo).Text = "Assigned To";
			_detailsView.FindViewById<TextView>(Resource.Id.lblLocation).Text = "Location";
			_detailsView.FindViewById<TextView>(Resource.Id.lblCategory).Text = "Category";
			_detailsView.FindViewById<TextView>(Resource.Id.lblCategory1).Text = "Category";
			_detailsView.FindViewById<TextView>(Resource.Id.lblLastInspDate).Text = "Last Insp Date";
			_detailsView.FindViewById<TextView>(Resource.Id.lblNextInspDate).Text = "Next Insp Date";
			_detailsView.FindViewById<TextView>(Resource.Id.lblNextCertDate).Text = "Next Cert Date";
			_detailsView.FindViewById<TextView>(Resource.Id.lblLastCertDate).Text = "Last Cert Date";
			_detailsView.FindViewById<TextView>(Resource.Id.lblInSvcDate).Text = "In-Service Date";
			_detailsView.FindViewById<TextView>(Resource.Id.lblOutofSvcDate).Text = "Out-of-Svc Date";
			_detailsView.FindViewById<TextView>(Resource.Id.lblExpiryDate).Text = "Expiry Date";
			_detailsView.FindViewById<TextView>(Resource.Id.lblGPSCoord).Text = "GPS Coordinates";
			_detailsView.FindViewById<TextView>(Resource.Id.lblParent).Text = "Parent Asset";
			//End Translations

			_assetImageView = _viewDetailsTab.FindViewById<ImageView>(Resource.Id.ivAssetImage);

			if (_clientsItems != null && _clientsItems.Count > 0) {
				var myData = _clientsItems[0];

				try {
					setAssetImage();
				} catch (Exception ex) {
					Toast.MakeText(this, "A graphical error occurred setting the Asset Image", ToastLength.Short).Show();
				}

				// Joins the non-empty chip IDs of all rows with commas; an unchipped asset shows
				// the NOCHIPID placeholder.
				string tmpChipID = string.Join(",", _clientsItems.Where((x) => { return !string.IsNullOrEmpty(x.ChipID); }).Select(x => x.ChipID).ToArray<string>());

				var employeeMgr = new MyEmployeesManager();

				var createdBy = string.Empty;
				var assignedTo = string.Empty;

				if (myData.CreatedByEmployeeID != null) {
					var e = employeeMgr.GetEmployeeByEmployeeID((int)myData.CreatedByEmployeeID);
					if (e != null) {
						createdBy = e.Name;
					}
				}

				if (myData.AssignedToEmployeeID != null) {
					var e = employeeMgr.GetEmployeeByEmployeeID((int)myData.AssignedToEmployeeID);
					if (e != null) {
						assignedTo = e.Name;
					}
				}

				if (_activityState == "FULL_ACCESS") {
					_detailsView.FindViewById<TextView>(Resource.Id.text).Text = createdBy;
				}

				string m_status = string.Empty;
				switch (myData.Status) {
					case "A":
						m_status = "Active";
						break;
					case "D":
						m_status = "Deleted";
						break;
					case "I":
						m_status = "Out of Service";
						break;
					case "S":
						m_status = "Scrapped";
						break;
				}

				_detailsView.FindViewById<TextView>(Resource.Id.txt_status).Text = myData.Status;
				_detailsView.FindViewById<TextView>(Resource.Id.txt).Text = myData.Description;
				_detailsView.FindViewById<TextView>(Resource.Id.txt1).Text = myData.Description;
				_detailsView.FindViewById<TextView>(Resource.Id.txtAssetNumber).Text = myData.AssetNumber;
				_detailsView.FindViewById<TextView>(Resource.Id.txtAssetNum).Text = myData.AssetNumber;
				_detailsView.FindViewById<TextView>(Resource.Id.txtSerial).Text = myData.SerialNum;
				_detailsView.FindViewById<TextView>(Resource.Id.txtChipID).Text = tmpChipID;
				_detailsView.FindViewById<TextView>(Resource.Id.txt_status).Text = m_status;
				_detailsView.FindViewById<TextView>(Resource.Id.txtOwner).Text = myData.OwnerClientName;
				_detailsView.FindViewById<TextView>(Resource.Id.txtAssignedTo).Text = assignedTo;
				_detailsView.FindViewById<TextView>(Resource.Id.txtGPS).Text = myData.GpsCoordinates;
				_detailsView.FindViewById<TextView>(Resource.Id.txtLocation).Text = myData.LocationLongDescription;
				_detailsView.FindViewById<TextView>(Resource.Id.txtCategory).Text = myData.CategoryDescription;
				_detailsView.FindViewById<TextView>(Resource.Id.txtCategory1).Text = myData.CategoryDescription;

				_detailsView.FindViewById<TextView>(Resource.Id.txtLastInspDate).Text = myData.LastInspectionDate.HasValue ? myData.LastInspectionDate.Value.ToString("yyyy-MM-dd") : string.Empty;
				_detailsView.FindViewById<TextView>(Resource.Id.txtLastCertDate).Text = myData.LastCertDate.HasValue ? myData.LastCertDate.Value.ToString("yyyy-MM-dd") : string.Empty;
				_detailsView.FindViewById<TextView>(Resource.Id.txtNextInspDate).Text = myData.NextInspectionDate.HasValue ? myData.NextInspectionDate.Value.ToString("yyyy-MM-dd") : string.Empty;
				_detailsView.FindViewById<TextView>(Resource.Id.txtNextCertDate).Text = myData.NextCertDate.HasValue ? myData.NextCertDate.Value.ToString("yyyy-MM-dd") : string.Empty;

				_detailsView.FindViewById<TextView>(Resource.Id.txtInSvcDate).Text = myData.InServiceDate.HasValue ? myData.InServiceDate.Value.ToString("yyyy-MM-dd") : string.Empty;
				_detailsView.FindViewById<TextView>(Resource.Id.txtOutofSvcDate).Text = myData.OutOfServiceDate.HasValue ? myData.OutOfServiceDate.Value.ToString("yyyy-MM-dd") : string.Empty;
				_detailsView.FindViewById<TextView>(Resource.Id.txtExpiryDate).Text = myData.ExpiryDate.HasValue ? myData.ExpiryDate.Value.ToString("yyyy-MM-dd") : string.Empty;

				if (myData.NextInspectionDate != null) {
					TextView nextInspectionTextView = _detailsView.FindViewById<TextView>(Resource.Id.txtNextInspDate);
					if (myData.NextInspectionDate > DateTime.Now) {
						if (myData.NextInspectionDate > System.DateTime.Now.AddDays(28)) {
							nextInspectionTextView.SetBackgroundColor(PribeVioActivity.DARK_GREEN);
							nextInspectionTextView.SetTextColor(Color.White);
							nextInspectionTextView.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
						} else {
							nextInspectionTextView.SetBackgroundColor(PribeVioActivity.YELLOW);
						}
					} else {
						nextInspectionTextView.SetBackgroundColor(PribeVioActivity.DARK_RED);
						nextInspectionTextView.SetTextColor(Color.White);
						nextInspectionTextView.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
					}
				}
				if (myData.NextCertDate != null) {
					TextView nextCertTv = _detailsView.FindViewById<TextView>(Resource.Id.txtNextCertDate);
					if (myData.NextCertDate > DateTime.Now) {
						if (myData.NextCertDate > System.DateTime.Now.AddDays(28)) {
							nextCertTv.SetBackgroundColor(PribeVioActivity.DARK_GREEN);
							nextCertTv.SetTextColor(Color.White);
							nextCertTv.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
						} else {
							nextCertTv.SetBackgroundColor(PribeVioActivity.YELLOW);
						}
					} else {
						nextCertTv.SetBackgroundColor(PribeVioActivity.DARK_RED);
						nextCertTv.SetTextColor(Color.White);
						nextCertTv.SetTypeface(Typeface.Default, TypefaceStyle.Bold);
					}
				}

				// The parent row is shown only when the parent exists locally. Removing the
				// handler before adding it keeps a single handler across repeated calls.
				if (myData.ParentItemUID != null) {
					var parentItem = new MyItemManager().GetItemByItemUID((int)myData.ParentItemUID);
					if (parentItem != null) {
						_detailsView.FindViewById<TableRow>(Resource.Id.TableRow_ParentID).Visibility = ViewStates.Visible;
						_txtParent = (TextView)_detailsView.FindViewById<TextView>(Resource.Id.txtParent);
						if (!string.IsNullOrEmpty(parentItem.Item.AssetNumber)) {
							_txtParent.Text = parentItem.Item.AssetNumber;
						} else {
							_txtParent.Text = parentItem.Item.ItemUID.ToString();
						}
						_txtParent.Click -= txtParent_Click;
						_txtParent.Click += txtParent_Click;
					}
				}
			}
		}
		
		/// <summary>
		/// Runs on the UI thread and looks for active attachments typed "ASSETIMAGE" in any letter
		/// case. If one exists, it shows the image panel, hides the asset number, category and
		/// description rows, and loads the first image at 120 by 120.
		/// </summary>
		void setAssetImage() {
			RunOnUiThread(async () => {
				try {
					_assetImageView = _viewDetailsTab.FindViewById<ImageView>(Resource.Id.ivAssetImage);
				} catch (Exception ex) {
					Toast.MakeText(this, "A graphical error occurred: reload page to view the image", ToastLength.Short).Show();

				}
				List<IC_Attachment> attachments = await IC_Attachment.LoadExistingAttachments(_itemUID);
				if (attachments != null) {
					var assetImages = attachments.Where((x) => {
						return x.ItemFile != null &&
						x.ItemFile.AttachmentType != null &&
						x.ItemFile.AttachmentType.ToUpper() == "ASSETIMAGE" &&
						x.ItemFile.Status == "A";
					});
					if (assetImages != null && assetImages.Count() > 0) {

						_viewDetailsTab.FindViewById<LinearLayout>(Resource.Id.ll_AssetImage).Visibility = ViewStates.Visible;

						var rows_to_change_vis = new int[] { Resource.Id.contents_asset_number, Resource.Id.contents_category,
							Resource.Id.contents_description };
						foreach (int rid in rows_to_change_vis) {
							_viewDetailsTab.FindViewById<TableRow>(rid).Visibility = ViewStates.Gone;
						}

                        Core.BL.File attachedFile = assetImages.First().File;

						Uri attachedImage = Uri.Empty;

						// A file still waiting for upload is read from the local data folder. An
						// uploaded file is fetched from the upload server when online; offline,
						// the URI stays empty.
						if (attachedFile.RequiresUpload) {
							string uploadFilepath = System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, attachedFile.OrigFileName);
							attachedImage = Uri.FromFile(new Java.IO.File(uploadFilepath));
						} else {
							if (IsConnectedToInternet) {
								string downloadedFilepath = "http://uploads.example/clientuploads/" + attachedFile.FilesystemFolder + attachedFile.FilesystemFileName;
								attachedImage = Uri.Parse(downloadedFilepath);
							}
						}

						Picasso.With(this).Load(attachedImage)
							.Placeholder(Android.Resource.Drawable.IcMenuGallery)
							.Error(Android.Resource.Drawable.IcMenuReportImage)
							.Resize(120, 120).CenterInside().Into(_assetImageView);

						_assetImageView.Click -= AssetImage_Click;
						// The tap opens a dialog built from the same URI that was loaded.
						_assetImageView.Click += (object sender, EventArgs e) => {
							new ImageDialog(this, attachedImage).Show(FragmentManager, "ImageDialog");
						};
					}
				}
			});
		}

		void AssetImage_Click(object sender, EventArgs e) {
			new ImageDialog(this, _assetImageBitmap).Show(this.FragmentManager, "ImageDialog");
		}

		void EditImage_Click(object sender, EventArgs e) {
			Log.d(TAG, "EditImage_Clicked");
		}

		/// <summary>
		/// With auto-sync on or in guest mode, the parent is downloaded first and the new overview
		/// opens when the download finishes; offline, the user only gets a toast. Otherwise the
		/// parent opens directly.
		/// </summary>
		private void txtParent_Click(object sender, EventArgs e) {
			int itemUID = _clientsItems.First().ParentItemUID.Value;
			if (IC_Settings.AutoSync || _activityState == "GUEST") {
				GetItemDataAdhoc_Complete = (sender1, e1) => { startnewOverviewActivity(itemUID); };

				if (IC_Common_Android.isConnectedToInternet(this, false)) {
					GetItemFromOnline(itemUID);
				} else {
					RunOnUiThread(() => {
						Toast.MakeText(this.Application.ApplicationContext, "Could not get most recent data. Please check your connection", ToastLength.Short).Show();
					});
				}
			} else {
				startnewOverviewActivity(itemUID);
			}
		}

		/// <summary>
		/// Shows a spinner, which the first upload-progress event replaces with a progress dialog.
		/// The download runs on its own thread. Afterwards the progress listener is removed, the
		/// completion hook fires even when the download failed, and the dialog closes.
		/// </summary>
		private async void GetItemFromOnline(int itemUID) {
			ProgressDialog pd = new IC_Common_Android.GeneralProgressDialog(this); pd.SetCancelable(false);
			RunOnUiThread(() => { pd.Show(); });

			bool pdReplaced = false;
			void onParentUploadProgress(object sender, SyncManager.FileUploadProgressUpdateEventArgs e) {
				RunOnUiThread(() =>{
					if (!pdReplaced) {
						pd.Dismiss();
						pd = new MyProgressDialog(this); pd.Indeterminate = false;
						pd.SetMessage("Updating online records");
						pd.SetTitle("Auto-syncing");
						pd.Show(); pdReplaced = true;
					}
					pd.Progress = e.StreamPercent;
				});
			}
			IC_Common_Android.MySyncManager.FileUploadProgressUpdated += onParentUploadProgress;

			var thread = new Thread(async () => {
				try {
					await new MyItemWebManager(((AppExtension.PribeVioApplication)this.Application).Authenticator.MyWebServiceToken).DownloadCompleteItemOnDemand(ItemUID: itemUID, ModifiedSince: IC_Config.LastSync_ItemData.Value, fileContract: new FileContract());

				} catch (Exception ex) {
					Log.e(TAG, string.Format("Getting latest on item {0}", itemUID.ToString()), ex);
				}
				IC_Common_Android.MySyncManager.FileUploadProgressUpdated -= onParentUploadProgress;
				GetItemDataAdhoc_Complete(null, null);
				RunOnUiThread(() => {
					pd.Dismiss();
				});
			});
			thread.Start();
		}

		/// <summary>
		/// Uses request code 8; when the opened screen returns Ok, the default branch of
		/// OnActivityResult handles it.
		/// </summary>
		private void startnewOverviewActivity(int itemUID) {
			Intent intent = new Intent(this, typeof(act_asset_overview));
			intent.PutExtra("ItemUID", itemUID);
			intent.PutExtra("ClientUID", _clientUID);
			intent.PutExtra("ActivityAccessMode", _activityState);
			StartActivityForResult(intent, 8);
		}

		/// <summary>
		/// Builds one row per chip of this asset from the local item and its owner, location and
		/// category. An asset without chips gets one row with chip "NOCHIPID" and status "A". Only
		/// rows whose chip status is "A" are kept, so chips [X with status A, Y with status D] give
		/// one row, for X.
		/// </summary>
		public void GetClientsItemsRecords() {

			List<vw_ClientsItems> itemList = new List<vw_ClientsItems>();

			var item = new MyItemManager().GetItemByItemUID(_itemUID);

			var owner = new MyClientManager().GetClientByClientUID(item.Item.OwnerClientUID);
			var loc = new MyLocationManager().GetLocationByLocationID(item.Item.LocationID);
			var cat = new MyCategoryManager().GetCategoryByCategoryID(item.Item.ItemSubCategoryUID, String.Empty);

			vw_ClientsItems tmp_itemData_obj = getClientsItemFromItem(item.Item, loc, owner, cat);

			if (item.ChipsOnItems != null && item.ChipsOnItems.Count > 0) {
				tmp_itemData_obj.ChipID = item.ChipsOnItems[0].ChipID;
				tmp_itemData_obj.ChipsOnItemStatus = item.ChipsOnItems[0].Status;
			} else {
				tmp_itemData_obj.ChipID = "NOCHIPID";
				tmp_itemData_obj.ChipsOnItemStatus = "A";
			}

			itemList.Add(tmp_itemData_obj);

			for (int i = 1; item.ChipsOnItems != null && i < item.ChipsOnItems.Count; i++) {
				tmp_itemData_obj = getClientsItemFromItem(item.Item, loc, owner, cat);
				tmp_itemData_obj.ChipID = item.ChipsOnItems[i].ChipID;
				tmp_itemData_obj.ChipsOnItemStatus = item.ChipsOnItems[i].Status;
				itemList.Add(tmp_itemData_obj);
			}

			if (itemList != null && itemList.Count > 0) {
				_clientsItems =
				(from c in itemList where !string.IsNullOrEmpty(c.ChipsOnItemStatus) && c.ChipsOnItemStatus == "A" select c).ToList();
			}
		}

		/// <summary>
		/// Searches local assets by the text in the search box and keeps those with no parent,
		/// other than this asset, owned by the same client; if any remain, an update dialog lets
		/// the user add them as children. Click handlers run on the UI thread, where RunOnUiThread
		/// executes its action at once, so searchText is set before the query.
		/// </summary>
		private async void btnAddChildren_Click(object sender, EventArgs e) {
			var dialog = new ProgressDialog(this);
			dialog.SetCancelable(false);
			dialog.SetCanceledOnTouchOutside(false);
			dialog.SetTitle("Loading Assets");
			dialog.SetMessage("Retrieving data...");

			string searchText = string.Empty;
			RunOnUiThread(() => {
				dialog.Show();
				searchText = _txtSearchChildren.Text.Trim();
			});

			List<vw_ClientsItems> childAssets =
			(await new MyClientsItemsViewManager().GetClientsItemsByAssetNumberAsync(searchText)).Where(x => {
				if (x.ParentItemUID == null && x.ItemUID != _itemUID) {
					if (x.OwnerClientUID != _clientsItems.First().OwnerClientUID) {
						return false;
					}
					return x.OwnerClientUID == _clientsItems.First().OwnerClientUID;
				}
				return false;
			}).ToList();

			CompleteItem myItem = new MyItemManager().GetItemByItemUID(_itemUID);

			RunOnUiThread(() => {
				dialog.Dismiss();
			});

			if (myItem != null && childAssets != null && childAssets.Count > 0) {
				var dialog2 = new AssetUpdateDialog(this);
				dialog2.SetClientsItems(childAssets);

				MobileAssetDataSource myDataSource = new MobileAssetDataSource(MyDBConnection.database);
				MobileAssetUpdateAgent agent = new MobileAssetUpdateAgent(myItem, dialog2, myDataSource);

				agent.OnSaveAssetComplete += (s, e2) => agent_OnSaveAssetComplete(s, e2, agent.AffectedItemUIDList);

				agent.AddChildAsset();
			} else {
				Toast.MakeText(this, "No eligible assets were found", ToastLength.Short).Show();
			}
		}

		/// <summary>
		/// After an addition or removal is saved, reloads and rebinds the child list; on success,
		/// each affected asset gets a light auto-sync.
		/// </summary>
		private async void agent_OnSaveAssetComplete(object sender, MobileAssetUpdateAgent.SaveAssetCompleteEventArgs e, List<int> affectedItemUidList) {
			await ReloadChildAssets();
			LoadChildAssetsListView();
			if (e.Successful) {
				foreach (var itemUID in affectedItemUidList) {
					RunOnUiThread(() => {
						autosyncItem(itemUID, useFullAssetSync: false);
					});
				}
			}
		}

		/// <summary>
		/// Does nothing unless auto-sync is enabled. A full-asset sync shows a progress dialog that
		/// closes at 100 percent or when the asset is uploaded; otherwise the lighter item sync is
		/// used. Upload errors are shown with a pointer to the sync error log, and the listener and
		/// dialog are removed at the end in every case.
		/// </summary>
		public async Task autosyncItem(int itemUID, bool useFullAssetSync) {
			if (IC_Settings.AutoSync) {

				MyProgressDialog myPageDialog = null;
				MyUploadAgent uploadAgent = new MyUploadAgent(this);

				void onFullSyncUploadProgress(object sender, SyncManager.FileUploadProgressUpdateEventArgs e) {
					RunOnUiThread(() => {
						if (e.StreamPercent == 100) {
							myPageDialog.Dismiss();
						}
						myPageDialog.Progress = e.StreamPercent;
					});
				}

				RunOnUiThread(() => {
					myPageDialog = new MyProgressDialog(this, "Auto-syncing", "Updating online records");
					myPageDialog.SetCancelable(false);

					if (useFullAssetSync) {
						myPageDialog.Indeterminate = false;
						uploadAgent.OnAssetUploaded += (object sender, AssetUploadedEventArgs e) => {
							RunOnUiThread(() => {myPageDialog.Dismiss();});
						};

						IC_Common_Android.MySyncManager.FileUploadProgressUpdated += onFullSyncUploadProgress;
						uploadAgent.UploadDataMethod = uploadAgent.AutoSyncFullItem;
					} else {
						uploadAgent.UploadDataMethod = uploadAgent.AutoSyncItem;
					}
					myPageDialog.Show();
				});

				uploadAgent.OnAssetUploaded += uploadAgent_OnAssetUploaded;

				MyUploadAgent.MyUploadParameters par = new MyUploadAgent.MyUploadParameters() { PrimaryKey = itemUID.ToString() };
				try {
					await uploadAgent.UploadData(par);
				} catch (Exception ex) {
					RunOnUiThread(() => {
						IC_Common_Android.NotifyUserOfException(ex, this, "Check Sync ErrorLog: ");
					});
				}

				IC_Common_Android.MySyncManager.FileUploadProgressUpdated -= onFullSyncUploadProgress;
				RunOnUiThread(() => {myPageDialog.Dismiss(); myPageDialog = null; });
			}
		}

		private void uploadAgent_OnAssetUploaded(object sender, AssetUploadedEventArgs e) {
			RunOnUiThread(() => {
				Toast.MakeText(this, "Online data updated", ToastLength.Short).Show();
			});
		}

		void tab_childAssets_TabSelected(object sender, ActionBar.TabEventArgs e) {
			_lastSelectedTab = this.ActionBar.SelectedNavigationIndex;
		}

		void tab_certInsp_TabSelected(object sender, ActionBar.TabEventArgs e) {
			_lastSelectedTab = this.ActionBar.SelectedNavigationIndex;
		}

		void tab_attributes_TabSelected(object sender, ActionBar.TabEventArgs e) {
			_lastSelectedTab = this.ActionBar.SelectedNavigationIndex;
		}

		void tab_assetDetails_TabSelected(object sender, ActionBar.TabEventArgs e) {
			_lastSelectedTab = this.ActionBar.SelectedNavigationIndex;
		}

		void tab_attachments_TabSelected(object sender, ActionBar.TabEventArgs e) {

			_lastSelectedTab = this.ActionBar.SelectedNavigationIndex;

		}

		/// <summary>
		/// Besides remembering the tab, this triggers a fresh download of results each time the tab
		/// is selected, for full-access users who are online.
		/// </summary>
		private void tab_completedWork_TabSelected(object sender, ActionBar.TabEventArgs e) {
			_lastSelectedTab = this.ActionBar.SelectedNavigationIndex;
			if (_activityState == "FULL_ACCESS" && IsConnectedToInternet) {
				GetOpResultsForItemFromOnline();

				_onDemandCallPerformed = true;
			}
		}

		/// <summary>
		/// Merges the online results into the cache: new active top-level rows are appended, rows
		/// with status "D" remove the matching cached row, and a failed download counts as an empty
		/// one. The list is then rebound with a new adapter. For example, cached {a, b} with
		/// downloaded {b, c active, a deleted} becomes {b, c}.
		/// </summary>
		private async Task GetOpResultsForItemFromOnline() {
			if (_itemUID > 0) {
				IC_Common_Android.GeneralProgressDialog pd = null;
				RunOnUiThread(() =>{
					pd = new IC_Common_Android.GeneralProgressDialog(this); pd.Show();
				});

				if (_opResults == null) {
					_opResults = new List<vw_OpResultsByItem>();
				}

				List<vw_OpResultsByItem> downloadedOpResults = new List<vw_OpResultsByItem>();
				try {
					downloadedOpResults = await new MyOpResultsWebManager(((AppExtension.PribeVioApplication)Application).Authenticator.MyWebServiceToken).GetOpResultFromItemUID(_itemUID);
				} catch (Exception ex) {}

				if (downloadedOpResults == null) {
					downloadedOpResults = new List<vw_OpResultsByItem>();
				}

				List<string> opResultsGUIDs = _opResults.Select(x => x.OpResultsGUID).ToList();

				foreach (var row in downloadedOpResults) {
					if (!opResultsGUIDs.Contains(row.OpResultsGUID) && row.Status == "A" && string.IsNullOrEmpty(row.MasterFormOpResultsGUID)) {
						opResultsGUIDs.Add(row.OpResultsGUID);
						_opResults.Add(row);
					} else if (row.Status == "D") {
						var result = _opResults.Where((x) => { return x.OpResultsGUID == row.OpResultsGUID; }).FirstOrDefault();
						_opResults.Remove(result);
					}
				}

				List<string> _chips = _clientsItems.Select(x => x.ChipID).ToList();

				var adapter = new CompletedWorkAdapter(this, _opResults, _chips);
				adapter.OnOpResultSelected += adapter_CompletedWork_OnOpResultSelected;

				RunOnUiThread(() => {
					if (_lvCompletedWork == null) {
						_lvCompletedWork = _viewCompletedWorkTab.FindViewById<ListView>(Resource.Id.lv_completedWork);
					}

					_lvCompletedWork.Adapter = adapter;
					_lvCompletedWork.RefreshDrawableState();
				});

				RunOnUiThread(() => { pd.Dismiss(); });
			}
		}

		/// <summary>
		/// Downloads the completed-work data for one result and adds its files to the attachments
		/// tab. It skips FileIDs already present and keeps only PDFs or files that are not among
		/// the result's own files. The adapter is replaced in any case, and the drawable state is
		/// refreshed only while the attachments tab (index 4) is showing.
		/// </summary>
		private async Task GetCompletedWorkDataForOpResult(string OpResultsGUID) {
			if (!_waitingOnWS) {
				_waitingOnWS = true;

				if (IC_Common_Android.isConnectedToInternet(this, false)) {
					IC_Common_Android.GeneralProgressDialog pg = new IC_Common_Android.GeneralProgressDialog(this); pg.Show();
					if (_attachments == null) {
						_attachments = new List<File>();
					}

					try {
						CompletedOpWebData completedWork = new CompletedOpWebData();
						try {
							completedWork =
						await
						new MyCompletedWorkDataWebManager(((AppExtension.PribeVioApplication)Application).Authenticator.MyWebServiceToken)
						.GetCompletedWorkDataByOpResultsGUID(OpResultsGUID);
						} catch (Exception ex) {
							IC_Common_Android.NotifyUserOfException(ex, this);
						}
						if (completedWork == null) {
							completedWork = null;
						}
						if (completedWork != null && completedWork.Files != null && completedWork.Files.Count > 0) {
							List<int> fileIDsAdded = _attachments.Select(x => x.FileID).ToList();
							foreach (var row in completedWork.Files) {
								if (!fileIDsAdded.Contains(row.FileID)) {
									if (row.BLOBType == "PDF" || !completedWork.OpResultsFiles.Any((f) => f.FileGUID == row.FileGUID)) {
										fileIDsAdded.Add(row.FileID);
										_attachments.Add(row);
									}
								}
							}

							_attachmentAdapter = new AttachmentAdapter(this, _attachments);
							if (_lvAttachments == null) {
								_lvAttachments = _viewAttachmentsTab.FindViewById<ListView>(Resource.Id.lvFileAttachments);
							}

							_lvAttachments.Adapter = _attachmentAdapter;
							if (ActionBar.SelectedTab.Position == 4) {
								_lvAttachments.RefreshDrawableState();
							}

						}
						pg.Dismiss();
					} catch (Exception ex) {
						pg.Dismiss();
						IC_Common_Android.NotifyUserOfException(ex, this);
					}
				} else {
					Toast.MakeText(this, "Cannot download more data; no connection", ToastLength.Short).Show();
				}
				_waitingOnWS = false;
			}
		}

		/// <summary>
		/// Copies the stored item into a view row. A missing category, location or owner gives an
		/// empty description, and a null KitID becomes 0.
		/// </summary>
		private vw_ClientsItems getClientsItemFromItem(Item item, Location loc, Client owner, Category cat) {
			vw_ClientsItems tmp_itemData_obj = new vw_ClientsItems() {
				AssetNumber = item.AssetNumber,
				AssignedToEmployeeID = item.AssignedToEmployeeID
			};
			tmp_itemData_obj.CategoryDescription = cat != null ? cat.ShortDescription : string.Empty;

			tmp_itemData_obj.CertificationSchedulesDetailsID = item.CertificationSchedulesDetailsID;
			tmp_itemData_obj.CertInterval = item.CertInterval;
			tmp_itemData_obj.CertIntervalUnitsID = item.CertIntervalUnitsID;
			tmp_itemData_obj.CertStatus = item.CertStatus;
			tmp_itemData_obj.CreatedByEmployeeID = item.CreatedByEmployeeID;
			tmp_itemData_obj.CreatedByReaderID = item.CreatedByReaderID;
			tmp_itemData_obj.CreatedDate = item.CreatedDate;
			tmp_itemData_obj.CreatedDateOffset = item.CreatedDateOffset;
			tmp_itemData_obj.Description = item.Description;
			tmp_itemData_obj.ExpiryDate = item.ExpiryDate;
			tmp_itemData_obj.GpsCoordinates = item.GpsCoordinates;
			tmp_itemData_obj.InServiceDate = item.InServiceDate;
			tmp_itemData_obj.InspectionInterval = item.InspectionInterval;
			tmp_itemData_obj.InspectionIntervalUnitsID = item.InspectionIntervalUnitsID;
			tmp_itemData_obj.InspectionSchedulesDetailsID = item.InspectionSchedulesDetailsID;
			tmp_itemData_obj.InspectionStatus = item.InspectionStatus;
			tmp_itemData_obj.isLocation = item.isLocation;
			tmp_itemData_obj.ItemReorderProcessed = item.ItemReorderProcessed;
			tmp_itemData_obj.ItemSubCategoryUID = item.ItemSubCategoryUID;
			tmp_itemData_obj.ItemUID = item.ItemUID;
			tmp_itemData_obj.KitID = item.KitID ?? 0;
			tmp_itemData_obj.LastCertDate = item.LastCertDate;
			tmp_itemData_obj.LastInspectionDate = item.LastInspectionDate;
			tmp_itemData_obj.LatestCertID = item.LatestCertID;
			tmp_itemData_obj.LatestCertificationOpResultsGUID = item.LatestCertificationOpResultsGUID;
			tmp_itemData_obj.LatestInspectionOpResultsGUID = item.LatestInspectionOpResultsGUID;
			tmp_itemData_obj.LocationDescription = loc != null ? loc.ShortDescription : string.Empty;
			tmp_itemData_obj.LocationID = item.LocationID;
			tmp_itemData_obj.LocationLongDescription = loc != null ? loc.LongDescription : string.Empty;
			tmp_itemData_obj.LSIID = item.LSIID;
			tmp_itemData_obj.Make = item.Make;
			tmp_itemData_obj.Model = item.Model;
			tmp_itemData_obj.ModifiedDate = item.ModifiedDate;
			tmp_itemData_obj.NextCertDate = item.NextCertDate;
			tmp_itemData_obj.NextInspectionDate = item.NextInspectionDate;
			tmp_itemData_obj.OutOfServiceDate = item.OutOfServiceDate;

			tmp_itemData_obj.OwnerClientName = owner != null ? owner.Name : string.Empty;

			tmp_itemData_obj.OwnerClientUID = item.OwnerClientUID;
			tmp_itemData_obj.ParentItemUID = item.ParentItemUID;
			tmp_itemData_obj.ParentItemValuePath = item.ParentItemValuePath;
			tmp_itemData_obj.PeriodicCertRequired = item.PeriodicCertRequired;
			tmp_itemData_obj.PeriodicInspectionRequired = item.PeriodicInspectionRequired;
			tmp_itemData_obj.RentalItem = item.RentalItem;
			tmp_itemData_obj.RentalStatusID = item.RentalStatusID;
			tmp_itemData_obj.SerialNum = item.SerialNum;
			tmp_itemData_obj.Status = item.Status;

			return tmp_itemData_obj;
		}

		void writeToDebug(string msg) {
		}
	}
}
