/*
 * Progress dialog for the batch-scanning screen that disables its Cancel and Continue buttons
 * while showing and re-enables them when dismissed, then defers to the base dialog.
 */
using PribeVio.AL;

namespace PribeVio.Screens
{
    public class BulkProgressDialog : IC_Common_Android.GeneralProgressDialog
    {
        private act_batch_scanning _activity;

        public BulkProgressDialog(act_batch_scanning activity) : base(activity)
        {
            _activity = activity;
        }

        public override void Show()
        {
            // The buttons are changed through RunOnUiThread, so this works whichever thread calls
            // Show.
            _activity.RunOnUiThread(() =>
            {
                _activity.btnCancel.Enabled = false;
                _activity.btnContinue.Enabled = false;
            });

            base.Show();
        }

        public override void Dismiss()
        {
            _activity.RunOnUiThread(() =>
            {
                _activity.btnCancel.Enabled = true;
                _activity.btnContinue.Enabled = true;
            });

            base.Dismiss();
        }
    }
}
