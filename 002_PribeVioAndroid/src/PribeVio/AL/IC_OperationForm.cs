/*
 * Connects the shared operation-form workflow to an Android activity: it shows the form's prompts
 * and errors, looks up the signed-in employee, and decides what happens after a save. Once a save
 * succeeds, the last reference numbers are stored and GPS coordinates are copied onto the affected
 * items. Control then either opens the master-form screen or returns Ok to the calling activity.
 * If the asset's status changed and it has parent-child links, related assets are updated with no
 * user interaction first. Finally the saved results are auto-synced when that is enabled and
 * possible, and the activity is closed. Save prompts are asynchronous: a Yes answer sets a
 * Confirmed flag and raises the matching UserResponded event so the base save can resume.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;
using PribeVio.Screens;
using static PribeVio.AL.PribeVioActivity;
using Core.DL;
using Core.BL;
using Core.DL.SQLite;
using Core.SAL;
using PribeVio.AL.DataManagers;
using ParentChild;

namespace PribeVio.AL
{
    /// <summary>
    /// Android implementation of the base OperationForm; every UI call is routed through the
    /// activity passed to the constructor.
    /// </summary>
    public class IC_OperationForm : OperationForm
    {
        private const string TAG = "IC_OperationForm";

        private Android.App.Activity _activity;
        private MyProgressDialog _progressDialog;
        /// <summary>
        /// Item state read before the form is initialized and saved, so its Status can be compared
        /// with the item reloaded after the save; it is set only when exactly one item UID is given
        /// and found.
        /// </summary>
        private Core.BL.Item _originalItem;
        /// <summary>
        /// Attachments queued for removal; they are deleted only when the user answers Yes to one
        /// of the three save confirmations in GetUserConfirmation.
        /// </summary>
        public List<Core.BL.Attachment> _attachmentsToDelete;

        private const string IMAGE_HTML = @"<html><table><tr><td><img src=""{0}"" alt=""{1}""></td></tr></table></html>";

        /// <summary>
        /// Filled in the background by loadAssetDiagrams after construction, so it can still be
        /// null right after the constructor returns, or stay null when the item has no active
        /// diagram.
        /// </summary>
        public Core.BL.File AssetDiagram { get; set; }

        public override void copyOpResultsFile(string originalFilePath, string newFileName)
        {
            IC_Common_Android.copyFile(originalFilePath, newFileName);
        }

        public void setGpsCoordinates(string coordinates)
        {
            base.GpsCoordinates = coordinates;
        }

        /// <summary>
        /// Static, so a single connection is created when the type is first used and every
        /// instance's Database shares it.
        /// </summary>
        private static Core.DL.SQLite.Connection _database_Connection = new Core.DL.SQLite.Connection(Core.BL.IC_SharedFunctions.DatabaseFilePathFull, false);
        /// <summary>
        /// Starts with an empty handler, so Invoke in PromptUser works even when nothing has
        /// subscribed.
        /// </summary>
        public event EventHandler OnFormResultSetToFail = new EventHandler((a, b) => { });
        /// <summary>
        /// Only stores the activity; it does not initialize the form or attach the save handlers
        /// the other constructor sets up.
        /// </summary>
        public IC_OperationForm(Activity activity)
            : base(new Database(_database_Connection))
        {
            _activity = activity;
            
        }

        public IC_OperationForm(Android.App.Activity activity, int[] ItemUIDs, int operationID, string OpResultsGUID, string MasterFormOpResultsGUID, bool ClickAndPass = false)
            : base(new Database(_database_Connection))
        {
            _activity = activity;

            // With zero or several item UIDs, _originalItem stays null, and later that alone sends
            // the save path straight to uploadAndClose.
            if (ItemUIDs != null && ItemUIDs.Length == 1) //count of items should only be one
            {
                CompleteItem ciReal = new MyItemManager().GetItemByItemUID(ItemUIDs.First());
                if (ciReal != null)
                {
                    _originalItem = ciReal.Item;
                }
            }
            
            // Zero means no preselected operation, so the base value is left as it is; the GUIDs
            // below are applied only when non-empty, for the same reason.
            if (operationID != 0)
            {
                SelectedOperationID = operationID;
            }
            if (!string.IsNullOrEmpty(OpResultsGUID))
            {
                base.OpResultsGUID = OpResultsGUID;
            }
            if (!string.IsNullOrEmpty(MasterFormOpResultsGUID))
            {
                base.MasterFormOpResultsGUID = MasterFormOpResultsGUID;
            }

            // Runs after the IDs and GUIDs are assigned, so initialization sees them.
            InitializeOperationForm(ItemUIDs, ClickAndPass);

            // Order matters here: reference numbers and GPS are written first, then navigation or
            // the Ok result, and only then the parent-child or upload step that ends by finishing
            // the activity.
            base.SaveSuccessful += (a, b) =>
            {
                // FirstOrDefault gives null when the form has no task of that type, so the stored
                // value is cleared instead of kept.
                IC_Settings.LastRefNum = (from x in base.OperationFormTasks where x.TaskType == "REFNUM" select x.Data).FirstOrDefault();
                IC_Settings.LastCustRefNum = (from x in base.OperationFormTasks where x.TaskType == "CUSTREFNUM" select x.Data).FirstOrDefault();

                updateItemsGpsCoordinates(AffectedItemFormItemUIDs);

                // A master form opens the master-form screen with the new GUID and, when present,
                // the sub-form operation IDs. Any other form shows a toast and returns Ok to its
                // caller.
                if (IsMasterForm)
                {
                    var intent = new Intent(_activity, typeof(act_masterOpForm));
                    if (SubFormOperationIDs != null)
                        intent.PutExtra("SubFormOpIDs", SubFormOperationIDs);
                    intent.PutExtra("OpResultsGUID", base.NewOpResultsGUID);
                    _activity.StartActivity(intent);
                }
                else
                {
                    Toast.MakeText(_activity, "Operation Saved", ToastLength.Short).Show();
                    
                    _activity.SetResult(Result.Ok);
                }

                Log.d(TAG, "Beginning Parent-Child");

                // Operation -2, several items, or no original item all skip the relationship
                // check. In these cases the results are uploaded or the activity is closed right
                // away.
                if (OperationID == -2 || ItemUIDs.Length != 1 || _originalItem == null) //do not run ParentChild logic on Non-Asset operations
                {
                    uploadAndClose();
                    return;
                }
                MyItemManager mim = new MyItemManager();
                if (mim.IsInParentChildRelationship(ItemUIDs.First()))
                {
                    // The item is read again after the save so its new Status can be compared with
                    // the snapshot. For example, original "I" and new "S" differ and are not "A",
                    // so the parent-child update runs.
                    CompleteItem ci = mim.GetItemByItemUID(ItemUIDs.First());
                    if (ci != null)
                    {
                        var originalStatus = _originalItem.Status;
                        var newStatus = ci.Item.Status;
                        if (newStatus == originalStatus || newStatus == "A")
                        {
                            //don't run parent-child if the status didn't change...or if new status is Available
                            uploadAndClose();
                            return;
                        }
                        else
                        {
                            // The upload is deferred; this path reaches uploadAndClose only when
                            // the user dismisses the dialog shown in agent_OnSaveAssetComplete.
                            processParentChildAsset(ci);
                            return;
                        }
                    }
                }
                // Reached when the item has no parent-child relationship, or when reloading it
                // returned null.
                uploadAndClose();
            };

            base.SaveFailed += (a, b) =>
            {
                PromptUser(Core.BL.OperationForm.PromptUserMessage.SAVE_FAILED);
            };

            // Operation -1 skips the diagram lookup; the call is not awaited, so construction
            // continues while it runs.
            if (ItemUIDs != null && ItemUIDs.Length == 1 && operationID != -1)
            {
                loadAssetDiagrams(ItemUIDs[0]);
            }
        }

        /// <summary>
        /// Async void with no caller awaiting it. The first attachment whose file type is
        /// "ASSETDIAGRAM" and whose status is "A" becomes AssetDiagram; if none matches, the
        /// property stays unchanged.
        /// </summary>
        private async void loadAssetDiagrams(int itemUID)
        {
            var attachments = await IC_Attachment.LoadExistingAttachments(itemUID);
            if (attachments != null && attachments.Count > 0)
            {
                var ad = attachments.Where(x => x.ItemFile != null && x.ItemFile.AttachmentType == "ASSETDIAGRAM" && x.ItemFile.Status ==
                        "A").FirstOrDefault();
                if (ad != null)
                {
                    AssetDiagram = ad.File;
                }
            }
        }

        /// <summary>
        /// The completion handler is attached before InitilizeAgent and UpdateAsset, so the
        /// completion event is not missed. ParentChildNonInterface answers the agent's questions
        /// automatically, so no dialogs appear during the update.
        /// </summary>
        private async void processParentChildAsset(CompleteItem completeItem)
        {
            if (_progressDialog == null)
            {
                // The dialog is created inside the UI-thread callback, so _progressDialog may
                // still be null for a short time after this check.
                _activity.RunOnUiThread(() =>
                    {
                        _progressDialog = new MyProgressDialog(_activity, "Auto-syncing", "Updating online records");
                        _progressDialog.Show();
                    });
            }
            MobileAssetDataSource masdc = new MobileAssetDataSource(MyDBConnection.database);
            MobileAssetUpdateAgent agent = new MobileAssetUpdateAgent(completeItem, new ParentChildNonInterface(), masdc);
            agent.OnSaveAssetComplete +=new AssetUpdateAgent.SaveAssetComplete(agent_OnSaveAssetComplete);
            await agent.InitilizeAgent();
            agent.UpdateAsset(true);
            Log.d(TAG, "Running Parent-Child process");
        }

        /// <summary>
        /// Auto-sync runs only when it is enabled, every affected item-form UID is non-negative,
        /// and saved GUIDs exist. For example, UIDs {12, -3} set stayOffline, so the activity just
        /// closes and the data waits for a manual sync.
        /// </summary>
        private void uploadAndClose()
        {
            //Check if Auto-sync is on --> sync if so
            bool stayOffline = false;
            foreach (int itemFormItemUID in AffectedItemFormItemUIDs)
            {
                if (itemFormItemUID < 0)
                {
                    stayOffline = true;
                }
            }
            if (IC_Settings.AutoSync && !stayOffline && base.SavedOpResultsGUIDs != null)
            {
                if (IC_Common_Android.isConnectedToInternet(_activity, false))
                {
                    // In this branch the activity is not finished here; UploadCompletedOpResult
                    // closes it after a successful upload or a failed item sync.
                    foreach (var guid in base.SavedOpResultsGUIDs)
                    {
                        // Each iteration's lambda captures its own guid, since a C# foreach
                        // variable is scoped per iteration, so each queued upload gets its own
                        // GUID.
                        _activity.RunOnUiThread(() =>
                            {
                                UploadCompletedOpResult(guid);
                            });
                    }
                }
                else
                {
                    // Offline while auto-sync is on: the user is told to sync by hand, and the
                    // activity closes without uploading.
                    _activity.RunOnUiThread(() =>
                        {
                            Toast.MakeText(_activity.Application.ApplicationContext, "Unable to update online records. Please check your connection and perform a manual sync", ToastLength.Short).Show();
                        });
                    if (_progressDialog != null && _progressDialog.IsShowing)
                    {
                        _progressDialog.Dismiss();
                    }
                    _activity.Finish();
                }
            }
            else
            {
                if (_progressDialog != null && _progressDialog.IsShowing)
                {
                    _progressDialog.Dismiss();
                }
                _activity.Finish();
            }
        }

        /// <summary>
        /// Raised by the parent-child agent when it finishes saving. It uploads every affected item
        /// except the original one, which is handled by the later op-result upload. Then it shows a
        /// dialog whose dismissal continues to uploadAndClose.
        /// </summary>
        async void agent_OnSaveAssetComplete(object sender, AssetUpdateAgent.SaveAssetCompleteEventArgs e)
        {
            MobileAssetUpdateAgent agent = (MobileAssetUpdateAgent)sender;

            Log.d(TAG, "in agent_OnSaveAssetComplete");
            Log.d(TAG, "AffectedItemUIDs populated: " + ((agent.AffectedItemUIDList != null).ToString()));
            Log.d(TAG, "Main ItemUID: " + _originalItem.ItemUID);
            
            if (agent.AffectedItemUIDList != null && IC_Settings.AutoSync)
            {
                MyUploadAgent uploader = new MyUploadAgent(_activity);
                MyUploadAgent.MyUploadParameters param = new MyUploadAgent.MyUploadParameters();
                // Uploads run one at a time and reuse the same parameter object; only PrimaryKey
                // changes between items.
                foreach (int itemUid in agent.AffectedItemUIDList)
                {
                    if (itemUid != _originalItem.ItemUID)
                    {
                        param.PrimaryKey = itemUid.ToString();
                        Log.d(TAG, "Uploading " + itemUid);
                        try
                        {
                            await uploader.UploadData(param);
                        }
                        catch (Exception ex)
                        {
                            _activity.RunOnUiThread(() =>
                            {
                                IC_Common_Android.NotifyUserOfException(ex, _activity, "Check Sync ErrorLog: ");
                            });
                            // Returning here skips the dialog, so uploadAndClose is not reached
                            // from this path after an upload error.
                            return;
                        }
                    }
                }
            }
            // Dismissing this notice is what triggers uploadAndClose through dialog_DismissEvent.
            _activity.RunOnUiThread(() =>
            {
                MyPribeVioDialog dialog = new MyPribeVioDialog(_activity, "Attention!", "This operation has changed the status of the asset and its children", true);
                dialog.DismissEvent += new EventHandler(dialog_DismissEvent);
                _activity.RunOnUiThread(() =>
                {
                    dialog.Show();
                });
                Log.d(TAG, "Showing MyPribeVioDialog");
            });
        }

        void dialog_DismissEvent(object sender, EventArgs e)
        {
            uploadAndClose();
        }

        /// <summary>
        /// Does nothing when no coordinates were captured. Otherwise each item is reloaded, given
        /// the form's coordinates, and saved.
        /// </summary>
        private async void updateItemsGpsCoordinates(int[] itemUIDs)
        {
            if (!string.IsNullOrEmpty(GpsCoordinates))
            {
                MyItemManager im = new MyItemManager();
                try
                {
                    int[] itemsToUpdate = new int[itemUIDs.Length];
                    //duplicate array -- UIDs may become negated, which carries a different meaning 
                    //than what the OpResult table tells us. --> Scenario: Add an item in the Normal flow then check out a form whose 
                    //asset is the same asset you just added.  The OpResults table's "AffectedItemFormItemUIDs" field will be negated,
                    //but the "AffectedItemUIDs" field will be positive.
                    itemUIDs.CopyTo(itemsToUpdate, 0);
                    foreach (int itemUID in itemsToUpdate)
                    {
                        // If a UID has no item, ci is null and the NullReferenceException below
                        // ends the loop, so later items in the array keep their old coordinates.
                        CompleteItem ci = im.GetItemByItemUID(itemUID);
                        ci.Item.GpsCoordinates = GpsCoordinates;
                        im.SaveItem(ci);
                    }
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        /// <summary>
        /// Called on the UI thread from uploadAndClose. Step one auto-syncs the item tied to the op
        /// result; step two uploads the op-result data itself. Only a successful upload, or a
        /// failed item sync, closes the activity.
        /// </summary>
        private async void UploadCompletedOpResult(string OpResultsGUID)
        {
            const string SUCCESS = "Your completed form uploaded successfully.";
            const string FAIL = "Your completed form could not be uploaded.";
            string uploadResult = FAIL;
            // The progress dialog is shared with processParentChildAsset, so an existing one is
            // reused and shown again only if it is hidden.
            if (_progressDialog == null)
            {
                _progressDialog = new MyProgressDialog(_activity, "Auto-syncing", "Updating online records");
            }
            if (!_progressDialog.IsShowing)
            {
                _progressDialog.Show();
            }
            try
            {
                PribeVio.AL.DataManagers.MyOpResultManager opman = new PribeVio.AL.DataManagers.MyOpResultManager();
                // A null result skips the item sync but still uploads the op-result data below.
                var or = opman.GetOpResultByOpResultsGUID(OpResultsGUID);
                //when no OpResult is found there are no item records to update --> OpResult is for MasterForm/SubForm relationship for either inspections or certifications
                if (or != null)
                {
                    int itemUID = or.ItemUID;

                    MyUploadAgent uploader = new MyUploadAgent(_activity);
                    // AutoSyncItem is used as the upload method for this single item, which is
                    // keyed by the op result's ItemUID.
                    uploader.UploadDataMethod = uploader.AutoSyncItem;
                    MyUploadAgent.MyUploadParameters param = new MyUploadAgent.MyUploadParameters()
                    {
                        PrimaryKey = itemUID.ToString(),
                    };
                    
                    try
                    {
                        await uploader.UploadData(param);
                    }
                    catch (Exception ex)
                    {
                        _activity.RunOnUiThread(() =>
                        {
                            IC_Common_Android.NotifyUserOfException(ex, _activity, "Check Sync ErrorLog: ");
                        });
                        _progressDialog.Dismiss();
                        FinishActivity(null, null);
                        return;
                    }
                }

                // The web token comes from the application's Authenticator; the cast assumes the
                // activity's Application is a PribeVioApplication.
                PribeVio.AL.DataManagers.MyOpResultsWebManager webManager = new PribeVio.AL.DataManagers.MyOpResultsWebManager(((_activity.Application as AppExtension.PribeVioApplication).Authenticator.MyWebServiceToken));
                bool success = await webManager.UploadOpResultDataByOpResultsGUID(IC_Config.LastLoggedClientUID, OpResultsGUID, IC_Common_Android.MySyncManager.UploadFileToWebServer);
                // When the upload returns false, nothing more happens: the progress dialog stays
                // showing and the activity stays open.
                if (success)
                {
                    uploadResult = SUCCESS;
                    
                    Toast.MakeText(_activity, uploadResult, ToastLength.Short).Show();

                    FinishActivity(null, null);
                }
            }
            catch (Exception ex)
            {
                IC_OperationForm act = this;
                // Any error raised while posting the notification is swallowed so this handler
                // cannot throw further.
                try
                {
                    _activity.RunOnUiThread(() =>
                    {
                        IC_Common_Android.NotifyUserOfException(ex, act._activity);
                    });
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Uses an event-handler signature but is called directly with null arguments.
        /// </summary>
        private void FinishActivity(object sender, EventArgs e)
        {
            _activity.Finish();
        }

        /// <summary>
        /// Set by PromptUserToChooseAnOperation. ChooseOperation indexes into it, so an index-based
        /// choice needs that prompt to have run first.
        /// </summary>
        private OperationFormItem[] _opsToSelect;

        /// <summary>
        /// With isIndex true, selection is a position in the description list shown to the user.
        /// For example, items for operations 7 and 9 with selection 1 give 9. With isIndex false,
        /// selection is used directly as the operation ID. Either way, the base form is then told
        /// to continue.
        /// </summary>
        public void ChooseOperation(int selection, bool isIndex = true)
        {
            if (isIndex)
            {
                SelectedOperationID = _opsToSelect[selection].OperationID;
            }
            else
            {
                SelectedOperationID = selection;
            }
            UserResponded_OperationsChosen.Invoke(null, null);
        }

        public override void PromptUserToChooseAnOperation(OperationForm.OperationFormItem[] OperationFormItems)
        {
            _opsToSelect = OperationFormItems;

            // Descriptions are sent in the same order as _opsToSelect, so the index the selection
            // screen returns maps straight back to an operation.
            var ops = OperationFormItems.Select(x => x.ShortDescription).ToArray();
            var intent = new Intent(_activity, typeof(act_select_operation));
            intent.PutExtra("OperationDescriptionList", ops);
            // The choice comes back to the activity's OnActivityResult with request code 4.
            _activity.StartActivityForResult(intent, 4);
        }

        /// <summary>
        /// Confirmation cases open a Yes/No dialog; error cases show a one-button alert. The
        /// confirmation texts are matched word for word in GetUserConfirmation, so a text changed
        /// here must be changed identically there.
        /// </summary>
        public override void PromptUser(OperationForm.PromptUserMessage warning)
        {
            switch (warning)
            {
                case PromptUserMessage.CERT_FAIL:
                {
                    GetUserConfirmation("Warning", "Warning: You are FAILing this item's Certification.  To save this FAILed Certification anyway click Yes. Save anyway?");
                    break;
                }
                case PromptUserMessage.INSP_FAIL:
                {
                    GetUserConfirmation("Warning", "Warning: You are FAILing this item's Inspection.  To save this FAILed Inspection anyway click Yes. Save anyway?");
                    break;
                }
                case (PromptUserMessage.CERT_PASS_WITH_FAILS): 
                {
                    GetUserConfirmation("Warning", "WARNING: You have FAILed tasks but you are PASSing this Certification. To save this Certification as PASS even though you have FAILed tasks, click Yes.  Save anyway?");
                    break;
                }
                case (PromptUserMessage.INSP_PASS_WITH_FAILS): 
                {
                    GetUserConfirmation("Warning", "WARNING: You have FAILed tasks but you are PASSing this Inspection. To save this Inspection as PASS even though you have FAILed tasks, click Yes.  Save anyway?");
                    break;
                }
                case (PromptUserMessage.UNTOUCHED): 
                {
                    GetUserConfirmation("Warning", "You have tasks in this operation that you have imported from a previous operation and have not modified or touched.  To accept responsibility for the answers to these tasks and continue saving click Yes, otherwise click No.");
                    break;
                }
                case (PromptUserMessage.SAVE_AND_CLOSE):
                {
                    GetUserConfirmation("Warning", "You are about to Save and Close this Operation.");
                    break;
                }
                case (PromptUserMessage.SAVE_AND_CLOSE_MULTI):
                {
                    GetUserConfirmation("Warning", "You are about to Save this Operation for multiple items.");
                    break;
                }
                case (PromptUserMessage.Save_AND_CLOSE_MASTER):
                {
                    GetUserConfirmation("Warning", "This Master Form will now be created with a new series of Sub Forms.");
                    break;
                }
                case (PromptUserMessage.TASKNOTES_EMPTY):
                {
                    IC_Common_Android.ShowAlert(_activity, "Error!", "A required Notes field has been left blank. Please fill in all Notes fields.");
                    break;
                }
                case PromptUserMessage.FORCE_SCRAP_REPAIR_FAIL:
                {
                    IC_Common_Android.ShowAlert(_activity, "Error!", "This Operation has been failed. Inspection Instruction must be SCRAP or REPAIR.");
                    break;
                }
                case (PromptUserMessage.ITEMS_CRITICAL_ERROR):
                {
                    IC_Common_Android.ShowAlert(_activity, "Error!", "Unable to perform Operation on selected Assets.");
                    break;
                }
                case (PromptUserMessage.ATTRIBUTE_MANDATORY):
                {
                    // Lists every task flagged as mandatory, not only the blank ones, joined with
                    // commas and no spaces, for example "Make,Model".
                    string[] mandatoryFields = (from x in OperationFormTasks where x.MandatoryAttribute == true select x.Description).ToArray();
                    IC_Common_Android.ShowAlert(_activity, "Error!", "The following Attributes are mandatory and can not be blank:" + (string.Join(",", mandatoryFields)));
                    break;
                }
                case (PromptUserMessage.INCOMPLETE):
                {
                    IC_Common_Android.ShowAlert(_activity, "Error!", "Error: All tasks in the Operation on the Form must be answered before saving.");
                    break;
                }
                case(PromptUserMessage.RENTAL_MISSING_CUST_LOC):
                {
                    IC_Common_Android.ShowAlert(_activity, "Error!", "Error: For a Rental Operation, you must set a Customer and Location.");
                    break;
                }
                case (PromptUserMessage.CERT_FORCE_FAIL):
                {
                    // Subscribers hear about the forced fail before the alert appears; the same is
                    // done for inspections below.
                    OnFormResultSetToFail.Invoke(null, null);
                    IC_Common_Android.ShowAlert(_activity, "Error!", "You have FAILED at least one task - Certification must be saved as 'FAIL' with the Instruction as 'SCRAP'");
                    break;
                }
                case (PromptUserMessage.INSP_FORCE_FAIL):
                {
                    OnFormResultSetToFail.Invoke(null, null);
                    IC_Common_Android.ShowAlert(_activity, "Error!", "You have FAILED at least one task - Inspection must be saved as 'FAIL' with the Instruction as 'SCRAP'");
                    break;
                }
                case PromptUserMessage.COMPLETE_WO_OPEN:
                {
                    IC_Common_Android.ShowAlert(_activity, "Error!", "You cannot leave a complete Work Order OPEN.");
                    break;
                }
                case PromptUserMessage.SAVE_FAILED:
                {
                    IC_Common_Android.ShowAlert(_activity, "Error!", "Unable to save Operation");
                    break;
                }
                case PromptUserMessage.SAVE_SUCCESSFUL:
                {
                    IC_Common_Android.ShowAlert(_activity, "Success!", "Operation Saved");
                    break;
                }
                case PromptUserMessage.REQUIRE_COMMENTS:
                {
                    IC_Common_Android.ShowAlert(_activity, "Error!", "Error: The Comments field cannot be Empty.");
                    break;
                }
                // Message values not listed here are ignored silently.
                default: break;
            }
        }

        /// <summary>
        /// Loaded lazily: any value zero or below triggers a lookup of the last logged-in user
        /// name, and the result is cached. Setting zero or a negative value makes the next read
        /// look it up again.
        /// </summary>
        public override int LoggedInEmployeeID
        {
            get
            {
                if (_employeeID <= 0)
                {
                    MyEmployeesManager emMan = new MyEmployeesManager();
                    Employee emp = emMan.GetEmployeeByUsername(IC_Config.LastLoggedUserName);
                    _employeeID = emp.EmployeeID;
                }
                return _employeeID;
            }
            set
            {
                _employeeID = value;
            }
        }

        /// <summary>
        /// Same lazy lookup as LoggedInEmployeeID, but with its own cache, so the two can be set to
        /// different employees.
        /// </summary>
        public override int EnteredBy_EmployeeID
        {
            get
            {
                if (_enteredByEmployeeID <= 0)
                {
                    MyEmployeesManager emMan = new MyEmployeesManager();
                    Employee emp = emMan.GetEmployeeByUsername(IC_Config.LastLoggedUserName);
                    _enteredByEmployeeID = emp.EmployeeID;
                }
                return _enteredByEmployeeID;
            }
            set
            {
                _enteredByEmployeeID = value;
            }
        }

        private int _employeeID;
        private int _enteredByEmployeeID;

        private bool _generateWorkOrder;
        /// <summary>
        /// Plain backing field with no extra logic; it is false until something sets it.
        /// </summary>
        public override bool GenerateWorkOrderOnSave
        {
            get
            {
                bool toReturn = _generateWorkOrder;

                return toReturn;
            }
            set
            {
                _generateWorkOrder = value;
            }
        }

        /// <summary>
        /// Builds the dialog on the UI thread. Yes dispatches on the exact message text: it sets
        /// the matching Confirmed flag and raises the matching UserResponded event so the paused
        /// base save resumes. No only closes the dialog, so no response is sent and the save does
        /// not continue.
        /// </summary>
        private void GetUserConfirmation(string title, string msg)
        {
            _activity.RunOnUiThread(() =>
            {
                Dialog dialog = new Dialog(_activity);
                dialog.SetContentView(Resource.Layout.custom_dialog);
                dialog.SetTitle(title);
                TextView tv = dialog.FindViewById<TextView>(Resource.Id.content);
                tv.Text = msg;
                Button yes = dialog.FindViewById<Button>(Resource.Id.yes_button);
                Button no = dialog.FindViewById<Button>(Resource.Id.no_button);
                yes.Click += new EventHandler((senderY, eY) =>
                {
                    // Each case must match the text passed from PromptUser character for
                    // character; any other text falls to default and just closes the dialog.
                    switch (msg)
                    {
                        case "Warning: You are FAILing this item's Certification.  To save this FAILed Certification anyway click Yes. Save anyway?":
                            {
                                ConfirmedCertFail = true;
                                UserResponded_CertFail.Invoke(null, null); //resume SaveForm                            
                                break;
                            }
                        case "Warning: You are FAILing this item's Inspection.  To save this FAILed Inspection anyway click Yes. Save anyway?":
                            {
                                ConfirmedInspFail = true;
                                UserResponded_InspFail.Invoke(null, null); //resume SaveForm
                                break;
                            }
                        case "WARNING: You have FAILed tasks but you are PASSing this Certification. To save this Certification as PASS even though you have FAILed tasks, click Yes.  Save anyway?":
                            {
                                ConfirmedCertPassWithFails = true;
                                UserResponded_CertPassWithFails.Invoke(null, null); //resume SaveForm                            
                                break;
                            }
                        case "WARNING: You have FAILed tasks but you are PASSing this Inspection. To save this Inspection as PASS even though you have FAILed tasks, click Yes.  Save anyway?":
                            {
                                ConfirmedInspPassWithFails = true;
                                UserResponded_InspPassWithFails.Invoke(null, null); //resume SaveForm
                                break;
                            }
                        case "You have tasks in this operation that you have imported from a previous operation and have not modified or touched.  To accept responsibility for the answers to these tasks and continue saving click Yes, otherwise click No.":
                            {
                                ConfirmedUntouched = true;
                                UserResponded_Untouched.Invoke(null, null);
                                break;
                            }
                        // All three save confirmations share one path: queued attachment deletions
                        // are applied first, and then the save is confirmed.
                        case "You are about to Save and Close this Operation.":
                        case "You are about to Save this Operation for multiple items.":
                        case "This Master Form will now be created with a new series of Sub Forms.":
                            {
                                if (_attachmentsToDelete != null && _attachmentsToDelete.Count > 0)
                                {
                                    foreach (var att in _attachmentsToDelete)
                                    {
                                        // Only attachments with a non-empty FileGUID are deleted,
                                        // but any task still pointing at the same FileGUID gets a
                                        // fresh empty Attachment, so the save does not write the
                                        // removed file back.
                                        if (!string.IsNullOrEmpty(att.File.FileGUID))
                                        {
                                            att.Delete();
                                        }
                                        var opt = OperationFormTasks.Where(x => x.Attachment != null && x.Attachment.File.FileGUID == att.File.FileGUID).FirstOrDefault();
                                        if (opt != null)
                                        {
                                            opt.Attachment = new Core.BL.Attachment(MyDBConnection.database);
                                        }
                                    }
                                }
                                SaveConfirmed = true;
                                UserResponded_Save.Invoke(null, null);
                                break;
                            }
                        default: break;
                    }
                    // The dialog is closed and disposed after every Yes, including texts that
                    // matched no case.
                    dialog.Dismiss();
                    dialog.Dispose();
                });
                no.Click += new EventHandler((senderN, eN) =>
                {
                    dialog.Dismiss();
                    dialog.Dispose();
                });
                dialog.Show();
            });
        }

        class ParentChildNonInterface : ParentChild.IAssetInterface
        {
            public event ParentChild.AssetUpdateAgent.UserResponded OnResponseReceived;
            AssetUpdateAgent.AssetInterfaceType _type;
            public void SetDisclaimerText(string disclaimer) {}
            /// <summary>
            /// Stored so Show knows which fixed reply to give.
            /// </summary>
            public void SetInterfaceType(ParentChild.AssetUpdateAgent.AssetInterfaceType type) 
            {
                _type = type;
            }

            public void SetMessage(string msg) {}

            public void SetTitle(string title) {}
            /// <summary>
            /// Runs synchronously: remove-only for child options, update-all for relationship
            /// prompts, cancel for choosing a new child, continue for forced disassociation, and No
            /// for yes/no prompts. A type not listed leaves Response at its default value.
            /// </summary>
            public void Show()
            {
                ParentChild.AssetUpdateAgent.ResponseReceivedEventArgs ai = new ParentChild.AssetUpdateAgent.ResponseReceivedEventArgs();
                switch (_type)
                {
                    case AssetUpdateAgent.AssetInterfaceType.REMOVE_CHILD_OPTIONS:
                        ai.Response = ParentChild.AssetUpdateAgent.UserResponse.REMOVE_ONLY;
                        break;
                    case AssetUpdateAgent.AssetInterfaceType.UPDATE_RELATIONSHIP_PROMPT:
                        ai.Response = ParentChild.AssetUpdateAgent.UserResponse.UPDATE_ALL;
                        break;
                    case AssetUpdateAgent.AssetInterfaceType.CHOOSE_NEW_CHILD:
                        ai.Response = ParentChild.AssetUpdateAgent.UserResponse.CANCEL;
                        break;
                    case AssetUpdateAgent.AssetInterfaceType.FORCE_DISASSOCIATE:
                        ai.Response = ParentChild.AssetUpdateAgent.UserResponse.CONTINUE_FORCE_DISASSOCIATE;
                        break;
                    case AssetUpdateAgent.AssetInterfaceType.YES_NO:
                        ai.Response = ParentChild.AssetUpdateAgent.UserResponse.NO;
                        break;
                }
                OnResponseReceived(this, ai);
            }
        }
    }
}
