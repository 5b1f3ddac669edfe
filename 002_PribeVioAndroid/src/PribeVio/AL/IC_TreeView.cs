/*
 * Shows a modal picker tree of categories or locations, plus a notification shown when a sync
 * finishes and an attachment type that deletes its local files. ShowTreeView shows a progress
 * dialog and creates a TreeViewDialog. It passes that dialog the owner and preselected IDs, then
 * calls LoadViews, which builds every node view recursively through getNodeViews. When loading
 * completes, ViewLoading_Complete shows the dialog and closes the progress dialog. When the dialog
 * is dismissed, OnDismiss raises DialogDismissed with the chosen ID and names, and IC_TreeView
 * keeps that ID as PreselectedID before raising TreeView_Closed. Search works on a flat node list
 * that fills up while the tree is built.
 */
using System;
using System.Collections.Generic;
using Android.Widget;
using System.Linq;
using PribeVio.AL.DataManagers;
using Android.Graphics;
using Android.Views;
using Android.App;
using Android.Content;
using PribeVio.Screens;
using Android.OS;
using System.Threading.Tasks;

namespace PribeVio.AL
{
    public class IC_TreeView
    {
        public enum TreeContent { CATEGORIES, LOCATIONS }
        TreeViewDialog _treeViewDialog;
        Activity _activity;

        public delegate void TreeViewClosed(object sender, TreeViewClosedEventArgs e);
        /// <summary>
        /// Starts with an empty handler, so raising it with no subscribers does not throw.
        /// </summary>
        public event TreeViewClosed TreeView_Closed = delegate { };

        /// <summary>
        /// When not 0, it is passed to the dialog as the owner filter for the location query. The
        /// value 0 means no owner is set.
        /// </summary>
        public int OwnerClientUID;

        /// <summary>
        /// When not 0, this node is highlighted and its branch is opened. After each close it is
        /// replaced by the picked ID, so the next ShowTreeView opens on the last choice.
        /// </summary>
        public int PreselectedID;

        public IC_TreeView()
        {}

        /// <summary>
        /// Each call creates a new TreeViewDialog, so any selection state starts fresh. The owner
        /// and preselected IDs must be set before LoadViews, because getNodeViews reads them while
        /// it builds the views.
        /// </summary>
        public async void ShowTreeView(TreeContent content,Activity activity, bool searchFilter = false)
        {
            IC_Common_Android.GeneralProgressDialog pd = new IC_Common_Android.GeneralProgressDialog(activity);
            pd.Show();

            _activity = activity;
            _treeViewDialog = new TreeViewDialog(content, activity);

            if(OwnerClientUID != 0)
            {
                _treeViewDialog.setOwnerClientUID(OwnerClientUID);
            }

            if(PreselectedID != 0)
            {
                _treeViewDialog.setSelectedNode(PreselectedID);
            }

            _treeViewDialog.ViewLoading_Complete += showView;
            // Runs after showView, so the progress dialog stays up until the tree dialog has been
            // shown.
            _treeViewDialog.ViewLoading_Complete += (a, b) => { pd.Dismiss(); };

            _treeViewDialog.LoadViews(activity,searchFilter);

            //get the name and ID of the selected node when the dialog is dismissed
            _treeViewDialog.DialogDismissed += (object sender, EventArgs e) =>
            {
                // The "create new" entry uses int.MinValue, and it is kept out of PreselectedID. A
                // close without any pick reports _selectedID at its default 0, which then sets
                // PreselectedID to 0.
                if(((TreeViewClosedEventArgs)e).SelectedViewID != int.MinValue)
                {
                    PreselectedID = ((TreeViewClosedEventArgs)e).SelectedViewID;
                }
                
                TreeView_Closed(sender, e as TreeViewClosedEventArgs);
            };
        }

        void showView(object sender, EventArgs e)
        {
            _treeViewDialog.ShowDialog(_activity);
        }

        /// <summary>
        /// Carries the picked node's ID together with its short and long descriptions.
        /// </summary>
        public class TreeViewClosedEventArgs : EventArgs
        {
            public int SelectedViewID;
            public string NodeName = String.Empty;
            public string LongNodeName = String.Empty;
        }

