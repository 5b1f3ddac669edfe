/*
 * Runs the screen that creates one asset, edits an existing one, or creates several at once from a
 * list of entries passed in as XML. OnCreate reads the intent extras and picks the mode: EDIT when
 * an ItemUID is given, MULTI when entry XML is given, otherwise the mode keeps its initial value.
 * It then copies the CompleteItem into the widgets, wires handlers that write spinner choices back
 * into _completeItem.Item, and starts the async loadCompleteItem. Camera pictures are collected
 * per asset through OnFileProcessingComplete. After a save, OnSaveComplete can run autoSyncUpload,
 * which swaps local ItemUIDs for server ones in _newItemUIDs before the result is set and the
 * screen finishes.
 */
using System;
using System.Linq;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Provider;
using Android.Net;
using Android.Support.V4.Content;
using Android.Support.V4.App;
using Android.Content.PM;

using ZXing.Mobile;
using Square.Picasso;

using Core.BL;
using Core.SAL;

using PribeVio;
using PribeVio.AL;

using PribeVio.AL.DataManagers;

using Android.Runtime;
using ParentChild;
using ChipsOnItem = Core.BL.ChipsOnItem;




namespace PribeVio.Screens
{
	public partial class act_asset_create_edit_v2 : LocationActivity, ActivityCompat.IOnRequestPermissionsResultCallback
	{
		#region Activity implementation 

		// the Item.Status of each entry of IC_Common_Android.StatusDropDownAdapter
		private static readonly string[] STATUS_CODES = { "A", "I", "S", "D" };

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.act_asset_create_edit_v2);

			// A missing extra gives 0, and an ItemUID of 0 means a new asset.
			_clientUID = Intent.GetIntExtra("ClientUID", 0);
			_itemUID = Intent.GetIntExtra("ItemUID", 0);
			string multiAssetEntryXml = Intent.GetStringExtra("MultiAssetEntryXml");

			_multiAssetEntries = new List<act_multi_asset_create.MultiAssetEntry>();
			_treeviewCategory = new IC_TreeView();
			_treeviewLocation = new IC_TreeView();
			_statusArray = IC_Common_Android.StatusDropDownAdapter;
			_intervalUnitsArray = IC_Common_Android.CertInspUnitsDropDownAdapter;
			_certInspStatusArray = IC_Common_Android.CertInspStatusDropDownAdapter;
			_copyAssetNumToSerial = IC_Settings.CopyAssetNumToSerialNum;

			if (_itemUID != 0)
			{
				_activityMode = ActivityMode.EDIT;
				_loadingItem = true;
				// The whole asset, including chips, is read synchronously here before any widget
				// is filled.
				_completeItem = new MyItemManager().GetItemByItemUID(_itemUID);
				Title = StringLiterals.AssetEdit.ScreenTitle_Edit;
			}
			else
			{
				_completeItem = new CompleteItem();
				_completeItem.Item.Status = "A";
				Title = StringLiterals.AssetEdit.ScreenTitle_New;
			}

			var item = _completeItem.Item;
			_txtAssetNumber.Text = item.AssetNumber;
			_txtSerialNumber.Text = item.SerialNum;
			_txtDescription.Text = item.Description;
			_txtGpsCoordinates.Text = item.GpsCoordinates;
			_btnInServiceDate.Text = dateText(item.InServiceDate);
			_btnOutOfServiceDate.Text = dateText(item.OutOfServiceDate);
			_btnExpiryDate.Text = dateText(item.ExpiryDate);
			_btnLastCertDate.Text = dateText(item.LastCertDate);
			_btnNextCertDate.Text = dateText(item.NextCertDate);
			_btnLastInspDate.Text = dateText(item.LastInspectionDate);
			_btnNextInspDate.Text = dateText(item.NextInspectionDate);
			_chbxRequirePeriodicCert.Checked = item.PeriodicCertRequired;
			_chbxRequirePeriodicInsp.Checked = item.PeriodicInspectionRequired;
			// Intervals always show a number; an unset interval of 0 shows "0" rather than staying
			// blank.
			_txtCertInterval.Text = item.CertInterval.ToString();
			_txtInspInterval.Text = item.InspectionInterval.ToString();

