/*
 * Shows one completed master form result and its sub-forms for an asset item. OnCreate reads the
 * result GUID and the sub-form operation IDs from the intent and wires the load event. Each
 * OnResume with a non-empty GUID reloads everything through GetDataForMasterForm. That method
 * fills the fields and then raises MasterFormOpResultLoaded, so PopulateViewsWithData writes the
 * views and LoadSubForms builds one row per sub-form. The Edit menu item and each row's pencil
 * icon open act_fill_form with the GUID, item UID and operation ID; rows also pass the master GUID
 * so a sub-form result can be tied to this master form.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using Core.BL;
using Core.BL.Authentication;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using System.Linq;

namespace PribeVio.Screens
{
	[Activity(Label = "Master Form Details")]
	public class act_masterOpForm : PribeVioActivity
	{
		/// <summary>
		/// Fully qualified class name, in the same form as CallingActivity.ClassName, so screens
		/// can compare against it the way OnBackPressed here compares with act_asset_overview.Name.
		/// </summary>
		public new const string Name = "PribeVio.Screens.act_masterOpForm";

		/// <summary>
		/// Operation IDs from the intent extra SubFormOpIDs. They are the only source of
		/// _subFormOperations, and their order sets the order of the sub-form rows.
		/// </summary>
		private int[] _subFormOpIds;
		/// <summary>
		/// Set to an empty string rather than null when the intent has no OpResultsGUID; in that
		/// case OnResume skips loading and the views keep their layout defaults.
		/// </summary>
		private string _masterFormOpResultsGUID;
		private Core.BL.OpResult _masterFormOpResult;
		private List<OpResultDetail>    _masterFormOpResultsDetails;
		private Operation                _masterFormOperation;
		private List<Operation>             _subFormOperations;
		/// <summary>
		/// Description, task ID and entered value for the REFNUM task. The CUSTREFNUM and
		/// CERTREFNUM groups below follow the same pattern, and all three are filled from the
		/// operation's tasks in GetDataForMasterForm.
		/// </summary>
		private int _refNumTaskID;
		private string _refNumDesc;
		private string _refNumValue;

		private int _custRefNumTaskID;
		private string _custRefNumDesc;
		private string _custRefNumValue;

		private int _certRefNumTaskID;
		private string _certRefNumDesc;
		private string _certRefNumValue;

		private string _enteredByEmployeeName;
		private string _employeeName;
		private string _inspResult;
		private string _comment;

		/// <summary>
		/// Shown for the master result when OperationResult is empty or "[None]", and on any
		/// sub-form row with no matching result.
		/// </summary>
		private const string INCOMPLETE = "Incomplete";

		/// <summary>
		/// Kept so GetDataForMasterForm can make Edit visible when the menu was created before the
		/// asynchronous load finished.
		/// </summary>
		private IMenuItem _menu_Edit;
		private List<Core.BL.OpResult> _subFormOpResults;
		private string _inspectedOwnerName;
		private string _inspectedLocationDescription;
		private SavedInstance _savedInstance;

	    protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
		{
			get
			{	//This screen allows everything...
				return EmployeeRoles.Roles.None;
			}
		}

		private TextView lblAssetNumber
		{
			get{ return FindViewById<TextView>(Resource.Id.lblAssetNumber);}
		}
		private TextView txtAssetNumber
		{
			get{ return FindViewById<TextView>(Resource.Id.txtAssetNumber); }
		}
		#region " Saved Instance Class "
		/// <summary>
		/// Holds the loaded data across a configuration change, and OnCreate copies it back. It
		/// derives from Java.Lang.Object because LastNonConfigurationInstance returns that type.
		/// </summary>
		private class SavedInstance : Java.Lang.Object
		{
			public List<OpResultDetail> MasterFormOpResultsDetails { get; set; }
			public System.Collections.Generic.List<Operation>            SubFormOperations { get; set; }
			public Operation MasterFormOperation { get; set; }
			public Core.BL.OpResult MasterFormOpResult { get; set; }
			public System.Collections.Generic.List<Core.BL.OpResult> SubFormOpResults { get; set; }
		}
		#endregion

		protected override void OnSaveInstanceState(Bundle outState)
		{
			base.OnSaveInstanceState (outState);

		}

		protected override void OnResume()
		{
			base.OnResume ();
			// Reloads on every resume, not only after create, so coming back from act_fill_form
			// after a sub-form edit shows the new results.
			if (!string.IsNullOrEmpty (_masterFormOpResultsGUID)) 
			{
				GetDataForMasterForm ();
			}
		}

		public override void OnBackPressed ()
		{
			Intent intent = null;

			//See if we came from a specific place...
			if (CallingActivity != null && !string.IsNullOrEmpty(CallingActivity.ClassName))
			{
				var screenName = CallingActivity.ClassName;
				if (screenName == act_asset_overview.Name)
				{
					intent = new Intent (this, typeof(act_asset_overview));
				}
			}

			// Reports Result.Ok to the activity that started this one for a result, then closes.
			SetResult(Result.Ok);
			base.OnBackPressed ();
		}

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			new MenuInflater(this).Inflate(Resource.Menu.actmenu_masterform, menu);
			_menu_Edit = menu.FindItem (Resource.Id.menu_Edit);
			_menu_Edit.SetTitle("Edit");
			// Enabled only when the user passes act_fill_form's access check; visibility below
			// depends separately on whether the master result has loaded.
			_menu_Edit.SetEnabled (userMeetsAccessRequirements<act_fill_form>());

			if (_masterFormOpResult != null)
			{
				_menu_Edit.SetVisible (true);
			}
			else
			{
				_menu_Edit.SetVisible (false);
			}
			return base.OnCreateOptionsMenu (menu);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			int id = item.ItemId;

			switch (id)
			{
			case Resource.Id.menu_Edit:

				var intentFillForm = new Intent (this, typeof(act_fill_form));
				intentFillForm.PutExtra("OpResultsGUID", _masterFormOpResultsGUID);
				// ItemUID travels as a one-element array, the same shape the sub-form rows send.
				intentFillForm.PutExtra("ItemUID", new int[]{_masterFormOpResult.ItemUID});
				intentFillForm.PutExtra("OperationID", _masterFormOpResult.OperationID);

				StartActivity(intentFillForm);
				// Finishing here makes act_fill_form replace this screen instead of returning to
				// it.
				this.Finish ();

				break;
			}

			return base.OnOptionsItemSelected (item);
		}

		/// <summary>
		/// Refreshes only the sub-form results: it refetches every result for the item, keeps those
		/// whose MasterFormOpResultsGUID matches this master, and rebuilds the rows. Unlike
		/// GetDataForMasterForm, it does not filter by Status.
		/// </summary>
		private async void ReLoadSubForms()
		{
			var allOps = await new MyOpResultManager ().GetOpResultsByItemUIDAsync (_masterFormOpResult.ItemUID);
			_subFormOpResults = allOps.Where (x => x.MasterFormOpResultsGUID == _masterFormOpResult.OpResultsGUID).ToList();

			LoadSubForms ();
		}

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate (bundle);

			SetContentView (Resource.Layout.act_masterOpForm);

			this._subFormOpIds = Intent.GetIntArrayExtra ("SubFormOpIDs");
			this._masterFormOpResultsGUID = Intent.GetStringExtra ("OpResultsGUID") ?? string.Empty;

			// Restores data retained over a configuration change; OnResume still reloads it
			// whenever a GUID is present.
			_savedInstance = LastNonConfigurationInstance as SavedInstance;
			if (_savedInstance != null)
			{
				_masterFormOpResultsDetails	= _savedInstance.MasterFormOpResultsDetails;
				_subFormOperations			= _savedInstance.SubFormOperations;
				_subFormOpResults			= _savedInstance.SubFormOpResults;
				_masterFormOperation		= _savedInstance.MasterFormOperation;
				_masterFormOpResult			= _savedInstance.MasterFormOpResult;
			}


			// Attached once here. GetDataForMasterForm raises the event only after all fields are
			// set, so the views are written with loaded data.
			MasterFormOpResultLoaded += PopulateViewsWithData;

			//Set field labels...
			FindViewById<TextView> (Resource.Id.lblOperation).Text = "Operation:";
			FindViewById<TextView> (Resource.Id.lblAssetNumber).Text = "AssetNumber";
			FindViewById<TextView> (Resource.Id.lblOwner).Text = "Owner:";
			FindViewById<TextView> (Resource.Id.lblEnteredBy).Text = "Entered By:";
			FindViewById<TextView> (Resource.Id.lblPerformedBy).Text = "Performed By:";
			FindViewById<TextView> (Resource.Id.lblLocation).Text = "Location:";
			FindViewById<TextView> (Resource.Id.lblCompletedDate).Text = "Completed Date:";
			FindViewById<TextView> (Resource.Id.lblNextDue).Text = "Alert Created:";
			FindViewById<TextView> (Resource.Id.lblMasterFormName).Text = "Mstr-Form Name:";
			FindViewById<TextView> (Resource.Id.lblInspResult).Text = "Insp Result:";
			FindViewById<TextView> (Resource.Id.lblInspInstruction).Text = "Insp Instruction:";
			FindViewById<TextView> (Resource.Id.lblReaderID).Text = "Reader ID:";
            FindViewById<TextView> (Resource.Id.lblRefNum).Text = "RefNum";
			FindViewById<TextView> (Resource.Id.lblCustRefNum).Text = "CustRefNum";
			FindViewById<TextView> (Resource.Id.lblCertRefNum).Text = "CertRefNum";
			FindViewById<TextView> (Resource.Id.lblComments).Text = "Comments:";
		}

		/// <summary>
		/// Loads the master result and everything the screen shows. It runs as async void from
		/// OnResume, so the caller does not wait for it. If no result matches the GUID, it shows an
		/// error alert and returns before touching any view.
		/// </summary>
		private async void GetDataForMasterForm()
		{
			_masterFormOpResult = new MyOpResultManager ().GetOpResultByOpResultsGUID (_masterFormOpResultsGUID);
			if (_masterFormOpResult != null)
			{
				if (_menu_Edit != null)
				{
					_menu_Edit.SetVisible (true);
				}

				//FormName, values, etc (Data-Details)...
                _masterFormOpResultsDetails = await new MyOpResultDetailsManager ().GetOpResultDetailsByOpResultsGUIDAsync (_masterFormOpResult.OpResultsGUID);
				_masterFormOperation = new MyOperationsManager().GetOperationByOperationID (_masterFormOpResult.OperationID);

                var tasks = await new MyClientsOpsTasksViewManager().GetOpsTasksByOperationID(_masterFormOpResult.OperationID);
				// Task types other than the four cases are ignored. For example, a REFNUM task
				// with ID 7 sets _refNumTaskID to 7 and _refNumValue to the Data of the first
				// detail whose TaskID is 7, or to null if there is none.
				foreach (var task in tasks)
				{
					switch (task.TaskType)
					{
						case "REFNUM":
							_refNumDesc = task.TaskDescription;
							_refNumTaskID = task.TaskID;
							_refNumValue = _masterFormOpResultsDetails.Where (x => x.TaskID == task.TaskID).Select (x => x.Data).FirstOrDefault ();
							break;
						case "CUSTREFNUM":
							_custRefNumDesc = task.TaskDescription;
							_custRefNumTaskID = task.TaskID;
							_custRefNumValue = _masterFormOpResultsDetails.Where (x => x.TaskID == task.TaskID).Select (x => x.Data).FirstOrDefault ();
							break;
						case "CERTREFNUM":
							_certRefNumDesc = task.TaskDescription;
							_certRefNumTaskID = task.TaskID;
							_certRefNumValue = _masterFormOpResultsDetails.Where (x => x.TaskID == task.TaskID).Select (x => x.Data).FirstOrDefault ();
							break;
						case "COMMENTS":
							_comment = _masterFormOpResultsDetails.Where (x => x.TaskID == task.TaskID).Select (x => x.Data).FirstOrDefault ();
							break;
					}
				}
					
				// The names are set through the properties; their getters would otherwise do the
				// same lookup lazily when the views read them.
				if (_masterFormOpResult.InspectedOwnerClientUID != null)
				{
					var objOwner = new MyClientManager ().GetClientByClientUID (_masterFormOpResult.InspectedOwnerClientUID.Value);
					if (objOwner != null)
					{
						InspectedOwnerName = objOwner.Name;
					}
				}
				if (_masterFormOpResult.InspectedLocationID != null)
				{
					var objLocation = new MyLocationManager(). GetLocationByLocationID (_masterFormOpResult.InspectedLocationID.Value);
					if (objLocation != null)
						InspectedLocationDescription = objLocation.ShortDescription;
				}

				// An EmployeeID of 0 leaves _employeeName null, while an ID that finds no employee
				// shows "Unavailable".
				if (_masterFormOpResult.EmployeeID != 0)
				{
					Employee job_by = new MyEmployeesManager().GetEmployeeByEmployeeID (_masterFormOpResult.EmployeeID);
					if (job_by != null)
					{
						_employeeName = job_by.Name;
					}
					else
					{
						_employeeName = "Unavailable";
					}
				}

				// Same lookup for the entering employee, whose ID is nullable instead of using 0.
				if (_masterFormOpResult.EnteredByEmployeeID != null)
				{
					Employee job_by = new MyEmployeesManager().GetEmployeeByEmployeeID (_masterFormOpResult.EnteredByEmployeeID.Value);
					if (job_by != null)
					{
						_enteredByEmployeeName = job_by.Name;
					}
					else
					{
						_enteredByEmployeeName = "Unavailable";
					}
				}

				// For example, "PASS" is shown as is, while null, "" or "[None]" all show
				// "Incomplete".
				if (!string.IsNullOrEmpty (_masterFormOpResult.OperationResult) && _masterFormOpResult.OperationResult != "[None]")
				{
					_inspResult = _masterFormOpResult.OperationResult;
				}
				else
				{
					_inspResult = INCOMPLETE;
				}

				//SubForms...
				var subFormOpResults = await new MyOpResultManager ().GetOpResultsByItemUIDAsync (_masterFormOpResult.ItemUID);
				if (subFormOpResults != null)
				{
					// Sub-form results are the results for the same item that point to this
					// master's GUID and have Status "A"; other results for the item are dropped.
					this._subFormOpResults = subFormOpResults.Where (x => x.MasterFormOpResultsGUID == _masterFormOpResult.OpResultsGUID && x.Status == "A").ToList();

					if (this._subFormOpResults != null)
					{
						//Get sub-form operation objects...
						var opMgr = new MyOperationsManager ();
						this._subFormOperations = new List<Operation>();
						// Operations come from the intent IDs, not from the results, so a sub-form
						// with no result yet still gets a row.
						foreach (var opId in _subFormOpIds)
						{
							var subOpObj = opMgr.GetOperationByOperationID (opId);
							this._subFormOperations.Add (subOpObj);
						}
					}
				}
			}
			else
			{
				IC_Common_Android.ShowAlert(this, "Error!", "This Master Form could not be loaded...");
				return;
			}

			//Get item info...
			var itemSerObj = new MyItemManager ().GetItemByItemUID (_masterFormOpResult.ItemUID);
			if (itemSerObj != null && itemSerObj.Item != null && !string.IsNullOrEmpty (itemSerObj.Item.AssetNumber))
			{
				txtAssetNumber.Text = itemSerObj.Item.AssetNumber;
			}

			//Load views...
			MasterFormOpResultLoaded (null, null);
		}

		private event EventHandler MasterFormOpResultLoaded;

		/// <summary>
		/// Returns the cached owner name. While that is null and the master result is loaded, each
		/// read repeats the client lookup until one is found.
		/// </summary>
		public string InspectedOwnerName
		{
			get
			{
				if (_inspectedOwnerName == null && _masterFormOpResult != null)
				{
					if (_masterFormOpResult.InspectedOwnerClientUID != null)
					{
						var objOwner = new MyClientManager ().GetClientByClientUID (_masterFormOpResult.InspectedOwnerClientUID.Value);
						if (objOwner != null)
						{
							_inspectedOwnerName = objOwner.Name;
						}
					}
				}
				return _inspectedOwnerName;
			}
			set
			{
				_inspectedOwnerName = value;
			}
		}

		/// <summary>
		/// Same lazy lookup as InspectedOwnerName, here for the inspected location's short
		/// description.
		/// </summary>
		public string InspectedLocationDescription
		{
			get 
			{
				if (_inspectedLocationDescription == null && _masterFormOpResult != null)
				{
					if (_masterFormOpResult.InspectedLocationID != null)
					{
						var objLocation = new MyLocationManager().GetLocationByLocationID (_masterFormOpResult.InspectedLocationID.Value);
						if (objLocation != null)
						_inspectedLocationDescription = objLocation.ShortDescription;
					}
				}
				return _inspectedLocationDescription;
			}
			set
			{
				_inspectedLocationDescription = value;
			}
		}

		/// <summary>
		/// Writes every loaded value to the views. It needs _masterFormOperation and
		/// _masterFormOpResult to be set, which GetDataForMasterForm does before raising the event.
		/// </summary>
		private void PopulateViewsWithData(object sender, EventArgs e)
		{
			var opObj = _masterFormOperation;

			FindViewById<TextView> (Resource.Id.txtOperation).Text = opObj.ShortDescription;
			FindViewById<TextView> (Resource.Id.txtOwner).Text = InspectedOwnerName;
			FindViewById<TextView> (Resource.Id.txtEnteredBy).Text = _enteredByEmployeeName;
			FindViewById<TextView> (Resource.Id.txtPerformedBy).Text = _employeeName;
			FindViewById<TextView> (Resource.Id.txtLocation).Text = InspectedLocationDescription;
			FindViewById<TextView> (Resource.Id.txtCompletedDate).Text = _masterFormOpResult.CompletedDate.ToString("yyyy-MM-dd");
			// This view sits under the "Alert Created:" label and shows the GenerateWorkOrder
			// value as text.
			FindViewById<TextView> (Resource.Id.txtNextDue).Text = _masterFormOpResult.GenerateWorkOrder.ToString();
			FindViewById<TextView> (Resource.Id.txtMasterFormName).Text = _masterFormOpResult.MasterFormAlias;
			FindViewById<TextView> (Resource.Id.txtInspResult).Text = _inspResult;

			// The instruction row is hidden entirely when there is no instruction.
			if (string.IsNullOrEmpty (_masterFormOpResult.InspectionInstruction))
			{
				this.FindViewById<TextView> (Resource.Id.lblInspInstruction).Visibility = ViewStates.Gone;
				this.FindViewById<TextView> (Resource.Id.txtInspInstruction).Visibility = ViewStates.Gone;
			}
			else
			{
				FindViewById<TextView> (Resource.Id.txtInspInstruction).Text = _masterFormOpResult.InspectionInstruction;
			}

			FindViewById<TextView> (Resource.Id.txtReaderID).Text = _masterFormOpResult.ReaderID;

			// Each reference number row has three cases. With a task description, the label is
			// that description plus a colon. With no description but a value, the label defaults,
			// so value "A12" gives "RefNum:" and "A12". With neither, both views are hidden,
			// though their text is still set.
			if (string.IsNullOrEmpty (_refNumDesc))
			{
				if (string.IsNullOrEmpty (_refNumValue))
				{	//Hide _refNum items...
					this.FindViewById<TextView> (Resource.Id.lblRefNum).Visibility = ViewStates.Gone;
					this.FindViewById<TextView> (Resource.Id.txtRefNum).Visibility = ViewStates.Gone;
				}
				else
				{
					_refNumDesc = "RefNum";
				}
			}
			FindViewById<TextView> (Resource.Id.lblRefNum).Text = _refNumDesc + ":";
			FindViewById<TextView> (Resource.Id.txtRefNum).Text = _refNumValue;

			if (string.IsNullOrEmpty (_custRefNumDesc))
			{
				if (string.IsNullOrEmpty (_custRefNumValue))
				{	//Hide _custRefNum items...
					this.FindViewById<TextView>(Resource.Id.lblCustRefNum).Visibility = ViewStates.Gone;
					this.FindViewById<TextView>(Resource.Id.txtCustRefNum).Visibility = ViewStates.Gone;
				}
				else
				{
					_custRefNumDesc = "CustRefNum";
				}
			}
			FindViewById<TextView> (Resource.Id.lblCustRefNum).Text = _custRefNumDesc + ":";
			FindViewById<TextView> (Resource.Id.txtCustRefNum).Text = _custRefNumValue;

			if (string.IsNullOrEmpty (_certRefNumDesc))
			{
				if (string.IsNullOrEmpty (_certRefNumValue))
				{	//Hide _certRefNum items...
					this.FindViewById<TextView>(Resource.Id.lblCertRefNum).Visibility = ViewStates.Gone;
					this.FindViewById<TextView>(Resource.Id.txtCertRefNum).Visibility = ViewStates.Gone;
				}
				else
				{
					_certRefNumDesc = "CertRefNum";
				}
			}
			FindViewById<TextView> (Resource.Id.lblCertRefNum).Text = _certRefNumDesc + ":";
			FindViewById<TextView> (Resource.Id.txtCertRefNum).Text = _certRefNumValue;

			FindViewById<TextView> (Resource.Id.txtComments).Text = _comment;

			LoadSubForms ();
		}

		/// <summary>
		/// Rebuilds the sub-form list from scratch, so it can run again after results reload
		/// without duplicating rows.
		/// </summary>
		private void LoadSubForms()
		{
			//Remove any existing views first...
			FindViewById<LinearLayout> (Resource.Id.llActMasterFormSubForms).RemoveAllViews ();

			List<Core.BL.OpResult> failedSubFormOpResults = new List<Core.BL.OpResult> ();
			if (_subFormOpResults != null && _subFormOpResults.Count > 0)
			{
				failedSubFormOpResults = _subFormOpResults.Where (x => x.OperationResult == "FAIL").ToList();
			}
			// True when any sub-form result is "FAIL"; for example, one FAIL among three results
			// affects every row that has no result of its own.
			bool forcedFail = failedSubFormOpResults != null && failedSubFormOpResults.Count > 0;

			foreach (var subFormOp in _subFormOperations)
			{
				// Operations with Status "D" get no row.
				if (subFormOp.Status != "D")
				{	//Add a row to a table-like layout for each sub-form...
					FindViewById<LinearLayout> (Resource.Id.llActMasterFormSubForms).AddView (GetNewSubFormOpRow (subFormOp, forcedFail));
				}
			}
		}

		/// <summary>
		/// Builds one row for an operation; the first result with the same OperationID decides its
		/// color and result text.
		/// </summary>
		private View GetNewSubFormOpRow(Operation operation, bool forcedFail = false)
		{
			View aRow = LayoutInflater.Inflate (Resource.Layout.rows_masterOpForm_SubForm, null);

			string opResult = INCOMPLETE;
			Core.BL.OpResult opFormResult = null;
			if (this._subFormOpResults != null)
			{
				opFormResult = this._subFormOpResults.Where (x => x.OperationID == operation.OperationID).FirstOrDefault ();
			}

			Android.Graphics.Color fontColor = Android.Graphics.Color.Black;
			if (opFormResult != null)
			{	//If found - change the row color and labels per what was found...
				opResult = opFormResult.OperationResult;
				// PASS gives a dark green row and FAIL a dark red row, both with white text. Any
				// other value, including empty, gives the darkgray drawable with black text. With
				// no result, the row keeps its inflated background and shows "Incomplete".
				switch (opResult)
				{
				case "PASS":
					aRow.SetBackgroundColor (PribeVioActivity.DARK_GREEN);
					fontColor = Android.Graphics.Color.White;
					break;
				case "FAIL":
					aRow.SetBackgroundColor (PribeVioActivity.DARK_RED);
					fontColor = Android.Graphics.Color.White;
					break;
				case "":
				default:
					aRow.SetBackgroundResource (Resource.Drawable.darkgray);
					break;
				}
			}

			//Fill in the details of the sub step...
			aRow.FindViewById<TextView> (Resource.Id.lblActMasterFormSubFormName).Text = operation.ShortDescription;
			aRow.FindViewById<TextView> (Resource.Id.lblActMasterFormSubFormName).SetTextColor (fontColor);
			aRow.FindViewById<TextView> (Resource.Id.lblActMasterFormSubFormOpType).Text = operation.OperationType;
			aRow.FindViewById<TextView> (Resource.Id.lblActMasterFormSubFormOpType).SetTextColor (fontColor);
			aRow.FindViewById<TextView> (Resource.Id.txtOpformOpresult).Text = opResult;
			aRow.FindViewById<TextView> (Resource.Id.txtOpformOpresult).SetTextColor (fontColor);

			//Configure pencil icon...
			ImageView pencil = aRow.FindViewById<ImageView> (Resource.Id.imgOpformEditpencil);
			// Hidden when this sub-form has no result and another sub-form failed.
			if (opFormResult == null && forcedFail)
			{	//Master Op Form failed due to sub-op failing(s), allow to edit sub-form...
				pencil.Visibility = ViewStates.Gone;
			}

			//Access Control...
			pencil.Enabled = userMeetsAccessRequirements<act_fill_form>();

			//Tie event for goto pencil...
			pencil.Click += (object sender, EventArgs e) => 
				{
					Intent intent = new Intent( this, typeof( act_fill_form ) );

					if (opFormResult != null)
					{	//Set form guid if available, if not, new results, a guid will be created per new formresults...
						intent.PutExtra ("OpResultsGUID", opFormResult.OpResultsGUID);
					}

					//These are required...
					intent.PutExtra ("ItemUID", new int[]{_masterFormOpResult.ItemUID});
					intent.PutExtra ("OperationID", operation.OperationID);
					intent.PutExtra("MasterFormOpResultsGUID", _masterFormOpResultsGUID);

					// This activity stays open, so OnResume reloads the data when the user
					// returns.
					this.StartActivity(intent);
				};
			return aRow;
		}
	}
}
