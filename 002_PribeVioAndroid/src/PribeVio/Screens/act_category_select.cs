/*
 * Lets the user tick any number of categories from those the category manager reports as having
 * assets, then returns the choice to the caller. The starting selection arrives as parallel
 * CategoryID and CategoryDescription arrays in the intent, is held in two activity-level lists,
 * and Save sends the lists back under the same keys. The list adapter reads and writes those lists
 * directly on each row draw and row tap. Because of this, the search box (which swaps in a new
 * adapter) and the Unselect All menu item both work on one shared selection.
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

using PribeVio.AL;
using PribeVio.AL.DataManagers;

using Core.BL;

namespace PribeVio.Screens
{
    [Activity(Label = "Select Category", WindowSoftInputMode = SoftInput.StateHidden)]
    public class act_category_select : Android.App.Activity
    {
        const String TAG = "act_category_select";
        EditText txtCategorySearch;
        /// <summary>
        /// The full unfiltered set is loaded once in OnCreate, and every search filter starts from
        /// it.
        /// </summary>
        List<Category> mCategories;
        /// <summary>
        /// Kept in step with SelectedCategoryDescriptions: each row tap adds or removes one entry
        /// in both lists.
        /// </summary>
        List<int> SelectedCategoryIDList;
        List<string> SelectedCategoryDescriptions;

        private Button btnSave
        {
            get { return FindViewById<Button>(Resource.Id.btnSave); }
        }

        private Button btnCancel
        {
            get { return FindViewById<Button>(Resource.Id.btnCancel); }
        }

        private ListView lvCategories
        {
            get { return FindViewById<ListView>(Resource.Id.lvData); }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_option_clear:

                    RunOnUiThread(
                        delegate
                        {
                            // The lists are replaced rather than cleared. Rows and their click
                            // handlers read the activity fields at draw and tap time, so they pick
                            // up the new empty lists, and InvalidateViews redraws every checkbox
                            // as unticked.
                            SelectedCategoryDescriptions = new List<string>();
                            SelectedCategoryIDList = new List<int>();
                            lvCategories.InvalidateViews();
                        });

                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            MenuInflater inflater = new MenuInflater(this);
            inflater.Inflate(Resource.Menu.category_select_menu, menu);
            menu.FindItem(Resource.Id.menu_option_clear).SetTitle("Unselect All");

            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView (Resource.Layout.dlg_common_list);

            int[] currClientUIDsLookupArray = Intent.GetIntArrayExtra("CategoryID");
            string[] currClientNamesLookupArray = Intent.GetStringArrayExtra("CategoryDescription");

            // Absent extras fall back to empty lists, so later Contains, Add and Remove calls
            // never see null.
            if (currClientUIDsLookupArray != null)
            {
                SelectedCategoryIDList = currClientUIDsLookupArray.ToList();
            }
            else
            {
                SelectedCategoryIDList = new List<int>();
            }

            if (currClientNamesLookupArray != null)
            {
                SelectedCategoryDescriptions = currClientNamesLookupArray.ToList();
            }
            else
            {
                SelectedCategoryDescriptions = new List<string>();
            }

            FindViewById<Button>(Resource.Id.llTopHeaderBand).Visibility = ViewStates.Gone;
            FindViewById<ViewAnimator>(Resource.Id.llBottomHeaderBand).Visibility = ViewStates.Gone;

            // The search box is inflated from a shared row layout, its label is hidden, and it is
            // appended to the button bar container.
            View searchBarContent = LayoutInflater.Inflate(Resource.Layout.listviewitem_search_box, null);
            searchBarContent.FindViewById<TextView>(Resource.Id.txtVCenterOnlyTextView).Visibility = ViewStates.Gone;
            txtCategorySearch = searchBarContent.FindViewById<EditText>(Resource.Id.txtOptionalTextInput);

            ((LinearLayout)FindViewById<LinearLayout>(Resource.Id.llTwoButtons)).AddView(searchBarContent);

            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += new EventHandler(btnCancel_Click);

            txtCategorySearch.TextChanged += new EventHandler<Android.Text.TextChangedEventArgs>(txtCategorySearch_TextChanged);

            mCategories = new MyCategoryManager().getCategoriesWithAssets();
            lvCategories.Adapter = new CategorySelectionAdapter(this, mCategories);
        }

        void txtCategorySearch_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Case-insensitive substring match of the trimmed search text against
            // ShortDescription. For example, "pu" keeps "Pumps" and "Spare pumps", and an empty
            // box matches every category.
            List<Category> filteredList = mCategories.Where(x =>
                    x.ShortDescription.ToUpper().Contains(txtCategorySearch.Text.Trim().ToUpper())).ToList();

            // A fresh adapter is built on each text change; ticks survive because they live in the
            // activity's lists, not in the adapter.
            lvCategories.Adapter = new CategorySelectionAdapter(this, filteredList);
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            var intentReturn = new Intent(this, typeof(act_filter));
            // Finishes with Canceled and no extras, so none of the selection changes made here are
            // sent back.
            SetResult(Result.Canceled);
            Finish();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var intentReturn = new Intent(this, typeof(act_filter));

            AL.Log.d (TAG, string.Join (",", SelectedCategoryIDList));
            AL.Log.d (TAG, string.Join (",", SelectedCategoryDescriptions));

            // These keys match the ones read in OnCreate, so the caller can pass the returned
            // arrays straight back to reopen with the same ticks.
            intentReturn.PutExtra("CategoryDescription", SelectedCategoryDescriptions.ToArray());
            intentReturn.PutExtra("CategoryID", SelectedCategoryIDList.ToArray());
            SetResult(Result.Ok, intentReturn);
            Finish();
        }

        private class CategorySelectionAdapter : BaseAdapter<Category>
        {
            List<Category> mCategories;
            act_category_select mActivity;
            MyCategoryManager mMgr;

            public CategorySelectionAdapter(act_category_select activity, List<Category> list)
            {
                mActivity = activity;
                mCategories = list;
                mMgr = new MyCategoryManager();
            }

            public override Category this[int position]
            {
                get { return mCategories[position]; }
            }

            public override int Count
            {
                get { return mCategories.Count; }
            }

            /// <summary>
            /// The ID is the row position within the current, possibly filtered, list, not the
            /// CategoryID.
            /// </summary>
            public override long GetItemId(int position)
            {
                return position;
            }

            /// <summary>
            /// Inflates a new row on every call and ignores convertView, so each row gets its own
            /// checkbox and click handler.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent)
            {
                Category currCategory = mCategories[position];
                string owner = string.Empty;

                // The owner suffix comes from the first segment of ValuePath. For "12/40/57" it
                // parses 12, looks up category 12, and shows "(Name - 7)" if its ClientUID is 7,
                // or "(Name)" if ClientUID is 0. A non-numeric first segment leaves the suffix
                // empty.
                if (!string.IsNullOrEmpty(currCategory.ValuePath))
                {
                    int catid;
                    if (int.TryParse(currCategory.ValuePath.Split('/')[0], out catid))
                    {
                        Category ownerCat = mMgr.GetCategoryByCategoryID (
                            catid, "");

                        if (ownerCat.ClientUID != 0)
                        {
                            owner = string.Format("({0} - {1})", ownerCat.ShortDescription, ownerCat.ClientUID);
                        }
                        else {
                            owner = string.Format("({0})", ownerCat.ShortDescription);
                        }
                    }
                }

                View view = mActivity.LayoutInflater.Inflate(Resource.Layout.listitem_checkbox, null);
                view.FindViewById(Resource.Id.txtVCenterOnlyTextView).Visibility = ViewStates.Gone;

                TextView txtCategory = view.FindViewById<TextView>(Resource.Id.txtItemDescription);
                txtCategory.Visibility = ViewStates.Visible;
                txtCategory.Text = string.Format("{0} {1}", currCategory.ShortDescription, owner);

                CheckBox chbx = view.FindViewById<CheckBox>(Resource.Id.checkBox1);
                // The checked state comes from the ID list only, not from the description list.
                chbx.Checked = mActivity.SelectedCategoryIDList.Contains(currCategory.CategoryID);
                // The checkbox ignores direct taps, so toggling happens only in the row click
                // handler below, which keeps the box and both lists in step.
                chbx.Clickable = false;

                //On Click
                view.Click += ((object sender, EventArgs e) =>
                {
                    // Toggles based on the box's current state; List.Remove drops the first
                    // matching entry from each list.
                    if (chbx.Checked)
                    {
                        chbx.Checked = false;
                        mActivity.SelectedCategoryIDList.Remove(currCategory.CategoryID);
                        mActivity.SelectedCategoryDescriptions.Remove(currCategory.ShortDescription);
                    }
                    else
                    {
                        chbx.Checked = true;
                        mActivity.SelectedCategoryIDList.Add(currCategory.CategoryID);
                        mActivity.SelectedCategoryDescriptions.Add(currCategory.ShortDescription);
                    }
                });

                return view;
            }
        }
    }
}
