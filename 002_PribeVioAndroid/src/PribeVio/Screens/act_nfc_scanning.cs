/*
 * Runs a guest-facing NFC scanning screen: when a tag is read, its ID is turned into a hex string,
 * checked, and sent to a web service that returns one or more item UIDs, which then open an asset
 * overview directly or through a chooser dialog. NFC foreground dispatch is switched on from
 * OnResume and OnWindowFocusChanged and switched off in OnPause. The static _inReadMode flag lets
 * only one tag through per enable. When NFC is switched off, a manual entry panel is shown
 * instead. A device with no NFC adapter is sent to the logon screen.
 */
using System;
using System.Linq;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Nfc;
using Android.OS;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;

using Core.BL;
using PribeVio.AL;
using PribeVio.AL.DataManagers;

using static PribeVio.AL.IC_TreeView;

namespace PribeVio.Screens
{
    
    [Activity(Label = "PribeVio")]
    public class act_nfc_scanning : Activity
    {
        public const String Name = "PribeVio.Screens.act_nfc_scanning";

        /// <summary>
        /// Static, so it outlives this activity instance; OnCreate looks it up once per process,
        /// and Android returns null when the device has no NFC hardware.
        /// </summary>
        private static NfcAdapter mAdapter;

        /// <summary>
        /// Set true by EnableReadMode and cleared by the first tag intent, so later tag intents are
        /// ignored until read mode is enabled again; OnPause also checks it before disabling
        /// dispatch.
        /// </summary>
        private static bool _inReadMode = false;
        /// <summary>
        /// Keeps the adapter lookup in OnCreate to the first creation in the process, because
        /// static fields persist across activity instances.
        /// </summary>
        private static bool _nfcChecked = false;

        /// <summary>
        /// Reassigned in every OnCreate, so it points at the view of the most recently created
        /// instance.
        /// </summary>
        private static TextView txtState;
        private static Context _context;

           

        #region Activity Events

        /// <summary>
        /// Repeats the NFC state check from OnResume every time the window regains focus, so the
        /// READY/OFF label, read mode and manual entry panel follow the adapter's current enabled
        /// state.
        /// </summary>
        public override void OnWindowFocusChanged(Boolean hasFocus)
        {
           
            if (hasFocus)
            {

                if (mAdapter.IsEnabled == false)
                {
                    txtState.Text = "OFF";
                    txtState.SetBackgroundColor(Color.Gray);
                    txtState.SetTextColor(Color.White);

                    // With NFC off, the scanning animation is hidden and the manual UID and client
                    // ID entry panel is shown in its place.
                    FindViewById<ImageView>(Resource.Id.imgWaveAnimation).Visibility = ViewStates.Gone;
                    FindViewById<LinearLayout>(Resource.Id.stackManualEntry).Visibility = ViewStates.Visible;
                }
                else
                {
                    EnableReadMode();
                    txtState.Text = "READY";
                    txtState.SetBackgroundColor(Color.ForestGreen);
                    txtState.SetTextColor(Color.White);

                    FindViewById<ImageView>(Resource.Id.imgWaveAnimation).Visibility = ViewStates.Visible;
                    FindViewById<LinearLayout>(Resource.Id.stackManualEntry).Visibility = ViewStates.Gone;
                }

                try
                {
                    // Expects the image's drawable to be a frame animation; a failed cast is
                    // caught and ignored, and the animation is started even when the image is
                    // hidden.
                    AnimationDrawable myAnimation = (AnimationDrawable)FindViewById<ImageView>(Resource.Id.imgWaveAnimation).Drawable; ;
                    myAnimation.Start();
                }
                catch (Exception ex)
                {
                    String str = ex.Message;
                }
                
                

            }
            
        }
        
        // Back from another activity in NFC-New mode
        protected override void OnNewIntent(Intent intent)
        {
            
            // Foreground dispatch delivers tags here because EnableReadMode's pending intent
            // targets this activity with SingleTop. The flag is cleared before the tag is checked,
            // so a missing or invalid tag still ends read mode until the next resume or focus
            // change.
            if (_inReadMode)
            {
                _inReadMode = false;

                Tag tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Tag;

                if (tag == null)
                {
                    // Not continuing, but there is still the ability to manually enter in the UID on this screen - and should still be here. 
                    return;
                }

                // The tag's raw ID bytes become a hex string, and that string is used both for
                // validation and for the web lookup.
                String uid = IC_Common_Android.NfcByteArrayToHexString(tag.GetId());

                if (IC_Common_Android.ParseScannedChip(uid) == false)
                {
                    IC_Common_Android.ShowAlert(this, "Sorry...", "That was not a valid PribeVio tag");
                    return;
                }

                GetItemUID(uid);

            }

        }
        

