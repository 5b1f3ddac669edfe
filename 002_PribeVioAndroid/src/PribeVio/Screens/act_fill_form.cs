/*
 * Shows an operation form for one or more items as a vertical list of input rows, one row per
 * task, and saves what is entered. OnCreate reads the item UIDs and operation from the intent,
 * GetNewOperationForm builds the IC_OperationForm off the UI thread, and once the form reports it
 * is initialized, OnInitialize and LoadForm inflate a row for each task type. Each row's change
 * handler writes task.Data and sets Dirty. The shared fields _opTask_currentlySelectedForEdit and
 * _viewSelectedForEdit tie a tapped row to the notes, camera, signature and date dialogs that edit
 * it. _loadingPreviousValues lets LoadHistoricalFormData fill rows from an earlier result without
 * the handlers treating that as user input.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Core.BL;
using PribeVio.AL;
using PribeVio.AL.DataManagers;
using System.Threading.Tasks;
using System.Threading;
using Android.Graphics;
using Newtonsoft.Json;
using Android.Support.V4.App;
using Android.Text;
using Android.Net;
using AppExtension;
using Android.Provider;
using Core.BL.Authentication;
using File = Core.BL.File;

namespace PribeVio.Screens
{
    /// <summary>
    /// Orientation and screen-size changes are declared as handled by the activity itself, so
    /// rotating the device does not recreate it and the rows built by LoadForm stay in place.
    /// </summary>
    [Activity(Label = "Fill Form", ConfigurationChanges = Android.Content.PM.ConfigChanges.Orientation | Android.Content.PM.ConfigChanges.ScreenSize)]
    public class act_fill_form : LocationActivity, ActivityCompat.IOnRequestPermissionsResultCallback
    {
        /// <summary>
        /// Lowest employee role this screen declares for access; anyone below Repair_Technician is
        /// expected to be kept out by the base activity's checks.
        /// </summary>
        protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
        {
            get { return EmployeeRoles.Roles.Repair_Technician; }
        }

        /// <summary>
        /// Fixed screen name returned to the base activity.
        /// </summary>
        protected override string ActivityName
        {
            get { return "Fill_Form"; }
        }
        /// <summary>
        /// Files whose op-result record has a positive TaskID, filled by setFormAttachments; these
        /// belong to individual tasks rather than to the form as a whole.
        /// </summary>
        List<File> _taskAttachments = new List<File>();
        /// <summary>
        /// Form-level files (TaskID zero, negative or null). The paperclip badge count and the list
        /// sent to the attachments screen both come from this list.
        /// </summary>
        List<File> _formAttachments = new List<File>();

        #region STRING ARRAY LISTS
        /// <summary>
        /// Each choice list that starts with BLANK makes the spinner open on an empty selection. A
        /// task then records a value only once the user picks one.
        /// </summary>
        string[] _yes_no_values = new string[3] { BLANK, "YES", "NO" };
        string[] _yes_no_na_values = new string[4] { BLANK, "YES", "NO", "N/A" };
        string[] _pass_fail_values = new string[3] { BLANK, "PASS", "FAIL" };
        string[] _pass_fail_na_values = new string[4] { BLANK, "PASS", "FAIL", "N/A" };
        string[] _pass_fail_na_dni_values = new string[5] { BLANK, "PASS", "FAIL", "N/A", "DNI" };
        string[] _p_pr_pm_f_fc_na_dni_values = new string[8] { BLANK, "PASS", "PASS(REPAIRED)", "PASS(MONITOR)", "FAIL", "FAIL(CRITICAL)", "N/A", "DNI" };
        string[] _result_values = new string[3] { BLANK, "PASS", "FAIL" };
        string[] _condition_values = new string[5] { BLANK, "VERY GOOD", "GOOD", "FAIR", "POOR" };
        /// <summary>
        /// This list has no blank entry, so an INSPINSTRUCTION spinner opens on "N/A". For
        /// OperationID -1, LoadForm appends "NOTFOUND" to it.
        /// </summary>
        string[] _inspection_instruction_values = new string[3] { "N/A", "SCRAP", "REPAIR" };
        /// <summary>
        /// Used by GENERATEWORKORDER rows; LoadForm preselects index 1, which is "FALSE", when
        /// there is no stored value.
        /// </summary>
        string[] _generate_alert_values = new string[3] { BLANK, "FALSE", "TRUE" };
        string[] _wo_completed_values = new string[3] { BLANK, "COMPLETE", "INCOMPLETE" };
        string[] _wo_closed_values = new string[3] { BLANK, "CLOSED", "OPEN" };
        string[] _rental_type_values = new string[3] { BLANK, "RENTOUT", "RETURN" };

        #endregion
        /// <summary>
        /// Both events start with an empty handler, so raising them never meets a null delegate.
        /// LoadForm attaches spinner handlers to them to force-fail or re-enable linked rows.
        /// </summary>
        private event EventHandler OnTaskFailed = (a, b) => { };
        private event EventHandler OnNonFailValueSet = (a, b) => { };

        public const string Name = "PribeVio.Screens.act_fill_form";

        private const string TAG = "act_fill_form";
        private const string NO_CAMERA_APP = "Unable to find default app set for taking pictures";
        private const int SPINNER_LAYOUT = 0x1090008;
        private const int SPINNER_DROPDOWN_LAYOUT = 0x1090009;
        /// <summary>
        /// The empty string used as the first, unselected entry of the choice lists.
        /// </summary>
        private const string BLANK = "";
        private const string TRUE = "TRUE";
        private const string FALSE = "FALSE";
        /// <summary>
        /// Item UIDs taken from the intent. Exactly one UID enables the asset-number title, "Load
        /// Last Insp Values" and the scrap path on save.
        /// </summary>
        private int[] _itemUIDs;
        private List<Item> _items;
        private string _title;

        Button _btn_save;
        Button _btn_cancel;
        Button _set_date_button;
        DateTime _set_date;
        EditText _masterFormAlias;
        IC_OperationForm _operationForm;
        bool formIsSet;
        int _selectedOperationID;
        /// <summary>
        /// GUID of an existing op result. When it is present, the screen is in edit mode and stored
        /// task values are shown in the rows.
        /// </summary>
        string _opResultsGUID;
        /// <summary>
        /// True when an existing result is being edited. Rows then show stored data, EnteredDate is
        /// kept on save, and the performed-by spinner selects the stored employee.
        /// </summary>
        bool _editMode;
        /// <summary>
        /// GUID of the master form's result when this form is opened as a sub-form. OnInitialize
        /// reads the master's reference numbers through it.
        /// </summary>
        string _masterFormOpResultsGUID;
        string _masterRefNum;
        string _masterCustRefNum;
        /// <summary>
        /// The "Completed Date" row. The date handler resets its button text when the user clears
        /// the date.
        /// </summary>
        private View _viewCompletedDate;
        /// <summary>
        /// Set once LoadForm finishes, so later calls to LoadForm (from OnInitialize or a chooser
        /// result) do not add a second set of rows.
        /// </summary>
        bool _formLoaded;
        IC_DateTimePicker _dateTimePicker;
        List<Employee> _performedByEmpList;
        string _loggedInEmpName;
        EditText _formComments;
        /// <summary>
        /// Set when save starts the scrap agent, so the save made again after the scrap completes
        /// still counts as the cascading case.
        /// </summary>
        bool _runAsCascadingScrap;
        /// <summary>
        /// While true, row change handlers skip writing task.Data, clearing the yellow background
        /// and setting Dirty, so values filled in from history are not treated as user edits.
        /// </summary>
        bool _loadingPreviousValues;
        /// <summary>
        /// Copies of signature images made in the public pictures folder while rows are built;
        /// Finish deletes them.
        /// </summary>
        List<string> _tempFilePathList;

        private IMenuItem _mnuViewDiagram, _mnuFormAttachments;

        /// <summary>
        /// Predefined comments offered by the COMMENTS row's drop-down button; loaded in
        /// GetNewOperationForm.
        /// </summary>
        List<Comment> _dropDownComments;

        /// <summary>
        /// Details of the last matching result, filled by LoadHistoricalFormData and read by
        /// DATETIME rows built while loading.
        /// </summary>
        List<OpResultDetail> _previousOpResults;

        /// <summary>
        /// Row view for each task, keyed by OperationFormTask.ID (not TaskID). Only rows actually
        /// added to the layout are registered. Pass All and the history load find their spinners
        /// through it.
        /// </summary>
        Dictionary<int, View> _taskViewMap;

        IC_Common_Android.GeneralProgressDialog _loadingProgressDialog;

        /// <summary>
        /// Task attachments the user removed through the picture or signature dialogs; handed to
        /// the form on save.
        /// </summary>
        List<Attachment> _attachmentsToDelete;

        /// <summary>
        /// Holder for the form recovered from LastNonConfigurationInstance in OnCreate.
        /// </summary>
        private OperationFormWrapper _savedInstance;

        LinearLayout _linearLayout;
        EditText _set_elongation_edText;
        /// <summary>
        /// Task row currently being edited by a dialog. A null value tells the date picker handler
        /// that the Completed Date row is being edited instead.
        /// </summary>
        OperationFormTask _opTask_currentlySelectedForEdit;
        /// <summary>
        /// Row view matching _opTask_currentlySelectedForEdit; its img_comments2 icon is shown or
        /// hidden as notes and pictures change.
        /// </summary>
        View _viewSelectedForEdit;

        /// <summary>
        /// Java-side wrapper so the form and the selected task can be passed through
        /// LastNonConfigurationInstance, which needs a Java object.
        /// </summary>
        private class OperationFormWrapper : Java.Lang.Object
        {
            public IC_OperationForm SavedOperationForm { get; set; }

            public OperationFormTask OperationFormTask { get; set; }
        }

        /// <summary>
        /// Compares attachment entries by Guid only, so an entry rebuilt from a File matches the
        /// one returned by the attachments screen.
        /// </summary>
        private class FileComparer : IEqualityComparer<act_form_attachments.FileData>
        {

            /// <summary>
            /// Two references to the same object are equal at once; otherwise only the Guid values
            /// are compared.
            /// </summary>
            public bool Equals(act_form_attachments.FileData x, act_form_attachments.FileData y)
            {

                //Check whether the compared objects reference the same data.
                if (Object.ReferenceEquals(x, y)) return true;

                return x.Guid == y.Guid;
            }

            /// <summary>
            /// Hash code comes from Guid to stay consistent with Equals; a null entry hashes to 0.
            /// </summary>
            public int GetHashCode(act_form_attachments.FileData obj)
            {
                //Check whether the object is null
                if (Object.ReferenceEquals(obj, null)) return 0;

                return obj.Guid.GetHashCode();
            }
        }

        /// <summary>
        /// Loads every attachment stored for the current op result and splits it into task and form
        /// lists by TaskID. Nothing is loaded for a new result with no GUID, so the badge then
        /// shows no count.
        /// </summary>
        public async void setFormAttachments()
        {
            List<Attachment> opFileList = new List<Attachment>();

            if (!string.IsNullOrEmpty(_opResultsGUID))
                opFileList.AddRange(await IC_Attachment.LoadExistingAttachments(_opResultsGUID));

            if (opFileList != null)
            {
                // TaskID is nullable. A null TaskID fails "> 0", so such files go to the form list
                // below.
                _taskAttachments.AddRange(opFileList.Where(x =>
                    {
                        return (x.OpResultFile.TaskID > 0) ? true : false;
                    }).Select(x =>
                        {
                            return x.File;
                        }));

                // The explicit null check is needed because a null TaskID also fails "<= 0".
                // Example: TaskID 5 goes to the task list; TaskID 0 or null goes to the form list.
                _formAttachments.AddRange(opFileList.Where(x =>
                    {
                        return ((x.OpResultFile.TaskID <= 0) || (x.OpResultFile.TaskID == null)) ? true : false;
                    }).Select(x =>
                        {
                            return x.File;
                        }));
            }

            // Refresh the paperclip badge so it shows the new form attachment count.
            updateFormAttachmentAlert();
        }

        /// <summary>
        /// Builds a new paperclip action view each time, because the badge text is set only when
        /// the view is created. This relies on OnCreateOptionsMenu having already stored
        /// _mnuFormAttachments.
        /// </summary>
        private void updateFormAttachmentAlert()
        {
            AlertBubbleImageView alert = new AlertBubbleImageView(this);
            alert.SetImageDrawable(this.Resources.GetDrawable(Resource.Drawable.paperclip_256));
            // No badge text when the count is zero; otherwise the count, e.g. "3" for three form
            // attachments.
            alert.AlertBubbleText = (_formAttachments.Count > 0) ? _formAttachments.Count.ToString() : null;

            // The custom action view replaces the menu item's own click handling, so a tap is
            // routed back through OnOptionsItemSelected to open the attachments screen.
            alert.Click += (sender, e) =>
                {
                    OnOptionsItemSelected(_mnuFormAttachments);
                };

            _mnuFormAttachments.SetActionView(alert);
        }

        /// <summary>
        /// Removes the temporary signature copies before the screen closes; a file that cannot be
        /// deleted is ignored so closing still goes ahead.
        /// </summary>
        public override void Finish()
        {
            if (_tempFilePathList != null && _tempFilePathList.Count > 0)
            {
                foreach (string path in _tempFilePathList)
                {
                    try { System.IO.File.Delete(path); }
                    catch (System.Exception) { }
                }
            }

            base.Finish();
        }

        /// <summary>
        /// Applies the list returned by the attachments screen (request 16) as JSON: entries
        /// missing from it are removed, and new entries with status "A" are added. An empty payload
        /// leaves both lists unchanged.
        /// </summary>
        private async void handleReturnFromFormAttachments(string filesData)
        {
            if (!string.IsNullOrEmpty(filesData))
            {
                // The returned list is the full set the user kept, not only the changes.
                var filesList = JsonConvert.DeserializeObject<List<act_form_attachments.FileData>>(filesData);
                // Form attachments whose FileGUID is absent from the returned list were deleted on
                // the attachments screen. Example: current GUIDs {a, b} and returned {a} gives b
                // to delete.
                var filesToDelete = _formAttachments.Where(x =>
                    {
                        return !filesList.Contains(new act_form_attachments.FileData { Guid = x.FileGUID }, new FileComparer());
                    }).ToList();

                if (filesToDelete != null && filesToDelete.Count > 0)
                {
                    List<Attachment> opFileList = new List<Attachment>();

                    // Existing stored attachments are reloaded so a removed file can be matched to
                    // its stored Attachment record.
                    if (!string.IsNullOrEmpty(_opResultsGUID))
                        opFileList.AddRange(await IC_Attachment.LoadExistingAttachments(_opResultsGUID));

                    foreach (File file in filesToDelete)
                    {
                        _formAttachments.Remove(file);

                        if (opFileList != null)
                        {
                            // The File is flagged "D" after being dropped from _formAttachments.
                            file.Status = "D";  //Mark the file for delete

                            var opFile = opFileList.Where(x =>
                                {
                                    return x.File.FileGUID == file.FileGUID;
                                }).FirstOrDefault();

                            // Only files that already exist in storage are queued for deletion
                            // through the form; files added during this session have no stored
                            // record and are simply dropped.
                            if (opFile != null)
                                _operationForm.FormAttachmentsToDelete.Add(opFile);
                        }
                    }
                }


                // Only entries marked "A" and not already in _formAttachments are new, so
                // reopening the screen does not add the same file twice.
                var filesToAdd = filesList.Where(x =>
                    {
                        return x.Status == "A" && !_formAttachments.Exists(a => { return a.FileGUID == x.Guid; });
                    }).ToList();

                foreach (act_form_attachments.FileData fd in filesToAdd)
                {
                    // The new File points at the app data files folder under the original name,
                    // and keeps the status the attachments screen gave it.
                    File f = new File
                    {
                        FileGUID = fd.Guid,
                        FilesystemFileName = fd.Name,
                        FilesystemFolder = IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES,
                        OrigFileName = fd.Name,
                        Status = fd.Status
                    };

                    // The form receives the local path through FormAttachmentsToAdd for saving,
                    // while _formAttachments keeps the badge count and the next list in step.
                    _operationForm.FormAttachmentsToAdd.Add(new Attachment(fd.Name, fd.LocalPath));
                    _formAttachments.Add(f);
                }
            }

            updateFormAttachmentAlert();
        }

        /// <summary>
        /// Dispatches results by request code: 4 is the operation chooser, 6 an elongation value, 7
        /// the camera, and 16 the form attachments screen. Codes 5 and 15 are accepted and do
        /// nothing.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            switch (requestCode)
            {
                // Choosing an operation gives the form its operation and then builds the rows.
                // Backing out of the chooser closes this screen, since there is no form to fill.
                case 4:
                    if (resultCode == Result.Ok)
                    {
                        int operationID = data.GetIntExtra("OperationID", 0);
                        // SelectOperationMode defaults to true when the extra is absent.
                        bool selectOperationMode = data.GetBooleanExtra("SelectOperationMode", true);
                        _operationForm.ChooseOperation(operationID, selectOperationMode);

                        LoadForm();
                    }
                    else
                    {
                        this.Finish();
                    }
                    break;
                // Puts the returned elongation value into the text field stored in
                // _set_elongation_edText; a missing extra gives an empty string.
                case 6:
                    if (resultCode == Result.Ok)
                    {
                        _set_elongation_edText.Text = data.GetStringExtra("ElongationResult") ?? string.Empty;
                    }

                    break;
                // The camera wrote to App._file in App._dir, set by getPic before the capture
                // intent was started. No result code is checked; the file length decides instead.
                case 7:  //camera image capture result
                    GetSystemService("window");
                    string strpath = App._dir.AbsolutePath;
                    string strFileName = App._file.Name;
                    long filesize = App._file.Length();
                    // A length of zero or less means no picture was written, for example when the
                    // capture was cancelled, so nothing is processed.
                    if (filesize <= 0) break;

                    try
                    {
                        // Errors while handling the captured file are logged and not rethrown, so
                        // the screen stays open.
                        HandleCameraFile(strpath, strFileName, filesize);
                    }
                    catch (System.Exception e)
                    {
                        Log.e(TAG, "hit exception processing file", e);
                    }
                    break;
                case 5:
                    break;
                case 15:
                    break;
                case 16:
                    // Only a successful return applies changes; a cancelled attachments screen
                    // leaves the lists as they were.
                    if (resultCode == Result.Ok)
                    {
                        string filesData = data.GetStringExtra("FileData") ?? string.Empty;

                        handleReturnFromFormAttachments(filesData);
                    }
                    break;
            }

            base.OnActivityResult(requestCode, resultCode, data);
        }

        /// <summary>
        /// Runs when a captured file has been processed. It records the directory and file name on
        /// the task being edited and shows that row's attachment icon; the UI change is posted to
        /// the UI thread.
        /// </summary>
        private void Act_fill_form_OnFileProcessingComplete(object sender, PribeVioActivity.FileProcessingCompleteEventArgs e)
        {
            if (!string.IsNullOrEmpty(e.Directory) && !string.IsNullOrEmpty(e.FileName) && e.FileLength > 0)
            {
                // No task selected means there is no row to attach the file to, so the result is
                // ignored.
                if (_opTask_currentlySelectedForEdit != null)
                {
                    _opTask_currentlySelectedForEdit.Attachment.LocalFileName = e.FileName;
                    _opTask_currentlySelectedForEdit.Attachment.LocalFolderPath = e.Directory;
                    RunOnUiThread(() => { _viewSelectedForEdit.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible; });
                }
            }
            else
            {
                if (string.IsNullOrEmpty(_opTask_currentlySelectedForEdit.Comment) && _opTask_currentlySelectedForEdit.Attachment == null)
                    _viewSelectedForEdit.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Gone;
            }
        }

        /// <summary>
        /// Sets up the quick menu. Pass All is hidden by a module setting; the history loader is
        /// hidden for multi-item forms or by the same setting; the diagram entry stays hidden until
        /// LoadForm finds an asset diagram.
        /// </summary>
        public override bool OnCreateOptionsMenu(IMenu menu)
        {

            new MenuInflater(this).Inflate(Resource.Menu.menu_fill_form, menu);
            menu.FindItem(Resource.Id.menu_quickmenu).SetTitle("Menu");
            var mnuPassAll = menu.FindItem(Resource.Id.mnu_pass_all);
            mnuPassAll.SetTitle("Pass All");
            mnuPassAll.SetVisible(!IC_HasModule.HidePassAllTasks);

            var mnuLoadInspVals = menu.FindItem(Resource.Id.mnu_load_last_insp_vals);
            mnuLoadInspVals.SetTitle("Load Last Insp Values");

            // Loading last values needs exactly one item, since history is looked up by a single
            // item UID.
            if ((_itemUIDs != null && _itemUIDs.Length > 1) || IC_HasModule.HidePassAllTasks)
                mnuLoadInspVals.SetVisible(false);

            _mnuViewDiagram = menu.FindItem(Resource.Id.menu_view_asset_diagram);
            _mnuViewDiagram.SetVisible(false);

            // The attachments item is kept in a field so updateFormAttachmentAlert can later
            // replace its badge with the current count.
            _mnuFormAttachments = menu.FindItem(Resource.Id.menu_form_attachments);
            AlertBubbleImageView alert = new AlertBubbleImageView(this);
            alert.SetImageDrawable(this.Resources.GetDrawable(Resource.Drawable.paperclip_256));

            alert.Click += (sender, e) =>
            {
                OnOptionsItemSelected(_mnuFormAttachments);
            };

            _mnuFormAttachments.SetActionView(alert);

            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Handles the diagram viewer, Pass All, loading last inspection values and the attachments
        /// screen; every selection is then passed to the base implementation.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                case Resource.Id.menu_view_asset_diagram:
                    string path2File = System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, _operationForm.AssetDiagram.FilesystemFileName);
                    new ImageDialog(this, Android.Net.Uri.Parse("file://" + path2File)).Show(this.FragmentManager, "PribeVio iDialog");

                    break;
                case Resource.Id.mnu_pass_all:
                    // Pass All only touches tasks flagged IsPassFail. Any failure finding a row,
                    // spinner or adapter is swallowed, so that task is left unchanged.
                    if (_operationForm.OperationFormTasks != null && _operationForm.OperationFormTasks.Length > 0)
                    {
                        foreach (OperationFormTask task in _operationForm.OperationFormTasks)
                        {
                            // IsPassFail is compared with true explicitly, which also covers a
                            // nullable flag.
                            var passFail = task.IsPassFail;
                            if (passFail == true)
                            {
                                try
                                {
                                    // The placeholder View is replaced by TryGetValue's out value;
                                    // a task with no registered row leaves v null and the catch
                                    // below skips it.
                                    View v = new View(this);
                                    _taskViewMap.TryGetValue(task.ID, out v);

                                    Spinner spin = v.FindViewById<Spinner>(Resource.Id.et_longText);

                                    var serializableAdapter = spin.Adapter;
                                    int pass = 0;
                                    // Finds the first "PASS" entry; setting i to Count ends the
                                    // loop. If none exists, pass stays 0 and the spinner goes to
                                    // its first entry.
                                    for (int i = 0; i < serializableAdapter.Count; i++)
                                    {
                                        if (serializableAdapter.GetItem(i).ToString() == "PASS")
                                        {
                                            pass = i;
                                            i = serializableAdapter.Count;
                                        }
                                    }
                                    // The selection is only changed on the spinner; task.Data is
                                    // not written here.
                                    spin.SetSelection(pass);
                                }
                                catch (System.Exception) { }
                            }
                        }
                    }
                    break;
                case Resource.Id.mnu_load_last_insp_vals:
                    // History loading runs on a new thread so the web and database calls do not
                    // block the UI; the loader posts its row updates back with RunOnUiThread.
                    Thread loadThread = new Thread(new ThreadStart(() =>
                        {
                            LoadHistoricalFormData();
                        }));

                    loadThread.Start();

                    break;
                case Resource.Id.menu_form_attachments:


                    // Opens the attachments screen with request code 16;
                    // handleReturnFromFormAttachments applies the result.
                    Intent intent = new Intent(this, typeof(act_form_attachments));
                    if (_formAttachments != null && _formAttachments.Count > 0)
                    {
                        // Each form file is sent with status "A", so files the user keeps come
                        // back as "A" and are not added a second time.
                        List<act_form_attachments.FileData> filesList = _formAttachments.Select(x =>
                            {
                                string localPath = getLocalPathFromFile(x);
                                string url = getUrlFromFile(x);

                                var temp = new act_form_attachments.FileData
                                {
                                    Description = x.Description,
                                    Guid = x.FileGUID,
                                    LocalPath = localPath,
                                    Name = x.OrigFileName,
                                    Status = "A",
                                    Url = url
                                };

                                return temp;
                            }).ToList();

                        if (_taskAttachments != null)
                        {
                            intent.PutExtra("FileData", JsonConvert.SerializeObject(filesList));
                        }
                    }

                    // The screen is started even with no files, so the user can add the first one.
                    this.StartActivityForResult(intent, 16);
                    break;
            }

            return base.OnOptionsItemSelected(item);
        }

        /// <summary>
        /// A download location is given only for files already uploaded. The folder and file name
        /// are joined as is, with no separator added.
        /// </summary>
        private string getUrlFromFile(File f)
        {
            var s = string.Empty;
            if (!f.RequiresUpload)
            {
                s = f.FilesystemFolder + f.FilesystemFileName;
            }
            return s;
        }

        /// <summary>
        /// Returns the data folder, not the full path, and only for files still waiting for upload
        /// that exist there under their original name; otherwise empty.
        /// </summary>
        private string getLocalPathFromFile(File f)
        {
            var s = string.Empty;
            if (f.RequiresUpload)
            {
                if (System.IO.File.Exists(System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, f.OrigFileName)))
                {
                    s = IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES;
                }
            }
            return s;
        }

        /// <summary>
        /// Fills the rows from the last completed result of the same operation for the single item.
        /// Online and local history are compared, the newest record is chosen, its details are
        /// fetched, and each detail is applied to its task's row on the UI thread.
        /// </summary>
        private async void LoadHistoricalFormData()
        {
            vw_OpResultsByItem lastInsp = null;

            // A negative OperationID marks a system form, which has no history of its own to load.
            if (_operationForm.OperationID < 0)
            {
                RunOnUiThread(() =>
                    {
                        IC_Common_Android.ShowAlert(this, "Warning", "You cannot perform this action on a System Form");
                    });
                return;
            }

            // History is searched only for a single item; with several items the method does
            // nothing.
            if (_itemUIDs != null && _itemUIDs.Length == 1)
            {
                List<vw_OpResultsByItem> onlineOpResults = null;
                vw_OpResultsByItem lastOnlineInsp = null;
                vw_OpResultsByItem lastLocalInsp = null;
                bool lastInspIsOnline = true;

                // Online history is fetched only when connected; otherwise only the local database
                // is searched.
                if (IsConnectedToInternet)
                {
                    MyOpResultsWebManager webMan = new MyOpResultsWebManager(WebServiceToken);
                    onlineOpResults = await webMan.GetOpResultFromItemUID(_itemUIDs.FirstOrDefault());
                }

                // Local results are always read, so an unsynced newer result on the device can
                // still win.
                List<vw_OpResultsByItem> localOpResults = await new MyOpResultsByItemViewManager().GetOpResultsByItemUIDAsync(_itemUIDs.FirstOrDefault());

                if (onlineOpResults != null)
                {
                    // Keeps only status "A" results of this operation and takes the latest by
                    // CompletedDate.
                    lastOnlineInsp = onlineOpResults.Where(x =>
                        {
                            return (x.Status == "A") &&
                                (x.OperationID == _operationForm.OperationID);
                        })
                        .OrderByDescending(x =>
                            {
                                return x.CompletedDate;
                            })
                        .FirstOrDefault();
                }

                if (localOpResults != null)
                {
                    lastLocalInsp = localOpResults.Where(x =>
                        {
                            return (x.Status == "A") &&
                                (x.OperationID == _operationForm.OperationID);
                        }).OrderByDescending(x =>
                            {
                                return x.CompletedDate;
                            })
                        .FirstOrDefault();
                }

                // When both exist, the local one wins only if it is a different result and
                // strictly newer. Example: local 10:00 and online 09:00 with different GUIDs
                // chooses local; the same GUID chooses online.
                if (lastLocalInsp != null && lastOnlineInsp != null)
                {
                    // A result present in both places has the same GUID, so the online copy is
                    // used for it.
                    if ((lastLocalInsp.OpResultsGUID != lastOnlineInsp.OpResultsGUID) &&
                        (lastLocalInsp.CompletedDate > lastOnlineInsp.CompletedDate))
                    {
                        lastInsp = lastLocalInsp;
                        lastInspIsOnline = false;
                    }
                    else
                    {
                        lastInsp = lastOnlineInsp;
                    }
                }
                else if (lastOnlineInsp != null)
                {
                    lastInsp = lastOnlineInsp;
                }
                else if (lastLocalInsp != null)
                {
                    lastInsp = lastLocalInsp;
                    lastInspIsOnline = false;
                }

                if (lastInsp != null)
                {
                    // Details of an online result come from the web service; failures are reported
                    // to the user and leave _previousOpResults as it was.
                    if (IsConnectedToInternet && lastInspIsOnline)
                    {
                        CompletedOpWebData data = new CompletedOpWebData();
                        try
                        {
                            MyCompletedWorkDataWebManager t = new MyCompletedWorkDataWebManager((Application as PribeVioApplication).Authenticator.MyWebServiceToken);
                            data = await t.GetCompletedWorkDataByOpResultsGUID(lastInsp.OpResultsGUID);
                            if (data != null && data.OpResultDetails != null && data.OpResultDetails.Count > 0)
                            {
                                _previousOpResults = data.OpResultDetails;
                            }
                        }
                        catch (System.Exception ex)
                        {
                            IC_Common_Android.NotifyUserOfException(ex, this, null);
                        }
                    }
                    else if (!lastInspIsOnline)
                    {
                        // A local result reads its details from the device database.
                        _previousOpResults = await new MyOpResultDetailsManager().GetOpResultDetailsByOpResultsGUIDAsync(lastInsp.OpResultsGUID);
                    }

                    if (_previousOpResults != null && _previousOpResults.Count > 0)
                    {
                        // Set before any row is filled so the row handlers ignore the programmatic
                        // changes.
                        _loadingPreviousValues = true;
                        foreach (OpResultDetail detail in _previousOpResults)
                        {
                            // History details match tasks by TaskID, while rows are found by the
                            // task's own ID through _taskViewMap.
                            OperationFormTask task = _operationForm.OperationFormTasks.Where(x => { return x.TaskID == detail.TaskID; }).FirstOrDefault();

                            View view = new View(this);
                            if (task != null
                                && _taskViewMap.TryGetValue(task.ID, out view))
                            {
                                // The stored value goes straight into the task here, since the row
                                // handlers skip writing while the flag is set.
                                task.Data = detail.Data;

                                // Row updates must run on the UI thread. Each one is wrapped so a
                                // single bad value is logged with its task ID, type and data and
                                // does not stop the others.
                                RunOnUiThread(() =>
                                {
                                    try
                                    {
                                        // A stored comment is copied to the task and shows the
                                        // row's note icon.
                                        if (!string.IsNullOrEmpty(detail.Comment))
                                        {
                                            task.Comment = detail.Comment;
                                            view.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible;
                                        }
                                        switch (task.TaskType)
                                        {

                                            // Checkbox data is set only if it parses as a boolean;
                                            // "TRUE" and "true" both parse. Filled values are
                                            // painted yellow until the user changes them.
                                            case "CHECKBOX":
                                                bool b = false;

                                                if (bool.TryParse(detail.Data, out b))
                                                {
                                                    view.FindViewById<CheckBox>(Resource.Id.et_longText).Checked = b;
                                                    view.FindViewById<CheckBox>(Resource.Id.et_longText).SetBackgroundColor(PribeVioActivity.YELLOW);
                                                }

                                                break;
                                            case "COMBOBOX":

                                                view.FindViewById<IC_ComboBox>(Resource.Id.et_comboBox).Text = detail.Data;

                                                break;
                                            case "DATE":
                                            case "DATETIME":
                                            case "RENTALEVENTDATETIME":
                                                DateTime dt = new DateTime();
                                                if (DateTime.TryParse(detail.Data, out dt))
                                                {
                                                    // DATE rows show only the date, e.g. 2021-03-04; the
                                                    // other date types also show the time, e.g.
                                                    // 2021-03-04 14:05:00.
                                                    string dtString = dt.ToString("yyyy-MM-dd HH:mm:ss");
                                                    if (task.TaskType == "DATE")
                                                        dtString = dt.ToString("yyyy-MM-dd");

                                                    view.FindViewById<Button>(Resource.Id.et_longText).Text = dtString;
                                                }
                                                break;
                                            case "CONDITIONDROPDOWN":
                                            case "DROPDOWN":
                                            case "INSPRESULT":
                                            case "INSPINSTRUCTION":
                                            case "PASS/FAIL":
                                            case "RENTALTYPE":
                                            case "WOCLOSED":
                                            case "WOCOMPLETION":
                                            case "YES/NO":
                                            case "YES/NO/NA":
                                            case "P/PR/PM/F/FC/NA/DNI":
                                            case "PASS/FAIL/NA":
                                            case "PASS/FAIL/NA/DNI":
                                                // The spinner entry is matched without regard to
                                                // case and selected through the adapter's position
                                                // lookup. A value that is not in the list gives a
                                                // null match.
                                                if (!string.IsNullOrEmpty(detail.Data))
                                                {
                                                    Spinner spinner = view.FindViewById<Spinner>(Resource.Id.et_longText);
                                                    List<string> l = (spinner.Adapter as MyStringAdapter).Items;
                                                    // Matching uses MyStringAdapter.Items, the C# mirror
                                                    // of the adapter's entries.
                                                    string s = l.Where(x => { return x.ToUpper() == detail.Data.ToUpper(); }).FirstOrDefault();


                                                    spinner.SetSelection((spinner.Adapter as MyStringAdapter).GetPosition(s));
                                                    spinner.SetBackgroundColor(PribeVioActivity.YELLOW);
                                                }


                                                break;
                                            case "TEXT250":
                                            case "TEXT50":

                                                // Text rows take the stored value as is and are
                                                // painted yellow to show it came from history.
                                                EditText et = view.FindViewById<EditText>(Resource.Id.et_longText);
                                                et.Text = detail.Data;
                                                et.SetBackgroundColor(PribeVioActivity.YELLOW);
                                                break;
                                            default:
                                                break;
                                        }
                                    }
                                    catch (System.Exception ex)
                                    {
                                        Log.e(TAG, string.Format("TaskID {0}, TaskType {1}, Data {2}", task.ID, task.TaskType, task.Data), ex);
                                    }
                                });
                            }
                        }
                        // Clearing the flag waits half a second so the row updates already posted
                        // to the UI thread are likely to run while the handlers still ignore them.
                        Thread.Sleep(500);
                        _loadingPreviousValues = false;
                    }
                    else
                    {
                        IC_Common_Android.ShowAlert(this, "Notice", "Could not find any previous inspection data");
                    }
                }
                else
                {
                    IC_Common_Android.ShowAlert(this, "Notice", "Could not find any previous inspection data");
                }
            }
        }

        /// <summary>
        /// Reads the items, operation and result GUIDs from the intent, recovers a form kept across
        /// a configuration change, loads the items, and starts building a new form if none was
        /// recovered.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            this.SetContentView(Resource.Layout.fg_genericFormDetail);
            // The screen is kept on while the form is open.
            Window.AddFlags(WindowManagerFlags.KeepScreenOn);

            _itemUIDs = this.Intent.GetIntArrayExtra("ItemUID");
            _selectedOperationID = this.Intent.GetIntExtra("OperationID", 0);
            // A missing extra gives null, the same as the "?? null" fallback.
            _masterFormOpResultsGUID = this.Intent.GetStringExtra("MasterFormOpResultsGUID") ?? null;
            _opResultsGUID = this.Intent.GetStringExtra("OpResultsGUID") ?? null;

            // A result GUID means an existing result is being edited.
            if (!string.IsNullOrEmpty(_opResultsGUID))
            {
                _editMode = true;
            }

            _linearLayout = FindViewById<LinearLayout>(Resource.Id.ln_PrimCont);

            // A form kept from before a configuration change is reused instead of being rebuilt.
            var savedInstance = LastNonConfigurationInstance as OperationFormWrapper;

            if (savedInstance != null)
            {
                _savedInstance = new OperationFormWrapper();
                _savedInstance.SavedOperationForm = savedInstance.SavedOperationForm;
                _operationForm = _savedInstance.SavedOperationForm;

                _opTask_currentlySelectedForEdit = _savedInstance.OperationFormTask;
            }

            // Only items found with an Item record are kept, so _items can be shorter than
            // _itemUIDs.
            if (_itemUIDs.Length > 0)
            {
                _items = new List<Item>();

                foreach (int id in _itemUIDs)
                {
                    MyItemManager mgr = new MyItemManager();
                    CompleteItem item = mgr.GetItemByItemUID(id);

                    if (item != null && item.Item != null)
                        _items.Add(item.Item);
                }

                // A new form is built only when none was recovered; for a recovered form, rows are
                // built by other paths.
                if (_operationForm == null)
                    GetNewOperationForm();
            }

            // Hooks the processed-camera-file callback used to attach pictures to the selected
            // task.
            this.OnFileProcessingComplete += Act_fill_form_OnFileProcessingComplete;
        }

        /// <summary>
        /// Shows a progress dialog, loads employees and predefined comments, builds the form on a
        /// worker task, then calls OnInitialize once the form is initialized. The progress dialog
        /// is dismissed in OnInitialize.
        /// </summary>
        private async void GetNewOperationForm()
        {
            _loadingProgressDialog = new IC_Common_Android.GeneralProgressDialog(this);
            _loadingProgressDialog.Show();

            // Employees fill the Performed By spinner; LoadForm skips that row if this list is
            // null.
            _performedByEmpList = await new MyEmployeesManager().GetEmployeesAsync();
            _dropDownComments = await new MyCommentsManager().GetCommentsByClientUIDAsync(IC_Config.LastLoggedClientUID);

            // The form constructor runs off the UI thread; the field is assigned inside the task
            // and used after the await.
            await Task<IC_OperationForm>.Factory.StartNew(() =>
            {
                return _operationForm = new IC_OperationForm(this, _itemUIDs, _selectedOperationID, _opResultsGUID, _masterFormOpResultsGUID, false);
            });

            // Initialization may finish later, so the event is subscribed.
            _operationForm.FormInitilize_Completed += (sender, e) =>
                {
                    OnInitialize();
                };

            // The form may already be initialized before the subscription, so it is checked once
            // here too. LoadForm's _formLoaded guard stops a second set of rows being built if
            // both paths run.
            if (_operationForm.FormIsInitialized)
                OnInitialize();
        }

        /// <summary>
        /// For a sub-form, copies the master's reference number and customer reference number from
        /// the master's stored details, then closes the progress dialog and builds the rows on the
        /// UI thread.
        /// </summary>
        private async void OnInitialize()
        {
            if (_operationForm.FormIsInitialized)
            {
                // Master values are looked up only when this is a sub-form and a master result
                // GUID was passed.
                if (_operationForm.IsSubForm && !string.IsNullOrEmpty(_masterFormOpResultsGUID))
                {
                    var op = new MyOpResultManager().GetOpResultByOpResultsGUID(_masterFormOpResultsGUID);
                    if (op != null)
                    {
                        List<vw_ClientsOpsTasks> opsTasks = await new MyClientsOpsTasksViewManager().GetOpsTasksByOperationID(op.OperationID);
                        List<OpResultDetail> masterFormOpResultDetails = await new MyOpResultDetailsManager().GetOpResultDetailsByOpResultsGUIDAsync(_masterFormOpResultsGUID);

                        if (masterFormOpResultDetails != null && opsTasks != null)
                        {
                            // FirstOrDefault on int gives 0 when the master operation has no
                            // REFNUM or CUSTREFNUM task, and the checks below then skip the
                            // lookup.
                            int refNumTaskID = opsTasks.Where(x => { return x.TaskType == "REFNUM"; }).Select(x => { return x.TaskID; }).FirstOrDefault();
                            int custRefNumTaskID = opsTasks.Where(x => { return x.TaskType == "CUSTREFNUM"; }).Select(x => { return x.TaskID; }).FirstOrDefault();

                            // Example: the master REFNUM task has TaskID 12 and the master detail
                            // for 12 holds "R-100", so _masterRefNum becomes "R-100". LoadForm
                            // then fills this form's REFNUM row with it and hides the row.
                            if (refNumTaskID != 0)
                                _masterRefNum = masterFormOpResultDetails.Where(x => { return x.TaskID == refNumTaskID; }).Select(x => { return x.Data; }).FirstOrDefault();

                            if (custRefNumTaskID != 0)
                                _masterCustRefNum = masterFormOpResultDetails.Where(x => { return x.TaskID == custRefNumTaskID; }).Select(x => { return x.Data; }).FirstOrDefault();
                        }
                    }
                }

                // Dismissing can fail if the dialog was never shown or was already closed; that
                // failure is ignored.
                try
                {
                    _loadingProgressDialog.Dismiss();
                }
                catch (System.Exception) { }



                // LoadForm creates views, so it must run on the UI thread.
                RunOnUiThread(() =>
                {
                    LoadForm();
                });
            }
        }

        void _btn_cancel_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        /// <summary>
        /// Back always asks for confirmation before discarding changes; the answer is handled in
        /// ConfirmBackDialog_OnUserConfirmationRecieved.
        /// </summary>
        public override void OnBackPressed()
        {
            PribeVioActivity.MyPribeVioDialog box = new PribeVioActivity.MyPribeVioDialog(this, "Exit Without Save?", "If you exit now, your changes will not be saved. Are you sure you wish to exit?", false);
            box.OnUserConfirmationRecieved += ConfirmBackDialog_OnUserConfirmationRecieved;
            box.Show();
        }

        void ConfirmBackDialog_OnUserConfirmationRecieved(object sender, PribeVioActivity.MyPribeVioDialogEventArgs e)
        {
            if (e.UserResponse == PribeVioActivity.UserConfirmationResult.OK)
            {
                //if editing, open masterForm, else just finish. (cancel new OperationForm)

                if (_editMode && _operationForm.IsMasterForm)
                {
                    // When an existing master form is being edited, the master form screen is
                    // opened again before this one closes.
                    OpenMasterFormActivity();
                }

                this.Finish();
            }
        }

        /// <summary>
        /// Opens the master form screen for this result, passing the IDs of its sub-form operations
        /// that are not marked "D", ordered by SortOrder.
        /// </summary>
        private async void OpenMasterFormActivity()
        {
            Intent I = new Intent(this, typeof(act_masterOpForm));
            I.PutExtra("OpResultsGUID", _opResultsGUID);

            // SubFormOpIDs carries the sub-form operation IDs in display order.
            int[] subOps = (await new MyOperationsManager().GetSubFormOperationsByMasterOpId(_operationForm.OperationID))
                .Where(x => { return x.Status != "D"; })
                .OrderBy(x => { return x.SortOrder; })
                .Select(x => { return x.SubFormOpID; })
                .ToArray();

            if (subOps != null)
                I.PutExtra("SubFormOpIDs", subOps);

            this.StartActivity(I);
        }

        /// <summary>
        /// Collects GPS, dates, the master alias and the employee, then saves. For a scrap form
        /// (OperationID -2) on a single item, it first runs the scrap agent, whose completion calls
        /// this method again with null arguments.
        /// </summary>
        async void _btn_save_Click(object sender, EventArgs e)
        {
            //Log GPS Coordinates
            string gps = getGpsCoordinates();

            // Coordinates are stored only when a real fix is available.
            if (gps != NO_COORDS)
                _operationForm.GpsCoordinates = gps;

            // EnteredDate is set only for new results, so editing keeps the original entry time.
            if (!_editMode)
                _operationForm.EnteredDate = DateTime.UtcNow;

            // The scrap path runs only for a user tap (e is not null). The repeat call from
            // agent_OnProcessScrapComplete passes null and goes straight to saving.
            if (_operationForm.OperationID == -2 && (_itemUIDs.Length == 1 || _runAsCascadingScrap) && e != null)
            {
                _runAsCascadingScrap = true;

                CompleteItem item = new MyItemManager().GetItemByItemUID(_itemUIDs.First());
                PribeVioActivity.AssetUpdateDialog _assetUpdateDialog = new PribeVioActivity.AssetUpdateDialog(this);
                MobileAssetUpdateAgent agent = new MobileAssetUpdateAgent(item, _assetUpdateDialog, new MobileAssetDataSource(MyDBConnection.database));


                // The agent is initialized and given its completion handler before ProcessScrap
                // starts, so completion cannot be missed.
                await agent.InitilizeAgent();
                agent.OnProcessScrapComplete += agent_OnProcessScrapComplete;
                agent.ProcessScrap();
                return;
            }

            //Log Completed Date for Timestamp Task
            OperationFormTask timestampTask = _operationForm.OperationFormTasks.Where(x => { return x.TaskType == "TIMESTAMP"; }).FirstOrDefault();

            // A TIMESTAMP task gets the save time with its offset, e.g. "2021-03-04 14:05:00
            // +02:00"; LoadForm draws no row for it.
            if (timestampTask != null)
                timestampTask.Data = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss zzz");

            // A default CompletedDate means the user never backdated, so the save time is used.
            if (_operationForm.CompletedDate == new DateTime())
                _operationForm.CompletedDate = DateTime.Now;

            // A master form stores its alias (trimmed, at most 50 characters from the field) and a
            // fixed result of "[None]".
            if (_operationForm.IsMasterForm)
            {
                _operationForm.MasterFormAlias = _masterFormAlias.Text.Trim();
                _operationForm.OperationResult = "[None]";
            }
            // Task attachments removed in the dialogs are handed to the form so Save can act on
            // them.
            _operationForm._attachmentsToDelete = _attachmentsToDelete;

            // With no performed-by employee chosen, the logged-in user is recorded.
            if (_operationForm.EmployeeID == 0)
                _operationForm.EmployeeID = IC_Common_Android.CurrentLoggedInUserID;

            // The screen closes only when Save returns a non-empty string; otherwise it stays
            // open.
            if (!string.IsNullOrEmpty(_operationForm.Save()))
                this.Finish();
        }

        /// <summary>
        /// After a cascading scrap, widens the form to every affected item and saves again.
        /// Example: _itemUIDs [10] and affected [10, 11, 12] give [10, 11, 12], with no duplicates.
        /// </summary>
        void agent_OnProcessScrapComplete(object sender, EventArgs e)
        {
            // The original item always comes first in the new UID list.
            List<int> l = new List<int>() { _itemUIDs.First() };

            foreach (int i in (sender as MobileAssetUpdateAgent).AffectedItemUIDList)
            {
                CompleteItem ccc = new MyItemManager().GetItemByItemUID(i);
                if (ccc != null && ccc.Item != null)
                {
                    if (!_items.Contains(ccc.Item))
                        _items.Add(ccc.Item);

                    if (!l.Contains(ccc.Item.ItemUID))
                        l.Add(ccc.Item.ItemUID);
                }
            }

            // The form is told about all affected items before the repeat save.
            _itemUIDs = l.ToArray();
            _operationForm.AffectedItemFormItemUIDs = _itemUIDs;

            // Null arguments make the save skip the scrap branch and go straight to Save.
            _btn_save_Click(null, null);
        }

        /// <summary>
        /// Remembers which task and row the options dialog is for, locks the orientation while the
        /// dialog is open, and shows notes and picture choices.
        /// </summary>
        void _btn_AddNotesAndAttachments_Click(OperationFormTask opFormTask, View viewForEdit)
        {
            this._viewSelectedForEdit = viewForEdit;
            this._opTask_currentlySelectedForEdit = opFormTask;

            // The orientation is unlocked again in ActionClickDialog.OnDismiss.
            IC_Common_Android.LockScreenOrientation(this);

            var dialog2 = new ActionClickDialog(this);
            dialog2.Show(FragmentManager, "options");
        }

        /// <summary>
        /// Small options dialog for the selected task: edit notes, attach a picture, remove a
        /// picture, or cancel. It reads and updates the owning act_fill_form's selected task and
        /// row.
        /// </summary>
        private class ActionClickDialog : DialogFragment
        {
            Activity _activity;
            private const string TITLE_NOTES = "Task Note";
            public ActionClickDialog(Activity a)
            {
                _activity = a;
            }

            /// <summary>
            /// Every way of closing the dialog unlocks the orientation locked when it opened.
            /// </summary>
            public override void OnDismiss(IDialogInterface dialog)
            {
                IC_Common_Android.UnlockScreenOrientation(_activity);
                base.OnDismiss(dialog);
            }

            public override void OnCreate(Bundle savedInstanceState)
            {
                base.OnCreate(savedInstanceState);
            }

            /// <summary>
            /// The dialog window is shown without a title bar.
            /// </summary>
            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                Dialog d = base.OnCreateDialog(savedInstanceState);
                d.RequestWindowFeature((int)Android.Views.WindowFeatures.NoTitle);
                return d;
            }

            /// <summary>
            /// Builds the button list from a shared button layout; "Remove Picture" is offered only
            /// when the task already has a local attachment file.
            /// </summary>
            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                View view = inflater.Inflate(Resource.Layout.cm_linearlayout, null);
                LinearLayout llay = view.FindViewById<LinearLayout>(Resource.Id.ln_PrimCont);

                View btn_notes = inflater.Inflate(Resource.Layout.cm_button, null);
                View btn_pics = inflater.Inflate(Resource.Layout.cm_button, null);
                View btn_deletePics = inflater.Inflate(Resource.Layout.cm_button, null);
                View btn_cancel = inflater.Inflate(Resource.Layout.cm_button, null);

                TextView btntextnotes = btn_notes.FindViewById<TextView>(Resource.Id.btn_text);
                btntextnotes.Text = "Edit Task Notes";
                btntextnotes.Click += btn_notes_Click;

                TextView btntextpics = btn_pics.FindViewById<TextView>(Resource.Id.btn_text);
                btntextpics.Text = "Attach New Picture";
                btntextpics.Click += btn_pics_Click;

                TextView btntextdelete = btn_deletePics.FindViewById<TextView>(Resource.Id.btn_text);
                btntextdelete.Text = "Remove Picture";
                btntextdelete.Click += btn_deletePic_Click;

                TextView btntextcancel = btn_cancel.FindViewById<TextView>(Resource.Id.btn_text);
                btntextcancel.Text = "Cancel";
                btntextcancel.Click += btn_cancel_Click;


                llay.AddView(btn_notes);
                llay.AddView(btn_pics);

                // This reads the attachment's LocalFileName, so the selected task must have an
                // Attachment object.
                if (!string.IsNullOrEmpty((_activity as act_fill_form)._opTask_currentlySelectedForEdit.Attachment.LocalFileName))
                    llay.AddView(btn_deletePics);

                llay.AddView(btn_cancel);

                return view;
            }

            /// <summary>
            /// Queues the task's attachment for deletion on save. The row's indicator is hidden
            /// only if no note remains to show.
            /// </summary>
            private void btn_deletePic_Click(object sender, EventArgs e)
            {
                if ((_activity as act_fill_form)._attachmentsToDelete == null)
                    (_activity as act_fill_form)._attachmentsToDelete = new List<Attachment>();

                (_activity as act_fill_form)._attachmentsToDelete.Add((_activity as act_fill_form)._opTask_currentlySelectedForEdit.Attachment);

                // The indicator stays visible when the task still has a comment.
                if (string.IsNullOrEmpty((_activity as act_fill_form)._opTask_currentlySelectedForEdit.Comment))
                    (_activity as act_fill_form)._viewSelectedForEdit.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Gone;

                Dismiss();
            }


            /// <summary>
            /// The dialog is closed first, then the camera is started if permission is already
            /// granted, or a toast is shown if it is denied. Any other status does nothing here.
            /// </summary>
            void btn_pics_Click(object sender, EventArgs e)
            {
                Dismiss();

                // Permission status comes from IC_Permission for this fragment's context and the
                // owning activity.
                switch (IC_Permission.checkForPermissions(this.Context, _activity))
                {
                    case PermissionStatus.APPROVED:
                        getPic();
                        break;
                    case PermissionStatus.DENIED:
                        Toast.MakeText(this.Context, "Camera Permission Denied.", ToastLength.Short).Show();
                        break;
                }
            }

            /// <summary>
            /// Handles the answer to the camera permission request made with code 99; the first
            /// grant result decides.
            /// </summary>
            public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [Android.Runtime.GeneratedEnum] Android.Content.PM.Permission[] grantResults)
            {
                base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
                if (requestCode == 99)
                {
                    if (grantResults.Length > 0 && grantResults[0] == Android.Content.PM.Permission.Granted)
                    {
                        getPic();
                    }
                    else
                    {
                        Toast.MakeText(this.Context, "Camera Permission Denied.", ToastLength.Short).Show();
                    }
                }
            }

            /// <summary>
            /// Starts the camera app with a new GUID-named .jpg in App._dir as output. App._file
            /// keeps that file so OnActivityResult (code 7) can read it back.
            /// </summary>
            public void getPic()
            {
                if (IC_Common_Android.IsThereAnAppToTakePictures(_activity))
                {
                    Intent intent = new Intent(MediaStore.ActionImageCapture);
                    // A fresh GUID name gives each capture its own file.
                    App._file = new Java.IO.File(App._dir, String.Format("{0}.jpg", System.Guid.NewGuid().ToString()));
                    intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(App._file));
                    _activity.StartActivityForResult(intent, 7);
                }
                else
                {
                    Toast.MakeText(_activity, NO_CAMERA_APP, ToastLength.Short).Show();
                }
            }

            /// <summary>
            /// After the user confirms the prompt, camera permissions are requested with code 99,
            /// the code OnRequestPermissionsResult checks.
            /// </summary>
            private void permissionPrompt_OnUserConfirmationRecieved(object sender, PribeVioActivity.MyPribeVioDialogEventArgs e)
            {
                if (e.UserResponse == PribeVioActivity.UserConfirmationResult.OK)
                {
                    ActivityCompat.RequestPermissions(_activity, PermissionTypes.CameraPermissionSet, 99);
                }
            }

            void btn_cancel_Click(object sender, EventArgs e)
            {
                Dismiss();
            }

            /// <summary>
            /// Opens the notes editor filled with the task's current comment, titled with the task
            /// description or "Task Note" when there is none.
            /// </summary>
            void btn_notes_Click(object sender, EventArgs e)
            {
                Dismiss();

                NotesDialog dialog = new NotesDialog((_activity as act_fill_form)._opTask_currentlySelectedForEdit.Comment);
                dialog.Title = (_activity as act_fill_form)._opTask_currentlySelectedForEdit.Description ?? TITLE_NOTES;
                dialog.Message = string.Empty;
                dialog.Show(base.FragmentManager, "NotesDialog");
            }
        }

        /// <summary>
        /// Applies the signature dialog's answer to the selected SIGNATURE row. SAVE_NEW stores and
        /// shows the new image; CLEAR queues the old attachment for deletion and shows the
        /// placeholder; the other answers change nothing.
        /// </summary>
        void signatureDialog_OnDialogDismissed(object sender, PribeVioActivity.SignatureDialog.DismissedEventArgs e)
        {
            ImageView iv = _viewSelectedForEdit.FindViewById<ImageView>(Resource.Id.et_longText);

            switch (e.Response)
            {
                case PribeVioActivity.SignatureDialog.UserResponse.SAVE_NEW:
                    // The dialog returns a path without extension; ".jpg" is appended for both the
                    // task data and the attachment name.
                    string filePath = e.FilePath + ".jpg";

                    _opTask_currentlySelectedForEdit.Data = filePath;
                    _opTask_currentlySelectedForEdit.Attachment.LocalFileName = e.FilePath + ".jpg";
                    _opTask_currentlySelectedForEdit.Attachment.LocalFolderPath = IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES;

                    // The image is decoded from the data files folder combined with the task data.
                    string filePath2 = System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, _opTask_currentlySelectedForEdit.Data);
                    BitmapFactory.Options options = new BitmapFactory.Options();
                    options.InPreferredConfig = Bitmap.Config.Argb8888;
                    Bitmap bitmap = BitmapFactory.DecodeFile(filePath2, options);
                    iv.SetImageBitmap(bitmap);

                    break;
                // Clearing keeps task.Data as it is; the attachment is queued for deletion and the
                // picture is replaced by a placeholder.
                case PribeVioActivity.SignatureDialog.UserResponse.CLEAR:
                    if (_attachmentsToDelete == null)
                        _attachmentsToDelete = new List<Attachment>();

                    _attachmentsToDelete.Add(_opTask_currentlySelectedForEdit.Attachment);

                    if (string.IsNullOrEmpty(_opTask_currentlySelectedForEdit.Comment))
                        _viewSelectedForEdit.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Gone;

                    // The indicator was hidden above only when no comment remains; the image
                    // itself is always reset here.
                    iv.SetImageResource(Resource.Drawable.dropdown_38);

                    break;
                case PribeVioActivity.SignatureDialog.UserResponse.CANCEL:
                    break;
                case PribeVioActivity.SignatureDialog.UserResponse.SAVE_OLD:
                    break;
            }
        }

        /// <summary>
        /// Maps the chosen performed-by name to an employee ID (case-insensitive) and sets it on
        /// the form. Picking someone other than the current employee or the logged-in user asks for
        /// that employee's password first.
        /// </summary>
        void spnPerformedBy_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner performedBy = sender as Spinner;
            String selectedName = performedBy.SelectedItem.ToString();

            // With no matching name, FirstOrDefault gives employee ID 0.
            int employeeID = _performedByEmpList.Where(x => { return x.Name.ToUpper() == selectedName.ToUpper(); }).Select(x => { return x.EmployeeID; }).FirstOrDefault();


            // The prompt is skipped when the ID is unchanged or when the chosen name is the
            // logged-in user.
            if (_operationForm != null && (employeeID != _operationForm.EmployeeID && (selectedName.ToUpper() != IC_Config.LastLoggedUserName.ToUpper())))
            {
                Employee emp = new MyEmployeesManager().GetEmployeeByUsername(selectedName);

                if (emp != null)
                {
                    PasswordDialog dialog = new PasswordDialog(this, sender as Spinner, emp);
                    dialog.OnPasswordDialogDismissed += passwordDialog_OnPasswordDialogDismissed;
                    dialog.Show(FragmentManager, TAG);
                }
                else
                {
                    // With no employee for that username, the spinner goes back to the logged-in
                    // user's name.
                    Spinner spn = sender as Spinner;
                    selectedName = IC_Config.LastLoggedUserName;
                    spn.SetSelection((spn.Adapter as IC_Common_Android.IC_DropDownAdapter).GetPosition(selectedName));
                }
            }

            // The ID is set at once, even while the password dialog is open; the dialog result
            // later confirms it or moves the spinner back.
            _operationForm.EmployeeID = employeeID;
        }

        /// <summary>
        /// A matched password keeps the chosen employee. A failed or dismissed prompt shows an
        /// error and moves the spinner back to the logged-in user, which runs
        /// spnPerformedBy_ItemSelected again without a prompt.
        /// </summary>
        void passwordDialog_OnPasswordDialogDismissed(Spinner sender, PasswordDialog.PasswordDialogDismissedEventArgs e)
        {
            switch (e.Result)
            {
                // The match here compares names exactly, unlike the case-insensitive match in
                // spnPerformedBy_ItemSelected.
                case PasswordDialog.Result.PASSWORD_MATCHED:
                    int employeeID = _performedByEmpList.Where(x => { return x.Name == sender.SelectedItem.ToString(); }).Select(x => { return x.EmployeeID; }).FirstOrDefault();
                    _operationForm.EmployeeID = employeeID;
                    break;
                case PasswordDialog.Result.PASSWORD_INVALID:
                    IC_Common_Android.ShowAlert(this, "Error", "Password does not match");
                    sender.SetSelection((sender.Adapter as IC_Common_Android.IC_DropDownAdapter).GetPosition(IC_Config.LastLoggedUserName));
                    break;
            }
        }

        /// <summary>
        /// Opens the predefined comments picker for the COMMENTS row; the choice arrives through
        /// OnCommentsDialogSelected.
        /// </summary>
        void btnComments_Click(object sender, EventArgs e)
        {
            CommentsDialog dialog = new CommentsDialog(this, _dropDownComments);
            dialog.OnCommentsDialogSelected += commentDialog_OnCommentsDialogSelected;
            dialog.Show(FragmentManager, TAG);

        }

        /// <summary>
        /// Puts the chosen text into the comments field, whose TextChanged handler then updates the
        /// COMMENTS task. The handler unsubscribes itself after one use.
        /// </summary>
        void commentDialog_OnCommentsDialogSelected(object sender, EventArgs e)
        {
            CommentsDialog dialog = sender as CommentsDialog;
            // A "Clear" choice gives an empty string, which empties the field.
            _formComments.Text = dialog.SelectedComment;
            dialog.OnCommentsDialogSelected -= commentDialog_OnCommentsDialogSelected;
        }

        /// <summary>
        /// Array adapter that also keeps a C# list of its entries, so code can search the choices
        /// through Items without reading them back from the Java adapter.
        /// </summary>
        private class MyStringAdapter : ArrayAdapter
        {
            private List<string> _items;

            public List<string> Items { get { return _items; } }

            /// <summary>
            /// The mirror list starts as a copy of the initial entries.
            /// </summary>
            public MyStringAdapter(Context context, int textViewResourceID, ICollection<string> items) : base(context, textViewResourceID, items.ToArray())
            {
                _items = items.ToList();
            }

            /// <summary>
            /// An added entry, such as an edit-mode value missing from the fixed choices, is
            /// recorded in the mirror as well as the adapter.
            /// </summary>
            public override void Add(Java.Lang.Object @object)
            {
                if (_items == null)
                    _items = new List<string>();

                _items.Add(@object.ToString());

                base.Add(@object);
            }

            /// <summary>
            /// AddAll replaces the mirror with the given entries and then adds them to the adapter.
            /// </summary>
            public override void AddAll(params Java.Lang.Object[] items)
            {
                _items = new List<string>();

                foreach (Java.Lang.Object o in items)
                {
                    _items.Add(o.ToString());
                }

                base.AddAll(items);
            }

            /// <summary>
            /// The collection overload does the same for a List&lt;string&gt;.
            /// </summary>
            public override void AddAll(System.Collections.ICollection collection)
            {
                _items = new List<string>();

                List<string> temp = collection as List<string>;

                _items.AddRange(temp);

                base.AddAll(collection);
            }
        }

        /// <summary>
        /// Password prompt for switching the performed-by employee. It reports the result together
        /// with its spinner when dismissed; the result stays PASSWORD_INVALID unless OK is pressed
        /// with the right password.
        /// </summary>
        private class PasswordDialog : DialogFragment
        {
            private const string TAG = "PasswordDialog";
            private Activity mActivity;
            private EditText mPassword;
            private Employee mEmployee;
            private Spinner mSpinner;

            /// <summary>
            /// Starts with an empty handler so OnDismiss can raise the event without a null check.
            /// </summary>
            public event PasswordDialogDismissed OnPasswordDialogDismissed = (a, b) => { };

            public enum Result
            {
                PASSWORD_MATCHED,
                PASSWORD_INVALID
            }

            public delegate void PasswordDialogDismissed(Spinner performedBy, PasswordDialogDismissedEventArgs e);

            public class PasswordDialogDismissedEventArgs : EventArgs
            {
                public Result Result;
            }

            private PasswordDialogDismissedEventArgs _eventArgs;

            public PasswordDialog(Activity activity, Spinner performedBy, Employee employee)
            {
                mActivity = activity;
                mEmployee = employee;

                mSpinner = performedBy;

                // The default is invalid, so closing the dialog any other way counts as a failed
                // check.
                _eventArgs = new PasswordDialogDismissedEventArgs() { Result = Result.PASSWORD_INVALID };
            }

            /// <summary>
            /// The result is sent on every dismissal, including back or an outside tap.
            /// </summary>
            public override void OnDismiss(IDialogInterface dialog)
            {
                base.OnDismiss(dialog);
                OnPasswordDialogDismissed(mSpinner, _eventArgs);
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                Dialog d = base.OnCreateDialog(savedInstanceState);
                d.SetTitle("Password Required");
                return d;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                View view = inflater.Inflate(Resource.Layout.cm_linearlayout_nooptions, null);
                view.FindViewById<TextView>(Resource.Id.txt_label).Visibility = ViewStates.Gone;

                Button btnOk = view.FindViewById<Button>(Resource.Id.btn_select);
                mPassword = view.FindViewById<EditText>(Resource.Id.et_longText);
                mPassword.InputType = InputTypes.ClassText | InputTypes.TextVariationPassword;

                btnOk.Text = "OK";
                btnOk.Click += btnOk_Click;

                return view;
            }

            /// <summary>
            /// Checks the trimmed password against the employee through Authenticator, stores the
            /// result, and closes; OnDismiss then reports it.
            /// </summary>
            void btnOk_Click(object sender, EventArgs e)
            {
                string password = mPassword.Text.Trim();

                _eventArgs = new PasswordDialogDismissedEventArgs();

                if (Authenticator.validateEmployeePassword(mEmployee, password))
                {
                    _eventArgs.Result = Result.PASSWORD_MATCHED;
                }
                else
                {
                    _eventArgs.Result = Result.PASSWORD_INVALID;
                }

                Dismiss();
            }
        }

        /// <summary>
        /// Searchable list of predefined comments. Choosing one (or Clear) sets SelectedComment and
        /// raises OnCommentsDialogSelected before closing.
        /// </summary>
        private class CommentsDialog : DialogFragment
        {
            private const string TAG = "CommentsDialog";
            List<Comment> mComments;
            Activity mActivity;
            ListView mListView;

            public string SelectedComment { get; set; }
            public int Count { get; set; }



            EditText _searchText;

            /// <summary>
            /// Starts with an empty handler so the event can always be raised.
            /// </summary>
            public event EventHandler OnCommentsDialogSelected = (a, b) => { };

            public CommentsDialog(Activity activity, List<Comment> comments)
            {
                mActivity = activity;
                mComments = comments;
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                Dialog d = base.OnCreateDialog(savedInstanceState);
                d.RequestWindowFeature((int)WindowFeatures.NoTitle);
                return d;
            }

            public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
            {
                base.OnCreateView(inflater, container, savedInstanceState);

                View view = inflater.Inflate(Resource.Layout.fg_genericFormDetail, null);
                Button btnOk = view.FindViewById<Button>(Resource.Id.btn_save);
                btnOk.Visibility = ViewStates.Gone;
                Button btnClear = view.FindViewById<Button>(Resource.Id.btn_cancel);
                btnClear.Text = "Clear";
                btnClear.Click += btnClear_Click;

                View v2 = inflater.Inflate(Resource.Layout.field_edittext, null);
                TextView labelText2 = v2.FindViewById<TextView>(Resource.Id.txt_label);
                labelText2.Visibility = ViewStates.Gone;

                _searchText = v2.FindViewById<EditText>(Resource.Id.et_longText);
                view.FindViewById<LinearLayout>(Resource.Id.ln_PrimCont).AddView(v2);
                _searchText.TextChanged += _searchText_TextChanged;

                mListView = view.FindViewById<ListView>(Resource.Id.lstView);
                mListView.Adapter = new CommentsListViewAdapter(mActivity, mComments);
                mListView.ItemClick += mListView_ItemClick;

                return view;
            }

            /// <summary>
            /// Each keystroke rebuilds the list from the full comment set, filtered by short
            /// description.
            /// </summary>
            void _searchText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
            {
                // The match is a case-insensitive substring of ShortDescription using the trimmed
                // search text; empty text keeps every comment.
                List<Comment> temp = mComments.Where(x => { return x.ShortDescription.ToUpper().Contains(_searchText.Text.Trim().ToUpper()); }).ToList();
                mListView.Adapter = new CommentsListViewAdapter(mActivity, temp);
            }

            void btnClear_Click(object sender, EventArgs e)
            {
                SelectedComment = String.Empty;
                OnCommentsDialogSelected(this, null);
                Dismiss();
            }

            /// <summary>
            /// Picking a row yields its long description cut to 250 characters, the limit of the
            /// comments field. Example: a 300-character description keeps its first 250.
            /// </summary>
            void mListView_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
            {
                try
                {
                    Comment c = ObjectTypeHelper.Cast<Comment>(mListView.GetItemAtPosition(e.Position));
                    string s = c.LongDescription;
                    // Math.Min keeps Substring in range for texts shorter than 250 characters.
                    SelectedComment = s.Substring(0, Math.Min(s.Length, 250));
                    OnCommentsDialogSelected(this, null);
                }
                catch (System.Exception)
                {
                    SelectedComment = String.Empty;
                }
                finally
                {
                    Dismiss();
                }
            }

            /// <summary>
            /// List adapter showing each comment's ShortDescription in the platform's one-line row
            /// layout; the item ID is simply the position.
            /// </summary>
            private class CommentsListViewAdapter : Android.Widget.BaseAdapter<Comment>
            {
                Context mContext;
                List<Comment> mItems;

                public CommentsListViewAdapter(Context context, List<Comment> comments)
                {
                    mContext = context;
                    mItems = comments;
                }

                public override Comment this[int position]
                {
                    get { return mItems[position]; }
                }

                public override int Count
                {
                    get { return mItems.Count; }
                }

                public override long GetItemId(int position)
                {
                    return position;
                }

                /// <summary>
                /// A new row view is inflated every time; convertView is not reused.
                /// </summary>
                public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
                {
                    View view = mContext.GetSystemService(Context.LayoutInflaterService).JavaCast<LayoutInflater>().Inflate(Android.Resource.Layout.SimpleListItem1, null);
                    view.FindViewById<TextView>(Android.Resource.Id.Text1).Text = mItems[position].ShortDescription;
                    return view;
                }
            }
        }

        /// <summary>
        /// Full-screen note editor for the selected task. OK saves the trimmed text as the task
        /// comment and updates the row's indicator; Cancel closes without saving.
        /// </summary>
        private class NotesDialog : DialogFragment
        {
            private string _title, _message, _notes;
            private EditText _input;

            public event EventHandler DialogDismissed = (a, b) => { };

            public string Title
            {
                private get { return _title; }
                set { _title = value; }
            }

            public string Message
            {
                private get { return _title; }
                set { _message = value; }
            }

            public NotesDialog() { }
            public NotesDialog(string notes)
            {
                _notes = notes;
            }

            public override void OnAttach(Android.App.Activity activity)
            {
                try
                {
                    base.OnAttach(activity);
                }
                catch (Exception e)
                {
                    string s = e.Message;
                }
            }

            public override void OnDismiss(IDialogInterface dialog)
            {
                base.OnDismiss(dialog);
                DialogDismissed(new object(), new EventArgs());
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState)
            {
                base.OnCreateDialog(savedInstanceState);
                Dialog d = new Dialog(base.Activity);

                d.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
                d.SetContentView(Resource.Layout.dg_notes);
                d.SetTitle(_title);

                _input = d.FindViewById<EditText>(Resource.Id.et_longText);
                // Notes are limited to 250 characters as they are typed.
                _input.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(250) });
                d.FindViewById<TextView>(Resource.Id.dg_notes_tv_message).Text = _message;

                Button dg_confirm = d.FindViewById<Button>(Resource.Id.dg_notes_btn_confirm);
                Button dg_cancel = d.FindViewById<Button>(Resource.Id.dg_notes_btn_cancel);

                dg_confirm.Text = "OK";
                dg_cancel.Text = "Cancel";

                dg_confirm.Click += btn_positive_Click;
                dg_cancel.Click += btn_negative_Click;

                if (!string.IsNullOrEmpty(_notes))
                {
                    _input.Text = _notes;
                }

                return d;
            }
            void btn_negative_Click(object sender, EventArgs e)
            {
                this.Dismiss();
            }

            /// <summary>
            /// Saves the note and then decides the indicator. Non-empty text shows it; empty text
            /// hides it only when there is no attachment file or the attachment is queued for
            /// deletion.
            /// </summary>
            void btn_positive_Click(object sender, EventArgs e)
            {
                ((Activity as act_fill_form)._opTask_currentlySelectedForEdit.Comment) = _input.Text.Trim();
                bool attachmentStatus = (string.IsNullOrEmpty((Activity as act_fill_form)._opTask_currentlySelectedForEdit.Attachment.LocalFileName)) ? true : false;
                bool atdFlag = ((Activity as act_fill_form)._attachmentsToDelete == null) ? false : (Activity as act_fill_form)._attachmentsToDelete.Contains((Activity as act_fill_form)._opTask_currentlySelectedForEdit.Attachment);
                // Example: the note is cleared but a picture is still attached and not queued for
                // deletion, so the indicator stays visible.
                if (!string.IsNullOrEmpty(_input.Text.Trim()))
                {
                    (Activity as act_fill_form)._viewSelectedForEdit.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible;
                }
                else if (string.IsNullOrEmpty((Activity as act_fill_form)._opTask_currentlySelectedForEdit.Attachment.LocalFileName) || (((Activity as act_fill_form)._attachmentsToDelete != null) && ((Activity as act_fill_form)._attachmentsToDelete.Contains((Activity as act_fill_form)._opTask_currentlySelectedForEdit.Attachment))))
                    (Activity as act_fill_form)._viewSelectedForEdit.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Gone;
                Dismiss();
            }

            public interface YesNoListener
            {
                void onYes();
                void onNo();
            }
        }

        /// <summary>
        /// Picker types passed to IC_DateTimePicker: 0 for date, 1 for date and time, 2 for time.
        /// </summary>
        struct PickerDialogResources
        {
            public const int DATE = 0;
            public const int DATETIME = 1;
            public const int TIME = 2;
        }

        /// <summary>
        /// Opens the date picker for the selected task, or for the Completed Date row when no task
        /// is selected. It starts from the task's stored date when that parses, otherwise from now.
        /// </summary>
        void showDateTimePickerDialog()
        {
            DateTime date = DateTime.Now;
            int type = PickerDialogResources.DATE;
            bool defaultNull = false;

            if (_opTask_currentlySelectedForEdit != null)
            {
                // Data that is empty or does not parse falls back to the current time.
                if (!DateTime.TryParse(_opTask_currentlySelectedForEdit.Data, out date))
                    date = DateTime.Now;

                // Date-time tasks use the combined picker and pass defaultNull as true; plain DATE
                // rows and Completed Date use the date-only picker.
                if (_opTask_currentlySelectedForEdit.TaskType == "DATETIME" || _opTask_currentlySelectedForEdit.TaskType == "RENTALEVENTDATETIME")
                {
                    type = PickerDialogResources.DATETIME;
                    defaultNull = true;
                }
            }

            _dateTimePicker = new IC_DateTimePicker(this, type, date.ToString("yyyy-MM-dd HH:mm:ss"), defaultNull);
            // Removing before adding keeps at most one subscription of this handler on the picker.
            _dateTimePicker.OnDateTimeSet -= _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.OnDateTimeSet += _dateTimePicker_OnDateTimeSet;
            _dateTimePicker.Show();
        }

        /// <summary>
        /// Writes the picked value to the selected task or to the form's CompletedDate and updates
        /// the button. A cleared value (DateTime.MinValue) empties the task or resets the Completed
        /// Date row.
        /// </summary>
        void _dateTimePicker_OnDateTimeSet(object sender, IC_DateTimePicker.DateTimeSetEventArgs e)
        {
            if (!e.Cancelled)
            {
                DateTime temp = e.Date;

                // There was a date selected
                if (temp > DateTime.MinValue)
                {
                    // DATE tasks and Completed Date store only the date, e.g. "2021-03-04";
                    // date-time tasks also store the time.
                    string format = "yyyy-MM-dd";

                    if (_opTask_currentlySelectedForEdit != null)
                    {
                        if (_opTask_currentlySelectedForEdit.TaskType == "DATETIME" || _opTask_currentlySelectedForEdit.TaskType == "RENTALEVENTDATETIME")
                        {
                            format = "yyyy-MM-dd HH:mm:ss";
                        }
                        // The task stores the formatted string and is marked changed.
                        _opTask_currentlySelectedForEdit.Data = e.Date.ToString(format);
                        _opTask_currentlySelectedForEdit.Dirty = true;
                    }
                    else
                    {
                        // With no task selected, the pick backdates the whole form.
                        _operationForm.CompletedDate = e.Date;
                    }

                    _set_date_button.Text = e.Date.ToString(format);
                }
                else
                {
                    // Clearing a task stores null and shows "----".
                    if (_opTask_currentlySelectedForEdit != null)
                    {
                        _opTask_currentlySelectedForEdit.Data = null;
                        _opTask_currentlySelectedForEdit.Dirty = true;
                        _set_date_button.Text = "----";
                    }
                    else
                    {
                        // Clearing Completed Date restores the default DateTime, which the save
                        // handler replaces with the save time.
                        _viewCompletedDate.FindViewById<Button>(Resource.Id.et_longText).Text = "Tap to backdate...";
                        _operationForm.CompletedDate = new DateTime();
                    }
                }
            }
        }

        /// <summary>
        /// Builds every row once the form is initialized: the performed-by spinner, the master
        /// alias, attribute and task headers, one row per task, and the Completed Date row. It then
        /// warns about unsupported task types or an empty form and loads attachments.
        /// </summary>
        private void LoadForm()
        {
            // Runs only for an initialized form that has not been drawn yet, so repeat calls do
            // nothing.
            if (_operationForm.FormIsInitialized && !_formLoaded)
            {
                if (_operationForm.AssetDiagram != null)
                    _mnuViewDiagram.SetVisible(true);

                List<string> drawErrorTaskTypes = new List<string>();
                _taskViewMap = new Dictionary<int, View>();

                if (string.IsNullOrEmpty(_title))
                    _title = _operationForm.Description;

                // With one item, the title is that item's asset number; otherwise it is the form
                // description.
                if (_itemUIDs.Count() == 1)
                    Title = _items.FirstOrDefault().AssetNumber;
                else
                    Title = _title;

                _btn_save = FindViewById<Button>(Resource.Id.btn_save);
                _btn_save.Click += _btn_save_Click;

                _btn_cancel = FindViewById<Button>(Resource.Id.btn_cancel);
                _btn_cancel.Click += _btn_cancel_Click;

                // The performed-by row is shown only when the employee list loaded.
                if (_performedByEmpList != null)
                {
                    View v = LayoutInflater.Inflate(Resource.Layout.field_spinner, null);
                    Spinner spn = v.FindViewById<Spinner>(Resource.Id.et_longText);
                    TextView labelText = v.FindViewById<TextView>(Resource.Id.txt_label);
                    labelText.Text = "Performed By";
                    List<string> empNameList = new List<string>();
                    // Only employees with a non-empty name and status "A" are offered.
                    empNameList.AddRange(_performedByEmpList.Where(x => !string.IsNullOrEmpty(x.Name) && x.Status.Equals("A")).Select(x => { return x.Name; }).ToList());
                    IC_Common_Android.IC_DropDownAdapter _dropDownAdapter = new IC_Common_Android.IC_DropDownAdapter(this, empNameList, true);
                    spn.Adapter = _dropDownAdapter;

                    string empName = string.Empty;
                    // In edit mode the stored employee is preselected; for a new form, the
                    // logged-in user. Names are compared in upper case.
                    if (_editMode)
                    {
                        empName = _performedByEmpList.Where(x => x.EmployeeID == _operationForm.EmployeeID).Select(x => { return x.Name; }).FirstOrDefault();
                        if (empName != null)
                            empName = empName.ToUpper();
                    }
                    else
                    {
                        empName = IC_Config.LastLoggedUserName.ToUpper();
                    }

                    if (!string.IsNullOrEmpty(empName))
                    {
                        for (int i = 0; i < _dropDownAdapter.Count; i++)
                        {
                            if (_dropDownAdapter.GetItemAtPosition(i).ToString().ToUpper() == empName)
                            {
                                spn.SetSelection(i);
                                // Setting i to Count ends the search after the first match.
                                i = _dropDownAdapter.Count;
                            }
                        }
                    }

                    // The selection handler is attached after the initial selection is set.
                    spn.ItemSelected += spnPerformedBy_ItemSelected;
                    _linearLayout.AddView(v);
                }

                // Master forms get a name field limited to 50 characters, read back on save.
                if (_operationForm.IsMasterForm)
                {
                    View v = LayoutInflater.Inflate(Resource.Layout.field_edittext, null);
                    v.FindViewById<TextView>(Resource.Id.txt_label).Text = "Master-Form Name";

                    _masterFormAlias = v.FindViewById<EditText>(Resource.Id.et_longText);
                    _masterFormAlias.SetFilters(new IInputFilter[1] { new InputFilterLengthFilter(50) });
                    if (_editMode && !string.IsNullOrEmpty(_operationForm.MasterFormAlias))
                    {
                        _masterFormAlias.Text = _operationForm.MasterFormAlias;
                    }
                    _linearLayout.AddView(v);
                }

                // The "Editable Attributes" header appears only when at least one attribute-tagged
                // task exists.
                if (_operationForm.OperationFormTasks.Where(x => { return x.Tag == OperationFormTask.TagType.Attribute; }).Count() > 0)
                {
                    View v = LayoutInflater.Inflate(Resource.Layout.field_label, null);
                    v.FindViewById<TextView>(Resource.Id.txt_label).Text = "Editable Attributes";
                    _linearLayout.AddView(v);
                }

                // The "Form Fields (Tasks)" header is inserted once, just before the first
                // task-tagged entry.
                bool addTaskLabel = false;
                foreach (var task in _operationForm.OperationFormTasks)
                {
                    if (task.Tag == OperationFormTask.TagType.Task && !addTaskLabel)
                    {
                        View v = LayoutInflater.Inflate(Resource.Layout.field_label, null);
                        v.FindViewById<TextView>(Resource.Id.txt_label).Text = "Form Fields (Tasks)";
                        _linearLayout.AddView(v);
                        addTaskLabel = true;
                    }

                    // The placeholder view stays in place for types that draw nothing;
                    // addViewToWindow decides whether a row is shown.
                    View view = new View(this);

                    bool addViewToWindow = false;

                    // Each task type gets its own layout and change handler. Most handlers write
                    // the trimmed value to task.Data and set Dirty.
                    switch (task.TaskType)
                    {
                        // The comments field holds up to 250 characters over several lines. Its
                        // handler always writes, even while history is loading.
                        case "COMMENTS":
                            view = LayoutInflater.Inflate(Resource.Layout.field_edittext, null);

                            _formComments = view.FindViewById<EditText>(Resource.Id.et_longText);
                            _formComments.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(250) });
                            _formComments.SetSingleLine(false);
                            addViewToWindow = true;
                            if (_editMode)
                            {
                                _formComments.Text = task.Data;
                            }
                            // Keeps the task in step with every edit, including text set from the
                            // predefined comments picker.
                            _formComments.TextChanged += delegate
                            {
                                task.Data = _formComments.Text.Trim();
                                task.Dirty = true;
                            };
                            // The drop-down button is shown only when predefined comments exist.
                            if (_dropDownComments != null && _dropDownComments.Count > 0)
                            {
                                ImageButton btnDropDownComments = view.FindViewById<ImageButton>(Resource.Id.btn_select);
                                btnDropDownComments.SetImageDrawable(this.Resources.GetDrawable(Resource.Drawable.down_arrow_48));
                                btnDropDownComments.Click += btnComments_Click;
                            }
                            else
                                view.FindViewById<ImageButton>(Resource.Id.btn_select).Visibility = ViewStates.Gone;
                            break;
                        // Combo box with free text up to 250 characters, suggesting the task's
                        // drop-down values.
                        case "COMBOBOX":
                            view = LayoutInflater.Inflate(Resource.Layout.field_comboBox, null);

                            var cmbox = view.FindViewById<IC_ComboBox>(Resource.Id.et_comboBox);
                            cmbox.MaxLength = 250;
                            if (task.TaskDropDowns != null)
                            {
                                cmbox.SetAdaptor(task.TaskDropDowns.Select(x => { return x.Value; }).ToArray());
                            }

                            if (_editMode)
                            {
                                cmbox.Text = task.Data;
                            }

                            // Edits clear any yellow history colour and update the task, except
                            // while history is loading.
                            cmbox.cmboxTextChanged += delegate (System.Object a, EventArgs b)
                            {
                                if (!_loadingPreviousValues)
                                {
                                    cmbox.SetBackgroundColor(Color.Transparent);
                                    task.Data = cmbox.Text.Trim();
                                    task.Dirty = true;
                                }
                            };

                            addViewToWindow = true;

                            break;

                        // Free-text types share one row layout; the reference-number types have
                        // their own prefill rules and length limits below.
                        case "CERTREFNUM":
                        case "CUSTREFNUM":
                        case "REFNUM":
                        case "TEXT250":
                        case "TEXT50":
                        case "ELONGATIONTEMPORARY":
                        case "ELONGATIONTEMPORARY-METRIC":
                        case "ELONGATIONPERMANENT":
                        case "ELONGATIONPERMANENT-METRIC":
                        case "PROOFTESTTYPE":
                        case "PEAKLOAD":
                        case "TARGETLOAD":
                        case "TARGETLOADHOLDTIME":
                            view = LayoutInflater.Inflate(Resource.Layout.field_edittext, null);
                            EditText et = view.FindViewById<EditText>(Resource.Id.et_longText);

                            addViewToWindow = true;
                            // The default limit is 250 characters; REFNUM, CUSTREFNUM and the
                            // shorter text types use 50.
                            int maxLength = 250;

                            // REFNUM prefill order: the master form's reference number for a
                            // sub-form, then the task's own data, then the last reference number
                            // used in settings.
                            if (task.TaskType == "REFNUM")
                            {
                                maxLength = 50;
                                //if job is alerted and has ref num set the entry value to the reference number
                                if (_operationForm.IsSubForm && !string.IsNullOrEmpty(_masterRefNum))
                                {
                                    et.Text = _masterRefNum;
                                    // A row filled from the master is not shown, but the task
                                    // still gets the master value below.
                                    addViewToWindow = false;
                                }
                                else if (!string.IsNullOrEmpty(task.Data))
                                {
                                    et.Text = task.Data;
                                }
                                else
                                {
                                    et.Text = IC_Settings.LastRefNum;
                                }

                                // The prefilled value is written and marked dirty at once, so it
                                // is saved even without an edit.
                                task.Data = et.Text.Trim();
                                task.Dirty = true;
                            }
                            else if (task.TaskType == "CUSTREFNUM")
                            {
                                maxLength = 50;
                                //if job is alerted and has cust ref num set the entry value to the customer reference number
                                if (_operationForm.IsSubForm && !string.IsNullOrEmpty(_masterCustRefNum))
                                {
                                    et.Text = _masterCustRefNum;
                                    addViewToWindow = false;
                                }
                                else if (!string.IsNullOrEmpty(task.Data))
                                {
                                    et.Text = task.Data;
                                }
                                else
                                {
                                    et.Text = IC_Settings.LastCustRefNum;
                                }

                                task.Data = et.Text.Trim();
                                task.Dirty = true;
                            }
                            else if (task.TaskType != "CERTREFNUM" && task.TaskType != "COMMENTS")
                            {
                                // These types are limited to 50 characters.
                                if (task.TaskType == "TEXT50" ||
                                    task.TaskType == "PROOFTESTTYPE" ||
                                    task.TaskType == "PEAKLOAD" ||
                                    task.TaskType == "TARGETLOADHOLDTIME" ||
                                    task.TaskType == "TARGETLOAD")
                                    maxLength = 50;

                                ImageView ivText = view.FindViewById<ImageView>(Resource.Id.img_comments);
                                ivText.Visibility = ViewStates.Visible;
                                ivText.Click += delegate
                                {
                                    _btn_AddNotesAndAttachments_Click(task, view);
                                };

                                // The attachment indicator shows when the task already has a local
                                // file.
                                if (!string.IsNullOrEmpty(task.Attachment.LocalFileName))
                                    view.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible;
                            }

                            // The limit is applied after prefill, so only later typing is
                            // restricted by it.
                            et.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(maxLength) });

                            if (_editMode)
                            {
                                et.Text = task.Data;
                            }

                            // As with the other rows, edits update the task only when they are not
                            // coming from the history load.
                            et.TextChanged += delegate
                            {
                                if (!_loadingPreviousValues)
                                {
                                    et.SetBackgroundColor(Color.Transparent);

                                    task.Data = et.Text.Trim();
                                    task.Dirty = true;
                                }
                            };

                            break;
                        // Checkbox row; an unchecked box records nothing until it is toggled.
                        case "CHECKBOX":
                            view = LayoutInflater.Inflate(Resource.Layout.field_checkbox, null);

                            CheckBox checkBox = view.FindViewById<CheckBox>(Resource.Id.et_longText);

                            checkBox.Text = "";

                            if (_editMode)
                            {
                                bool chkFlag = false;
                                if (bool.TryParse(task.Data, out chkFlag))
                                    checkBox.Checked = chkFlag;
                            }

                            // The stored value is upper-case text, "TRUE" or "FALSE".
                            checkBox.CheckedChange += delegate
                            {
                                if (!_loadingPreviousValues)
                                {
                                    checkBox.SetBackgroundColor(Color.Transparent);
                                    // ToString gives "True" or "False", which is upper-cased
                                    // before storing.
                                    task.Data = checkBox.Checked.ToString().ToUpper();
                                    task.Dirty = true;
                                }
                            };

                            ImageView ivCheckBox = view.FindViewById<ImageView>(Resource.Id.img_comments);
                            ivCheckBox.Visibility = ViewStates.Visible;
                            ivCheckBox.Click += delegate
                            {
                                _btn_AddNotesAndAttachments_Click(task, view);
                            };

                            if (!string.IsNullOrEmpty(task.Attachment.LocalFileName))
                                view.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible;

                            addViewToWindow = true;

                            break;
                        // Result spinners draw from the pass/fail choices. A PASS/FAIL change
                        // raises the fail and non-fail events that the other result rows listen
                        // to.
                        case "CERTRESULT":
                        case "INSPRESULT":
                        case "PASS/FAIL":
                            view = LayoutInflater.Inflate(Resource.Layout.field_spinner, null);
                            Spinner spinner = view.FindViewById<Spinner>(Resource.Id.et_longText);

                            if (_operationForm.OperationID == -1)
                            {
                                List<String> a = new List<string>();
                                a.AddRange(_pass_fail_values);
                                a.Add("UTI");
                                _pass_fail_values = a.ToArray();
                            }

                            MyStringAdapter adapter = new MyStringAdapter(this, SPINNER_LAYOUT, _pass_fail_values);

                            adapter.SetDropDownViewResource(SPINNER_DROPDOWN_LAYOUT);
                            spinner.Adapter = adapter;

                            // A stored value is selected only if it exactly matches one of the
                            // choices.
                            if (_editMode && !string.IsNullOrEmpty(task.Data))
                            {
                                if (_pass_fail_values.Contains(task.Data))
                                {
                                    int pass_fail_index = Array.FindIndex(_pass_fail_values, x => x == task.Data);
                                    spinner.SetSelection(pass_fail_index);
                                }
                            }

                            ImageView ivPassFail = view.FindViewById<ImageView>(Resource.Id.img_comments);
                            ivPassFail.Visibility = ViewStates.Visible;
                            ivPassFail.Click += delegate
                            {
                                _btn_AddNotesAndAttachments_Click(task, view);
                            };

                            if (!string.IsNullOrEmpty(task.Attachment.LocalFileName))
                                view.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible;

                            // Selecting "FAIL" raises OnTaskFailed; any other value raises
                            // OnNonFailValueSet.
                            spinner.ItemSelected += delegate
                            {
                                if (!_loadingPreviousValues)
                                {
                                    spinner.SetBackgroundColor(Color.Transparent);

                                    task.Data = spinner.SelectedItem.ToString();
                                    task.Dirty = true;

                                    // The comparison is exact, so only the "FAIL" entry raises the
                                    // failure event.
                                    if (task.Data == "FAIL")
                                    {
                                        OnTaskFailed(null, null);
                                    }
                                    else
                                    {
                                        OnNonFailValueSet(null, null);
                                    }
                                }
                            };

                            // CERTRESULT and INSPRESULT rows follow the other rows' results; a
                            // PASS/FAIL row does not subscribe to its own events.
                            if (task.TaskType != "PASS/FAIL")
                            {
                                // With ForceFailInspection, any failing task forces this result
                                // row to "FAIL" and locks it.
                                OnTaskFailed += delegate
                                {
                                    if (_operationForm.ForceFailInspection)
                                    {
                                        spinner.SetSelection((Array.IndexOf(_pass_fail_values, "FAIL")));
                                        spinner.Enabled = false;
                                    }
                                };

                                // When a non-fail value is set, the row is unlocked only if no
                                // pass/fail-family task still holds "FAIL" or "FAIL(CRITICAL)".
                                if (_operationForm.ForceFailInspection)
                                {
                                    OnNonFailValueSet += delegate
                                    {
                                        bool IsEnabled = true;
                                        foreach (OperationFormTask tempTask in _operationForm.OperationFormTasks)
                                        {
                                            if (tempTask.Data == "FAIL" || tempTask.Data == "FAIL(CRITICAL)")
                                            {
                                                if (tempTask.TaskType == "P/PR/PM/F/FC/NA/DNI" ||
                                                    tempTask.TaskType == "PASS/FAIL" ||
                                                    tempTask.TaskType == "PASS/FAIL/NA" ||
                                                    tempTask.TaskType == "PASS/FAIL/NA/DNI")
                                                {
                                                    IsEnabled = false;
                                                }
                                            }
                                        }
                                        spinner.Enabled = IsEnabled;
                                    };
                                }

                                // When the form sets its result to fail, the spinner moves to the
                                // entry matching the task's current data.
                                _operationForm.OnFormResultSetToFail += delegate
                                {
                                    int result_pass_fail_index = Array.FindIndex(_pass_fail_values, x => x == task.Data);
                                    spinner.SetSelection(result_pass_fail_index);
                                };
                            }

                            // For OperationID -1, the row is fixed on "UTI" and cannot be changed.
                            if (_operationForm.OperationID == -1)
                            {
                                spinner.SetSelection(adapter.GetPosition("UTI"));
                                spinner.Enabled = false;
                            }

                            addViewToWindow = true;
                            break;
                        // Spinner types with fixed or task-defined choices. INSPINSTRUCTION can be
                        // forced to SCRAP, and the pass/fail families raise the fail events.
                        case "CONDITIONDROPDOWN":
                        case "DROPDOWN":
                        case "GENERATEWORKORDER":
                        case "INSPINSTRUCTION":
                        case "P/PR/PM/F/FC/NA/DNI":
                        case "PASS/FAIL/NA":
                        case "PASS/FAIL/NA/DNI":
                        case "RENTALTYPE":
                        case "YES/NO":
                        case "YES/NO/NA":
                            view = LayoutInflater.Inflate(Resource.Layout.field_spinner, null);
                            Spinner typeSpinner = view.FindViewById<Spinner>(Resource.Id.et_longText);

                            // Each type picks its own choice list below; unknown inner types get a
                            // single empty entry.
                            string[] adaptorValues = { string.Empty };
                            switch (task.TaskType)
                            {
                                // DROPDOWN choices are the task's drop-down values after a leading
                                // empty entry.
                                case "DROPDOWN":
                                    List<string> dropDownValues = new List<string>();
                                    dropDownValues.Add(string.Empty);

                                    if (task.TaskDropDowns != null && task.TaskDropDowns.Count > 0)
                                    {
                                        dropDownValues.AddRange(task.TaskDropDowns.Select(x => { return x.Value; }));
                                    }

                                    adaptorValues = dropDownValues.ToArray();
                                    break;
                                case "CONDITIONDROPDOWN":
                                    adaptorValues = _condition_values;
                                    break;
                                case "GENERATEWORKORDER":
                                    adaptorValues = _generate_alert_values;
                                    break;
                                case "INSPINSTRUCTION":
                                    if (_operationForm.OperationID == -1)
                                    {
                                        List<String> l = new List<string>();
                                        l.AddRange(_inspection_instruction_values);
                                        l.Add("NOTFOUND");
                                        _inspection_instruction_values = l.ToArray();
                                    }
                                    adaptorValues = _inspection_instruction_values;
                                    // With ForceFailInspection, a failing form or task forces the
                                    // instruction to SCRAP and locks it; the non-fail handler
                                    // unlocks it once no pass/fail-family task still fails.
                                    if (_operationForm.ForceFailInspection)
                                    {

                                        _operationForm.OnFormResultSetToFail += delegate
                                        {
                                            typeSpinner.SetSelection((Array.IndexOf(adaptorValues, "SCRAP")));
                                            typeSpinner.Enabled = false;

                                        };
                                        OnTaskFailed += delegate
                                        {
                                            typeSpinner.SetSelection((Array.IndexOf(adaptorValues, "SCRAP")));
                                            typeSpinner.Enabled = false;
                                        };

                                        // The scan covers every task on the form, not only the one
                                        // just changed.
                                        OnNonFailValueSet += delegate
                                        {
                                            bool IsEnabled = true;
                                            foreach (OperationFormTask tempTask in _operationForm.OperationFormTasks)
                                            {
                                                if (tempTask.Data == "FAIL" || tempTask.Data == "FAIL(CRITICAL)")
                                                {
                                                    if (tempTask.TaskType == "P/PR/PM/F/FC/NA/DNI" ||
                                                        tempTask.TaskType == "PASS/FAIL" ||
                                                        tempTask.TaskType == "PASS/FAIL/NA" ||
                                                        tempTask.TaskType == "PASS/FAIL/NA/DNI")
                                                    {
                                                        IsEnabled = false;
                                                    }
                                                }
                                            }
                                            typeSpinner.Enabled = IsEnabled;
                                        };
                                    }

                                    break;
                                case "P/PR/PM/F/FC/NA/DNI":
                                    adaptorValues = _p_pr_pm_f_fc_na_dni_values;
                                    break;
                                case "PASS/FAIL/NA":
                                    adaptorValues = _pass_fail_na_values;
                                    break;
                                case "PASS/FAIL/NA/DNI":
                                    adaptorValues = _pass_fail_na_dni_values;
                                    break;
                                case "YES/NO":
                                    adaptorValues = _yes_no_values;
                                    break;
                                case "YES/NO/NA":
                                    adaptorValues = _yes_no_na_values;
                                    break;
                                case "RENTALTYPE":
                                    adaptorValues = _rental_type_values;
                                    break;
                                default:
                                    adaptorValues = new string[] { string.Empty };
                                    break;
                            }

                            // The adapter gets its own copy of the choices, so entries added later
                            // do not change the shared arrays.
                            MyStringAdapter pAdapter = new MyStringAdapter(this, SPINNER_LAYOUT, adaptorValues);

                            pAdapter.SetDropDownViewResource(SPINNER_DROPDOWN_LAYOUT);
                            typeSpinner.Adapter = pAdapter;

                            // A stored value is matched without regard to case. A value not in the
                            // list is added to the adapter so it still shows and is kept.
                            if (_editMode && !string.IsNullOrEmpty(task.Data))
                            {
                                int pass_fail_index = Array.FindIndex(adaptorValues, x => x.ToUpper().Equals(task.Data.ToUpper()));
                                if (pass_fail_index >= 0)
                                {
                                    typeSpinner.SetSelection(pass_fail_index);
                                }
                                else
                                {
                                    // Example: a DROPDOWN whose stored "Blue" is no longer offered
                                    // gets "Blue" appended and selected.
                                    pAdapter.Add(task.Data);
                                    typeSpinner.SetSelection((typeSpinner.Adapter as MyStringAdapter).GetPosition(task.Data));
                                }
                            }
                            else if (adaptorValues.Contains("DNI"))
                            {
                                // New forms preselect "DNI" where it is offered, e.g. index 4 of
                                // the PASS/FAIL/NA/DNI list.
                                typeSpinner.SetSelection((pAdapter.GetPosition("DNI")));
                            }
                            else if (adaptorValues.Length == 1)
                            {
                                // A list with one entry selects it.
                                typeSpinner.SetSelection(0);
                            }


                            ImageView ivDropDown = view.FindViewById<ImageView>(Resource.Id.img_comments);
                            ivDropDown.Visibility = ViewStates.Visible;
                            ivDropDown.Click += delegate
                            {
                                _btn_AddNotesAndAttachments_Click(task, view);
                            };

                            if (!string.IsNullOrEmpty(task.Attachment.LocalFileName))
                                view.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible;

                            // New GENERATEWORKORDER rows start on index 1, which is "FALSE".
                            if (task.TaskType == "GENERATEWORKORDER" && !(_editMode && !string.IsNullOrEmpty(task.Data)))
                            {
                                typeSpinner.SetSelection(1);
                            }


                            // User selections store the chosen text. INSPINSTRUCTION also updates
                            // the form's instruction, and failing values raise OnTaskFailed.
                            typeSpinner.ItemSelected += delegate
                            {
                                if (!_loadingPreviousValues)
                                {
                                    typeSpinner.SetBackgroundColor(Color.Transparent);
                                    task.Data = typeSpinner.SelectedItem.ToString();

                                    // The form's InspectionInstruction stays in step with this
                                    // row.
                                    if (task.TaskType == "INSPINSTRUCTION")
                                        _operationForm.InspectionInstruction = task.Data;

                                    if (task.Data == "FAIL" || task.Data == "FAIL(CRITICAL)")
                                    {
                                        OnTaskFailed(null, null);
                                    }

                                    task.Dirty = true;

                                    // Only the pass/fail families raise OnNonFailValueSet for
                                    // non-failing values, so other dropdowns do not unlock forced
                                    // rows.
                                    if (task.Data != "FAIL" && task.Data != "FAIL(CRITICAL)")
                                    {
                                        if (task.TaskType == "P/PR/PM/F/FC/NA/DNI" ||
                                            task.TaskType == "PASS/FAIL" ||
                                            task.TaskType == "PASS/FAIL/NA" ||
                                            task.TaskType == "PASS/FAIL/NA/DNI")
                                        {
                                            OnNonFailValueSet(null, null);
                                        }
                                    }
                                }
                            };

                            // A scrap form (-2) fixes the instruction on "SCRAP"; a -1 form fixes
                            // it on "NOTFOUND".
                            if (_operationForm.OperationID == -2)
                            {
                                typeSpinner.SetSelection(pAdapter.GetPosition("SCRAP"));
                                typeSpinner.Enabled = false;
                            }
                            else if (_operationForm.OperationID == -1)
                            {
                                typeSpinner.SetSelection(pAdapter.GetPosition("NOTFOUND"));
                                typeSpinner.Enabled = false;
                            }

                            addViewToWindow = true;
                            break;
                        // Work-order status spinners choose between closed/open or
                        // complete/incomplete lists. A stored value is selected only if it matches
                        // exactly.
                        case "WOCLOSED":
                        case "WOCOMPLETION":
                            view = LayoutInflater.Inflate(Resource.Layout.field_spinner, null);
                            Spinner woSpinner = view.FindViewById<Spinner>(Resource.Id.et_longText);


                            MyStringAdapter woAdapter;
                            if (task.TaskType == "WOCLOSED")
                            {
                                woAdapter = new MyStringAdapter(this, SPINNER_LAYOUT, _wo_closed_values);
                            }
                            else
                            {
                                woAdapter = new MyStringAdapter(this, SPINNER_LAYOUT, _wo_completed_values);
                            }
                            woAdapter.SetDropDownViewResource(SPINNER_DROPDOWN_LAYOUT);
                            woSpinner.Adapter = woAdapter;

                            // The match uses the adapter's mirror list.
                            if (_editMode && !string.IsNullOrEmpty(task.Data))
                            {
                                if (woAdapter.Items.Contains(task.Data))
                                {
                                    int wocl_index = woAdapter.Items.FindIndex(x => x == task.Data);
                                    woSpinner.SetSelection(wocl_index);
                                }
                            }

                            woSpinner.ItemSelected += delegate
                            {
                                if (!_loadingPreviousValues)
                                {
                                    woSpinner.SetBackgroundColor(Color.Transparent);

                                    task.Data = woSpinner.SelectedItem.ToString();
                                    task.Dirty = true;
                                }
                            };

                            addViewToWindow = true;
                            break;
                        // Date row. The button shows "----" until a date is set; taps open the
                        // date picker for this task.
                        case "DATE":


                            view = LayoutInflater.Inflate(Resource.Layout.field_date, null);

                            Button btn_date = view.FindViewById<Button>(Resource.Id.et_longText);
                            btn_date.Text = "----";

                            if (_editMode)
                            {
                                DateTime dtEdit = new DateTime();
                                if (DateTime.TryParse(task.Data, out dtEdit))
                                    btn_date.Text = dtEdit.ToString("yyyy-MM-dd");
                            }

                            ImageView ivDate = view.FindViewById<ImageView>(Resource.Id.img_comments);
                            ivDate.Visibility = ViewStates.Visible;
                            ivDate.Click += delegate
                            {
                                _btn_AddNotesAndAttachments_Click(task, view);
                            };

                            if (!string.IsNullOrEmpty(task.Attachment.LocalFileName))
                                view.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible;

                            // The button and task are stored first so the picker's handler knows
                            // which row and task to update.
                            btn_date.Click += delegate
                            {
                                _set_date_button = btn_date;
                                _opTask_currentlySelectedForEdit = task;
                                showDateTimePickerDialog();
                            };

                            addViewToWindow = true;
                            break;
                        // Date-time row. It shares the date layout and uses the combined picker
                        // when tapped.
                        case "DATETIME":
                        case "RENTALEVENTDATETIME":
                            view = LayoutInflater.Inflate(Resource.Layout.field_date, null);

                            Button btn_date1 = view.FindViewById<Button>(Resource.Id.et_longText);

                            btn_date1.Text = "----";

                            if (_editMode)
                            {
                                DateTime dtEdit = new DateTime();
                                if (DateTime.TryParse(task.Data, out dtEdit))
                                    btn_date1.Text = dtEdit.ToString("yyyy-MM-dd");
                            }
                            else if (_loadingPreviousValues)
                            {
                                // While history is loading, the button shows the matching previous
                                // result's raw data.
                                btn_date1.Text = _previousOpResults.Where(x => { return x.TaskID == task.TaskID; })
                                    .Select(x => { return x.Data; })
                                    .FirstOrDefault();
                            }

                            ImageView ivDateTime = view.FindViewById<ImageView>(Resource.Id.img_comments);
                            ivDateTime.Visibility = ViewStates.Visible;
                            ivDateTime.Click += delegate
                            {
                                _btn_AddNotesAndAttachments_Click(task, view);
                            };

                            if (!string.IsNullOrEmpty(task.Attachment.LocalFileName))
                                view.FindViewById<ImageView>(Resource.Id.img_comments2).Visibility = ViewStates.Visible;

                            btn_date1.Click += delegate
                            {
                                _set_date_button = btn_date1;
                                _opTask_currentlySelectedForEdit = task;
                                showDateTimePickerDialog();
                            };

                            addViewToWindow = true;
                            break;

                        // Section headers show only the task description as a label.
                        case "SECTIONHEADER":
                            view = LayoutInflater.Inflate(Resource.Layout.field_label, null);
                            addViewToWindow = true;
                            break;
                        // Signature row. In edit mode the stored image is shown from a temporary
                        // copy, and the button opens the signature dialog, preloaded with any
                        // existing signature.
                        case "SIGNATURE":
                            view = LayoutInflater.Inflate(Resource.Layout.field_signature, null);
                            ImageButton btn_launchSignatureDialog = view.FindViewById<ImageButton>(Resource.Id.btn_select);
                            ImageView iv_signaturePad = view.FindViewById<ImageView>(Resource.Id.et_longText);

                            // A stored signature is a file name in the data files folder.
                            if (_editMode && !string.IsNullOrEmpty(task.Data))
                            {
                                string filename = task.Data;
                                string filenameWoExt = System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, filename);
                                try
                                {

                                    // The image is copied to the public pictures folder and
                                    // decoded from there; Finish deletes the copy.
                                    string tempFilePath = System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_PUBLIC_PICTURES_FOLDER.AbsolutePath, task.Data);
                                    IC_Common_Android.CreateDirectoryForPictures();
                                    if (!System.IO.File.Exists(tempFilePath))
                                        System.IO.File.Copy(filenameWoExt, tempFilePath);

                                    if (_tempFilePathList == null)
                                        _tempFilePathList = new List<string>();

                                    // Every copied path is remembered, even when the copy already
                                    // existed.
                                    _tempFilePathList.Add(tempFilePath);
                                    using (var fileInputStream = new FileStream(tempFilePath, FileMode.Open))
                                    {
                                        byte[] bitmapData = new byte[fileInputStream.Length];
                                        fileInputStream.Read(bitmapData, 0, bitmapData.Length);
                                        Bitmap bitmap = BitmapFactory.DecodeByteArray(bitmapData, 0, bitmapData.Length);
                                        iv_signaturePad.SetImageBitmap(bitmap);
                                    }
                                }
                                catch (System.IO.FileNotFoundException)
                                {
                                    // A missing signature file shows the blank signature image
                                    // instead of failing the row.
                                    iv_signaturePad.SetImageResource(Resource.Drawable.blank_signature);
                                }
                            }

                            // The task and row are stored before the dialog opens so
                            // signatureDialog_OnDialogDismissed updates the right ones.
                            btn_launchSignatureDialog.Click += delegate
                            {
                                PribeVioActivity.SignatureDialog sd = new PribeVioActivity.SignatureDialog(this);
                                sd.OnDialogDismissed += signatureDialog_OnDialogDismissed;

                                _opTask_currentlySelectedForEdit = task;
                                _viewSelectedForEdit = view;

                                // An existing signature is decoded from the data folder and passed
                                // to the dialog so the user sees it.
                                if (!string.IsNullOrEmpty(task.Data))
                                {
                                    string filenameWoExt = System.IO.Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, task.Data);
                                    Android.Graphics.BitmapFactory.Options options = new Android.Graphics.BitmapFactory.Options();
                                    options.InPreferredConfig = Android.Graphics.Bitmap.Config.Argb8888;
                                    Bitmap bitmap = BitmapFactory.DecodeFile(filenameWoExt, options);
                                    sd.SetExistingSignatureImage(bitmap);
                                }

                                sd.ShowDialog();
                            };

                            addViewToWindow = true;

                            break;

                        // Attribute-tagged tasks of any other type become a free-text row of up to
                        // 250 characters. Any other unknown type is listed in a warning, except
                        // TIMESTAMP, which the save handler fills in.
                        default:
                            if (task.Tag == OperationFormTask.TagType.Attribute)
                            {
                                view = LayoutInflater.Inflate(Resource.Layout.field_edittext, null);
                                EditText edText = view.FindViewById<EditText>(Resource.Id.et_longText);

                                edText.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(250) });
                                if (_editMode)
                                {
                                    edText.Text = task.Data;
                                }

                                edText.TextChanged += delegate
                                {
                                    task.Data = edText.Text.Trim();
                                    task.Dirty = true;
                                };

                                addViewToWindow = true;
                            }
                            else
                            {
                                // TIMESTAMP tasks get no row because their value is the save time.
                                if (!task.TaskType.Equals("TIMESTAMP"))
                                    drawErrorTaskTypes.Add(task.TaskType);
                            }
                            break;
                    }
                    // Tasks with status "I" lose their notes-and-pictures button.
                    if (task.TaskStatus == "I")
                    {
                        ImageView iv = view.FindViewById<ImageView>(Resource.Id.img_comments);
                        if (iv != null)
                            iv.Visibility = ViewStates.Gone;
                    }

                    // Shown rows get the note indicator when a comment exists, the task
                    // description as label, and an entry in _taskViewMap.
                    if (addViewToWindow)
                    {
                        if (!string.IsNullOrEmpty(task.Comment))
                        {
                            ImageView iv_3 = view.FindViewById<ImageView>(Resource.Id.img_comments2);
                            iv_3.Visibility = ViewStates.Visible;
                        }
                        view.FindViewById<TextView>(Resource.Id.txt_label).Text = task.Description;
                        // Adding to the map fails on a repeated task ID, so each task ID may
                        // appear only once among shown rows.
                        _taskViewMap.Add(task.ID, view);
                        _linearLayout.AddView(view);
                    }
                }

                // The history flag is cleared once all rows exist.
                _loadingPreviousValues = false;

                //Set the View and listener for Date/Time Completed
                View completedDateView = LayoutInflater.Inflate(Resource.Layout.field_date, null);
                completedDateView.FindViewById<TextView>(Resource.Id.txt_label).Text = "Completed Date";
                Button btn_completedDate = completedDateView.FindViewById<Button>(Resource.Id.et_longText);
                // New forms show a prompt; edit mode shows the stored completed date.
                btn_completedDate.Text = "Tap to backdate...";

                if (_editMode)
                    btn_completedDate.Text = _operationForm.CompletedDate.ToString("yyyy-MM-dd");

                _viewCompletedDate = completedDateView;

                ImageView attachments = _viewCompletedDate.FindViewById<ImageView>(Resource.Id.img_comments);
                attachments.Visibility = ViewStates.Gone;

                // A null selected task tells the picker handler to set the form's CompletedDate.
                btn_completedDate.Click += delegate
                {
                    _set_date_button = btn_completedDate;
                    _opTask_currentlySelectedForEdit = null;
                    showDateTimePickerDialog();
                };

                _linearLayout.AddView(completedDateView);

                // One warning lists every task type that could not be drawn, one per line.
                if (drawErrorTaskTypes.Count > 0)
                {
                    string title = "Warning";
                    string message = "The following TaskTypes are not valid on this device:\n" + string.Join("\n", drawErrorTaskTypes) + "\nContact PribeVio Support if help is required";
                    IC_Common_Android.ShowAlert(this, title, message);
                }

                // A form with no tasks gets a warning but is still shown.
                if (_operationForm.OperationFormTasks.Length == 0)
                {
                    IC_Common_Android.ShowAlert(this, "Warning", "There are no tasks associated with this form.");
                }

                // Attachments are loaded after the rows exist; the badge is refreshed when loading
                // finishes.
                setFormAttachments();
                _formLoaded = true;
            }
        }
    }
}