        /// <summary>
        /// Holds the whole tree in memory as inflated views. _nodeList is the flat copy of every
        /// loaded node, and the search uses it.
        /// </summary>
        class TreeViewDialog : DialogFragment
        {
            public event EventHandler ViewLoading_Complete = delegate { };
            public event EventHandler DialogDismissed = delegate { };

            /// <summary>
            /// Filled by a node click, a search-result pick or the "create new" button. OnDismiss
            /// reads it.
            /// </summary>
            int _selectedID;
            string _nodeName;
            string _nodeLongName;
            bool _searchFilter;

            Activity _activity;
            List<Node> _nodeList;
            View[] rootViews; 
            TreeContent _content;
            /// <summary>
            /// Used while the views are built, to choose which node gets the highlight. A node
            /// click also updates it.
            /// </summary>
            int _preselectedID;
            int _ownerID;

            View rootDialogView;
            ListView _lvSearchResults;
            IC_EditText _searchText;
            WindowManagerLayoutParams lp;
            TextView _searchResultsCount;

            /// <summary>
            /// Read once, at construction, from the settings. When true, location search results
            /// show the long description.
            /// </summary>
            bool _longLocationNames;

            public TreeViewDialog()
            {}

            public void setOwnerClientUID(int ID)
            {
                _ownerID = ID;
            }

            public void setSelectedNode(int ID)
            {
                _preselectedID = ID;
            }

            public TreeViewDialog(TreeContent content, Activity activity)
            {
                _activity = activity;
                _content = content;
                
                // The dialog's root view is inflated here, ahead of OnCreateDialog, so the caller
                // can fill it before the fragment is shown.
                rootDialogView = activity.LayoutInflater.Inflate(Resource.Layout.treeview_dialog, null);
                _nodeList = new List<Node>();

                _longLocationNames = IC_Settings.UseLongLocationNames;
            }

            //This method had to be overridden because the Activity isn't initialized in the constructor, causing mayhem
            public override void OnAttach(Activity activity)
            {
                try
                {
                    base.OnAttach(activity);
                }
                catch (Exception ex)
                {
                    String xxx = ex.Message;
                }
            }

            public override void OnDismiss(IDialogInterface dialog)
            {
                base.OnDismiss(dialog);
                // Raised after every dismissal, whatever its cause, with the fields as they stand
                // at that moment.
                DialogDismissed(new object(),new TreeViewClosedEventArgs{SelectedViewID = _selectedID, NodeName = _nodeName, LongNodeName = _nodeLongName});      
            }

            public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                base.OnCreateDialog(savedInstanceState);

                //the tree views are built by the caller and cannot be rebuilt after the fragment is recreated
                if (rootDialogView == null || rootViews == null)
                {
                    Dismiss();
                    return base.OnCreateDialog(savedInstanceState);
                }

                Android.App.Dialog dialog = new Android.App.Dialog(Activity);
                dialog.RequestWindowFeature((int)WindowFeatures.NoTitle);
                dialog.SetContentView(rootDialogView);
                lp = new WindowManagerLayoutParams();
                lp.CopyFrom(dialog.Window.Attributes);
                    // Sets the dialog window to the full screen width instead of the default
                    // dialog width.
                    lp.Width = ViewGroup.LayoutParams.MatchParent;
                dialog.Window.Attributes = lp;
                
                LinearLayout ll = dialog.FindViewById<LinearLayout>(Resource.Id.llTreeView);

                // The search bar goes into the layout first, above the top-level node views.
                View search = Activity.LayoutInflater.Inflate(Resource.Layout.treeview_search, null);
                ImageButton btnSearch = search.FindViewById<ImageButton>(Resource.Id.btnViewFiltersApply);
                _lvSearchResults = search.FindViewById<ListView>(Resource.Id.lvSearchResults);
                _searchText = search.FindViewById<IC_EditText>(Resource.Id.etFilterSearch);

                _searchText.OnDrawableTouched += _searchText_OnDrawableTouched;
               
                _searchResultsCount = search.FindViewById<TextView>(Resource.Id.txtSearchResults);

                btnSearch.Click += btnSearch_Click;
                ll.AddView(search);

                // rootViews holds only the top-level nodes. Each of them already contains its
                // descendants inside its child holder.
                foreach (View vw in rootViews)
                {
                    ll.AddView(vw);
                }
                
                return dialog;
            }