        /// <summary>
        /// Async void, so every failure has to be caught inside. The service result means three
        /// things: empty means an unassigned chip, a comma-separated value such as "12,34" opens
        /// the chooser, and a single number such as "57" opens act_asset_overview_basic with
        /// ItemUID 57.
        /// </summary>
        private async void GetItemUID(string chipID)
        {
            if (IC_Common_Android.isConnectedToInternet(this) == true)
            {
                // A single dialog is created here and reused for both web requests; it is shown
                // and dismissed around each await.
                ProgressDialog dialog = new ProgressDialog(this);

                try
                {
                    dialog.Indeterminate = true;
                    dialog.SetTitle("Connecting...");
                    dialog.SetMessage("Getting data from online");
                    dialog.Show();


                    String returnVal;

                    // A fresh WebServiceToken is built for this request; the second request below
                    // gets its own token as well.
                    var processList1 = new MyChipWebManager(new Core.BL.Authentication.Authenticator.WebServiceToken());

                    returnVal = await processList1.GetItemUIDfromChipID(chipID);

                    dialog.Dismiss();

                    if (String.IsNullOrEmpty(returnVal) == true)
                    {
                        Toast.MakeText(this, "Unassigned Chip Scanned", ToastLength.Long).Show();
                        return;

                    }


                    if (returnVal.Contains(","))
                    {
                        // The dialog is shown again for the second request, which expands the CSV
                        // of item UIDs into asset records for the chooser.
                        dialog.Show();

                        var processList2 = new MyClientsItemsViewWebManager(new Core.BL.Authentication.Authenticator.WebServiceToken());
                        var Assets = await processList2.SearchItemsByItemUidCsv(returnVal);
                        dialog.Dismiss();

                        PribeVio.AL.PribeVioActivity.ChooseAssetDialog cad = null;
                        cad = new PribeVio.AL.PribeVioActivity.ChooseAssetDialog(this, Assets);
                        // Single selection, so the close handler uses at most one UID.
                        cad.Mode = PribeVio.AL.PribeVioActivity.ChooseAssetDialog.AssetListAdapter.SelectionMode.SINGLE;
                        cad.HidePrivateDate = true;
                        cad.OnChooseAssetDialogClosed += cad_OnChooseAssetDialogClosed;
                        cad.Show(FragmentManager, "ChooseAssetDialog");

                        // show the list of assets/tools, get an answer.
                    }
                    else
                    {
                        int ItemUID = 0;
                        // A result that is neither CSV nor an integer, such as "abc", ends in the
                        // error toast instead of navigation.
                        if (int.TryParse(returnVal, out ItemUID))
                        {
                            Intent intent1 = new Intent(this, typeof(act_asset_overview_basic));
                            intent1.PutExtra("ActivityAccessMode", "GUEST");
                            intent1.PutExtra("ItemUID", ItemUID);
                            StartActivity(intent1);
                        }
                        else
                        {
                            Android.Widget.Toast.MakeText(this, "An unexpected error occurred retrieving the Asset", ToastLength.Short).Show();
                        }

                        return;
                    }
                }
                catch (Exception ex)
                {
                    // Dismisses the dialog whichever of the two requests failed, then reports the
                    // exception to the user.
                    dialog.Dismiss();
                    IC_Common_Android.NotifyUserOfException(ex, this);
                }
            }
            else
            {
                IC_Common_Android.ConnectivityAlert(this);
                return;
            }
        }
        /// <summary>
        /// Navigates only when the dialog returned a non-null list. FirstOrDefault turns an empty
        /// list into 0, and that value is still passed on as ItemUID.
        /// </summary>
        private void cad_OnChooseAssetDialogClosed(object sender, PribeVio.AL.PribeVioActivity.ChooseAssetDialog.ChooseAssetClosedEventArgs e)
        {
            if (e.SelectedItemUIDs != null)
            {
            	int selectedUID = e.SelectedItemUIDs.FirstOrDefault();
                Intent intent1 = new Intent(this, typeof(act_asset_overview_basic));
                intent1.PutExtra("ActivityAccessMode", "GUEST");
                intent1.PutExtra("ItemUID", selectedUID);
                StartActivity(intent1);
            }     
        }
        
