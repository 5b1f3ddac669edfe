/*
 * Shows a list of partially completed operation results and opens the master form for the row the
 * user taps. OnCreate checks the user's role, builds the navigation drawer and header, then starts
 * two async loads: header labels for the reference-number columns, and the list rows, filtered by
 * the first "ItemUID" intent extra when one is given. Tapping a row stores that row's results GUID
 * on the activity and calls GetSubFormOpIds, which may first download completed-work data and then
 * reads the sub-form associations. When the associations arrive, the GetSubFormOpIds_Complete
 * event starts act_masterOpForm with the sorted sub-form IDs and the stored GUID, so both fields
 * must be set before the event fires.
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
using Core.BL;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using Android.Support.V4.Widget;
using Android.Support.V4.View;
using Android.Support.V4.App;
using AppExtension;
using Core.BL.Authentication;

namespace PribeVio.Screens
{
    [Activity(Label = "Forms In Progress")]
	public class act_forms_in_progress : PribeVioActivity
	{
		/// <summary>
		/// Set by a row's click handler and read both by the web download in GetSubFormOpIds and by
		/// the launch handler, so it must hold the tapped row's GUID before GetSubFormOpIds runs.
		/// </summary>
		protected String MasterFormOpResultsGUID;
		protected int[] SubFormOperationIDs;
        /// <summary>
        /// Each event starts with an empty delegate, so raising it never meets a null invocation
        /// list even before OnCreate subscribes.
        /// </summary>
        private event EventHandler GetSubFormOpIds_Complete = delegate { };
        private event EventHandler GetHeaderLabels_Complete = delegate { };

		string[] _drawerTitles;
		DrawerLayout _drawerLayout;
		ListView _drawerList;
		ActionBarDrawerToggle _drawerToggle;
		ListView _lv;
		/// <summary>
		/// Default header texts, shown until LoadHeaderLabels finds client-specific descriptions
		/// and kept when none match.
		/// </summary>
		string _refNumDesc = "RefNum";
		string _custRefNumDesc = "CustRefNum";
		TextView _txtRefNumLabel;
		TextView _txtCustRefNumLabel;

        public const string Name = "PribeVio.Screens.act_forms_in_progress";

		protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
		{
			get { return EmployeeRoles.Roles.Operator; }
		}

		/// <summary>
		/// Syncs the drawer indicator with the drawer's open or closed state once the restored
		/// state has been applied.
		/// </summary>
		protected override void OnPostCreate(Bundle savedInstanceState)
		{
			base.OnPostCreate(savedInstanceState);
			_drawerToggle.SyncState();
		}

		public override void OnConfigurationChanged(Android.Content.Res.Configuration newConfig)
		{
			base.OnConfigurationChanged(newConfig);
			_drawerToggle.OnConfigurationChanged(newConfig);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			// Pass the event to ActionBarDrawerToggle, if it returns
			// true, then it has handled the app icon touch event
			if (_drawerToggle.OnOptionsItemSelected(item))
			{
				return true;
			}

			return base.OnOptionsItemSelected(item);
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			// Compares the enum values, so access depends on the order in which the roles are
			// declared.
			if (PribeVio.AL.IC_Config.LastLoggedUserRole < MinimumEmployeeRoleToAccess)
			{
				Finish();
			}

			SetContentView(Resource.Layout.form_in_progress);

			// set up navigation drawer
			_drawerLayout = FindViewById<DrawerLayout>(Resource.Id.drawer_layout);
			_drawerList = FindViewById<ListView>(Resource.Id.left_drawer);
			_drawerList.Adapter = new IC_Common_Android.IC_DrawerAdapter(this);
			ActionBar.SetDisplayHomeAsUpEnabled(true);
			ActionBar.SetHomeButtonEnabled(true);

			// Setup the ActionBarDrawerToggle event handlers to perform specific actions when the drawer is opened and closed
			_drawerToggle = new IC_ActionBarDrawerToggle(this, _drawerLayout);
			_drawerLayout.SetDrawerListener(_drawerToggle);


			var _vp = FindViewById<ViewPager>(Resource.Id.pager);
			var _vpAdapter = new GenericFragmentPagerAdaptor(this.SupportFragmentManager);

			FindViewById<TextView>(Resource.Id.txtStartDate).Text = "Start Date";
			FindViewById<TextView>(Resource.Id.txtOwner).Text = "Owner";
			FindViewById<TextView>(Resource.Id.txtAssetNum).Text = "AssetNumber";
			FindViewById<TextView>(Resource.Id.txtOperation).Text = "Operation";
			FindViewById<TextView>(Resource.Id.txtMasterOpFormName).Text = "Master-Form Name";
			FindViewById<TextView>(Resource.Id.txt_RefNum).Text = _refNumDesc;
			FindViewById<TextView>(Resource.Id.txtAlertLabel).Text = "Alert Open";
			FindViewById<TextView>(Resource.Id.txt_CustRefNum).Text = _custRefNumDesc;


			_lv = FindViewById<ListView>(Resource.Id.lvFormsInProgress);

			_txtRefNumLabel = FindViewById<TextView>(Resource.Id.txt_RefNum);
			_txtCustRefNumLabel = FindViewById<TextView>(Resource.Id.txt_CustRefNum);

			// Passes the sub-form IDs only when they exist, along with the stored results GUID, to
			// the master form screen.
			GetSubFormOpIds_Complete += delegate
			{
				var i = new Intent(this, typeof(act_masterOpForm));
				if (SubFormOperationIDs != null)
				    i.PutExtra("SubFormOpIDs", SubFormOperationIDs);
				i.PutExtra("OpResultsGUID", MasterFormOpResultsGUID);
				StartActivity(i);
			};

			// The handler is subscribed before LoadHeaderLabels starts, so the completion raised
			// after its awaits reaches it.
			GetHeaderLabels_Complete += act_forms_in_progress_GetHeaderLabels_Complete;
			LoadHeaderLabels();

			var itemUIDs = Intent.GetIntArrayExtra("ItemUID");
			LoadOpResults(itemUIDs);
		}

		void act_forms_in_progress_GetHeaderLabels_Complete(object sender, EventArgs e)
		{
			_txtRefNumLabel.Text = _refNumDesc;
			_txtCustRefNumLabel.Text = _custRefNumDesc;
		}

		private async void LoadHeaderLabels()
		{
			var mgr = new MyTasksManager();
			// The two lookups run one after the other, and the labels are updated once, after both
			// have returned.
			var taskRefNum = await mgr.GetTasksByTaskType("REFNUM");
			var taskCustRefNum = await mgr.GetTasksByTaskType("CUSTREFNUM");

			if (taskRefNum != null && taskRefNum.Count > 0)
			{
				// Takes the first description whose ClientUID matches the logged-in client; if
				// none matches, FirstOrDefault gives null and ?? keeps the current text, e.g.
				// "RefNum".
				_refNumDesc = taskRefNum.Where(x => x.ClientUID == IC_Common_Android.CurrentLoggedInClientUID)
										.Select(x => x.ShortDescription)
										.FirstOrDefault() ?? _refNumDesc;
			}
			if (taskCustRefNum != null && taskCustRefNum.Count > 0)
			{
				_custRefNumDesc = taskCustRefNum.Where(x => x.ClientUID == IC_Common_Android.CurrentLoggedInClientUID)
												.Select(x => x.ShortDescription)
												.FirstOrDefault() ?? _custRefNumDesc;
			}

			// The labels changed after the header was first filled in OnCreate, so this event
			// pushes the new texts into the two header TextViews.
			GetHeaderLabels_Complete(null, null);
		}

		private async void LoadOpResults(int[] itemUIDs)
		{
			List<vw_PartiallyCompletedOpResults> items;

			if (itemUIDs != null && itemUIDs.Length > 0)
			{
				// Only the first UID in the array filters the list; any others are not used.
				var itemUID = itemUIDs[0];
				items = await new MyPartiallyCompletedOpResultsViewManager().GetPartiallyCompletedOpResultsByItemUIDAsync(itemUID);
			}
			else
			{
				items = await new MyPartiallyCompletedOpResultsViewManager().GetPartiallyCompletedOpResultsAsync();
			}
			// With a null result no adapter is set and the list stays empty.
			if (items != null)
			{
				var adapter = new CompletedWorkAdapter(this, items);
				_lv.Adapter = adapter;
			}

		}

		/// <summary>
		/// Binds each result to one row and wires the row's tap back to the owning activity through
		/// _parent.
		/// </summary>
		public class CompletedWorkAdapter : BaseAdapter<vw_PartiallyCompletedOpResults>
		{
			List<vw_PartiallyCompletedOpResults> opResultsList;
			Activity a;

			act_forms_in_progress _parent;

			public CompletedWorkAdapter(Activity context, List<vw_PartiallyCompletedOpResults> opResultsSummaryList) : base()
			{
				a = context;
				opResultsList = opResultsSummaryList;

				// Stays null if the context is not this activity, and a row tap then has no
				// activity to call.
				_parent = context as act_forms_in_progress;
			}

			public override long GetItemId(int position)
			{
				// The position doubles as the row id, since the rows carry no id of their own.
				return position;
			}

			public override vw_PartiallyCompletedOpResults this[int position]
			{
				get { return opResultsList[position]; }
			}

			public override int Count
			{
				get { return opResultsList.Count; }
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				// Anything other than a true GenerateWorkOrder shows "--"; the same string later
				// decides whether the warning icon is visible.
				var generateWO = opResultsList[position].GenerateWorkOrder == true ? "Alert" : "--";

				View view = a.LayoutInflater.Inflate(Resource.Layout.FormInProgressLineListView, null);
				// Shows only the date part, with a four-digit year and two-digit month and day
				// separated by hyphens.
				view.FindViewById<TextView>(Resource.Id.txtStartDate).Text = opResultsList[position].CompletedDate.ToString("yyyy-MM-dd");
				view.FindViewById<TextView>(Resource.Id.txtOwner).Text = opResultsList[position].Name;
				view.FindViewById<TextView>(Resource.Id.txtAssetNum).Text = opResultsList[position].AssetNumber;
				view.FindViewById<TextView>(Resource.Id.txtOperation).Text = opResultsList[position].ShortDescription;
				view.FindViewById<TextView>(Resource.Id.txtMasterOpFormName).Text = opResultsList[position].MasterFormAlias ?? string.Empty;
				view.FindViewById<TextView>(Resource.Id.txt_RefNum).Text = opResultsList[position].RefNum;
				view.FindViewById<TextView>(Resource.Id.txt_CustRefNum).Text = opResultsList[position].CustRefNum;
				view.FindViewById<TextView>(Resource.Id.txtAlert).Text = generateWO;
				view.FindViewById<TextView>(Resource.Id.txtHiddenOpIDForEditing);

				var imgWarning = view.FindViewById<ImageView>(Resource.Id.imgWarning);
				imgWarning.SetImageResource(Resource.Drawable.warning_small);

				if (generateWO == "Alert")
					imgWarning.Visibility = ViewStates.Visible;
				else
					imgWarning.Visibility = ViewStates.Invisible;

                // The handler captures this call's position, so each row opens its own result.
                view.Click += (sender, e) =>
                    {
                        _parent.MasterFormOpResultsGUID = opResultsList[position].OpResultsGUID;
                        _parent.GetSubFormOpIds(opResultsList[position].OperationID);
                    };

				return view;
			}
		}

		async void GetSubFormOpIds (int MasterFormOpID)
		{
           
            // The completed-work download runs only with AutoSync on and a connection present, and
            // it finishes before the associations are read.
            if (IC_Settings.AutoSync && IC_Common_Android.isConnectedToInternet(this, false))
                await new MyCompletedWorkDataWebManager
                    (
                        (this.Application as PribeVioApplication).Authenticator.MyWebServiceToken)
                    .GetCompletedWorkDataByOpResultsGUID(MasterFormOpResultsGUID);
			
            List<MPFAssociations> lstAssociations = await new MyOperationsManager().GetSubFormOperationsByMasterOpId(MasterFormOpID);

			// With null associations the event is not raised, so no form opens and
			// SubFormOperationIDs keeps its earlier value.
			if (lstAssociations != null)
			{
				// Sorts ascending by SortOrder: associations with SortOrder 2 and 1 yield the ID
				// of the SortOrder 1 entry first.
				SubFormOperationIDs = (from x in lstAssociations
									  orderby x.SortOrder
									  select x.SubFormOpID).ToArray();

				GetSubFormOpIds_Complete(null, null);
			}
		}

    }
}