			// This check runs after the EDIT decision, so entry XML switches the mode to MULTI
			// even when an ItemUID was also given.
			if (!string.IsNullOrEmpty(multiAssetEntryXml))
			{
				// the entries are saved one by one; the fields show them all
				_activityMode = ActivityMode.MULTI;
				// XmlSerializer throws if the string is not a valid serialized entry list.
				_multiAssetEntries = (List<act_multi_asset_create.MultiAssetEntry>)new XmlSerializer(typeof(List<act_multi_asset_create.MultiAssetEntry>)).Deserialize(new System.IO.StringReader(multiAssetEntryXml));
				// The "(Auto Generate)" display text becomes the "NOCHIPID" token stored on the
				// chip; showChipIDs turns it back for display.
				_completeItem.ChipsOnItems = _multiAssetEntries.Select(x => new ChipsOnItem { ChipID = x.ChipID == "(Auto Generate)" ? "NOCHIPID" : x.ChipID }).ToList();
				// The fields show joined summaries, e.g. entries A1 and A2 give "A1, A2", so they
				// are disabled and never read back as one value.
				_txtAssetNumber.Text = string.Join(", ", _multiAssetEntries.Select(x => x.AssetNumber));
				_txtSerialNumber.Text = string.Join(", ", _multiAssetEntries.Select(x => x.SerialNumber));
				_txtChipID.Text = string.Join(", ", _multiAssetEntries.Select(x => x.ChipID));
				_txtAssetNumber.Enabled = false;
				_txtSerialNumber.Enabled = false;
				_btnAddChipID.Visibility = ViewStates.Gone;
				Title = StringLiterals.AssetEdit.ScreenTitle_Multi;
			}
			else
			{
				showChipIDs();
			}

			_txtAssetNumber.Hint = StringLiterals.AssetEdit.UserInterfaceItems.label_AssetNumberPlaceholder;
			_txtSerialNumber.Hint = StringLiterals.AssetEdit.UserInterfaceItems.label_SerialNumPlaceholder;
			_txtDescription.Hint = StringLiterals.AssetEdit.UserInterfaceItems.label_AssetDescriptionPlaceholder;
			_txtGpsCoordinates.Hint = StringLiterals.AssetEdit.UserInterfaceItems.label_GpsCoordinatesPlaceholder;
			_txtCertInterval.Hint = StringLiterals.AssetEdit.UserInterfaceItems.label_CertInterval;
			_txtInspInterval.Hint = StringLiterals.AssetEdit.UserInterfaceItems.label_InspInterval;
			_chbxRequirePeriodicCert.Text = StringLiterals.AssetEdit.UserInterfaceItems.label_RequiresPeriodicCert;
			_chbxRequirePeriodicInsp.Text = StringLiterals.AssetEdit.UserInterfaceItems.label_RequiredPeriodicInsp;
			_chbxFillFormAfterSave.Text = StringLiterals.AssetEdit.UserInterfaceItems.label_FillFormCheckbox;
			_chbxFillFormAfterSave.Checked = IC_Settings.FillFormAfterAssetCreate;
			// Filling a form after saving is offered only for new assets, in single or multi mode.
			_fillFormOptionLayout.Visibility = _activityMode == ActivityMode.EDIT ? ViewStates.Gone : ViewStates.Visible;
			_kitsLayout.Visibility = IC_HasModule.Kits ? ViewStates.Visible : ViewStates.Gone;
			_btnLocation.Text = "Select Location";
			_btnCategory.Text = "Select Category";
			_txtAttributesPlaceholder.Text = StringLiterals.AssetEdit.UserInterfaceItems.label_BlankAttributesPlaceholder;
			_txtAttachmentsPlaceholder.Text = StringLiterals.AssetEdit.UserInterfaceItems.label_BlankAttachmentsPlaceholder;
			_btnCalcNextCertDate.Text = StringLiterals.AssetEdit.UserInterfaceItems.label_calcNextCertDate;
			_btnCalcNextInspDate.Text = StringLiterals.AssetEdit.UserInterfaceItems.label_calcNextInspDate;
			_btnAddAttachments.Text = StringLiterals.AssetEdit.UserInterfaceItems.button_AttachPicture;