            //clear search if the drawable is touched
            void _searchText_OnDrawableTouched(object sender, IC_EditText.DrawableTouchedEventArgs e)
            {
                // Only a touch on the right-hand drawable clears the results. Passing -1 hides the
                // counter, and an empty list empties the results.
                if (e.TouchedArea == IC_EditText.DrawableTouchedEventArgs.DrawableArea.RIGHT)
                {
                    List<KeyValuePair<int, string>> displayList = new List<KeyValuePair<int, string>>();

                    setResultsCounter(-1); //clear the result counter
                    setListViewAdaptor(displayList); //clear the results list
                }
            }

            void btnSearch_Click(object sender, EventArgs e)
            {
                List<KeyValuePair<int, string>> displayList = new List<KeyValuePair<int, string>>();
                
                //get the results from the treeview datasource
                string searchText = _searchText.Text;
                // Matching ignores case, since both sides are upper-cased. Only nodes still
                // flagged LeafNode are included, so category parents made unselectable in
                // getNodeViews never appear. For example, "oFF" finds "Office".
                List<Node> recordsFound = _nodeList.Where(x => x.LeafNode && x.Description.ToUpper().Contains(searchText.ToUpper()))
                    .ToList();

                recordsFound.RemoveAll(x=>x.ID == int.MinValue); //remove any "create new" options

                foreach (Node rec in recordsFound)
                {
                    // Location results show the long description when that setting is on. Every
                    // other result shows the short description.
                    if (_content == TreeContent.LOCATIONS && _longLocationNames)
                    {
                        displayList.Add(new KeyValuePair<int, string>(rec.ID, rec.LongDescription));
                    }
                    else
                    {
                        displayList.Add(new KeyValuePair<int, string>(rec.ID, rec.Description));
                    }
                }
                
                setResultsCounter(displayList.Count);
                setListViewAdaptor(displayList);
            }

            void setListViewAdaptor(List<KeyValuePair<int, string>> list)
            {
                // A new adapter is made for each search, and picking a row goes to
                // adaptor_OnItemSelected.
                PribeVioActivity.MySimpleStringAdaptor searchAdaptor = new PribeVioActivity.MySimpleStringAdaptor(_activity, list);
                searchAdaptor.OnItemSelected += adaptor_OnItemSelected;
                _lvSearchResults.Adapter = searchAdaptor;

                setListViewHeight(_lvSearchResults);
            }

            void setResultsCounter(int count)
            {
                // Any negative count hides the label, and setResultsCounter(-1) is used for
                // clearing.
                if(count < 0)
                {
                    _searchResultsCount.Visibility = ViewStates.Gone;
                    return;
                }
                _searchResultsCount.Text = "Search Results: " + count.ToString();
                _searchResultsCount.Visibility = ViewStates.Visible;
            }

           /// <summary>
           /// Gives the ListView a fixed height equal to the sum of its rows, so every result row
           /// is laid out. For example, three rows of 48 px with a 2 px divider give 144 + 2 * 2 =
           /// 148 px.
           /// </summary>
           void setListViewHeight(ListView listview)
            {
                IListAdapter listAdapter = listview.Adapter;
                if (listAdapter == null)
                    return;

                int desiredWidth = View.MeasureSpec.MakeMeasureSpec(listview.Width, MeasureSpecMode.Unspecified);
                int totalHeight = 0;
                View view = null;
                for (int i = 0; i < listAdapter.Count; i++)
                {
                    // The previous row view is passed back as the reuse view, so one view is
                    // measured again for each position.
                    view = listAdapter.GetView(i, view, listview);
                    if (i == 0)
                        view.LayoutParameters = new ViewGroup.LayoutParams(desiredWidth, ViewGroup.LayoutParams.WrapContent);

                    // Each row is measured at the list's width with no height limit, so
                    // MeasuredHeight is the row's natural height.
                    view.Measure(desiredWidth, (int)MeasureSpecMode.Unspecified);
                    totalHeight += view.MeasuredHeight;
                }
                ViewGroup.LayoutParams layout = listview.LayoutParameters;
                layout.Height = totalHeight + (listview.DividerHeight * (listAdapter.Count - 1));
                listview.LayoutParameters = layout;
            }

