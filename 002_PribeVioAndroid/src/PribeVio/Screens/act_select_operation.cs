/*
 * Lets the user pick an operation and hands the choice back to the calling activity. The list
 * starts with descriptions passed in the intent. The switch menu item toggles to every active
 * operation for the logged-in client, which is loaded once and cached in _allOps. A tap returns an
 * intent aimed at act_fill_form through SetResult, carrying either the tapped position or the real
 * OperationID depending on the mode.
 */
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using PribeVio.AL;
using System.Linq;
using Core.BL.Authentication;
using PribeVio.AL.DataManagers;
using Core.BL;
using System;

namespace PribeVio.Screens
{
	[Activity(Label = "Select Operation")]
	public class act_select_operation : ListActivity
	{
		public new const string Name = "PribeVio.Screens.act_select_operation";

		string[] opDescriptions;
		/// <summary>
		/// True while the list shows the intent's default descriptions; OnListItemClick uses it to
		/// decide what OperationID carries.
		/// </summary>
		private bool _showingDefaults = true;

		List<Operation> _allOps;
        private IMenuItem _switchIcon;

	    private EmployeeRoles.Roles MinimumEmployeeRoleToAccess
		{
			get
			{
				return EmployeeRoles.Roles.Basic;
			}
		}

        #region |   Menu Methods   |

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            new MenuInflater(this).Inflate(Resource.Menu.actmenu_select_screen, menu);
            _switchIcon = menu.FindItem(Resource.Id.menu_switch);
            return base.OnCreateOptionsMenu(menu);
        }

        public override bool OnOptionsItemSelected (IMenuItem item)
		{
			int id = item.ItemId;
			switch (id) {
			case Resource.Id.menu_switch:	//Switch all ops and my ops...
				switchOpsView();
				break;
            }
			return base.OnOptionsItemSelected (item);
		}

        #endregion

        private void switchOpsView()
		{
			// The mode flips first; if loading fails, loadAllOperations sets it back to true.
			_showingDefaults = !_showingDefaults;
			if (_showingDefaults) {
				ActionBar.Title = "Showing Defaults";
				ListAdapter = new ArrayAdapter<string>( this, 
					Android.Resource.Layout.SimpleListItem1, opDescriptions );
			} else {
				//switch to all ops!
				PribeVioActivity.MyProgressDialog mypDialog = new PribeVioActivity.MyProgressDialog (this, "Loading", "Please wait...");
				// The dialog is shown only for the first load, since later switches reuse the
				// cached list.
				if (_allOps == null) {
					mypDialog.Show ();
				}
				// Disabled so the switch cannot be pressed again until loadAllOperations finishes
				// or fails.
				_switchIcon.SetEnabled (false);
                loadAllOperations ();
				// loadAllOperations is async void and not awaited, so this check runs as soon as
				// it returns control, which on a first load is at its first await.
				if (mypDialog.IsShowing)
					mypDialog.Dismiss ();
			}
		}


		private async void loadAllOperations()
		{
			try
			{
				if (_allOps == null) 
				{
                    var allOps = await new MyOperationsManager().GetOperationsByClientUID(IC_Config.LastLoggedClientUID, false);
                    // Keeps only status "A" operations, sorted by ShortDescription. Positions in
                    // the displayed list match indexes in _allOps, which OnListItemClick relies
                    // on.
                    _allOps = allOps.Where (x => x.Status == "A").OrderBy(x => x.ShortDescription).ToList ();
				}
				string[] arrOpDescs = _allOps.Select (x => x.ShortDescription).ToArray ();

				this.ListAdapter = new ArrayAdapter<string> ( this, 
					Android.Resource.Layout.SimpleListItem1, arrOpDescs );

				_switchIcon.SetEnabled (true);
				ActionBar.Title = "Showing All";
			}
			catch (Exception)
			{
				// On failure the adapter still holds the default list, so the mode and title go
				// back to defaults.
				_showingDefaults = true;
				ActionBar.Title = "Showing Defaults";
				_switchIcon.SetEnabled (true);
			}
		}


		protected override void OnResume ()
		{
			base.OnResume ();
			PribeVioActivity.VerifyScreenOrientation (this);

		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);
			//Check user has access to these specific functionalities...
			if (IC_Config.LastLoggedUserRole < MinimumEmployeeRoleToAccess)
			{
				Finish ();
			}

			PribeVioActivity.VerifyScreenOrientation (this);
            this.Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            opDescriptions = Intent.GetStringArrayExtra ("OperationDescriptionList");

			//Set basic defaults...
			ListAdapter = new ArrayAdapter<string> (this, 
				Android.Resource.Layout.SimpleListItem1, opDescriptions);
			ActionBar.Title = "Showing Defaults";
		}

		protected override void OnListItemClick (ListView l, View v, int position, long id)
		{
			base.OnListItemClick (l, v, position, id);

			Intent intentFillForm = new Intent( this, 
				typeof( act_fill_form ) );
			intentFillForm.PutExtra("SelectOperationMode", _showingDefaults);
			if (_showingDefaults) {
				// In default mode the list index itself is sent as OperationID, with
				// SelectOperationMode true so the receiver can tell it from a real ID; for
				// example, tapping the third description sends 2.
				intentFillForm.PutExtra ("OperationID", position);
			} else {
				if (_allOps == null)
					return;
				int opID = _allOps [position].OperationID;
				intentFillForm.PutExtra ("OperationID", opID);
			}

			//Set result ok, and pass back extra...
			SetResult (Result.Ok, intentFillForm);
			Finish ();
		}
	}
}