			_spnStatus.Adapter = new IC_Common_Android.IC_DropDownAdapter(this, _statusArray, true);
			// IndexOf returns -1 for a status not in STATUS_CODES, and Math.Max turns that into 0,
			// so an unknown status shows the first entry.
			_spnStatus.SetSelection(Math.Max(0, Array.IndexOf(STATUS_CODES, item.Status)));
			_spnCertStatus.Adapter = new IC_Common_Android.IC_DropDownAdapter(this, _certInspStatusArray, true);
			// Position 0 doubles as "no status": a null CertStatus gives -1, then 0, and the
			// handler below stores null for position 0.
			_spnCertStatus.SetSelection(Math.Max(0, Array.IndexOf(_certInspStatusArray, item.CertStatus)));
			_spnInspStatus.Adapter = new IC_Common_Android.IC_DropDownAdapter(this, _certInspStatusArray, true);
			_spnInspStatus.SetSelection(Math.Max(0, Array.IndexOf(_certInspStatusArray, item.InspectionStatus)));
			_spnCertIntervalUnits.Adapter = new IC_Common_Android.IC_DropDownAdapter(this, _intervalUnitsArray, true);
			// The stored unit ID goes through convertUnits and is looked up by value in
			// _intervalUnitsArray; no match falls back to the first entry.
			_spnCertIntervalUnits.SetSelection(Math.Max(0, Array.IndexOf(_intervalUnitsArray, convertUnits(item.CertIntervalUnitsID))));
			_spnInspIntervalUnits.Adapter = new IC_Common_Android.IC_DropDownAdapter(this, _intervalUnitsArray, true);
			_spnInspIntervalUnits.SetSelection(Math.Max(0, Array.IndexOf(_intervalUnitsArray, convertUnits(item.InspectionIntervalUnitsID))));

			_btnCancel.Click += _btnCancel_Click;
			_btnSave.Click += _btnSave_Click;
			_btnAddChipID.Click += _btnAddChipID_Click;
			_btnCategory.Click += _btnCategory_Click;
			_btnLocation.Click += _btnLocation_Click;
			_btnInServiceDate.Click += _btnInServiceDate_Click;
			_btnOutOfServiceDate.Click += _btnOutOfServiceDate_Click;
			_btnExpiryDate.Click += _btnExpiryDate_Click;
			_btnLastCertDate.Click += _btnLastCertDate_Click;
			_btnNextCertDate.Click += _btnNextCertDate_Click;
			_btnLastInspDate.Click += _btnLastInspDate_Click;
			_btnNextInspDate.Click += _btnNextInspDate_Click;
			_btnCalcNextCertDate.Click += _btnCalcNextCertDate_Click;
			_btnCalcNextInspDate.Click += _btnCalcNextInspDate_Click;
			_btnAddAttachments.Click += _btnAddAttachments_Click;
			_spnOwnedBy.ItemSelected += _spnOwnedBy_ItemSelected;
			// The spinner position indexes STATUS_CODES directly, so the two lists must stay in
			// the same order and have the same length.
			_spnStatus.ItemSelected += (sender, e) => { _completeItem.Item.Status = STATUS_CODES[e.Position]; };
			_spnCertStatus.ItemSelected += (sender, e) => { _completeItem.Item.CertStatus = e.Position > 0 ? _certInspStatusArray[e.Position] : null; };
			_spnInspStatus.ItemSelected += (sender, e) => { _completeItem.Item.InspectionStatus = e.Position > 0 ? _certInspStatusArray[e.Position] : null; };
			// The kit list has a blank entry at position 0, so position p maps to _myKits[p - 1];
			// position 0 clears KitID.
			_spnKits.ItemSelected += (sender, e) => { _completeItem.Item.KitID = e.Position > 0 ? _myKits[e.Position - 1].KitID : (int?)null; };
			_spnModel.ItemSelected += (sender, e) => { _completeItem.Item.Model = e.Position > 0 ? _spnModel.SelectedItem.ToString() : null; };
			// Keeps the asset number as it was before the edit, so the handler below can tell
			// whether the serial number was still mirroring it.
			_txtAssetNumber.BeforeTextChanged += (sender, e) => { _assetnumberBeforeTextChanged = string.Format("{0}", e.Text); };
			// Example: asset "A1" with serial "A1", typing "A12" sets the serial to "A12"; a
			// serial of "S9" is left alone.
			_txtAssetNumber.TextChanged += (sender, e) =>
			{
				//copy if the serialNum has not been manually entered OR is equal to the assetNumber
				if (_copyAssetNumToSerial && _activityMode != ActivityMode.MULTI && (_txtSerialNumber.Text.Equals(_assetnumberBeforeTextChanged) || string.IsNullOrEmpty(_txtSerialNumber.Text)))
				{
					_txtSerialNumber.Text = string.Format("{0}", e.Text);
				}
			};
			OnSaveComplete += act_asset_create_edit_v2_OnSaveComplete;
			CompleteItem_Loaded += act_asset_create_edit_v2_CompleteItem_Loaded;
			OnFileProcessingComplete += act_asset_create_edit_v2_OnFileProcessingComplete;