            void adaptor_OnItemSelected(object sender, PribeVioActivity.MySimpleStringAdaptor.ItemSelectedEventArgs e)
            {
                // Looks the picked ID up in the full node list to get the names to return.
                Node node = _nodeList.Where(x => x.ID == e.ID)
                    .FirstOrDefault();

                try
                {
                    _selectedID = e.ID;
                    _nodeName = node.Description;
                    _nodeLongName = node.LongDescription;
                    Dismiss();
                }
                catch (NullReferenceException)
                {
                    _activity.RunOnUiThread(() =>
                    {
                        Toast.MakeText(_activity, "An error occured. Please make another selection", ToastLength.Short)
                            .Show();
                    });
                }
            }

            public void ShowDialog(Activity activity)
            {
               Show(activity.FragmentManager,"tree");
            }

            /// <summary>
            /// Builds the tree from the top level, parent 0 and indent 0. It then raises
            /// ViewLoading_Complete with null arguments, which IC_TreeView uses to show the dialog.
            /// </summary>
            public async void LoadViews(Activity activity, bool searchFilter)
            {
                _searchFilter = searchFilter;
                rootViews = await getNodeViews(0, 0, activity);
                ViewLoading_Complete(null, null);
            }

            /// <summary>
            /// Builds depth-first and awaits each child level one after another. It returns the
            /// views for the nodes under parentID, each with its children already nested inside.
            /// Every loaded node is also added to _nodeList, so after the build the list holds the
            /// nodes of all levels.
            /// </summary>
            protected async Task<View[]> getNodeViews(int parentID,int level, Activity activity)
            {
                List<View> views = new List<View>();
                
                //get the nodes
                List<Node> nodes = new List<Node>();
                switch (_content)
                {
                    case TreeContent.CATEGORIES:
                         nodes = await LoadCategoryNodes(parentID);
                        break;
                    case TreeContent.LOCATIONS:
                        nodes = await LoadLocationNodes(parentID);
                        break;
                }

                // A null result from a loader is treated as no children.
                if(nodes == null)
                {
                    nodes = new List<Node>();
                }
                
                 //add the nodes to a datasource used for the search funtionality
                 _nodeList.AddRange(nodes);

                foreach (Node node in nodes)
                {
                    View mainView = activity.LayoutInflater.Inflate(Resource.Layout.treeview_node, null);

                    LinearLayout childLayout = mainView.FindViewById<LinearLayout>(Resource.Id.llChildNodesHolder);
                    ImageButton btn_expand = mainView.FindViewById<ImageButton>(Resource.Id.btnExpandTreeView);
                    Button btn_node = mainView.FindViewById<Button>(Resource.Id.btnTreeViewNode);

                    btn_node.Text = node.Description;
                    // Indents the child holder by the current level value as left padding. Each
                    // depth adds 15, so grandchildren of a top node sit 30 px deeper than the top
                    // node's own children.
                    childLayout.SetPadding(level, 0, 0, 0);

                    bool expandMe = false;

                    Android.Graphics.Drawables.Drawable selectedBG = activity.Resources.GetDrawable(Resource.Drawable.leaf_node_selected);

                    View[] childViews = new View[0]; //empty array
                    // The "create new" entry is not a real record, so no children are loaded for
                    // it.
                    if (node.ID != int.MinValue)
                    {
                        childViews = await getNodeViews(node.ID, level + 15,activity);
                    }

                    if (childViews != null && childViews.Length != 0)
                    {
                        foreach (var cv in childViews)
                        {
                            childLayout.AddView(cv);

                            // If a child's holder has been made visible, this node expands too.
                            // Because a highlighted node opens its own holder, the whole path down
                            // to the preselected node ends up open.
                            LinearLayout hasChildren = cv.FindViewById<LinearLayout>(Resource.Id.llChildNodesHolder);
                            if (hasChildren.Visibility == ViewStates.Visible)
                            {
                                expandMe = true;
                            }
                        }
                        if(childViews.Length == 0)
                        {
                            btn_expand.Visibility = ViewStates.Invisible;
                        }
                    }

                    //onclick: toggles visibility and passes infoback

                    btn_expand.Click += (a, b) =>
                    {
                        if (node.ID == int.MinValue)
                        {
                            _selectedID = node.ID;
                            _nodeName = node.Description;
                            _nodeLongName = node.LongDescription;
                            Dismiss();
                        }

                        if (childLayout.Visibility == ViewStates.Gone)
                        {
                            childLayout.Visibility = ViewStates.Visible;
                        }
                        else 
                        {
                            childLayout.Visibility = ViewStates.Gone;
                        }
                    }; 

                    // The node is selectable unless all four of these hold: leaf-only categories
                    // are on, this is not a search filter, the node has children, and the content
                    // is categories. For example, a category with subcategories under that module
                    // becomes a non-clickable label. Its LeafNode is set false, which also keeps
                    // it out of search results.
                    if(!IC_HasModule.LeafNodeCatsOnly || _searchFilter || childViews.Length == 0 || IC_TreeView.TreeContent.CATEGORIES != _content)
                    {
                        btn_node.Click += (a, b) =>
                        {
                            // Picking "create new" by its name leaves _preselectedID unchanged, so
                            // the highlight stays on a real node.
                            if (node.ID != int.MinValue)
                            {
                                _preselectedID = node.ID;
                            }

                            _selectedID = node.ID;
                            _nodeName = node.Description;
                            _nodeLongName = node.LongDescription;
                            Dismiss();
                        };
                        btn_node.SetTextColor(new Color(51,153,255));
                    }
                    else
                    {
                        btn_node.Clickable = false;
                        node.LeafNode = false;
                    }


                    //set the selected node to be highlighted
                    if (node.ID == _preselectedID)
                    {
                        LinearLayout btnLinearLyt = mainView.FindViewById<LinearLayout>(Resource.Id.llTreeViewButtonBackground);
                        btnLinearLyt.SetBackgroundDrawable(selectedBG);
                        childLayout.Visibility = ViewStates.Visible;
                    }

                    //show the "new" icon for the create new node
                    if (node.ID == int.MinValue)
                    {
                        btn_expand.SetImageResource(Resource.Drawable.ic_action_new);
                    }

                    //show the top level nodes
                    if (parentID == 0 && node.ID != int.MinValue)
                    {
                        expandMe = true;
                        btn_expand.Clickable = false;
                        btn_expand.SetImageResource(Resource.Drawable.treeview_flat);
                    }

                    if (expandMe)
                    {
                        childLayout.Visibility = ViewStates.Visible;
                    }

                    views.Add(mainView);
                }

                return views.ToArray();
            }

