/*
 * Handles user input on the asset create and edit screen and saves the asset. Each date button
 * opens a picker tagged with one of the PICKER_ constants. The shared handler uses that tag to
 * write the chosen date onto _completeItem.Item and to relabel the button, with "----" meaning no
 * date. The location and category tree views, the model list and the category defaults also fill
 * the same _completeItem, which _btnSave_Click checks field by field. If every check passes, a
 * background thread runs SaveNewItem to create one or several items, or UpdateAsset in EDIT mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;

using PribeVio.AL;
using PribeVio.AL.DataManagers;
using Core.BL;

using Square.Picasso;

using SHARED_A = Android.Graphics.Color;
using Android.Support.V4.App;
using Android.Content.PM;

namespace PribeVio.Screens
{
    public partial class act_asset_create_edit_v2 : LocationActivity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// Tags passed to IC_DateTimePicker as its resource ID; they come back in
        /// DateTimeSetEventArgs.ResourceID, so _dateTimePicker_OnDateTimeSet can tell which field
        /// the chosen date belongs to.
        /// </summary>
        private const int PICKER_IN_SERVICE_DATE = 0;
        private const int PICKER_EXPIRY_DATE = 1;
        private const int PICKER_OUT_OF_SERVICE_DATE = 2;
        private const int PICKER_PREFILL_ATTRIBUTE = 3;
        private const int PICKER_LAST_CERT_DATE = 5;
        private const int PICKER_LAST_INSP_DATE = 6;
        private const int PICKER_NEXT_CERT_DATE = 7;
        private const int PICKER_NEXT_INSP_DATE = 8;

        #region events
        /// <summary>
        /// One handler serves every date picker. A cancelled picker changes nothing.
        /// DateTime.MinValue means the user cleared the date, so the matching nullable field is set
        /// to null and the button shows "----". Any other date is stored and shown as yyyy-MM-dd.
        /// Setting the last cert or last inspection date also fills in the next date.
        /// </summary>
        private void _dateTimePicker_OnDateTimeSet(object sender, IC_DateTimePicker.DateTimeSetEventArgs e)
        {
            if (!e.Cancelled)
            {
                // Starts on the expiry button and the "----" label; each case below picks its own
                // button, and the label changes only when a real date was chosen.
                Button btn = _btnExpiryDate;

                string btnText = "----";

                switch (e.ResourceID)
                {
                    case PICKER_EXPIRY_DATE:
                        if (e.Date != DateTime.MinValue)
                        {
                            this._completeItem.Item.ExpiryDate = e.Date;

                            btnText = e.Date.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            this._completeItem.Item.ExpiryDate = null;
                        }
                        break;
                    case PICKER_IN_SERVICE_DATE:
                        btn = _btnInServiceDate;

                        if (e.Date != DateTime.MinValue)
                        {
                            this._completeItem.Item.InServiceDate = e.Date;

                            btnText = e.Date.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            this._completeItem.Item.InServiceDate = null;
                        }

                        break;
                    // Prefill attributes have no fixed button. The attribute whose ID matches
                    // PickerDialogResources.AttributeID is found in myExtendedItemsAttributes, and
                    // the button inside that attribute's row view is relabelled.
                    case PICKER_PREFILL_ATTRIBUTE:
                        foreach (ExtendedItemAttribute extendedItem in myExtendedItemsAttributes)
                        {
                            if (extendedItem.AttributeID == PickerDialogResources.AttributeID)
                            {
                                btn = PickerDialogResources.view.FindViewById<Button>(Resource.Id.btn_prefill_attribute);

                                if (e.Date != DateTime.MinValue)
                                {
                                    string dateTimeFormat = "yyyy-MM-dd HH:mm:ss";
                                    // A DATE attribute keeps only the day, so 14:30 on a chosen
                                    // day is stored as "yyyy-MM-dd"; any other validation type
                                    // keeps the time as "yyyy-MM-dd HH:mm:ss". The same string
                                    // goes to the attribute data and to the button.
                                    if (extendedItem.ValidationType == "DATE")
                                    {
                                        dateTimeFormat = "yyyy-MM-dd";
                                    }

                                    extendedItem.Data = e.Date.ToString(dateTimeFormat);
                                    btnText = e.Date.ToString(dateTimeFormat);
                                }
                                else
                                {
                                    extendedItem.Data = null;
                                }
                                break;
                            }
                        }
                        break;
                    case PICKER_LAST_CERT_DATE:
                        btn = _btnLastCertDate;

                        if (e.Date != DateTime.MinValue)
                        {
                            this._completeItem.Item.LastCertDate = e.Date;

                            btnText = e.Date.ToString("yyyy-MM-dd");

                            #region Autofill next cert date

                            // Autofills the next cert date, but only when the interval box holds a
                            // positive whole number. Text such as "abc" or "0" leaves the next
                            // date as it was. The units are the spinner's trimmed text, passed
                            // as-is to GetNextCertInspDate.
                            int interval = 0;

                            if (int.TryParse(_txtCertInterval.Text, out interval))
                            {
                                if (interval > 0)
                                {
                                    DateTime date = IC_SharedFunctions.GetNextCertInspDate(e.Date, interval, _spnCertIntervalUnits.SelectedItem.ToString().Trim());
                                    _btnNextCertDate.Text = date.ToString("yyyy-MM-dd");
                                    this._completeItem.Item.NextCertDate = date;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            this._completeItem.Item.LastCertDate = null;
                        }
                        break;
                    case PICKER_LAST_INSP_DATE:
                        btn = _btnLastInspDate;

                        if (e.Date != DateTime.MinValue)
                        {
                            this._completeItem.Item.LastInspectionDate = e.Date;

                            btnText = e.Date.ToString("yyyy-MM-dd");

                            #region Autofill next insp date

                            // Same autofill for inspections: a positive interval in
                            // _txtInspInterval, with the units from _spnInspIntervalUnits, moves
                            // NextInspectionDate forward from the chosen last inspection date.
                            int interval = 0;

                            if (int.TryParse(_txtInspInterval.Text, out interval))
                            {
                                if (interval > 0)
                                {
                                    DateTime date = IC_SharedFunctions.GetNextCertInspDate(e.Date, interval, _spnInspIntervalUnits.SelectedItem.ToString().Trim());
                                    _btnNextInspDate.Text = date.ToString("yyyy-MM-dd");
                                    this._completeItem.Item.NextInspectionDate = date;
                                }
                            }
                            #endregion
                        }
                        else
                        {
                            this._completeItem.Item.LastInspectionDate = null;
                        }
                        break;
                    case PICKER_NEXT_CERT_DATE:
                        btn = _btnNextCertDate;
                        if (e.Date != DateTime.MinValue)
                        {
                            this._completeItem.Item.NextCertDate = e.Date;

                            btnText = e.Date.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            this._completeItem.Item.NextCertDate = null;
                        }
                        break;
                    case PICKER_NEXT_INSP_DATE:
                        btn = _btnNextInspDate;

                        if (e.Date != DateTime.MinValue)
                        {
                            this._completeItem.Item.NextInspectionDate = e.Date;

                            btnText = e.Date.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            this._completeItem.Item.NextInspectionDate = null;
                        }
                        break;
                    case PICKER_OUT_OF_SERVICE_DATE:
                        btn = _btnOutOfServiceDate;

                        if (e.Date != DateTime.MinValue)
                        {
                            this._completeItem.Item.OutOfServiceDate = e.Date;

                            btnText = e.Date.ToString("yyyy-MM-dd");
                        }
                        else
                        {
                            this._completeItem.Item.OutOfServiceDate = null;
                        }
                        break;
                }

                // Every case relabels its button here, once, on the UI thread; the autofilled
                // next-date buttons above are set directly instead.
                this.RunOnUiThread(new Action(delegate()
                {
                    btn.Text = btnText;
                }));
            }
        }

        /// <summary>
        /// Back does not leave at once. A confirmation dialog is shown, and the activity closes
        /// only if the dialog answers OK, so unsaved edits are not lost by one tap.
        /// </summary>
        public override void OnBackPressed()
        {
            PribeVio.AL.PribeVioActivity.MyPribeVioDialog confirmBackDialog = new PribeVio.AL.PribeVioActivity.MyPribeVioDialog(this, "Exit Without Save?", "If you exit now, your changes will not be saved. Are you sure you wish to exit?");
            confirmBackDialog.OnUserConfirmationRecieved += new PribeVio.AL.PribeVioActivity.MyPribeVioDialog.UserConfirmationRecieved(ConfirmBackDialog_OnUserConfirmationRecieved);
            confirmBackDialog.Show();
        }

        /// <summary>
        /// Cancel takes the same confirmed path as the hardware back button.
        /// </summary>
        private void _btnCancel_Click(object sender, EventArgs e)
        {
            this.OnBackPressed();
        }

        private void ConfirmBackDialog_OnUserConfirmationRecieved(object sender, PribeVio.AL.PribeVioActivity.MyPribeVioDialogEventArgs e)
        {
            if (e.UserResponse == PribeVioActivity.UserConfirmationResult.OK)
            {
                // Calls the base implementation directly, because calling this.OnBackPressed again
                // would only open another confirmation dialog.
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// Opens the picker on the current next inspection date. A "----" label means no date is
        /// set, so the picker gets an empty string instead of the placeholder. The other date
        /// buttons below follow the same pattern with their own tag.
        /// </summary>
        private void _btnNextInspDate_Click(object sender, EventArgs e)
        {
            string dateValue = string.Empty;

            if (_btnNextInspDate.Text != "----")
            {
                dateValue = _btnNextInspDate.Text;
            }

            _dateTimePicker = new IC_DateTimePicker(this, PICKER_NEXT_INSP_DATE, dateValue);
            _dateTimePicker.OnDateTimeSet += new IC_DateTimePicker.DateTimeSet(_dateTimePicker_OnDateTimeSet);
            _dateTimePicker.Show();
        }

        private void _btnNextCertDate_Click(object sender, EventArgs e)
        {
            string dateValue = string.Empty;

            if (_btnNextCertDate.Text != "----")
            {
                dateValue = _btnNextCertDate.Text;
            }

            _dateTimePicker = new IC_DateTimePicker(this, PICKER_NEXT_CERT_DATE, dateValue);
            _dateTimePicker.OnDateTimeSet += new IC_DateTimePicker.DateTimeSet(_dateTimePicker_OnDateTimeSet);
            _dateTimePicker.Show();
        }

        /// <summary>
        /// Recomputes the next cert date from the stored LastCertDate and the interval fields. A
        /// missing, non-numeric or zero interval shows a toast and leaves NextCertDate alone.
        /// </summary>
        private void _btnCalcNextCertDate_Click(object sender, EventArgs e)
        {
            int interval = 0;

            if (int.TryParse(_txtCertInterval.Text, out interval) && interval > 0)
            {
                DateTime date = IC_SharedFunctions.GetNextCertInspDate(this._completeItem.Item.LastCertDate, interval, _spnCertIntervalUnits.SelectedItem.ToString().Trim());
                _btnNextCertDate.Text = date.ToString("yyyy-MM-dd");
                this._completeItem.Item.NextCertDate = date;
            }
            else
            {
                Toast.MakeText(this, StringLiterals.AssetEdit.DialogStrings.message_certIntervalNumeric, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Inspection counterpart of the cert calculation: uses LastInspectionDate,
        /// _txtInspInterval and the inspection units spinner, and writes NextInspectionDate.
        /// </summary>
        private void _btnCalcNextInspDate_Click(object sender, EventArgs e)
        {
            int interval = 0;

            if (int.TryParse(_txtInspInterval.Text, out interval) && interval > 0)
            {
                DateTime date = IC_SharedFunctions.GetNextCertInspDate(this._completeItem.Item.LastInspectionDate, interval, _spnInspIntervalUnits.SelectedItem.ToString().Trim());
                _btnNextInspDate.Text = date.ToString("yyyy-MM-dd");
                this._completeItem.Item.NextInspectionDate = date;
            }
            else
            {
                Toast.MakeText(this, StringLiterals.AssetEdit.DialogStrings.message_inspIntervalNumeric, ToastLength.Short).Show();
            }
        }

        private void _btnLastInspDate_Click(object sender, EventArgs e)
        {
            string dateValue = string.Empty;

            if (_btnLastInspDate.Text != "----")
            {
                dateValue = _btnLastInspDate.Text;
            }

            _dateTimePicker = new IC_DateTimePicker(this, PICKER_LAST_INSP_DATE, dateValue);
            _dateTimePicker.OnDateTimeSet += new IC_DateTimePicker.DateTimeSet(_dateTimePicker_OnDateTimeSet);
            _dateTimePicker.Show();
        }

        private void _btnLastCertDate_Click(object sender, EventArgs e)
        {
            string dateValue = string.Empty;

            if (_btnLastCertDate.Text != "----")
            {
                dateValue = _btnLastCertDate.Text;
            }

            _dateTimePicker = new IC_DateTimePicker(this, PICKER_LAST_CERT_DATE, dateValue);
            _dateTimePicker.OnDateTimeSet += new IC_DateTimePicker.DateTimeSet(_dateTimePicker_OnDateTimeSet);
            _dateTimePicker.Show();
        }

        private void _btnExpiryDate_Click(object sender, EventArgs e)
        {
            string dateValue = string.Empty;

            if (_btnExpiryDate.Text != "----")
            {
                dateValue = _btnExpiryDate.Text;
            }

            _dateTimePicker = new IC_DateTimePicker(this, PICKER_EXPIRY_DATE, dateValue);
            _dateTimePicker.OnDateTimeSet += new IC_DateTimePicker.DateTimeSet(_dateTimePicker_OnDateTimeSet);
            _dateTimePicker.Show();
        }

        private void _btnOutOfServiceDate_Click(object sender, EventArgs e)
        {
            string dateValue = string.Empty;

            if (_btnOutOfServiceDate.Text != "----")
            {
                dateValue = _btnOutOfServiceDate.Text;
            }

            _dateTimePicker = new IC_DateTimePicker(this, PICKER_OUT_OF_SERVICE_DATE, dateValue);
            _dateTimePicker.OnDateTimeSet += new IC_DateTimePicker.DateTimeSet(_dateTimePicker_OnDateTimeSet);
            _dateTimePicker.Show();
        }
        private void _btnInServiceDate_Click(object sender, EventArgs e)
        {
            string dateValue = string.Empty;

            if (_btnInServiceDate.Text != "----")
            {
                dateValue = _btnInServiceDate.Text;
            }

            _dateTimePicker = new IC_DateTimePicker(this, PICKER_IN_SERVICE_DATE, dateValue);
            _dateTimePicker.OnDateTimeSet += new IC_DateTimePicker.DateTimeSet(_dateTimePicker_OnDateTimeSet);
            _dateTimePicker.Show();
        }

        /// <summary>
        /// Removing the handler before adding it keeps exactly one subscription, however many times
        /// the button is pressed. The tree opens on the current location and is scoped to the
        /// item's owner.
        /// </summary>
        private void _btnLocation_Click(object sender, EventArgs e)
        {
            this._treeviewLocation.TreeView_Closed -= _treeviewLocation_TreeView_Closed;
            this._treeviewLocation.TreeView_Closed += _treeviewLocation_TreeView_Closed;
            this._treeviewLocation.PreselectedID = this._completeItem.Item.LocationID;
            this._treeviewLocation.OwnerClientUID = this._completeItem.Item.OwnerClientUID;
            this._treeviewLocation.ShowTreeView(IC_TreeView.TreeContent.LOCATIONS, this, false);
        }
        private void _treeviewLocation_TreeView_Closed(object sender, IC_TreeView.TreeViewClosedEventArgs e)
        {
            // An ID of 0 means nothing was picked. int.MinValue is the tree view's request to
            // create a new location. Any other ID is a real location, whose full node name becomes
            // the button label.
            if (e != null && e.SelectedViewID != 0 && e.SelectedViewID != int.MinValue)
            {
                _btnLocation.Text = e.LongNodeName;
                this._completeItem.Item.LocationID = e.SelectedViewID;
            }
            else if (e != null && e.SelectedViewID == int.MinValue)
            {
                // The new location screen gets the owner so the location is created for the same
                // client. Its result comes back to this activity under request code 13.
                Intent createLocationA = new Intent(this, typeof(act_create_location));
                createLocationA.PutExtra("OwnerClientUID", this._completeItem.Item.OwnerClientUID);
                StartActivityForResult(createLocationA, 13);
            }
        }
        /// <summary>
        /// Same single-subscription pattern as the location button. The tree is preselected with
        /// the current subcategory.
        /// </summary>
        private void _btnCategory_Click(object sender, EventArgs e)
        {
            this._treeviewCategory.TreeView_Closed -= _treeviewCategory_TreeView_Closed;
            this._treeviewCategory.TreeView_Closed += _treeviewCategory_TreeView_Closed;
            this._treeviewCategory.PreselectedID = this._completeItem.Item.ItemSubCategoryUID;
            this._treeviewCategory.ShowTreeView(IC_TreeView.TreeContent.CATEGORIES, this, false);


        }
        private void _treeviewCategory_TreeView_Closed(object sender, IC_TreeView.TreeViewClosedEventArgs e)
        {
            // Only a non-zero node counts as a choice. Picking one stores the subcategory, shows
            // its short name and reloads everything that depends on the category.
            if (e != null && e.SelectedViewID != 0)
            {
                this._completeItem.Item.ItemSubCategoryUID = e.SelectedViewID;
                this._btnCategory.Text = e.NodeName;
                this.processSelectedCategory(e.SelectedViewID);
            }
        }
        /// <summary>
        /// Reloads the category's attributes first, because the steps after it work on the new
        /// category. fillModelsAdapter is async void, so it returns at its first await, and the
        /// model list may fill in after the progress dialog has closed.
        /// </summary>
        async void processSelectedCategory(int categoryID)
        {
            this.showProgressDialog();
            await this.LoadAttributes(categoryID);
            this.fillModelsAdapter();
            this.fillPrefillsArray();
            this.setCategoryClientDefaults();
            this.dismissProgressDialog();
        }
        /// <summary>
        /// Runs only while the model row is visible. Models with status "D" are dropped, and names
        /// are sorted and de-duplicated. A blank first entry lets index 0 mean no model. For
        /// example, models B, A and a deleted C give "", "A", "B": an item model of "B" selects
        /// index 2, and an unknown or null model gives -1, which Math.Max turns into 0. If the
        /// category has no models, the old adapter stays.
        /// </summary>
        async void fillModelsAdapter()
        {
            if (_modelLayout.Visibility == ViewStates.Visible)
            {
                _models = await new MyModelManager().GetModelByCategoryID(this._completeItem.Item.ItemSubCategoryUID);

                if (_models.Count > 0)
                {
                    List<string> modelNames = _models.Where(x => x.Status != "D").OrderBy(x => x.ModelName).Select(x => x.ModelName).Distinct().ToList();
                    modelNames.Insert(0, string.Empty);
                    _modelAdapter = new IC_Common_Android.IC_DropDownAdapter(this, modelNames, true);
                    this._spnModel.Adapter = _modelAdapter;
                    this._spnModel.SetSelection(Math.Max(0, modelNames.IndexOf(this._completeItem.Item.Model)));
                }
            }
        }
        /// <summary>
        /// Runs once the existing item has loaded. It fetches the item's client/chip rows and its
        /// attachments, then the attributes for the item's subcategory. After that it clears
        /// _loadingItem and closes the page dialog, ignoring any error the dismiss throws.
        /// </summary>
        async void act_asset_create_edit_v2_CompleteItem_Loaded(object sender, EventArgs e)
        {
            List<vw_ClientsItems> clientsItems = await new MyClientsItemsViewManager().GetClientsItemsByItemUID(this._completeItem.Item.ItemUID);
            var item = new vw_ClientsItems();
            await this.getItemsAttachments();

            if (clientsItems != null && clientsItems.Count > 0)
            {
                // Joins the IDs of active ("A") chips with commas. The result equals "NOCHIPID"
                // only when that placeholder is the single active chip, and only then is it shown
                // as "(Auto Generate)", the same text SaveNewItem turns back into "NOCHIPID".
                string chipIDs = string.Join(",", from x in clientsItems
                                                  where x.ChipsOnItemStatus == "A"
                                                  select x.ChipID);

                if (chipIDs == "NOCHIPID")
                {
                    chipIDs = "(Auto Generate)";
                }

                int assignedToPos = 0;

                try
                {
                    this.RunOnUiThread(() =>
                    {

                    });

                }
                catch (Exception ex)
                {

                }
            }

            await this.LoadAttributes(this._completeItem.Item.ItemSubCategoryUID);


            Log.d(TAG, "Completed Loading Asset");
            _loadingItem = false;
            try
            {
                this.myPageDialog.Dismiss();
            }
            catch (Exception ex)
            {

            }
        }
        /// <summary>
        /// Copies the client defaults for the current subcategory into the periodic cert and
        /// inspection controls, overwriting what the user had entered there. Nothing happens if the
        /// CatsClientsDefaults module is off or no defaults exist.
        /// </summary>
        private void setCategoryClientDefaults()
        {
            CategoryClientDefault defaults = new MyCategoryClientDefaultManager().GetCategoryClientDefaultsByCategoryID(this._completeItem.Item.ItemSubCategoryUID);

            if (IC_HasModule.CatsClientsDefaults && defaults != null)
            {
                this.RunOnUiThread(() =>
                {
                    _chbxRequirePeriodicCert.Checked = defaults.DefaultPeriodicCertReqd;
                    _txtCertInterval.Text = defaults.DefaultCertInterval.ToString();
                    // convertUnits turns the stored units ID into spinner text, which is then
                    // looked up in _intervalUnitsArray; text that is not found gives -1, and
                    // Math.Max falls back to the first entry.
                    _spnCertIntervalUnits.SetSelection(Math.Max(0, Array.IndexOf(_intervalUnitsArray, convertUnits(defaults.DefaultCertIntervalUnitsID))));
                    _chbxRequirePeriodicInsp.Checked = defaults.DefaultPeriodicInspReqd;
                    _txtInspInterval.Text = defaults.DefaultInspInterval.ToString();
                    _spnInspIntervalUnits.SetSelection(Math.Max(0, Array.IndexOf(_intervalUnitsArray, convertUnits(defaults.DefaultInspIntervalUnitsID))));
                });
            }
        }
        /// <summary>
        /// Loads the saved attachments of the current item into slot 0 of _attachments, which
        /// UpdateItem and a single-item SaveNewItem read from. It then rebuilds the attachment
        /// list, one label per file, and shows the placeholder only when there are none.
        /// </summary>
        private async System.Threading.Tasks.Task getItemsAttachments()
        {
            this._attachments = new List<IC_Attachment>[] { await IC_Attachment.LoadExistingAttachments(this._completeItem.Item.ItemUID) };

            this.RunOnUiThread(() =>
            {
                _attachmentsLayout.RemoveAllViews();
                foreach (IC_Attachment attachment in this._attachments[0])
                {
                    TextView txtAttachment = new TextView(this);
                    txtAttachment.Text = attachment.LocalFileName;
                    _attachmentsLayout.AddView(txtAttachment);
                }
                _txtAttachmentsPlaceholder.Visibility = this._attachments[0].Count > 0 ? ViewStates.Gone : ViewStates.Visible;
            });
        }
        #endregion

        #region operations

        /// <summary>
        /// The checks run in a fixed order, and only the first failure is reported: a toast, a
        /// scroll to the field and a pink background. Text fields are trimmed onto the item before
        /// checking. SaveNewItem is the default action, replaced by UpdateAsset only in EDIT mode
        /// after every check has passed. The save runs on a new thread, so this click returns at
        /// once.
        /// </summary>
        private void _btnSave_Click(object sender, EventArgs e)
        {
            bool condition = true;
            ThreadStart updateMethod = new ThreadStart(this.SaveNewItem);

            _completeItem.Item.AssetNumber = _txtAssetNumber.Text.Trim();
            _completeItem.Item.SerialNum = _txtSerialNumber.Text.Trim();
            _completeItem.Item.Description = _txtDescription.Text.Trim();
            _completeItem.Item.GpsCoordinates = _txtGpsCoordinates.Text.Trim();
            List<string> chipIDList = null;
            if (_completeItem.ChipsOnItems != null)
                chipIDList = _completeItem.ChipsOnItems.Where(x => x.ChipID != "NOCHIPID").Select(x => x.ChipID).ToList();
            if (_completeItem.Item.LocationID == 0)
            {
                condition = false;
                Toast.MakeText(this, "Location is required.", ToastLength.Short).Show();
                int x = (int)Math.Round(_btnLocation.GetX());
                int y = (int)Math.Round(_btnLocation.GetY());
                FindViewById<ScrollView>(Resource.Id.scr_asset_edit).SmoothScrollTo(x, y);
                _btnLocation.SetBackgroundColor(Color.LightPink);
            }
            else if (string.IsNullOrEmpty(_completeItem.Item.AssetNumber) && (chipIDList == null || chipIDList.Count == 0))
            {
                condition = false;
                Toast.MakeText(this, "Asset Number or Real ChipID is required.", ToastLength.Short).Show();
                int x = (int)Math.Round(_txtDescription.GetX());
                int y = (int)Math.Round(_txtDescription.GetY());
                FindViewById<ScrollView>(Resource.Id.scr_asset_edit).SmoothScrollTo(x, y);
                _txtAssetNumber.SetBackgroundColor(Color.LightPink);
            }
            else if (PribeVio.AL.IC_HasModule.AllowDuplicateAssetNumbers == false && !new MyItemManager().isUniqueAssetNumber(_completeItem.Item.AssetNumber, _completeItem.Item.LocationID, _completeItem.Item.OwnerClientUID, _completeItem.Item.ItemUID))
            {
                condition = false;
                Toast.MakeText(this, "This AssetNumber is already in use.", ToastLength.Short).Show();
                int x = (int)Math.Round(_txtDescription.GetX());
                int y = (int)Math.Round(_txtDescription.GetY());
                FindViewById<ScrollView>(Resource.Id.scr_asset_edit).SmoothScrollTo(x, y);
                _txtAssetNumber.SetBackgroundColor(Color.LightPink);
            }
            else if (string.IsNullOrEmpty(_completeItem.Item.Description))
            {
                condition = false;
                Toast.MakeText(this, "Description is required.", ToastLength.Short).Show();
                int x = (int)Math.Round(_txtDescription.GetX());
                int y = (int)Math.Round(_txtDescription.GetY());
                FindViewById<ScrollView>(Resource.Id.scr_asset_edit).SmoothScrollTo(x, y);
                _txtDescription.SetBackgroundColor(Color.LightPink);
            }
            else if (_completeItem.Item.ItemSubCategoryUID == 0)
            {
                condition = false;
                Toast.MakeText(this, "Category is required.", ToastLength.Short).Show();
                int x = (int)Math.Round(_btnCategory.GetX());
                int y = (int)Math.Round(_btnCategory.GetY());
                FindViewById<ScrollView>(Resource.Id.scr_asset_edit).SmoothScrollTo(x, y);
                _btnCategory.SetBackgroundColor(Color.LightPink);
            }
            else if (_completeItem.Item.OwnerClientUID == 0)
            {
                condition = false;
                Toast.MakeText(this, "Owner is required.", ToastLength.Short).Show();
                int x = (int)Math.Round(_spnOwnedBy.GetX());
                int y = (int)Math.Round(_spnOwnedBy.GetY());
                FindViewById<ScrollView>(Resource.Id.scr_asset_edit).SmoothScrollTo(x, y);
                _spnOwnedBy.SetBackgroundColor(Color.LightPink);
            }
            else if (!validatePeriodicInspFields())
            {
                condition = false;
            }
            else if (!validatePeriodicCertFields())
            {
                condition = false;
            }
            else if (!string.IsNullOrEmpty(_txtGpsCoordinates.Text.Trim()) && !this.isValidCoordFormat(_txtGpsCoordinates.Text.Trim()))
            {
                condition = false;
                Toast.MakeText(this, "...not quite there yet, Magellan", ToastLength.Short).Show();
                int x = (int)Math.Round(_txtGpsCoordinates.GetX());
                int y = (int)Math.Round(_txtGpsCoordinates.GetY());
                FindViewById<ScrollView>(Resource.Id.scr_asset_edit).SmoothScrollTo(x, y);
                _txtGpsCoordinates.SetBackgroundColor(Color.LightPink);
            }
            else if (_activityMode == ActivityMode.EDIT)
            {
                updateMethod = new ThreadStart(this.UpdateAsset);
            }

            if (condition)
            {
                new Thread(updateMethod).Start();
            }
        }

        /// <summary>
        /// Checks the periodic inspection schedule and puts it on the item
        /// </summary>
        private bool validatePeriodicInspFields()
        {
            int interval = 0;

            _completeItem.Item.PeriodicInspectionRequired = _chbxRequirePeriodicInsp.Checked;
            if (_chbxRequirePeriodicInsp.Checked)
            {
                if (!int.TryParse(_txtInspInterval.Text, out interval) || interval <= 0)
                {
                    Toast.MakeText(this, StringLiterals.AssetEdit.DialogStrings.message_inspIntervalNumeric, ToastLength.Short).Show();
                    _txtInspInterval.SetBackgroundColor(Color.LightPink);
                    return false;
                }
                if (!_completeItem.Item.NextInspectionDate.HasValue)
                {
                    Toast.MakeText(this, StringLiterals.AssetEdit.DialogStrings.message_setNextInspDate, ToastLength.Short).Show();
                    _btnNextInspDate.SetBackgroundColor(Color.LightPink);
                    return false;
                }
                _completeItem.Item.InspectionInterval = interval;
                _completeItem.Item.InspectionIntervalUnitsID = convertUnits(_spnInspIntervalUnits.SelectedItem.ToString().Trim());
            }
            return true;
        }

        /// <summary>
        /// Checks the periodic certification schedule and puts it on the item
        /// </summary>
        private bool validatePeriodicCertFields()
        {
            int interval = 0;

            _completeItem.Item.PeriodicCertRequired = _chbxRequirePeriodicCert.Checked;
            if (_chbxRequirePeriodicCert.Checked)
            {
                if (!int.TryParse(_txtCertInterval.Text, out interval) || interval <= 0)
                {
                    Toast.MakeText(this, StringLiterals.AssetEdit.DialogStrings.message_certIntervalNumeric, ToastLength.Short).Show();
                    _txtCertInterval.SetBackgroundColor(Color.LightPink);
                    return false;
                }
                if (!_completeItem.Item.NextCertDate.HasValue)
                {
                    Toast.MakeText(this, StringLiterals.AssetEdit.DialogStrings.message_setNextCertDate, ToastLength.Short).Show();
                    _btnNextCertDate.SetBackgroundColor(Color.LightPink);
                    return false;
                }
                _completeItem.Item.CertInterval = interval;
                _completeItem.Item.CertIntervalUnitsID = convertUnits(_spnCertIntervalUnits.SelectedItem.ToString().Trim());
            }
            return true;
        }

        /// <summary>
        /// "latitude,longitude" in decimal degrees
        /// </summary>
        private bool isValidCoordFormat(string coordinates)
        {
            string[] parts = coordinates.Split(',');
            double latitude, longitude;

            return parts.Length == 2
                && double.TryParse(parts[0].Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out latitude)
                && double.TryParse(parts[1].Trim(), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out longitude)
                && Math.Abs(latitude) <= 90 && Math.Abs(longitude) <= 180;
        }
        #endregion

        #region long tasks
        /// <summary>
        /// Creates one item per multi-asset entry, or one item when there are no entries. The array
        /// holds one slot per item to create: three entries give slots 0 to 2. The do-while runs at
        /// least once, so an empty entry list still saves a single item at index 0. Each saved item
        /// then gets its attributes, attachments and prefill files, and OnSaveComplete runs at the
        /// end.
        /// </summary>
        async void SaveNewItem()
        {
            showProgressDialog();
            int itemCounter = _multiAssetEntries.Count == 0? 1 : _multiAssetEntries.Count;
            _newItemUIDs = new int[itemCounter];
            itemCounter = 0;
            do
            {
                if (_activityMode == ActivityMode.MULTI)
                {
                    // In MULTI mode the same _completeItem is reused for each entry, so ItemUID is
                    // reset to 0 to make each save a new item. The entry's asset number, serial
                    // and single chip replace the previous entry's values.
                    _completeItem.Item.ItemUID = 0;
                    _completeItem.Item.AssetNumber = _multiAssetEntries[itemCounter].AssetNumber ?? null;
                    _completeItem.Item.SerialNum = _multiAssetEntries[itemCounter].SerialNumber ?? null;

                    var chipID = _multiAssetEntries[itemCounter].ChipID;
                    // "(Auto Generate)" is only display text; it is stored as the "NOCHIPID"
                    // placeholder.
                    if (chipID == "(Auto Generate)")
                    {
                        chipID = "NOCHIPID";
                    }
                    _completeItem.ChipsOnItems = new List<ChipsOnItem> { new ChipsOnItem { ChipID = chipID } };
                }
                _newItemUIDs[itemCounter] = new MyItemManager().SaveNewItem(_completeItem);

                // A returned UID of 0 means the item was not saved, so its attributes, attachments
                // and files are skipped.
                if (_newItemUIDs[itemCounter] != 0)
                {
                    int employeeID = new MyEmployeesManager().GetEmployeeByUsername(IC_Config.LastLoggedUserName).EmployeeID;
                    string readerID = IC_Config.ReaderID;
                    DateTime dataUpdatedDate = DateTime.Now;
                    // The "zzz" format gives the local UTC offset, such as "+02:00". It is taken
                    // once per item together with the timestamp, so all attributes of one item
                    // share the same update time.
                    string dataUpdatedOffset = DateTime.Now.ToString("zzz");

                    if (this.myExtendedItemsAttributes != null)
                    {
                        MyItemAttributesManager ItemAttributeMgr = new MyItemAttributesManager();

                        foreach (ExtendedItemAttribute extendedItem in myExtendedItemsAttributes)
                        {
                            // Each attribute row is linked to the UID that was just created, not
                            // to the template item, and is saved with status "A".
                            ItemAttribute itemAttribute = new ItemAttribute()
                            {
                                ItemsAttributesID = extendedItem.ItemsAttributesID,
                                ItemUID = _newItemUIDs[itemCounter],
                                AttributeID = extendedItem.AttributeID,
                                Data = extendedItem.Data,
                                ImageID = extendedItem.ImageID,
                                Unit = extendedItem.Unit,
                                ReaderID = readerID,
                                EmployeeID = employeeID,
                                SortOrder = extendedItem.SortOrder,
                                DataUpdatedDate = dataUpdatedDate,
                                DataUpdatedOffset = dataUpdatedOffset,
                                Status = "A"
                            };
                            int result = await ItemAttributeMgr.SaveItemAttribute(itemAttribute);
                        }
                    }

                    if (this._attachments != null)
                    {
                        foreach (IC_Attachment attachment in this._attachments[itemCounter])
                        {
                            attachment.AttachToItem(_newItemUIDs[itemCounter]);
                        }
                    }
                    // Only prefill files marked CREATE are saved for a new item; other save
                    // actions are ignored here.
                    if (this._prefillsFiles != null && this._prefillsFiles.Count > 0)
                    {
                        foreach (PrefillItemFile PrefillItemFile in this._prefillsFiles)
                        {
                            if (PrefillItemFile.ItemFileSaveAction == PrefillItemFile.SaveAction.CREATE)
                            {
                                PrefillItemFile.ItemFile.ItemUID = _newItemUIDs[itemCounter];
                                new MyItemFilesManager().SaveItemFile(PrefillItemFile.ItemFile);
                            }
                        }
                    }
                }
            } while (++itemCounter < _multiAssetEntries.Count);
            this.dismissProgressDialog();
            this.OnSaveComplete(this, null);
        }

        /// <summary>
        /// Saves the edited asset through the parent/child agent: it asks whether its parent and children follow a new location, owner or status
        /// </summary>
        async void UpdateAsset()
        {
            PribeVioActivity.AssetUpdateDialog assetUpdateDialog = new PribeVioActivity.AssetUpdateDialog(this);
            assetUpdateDialog.DeletingChild = _completeItem.Item.Status == "D";
            _assetUpdateAgent = new MobileAssetUpdateAgent(_completeItem, assetUpdateDialog, new MobileAssetDataSource(MyDBConnection.database));
            await _assetUpdateAgent.InitilizeAgent();
            _assetUpdateAgent.OnSaveAssetComplete += _assetUpdateAgent_OnSaveAssetComplete;
            _assetUpdateAgent.UpdateAsset(false);
        }

        /// <summary>
        /// Saves the item directly through MyItemManager, where a return of 1 means success. Only
        /// then are the attributes, the slot 0 attachments and the prefill file changes applied to
        /// the existing ItemUID. The result intent is returned whether or not the save succeeded.
        /// </summary>
        async void UpdateItem()
        {
            #region Update Item
            this.showProgressDialog();
            bool resultItemSave = await new MyItemManager().SaveItem(_completeItem) == 1;
            if (resultItemSave)
            {
                int employeeID = new MyEmployeesManager().GetEmployeeByUsername(IC_Config.LastLoggedUserName).EmployeeID;
                string readerID = IC_Config.ReaderID;
                DateTime dataUpdatedDate = DateTime.Now;
                string dataUpdatedOffset = DateTime.Now.ToString("zzz");

                if (this.myExtendedItemsAttributes != null)
                {
                    MyItemAttributesManager ItemAttributeMgr = new MyItemAttributesManager();

                    foreach (ExtendedItemAttribute extendedItem in myExtendedItemsAttributes)
                    {
                        ItemAttribute itemAttribute = new ItemAttribute()
                        {
                            ItemsAttributesID = extendedItem.ItemsAttributesID,
                            ItemUID = this._completeItem.Item.ItemUID,
                            AttributeID = extendedItem.AttributeID,
                            Data = extendedItem.Data,
                            ImageID = extendedItem.ImageID,
                            Unit = extendedItem.Unit,
                            ReaderID = readerID,
                            EmployeeID = employeeID,
                            SortOrder = extendedItem.SortOrder,
                            DataUpdatedDate = dataUpdatedDate,
                            DataUpdatedOffset = dataUpdatedOffset,
                            Status = "A"
                        };
                        int result = await ItemAttributeMgr.SaveItemAttribute(itemAttribute);
                    }
                }

                if (this._attachments != null)
                {
                    foreach (IC_Attachment attachment in this._attachments[0])
                    {
                        attachment.AttachToItem(this._completeItem.Item.ItemUID);
                    }
                }

                if (this._prefillsFiles != null && this._prefillsFiles.Count > 0)
                {
                    foreach (PrefillItemFile PrefillItemFile in this._prefillsFiles)
                    {
                        bool itemFileResult = false;

                        // CREATE files are linked to this item and saved; DELETE files are removed
                        // by their ItemsFilesID. Files with any other action are left alone.
                        switch (PrefillItemFile.ItemFileSaveAction)
                        {
                            case PrefillItemFile.SaveAction.CREATE:
                                PrefillItemFile.ItemFile.ItemUID = this._completeItem.Item.ItemUID;
                                PrefillItemFile.ItemFile.AttributeID = 11;
                                new MyItemFilesManager().SaveItemFile(PrefillItemFile.ItemFile);
                                break;
                            case PrefillItemFile.SaveAction.DELETE:
                                itemFileResult = new MyItemFilesManager().DeleteItemFile(PrefillItemFile.ItemFile.ItemsFilesID) == 1;
                                break;
                        }
                    }
                }
            }
            #endregion
            this.dismissProgressDialog();
            #region pass to AssetView
            // Hands the item UID and description back to the calling screen, and adds IsNewAsset
            // only in CREATE mode. SetResult comes before OnSaveComplete so the result is set
            // before the completion step runs.
            Intent intentEdit = new Intent().PutExtra("uid", _completeItem.Item.ItemUID).PutExtra("Description", _completeItem.Item.Description);
            if (_activityMode == ActivityMode.CREATE)
                intentEdit.PutExtra("IsNewAsset", true);
            SetResult(Result.Ok, intentEdit);
            this.OnSaveComplete(this, null);
            #endregion
        }

        #endregion
    }
}
