/*
 * Moves one or more assets, whose item UIDs arrive in the intent, to a new owner and location.
 * OnCreate reads the IDs, shows the current details when there is a single item, wires the
 * handlers and then fills the owner spinner in the background. Picking an owner looks for a
 * default "Site" location, and the location button opens a tree picker or a location-creation
 * screen. The handlers write _selectedOwnerClientUID, _selectedLocationID and _setInServiceDate,
 * and saveNewData reads them when Save goes through the in-service-date prompt. After saving it
 * may auto-sync, then Finish hands a result back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Android.OS;

using Xamarin.Android.Net;

using Core.SAL;
using Core.BL;

using PribeVio.AL;
using PribeVio.AL.DataManagers;

namespace PribeVio.Screens
{
    [Activity(Label = "act_transfer")]
	public class act_transfer : LocationActivity
	{
        private const string TAG = "act_transfer";

        /// <summary>
        /// Read from the "ItemUID" extra; more than one entry puts the screen in batch mode, where
        /// the single-asset details are hidden.
        /// </summary>
        private int[] _itemUIDs;
        private IC_TreeView tv_locations;
        /// <summary>
        /// Seeded from the asset in single mode and replaced by the spinner choice; while it is
        /// zero, neither the location picker nor the default-location lookup runs.
        /// </summary>
        private int _selectedOwnerClientUID;
        /// <summary>
        /// Applied at save only to items whose current location differs from it.
        /// </summary>
        private int _selectedLocationID;
        /// <summary>
        /// Comes from the "ActivityRequestCodeSource" extra, default 0; only a positive value makes
        /// Finish set a result.
        /// </summary>
        private int CallingActivityCode;
		/// <summary>
		/// Set by the prompt or copied from settings just before saveNewData reads it.
		/// </summary>
		private bool _setInServiceDate;

		#region View Controls

			/// <summary>
			/// Each of these properties calls FindViewById on every access, so they only work after
			/// SetContentView in OnCreate.
			/// </summary>
			private Spinner spnOwner
			{
				get { return FindViewById<Spinner> (Resource.Id.drop_owner); }
			}
			private Button btnLocation 
			{
				get { return FindViewById<Button>(Resource.Id.item_location);}
			}
			private Button btnSave
			{
				get { return FindViewById<Button>(Resource.Id.btn_save); }
			}
			private Button btnCancel
			{
				get { return FindViewById<Button>(Resource.Id.btn_cancel); }
			}
			private TextView txtAssetNumber 
			{ 
				get { return FindViewById<TextView>(Resource.Id.item_assetnumber); } 
			}
			private TextView txtOriginalOwner 
			{
				get { return FindViewById<TextView>(Resource.Id.transfer_original_owner); }
			}
			private TextView txtOriginalLoc 
			{
				get { return FindViewById<TextView>(Resource.Id.transfer_original_location); }
			}

		#endregion

		protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess
		{
			get{ return Core.BL.Authentication.EmployeeRoles.Roles.Supervisor;}
		}

		/// <summary>
		/// The logged-in client's name heads the list, followed by the other named clients sorted
		/// by name. The location button is enabled only once the list is in place. The method is
		/// async void, so OnCreate does not wait for it.
		/// </summary>
		private async void fillOwnerDropDown()
		{
			myPageDialog = new MyProgressDialog (this, "Processing", "Please wait");
			myPageDialog.Show ();

			List<Client> clients = await new MyClientManager ().GetClientsAsync ();
			Client loggedInClient = new MyClientManager ().GetClientByClientUID (IC_Config.LastLoggedClientUID);
			List<String> clientNames = new List<String> () { loggedInClient.Name };

			if (clients != null && clients.Count > 0)
			{
				// Example: clients B(2), A(1, logged in), C(3), B(2) become B, C after the filter,
				// sort and DistinctBy, giving the spinner list A, B, C.
				IEnumerable<Client> c = clients
					.Where(x => !String.IsNullOrEmpty(x.Name) && x.ClientUID != loggedInClient.ClientUID)
					.OrderBy(x => x.Name)
					.DistinctBy(d => d.ClientUID);
				clientNames.AddRange(c.Select(x => x.Name).ToList());
			}

			IC_Common_Android.IC_DropDownAdapter scriptsAdapter = new IC_Common_Android.IC_DropDownAdapter(this, clientNames, false);
			spnOwner.Adapter = scriptsAdapter;
			btnLocation.Enabled = true;

			myPageDialog.Dismiss ();
		}

		/// <summary>
		/// Used only for a single item: it shows the asset's current values and seeds both
		/// selections from them, so saving without changes keeps the owner and location.
		/// </summary>
		private void getOriginalLocationData()
		{
			//populate data
			vw_BasicAsset b = new MyBasicAssetsViewManager ().GetBasicAssetByItemUID (_itemUIDs[0]);
			txtAssetNumber.Text = b.AssetNumber;
			txtOriginalLoc.Text = b.LocationDescription;
			btnLocation.Text = b.LocationDescription;
			txtOriginalOwner.Text = b.OwnerClientName;
			_selectedOwnerClientUID = b.OwnerClientUID;
			_selectedLocationID = b.LocationID;
		}

		public override void Finish ()
		{
			// Only when the caller passed a request code. The result -1 is Android's OK code, and
			// the intent targets act_assets for every code, since the switch rebuilds the same
			// intent for ASSETS.
			if (CallingActivityCode > 0 )
			{
				Intent i = new Intent(this, typeof(act_assets));
				switch (CallingActivityCode)
				{
					case (int)ActivityRequestCode.ASSETS:
						i = new Intent(this, typeof(act_assets)); break;
				}

				this.SetResult((Result)(-1), i);
			}

			base.Finish ();
		}
			
		protected override void OnActivityResult (int requestCode, Result resultCode, Intent data)
		{
			// Request code 13 is the one used to start act_create_location. On OK, the new
			// location's ID is taken from the "LocationID" extra, defaulting to 0. The button text
			// changes only if that ID resolves to a location.
			if( ((int)resultCode == -1) && (requestCode == 13))
			{
                _selectedLocationID = data.GetIntExtra("LocationID", 0);
                Location loc = new MyLocationManager().GetLocationByLocationID(_selectedLocationID);
                if (loc != null)
                {
                    btnLocation.Text = loc.LongDescription;
                }
			}

			base.OnActivityResult (requestCode, resultCode, data);
		}

        /// <summary>
        /// The layout must be set before any view property is used, and the item array must be read
        /// before its length is tested. The owner list is filled last, after the ItemSelected
        /// handler is attached, so the spinner's selection reaches spnOwner_ItemSelected.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.transferScreen);

            //Get UI Text
            this.Title = "Move Asset(s)";
				
            //Get Global Variables 
            _itemUIDs = Intent.GetIntArrayExtra("ItemUID");

			CallingActivityCode = Intent.GetIntExtra("ActivityRequestCodeSource", 0);

            //UI text
            FindViewById<TextView>(Resource.Id.label_transfer_location).Text = "Choose New Location:";
            FindViewById<TextView>(Resource.Id.label_choose_owner).Text = "Choose new Owner";
            btnLocation.Text = "Choose New Location:";

			// Batch mode leaves both selections at 0 until an owner is chosen in the spinner.
			if(_itemUIDs.Length > 1)
			{
				txtAssetNumber.Visibility = ViewStates.Gone;
				txtOriginalOwner.Visibility = ViewStates.Gone;
				txtOriginalLoc.Visibility = ViewStates.Gone;
			}
			else
			{
				getOriginalLocationData ();
			}

            //Add events
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);
            spnOwner.ItemSelected += new EventHandler<AdapterView.ItemSelectedEventArgs>(spnOwner_ItemSelected);
            btnLocation.Click += new EventHandler(btnLocation_Click);

            fillOwnerDropDown();
        }

        void btnCancel_Click(object sender, EventArgs e)
        {
            Finish();
        }

        /// <summary>
        /// Items are uploaded one at a time, using each item UID as the primary key. The first
        /// exception is reported to the user and stops the loop, so later items are not uploaded.
        /// The progress dialog is shown and dismissed through the UI thread either way.
        /// </summary>
        private async Task autoSyncUpload()
        {
            //uploading now!
            RunOnUiThread(() =>
            {
                myPageDialog = new MyProgressDialog(this, "Auto-syncing", "Updating online records");
                myPageDialog.Show();
            });

            MyUploadAgent uploadAgent = new MyUploadAgent(this);
            uploadAgent.setUploadAttachmentMethod(IC_Common_Android.MySyncManager.UploadFileToWebServer);
            // A reported failure only shows a toast, apart from exceptions, which are caught in
            // the loop below.
            uploadAgent.OnUploadFailed += uploadAgent_OnUploadFailed;

            foreach (var itemUID in _itemUIDs)
			{
                 var uploadParams = new MyUploadAgent.MyUploadParameters()
                        {
                            PrimaryKey = itemUID.ToString()
                        };

                try
                {
					await uploadAgent.UploadData(uploadParams); 
               } 
               catch (Exception ex)
               {
                   RunOnUiThread(() =>
                   {
                       IC_Common_Android.NotifyUserOfException(ex, this, "Check Sync ErrorLog: ");
                   });
                   break;
               }
           }

               RunOnUiThread(() =>
               {
                   myPageDialog.Dismiss();
               });
        }

        private void uploadAgent_OnUploadFailed(object sender, UploadAgent.UploadFailedEventArgs e)
        {
            RunOnUiThread(() =>
            {
                Toast.MakeText(Application.ApplicationContext, "Unable to update online records. Please try a manual data sync", ToastLength.Short).Show();
            });
        }


        /// <summary>
        /// Each item is loaded, given the selected owner and, if requested, today's in-service
        /// date, then saved before the next item. Location and GPS coordinates change only when the
        /// location differs. For example, an item at location 5 with 5 selected keeps its
        /// coordinates, while with 7 selected it gets location 7 and the current fix. Finish runs
        /// whether or not auto-sync happens.
        /// </summary>
        private async void saveNewData()
        {
            myPageDialog = new MyProgressDialog(this, "Processing", "Please wait");
            myPageDialog.Show();

            // Coordinates are read once and shared by every item in the batch.
            string coords = this.getGpsCoordinates();
            var im = new MyItemManager();
            foreach (var itemID in _itemUIDs)
            {
                CompleteItem ci = im.GetItemByItemUID(itemID);
                ci.Item.OwnerClientUID = _selectedOwnerClientUID;
                if (_setInServiceDate)
                {
                    ci.Item.InServiceDate = DateTime.Now;
                }

                if (ci.Item.LocationID != _selectedLocationID)
                {
                    // Coordinates are stamped only when a fix was available; otherwise the stored
                    // value is kept.
                    if (coords != NO_COORDS)
                    {
                        ci.Item.GpsCoordinates = coords;
                    }
                    ci.Item.LocationID = _selectedLocationID;
                }
                await im.SaveItem(ci);
            }

            myPageDialog.Dismiss();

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
                        Toast.MakeText(Application.ApplicationContext, "Unable to update online records. Please check your connection and perform a manual sync", ToastLength.Short).Show();
                    });
                }
            }

            // when all done
            Finish();
        }


        void btnSave_Click(object sender, EventArgs e)
        {
			PromptUserAboutInServiceDate ();
        }

        void spnOwner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            // The spinner holds names only, so the owner is found again by name.
            var itemclient = spnOwner.Adapter.GetItem(e.Position).ToString();
            Client loggedInClient = new MyClientManager().getClientByName(itemclient);
            _selectedOwnerClientUID = loggedInClient.ClientUID;

            if (_selectedOwnerClientUID != 0)
            {
                setDefaultLocation(_selectedOwnerClientUID);
            }
        }

        /// <summary>
        /// Searches the owner's top-level locations (parent 0) for the first whose short
        /// description contains "Site". If none is found, the previous location and button text
        /// stay as they were.
        /// </summary>
        private async void setDefaultLocation(int ownerID)
        {
            writeDebugOutput(TAG, "setDefaultLocation began");

            List<Location> locs = await new MyLocationManager().GetLocationsByParentIDandOwnerID(0, ownerID);
            if (locs != null)
            {
                Location loc = locs.Where(x => x.ShortDescription.Contains("Site")).FirstOrDefault();
                if (loc != null)
                {
                    btnLocation.Text = loc.ShortDescription;
                    _selectedLocationID = loc.LocationID;
                    writeDebugOutput(TAG, "setting location to default Site");
                }
            }

            writeDebugOutput(TAG, "setDefaultLocation finished");
        }


	/// <summary>
	/// With the prompt enabled, either button sets the flag, starts saveNewData and closes the
	/// dialog. Otherwise the remembered answer from settings is used directly.
	/// </summary>
	private void PromptUserAboutInServiceDate()
	{
		if (IC_Settings.ShowInServicePromptOnTransfer) 
		{
			var dialog = new Android.App.Dialog (this); 
			dialog.SetContentView (Resource.Layout.dialog_notice); 
			dialog.SetTitle ("InServiceDate Update");

			var tvMessage = dialog.FindViewById<TextView>(Resource.Id.dialog_txt);
			if (_itemUIDs.Length > 1) {
				tvMessage.Text = "Do you want to update ALL of these assets with a new InServiceDate of today?\nWarning: this will also overwrite any current InServiceDates";
			} else {
				tvMessage.Text = "Do you want to update this asset with a new InServiceDate of today?";
			}

			var cmdYes = dialog.FindViewById<Button> (Resource.Id.dialog_button_cmd_yes);
			var cmdNo = dialog.FindViewById<Button> (Resource.Id.dialog_button_cmd_no);
					
			CheckBox ckbx = dialog.FindViewById<CheckBox> (Resource.Id.cb_dialogresponse);

			ckbx.Text = "Remember my answer and don't ask again";
			// Checking the box turns the prompt off straight away, even before an answer is given.
			ckbx.CheckedChange += (sender, e) => { IC_Settings.ShowInServicePromptOnTransfer = !e.IsChecked; };

			cmdYes.Click += (object senderY, EventArgs eY) =>
			{
				// The answer is remembered only when the box is checked at the moment of clicking.
				if(ckbx.Checked) { IC_Settings.SetInServiceDateOnTransfer = true; }
				_setInServiceDate = true;
				saveNewData();
				dialog.Dismiss();
				dialog.Dispose();
			};
			cmdNo.Click += (object senderN, EventArgs eN) =>
			{
				if(ckbx.Checked) { IC_Settings.SetInServiceDateOnTransfer = false; }
				_setInServiceDate = false;
				saveNewData();
				dialog.Dismiss();
				dialog.Dispose();
			};

			dialog.Show ();
			// Stops here so the save is not started a second time before the user answers.
			return;
		}
		_setInServiceDate = IC_Settings.SetInServiceDateOnTransfer;
		saveNewData ();
	}

        void btnLocation_Click(object sender, EventArgs e)
        {
            // The tree needs an owner to list locations, and it opens with the current location
            // preselected.
            if (_selectedOwnerClientUID != 0)
            {
                tv_locations = new IC_TreeView();
                tv_locations.OwnerClientUID = _selectedOwnerClientUID;
                tv_locations.PreselectedID = _selectedLocationID;
                tv_locations.TreeView_Closed += new IC_TreeView.TreeViewClosed(tv_locations_TreeView_Closed);
                tv_locations.ShowTreeView(IC_TreeView.TreeContent.LOCATIONS, this, false);
            }
        }

        void tv_locations_TreeView_Closed(object sender, IC_TreeView.TreeViewClosedEventArgs e)
        {
            // An ID other than 0 or int.MinValue is a chosen location. int.MinValue asks to create
            // a new location for the owner, whose result comes back to OnActivityResult under code
            // 13. Anything else resets the button text but leaves _selectedLocationID unchanged.
            if (e != null && (e.SelectedViewID != 0) && (e.SelectedViewID != int.MinValue))
            {
                _selectedLocationID = e.SelectedViewID;
                btnLocation.Text = e.LongNodeName;
            }
            else if (e != null && e.SelectedViewID == int.MinValue)
            {
                Intent createLoc = new Intent(this, typeof(act_create_location));
                createLoc.PutExtra("OwnerClientUID", _selectedOwnerClientUID);
                this.StartActivityForResult(createLoc, 13);
            }
            else
            {
                btnLocation.Text = "Choose New Location:";
            }
        }
	}
}