            async Task<List<Node>> LoadCategoryNodes(int parentID)
            {
                MyCategoryManager cman = new MyCategoryManager();

                 // Maps each category to a Node, with the category ID as ID and the short
                 // description as the text.
                 return (await cman.GetCategoriesByParentID(parentID))
                    .Select(x => new Node { ID = x.CategoryID, Description = x.ShortDescription, LongDescription = x.LongDescription })
                    .ToList();
            }

            async Task<List<Node>> LoadLocationNodes(int parentID)
            {
                MyLocationManager lman = new MyLocationManager();
                // Locations are filtered by both parent and owner. The owner stays 0 unless
                // setOwnerClientUID was called.
                List<Core.BL.Location> records = await lman.GetLocationsByParentIDandOwnerID(parentID,_ownerID);

                List<Node> nodes = new List<Node>();

                //show ADD NEW LOCATION button only when not searching and only on the top levels
                if (!_searchFilter && parentID == 0)
                {
                    Node add = new Node { ID = int.MinValue, Description = "Create New Location", LongDescription = String.Empty };
                    nodes.Add(add);
                }
                nodes.AddRange(records.Select(x => new Node { ID = x.LocationID, Description = x.ShortDescription, LongDescription = x.LongDescription}).ToList());
                return nodes;
            }

            class MyClickListener : Java.Lang.Object, IDialogInterfaceOnClickListener
            {
                /// <summary>
                /// Cancels the dialog it is attached to, whichever button is clicked.
                /// </summary>
                public void OnClick(IDialogInterface dialog, int which)
                {
                    dialog.Cancel();
                }
            }