			// loadCompleteItem is async void, so OnCreate returns while the owner, assigned-to and
			// kit lists are still loading.
			loadCompleteItem();
		}

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			// The camera writes to App._file and returns no data, so a non-empty file is the only
			// check that a picture was taken.
			if (requestCode == ActivityRequestCode.CAMERA && resultCode == Result.Ok && App._file.Length() > 0)
			{
				HandleCameraFile(App._dir.AbsolutePath, App._file.Name, App._file.Length());
			}
			if (resultCode == Result.Ok && data != null)
			{
				switch (requestCode)
				{
					case ActivityRequestCode.CHIPID:
						// The returned chip IDs replace the whole chip list rather than adding to
						// it.
						_completeItem.ChipsOnItems = data.GetStringArrayExtra("ChipID").Select(x => new ChipsOnItem { ChipID = x }).ToList();
						showChipIDs();
						break;
					case ActivityRequestCode.CREATE_LOCATION:
						// A missing LocationID extra reads as 0; if no location is found, the
						// button and the item keep their previous values.
						var location = new MyLocationManager().GetLocationByLocationID(data.GetIntExtra("LocationID", 0));
						if (location != null)
						{
							_btnLocation.Text = location.LongDescription;
							_completeItem.Item.LocationID = location.LocationID;
						}
						break;
				}
			}
			// The base call runs after this screen's own handling of every request code.
			base.OnActivityResult(requestCode, resultCode, data);
		}

		#region Private methods

		/// <summary>
		/// Fills the owner, assigned-to and kit lists; when editing, shows the asset in them and loads its attributes and attachments
		/// </summary>
		private async void loadCompleteItem()
		{
			// The two fills run one after the other; the EDIT branch below reads _ownerAdapter and
			// _assignedToList, so it must come after both.
			await fillOwnerAdapter();
			await fillAssignedToAdapter();

			if (IC_HasModule.Kits)
			{
				_myKits = (await new MyKitManager().GetKitsAsync()).OrderBy(x => x.Name).ToList();
				// A blank entry is put first so that spinner position 0 means no kit.
				_kitArray = new string[] { string.Empty }.Concat(_myKits.Select(x => x.Name)).ToArray();
				_kitsAdapter = new IC_Common_Android.IC_DropDownAdapter(this, _kitArray, true);
				RunOnUiThread(() =>
				{
					_spnKits.Adapter = _kitsAdapter;
					// FindIndex returns -1 when KitID is null or matches no kit, which +1 turns
					// into the blank entry; a match at index 2 selects position 3.
					_spnKits.SetSelection(_myKits.FindIndex(x => x.KitID == _completeItem.Item.KitID) + 1);
				});
			}

			if (_activityMode == ActivityMode.EDIT)
			{
				var item = _completeItem.Item;
				var location = new MyLocationManager().GetLocationByLocationID(item.LocationID);
				string ownerName = new MyClientManager().GetClientByClientUID(item.OwnerClientUID).Name;
				// FirstOrDefault gives null when no employee matches; IndexOf then returns -1,
				// which is clamped to the first entry.
				string assignedToName = _assignedToList.Where(x => x.EmployeeID == item.AssignedToEmployeeID).Select(x => x.Name).FirstOrDefault();
				string categoryName = new MyCategoryManager().GetCategoryName(item.ItemSubCategoryUID);

				RunOnUiThread(() =>
				{
					_btnCategory.Text = categoryName;
					_btnLocation.Text = location != null ? location.LongDescription : "Select Location";
					_spnOwnedBy.SetSelection(Math.Max(0, _ownerAdapter.GetPosition(ownerName)));
					_spnAssignedTo.SetSelection(Math.Max(0, Array.IndexOf(_assignedToArray, assignedToName)));
				});
				fillModelsAdapter();
				fillPrefillsArray();
				// CompleteItem_Loaded is raised only in EDIT mode and only after the lists above
				// are filled.
				CompleteItem_Loaded(this, EventArgs.Empty);
			}
		}

		private void showChipIDs()
		{
			if (_completeItem.ChipsOnItems != null)
			{
				// Chip IDs are joined with "," and no space, unlike the ", " used for multi-asset
				// entries.
				_txtChipID.Text = string.Join(",", _completeItem.ChipsOnItems.Select(x => x.ChipID == "NOCHIPID" ? "(Auto Generate)" : x.ChipID));
			}
		}

		private string dateText(DateTime? date)
		{
			// A date shows as year-month-day with dashes; a null date shows "----".
			return date.HasValue ? date.Value.ToString("yyyy-MM-dd") : "----";
		}

		private void _btnAddChipID_Click(object sender, EventArgs e)
		{
			Intent chipIntent = new Intent(this, typeof(act_chipid_v2));
			// The current chips are passed along so the chip screen starts from them; its answer
			// comes back under CHIPID in OnActivityResult.
			chipIntent.PutExtra("ItemUID", _completeItem.Item.ItemUID);
			if (_completeItem.ChipsOnItems != null)
			{
				chipIntent.PutExtra("ChipID", _completeItem.ChipsOnItems.Select(x => x.ChipID).ToArray());
			}
			StartActivityForResult(chipIntent, ActivityRequestCode.CHIPID);
		}

		private void _btnAddAttachments_Click(object sender, EventArgs e)
		{
			if (IC_Common_Android.IsThereAnAppToTakePictures(this))
			{
				Intent intent = new Intent(MediaStore.ActionImageCapture);
				// A new GUID file name is used for each picture; it is kept in App._file so
				// OnActivityResult can find the file after the camera app returns.
				App._file = new Java.IO.File(App._dir, string.Format("{0}.jpg", Guid.NewGuid().ToString()));
				intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(App._file));
				StartActivityForResult(intent, ActivityRequestCode.CAMERA);
			}
			else
			{
				Toast.MakeText(this, NO_CAMERA_APP, ToastLength.Short).Show();
			}
		}

		/// <summary>
		/// The taken picture goes with the asset (each asset, when several are made) and is saved with it
		/// </summary>
		private void act_asset_create_edit_v2_OnFileProcessingComplete(object sender, FileProcessingCompleteEventArgs e)
		{
			if (_attachments == null)
			{
				// One list per multi-asset entry, and at least one, is created on the first
				// picture; e.g. 3 entries give 3 lists.
				_attachments = Enumerable.Range(0, Math.Max(1, _multiAssetEntries.Count)).Select(x => new List<IC_Attachment>()).ToArray();
			}
			// Every list gets every picture, so each created asset carries the same attachments.
			foreach (List<IC_Attachment> attachments in _attachments)
			{
				attachments.Add(new IC_Attachment(e.Directory, e.FileName));
			}

			TextView txtAttachment = new TextView(this);
			txtAttachment.Text = e.FileName;
			_attachmentsLayout.AddView(txtAttachment);
			_txtAttachmentsPlaceholder.Visibility = ViewStates.Gone;
		}

		private async void act_asset_create_edit_v2_OnSaveComplete(object sender, EventArgs e)
		{
			// When auto sync is on but there is no connection, only a toast is shown; saving still
			// finishes below.
			if (IC_Settings.AutoSync)
			{
				if (IsConnectedToInternet)
				{
					await autoSyncUpload();
				}
				else
				{
					RunOnUiThread(() =>
					{
						Toast.MakeText(this.Application.ApplicationContext, "Unable to update online records. Please check your connection and perform a manual sync", ToastLength.Short).Show();
					});
				}
			}

			RunOnUiThread(() =>
			{
				// For new assets, the fill-form screen receives _newItemUIDs, which hold server
				// IDs if autoSyncUpload ran first.
				if (_activityMode != ActivityMode.EDIT)
				{
					SetResult(Result.Ok, new Intent().PutExtra("IsNewAsset", true));
					if (_chbxFillFormAfterSave.Checked)
					{
						Intent fillForm = new Intent(this, typeof(act_fill_form));
						fillForm.PutExtra("ItemUID", _newItemUIDs);
						StartActivity(fillForm);
					}
				}
				else
				{
					// A null ParentItemUID is sent as 0.
					SetResult(Result.Ok, new Intent().PutExtra("ParentItemUID", _completeItem.Item.ParentItemUID ?? 0).PutExtra("ChooseNewChild", _navigateToChooseChild));
				}
				Finish();
			});
		}

		private void uploadAgent_OnUploadFailed(object sender, UploadAgent.UploadFailedEventArgs e)
		{
			RunOnUiThread(() =>
			{
				Toast.MakeText(this.Application.ApplicationContext, "Unable to update online records. Please try a manual data sync", ToastLength.Short).Show();
			});
		}

		public async Task autoSyncUpload()
		{
            // The upload agent is set up to send attachments with the shared sync manager's upload
            // method.
            var uploadAgent = new MyUploadAgent(this);
            uploadAgent.setUploadAttachmentMethod( IC_Common_Android.MySyncManager.UploadFileToWebServer );
            
			RunOnUiThread(() => {
				myPageDialog = new MyProgressDialog(this, "Auto-syncing", "Updating online records");
			});
            
            uploadAgent.OnUploadFailed += uploadAgent_OnUploadFailed;
            var newItemUIDsFromOnline = new List<int[]>();

            // Each upload that reports numeric old and new keys adds an old-to-new pair; pairs
            // with non-numeric keys are dropped.
            uploadAgent.OnAssetUploaded += (sender, e) =>
            {
                int oldOne, newOne;
                if (int.TryParse(e.OriginalPrimaryKey, out oldOne) && int.TryParse(e.NewPrimaryKey, out newOne))
                {
                    var array = new int[2] { oldOne, newOne };
                    newItemUIDsFromOnline.Add(array);
                }
            };

			// counter is 1-based, and counter - 1 is the number of assets already finished, which
			// the progress formula uses.
			var counter = 1;

            int[] itemUIDs;

            // MULTI uploads every newly created asset; otherwise the update agent's affected items
            // are used if it exists, or else the single current item.
            if (_activityMode == ActivityMode.MULTI && _newItemUIDs != null && _newItemUIDs.Length > 0)
                itemUIDs = _newItemUIDs;
            else if (_assetUpdateAgent != null) //Do un-synced assets
                itemUIDs = ((AssetUpdateAgent)_assetUpdateAgent).AffectedItemUIDList.ToArray();
            else
                itemUIDs = new int[1] { _completeItem.Item.ItemUID };

	        RunOnUiThread(()=> { 
            	myPageDialog.Indeterminate = false;
                uploadAgent.OnUploadProgressIncremented += (sender, e) => {
				  	// Progress blends event counts within the current asset with the number of
				  	// assets done out of itemUIDs.Length.
				  	var progress = MyUploadAgent.GetProgressAsPercent(e.TotalEvents, itemUIDs.Length, e.CompletedEvents, counter - 1);					  					  
					 RunOnUiThread(() => { myPageDialog.Progress = progress; });					  
					  Log.d(TAG, string.Format("Progress updated {0}%", progress));
                };
                myPageDialog.Show();
            });

            Log.d(TAG, string.Format("beginning asset upload loop for {0} assets", itemUIDs.Length));

  			// One parameters object is reused; only PrimaryKey changes on each pass.
  			var np = new MyUploadAgent.MyUploadParameters();

			foreach (var itemUID in itemUIDs)
			{
                Log.d(TAG, string.Format("preparing to upload for ItemUID: {0}", itemUID));

				Log.d(TAG, string.Format("this is the start of loop {0}", counter));

                np.PrimaryKey = itemUID.ToString();
		        
                try
                {
                    // The first failure notifies the user and stops the loop, so later assets are
                    // not uploaded; the ID translation below still runs.
                    var logMe = await uploadAgent.UploadData(np);
                        
                    Log.d(TAG, string.Format("finished uploading ItemUID: {0}", itemUID));
					Log.d(TAG, string.Format("this is the end of loop {0}", counter));
                    Log.d(TAG, logMe );
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() =>
                    {
                        IC_Common_Android.NotifyUserOfException(ex, this, "Check Sync ErrorLog: ");
                    });

                    break;
                }
                
                ++counter;
			}

            //POST-host translation layers
            for (int n = 0; n < itemUIDs.Length; ++n)
            {
                foreach (var newIds in newItemUIDsFromOnline)
                {
                    if (newIds[0] == itemUIDs[n])
                        itemUIDs[n] = newIds[1];
                }
            }

            _newItemUIDs = itemUIDs; //Overwrite old item uids w/ new ones

            try
            {
                // Exceptions thrown while posting the dismiss are caught and ignored, so the
                // method still returns normally.
                RunOnUiThread(() => 
                {
                    myPageDialog.Dismiss();
                });
            }
            catch ( Exception )
            {

            }

			Log.d(TAG, "autoSyncUpload() completed");
		}//end - autoSyncUpload


        #endregion

		#endregion

	}//end - act_asset_create_edit_v2 : Activity


}//end - namespace PribeVio
