/*
 * Collects a name, notes and parent for a new location owned by the client UID passed in the
 * intent, saves it, and reports the new ID back to the calling screen. The parent comes from a
 * location tree view, whose close event stores the chosen node in the pending Location. Save runs
 * validation, an asynchronous duplicate-name check and the save itself in sequence, and only a
 * full pass ends the activity with Ok; Cancel ends it with Canceled. Both outcomes build their
 * result intent from the name of the calling activity.
 */
using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using PribeVio.AL;
using PribeVio.AL.DataManagers;

using Core.BL;
using Core.BL.Authentication;

namespace PribeVio.Screens
{
	[Activity (Label="Create New Location")]			
	public class act_create_location : PribeVioActivity
	{
        private Location _location;
        private IC_TreeView _treeviewParentLocation;
        private IC_Common_Android.GeneralProgressDialog _pd;

        protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
        {
            get { return EmployeeRoles.Roles.Location; }
        }

        private EditText _txtName
        {
            get { return FindViewById<EditText>(Resource.Id.txtLocationNameValue); }
        }

        private EditText _txtNotes
        {
            get { return FindViewById<EditText>(Resource.Id.txtLocationNotesValue); }
        }

        private Button _btnParentLocation
        {
            get { return FindViewById<Button>(Resource.Id.btnParentLocationValue); }
        }

        private Button _btnCancel
        {
            get { return FindViewById<Button>(Resource.Id.btnCancel); }
        }

        private Button _btnSave
        {
            get { return FindViewById<Button>(Resource.Id.btnSave); }
        }

        protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

            SetContentView(Resource.Layout.createnew_location_v2);

            // The owner defaults to 0 when the OwnerClientUID extra is absent, and validateData
            // later refuses that value. The new record starts with Status "A" and is marked for
            // upload.
            _location = new Location()
            {
                ClientUID = Intent.GetIntExtra ("OwnerClientUID", 0),
                RequiresUpload = true,
                Status = "A"
            };

            FindViewById<TextView>(Resource.Id.txtTopDescriptionHeader).Text = "New Location Details";
            FindViewById<TextView>(Resource.Id.txtTopDescriptionHeader).Hint = "Enter Location Name";
            FindViewById<TextView>(Resource.Id.MainActivity_TextView01).Text = "Parent Location";
            FindViewById<TextView>(Resource.Id.txtLocationName).Text = "Name";
            FindViewById<TextView>(Resource.Id.txtLocationNotes).Text = "Notes";

            _btnParentLocation.Text = "Select Parent Location";
            _btnCancel.Text = "Cancel";
            _btnSave.Text = "Save";

            _treeviewParentLocation = new IC_TreeView();
            _treeviewParentLocation.TreeView_Closed += new IC_TreeView.TreeViewClosed(_treeviewParentLocation_TreeView_Closed);

            _btnParentLocation.Click += new EventHandler(_btnParentLocation_Click);
            _btnCancel.Click += new EventHandler(_btnCancel_Click);
            _btnSave.Click += new EventHandler(_btnSave_Click);
        }

        private void _btnParentLocation_Click(object sender, EventArgs e)
        {
            // Reopening the tree preselects the parent already chosen, and the tree is always
            // given the owner UID.
            if (_location.ParentID != 0)
            {
                _treeviewParentLocation.PreselectedID = _location.ParentID;
            }

            _treeviewParentLocation.OwnerClientUID = _location.ClientUID;
            _treeviewParentLocation.ShowTreeView(IC_TreeView.TreeContent.LOCATIONS, this, true);
        }

        void _treeviewParentLocation_TreeView_Closed(object sender, IC_TreeView.TreeViewClosedEventArgs e)
        {
            // A null result or a selected ID of 0 leaves the current parent and the button text
            // unchanged.
            if (e != null && e.SelectedViewID != 0)
            {
                _location.ParentID = e.SelectedViewID;
                // The button text is updated through RunOnUiThread, whichever thread raises the
                // close event.
                RunOnUiThread(() => { _btnParentLocation.Text = e.LongNodeName; });
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure with a single alert: empty name, no
        /// parent, no owner, then an awaited check for a same-named location under the same parent
        /// and owner.
        /// </summary>
        private async void validateData()
        {
            MyLocationManager locMgr = new MyLocationManager();
            Boolean readyToSave = true;
            
            if (string.IsNullOrEmpty(_txtName.Text.Trim()))
            {
                readyToSave = false;
                IC_Common_Android.ShowAlert(this, "Error", "Location Name cannot be empty");
            }
            else if (_location.ParentID == 0)
            {
                readyToSave = false;
                IC_Common_Android.ShowAlert(this, "Error", "Select a Parent Location first.");
            }
            else if (_location.ClientUID == 0)
            {
                readyToSave = false;
                IC_Common_Android.ShowAlert(this, "Error", "You must have an owner selected for the new location");
            }
            else if (await locMgr.checkIfLocationExists(_txtName.Text.Trim(), _location.ParentID, _location.ClientUID) == true)
            {
                readyToSave = false;
                IC_Common_Android.ShowAlert(this, "Error", "A location with this name already exists");
            }
            else
            {
                // Name and notes are copied into the Location only after every check has passed.
                _location.ShortDescription = _txtName.Text.Trim();
                _location.Notes = _txtNotes.Text.Trim();
            }

            if (readyToSave == true)
            {
                // The progress dialog spans the awaited save, and the ID it returns is stored on
                // the Location before the result intent is built.
                _pd = new IC_Common_Android.GeneralProgressDialog(this);
                _pd.Show();

                _location.LocationID = await new MyLocationManager().SaveLocation(_location);

                _pd.Dismiss();

                finishWithSuccess();
            }
        }

        private void _btnSave_Click(object sender, EventArgs e)
        {
            validateData();
        }

        private void finishWithSuccess()
        {
            Intent returnIntent = getReturnIntent();
            returnIntent.PutExtra("LocationID", _location.LocationID);
            returnIntent.PutExtra("LocationDescription", _location.LongDescription);

            SetResult(Result.Ok, returnIntent);
            Finish();
        }

        /// <summary>
        /// Picks the result intent's target by comparing the caller's class name with known screens
        /// case-insensitively, defaulting to act_change_owner. CallingActivity is null unless this
        /// screen was started for a result, so it must be opened that way.
        /// </summary>
        private Intent getReturnIntent()
        {
            Intent intentReturn = new Intent(this, typeof(act_change_owner));
            var callerName = CallingActivity.ClassName.ToUpper();

            if (callerName == typeof(act_asset_create_edit_v2).FullName.ToUpper())
            {
                intentReturn = new Intent(this, typeof(act_asset_create_edit_v2));
            }
            else if (callerName == typeof(act_bulk_input).FullName.ToUpper())
            {
                intentReturn = new Intent(this, typeof(act_bulk_input));
            }

            return intentReturn;
        }

        private void _btnCancel_Click(object sender, EventArgs e)
        {
            Intent intentReturn = getReturnIntent();

            // Cancel also uses the caller-specific intent, but attaches no extras to it.
            SetResult(Result.Canceled, intentReturn);
            Finish();
        }
	}
}