            /// <summary>
            /// The tree's own record for one entry. LeafNode starts true, and getNodeViews clears
            /// it for category parents that cannot be picked.
            /// </summary>
            class Node
            {
                public int ID;
                public string Description;
                public string LongDescription;
                public bool selected;
                public bool LeafNode = true;
            }
        }
    }

     /// <summary>
     /// Builds a notification that says data syncing has finished, and posts it through the system
     /// notification service.
     /// </summary>
     internal class IC_Notification : Notification.Builder
    {
        Notification _notification;
        NotificationManager _notificationMgr;

        public IC_Notification(int NotificationType) : base(Android.App.Application.Context)
        {
            this.SetSmallIcon(Resource.Drawable.saveAlpha);
            // Uses the default sound, vibration and lights of the device.
            this.SetDefaults(NotificationDefaults.All);

            // The Notification object is built here, in the constructor, from the builder's
            // settings. Generate then changes that object.
            _notification = this.Notification;
            _notificationMgr = Application.Context.GetSystemService(Service.NotificationService) as NotificationManager;
        }

        public void Generate()
        {
            Intent myIntent = new Intent(Application.Context, typeof(act_splash));
            // Tapping the notification opens the splash activity. CancelCurrent replaces any
            // earlier pending intent for the same request.
            PendingIntent pending = PendingIntent.GetActivity(Application.Context, 0, myIntent, PendingIntentFlags.CancelCurrent);

            _notification.SetLatestEventInfo(Application.Context, "PribeVio", "Your data has finished syncing",pending);
            // AutoCancel removes the notification once the user taps it.
            _notification.Flags = NotificationFlags.AutoCancel;
            // Always posts with ID 0, so a new sync notification replaces the one still showing.
            _notificationMgr.Notify(0, _notification);
        }

        /// <summary>
        /// A holder for notification type constants.
        /// </summary>
        public struct NotificationType
        {
            public const int DATA_SYNC_COMPLETE = 1;
        }
    }

    
    
    /// <summary>
    /// An attachment tied to the app database whose file deletion works on the app's local files
    /// folder.
    /// </summary>
    class IC_Attachment : Core.BL.Attachment
    {
        public Guid MultiAssetFileGroupID;

        public IC_Attachment():base(MyDBConnection.database)
        {
            // The base type calls DeleteFileMethod to remove files, so both constructors send it
            // to the local delete below.
            DeleteFileMethod = deleteFileDelegate;
        }

        /// <summary>
        /// Resolves the name against the app's files folder. A file that does not exist is skipped,
        /// and errors during deletion are ignored.
        /// </summary>
        void deleteFileDelegate(string filename)
        {
            string filePath = System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, filename);
            if(System.IO.File.Exists(filePath))
            {
                try
                {
                    System.IO.File.Delete(filePath);
                }
                catch(Exception)
                {
                    //could not delete file
                }
            }
        }

        public IC_Attachment(string localFilePath, string localFileName):base(localFileName,localFilePath,MyDBConnection.database)
        {
            DeleteFileMethod = deleteFileDelegate;
        }

        /// <summary>
        /// Loads the base records for an item and copies each one into an IC_Attachment that is
        /// bound to the app database. An empty or null result gives an empty list.
        /// </summary>
        public static async Task<List<IC_Attachment>> LoadExistingAttachments(int ItemUID)
        {
            List<IC_Attachment> results = new List<IC_Attachment>();
            List<Core.BL.Attachment> records = await LoadExistingAttachments(ItemUID, MyDBConnection.database);

            if (records != null && records.Count > 0)
            {
                // RequiresSave is false because these records come from storage unchanged. A
                // missing JPG date becomes default(DateTime), which is DateTime.MinValue.
                results = records.Select(x => new IC_Attachment
                {
                    File = x.File,
                    LocalFileName = x.LocalFileName,
                    LocalFolderPath = x.LocalFolderPath,
                    _opResultFile = x.OpResultFile,
                    _itemFile = x.ItemFile,
                    _itemUID = ItemUID,
                    _jpgDatePictureTaken = x.File.JPGDatePictureTaken.HasValue ? x.File.JPGDatePictureTaken.Value : new DateTime(),
                    _opResultsGUID = x.OpResultsGUID,
                    OnlineFileUrl = x.OnlineFileUrl,
                    _db = MyDBConnection.database,
                    RequiresSave = false
                })
                .ToList();
            }

            return results;
        }

        /// <summary>
        /// The same load by result GUID, but it returns the base attachment type without any
        /// conversion.
        /// </summary>
        public static async Task<List<Core.BL.Attachment>> LoadExistingAttachments(string OpResultsGUID)
        {
            return await Core.BL.Attachment.LoadExistingAttachments(OpResultsGUID, MyDBConnection.database);
        }
    }
}
