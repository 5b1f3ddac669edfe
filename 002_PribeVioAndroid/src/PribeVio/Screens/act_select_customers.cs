/*
 * Lets the user choose which customers of the last logged-in client are marked for data sync,
 * filter them by name, and save the changes. OnCreate wires up the views and starts
 * GetClientsCustomers. That method loads the active customers, keeps one per CustomersClientUID,
 * and stores them in _fullClientsCustomers. _clientsCustomers holds the rows currently shown,
 * either that whole list or a search result built from the same objects. Row clicks and the menu
 * commands set SelectedForDataSync on those objects. On Save, each full-list entry is compared
 * with its stored record, and only differing flags are written.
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
using Java.Text;
using Java;

using PribeVio.AL;
using Core.BL;
using Android.Text;
using Android.Support.V4.Content;
using PribeVio.AL.DataManagers;
using Android.Database;

namespace PribeVio.Screens
{
    [Activity(Label = "Select Customers for Sync")]
    public class act_select_customers : PribeVioActivity
    {
        const string TAG = "act_select_customers";

        MyProgressDialog _progressDialog;
        /// <summary>
        /// Items currently bound to the list view: either the full list or the latest search
        /// result.
        /// </summary>
        List<vw_ClientsCustomers> _clientsCustomers;
        /// <summary>
        /// Active customers sorted by name, one per CustomersClientUID. It stays null until loading
        /// finishes, which the search handler checks before filtering.
        /// </summary>
        List<vw_ClientsCustomers> _fullClientsCustomers = null;
        List<vw_ClientsCustomers> _originalList;

        /// <summary>
        /// Created in OnCreate and guards the replacement of _clientsCustomers in searchCustomers.
        /// </summary>
        private object locker = null;

        /// <summary>
        /// Any authenticated employee may open this screen.
        /// </summary>
        protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess
        {
            get { return Core.BL.Authentication.EmployeeRoles.Roles.Authenticated; }
        }

        /// <summary>
        /// Exposed so the row adapter can update the full-list entry that matches a clicked row,
        /// even while a search result is shown.
        /// </summary>
        public List<vw_ClientsCustomers> FullClientsList { get { return _fullClientsCustomers; } }

        #region View properties

        /// <summary>
        /// Each view property calls FindViewById on every access rather than caching the view.
        /// </summary>
        ListView lvCustomers
        {
            get { return FindViewById<ListView>(Resource.Id.lvCustomers); }
        }

        Button btnSave
        {
            get { return FindViewById<Button>(Resource.Id.btnSave); }
        }

        Button btnCancel
        {
            get { return FindViewById<Button>(Resource.Id.btnCancel); }
        }

        IC_EditText txtSearchCustomers
        {
            get { return FindViewById<IC_EditText>(Resource.Id.txtSearchCustomers); }
        }

        #endregion

        #region Activity Overrides

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            bool refreshCustomerList = false;
               int menuId = item.ItemId;

            // Select all and unselect all change only the shown items, so during a search only the
            // matching customers are affected. Those items are the full-list objects, so Save
            // still sees the change.
            switch (menuId)
            {
                case Resource.Id.mnu_select_all: //select all
                    _progressDialog.Show();
                    foreach (var item2 in _clientsCustomers)
                    {
                        item2.SelectedForDataSync = true;
                    }
                    refreshCustomerList = true;
                    break;

                case Resource.Id.mnu_unselect_all:  //unselect all
                    _progressDialog.Show();
                    foreach (var item2 in _clientsCustomers)
                    {
                        item2.SelectedForDataSync = false;
                    }
                    refreshCustomerList = true;
                    break;
            }

            //refresh listview and hide progress dialog if we click select all or unselect all
            if (refreshCustomerList == true)
            {
                // A new adapter recreates the rows, and SetItemsChecked then aligns the list
                // view's check marks with the updated flags.
                lvCustomers.Adapter = new CustomersAdapter(this, _clientsCustomers);
                lvCustomers.InvalidateViews();

                SetItemsChecked();

                if (_progressDialog.IsShowing)
                {
                    _progressDialog.Dismiss();
                }
            }

            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = new MenuInflater(this);
            inflater.Inflate(Resource.Menu.mnu_select_customer_sync, menu);

            menu.FindItem(Resource.Id.mnu_select_all).SetTitle("Select All");
            menu.FindItem(Resource.Id.mnu_unselect_all).SetTitle("Unselect All");

            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            #region View setup

            // set base content
            SetContentView(Resource.Layout.act_select_items);
            // The lock object must exist before the search box can raise TextChanged, so it is
            // created here.
            locker = new object();
            // set up view items
            _progressDialog = new MyProgressDialog(this);
            _progressDialog.SetMessage("Please wait...");

            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            // hook up event handlers if needed
            txtSearchCustomers.Hint = "Search Customers";
            txtSearchCustomers.TextChanged += txtSearchCustomers_TextChanged;

            #endregion



            // The list is null on a fresh creation, so loading starts and the dialog stays up
            // until GetClientsCustomers dismisses it.
            if (_clientsCustomers == null)
            {
                _progressDialog.Show();
                // Async void, so control returns here at its first await and OnCreate finishes
                // while loading continues.
                GetClientsCustomers();
            }
        }

        #endregion

        #region Event Handlers

        private void txtSearchCustomers_TextChanged(object sender, TextChangedEventArgs e)
        {

            if (_fullClientsCustomers != null)
            {
                // Non-empty text filters the list, and empty text restores the full list; e.g.
                // typing "ab" and then clearing it shows every customer again.
                if (e.Text.Count() > 0)
                    {
                        searchCustomers(e.Text.ToString());
                    }
                    else
                    {
                        _clientsCustomers = _fullClientsCustomers;
                    }

                    // Rebinds the list view to whatever _clientsCustomers now holds.
                    SetListviewAdapter();
            }
        }

        private async void searchCustomers(string searchValue)
        {

            // Case-insensitive substring match made by upper-casing both sides, so "smi" matches
            // "John Smith". Customers with a null name never match.
            var newItems = _fullClientsCustomers
                .Where(x => x.CustomersName != null && x.CustomersName.ToUpper().Contains(searchValue.ToUpper()))
                .ToList();

            lock (locker)
            {
                _clientsCustomers = newItems;
            }

            RunOnUiThread(() =>
            {
                // Rebinds only if the search box still holds the text this search used, so a
                // result for older text is not shown.
                if (txtSearchCustomers.Text.Trim() == searchValue)
                {
                    SetListviewAdapter();
                }
            });
        }


        private async void GetClientsCustomers()
        {

            // Gives the screen an empty list to bind if loading yields nothing.
            if (_clientsCustomers == null)
            {
                _clientsCustomers = new List<vw_ClientsCustomers>();
            }

            MyClientsCustomersViewManager manager = new MyClientsCustomersViewManager();

            

            List<vw_ClientsCustomers> list = await manager.GetClientsCustomers(IC_Config.LastLoggedClientUID);

            // Keeps status "A" only, sorts by name, then DistinctBy keeps the first row per
            // CustomersClientUID. Because the rows are already sorted, that is the first by name:
            // for UID 7 rows named "Beta" and "Alpha", only "Alpha" remains.
            _fullClientsCustomers = list.Where(x => x.CustomersStatus == "A").OrderBy(x => x.CustomersName).ToList().DistinctBy(p => p.CustomersClientUID).ToList();



            // set only if we actually have any data, else we will keep 
            // the blank list that was assigned prior to retrieving from db
            if (_fullClientsCustomers != null)
            {
                // The shown list and the full list are the same list object until a search
                // replaces _clientsCustomers.
                _clientsCustomers = _originalList = _fullClientsCustomers;
            }


            SetListviewAdapter();

            // Any exception from dismissing the dialog is swallowed.
            RunOnUiThread(() =>
            {
                try
                {
                    // dismiss progress dialog
                    _progressDialog.Dismiss();
                }
                catch (System.Exception)
                {
                }
            });
        }

        private void SetListviewAdapter()
        {

            var adapter = new CustomersAdapter(this, _clientsCustomers);
            lvCustomers.Adapter = adapter;
            // Multiple choice mode lets SetItemChecked mark several rows at once.
            lvCustomers.ChoiceMode = ChoiceMode.Multiple;
            SetItemsChecked();
        }

        private void SetItemsChecked()
        {
            // List-view positions equal indexes in _clientsCustomers because the adapter is built
            // over that same list and uses the position as the item id.
            for (int i = 0; i < _clientsCustomers.Count; i++)
            {
                lvCustomers.SetItemChecked(i, _clientsCustomers[i].SelectedForDataSync == true);
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Finish();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            _progressDialog.Show();
            bool CustomerChanged = false;
            MyClientsCustomersManager manager = new MyClientsCustomersManager();

            // Iterates the full list, not the shown one, so selections made before or during a
            // search are all saved.
            foreach (var item in _fullClientsCustomers)
            {
                // Fetches the stored record for each customer and writes it only when its flag
                // differs from the on-screen flag.
                var clientsCustomer = manager.GetClientsCustomerByClientsCustomerID(item.ClientsCustomersID);
                

                if (clientsCustomer.SelectedForDataSync != item.SelectedForDataSync)
                {
                    clientsCustomer.SelectedForDataSync = item.SelectedForDataSync;
                    manager.SaveClientsCustomer(clientsCustomer);
                    CustomerChanged = true;
                }
            }

            if (CustomerChanged)
            {
                // Set only when at least one customer's flag was saved.
                IC_Settings.RefreshClientSpecificData = true;
            }
            _progressDialog.Dismiss();
            this.Finish();
        }

        #endregion

        #region Private Classes

        /// <summary>
        /// Builds every row from scratch without reusing convertView. Each row gets its own click
        /// handler that toggles the customer's sync flag.
        /// </summary>
        private class CustomersAdapter : BaseAdapter<vw_ClientsCustomers>
        {
            const string TAG = "act_select_customers";

            List<vw_ClientsCustomers> _customers;
            act_select_customers _a;

            public List<vw_ClientsCustomers> Customers
            {
                get { return _customers; }
            }

            public CustomersAdapter(act_select_customers activity, List<vw_ClientsCustomers> clients)
                : base()
            {
                _a = activity;
                _customers = clients;
            }

            public override vw_ClientsCustomers this[int position]
            {
                get { return _customers[position]; }
            }

            public override int Count
            {
                get { return _customers.Count; }
            }

            public override long GetItemId(int position)
            {
                return position;
            }

            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                #region set up variables

                //create the container view
                View view = _a.LayoutInflater.Inflate(Android.Resource.Layout.SimpleListItemMultipleChoice, null);

                string customerName = "";
                // Falls back to the client UID when the name is null and appends the customer ID
                // when present. For example, a null name, UID 42 and customer ID "C9" give "42
                // (C9)".
                if (_customers[position].CustomersName == null)
                {
                    customerName = _customers[position].CustomersClientUID.ToString();
                }
                else
                {
                    customerName = _customers[position].CustomersName;
                }

                if (_customers[position].CustomersCustomerID != null)
                {
                    customerName = customerName + " (" + _customers[position].CustomersCustomerID + ")";
                }

                //set the name item in the containter view
                view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = Convert.ToString(customerName);
                #endregion

                // Toggles the row and copies the new state to the shown item, the list view's
                // check state, and the full-list entry with the same CustomersClientUID.
                view.Click += delegate (object sender, EventArgs e)
                {
                    var cb = (CheckedTextView)sender;

                    cb.Checked = !cb.Checked;

                    _customers[position].SelectedForDataSync = cb.Checked;

                    _a.FindViewById<ListView>(Resource.Id.lvCustomers).SetItemChecked(position, cb.Checked);

                    // A match exists because shown items are drawn from the full list, and
                    // DistinctBy leaves one entry per UID.
                    _a.FullClientsList
                        .Where(x => x.CustomersClientUID == _customers[position].CustomersClientUID)
                        .FirstOrDefault().SelectedForDataSync = cb.Checked;
                };
                ViewHolder holder = new ViewHolder();

                // Only checks rows here; clearing checks is left to SetItemsChecked.
                if (_customers[position].SelectedForDataSync == true)
                {
                    _a.FindViewById<ListView>(Resource.Id.lvCustomers).SetItemChecked(position, _customers[position].SelectedForDataSync == true);
                }
                return view;
            }
        }

        public class ViewHolder : Java.Lang.Object
        {
            public TextView Name { get; set; }
            public CheckBox cbx { get; set; }
            public int pos { get; set; }
            public bool IsChecked { get; set; }
        }

        #endregion
    }
}
