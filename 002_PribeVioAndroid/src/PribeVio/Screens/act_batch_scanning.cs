using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using PribeVio.AL;

namespace PribeVio.Screens
{
    /// <summary>
    /// act_bulk_input for a Bluetooth (or Alien) RFID reader in batch mode: every tag the reader reads joins the list
    /// at once; the bulk actions and results are those of act_bulk_input.
    /// </summary>
    [Activity(Label = "Batch Scanning")]
    public class act_batch_scanning : act_bulk_input
    {
        /// <summary>
        /// Hides the base TAG so this screen logs under its own name.
        /// </summary>
        public new const string TAG = "act_batch_scanning";

        #region View properties

        protected override int ContentLayout
        {
            get { return Resource.Layout.bulk_bluetooth; }
        }

        protected override ListView lvRows
        {
            get { return FindViewById<ListView>(Resource.Id.lv_tag_grid_view); }
        }

        protected override TextView txtCount
        {
            get { return FindViewById<TextView>(Resource.Id.txt_asset_counter); }
        }

        #endregion

        #region act_bulk_input overrides

        protected override void OnCreate(Bundle bundle)
        {
            // the batch reader connects even when direct Bluetooth connections are turned off
            IgnoreDirectConnectSetting = true;
            // Both settings are assigned before base.OnCreate runs, so the base setup already sees
            // the batch reader configuration and the ignored direct-connect setting.
            mReaderConfig = IC_Settings.BatchReaderConfig;
            base.OnCreate(bundle);
        }

        /// <summary>
        /// Left empty because tags reach the list only from the reader in this screen.
        /// </summary>
        protected override void setUpInput()
        {
        }

        protected override IC_Common_Android.GeneralProgressDialog newProgressDialog()
        {
            return new BulkProgressDialog(this);
        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            new MenuInflater(this).Inflate(Resource.Menu.batchscanner_actions, menu);
            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.mnuSingleScan:
                    switchScanner(false);
                    break;
                case Resource.Id.mnuClearList:
                    clearList();
                    break;
            }
            // Handled items still pass to the base, which decides the return value.
            return base.OnOptionsItemSelected(item);
        }

        #endregion
    }
}
