/*
 * Shows a sync history screen: the time of the last sync and, for each synced table, the record
 * count that sync reported next to the count now stored on the device. OnCreate sets the layout
 * and calls LoadData. LoadData fills a DataLoadEventArgs with table labels, last-sync counts from
 * the latest sync result history, and current counts from a name-keyed dictionary. It then passes
 * the result through DataLoad_Completed to AddDataToUI, which rebuilds one inflated row per table.
 * The three arrays are matched only by position, so their orders must stay aligned.
 */
using System;
using System.Linq;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using Core.BL;
using static Core.BL.StringLiterals;

namespace PribeVio.Screens
{
	[Activity (Label = "Sync History")]			
	public class act_tables : PribeVioActivity
	{
		public const string Name = "PribeVio.Screens.act_tables";

		/// <summary>
		/// Returns ViewOnly as the role the base activity requires for this screen.
		/// </summary>
		protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess {
			get { return Core.BL.Authentication.EmployeeRoles.Roles.ViewOnly; }
		}

		/// <summary>
		/// Carries one load's results; Tables, LastSyncTables and CurrentRecordCount are parallel
		/// arrays, and index i describes the same table in all three.
		/// </summary>
		class DataLoadEventArgs : EventArgs
		{
			/// <summary>
			/// Stays at the 1900-01-01 placeholder when no sync history is found, which AddDataToUI
			/// treats as no date to show.
			/// </summary>
			public DateTime LastSyncDateTime;
			public string[] Tables;
			public int[] LastSyncTables;
			public int[] CurrentRecordCount;
		}

		private event EventHandler DataLoad;

		protected override void OnCreate (Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView (Resource.Layout.tables);
			FindViewById<TextView> (Resource.Id.label_left_header).Text = "Last Sync";

			DataLoad += new EventHandler(DataLoad_Completed);

			LoadData();
		}

		private void DataLoad_Completed(object sender, EventArgs e)
		{
			AddDataToUI(e as DataLoadEventArgs);
		}

		private void AddDataToUI(DataLoadEventArgs e)
		{
			var tableLayout = FindViewById<LinearLayout> (Resource.Id.dataDisplay);
			// Clears earlier rows so a repeated call does not append a second set of rows.
			tableLayout.RemoveAllViews();

			var dt = string.Empty;
			// Only a date later than the 1900-01-01 placeholder is written; otherwise the value
			// label keeps its layout text.
			if (e.LastSyncDateTime > DateTime.Parse("1900-01-01")) 
			{
				// Zero-padded local time in year-month-day order with a 24-hour clock.
				dt = e.LastSyncDateTime.ToString("yyyy-MM-dd HH:mm:ss");
				FindViewById<TextView>(Resource.Id.txtLastSyncDateValue).Text = dt;
			}
			// The loop length comes from LastSyncTables, but Tables and CurrentRecordCount are
			// read at the same index, so both must be at least as long. With history that is 34
			// entries; without it all three share Tables.Length.
			for (int ctr = 0; ctr < e.LastSyncTables.Count(); ctr++) 
			{
				// Inflated without a parent; the row is attached by AddView at the end of the
				// loop.
				var row = this.LayoutInflater.Inflate(Resource.Layout.er_tables,null);

				row.FindViewById<TextView>(Resource.Id.table_name).Text = e.Tables[ctr];
				row.FindViewById<TextView>(Resource.Id.table_lastsync).Text = e.LastSyncTables[ctr].ToString();
				row.FindViewById<TextView>(Resource.Id.table_current).Text = e.CurrentRecordCount[ctr].ToString();

				// Matched on the displayed label text "Kits". The row is still added, but Gone
				// takes no space, so enabling the module shows it without any other change.
				if (e.Tables[ctr] == "Kits" && !IC_HasModule.Kits)
				{
					row.Visibility = ViewStates.Gone;
				}

				tableLayout.AddView(row);
			}
		}

