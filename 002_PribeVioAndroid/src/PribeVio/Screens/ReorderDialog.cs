/*
 * Send validates the quantity and saves one ReOrderEmail per item UID twice, the second time with
 * the batch number. It then closes the dialog and tries an immediate upload, and the toast tells
 * the user which of the two outcomes happened. The view getters look up their widgets on each
 * access, so they work only after OnCreateView has set _view.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using AppExtension;

using Core.BL;
using Core.DAL;

using PribeVio.AL;
using PribeVio.AL.DataManagers;

namespace PribeVio.Screens
{
    /// <summary>
    /// Re-order of consumable Assets: the user picks one of the client's contacts and a quantity; one re-order e-mail
    /// per Asset is stored (one batch) and sent by the next sync, or at once in online mode.
    /// </summary>
    public class ReorderDialog : DialogFragment
    {
        private const string TAG = "ReorderDialog";

        private Activity _activity;
        private List<int> _itemUIDs;
        private List<ClientsContact> _contacts;
        private View _view;

        public ReorderDialog(Activity activity, List<int> itemUIDs, List<ClientsContact> contacts)
        {
            _activity = activity;
            _itemUIDs = itemUIDs;
            // A null list becomes empty, so the header, spinner and Send button fall back to the
            // no-contacts state instead of failing.
            _contacts = contacts ?? new List<ClientsContact>();
        }

        #region View properties

        private Spinner spnContacts
        {
            get { return _view.FindViewById<Spinner>(Resource.Id.spn_contacts); }
        }

        private EditText txtQuantity
        {
            get { return _view.FindViewById<EditText>(Resource.Id.txt_quantity); }
        }

        #endregion

        #region DialogFragment overrides

        /// <summary>
        /// Only sets the title; the content comes from OnCreateView.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            Dialog dialog = base.OnCreateDialog(savedInstanceState);
            dialog.SetTitle("Reorder");
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            _view = inflater.Inflate(Resource.Layout.reorder, null);

            // For 1 item this reads "Re-order 1 Asset from:"; for 3 items it reads "Re-order 3
            // Assets from:".
            _view.FindViewById<TextView>(Resource.Id.lbl_header).Text = _contacts.Count > 0
                ? string.Format("Re-order {0} Asset{1} from:", _itemUIDs.Count, _itemUIDs.Count > 1 ? "s" : string.Empty)
                : "There are no contacts to send a re-order to.";
            spnContacts.Adapter = new IC_Common_Android.IC_DropDownAdapter(_activity, _contacts.Select(x => x.ContactInfo).ToList(), false);
            txtQuantity.Hint = "Quantity";
            txtQuantity.Text = "1";

            Button btnSave = _view.FindViewById<Button>(Resource.Id.btn_save);
            btnSave.Text = "Send";
            // With no contacts Send stays disabled, which keeps the spinner index used in
            // btnSave_Click inside the list.
            btnSave.Enabled = _contacts.Count > 0;
            btnSave.Click += btnSave_Click;

            Button btnCancel = _view.FindViewById<Button>(Resource.Id.btn_cancel);
            btnCancel.Text = "Cancel";
            btnCancel.Click += (sender, e) => Dismiss();

            return _view;
        }

        #endregion

        #region Save

        private async void btnSave_Click(object sender, EventArgs e)
        {
            int quantity;
            // Rejects blank, non-numeric, zero and negative quantities, and the dialog stays open.
            if (!int.TryParse(txtQuantity.Text.Trim(), out quantity) || quantity < 1)
            {
                Toast.MakeText(_activity, "Enter a quantity", ToastLength.Short).Show();
                return;
            }

            // The spinner's items follow _contacts in order, so its position indexes the list
            // directly.
            ClientsContact contact = _contacts[spnContacts.SelectedItemPosition];
            var reManager = new ReOrderEmailsManager(MyDBConnection.database);
            var itemManager = new MyItemManager();
            int batchNumber = 0;

            foreach (int itemUID in _itemUIDs)
            {
                Item item = itemManager.GetBasicItemByItemUID(itemUID);
                var reorder = new ReOrderEmail()
                {
                    CategoryID = item.ItemSubCategoryUID,
                    PrefillID = item.CatsAttribsPrefillsID,
                    ItemUID = itemUID,
                    Quantity = quantity,
                    SenderEmail = IC_Config.LastLoggedUserName,
                    SenderClientUID = IC_Config.LastLoggedClientUID,
                    RecipientEmails = contact.ContactInfo,
                    RecipientClientUID = contact.ContactsClientUID,
                    EmailSubject = "Re-order: " + item.AssetNumber,
                    EmailBody = string.Format("Please supply {0} x {1} (Asset {2}).", quantity, item.Description, item.AssetNumber),
                    ModifiedDate = DateTime.Now,
                    OrderDate = DateTime.Now,
                    Status = "A"
                };
                // The first save leaves the row's ReOrderEmailID. The first non-zero ID becomes
                // the batch for that row and every later one, and the second save stores it. For
                // example, rows saved with IDs 40, 41 and 42 all get batch 40.
                reManager.SaveReOrderEmail(reorder);

                // the e-mails of one re-order go to the server together
                if (batchNumber == 0)
                    batchNumber = reorder.ReOrderEmailID;
                reorder.BatchNumber = batchNumber;
                reManager.SaveReOrderEmail(reorder);
            }

            // Closed before the upload; the toasts use _activity, which outlives the dialog.
            Dismiss();

            // An exception from the upload is logged and falls through to the saved-for-sync
            // message, since the rows are already stored.
            if (IC_Settings.AutoSync && IC_Common_Android.isConnectedToInternet(_activity))
            {
                try
                {
                    await new MyItemWebManager((_activity.Application as PribeVioApplication).Authenticator.MyWebServiceToken).UploadReOrderEmails();
                    Toast.MakeText(_activity, "Re-order sent", ToastLength.Short).Show();
                    return;
                }
                catch (Exception ex)
                {
                    Log.e(TAG, "UploadReOrderEmails", ex);
                }
            }

            Toast.MakeText(_activity, "Re-order saved; it is sent with the next sync", ToastLength.Short).Show();
        }

        #endregion
    }
}