        /// <summary>
        /// Turns on foreground dispatch for ACTION_TAG_DISCOVERED only, with no tech-list filter,
        /// so this activity receives any discovered tag while it is in the foreground.
        /// </summary>
        private void EnableReadMode()
        {
            // Set before the dispatch call, so it stays true even if EnableForegroundDispatch
            // throws and the exception is swallowed below.
            _inReadMode = true;

            IntentFilter tagDetected = new IntentFilter(NfcAdapter.ActionTagDiscovered);
            IntentFilter[] filters = new IntentFilter[] { tagDetected };

            // SingleTop makes the tag intent reach this instance through OnNewIntent instead of
            // starting a new copy of the activity.
            Intent intent = new Intent(this, this.GetType()).AddFlags(ActivityFlags.SingleTop);
            var pendingIntent = PendingIntent.GetActivity(this, 0, intent, 0);

            
            try
            {
                mAdapter.EnableForegroundDispatch(this, pendingIntent, filters, null);
            }
            catch (Exception ex)
            {
                String str = ex.Message;
            }

            return;
        }

        
        protected override void OnResume()
        {
            base.OnResume();
            // Uses the same OFF/READY logic as OnWindowFocusChanged; it assumes OnCreate has
            // already set mAdapter and txtState.
            PribeVioActivity.VerifyScreenOrientation(this);

            if (mAdapter.IsEnabled == false)
            {
                txtState.Text = "OFF";
                txtState.SetBackgroundColor(Color.Gray);
                txtState.SetTextColor(Color.White);

                FindViewById<ImageView>(Resource.Id.imgWaveAnimation).Visibility = ViewStates.Gone;
                FindViewById<LinearLayout>(Resource.Id.stackManualEntry).Visibility = ViewStates.Visible;
            }
            else
            {
                EnableReadMode();
                txtState.Text = "READY";
                txtState.SetBackgroundColor(Color.ForestGreen);
                txtState.SetTextColor(Color.White);

                FindViewById<ImageView>(Resource.Id.imgWaveAnimation).Visibility = ViewStates.Visible;
                FindViewById<LinearLayout>(Resource.Id.stackManualEntry).Visibility = ViewStates.Gone;
            }


        }

        protected override void OnPause()
        {
            base.OnPause();
            // Android requires foreground dispatch to be disabled before the activity leaves the
            // foreground; the adapter is checked for null and enabled first, and the call is made
            // only while read mode is on.
            if ((mAdapter != null) && (mAdapter.IsEnabled == true))
            {
                try
                {
                    if (_inReadMode == true)
                    {
                        mAdapter.DisableForegroundDispatch(this);
                    }
                }
                catch (Exception ex)
                {
                    String str = ex.Message;
                }
            }
        }

        protected override void OnCreate(Bundle bundle)
        {
            
            base.OnCreate(bundle);
            PribeVioActivity.VerifyScreenOrientation(this);

            SetContentView(Resource.Layout.act_nfc_scanning);

            // Keeps only the first instance ever created; later instances leave it unchanged.
            if (_context == null)
            {
                _context = this;
            }

            if (_nfcChecked == false)
            {
                _nfcChecked = true;
                mAdapter = NfcAdapter.GetDefaultAdapter(this);
            }

            // No NFC hardware: the device is recorded as non-NFC and the user is sent to logon.
            // ClearTop is added, and this activity finishes before any views are wired.
            if (mAdapter == null)
            {
                IC_Settings.IsNfcDevice = false;
                Intent intent = new Intent(this, typeof(act_logon_v2));

                intent.AddFlags(ActivityFlags.ClearTop);
                StartActivity(intent);
                this.Finish();
                return;
            }

            IC_Settings.IsNfcDevice = true;

            FindViewById<TextView>(Resource.Id.txtStateLabel).Text = "Scanner State:";
            // Stored in the static field so the lifecycle handlers can update the scanner state
            // label.
            txtState = FindViewById<TextView>(Resource.Id.txtState);

            Button btn_logon_v2 = FindViewById<Button>(Resource.Id.btn_logon_v2_not_registered);
            btn_logon_v2.Text = "Log in for full access";

            Button btn_search = FindViewById<Button>(Resource.Id.btnSearch);
            btn_search.Text = "Search";

            // Events

            btn_logon_v2.Click += delegate
            {
                // Starts logon without ClearTop, so this screen stays on the back stack.
                this.StartActivity(typeof(act_logon_v2));
            };

            btn_search.Click += new EventHandler(btn_Search_Click);

        }

