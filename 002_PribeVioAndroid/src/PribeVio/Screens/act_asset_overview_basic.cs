/*
 * Shows one asset on three swipeable action-bar tabs: details, attributes and completed work.
 * OnCreate builds the three pages as lazily inflated views and links each tab to a handler,
 * storing the handlers in _actions in tab order. It then starts LoadPage on a background thread.
 * In guest mode LoadPage fetches the asset from the web; otherwise it reads it from local
 * managers. When loading finishes, it runs the handler of the currently selected tab on the UI
 * thread. Each tab handler fills its page from the shared lists, and guest mode hides the owner,
 * creator, assignee and location fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Support.V4.View;
using Java.Text;
using Java.Util;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Core.BL;
using Tools = Core.BL.IC_Tools;
using Android.Support.V4.App;

namespace PribeVio.Screens
{
    [Activity(Label = "Asset Details")]
    public class act_asset_overview_basic : FragmentActivity
    {
        const string TAG = "act_asset_overview_basic";
        /// <summary>
        /// Read from the "ItemUID" intent extra and 0 when that extra is absent; the guest load
        /// only runs when this is positive.
        /// </summary>
        int _itemUid;

        /// <summary>
        /// These three lists stay null until LoadPage assigns them, and the tab handlers do nothing
        /// while their list is null.
        /// </summary>
        List<vw_ClientsItems> _clientItemsList;
        List<vw_AttributesByItem> _itemAttsList;
        List<vw_OpResultsByItem> _formsList;

        /// <summary>
        /// Each page view is set only when the pager inflates that page, so the lookup properties
        /// below depend on these being non-null.
        /// </summary>
        View _detailsView;
        View _attributesView;
        View _opResultsView;

        /// <summary>
        /// Created in OnCreateOptionsMenu, which may run after the load thread has started;
        /// LoadPage therefore wraps each use in an empty catch.
        /// </summary>
        IMenuItem _actionBarProgress;

        bool _guestMode = false;

        /// <summary>
        /// Holds the tab handlers in the order the tabs are added, so
        /// ActionBar.SelectedNavigationIndex (0, 1 or 2) picks the matching handler after loading.
        /// </summary>
        List<Action<object, ActionBar.TabEventArgs>> _actions;

        /// <summary>
        /// Searches the attributes page on every access, so it is usable only after the pager has
        /// inflated that page.
        /// </summary>
        ListView _lvAttributes { get { return _attributesView.FindViewById<ListView>(Resource.Id.lvAttributes); } }
        ListView _lvOpResults { get { return _opResultsView.FindViewById<ListView>(Resource.Id.lvOpResults); } }

        /// <summary>
        /// Titles passed to GetViewPageTab; their order of use in OnCreate fixes the tab indices.
        /// </summary>
        public struct TabLabels
        {
            public const string DETAILS = "Details";
            public const string ATTRIBUTES = "Attributes";
            public const string OPRESULTS = "Completed Work";
        }

        #region GUI Controls

        /// <summary>
        /// Every control below is looked up in the details page on each access, not cached, so the
        /// details page must already be inflated.
        /// </summary>
        TextView txtAssetNumber { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtAssetNumber); } }
        TextView txtCategory { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtCategory); } }
        TextView txtDescription { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtDescription); } }
        TextView txtSerialNum { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtSerialNum); } }
        TextView txtChipIds { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtChipIds); } }
        TextView txtOwnedBy { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtOwnedBy); } }
        TextView txtLocation { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtLocation); } }
        TextView txtLastInspDate { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtLastInspDate); } }
        TextView txtNextInspDate { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtNextInspDate); } }
        TextView txtLastCertDate { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtLastCertDate); } }
        TextView txtNextCertDate { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtNextCertDate); } }
        TextView txtInServiceDate { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtInServiceDate); } }
        TextView txtOutOfSvcDate { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtOutOfSvcDate); } }
        TextView txtExpiryDate { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtExpiryDate); } }
        TextView txtCreatedBy { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtCreatedBy); } }
        TextView txtGpsCoordinates { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtGpsCoordinates); } }
        TextView txtStatus { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtStatus); } }
        TextView txtParent { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtParent); } }
        TextView txtAssignedTo { get { return _detailsView.FindViewById<TextView>(Resource.Id.txtAssignedTo); } }

        #endregion

        /// <summary>
        /// Inflates the progress/refresh menu and hides the progress item; LoadPage shows it during
        /// loading and hides it again afterwards.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            var i = new MenuInflater(this);
            i.Inflate(Resource.Menu.progress_refresh_menu, menu);

            _actionBarProgress = menu.FindItem(Resource.Id.mActionBarProgress);
            _actionBarProgress.SetVisible(false);

            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetContentView(Resource.Layout.activity_view_pager_with_progress);
            _itemUid = Intent.GetIntExtra("ItemUID", 0);

            // A missing extra counts as guest, and only the exact string "GUEST" enables guest
            // mode; for example "FULL" or "guest" gives the full view.
            string accessMode = Intent.GetStringExtra("ActivityAccessMode") ?? "GUEST";
            _guestMode = accessMode == "GUEST";
            
            var viewPager = FindViewById<ViewPager>(Resource.Id.pager);
            var pagerAdapter = new GenericFragmentPagerAdaptor(this.SupportFragmentManager);

            //Set navigation mode
            ActionBar.NavigationMode = ActionBarNavigationMode.Tabs;

            // Runs when the pager first builds the details page; the layout is inflated against
            // the container without attaching, and the labels are set in code.
            pagerAdapter.AddFragmentView((i, v, b) => 
            {
                _detailsView = i.Inflate(Resource.Layout.asset_overview_basic,v, false);
                _detailsView.FindViewById<TextView>(Resource.Id.textView1).Text = "Asset Number";
                _detailsView.FindViewById<TextView>(Resource.Id.textView7).Text = "Category";
				_detailsView.FindViewById<TextView>(Resource.Id.textView12).Text = "ChipID(s)";
                _detailsView.FindViewById<TextView>(Resource.Id.textView2).Text = "Description";
                _detailsView.FindViewById<TextView>(Resource.Id.textView13).Text = "Last Cert Date";
                _detailsView.FindViewById<TextView>(Resource.Id.textView3).Text = "Last Insp Date";
                _detailsView.FindViewById<TextView>(Resource.Id.textView14).Text = "Next Cert Date";
                _detailsView.FindViewById<TextView>(Resource.Id.textView4).Text = "Next Insp Date";
                _detailsView.FindViewById<TextView>(Resource.Id.serial_num).Text = "Serial Number";
                _detailsView.FindViewById<TextView>(Resource.Id.textView18).Text = "Status";
                _detailsView.FindViewById<TextView>(Resource.Id.textView5).Text = "Expiry Date";
                _detailsView.FindViewById<TextView>(Resource.Id.textView20).Text = "In-Service Date";
                _detailsView.FindViewById<TextView>(Resource.Id.textView21).Text = "Out-of-Svc Date";
                _detailsView.FindViewById<TextView>(Resource.Id.textView23).Text = "GPS Coordinates";
                _detailsView.FindViewById<TextView>(Resource.Id.textView6).Text = "Parent Asset";
                // In guest mode the labels and values for creator, owner, assignee and location
                // are hidden together, so no label is left without its value.
                if (!_guestMode)
                {
                    _detailsView.FindViewById<TextView>(Resource.Id.textView15).Text = "Created By";
                    _detailsView.FindViewById<TextView>(Resource.Id.textView11).Text = "Owned by";
                    _detailsView.FindViewById<TextView>(Resource.Id.textView22).Text = "Assigned To";
                    _detailsView.FindViewById<TextView>(Resource.Id.textView8).Text = "Location";
                }
                else
                {
                    _detailsView.FindViewById<TextView>(Resource.Id.textView15).Visibility = Android.Views.ViewStates.Gone;
                    _detailsView.FindViewById<TextView>(Resource.Id.textView11).Visibility = Android.Views.ViewStates.Gone;
                    _detailsView.FindViewById<TextView>(Resource.Id.textView22).Visibility = Android.Views.ViewStates.Gone;
                    _detailsView.FindViewById<TextView>(Resource.Id.textView8).Visibility = Android.Views.ViewStates.Gone;
                    txtCreatedBy.Visibility = Android.Views.ViewStates.Gone;
                    txtOwnedBy.Visibility = Android.Views.ViewStates.Gone;
                    txtAssignedTo.Visibility = Android.Views.ViewStates.Gone;
                    txtLocation.Visibility = Android.Views.ViewStates.Gone;
                }
                return _detailsView;
            });

            // The attributes page needs no set-up here; its list adapter is attached later by
            // tab_attributes_TabSelected.
            pagerAdapter.AddFragmentView((i, v, b) => 
            {
                _attributesView = i.Inflate(Resource.Layout.asset_overview_attributes, v, false);
                return _attributesView;
            });

            pagerAdapter.AddFragmentView((i, v, b) => 
            {
                _opResultsView = i.Inflate(Resource.Layout.asset_overview_op_results, v, false);
                _opResultsView.FindViewById<TextView>(Resource.Id.textView31).Text = "Completed Date";
                _opResultsView.FindViewById<TextView>(Resource.Id.textView32).Text = "Result";
                _opResultsView.FindViewById<TextView>(Resource.Id.textView2).Text = "Description";
                // Guest mode hides two whole table rows here instead of relabelling them.
                if (!_guestMode)
                {
                    _opResultsView.FindViewById<TextView>(Resource.Id.textView37).Text = "Alert";
                    _opResultsView.FindViewById<TextView>(Resource.Id.textView38).Text = "Is Chipped";
                    _opResultsView.FindViewById<TextView>(Resource.Id.textView35).Text = "Performed By";
                }
                else
                {
                    _opResultsView.FindViewById<TableRow>(Resource.Id.textView34).Visibility = Android.Views.ViewStates.Gone;
                    _opResultsView.FindViewById<TableRow>(Resource.Id.textView36).Visibility = Android.Views.ViewStates.Gone;
                }
                if (_guestMode)
                {
                    _opResultsView.FindViewById<TableRow>(Resource.Id.textView34).Visibility = Android.Views.ViewStates.Gone;
                }

                return _opResultsView;
            });

            viewPager.Adapter = pagerAdapter;
            // Keeps the selected action-bar tab in step when the user swipes between pages.
            viewPager.SetOnPageChangeListener(new ViewPageListenerForActionBar(ActionBar));
            // Clearing the tabs first makes the three tabs added below occupy indices 0–2,
            // matching the order of _actions.
            ActionBar.RemoveAllTabs();
            _actions = new List<Action<object, ActionBar.TabEventArgs>>();
            var tab_details = viewPager.GetViewPageTab(ActionBar, TabLabels.DETAILS);
            ActionBar.AddTab(tab_details);
            // Each handler is both stored for the post-load call in LoadPage and subscribed, so it
            // runs on data arrival and on later tab selection.
            _actions.Add(tab_assetDetails_TabSelected);
            tab_details.TabSelected += tab_assetDetails_TabSelected;

            var tab_attributes = viewPager.GetViewPageTab(ActionBar, TabLabels.ATTRIBUTES);
            ActionBar.AddTab(tab_attributes);
            _actions.Add(tab_attributes_TabSelected);
            tab_attributes.TabSelected += tab_attributes_TabSelected;

            var tab_opresults = viewPager.GetViewPageTab(ActionBar, TabLabels.OPRESULTS);
            ActionBar.AddTab(tab_opresults);
            _actions.Add(tab_opResults_TabSelected);
            tab_opresults.TabSelected += tab_opResults_TabSelected;

            // All three lists are null on a new instance, so the load starts once per creation.
            if (_clientItemsList == null && _itemAttsList == null && _formsList == null)
            {
                try
                {
                    // LoadPage runs on a separate thread, and the catch covers only creating and
                    // starting that thread, in which case the activity closes.
                    var thInit = new System.Threading.Thread(() =>
                    {
                        LoadPage();
                    });
                    thInit.Start();
                }catch(Exception) {
                    Finish();
                    return;
                }
            }

        }

        /// <summary>
        /// The adapter is attached only once, when the data is present and no adapter exists yet.
        /// Later selections of this tab keep the existing list.
        /// </summary>
        private void tab_opResults_TabSelected(object sender, ActionBar.TabEventArgs e)
        {
            if (_formsList != null && _lvOpResults.Adapter == null)
            {
                // Passes the ChipID of every client-item row, nulls and empties included, or null
                // when no rows were loaded.
                var operationChipsList = _clientItemsList == null ? null :
                    _clientItemsList.Select(x => x.ChipID).ToList();

                var adpt = new act_asset_overview.CompletedWorkAdapter(this, _formsList, operationChipsList);
                // Guest mode switches the adapter to its restricted display.
                adpt.RestrictedView = _guestMode;
                _lvOpResults.Adapter = adpt;
            }
        }

        private void tab_attributes_TabSelected(object sender, ActionBar.TabEventArgs e)
        {
            // Like the completed-work tab, this builds the adapter once and only after the
            // attributes list has been loaded.
            if (_itemAttsList != null && _lvAttributes.Adapter == null)
            {
                var adpt = new act_asset_overview.AttributeAdapter(this, _itemAttsList);
                _lvAttributes.Adapter = adpt;
            }
        }

        /// <summary>
        /// Unlike the other two handlers, this one rewrites every field each time it runs. It needs
        /// at least one client-item row, and the first row supplies the single-valued fields.
        /// </summary>
        private void tab_assetDetails_TabSelected(object sender, ActionBar.TabEventArgs e)
        {
            if (_clientItemsList != null && _clientItemsList.Count > 0)
            {
                var itm = _clientItemsList.FirstOrDefault();
                this.txtAssetNumber.Text = itm.AssetNumber;
                this.txtCategory.Text = itm.CategoryDescription;

                // Chip IDs come from all rows, one per line, skipping empty ones; for example rows
                // "A1", "", "B2" give "A1\nB2".
                txtChipIds.Text = string.Join("\n", _clientItemsList.Where(x => !string.IsNullOrEmpty(x.ChipID)).Select(x => x.ChipID));

                this.txtDescription.Text = itm.Description;
                this.txtGpsCoordinates.Text = itm.GpsCoordinates;
                // Each nullable date is shown as yyyy-MM-dd, and a missing date sets the text to
                // null, which clears the field.
                this.txtLastCertDate.Text = itm.LastCertDate == null ? null : itm.LastCertDate.Value.ToString("yyyy-MM-dd");
                this.txtLastInspDate.Text = itm.LastInspectionDate == null ? null : itm.LastInspectionDate.Value.ToString("yyyy-MM-dd");
                this.txtNextCertDate.Text = itm.NextCertDate == null ? null : itm.NextCertDate.Value.ToString("yyyy-MM-dd");
                this.txtNextInspDate.Text = itm.NextInspectionDate == null ? null : itm.NextInspectionDate.Value.ToString("yyyy-MM-dd");
                this.txtSerialNum.Text = itm.SerialNum;
                this.txtStatus.Text = itm.Status;
                this.txtExpiryDate.Text = itm.ExpiryDate == null ? null : itm.ExpiryDate.Value.ToString("yyyy-MM-dd");
                this.txtInServiceDate.Text = itm.InServiceDate == null ? null : itm.InServiceDate.Value.ToString("yyyy-MM-dd");
                this.txtOutOfSvcDate.Text = itm.OutOfServiceDate == null ? null : itm.OutOfServiceDate.Value.ToString("yyyy-MM-dd");
                // A null or zero parent ID means no parent; otherwise the parent is read through
                // the local item manager and shown by asset number, falling back to its ItemUID.
                if (itm.ParentItemUID != null && itm.ParentItemUID != 0)
                {
                    var parent = new MyItemManager().GetBasicItemByItemUID(itm.ParentItemUID.Value);
                    if (parent != null)
                    {
                        this.txtParent.Text = !string.IsNullOrEmpty(parent.AssetNumber) ? parent.AssetNumber : parent.ItemUID.ToString();
                    }
                }

                if (!_guestMode)
                {
                    // Employee IDs of null or zero are skipped, and a lookup that returns no
                    // employee leaves the field unchanged.
                    if (itm.AssignedToEmployeeID != null && itm.AssignedToEmployeeID != 0)
                    {
                        var ownerEmp = new MyEmployeesManager().GetEmployeeByEmployeeID(itm.AssignedToEmployeeID.Value);
                        if (ownerEmp != null)
                        {
                            this.txtAssignedTo.Text = ownerEmp.Name;
                        }
                    }
                    if (itm.CreatedByEmployeeID != null && itm.CreatedByEmployeeID != 0)
                    {
                        var ownerEmp = new MyEmployeesManager().GetEmployeeByEmployeeID(itm.CreatedByEmployeeID.Value);
                        if (ownerEmp != null)
                        {
                            this.txtCreatedBy.Text = ownerEmp.Name;
                        }
                    }
                    this.txtLocation.Text = itm.LocationDescription;
                    this.txtOwnedBy.Text = itm.OwnerClientName;
                }
                else
                {
                    // Repeats the guest hiding for these value fields in case they were made
                    // visible again after inflation.
                    txtLocation.Visibility = Android.Views.ViewStates.Gone;
                    txtOwnedBy.Visibility = Android.Views.ViewStates.Gone;
                    txtCreatedBy.Visibility = Android.Views.ViewStates.Gone;
                }
            }
        }

        /// <summary>
        /// Runs on the background thread started in OnCreate. It first shows the progress item,
        /// then fills the three lists, then hands back to the UI thread to refresh the visible tab.
        /// </summary>
        private async void LoadPage()
        {
            RunOnUiThread(()=> { try { _actionBarProgress.SetVisible(true); } catch (Exception) { } });

            if (_guestMode)
            {
                var mih = new MyItemWebManager();
                CompleteWebItem cwi = null;
                // The web request is made only when the item ID is positive and a connection
                // exists. For example, _itemUid 0 leaves success false, skips the request and
                // shows the toast.
                bool success = _itemUid > 0 && IC_Common_Android.isConnectedToInternet(this, false);
                // A null result from the web call is treated as a failure, and the lists then stay
                // null, so every tab handler leaves its page empty.
                if(success) success = ((cwi = await mih.GetCompleteItemByItemUID(_itemUid)) != null);
                if (success)
                {
                    _clientItemsList = cwi.ClientsItems;
                    _itemAttsList = cwi.ItemsAttributes;
                    _formsList = cwi.OpResults;
                }else
                {
                    RunOnUiThread(() => { Android.Widget.Toast.MakeText(this, "Could not get data from online", Android.Widget.ToastLength.Short).Show(); });
                }
            }
            else
            {
                // Outside guest mode the three local reads run one after another; each list may
                // still be empty when nothing matches the ID.
                _clientItemsList = await new MyClientsItemsViewManager().GetClientsItemsByItemUID(_itemUid);
                _itemAttsList = await new MyAttributesByItemsViewManager().GetAttributesByItemAsync(_itemUid);
                _formsList = await new MyOpResultsByItemViewManager().GetOpResultsByItemUIDAsync(_itemUid);
            }

            // Only the currently selected tab is filled here; the other tabs fill when they are
            // selected, through their TabSelected subscriptions.
            RunOnUiThread(() => 
            {
                int so = this.ActionBar.SelectedNavigationIndex;
                // Calls the stored handler with null arguments, which is acceptable because none
                // of the handlers reads its parameters.
                _actions[so].Invoke(null, null);
                try { _actionBarProgress.SetVisible(false); } catch (Exception) { }
            });

            
        }
    }
}