		private async void LoadData()
		{
			var dataLoad = new DataLoadEventArgs();

			// for inserting tables in the correct order
			// the last sync table counts are in the correct order
			dataLoad.Tables = SyncProgressScreen.UserInterfaceItems.label_table;

			// just in case...
			dataLoad.LastSyncDateTime = DateTime.Parse("1900-01-01");
			// Both count arrays are sized to the label list and zero-filled, so with no history or
			// a failed lookup every count shows 0.
			dataLoad.LastSyncTables = new int[dataLoad.Tables.Length];
			dataLoad.CurrentRecordCount = new int[dataLoad.Tables.Length];

			try
			{
				// Reads the latest history synchronously through Result; a null history leaves the
				// zero counts and the placeholder date in place.
				var syncResultHistory = new MySyncResultHistoryManager().GetLastestSyncResultHistory().Result;

				if (syncResultHistory != null)
				{
					// Replaces the zero array with 34 counts whose order must match the labels in
					// Tables. Adding or reordering a table means changing this list, the label
					// list and the lookup sequence below together.
					dataLoad.LastSyncTables = new int[] { 
						syncResultHistory.Count_AttributeDropDowns,  //AttributeDropDown
						syncResultHistory.Count_Attributes,  //Attribute
						syncResultHistory.Count_Categories,  //Category
						syncResultHistory.Count_CategoryAttributePrefills,  //CategoryAttributePrefill
						syncResultHistory.Count_CategoryAttributePrefillDetails,  //CategoryAttributePrefillDetail
						syncResultHistory.Count_CategoryAttributes,  //CategoriesAttributes
						syncResultHistory.Count_CategoryClientDefaults,  //CategoryClientDefault
						syncResultHistory.Count_ChipsOnItems,  //ChipsOnItem
						syncResultHistory.Count_ClientModules,  //ClientModule
						syncResultHistory.Count_Clients,  //Client
						syncResultHistory.Count_ClientsCustomers,  //ClientsCustomer
						syncResultHistory.Count_ClientSetting,  //ClientSetting
						syncResultHistory.Count_Comments,  //Comment
						syncResultHistory.Count_Countries,  //Country
						syncResultHistory.Count_Employees,  //Employee
						syncResultHistory.Count_Files,  //File
						syncResultHistory.Count_ItemAttributes,  //ItemAttribute
						syncResultHistory.Count_ItemFiles,  //ItemFile
						syncResultHistory.Count_Items,  //Item
						syncResultHistory.Count_Kits,  //Kit
						syncResultHistory.Count_Locations,  //Location
						syncResultHistory.Count_Operations,  //Operation
						syncResultHistory.Count_OperationsOnItems,  //OperationOnItems
						syncResultHistory.Count_OperationsTasks,  //OperationTask
						syncResultHistory.Count_OpResultDetails,  //OpResultDetail
						syncResultHistory.Count_OpResultFiles,  //OpResultFile
						syncResultHistory.Count_OpResults,  //OpResult
						syncResultHistory.Count_ProvinceStates,  //ProvinceState
						syncResultHistory.Count_SchedulesDetails,  //SchedulesDetails
						syncResultHistory.Count_TaskDropDowns,  //TaskDropDown
						syncResultHistory.Count_Tasks,  //Task
						syncResultHistory.Count_UnitConversion,  //UnitConversion
						syncResultHistory.Count_Units,  //Units
						syncResultHistory.Count_UserCategoryPermissions  //UserCategoryPermission
					};

					// The stored sync date is converted to device local time before display.
					dataLoad.LastSyncDateTime = syncResultHistory.SyncDate.ToLocalTime();
				}

				// Current counts arrive as a dictionary keyed by table name; every key used below
				// must match those names exactly.
				var currentCounts = await new MySyncResultHistoryManager().GetCountOfAllRecords();
				// index advances by one after each lookup, giving slots 0 to 33 in the same order
				// as the LastSyncTables list.
				var index = 0;

				// TryGetValue writes straight into the array slot, and a missing key yields 0
				// there; for example, no "Kit" key leaves slot 19 showing 0 current records.
				currentCounts.TryGetValue("AttributeDropDown", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Attribute", out dataLoad.CurrentRecordCount[index]);
				index++; 
				currentCounts.TryGetValue("Category", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("CategoryAttributePrefill", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("CategoryAttributePrefillDetail", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("CategoriesAttributes", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("CategoryClientDefault", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("ChipsOnItem", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("ClientModule", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Client", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("ClientsCustomer", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("ClientSetting", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Comment", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Country", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Employee", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("File", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("ItemAttribute", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("ItemFile", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Item", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Kit", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Location", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Operation", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("OperationOnItems", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("OperationTask", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("OpResultDetail", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("OpResultFile", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("OpResult", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("ProvinceState", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("SchedulesDetails", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("TaskDropDown", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Task", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("UnitConversion", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("Units", out dataLoad.CurrentRecordCount[index]);
				index++;
				currentCounts.TryGetValue("UserCategoryPermission", out dataLoad.CurrentRecordCount[index]);
				index++;
			}
			catch (Exception)
			{
			}

			// Called directly with a null sender. It is reached even after an exception, because
			// the catch drops it, and whatever had been filled in by then is shown.
			DataLoad_Completed(null, dataLoad);
		}

	}
}