        /// <summary>
        /// Builds its toast text from the tree view's closed-event arguments in the form
        /// "SelectedViewID: NodeName".
        /// </summary>
        private void treeview_TreeView_Closed(Object sender, EventArgs e)
        {
            String msg;
            msg = ((TreeViewClosedEventArgs)e).SelectedViewID + ": " + ((TreeViewClosedEventArgs)e).NodeName;
            Android.Widget.Toast.MakeText(this, msg, ToastLength.Short).Show();

        }

        /// <summary>
        /// Both fields are required. The client ID must parse as an integer ("12a" is rejected),
        /// while the asset number is only checked for being non-blank after trimming.
        /// </summary>
        private void btn_Search_Click(Object sender, EventArgs e)
        {
            bool byPassStopper = true;
            string assetnumber = FindViewById<EditText>(Resource.Id.txtUID).Text.Trim();
            string clientids = FindViewById<EditText>(Resource.Id.txtClientID).Text.Trim();
            int i = 0;

            if (string.IsNullOrEmpty(assetnumber))
            {
                byPassStopper = false;
            }
            

            if (string.IsNullOrEmpty(clientids))
            {
                byPassStopper = false;
            }
            else if (int.TryParse(clientids, out i) == false)
            {
                //this is not a valid client id
                byPassStopper = false;
            }



            if (byPassStopper == true)
            {
                if (IC_Common_Android.isConnectedToInternet(this) == true)
                {
                    // The returned Task is not awaited, so the click handler returns at once and
                    // any error is handled inside performManualSearch.
                    performManualSearch(assetnumber, i);
                }
                else

                {
                    Android.Widget.Toast.MakeText(this, "You need a connection to the Internet to search Assets", ToastLength.Short).Show();
                }
            }
            else
            {
                Android.Widget.Toast.MakeText(this, "A valid Asset Number and Client ID are needed to search Assets", ToastLength.Short).Show();
            }
        }


        private async Task performManualSearch(string assetnumber, int clientUID)
        {
            // The progress dialog is dismissed both on the normal path and in the catch block.
            IC_Common_Android.GeneralProgressDialog generalProgress = new IC_Common_Android.GeneralProgressDialog(this);
            generalProgress.Show();

            try
            {
                string returnval = string.Empty;

                generalProgress.Dismiss();

                if (string.IsNullOrEmpty(returnval) == true)
                {
                    Android.Widget.Toast.MakeText(this, "Unassigned Chip Scanned",ToastLength.Long).Show();
                    return;

                }
                // A comma-separated result is handed to the asset list screen as an ItemUID_CSV
                // search in guest mode, instead of going through the chooser dialog used for
                // scanned chips.
                if (returnval.Contains(","))
                {
                    // we can do this, but we have to pass the activityAccessMode to this screen
                    
                    Intent _intent = new Intent(this, typeof(act_assets));
                    _intent.PutExtra("SearchValue", returnval);
                    _intent.PutExtra("SearchType", "ItemUID_CSV");
                    _intent.PutExtra("ActivityAccessMode", "GUEST");
                    this.StartActivity(_intent);
                    
                }
                else
                {
                    int ItemUID = 0;
                    if (int.TryParse(returnval, out ItemUID))
                    {
                        // A single numeric result opens act_asset_overview, which differs from the
                        // act_asset_overview_basic screen used after a chip scan.
                        Intent _intent = new Intent(this, typeof(act_asset_overview));
                        _intent.PutExtra("ActivityAccessMode", "GUEST");
                        _intent.PutExtra("ItemUID", ItemUID);
                        this.StartActivity(_intent);
                    }
                    else
                    {
                        Android.Widget.Toast.MakeText(this, "An unexpected error occurred retrieving the Asset", ToastLength.Short).Show();
                    }
                }

            }
            catch (Exception ex)
            {
                generalProgress.Dismiss();
                IC_Common_Android.NotifyUserOfException(ex, this);
            }
        }

        #endregion
    }
}
