/*
 * Drives a fill-in form for one operation run against one or more selected items: it picks the
 * operation, builds the list of tasks and editable item attributes, checks the answers and writes
 * the result rows. InitializeOperationForm must run first. It validates the items, reads client
 * module flags and chooses or asks for an operation. LoadTasks then builds OperationFormTasks and,
 * when OpResultsGUID names a saved result, LoadFormForEdit fills in the stored answers. Save is
 * re-entrant: ValidateBeforeSave copies answers into the inherited OpResult fields and calls
 * PromptUser for each problem, and the UserResponded handlers call Save again once the matching
 * confirmation flag is true. Once validation has passed and SaveConfirmed is set, SaveFormData
 * writes one result row per item with its details, attribute updates and attachments, and for a
 * sub form it recomputes the master form's result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Core.BL
{
    public abstract class OperationForm : OpResult
    {
        #region constants
        /// <summary>
        /// Starting value of the two work-order tracking variables in ValidateBeforeSave, so a form
        /// with no WOCLOSED or WOCOMPLETION task never trips the complete-but-open check.
        /// </summary>
        private const string WO_UNCHANGED = "UNCHANGED";
        /// <summary>
        /// Task and result answers are compared with these literal strings. A task answer of FAIL
        /// or FAIL_CRITICAL counts as a failed task, but only an exact FAIL result triggers the
        /// result-level fail prompts and the scrap-or-repair rule.
        /// </summary>
        private const string FAIL = "FAIL";
        private const string FAIL_CRITICAL = "FAIL(CRITICAL)";
        private const string PASS = "PASS";
        private const string COMPLETE = "COMPLETE";
        /// <summary>
        /// SCRAP and REPAIR are the inspection instruction values that change an item's status when
        /// a sub form is saved, and the only values FORCESCRAPREPAIRONFAIL accepts after a FAIL
        /// result.
        /// </summary>
        private const string SCRAP = "SCRAP";
        private const string REPAIR = "REPAIR";
        private const string OPEN = "OPEN";
        #endregion

        #region private variables
        /// <summary>
        /// Set by ValidateItemUIDs only when every selected item shares one sub-category. Otherwise
        /// it stays 0, and that value is what the category default lookup and the attribute task
        /// constructors receive.
        /// </summary>
        int _categoryID = 0;
        /// <summary>
        /// The items the form acts on. The first entry decides which operations are offered and
        /// supplies the item status lookups in LoadTasks, and SaveFormData writes one result row
        /// per entry and writes index 0 unconditionally.
        /// </summary>
        int[] _itemUID_array;
        Core.DL.Database _db;
        private Item _item;
        /// <summary>
        /// Read only by the RENTALTYPE check in ValidateBeforeSave, which fails unless both the
        /// customer and the location are greater than zero.
        /// </summary>
        private int _rentalCustomer = 0;
        private int _rentalLocation = 0;
        /// <summary>
        /// Filled only after a successful Save, with the GUID that SaveFormData returned.
        /// </summary>
        private string _newOpResultsGUID;
        /// <summary>
        /// One slot per saved item. SaveFormData sizes it to the item count and then stores the
        /// GUID returned by SaveOpResult for each item in that item's slot.
        /// </summary>
        string[] _opResultsGUIDs;
        /// <summary>
        /// Becomes true only when InitializeOperationForm has chosen an operation and produced a
        /// non-null task array. ValidateBeforeSave returns false while this is unset.
        /// </summary>
        private bool _initialized;
        /// <summary>
        /// True when the selected operation's type is exactly "Certification". It switches the
        /// forced-fail prompt on INSPINSTRUCTION from the inspection wording to the certification
        /// wording.
        /// </summary>
        private bool _isCert = false;
        /// <summary>
        /// These flags and _requireComments are each set to true in InitializeOperationForm when a
        /// client module with the matching ID exists, and only on the pass where no operation is
        /// selected yet. Nothing here sets them back to false, so a later initialization keeps any
        /// flag already raised.
        /// </summary>
        private bool _forceRefNum = false;
        private bool _forceCustRefNum = false;
        private bool _forceFailInspection = false;
        private bool _forceScrapRepairOnFail = false;
        private bool _requireNotesOnTasks = false;
        private bool _requireAnswerForAllOpsTasks = false;

        private bool _requireComments = false;
        #endregion

        #region public constants
        /// <summary>
        /// PromptUser receives a PromptUserMessage value, not these strings. Being protected
        /// constants, they are available to subclasses that turn a message value into text.
        /// </summary>
        protected const string MSG_ITEMS_CRITICAL_ERROR = "Unable to perform Operation on selected Assets.";
        protected const string MSG_ATTRIBUTE_MANDATORY = "The following Attributes are mandatory and can not be blank:";
        protected const string MSG_INCOMPLETE = "Error: All tasks in the Operation on the Form must be answered before saving.";
        protected const string MSG_FORCE_SCRAP_REPAIR_FAIL = "This Operation has been failed. Inspection Instruction must be SCRAP or REPAIR.";
        protected const string MSG_TASKNOTES_EMPTY = "A required Notes field has been left blank. Please fill in all Notes fields.";
        protected const string MSG_RENTAL_MISSING_CUST_LOC = "Error: For a Rental Operation, you must set a Customer and Location.";
        protected const string MSG_CERT_FORCE_FAIL = "You have FAILED at least one task - Certification must be saved as 'FAIL' with the Instruction as 'SCRAP'";
        protected const string MSG_INSP_FORCE_FAIL = "You have FAILED at least one task - Inspection must be saved as 'FAIL' with the Instruction as 'SCRAP'";
        protected const string MSG_CERT_FAIL = "Warning: You are FAILing this item's Certification.  To save this FAILed Certification anyway click Yes. Save anyway?";
        protected const string MSG_INSP_FAIL = "Warning: You are FAILing this item's Inspection.  To save this FAILed Inspection anyway click Yes. Save anyway?";
        protected const string MSG_CERT_PASS_WITH_FAILS = "WARNING: You have FAILed tasks but you are PASSing this Certification. To save this Certification as PASS even though you have FAILed tasks, click Yes.  Save anyway?";
        protected const string MSG_INSP_PASS_WITH_FAILS = "WARNING: You have FAILed tasks but you are PASSing this Inspection. To save this Inspection as PASS even though you have FAILed tasks, click Yes.  Save anyway?";
        protected const string MSG_COMPLETE_WO_OPEN = "You cannot leave a complete Work Order OPEN.";
        protected const string MSG_UNTOUCHED = "You have tasks in this operation that you have imported from a previous operation and have not modified or touched.  To accept responsibility for the answers to these tasks and continue saving click Yes, otherwise click No.";
        protected const string MSG_SAVE_AND_CLOSE = "You are about to Save and Close this Operation.";
        protected const string MSG_SAVE_AND_CLOSE_MULTI = "You are about to Save this Operation for multiple items.";
        protected const string MSG_SAVE_AND_CLOSE_MASTER = "This Master Form will now be created with a new series of Sub Forms.";
        protected const string MSG_SAVE_SUCCESSFUL = "Operation Saved";
        protected const string MSG_SAVE_FAILED = "Unable to save Operation";
        protected const string MSG_REQUIRE_COMMENTS = "Error: The Comments field cannot be Empty.";
        #endregion

        #region private messages
        protected const string TITLE_ERROR = "Error!";
        protected const string TITLE_WARNING = "Warning";
        protected const string TITLE_SUCCESS = "Success!";
        #endregion

        #region control variables
        /// <summary>
        /// While one of these is false, ValidateBeforeSave raises the matching prompt and fails
        /// validation. Once it is true, that check is skipped on the next Save. Nothing here resets
        /// them, so one confirmation lasts for the life of the form object.
        /// </summary>
        protected bool ConfirmedCertPassWithFails = false;
        protected bool ConfirmedInspPassWithFails = false;
        protected bool ConfirmedCertFail = false;
        protected bool ConfirmedInspFail = false;
        protected bool ConfirmedUntouched = false;
        /// <summary>
        /// Caches a successful ValidateBeforeSave. Once it is true, later Save calls skip
        /// validation entirely, so answers changed after that point are not checked again.
        /// </summary>
        protected bool HasPassedValidation = false;
        /// <summary>
        /// Second gate for writing. While it is false, a validated Save only raises one of the
        /// save-and-close prompts; the write happens on the Save call made after this becomes true.
        /// </summary>
        protected bool SaveConfirmed = false;
        #endregion

        #region public variables
        /// <summary>
        /// 0 means no operation has been chosen, which makes InitializeOperationForm validate the
        /// items and pick or ask for one. When it is -1, the CERTRESULT branch skips its fail
        /// prompts and does not set OperationResult.
        /// </summary>
        public int SelectedOperationID;
        /// <summary>
        /// Built by LoadTasks. ValidateBeforeSave walks it in array order, and this order matters:
        /// a failed task counts against a CERTRESULT or INSPRESULT answer only if it appears
        /// earlier in the array.
        /// </summary>
        public OperationFormTask[] OperationFormTasks;
        /// <summary>
        /// When true, InitializeOperationForm offers only the category's default inspection
        /// operation and skips the default certification and path operations.
        /// </summary>
        public bool ClickAndPass = false;
        public String Description = null;
        /// <summary>
        /// When true, every task not marked Dirty counts as an untouched imported answer, and
        /// saving needs the UNTOUCHED confirmation.
        /// </summary>
        public bool UsingPreviousValues;
        /// <summary>
        /// Read from the selected operation in InitializeOperationForm. LoadTasks then leaves out
        /// the result and instruction tasks, and SaveFormData saves the row with status P.
        /// </summary>
        public bool IsMasterForm;
        /// <summary>
        /// Set during initialization when MasterFormOpResultsGUID is non-empty. It hides the
        /// reference number tasks and makes SaveFormData update item status and recompute the
        /// master form's result.
        /// </summary>
        public bool IsSubForm;
        /// <summary>
        /// For a master form, the sub-form operation IDs whose association status is A, in
        /// association SortOrder, with any whose operation status is D removed.
        /// </summary>
        public int[] SubFormOperationIDs;
        /// <summary>
        /// Copied into EnteredByEmployeeID on every row SaveFormData writes.
        /// </summary>
        public abstract int EnteredBy_EmployeeID { get; set; }

        public abstract int LoggedInEmployeeID { get; set; }
        public abstract bool GenerateWorkOrderOnSave { get; set; }
        #endregion

        #region public events
        #region control events
        /// <summary>
        /// Each handler starts as an empty delegate so invoking it never meets a null.
        /// InitializeOperationForm replaces each one with a handler that calls Save again when the
        /// matching confirmation flag is set.
        /// </summary>
        protected EventHandler UserResponded_CertFail = delegate { };
        protected EventHandler UserResponded_InspFail = delegate { };
        protected EventHandler UserResponded_CertPassWithFails = delegate { };
        protected EventHandler UserResponded_InspPassWithFails = delegate { };
        protected EventHandler UserResponded_Untouched = delegate { };
        protected EventHandler UserResponded_Save = delegate { };
        protected EventHandler UserResponded_OperationsChosen = delegate { };
        #endregion

        /// <summary>
        /// Raised at the end of a successful InitializeOperationForm, after the tasks are loaded
        /// and FormIsInitialized is true.
        /// </summary>
        public EventHandler FormInitilize_Completed = delegate { };
        /// <summary>
        /// Raised by Save: SaveSuccessful when SaveFormData returns a GUID, SaveFailed when it
        /// returns empty or an exception is caught.
        /// </summary>
        protected EventHandler SaveSuccessful = delegate { };
        protected EventHandler SaveFailed = delegate { };

        /// <summary>
        /// Raised through RefreshData when validation rewrites a PASS result answer to FAIL, so a
        /// listener can show the changed value.
        /// </summary>
        public event EventHandler RefreshFormData = delegate { };
        #endregion

        #region public properties

        public bool FormIsInitialized
        {
            get { return _initialized; }
        }

        public bool ForceRefNum
        {
            get { return _forceRefNum; }
        }

        public bool ForceCustRefNum
        {
            get { return _forceCustRefNum; }
        }

        public bool ForceFailInspection
        {
            get { return _forceFailInspection; }
        }

        public String NewOpResultsGUID
        {
            get { return _newOpResultsGUID; }
        }

        public String[] SavedOpResultsGUIDs
        {
            get { return _opResultsGUIDs; }
        }

       

        /// <summary>
        /// Setting this replaces the item list without re-running ValidateItemUIDs, so _categoryID
        /// and the loaded tasks still reflect the items given at initialization.
        /// </summary>
        public int[] AffectedItemFormItemUIDs
        {
            get { return _itemUID_array; }
            set { _itemUID_array = value; }
        }

        /// <summary>
        /// Both lists are created by InitializeOperationForm. SaveFormData walks both for every
        /// saved item, so they must not be null when Save writes.
        /// </summary>
        public List<Attachment> FormAttachmentsToDelete { get; set; }
        public List<Attachment> FormAttachmentsToAdd { get; set; }
        #endregion

        #region constructor
        /// <summary>
        /// Leaves the form uninitialized. InitializeOperationForm must complete before Save can
        /// pass validation.
        /// </summary>
        public OperationForm(Core.DL.Database database)
        {
            _db = database;
        }

        /// <summary>
        /// The task returned by InitializeOperationForm is not awaited, so this constructor can
        /// return before loading finishes. FormIsInitialized or FormInitilize_Completed shows when
        /// loading has finished.
        /// </summary>
        public OperationForm(Core.DL.Database database, int[] ItemUIDs, bool ClickAndPass = false)
        {
            _db = database;
            InitializeOperationForm(ItemUIDs, ClickAndPass);
        }
        #endregion

       

        #region functions

        /// <summary>
        /// Walks the tasks in order, checks each answer by task type and copies accepted answers
        /// into the inherited OpResult fields such as InspectionInstruction, RefNum and
        /// OperationResult, then applies form-wide rules. Each failed check calls PromptUser, so
        /// one call can raise several prompts. Returns false without prompting when the form is not
        /// initialized.
        /// </summary>
        private bool ValidateBeforeSave()
        {
            bool validated = false;
            if (this.FormIsInitialized)
            {
                bool validate = true;
                bool hasTaskThatWasFailed = false;
                bool touchedOpsPopulatedTask = false;

                string finalWOClosed = WO_UNCHANGED;
                string finalWOComplete = WO_UNCHANGED;
                for (int a = 0; a < this.OperationFormTasks.Length; a++)
                {
                    OperationFormTask task = this.OperationFormTasks[a];
                    // Attribute tasks are checked on every pass. Once validate is false, later
                    // tasks skip the per-type block below, so no further answers are copied and
                    // only attribute prompts can still appear.
                    if (task.Tag == OperationFormTask.TagType.Attribute)
                    {
                        if (!task.ValidateForSave(false))
                        {
                            this.PromptUser(PromptUserMessage.ATTRIBUTE_MANDATORY);
                            validate = false;
                        }
                    }
                    if (validate)
                    {
                        {
                            // The flag is raised for a task that is not Dirty while previous
                            // values are in use, meaning an imported answer the user has not
                            // touched.
                            if (!task.Dirty && this.UsingPreviousValues)
                            {
                                touchedOpsPopulatedTask = true;
                            }
                            if (task.Tag == OperationFormTask.TagType.Task)
                            {
                                // Task types not listed in the switch, SIGNATURE for example, pass
                                // without any check here.
                                string switchValue = task.TaskType;
                                switch (switchValue)
                                {
                                    // Pass/fail style answers must pass ValidateForSave(false). A
                                    // FAIL or FAIL(CRITICAL) answer marks the form as having a
                                    // failed task for any result task later in the array, and
                                    // under REQUIRENOTESONTASKS that task's Comment must be
                                    // non-empty.
                                    case "P/PR/PM/F/FC/NA/DNI":
                                    case "PASS/FAIL":
                                    case "PASS/FAIL/NA":
                                    case "PASS/FAIL/NA/DNI":
                                        if (!task.ValidateForSave(false))
                                        {
                                            this.PromptUser(PromptUserMessage.INCOMPLETE);
                                            validate = false;
                                        }
                                        if (task.Data == FAIL || task.Data == FAIL_CRITICAL)
                                        {
                                            hasTaskThatWasFailed = true;
                                            if (_requireNotesOnTasks)
                                            {
                                                if (String.IsNullOrEmpty(task.Comment))
                                                {
                                                    validate = false;
                                                    PromptUser(PromptUserMessage.TASKNOTES_EMPTY);
                                                }
                                            }
                                        }
                                        break;

                                    // Required answer types. For WOCOMPLETION and WOCLOSED the
                                    // accepted answer is kept for the closing complete-but-open
                                    // check; if either type appears twice, the later task's answer
                                    // wins.
                                    case "YES/NO":
                                    case "INSPINSTRUCTION":
                                    case "YES/NO/NA":
                                    case "CONDITIONDROPDOWN":
                                    case "DROPDOWN":
                                    case "WOCLOSED":
                                    case "WOCOMPLETION":
                                        if (!task.ValidateForSave(false))
                                        {
                                            this.PromptUser(PromptUserMessage.INCOMPLETE);
                                            validate = false;
                                        }
                                        else
                                        {
                                            if (task.TaskType == "WOCOMPLETION")
                                            {
                                                finalWOComplete = task.Data;
                                            }
                                            else if (task.TaskType == "WOCLOSED")
                                            {
                                                finalWOClosed = task.Data;
                                            }
                                        }
                                        // Under FORCEFAILINSPECTION this looks up the first
                                        // CERTRESULT or INSPRESULT answer anywhere in the array,
                                        // earlier or later. If that answer is FAIL and the
                                        // instruction is not SCRAP, validation fails. The
                                        // instruction is stored even when the check fails.
                                        if (task.TaskType == "INSPINSTRUCTION")
                                        {
                                            if (this.ForceFailInspection)
                                            {
                                                if (this.OperationFormTasks.Where(x => (x.TaskType == "CERTRESULT" || x.TaskType == "INSPRESULT")).Select(x => x.Data).FirstOrDefault() == FAIL && task.Data != SCRAP)
                                                {
                                                    PromptUserMessage toPrompt = PromptUserMessage.INSP_FORCE_FAIL;
                                                    if (this._isCert)
                                                    {
                                                        toPrompt = PromptUserMessage.CERT_FORCE_FAIL;
                                                    }
                                                    this.PromptUser(toPrompt);
                                                    validate = false;
                                                }
                                            }
                                            this.InspectionInstruction = task.Data;
                                        }
                                        break;

                                    // Boolean.TryParse accepts "True" or "false" in any letter
                                    // case. Any other text leaves GenerateWorkOrder at its current
                                    // value.
                                    case "GENERATEWORKORDER":
                                        if (!String.IsNullOrEmpty(task.Data))
                                        {
                                            bool tempGenWO = false;
                                            if (Boolean.TryParse(task.Data, out tempGenWO))
                                            {
                                                GenerateWorkOrder = tempGenWO;
                                            }
                                        }
                                        break;

                                    // An empty COMMENTS answer leaves Comment as it was, which may
                                    // be a value loaded from an existing result, rather than
                                    // clearing it.
                                    case "COMMENTS":
                                        if (!String.IsNullOrEmpty(task.Data))
                                        {
                                            this.Comment = task.Data;
                                        }
                                        break;

                                    // ForceRefNum is passed as the ValidateForSave argument, so
                                    // the FORCEREFNUM module changes how this answer is checked.
                                    // Only an accepted answer is copied into RefNum. The
                                    // CUSTREFNUM case works the same way with ForceCustRefNum.
                                    case "REFNUM":
                                        if (!task.ValidateForSave(this.ForceRefNum))
                                        {
                                            this.PromptUser(PromptUserMessage.INCOMPLETE);
                                            validate = false;
                                        }
                                        else
                                        {
                                            this.RefNum = task.Data;
                                        }
                                        break;

                                    case "CUSTREFNUM":
                                        if (!task.ValidateForSave(this.ForceCustRefNum))
                                        {
                                            this.PromptUser(PromptUserMessage.INCOMPLETE);
                                            validate = false;
                                        }
                                        else
                                        {
                                            this.CustRefNum = task.Data;
                                        }
                                        break;

                                    // A rental form needs both a positive customer and a positive
                                    // location, otherwise validation fails. RentalType is stored
                                    // from the answer either way.
                                    case "RENTALTYPE":
                                        if (_rentalCustomer <= 0 || _rentalLocation <= 0)
                                        {
                                            this.PromptUser(PromptUserMessage.RENTAL_MISSING_CUST_LOC);
                                            validate = false;
                                        }
                                        this.RentalType = task.Data;
                                        break;

                                    // Example: Valve FAIL, then Result PASS. When the result is
                                    // reached, a failed task has been seen, so under
                                    // FORCEFAILINSPECTION the answer is rewritten to FAIL,
                                    // validation fails and the view is refreshed. The next Save
                                    // then sees FAIL and asks for the CERT_FAIL confirmation.
                                    // Without that module, PASS needs the pass-with-fails
                                    // confirmation instead.
                                    case "CERTRESULT":
                                        if (!task.ValidateForSave(true))
                                        {
                                            this.PromptUser(PromptUserMessage.INCOMPLETE);
                                            validate = false;
                                        }
                                        else
                                        {
                                            if (this.SelectedOperationID != -1)
                                            {
                                                if (hasTaskThatWasFailed && task.Data == PASS)
                                                {
                                                    if (this.ForceFailInspection)
                                                    {
                                                        task.Data = FAIL;
                                                        PromptUser(PromptUserMessage.CERT_FORCE_FAIL);
                                                        validate = false;
                                                        this.RefreshData();
                                                    }
                                                    else if (!ConfirmedCertPassWithFails)
                                                    {
                                                        PromptUser(PromptUserMessage.CERT_PASS_WITH_FAILS);
                                                        validate = false;
                                                    }
                                                }
                                                else
                                                {
                                                    if (task.Data == FAIL && !ConfirmedCertFail)
                                                    {
                                                        this.PromptUser(PromptUserMessage.CERT_FAIL);
                                                        validate = false;
                                                    }
                                                }
                                                // OperationResult takes the answer even when a
                                                // prompt has failed validation, including a FAIL
                                                // written by the forced rewrite above.
                                                this.OperationResult = task.Data;
                                            }
                                        }
                                        break;

                                    // Same rules as CERTRESULT with the inspection prompts, except
                                    // there is no check on SelectedOperationID, so OperationResult
                                    // is always set from an accepted answer.
                                    case "INSPRESULT":
                                        if (!task.ValidateForSave(true))
                                        {
                                            this.PromptUser(PromptUserMessage.INCOMPLETE);
                                            validate = false;
                                        }
                                        else
                                        {
                                            if (hasTaskThatWasFailed && task.Data == PASS)
                                            {
                                                if (this.ForceFailInspection)
                                                {
                                                    task.Data = FAIL;
                                                    PromptUser(PromptUserMessage.INSP_FORCE_FAIL);
                                                    validate = false;
                                                    this.RefreshData();
                                                }
                                                else if (!ConfirmedInspPassWithFails)
                                                {
                                                    validate = false;
                                                    PromptUser(PromptUserMessage.INSP_PASS_WITH_FAILS);
                                                }
                                            }
                                            else
                                            {
                                                if (task.Data == FAIL && !ConfirmedInspFail)
                                                {
                                                    validate = false;
                                                    this.PromptUser(PromptUserMessage.INSP_FAIL);
                                                }
                                            }
                                            this.OperationResult = task.Data;
                                        }
                                        break;

                                    // When ValidateForSave fails, continue moves the outer loop to
                                    // the next task: no prompt is raised, validate is left
                                    // unchanged and CertRefNum keeps its previous value.
                                    case "CERTREFNUM":
                                        if (!task.ValidateForSave(false))
                                        {                                            
                                            continue;
                                        }
                                        else
                                        {
                                            this.CertRefNum = task.Data;
                                        }
                                        break;

                                    // The answer is parsed with DateTime.TryParse under the
                                    // current culture. The local value and its UTC conversion are
                                    // both stored, and unparseable text leaves both fields
                                    // unchanged.
                                    case "RENTALEVENTDATETIME":
                                        if (!String.IsNullOrEmpty(task.Data))
                                        {
                                            DateTime rentalTime = new DateTime();
                                            if (DateTime.TryParse(task.Data, out rentalTime))
                                            {
                                                RentalEventDateTime = rentalTime;
                                                RentalEventDateTimeUniversal = rentalTime.ToUniversalTime();
                                            }
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
                // Each form-wide rule below runs only if everything before it passed, so at most
                // one of these prompts appears per call.
                if (validate)
                {
                    // Example: WOCOMPLETION answered COMPLETE and WOCLOSED answered OPEN blocks
                    // the save. If either task is missing, its variable stays UNCHANGED and the
                    // rule passes.
                    if (finalWOComplete == COMPLETE &&
                        finalWOClosed == OPEN)
                    {
                        PromptUser(PromptUserMessage.COMPLETE_WO_OPEN);
                        validate = false;
                    }
                }
                if (validate && touchedOpsPopulatedTask && !ConfirmedUntouched)
                {
                    validate = false;
                    PromptUser(PromptUserMessage.UNTOUCHED);
                }
                // OperationResult may come from a result task in this pass or from a loaded result
                // when the form has no result task. Only an exact FAIL, not FAIL(CRITICAL),
                // triggers this rule.
                if (validate && this.OperationResult == FAIL && _forceScrapRepairOnFail && this.InspectionInstruction != SCRAP && this.InspectionInstruction != REPAIR)
                {
                    this.PromptUser(PromptUserMessage.FORCE_SCRAP_REPAIR_FAIL);
                    validate = false;
                }

                // Comment may come from a COMMENTS task or from the loaded result. Whitespace
                // alone counts as empty here.
                if (validate && String.IsNullOrWhiteSpace(this.Comment) && this._requireComments)
                {
                    validate = false;
                    this.PromptUser(PromptUserMessage.REQUIRE_COMMENTS);
                }

                validated = validate;
            }
            return validated;
        }

        /// <summary>
        /// Writes one result row per selected item, then that row's task details, the item's
        /// attribute updates and the attachments. The return value is the GUID of the most recent
        /// item whose summed per-task write results equalled the task count, or empty if no item
        /// reached that.
        /// </summary>
        private string SaveFormData()
        {
            string result = string.Empty;
            string multiItemGUID = string.Empty;
            // Slot 0 starts as the current OpResultsGUID, which is empty on a new form, and each
            // slot is later replaced by the GUID that SaveOpResult returns for its item.
            this._opResultsGUIDs = new string[_itemUID_array.Length];
            this._opResultsGUIDs[0] = this.OpResultsGUID;
            if (_itemUID_array.Length > 1)
            {
                // One shared GUID ties together the rows of a multi-item save. With a single item,
                // MultiItemOpGUID keeps whatever value was loaded.
                multiItemGUID = Guid.NewGuid().ToString();
            }
            int ii = 0;
            foreach (int ItemUID in _itemUID_array)
            {
                if (ii > 0)
                {
                    _opResultsGUIDs[ii] = Guid.NewGuid().ToString();
                }
                bool closeOpResultSignal = false;
                bool hasGUID = false;
                // Starts as an empty OpResult so the master close check after the write has an
                // object to test when no master row is loaded.
                OpResult MasterFormOpResult = new OpResult();
                if (!String.IsNullOrEmpty(multiItemGUID))
                {
                    this.MultiItemOpGUID = multiItemGUID;
                }
                // re-constitute the OpResult from the OperationForm
                OpResult result_row = new OpResult
                {
                    OpResultsGUID = this.OpResultsGUID,
                    MultiItemOpGUID = this.MultiItemOpGUID,
                    OperationID = this.SelectedOperationID,
                    ItemUID = ItemUID,
                    EmployeeID = this.EmployeeID,
                    ReaderID = this.ReaderID,
                    WorkOrderID = this.WorkOrderID,
                    InspectedLocationID = this.InspectedLocationID,
                    InspectedOwnerClientUID = this.InspectedOwnerClientUID,
                    EnteredByEmployeeID = this.EnteredBy_EmployeeID,
                    SchedulesDetailsID = this.SchedulesDetailsID,
                    Image1FileName = this.Image1FileName,
                    Attachment1FileName = this.Attachment1FileName,
                    Attachment2FileName = this.Attachment2FileName,
                    RefNum = this.RefNum,
                    CustRefNum = this.CustRefNum,
                    CertRefNum = this.CertRefNum,
                    OperationResult = this.OperationResult,
                    InspectionInstruction = this.InspectionInstruction,
                    GpsCoordinates = this.GpsCoordinates,
                    GenerateWorkOrder = this.GenerateWorkOrder,
                    Comment = this.Comment,
                    AlertNote = this.AlertNote,
                    EnteredDate = this.EnteredDate,
                    CompletedDate = this.CompletedDate,
                    CompletedDateOffset = this.CompletedDateOffset,
                    ScheduleCompletedDate = this.ScheduleCompletedDate,
                    RentalType = this.RentalType,
                    RentalEventDateTime = this.RentalEventDateTime,
                    RentalEventDateTimeUniversal = this.RentalEventDateTimeUniversal,
                    MasterFormAlias = this.MasterFormAlias,
                    MasterFormOpResultsGUID = this.MasterFormOpResultsGUID
                };
                // Marks an edit of an existing result. For a sub form, the stored copy of this row
                // is then swapped out of the sibling list before the master result is worked out.
                if (!String.IsNullOrEmpty(this.OpResultsGUID))
                {
                    hasGUID = true;
                }
                // Master and sub form rows pass false to SaveOpResult, and every other row passes
                // true.
                bool createOpResultSignal = true;
                if (this.IsMasterForm)
                {
                    createOpResultSignal = false;
                    result_row.Status = "P";
                }
                else if (this.IsSubForm)
                {
                    // On a sub form, SCRAP sets the item's status to S and REPAIR sets it to I,
                    // unless the item already has that status.
                    createOpResultSignal = false;
                    if (InspectionInstruction == SCRAP || InspectionInstruction == REPAIR)
                    {
                        Item item = _db.GetItemByItemUID(ItemUID);
                        if (item != null)
                        {
                            if (InspectionInstruction == SCRAP && item.Status != "S")
                            {
                                item.Status = "S";
                            }
                            else if (InspectionInstruction == REPAIR && item.Status != "I")
                            {
                                item.Status = "I";
                            }
                        }
                        _db.SaveRow(item);
                    }
                    // Rolls the sub form results up into the master form. All sibling rows under
                    // the master GUID are loaded, this row replaces its stored copy or is added,
                    // and each sub-form association of the master operation is checked.
                    MasterFormOpResult = _db.GetOpResultByOpResultsGUID(result_row.MasterFormOpResultsGUID);
                    if (MasterFormOpResult != null)
                    {
                        int masterFormOpID = MasterFormOpResult.OperationID;
                        string masterFormGUID = MasterFormOpResult.OpResultsGUID;
                        List<MPFAssociations> operationMPFAs = _db.GetSubFormOperationsByOperationID(masterFormOpID);
                        List<OpResult> opResult_rows = _db.GetOpResultsByMasterFormOpResultGUID(masterFormGUID);
                        if (opResult_rows == null)
                        {
                            opResult_rows = new List<OpResult>();
                        }

                        if (hasGUID)
                        {
                            OpResult removeRow = opResult_rows.Where(x => x.OpResultsGUID == result_row.OpResultsGUID).FirstOrDefault();
                            opResult_rows.Remove(removeRow);
                        }
                        opResult_rows.Add(result_row);
                        bool allRequiredFormsCompleted = true;
                        bool prereqsTrueForPass = true;
                        // Example: sub forms A PASS, B FAIL, C with no result and operation status
                        // A gives a FAIL master with status A. With B PASS instead, C leaves the
                        // master at status P with result "[None]". If C's operation has another
                        // status, it is ignored and the master passes.
                        foreach (MPFAssociations row in operationMPFAs)
                        {
                            // Only the first row per sub-form operation is looked at, so when two
                            // rows share an operation, the one earlier in the loaded list decides,
                            // ahead of this newly added row.
                            var results = opResult_rows.Where(x => x.OperationID == row.SubFormOpID).Select(x => x.OperationResult).FirstOrDefault();
                            if (String.IsNullOrEmpty(results))
                            {
                                if (_db.GetOperationByOperationID(row.SubFormOpID).Status == "A")
                                {
                                    prereqsTrueForPass = false;
                                }
                            }
                            else
                            {
                                if (results != PASS)
                                {
                                    allRequiredFormsCompleted = false;
                                }
                            }
                        }

                        if (!allRequiredFormsCompleted)
                        {
                            MasterFormOpResult.OperationResult = FAIL;
                            MasterFormOpResult.Status = "A";
                            // Every branch of the roll-up raises the close signal, so the master
                            // row is re-saved whenever it was found.
                            closeOpResultSignal = true;
                        }
                        else
                        {
                            if (prereqsTrueForPass)
                            {
                                MasterFormOpResult.OperationResult = PASS;
                                MasterFormOpResult.Status = "A";
                                closeOpResultSignal = true;
                            }
                            else
                            {
                                MasterFormOpResult.Status = "P";
                                MasterFormOpResult.OperationResult = "[None]";
                                closeOpResultSignal = true;
                            }
                        }
                    }
                }

                // A new OpResultManager is created for each write. An empty returned GUID skips
                // the details, attributes and attachments for this item.
                String opResultGUID = new DAL.OpResultManager(_db).SaveOpResult(result_row, createOpResultSignal);
                _opResultsGUIDs[ii] = opResultGUID;
                // The master row gets the local time and its UTC offset text from the "zzz"
                // format, for example "+02:00", before it is saved with true.
                if (closeOpResultSignal && !string.IsNullOrEmpty(MasterFormOpResult.OpResultsGUID))
                {
                    MasterFormOpResult.CompletedDate = DateTime.Now;
                    MasterFormOpResult.CompletedDateOffset = DateTime.Now.ToString("zzz");
                    new DAL.OpResultManager(_db).SaveOpResult(MasterFormOpResult, true);
                }

                if (!String.IsNullOrEmpty(opResultGUID))
                {
                    // add OpResults details
                    int success = 0;

                    // Item attributes are fetched only when the form has attribute tasks. Each
                    // attribute task updates the item's attribute with the same AttributeID; an
                    // attribute the item does not have adds 0 to the success count.
                    List<ItemAttribute> itemAttributes = new List<ItemAttribute>();
                    List<int> attributesInForm = OperationFormTasks.Where(x => x.Tag == OperationFormTask.TagType.Attribute).Select(x => x.ID).ToList();
                    if (attributesInForm != null && attributesInForm.Count > 0)
                    {
                        itemAttributes = _db.GetItemAttributesByItemUID(ItemUID);
                    }

                    foreach (OperationFormTask oft in OperationFormTasks)
                    {
                        int iFeedback = 0;
                        if (oft.Tag == OperationFormTask.TagType.Attribute)
                        {
                            var itemAttribute = itemAttributes.Where(x => x.AttributeID == oft.ID).FirstOrDefault();
                            if (itemAttribute != null)
                            {
                                itemAttribute.Data = oft.Data;
                                iFeedback = new DAL.ItemAttributesManager(_db).UpdateItemAttribute(itemAttribute);
                            }
                        }
                        else
                        {
                            // OpResultsDetailsID carries the detail ID loaded by LoadFormForEdit,
                            // if any, so an edited form passes the stored ID back with the new
                            // answer.
                            OpResultDetail detail_row = new OpResultDetail
                            {
                                OpResultsGUID = opResultGUID,
                                OpResultsDetailsID = oft.OpResultsDetailsID,
                                TaskID = oft.TaskID,
                                TaskSortOrder = oft.TaskSortOrder,
                                Comment = oft.Comment,
                                Data = oft.Data
                            };
                            iFeedback = new DAL.OpResultDetailsManager(_db).SaveOpResultDetail(detail_row);
                            // A task attachment is stored only when it has a local file name, and
                            // it is flagged as a signature when the task type is SIGNATURE.
                            if (oft.Attachment != null && !String.IsNullOrEmpty(oft.Attachment.LocalFileName))
                            {
                                oft.Attachment.SetDatabase(_db);
                                oft.Attachment.Signature = (oft.TaskType == "SIGNATURE");
                                oft.Attachment.AttachToCompletedOp(opResultGUID, detail_row.TaskID);
                            }
                        }
                        success += iFeedback;
                    }

                    // The sum of the per-task write results must equal the task count. With
                    // several items, result is overwritten by each item that meets this, so the
                    // last such item's GUID is returned.
                    if (success == this.OperationFormTasks.Count())
                    {
                        result = opResultGUID;
                    }

                    // These form-level attachment lists are processed inside the per-item loop, so
                    // with several items the deletes run once per item and each addition is
                    // attached to every item's result with task ID 0.
                    foreach (Attachment attachment in this.FormAttachmentsToDelete)
                    {
                        attachment.SetDatabase(this._db);
                        attachment.Delete();
                    }
                    foreach (Attachment attachment in this.FormAttachmentsToAdd)
                    {
                        attachment.SetDatabase(this._db);
                        attachment.AttachToCompletedOp(opResultGUID, 0);
                    }
                }
                ii++;
            }
            return result;
        }

        /// <summary>
        /// Has two paths. With an OpResultsGUID, tasks are rebuilt from the stored detail rows and
        /// LoadFormForEdit then fills their answers; that path creates only Task entries, never
        /// attribute entries. Without one, editable item attributes come first and are followed by
        /// the operation's task definitions.
        /// </summary>
        private async Task LoadTasks(int itemUID)
        {
            List<OperationFormTask> retTasks = new List<OperationFormTask>();

            if (!String.IsNullOrEmpty(this.OpResultsGUID))
            {
                List<OpResultDetail> details = this._db.GetOpResultDetailsByOpResultGUID(OpResultsGUID);
                List<OperationTask> tasks = this._db.GetOperationTasksByOperationID(SelectedOperationID);
                int nextSortOrder = 0;
                foreach (OpResultDetail detail in details)
                {
                    // Sort order comes from the operation's task definition; a detail with no
                    // definition gets 0 and then the previous order plus one. Example: definitions
                    // give 10, none, 20, which become 10, 11, 20 before sorting.
                    int sortOrder = tasks.Where(x => x.TaskID == detail.TaskID).Select(x => x.SortOrder).FirstOrDefault();
                    OperationFormTask oft = new OperationFormTask(detail.TaskID, OperationFormTask.TagType.Task, this._db, 0, 0);
                    if (!String.IsNullOrEmpty(oft.TaskType))
                    {
                        oft.TaskID = detail.TaskID;
                        oft.TaskSortOrder = sortOrder > 0 ? sortOrder : nextSortOrder + 1;
                        nextSortOrder = oft.TaskSortOrder.Value;
                        // Master forms drop INSPINSTRUCTION, INSPRESULT and CERTRESULT tasks, sub
                        // forms drop REFNUM, CUSTREFNUM and CERTREFNUM, and tasks with status D
                        // are left out. The new-form path below applies the same filter.
                        if (!this.IsMasterForm || (oft.TaskType != "INSPINSTRUCTION" && oft.TaskType != "INSPRESULT" && oft.TaskType != "CERTRESULT"))
                        {
                            if (!this.IsSubForm || (oft.TaskType != "REFNUM" && oft.TaskType != "CUSTREFNUM" && oft.TaskType != "CERTREFNUM"))
                            {
                                if (oft.TaskStatus != "D")
                                {
                                    retTasks.Add(oft);
                                }
                            }
                        }
                    }
                }
                this.OperationFormTasks = retTasks.OrderBy(x => x.TaskSortOrder).ToArray();
                await this.LoadFormForEdit();
            }
            else
            {
                // Add in the Attributes
                List<int> attributes = this._db.GetClientCategoryAttributesFromView().Where(x => x.EditDuringOperation.HasValue && x.EditDuringOperation == true).Select(x => x.AttributeID).ToList();
                // Only attributes flagged EditDuringOperation become tasks, taken from every
                // selected item. EditableTaskComparer matches on ID, so an attribute shared by
                // several items appears once, built from the first item's ItemsAttributesID.
                if (attributes != null && attributes.Count > 0)
                {
                    foreach (int tmpItemUID in _itemUID_array)
                    {
                        foreach (ItemAttribute att in this._db.GetItemAttributesByItemUID(tmpItemUID))
                        {
                            if (attributes.Contains(att.AttributeID))
                            {
                                OperationFormTask attribute = new OperationFormTask(att.AttributeID, OperationFormTask.TagType.Attribute, this._db, this._categoryID, att.ItemsAttributesID);
                                // REQUIREANSWERFORALLOPSTASKS marks every attribute task and every
                                // operation task as MandatoryAttribute.
                                if (_requireAnswerForAllOpsTasks)
                                {
                                    attribute.MandatoryAttribute = true;
                                }
                                if (!retTasks.Contains(attribute, new EditableTaskComparer()))
                                {
                                    retTasks.Add(attribute);
                                }
                            }
                        }
                    }
                }

                foreach (OperationTask opTask in this._db.GetOperationTasksByOperationID(this.SelectedOperationID))
                {
                    OperationFormTask oft = new OperationFormTask(opTask.TaskID, OperationFormTask.TagType.Task, this._db, 0, 0);
                    oft.TaskID = opTask.TaskID;
                    oft.TaskSortOrder = opTask.SortOrder;
                    // OperationID was set from SelectedOperationID before this call. When it is
                    // -2, the INSPINSTRUCTION task is pre-filled with SCRAP.
                    if (OperationID == -2 && oft.TaskType == "INSPINSTRUCTION")
                    {
                        oft.Data = SCRAP;
                    }
                    if (_requireAnswerForAllOpsTasks)
                    {
                        oft.MandatoryAttribute = true;
                    }
                    if (!this.IsMasterForm || (oft.TaskType != "INSPINSTRUCTION" && oft.TaskType != "INSPRESULT" && oft.TaskType != "CERTRESULT"))
                    {
                        if (!this.IsSubForm || (oft.TaskType != "REFNUM" && oft.TaskType != "CUSTREFNUM" && oft.TaskType != "CERTREFNUM"))
                        {
                            if (oft.TaskStatus != "D")
                            {
                                retTasks.Add(oft);
                            }
                        }
                    }
                }
                // Unlike the edit path, this list is not re-sorted: attributes come first, then
                // tasks in the order the database call returned them.
                this.OperationFormTasks = retTasks.ToArray();
            }
        }

        /// <summary>
        /// Copies a saved result into the form. Each task gets its attachment and, matched by
        /// TaskID, its stored answer, comment and detail ID, while attribute tasks read their
        /// current value from the item attribute row. It then copies the saved header fields onto
        /// this object, and does nothing when the result is not found.
        /// </summary>
        private async Task LoadFormForEdit()
        {
            OpResult existingOpResult = this._db.GetOpResultByOpResultsGUID(this.OpResultsGUID);
            if (existingOpResult != null)
            {
                // Fetches the details on a thread-pool task through Task.Factory.StartNew, then
                // awaits the attachment load.
                List<OpResultDetail> opResultsDetails = await Task.Factory.StartNew<List<OpResultDetail>>(() => 
                    { return this._db.GetOpResultDetailsByOpResultGUID(OpResultsGUID);  });
                List<Attachment> attachments = await Attachment.LoadExistingAttachments(OpResultsGUID, this._db);
                if (attachments == null)
                {
                    attachments = new List<Attachment>();
                }
                if (opResultsDetails == null)
                {
                    opResultsDetails = new List<OpResultDetail>();
                }
                foreach (OperationFormTask task in this.OperationFormTasks)
                {
                    // Only the first attachment whose file carries the task's TaskID is attached;
                    // a task with no match keeps its current attachment.
                    Attachment attachment = attachments.Where(x => x.OpResultFile.TaskID == task.TaskID).FirstOrDefault();
                    if (attachment != null)
                    {
                        task.Attachment = attachment;
                    }
                    if (task.Tag == OperationFormTask.TagType.Attribute)
                    {
                        var att = this._db.GetItemAttributeByItemAttributeID(task.ItemAttributeID);
                        if (att != null)
                        {
                            task.Data = att.Data;
                        }
                    }
                    else
                    {
                        OpResultDetail detail = opResultsDetails.Where(x => x.TaskID == task.TaskID).FirstOrDefault();
                        if (detail != null)
                        {
                            task.Data = detail.Data;
                            task.OpResultsDetailsID = detail.OpResultsDetailsID;
                            task.Comment = detail.Comment;
                        }
                    }
                }

                // After this block the inherited fields hold the saved row, so a later
                // SaveFormData writes back these values except where ValidateBeforeSave has
                // replaced them with answers from tasks.
                this.AlertNote = existingOpResult.AlertNote;
                this.Attachment1FileName = existingOpResult.Attachment1FileName;
                this.Attachment2FileName = existingOpResult.Attachment2FileName;
                this.CertRefNum = existingOpResult.CertRefNum;
                this.Comment = existingOpResult.Comment;
                this.CompletedDate = existingOpResult.CompletedDate;
                this.CompletedDateOffset = existingOpResult.CompletedDateOffset; 
                this.CustRefNum = existingOpResult.CustRefNum;
                this.EmployeeID = existingOpResult.EmployeeID;
                this.EnteredByEmployeeID = existingOpResult.EnteredByEmployeeID;
                this.EnteredDate = existingOpResult.EnteredDate;
                this.GenerateWorkOrder = existingOpResult.GenerateWorkOrder;
                this.Image1FileName = existingOpResult.Image1FileName;
                this.InspectedLocationID = existingOpResult.InspectedLocationID;
                this.InspectedOwnerClientUID = existingOpResult.InspectedOwnerClientUID;
                this.InspectionInstruction = existingOpResult.InspectionInstruction;
                this.ItemUID = existingOpResult.ItemUID;
                this.MasterFormAlias = existingOpResult.MasterFormAlias;
                this.MasterFormOpResultsGUID = existingOpResult.MasterFormOpResultsGUID;
                this.MultiItemOpGUID = existingOpResult.MultiItemOpGUID;
                this.OperationID = existingOpResult.OperationID;
                this.OperationResult = existingOpResult.OperationResult;
                this.ReaderID = existingOpResult.ReaderID;
                this.RefNum = existingOpResult.RefNum;
                this.RentalEventDateTime = existingOpResult.RentalEventDateTime;
                this.RentalEventDateTimeUniversal = existingOpResult.RentalEventDateTimeUniversal;
                this.RentalType = existingOpResult.RentalType;
                this.RequiresUpload = existingOpResult.RequiresUpload;
                this.ScheduleCompletedDate = existingOpResult.ScheduleCompletedDate;
                this.SchedulesDetailsID = existingOpResult.SchedulesDetailsID;
                this.Status = existingOpResult.Status;
                this.WorkOrderID = existingOpResult.WorkOrderID;
            }
        }

        /// <summary>
        /// Invokes RefreshFormData with null sender and arguments; its empty default delegate makes
        /// this call harmless when no one listens.
        /// </summary>
        private void RefreshData()
        {
            RefreshFormData(null, null);
        }

        /// <summary>
        /// Every selected item must have at least one ChipsOnItem row. When they all share one
        /// sub-category, that category is recorded. Example: two items with sub-categories 3 and 3
        /// set _categoryID to 3, while 3 and 4 still pass but leave it at 0. An empty array also
        /// passes, since 0 found equals 0 requested.
        /// </summary>
        private bool ValidateItemUIDs(int[] ItemUIDs)
        {
            bool result = false;
            try
            {
                List<Item> items = new List<Item>();
                foreach (int ItemUID in ItemUIDs)
                {
                    List<ChipsOnItem> chipsOnItems = this._db.GetChipsOnItemsByItemUID(ItemUID);
                    if (chipsOnItems != null && chipsOnItems.Count > 0)
                    {
                        items.Add(_db.GetItemByItemUID(ItemUID));
                    }
                }

                if (items.Count == ItemUIDs.Length)
                {
                    int distinctCount = items.Select(x => x.ItemSubCategoryUID).Distinct().ToArray().Length;
                    if (distinctCount == 1)
                    {
                        _categoryID = items[0].ItemSubCategoryUID;
                        result = true;
                    }
                    else
                    {
                        result = true;
                    }
                }
            }
            catch (Exception)
            {
            }

            if (!result)
            {
                this.PromptUser(PromptUserMessage.ITEMS_CRITICAL_ERROR);
            }
            return result;
        }
        #endregion

        #region public functions
        /// <summary>
        /// InitializeOperationForm
        /// </summary>
        public async Task<bool> InitializeOperationForm(int[] ItemUIDs, bool ClickAndPass)
        {
            // The attachment lists are recreated on every call, so re-initializing discards
            // pending attachment changes.
            this.FormAttachmentsToAdd = new List<Attachment>();
            this.FormAttachmentsToDelete = new List<Attachment>();
            _itemUID_array = ItemUIDs;
            this.ClickAndPass = ClickAndPass;
            bool retVal = false;
            try 
            {
                #region set event responses - response from UI to validation
                // Each handler is reset to an empty delegate before one handler is added, so
                // repeated initialization does not stack handlers. Each handler re-enters Save,
                // which resumes at the check that prompted because its confirmation flag is now
                // set.
                this.UserResponded_CertFail = delegate { };
                this.UserResponded_CertFail += delegate
                {
                    if (ConfirmedCertFail)
                    {
                        Save();
                    }
                };

                this.UserResponded_CertPassWithFails = delegate { };
                this.UserResponded_CertPassWithFails += delegate
                {
                    if (ConfirmedCertPassWithFails)
                    {
                        Save();
                    }
                };

                this.UserResponded_InspFail = delegate { };
                this.UserResponded_InspFail += delegate
                {
                    if (ConfirmedInspFail)
                    {
                        Save();
                    }
                };

                this.UserResponded_InspPassWithFails = delegate { };
                this.UserResponded_InspPassWithFails += delegate
                {
                    if (ConfirmedInspPassWithFails)
                    {
                        Save();
                    }
                };

                this.UserResponded_OperationsChosen = delegate { };
                // Re-runs initialization with the same items. Once SelectedOperationID is
                // non-zero, that run skips selection and loads the chosen operation.
                this.UserResponded_OperationsChosen += delegate
                {
                    this.InitializeOperationForm(ItemUIDs, ClickAndPass);
                };

                this.UserResponded_Save = delegate { };
                this.UserResponded_Save += delegate
                {
                    if (SaveConfirmed)
                    {
                        Save();
                    }
                };
                this.UserResponded_Untouched = delegate { };
                this.UserResponded_Untouched += delegate
                {
                    if (ConfirmedUntouched)
                    {
                        Save();
                    }
                };

                #endregion

                // MasterFormOpResultsGUID must already be set, typically from a loaded result, for
                // the form to be treated as a sub form.
                if (!String.IsNullOrEmpty(MasterFormOpResultsGUID))
                {
                    IsSubForm = true;
                }
                // Selection pass: it runs only while no operation is chosen, and it also reads the
                // client module flags.
                if (this.SelectedOperationID == 0)
                {
                    if (!this.ValidateItemUIDs(ItemUIDs))
                    {
                        this._initialized = false;
                        // The exception is caught at the end of this method, which then returns
                        // false.
                        throw new ArgumentException();
                    }
                    if (_db.GetClientModuleByModuleID("FORCECUSTREFNUM") != null)
                    {
                        _forceCustRefNum = true;
                    }
                    if (_db.GetClientModuleByModuleID("FORCEREFNUM") != null)
                    {
                        _forceRefNum = true;
                    }
                    if (_db.GetClientModuleByModuleID("FORCEFAILINSPECTION") != null)
                    {
                        _forceFailInspection = true;
                    }
                    if (_db.GetClientModuleByModuleID("REQUIRENOTESONTASKS") != null)
                    {
                        _requireNotesOnTasks = true;
                    }
                    if (_db.GetClientModuleByModuleID("FORCESCRAPREPAIRONFAIL") != null)
                    {
                        _forceScrapRepairOnFail = true;
                    }
                    if (_db.GetClientModuleByModuleID("REQUIREANSWERFORALLOPSTASKS") != null)
                    {
                        _requireAnswerForAllOpsTasks = true;
                    }
                    if (_db.GetClientModuleByModuleID("REQUIRECOMMENTS") != null)
                    {
                        _requireComments = true;
                    }

                    List<OperationFormItem> operationFormItems = new List<OperationFormItem>();
                    List<OperationOnItems> operations = _db.GetOperationOnItems().Where(x => x.ItemUID == this._itemUID_array[0] && x.Status != "D").ToList();
                    // The category defaults for _categoryID supply the candidate operations. The
                    // default inspection is always a candidate, and unless ClickAndPass is set,
                    // the default certification and each ID in DefaultOpIDValuePath are added too.
                    CategoryClientDefault ccd = _db.GetCategoryClientDefaults().Where(x => x.CategoryID == _categoryID && x.Status != "D").FirstOrDefault();
                    if (ccd != null)
                    {
                        if (ccd.DefaultInspectionOpID.HasValue && ccd.DefaultInspectionOpID.Value > 0 && ccd.DefaultInspectionOpID.HasValue)
                        {
                            OperationFormItem operationFormItem = new OperationFormItem(ccd.DefaultInspectionOpID.Value, _db);
                            operationFormItems.Add(operationFormItem);
                        }
                        if (!ClickAndPass)
                        {
                            if (ccd.DefaultCertificationOpID.HasValue && ccd.DefaultCertificationOpID.Value > 0 && ccd.DefaultCertificationOpID.HasValue)
                            {
                                OperationFormItem operationFormItem = new OperationFormItem(ccd.DefaultCertificationOpID.Value, _db);
                                if (!operationFormItems.Contains(operationFormItem))
                                {
                                    operationFormItems.Add(operationFormItem);
                                }
                            }

                            if (!String.IsNullOrEmpty(ccd.DefaultOpIDValuePath))
                            {
                                // The path is split on '/'. Example: "12/7" adds operations 12 and
                                // 7, and any entry that GetIntValue does not turn into a positive
                                // number is skipped.
                                string[] opIDs = ccd.DefaultOpIDValuePath.Split(new char[] { '/' });
                                foreach(string opID in opIDs)
                                {
                                    int tempOpID = IC_Tools.GetIntValue(opID, -1);
                                    if (tempOpID > 0)
                                    {
                                        OperationFormItem operationFormItem = new OperationFormItem(tempOpID, _db);
                                        if (!operationFormItems.Contains(operationFormItem))
                                        {
                                            operationFormItems.Add(operationFormItem);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    // With no category defaults, every operation whose status is not D is offered,
                    // sorted by ShortDescription.
                    if (operationFormItems.Count == 0)
                    {
                        List<Operation> AllOps = _db.GetOperations().Where(x => x.Status != "D").OrderBy(x => x.ShortDescription).ToList();
                        foreach(Operation op in AllOps)
                        {
                            Core.BL.OperationForm.OperationFormItem opFormItem = new OperationForm.OperationFormItem();
                            opFormItem.OperationID = op.OperationID;
                            opFormItem.ShortDescription = op.ShortDescription;
                            opFormItem.OperationType = op.OperationType;
                            operationFormItems.Add(opFormItem);
                        }
                    }
                    // A single candidate is chosen automatically. With several, the subclass is
                    // asked to choose and SelectedOperationID stays 0, so this call returns false
                    // and loading waits for UserResponded_OperationsChosen.
                    if (operationFormItems.Count == 1)
                    {
                        SelectedOperationID = operationFormItems[0].OperationID;
                    }
                    if (operationFormItems.Count > 1)
                    {
                        PromptUserToChooseAnOperation(operationFormItems.ToArray());
                    }
                }
                // Loading pass: it copies the chosen ID into OperationID, records the
                // certification and master flags and the description, then builds the tasks.
                if (this.SelectedOperationID != 0)
                {
                    this.OperationID = this.SelectedOperationID;
                    Operation op = this._db.GetOperationByOperationID(this.SelectedOperationID);
                    if (op.OperationType == "Certification")
                    {
                        _isCert = true;
                    }
                    if (op != null)
                    {
                        this.Description = op.ShortDescription;
                        if (op.IsMasterForm.HasValue)
                        {
                            this.IsMasterForm = op.IsMasterForm.Value;
                        }
                    }
                    await this.LoadTasks(_itemUID_array[0]);
                    if (this.IsMasterForm)
                    {
                        // Sub-form IDs are filtered twice: once on association status A, then on
                        // each operation's own status not being D.
                        List<MPFAssociations> allSubFormOperations = this._db.GetSubFormOperationsByOperationID(this.SelectedOperationID);
                        this.SubFormOperationIDs = allSubFormOperations
                            .Where(x => x.Status == "A")
                            .OrderBy(x => x.SortOrder)
                            .Select(x => x.SubFormOpID)
                            .ToArray();
                        List<int> actualIDs = new List<int>();
                        if (this.SubFormOperationIDs != null && this.SubFormOperationIDs.Length > 0)
                        {
                            foreach (int operationID in this.SubFormOperationIDs)
                            {
                                var operation = this._db.GetOperationByOperationID(operationID);
                                if (operation.Status != "D")
                                {
                                    actualIDs.Add(operation.OperationID);
                                }
                            }
                        }
                        this.SubFormOperationIDs = actualIDs.ToArray();
                    }
                    // The form counts as initialized only when LoadTasks produced a task array.
                    if (this.OperationFormTasks != null)
                    {
                        this._initialized = true;
                        this.FormInitilize_Completed(null, null);
                        retVal = true;
                    }
                }
            }
            catch (Exception)
            {
                // Any failure during initialization leaves the form uninitialized and returns
                // false.
                retVal = this._initialized = false;
            }
            return retVal;
        }

        /// <summary>
        /// Save
        /// </summary>
        /// <returns></returns>
        public String Save()
        {
            // Each call moves the form one step on. The first call validates and returns empty
            // after any prompts. A validated call without SaveConfirmed raises a save prompt and
            // returns empty. A validated and confirmed call writes, stores the new GUID in
            // NewOpResultsGUID and OpResultsGUID so later writes target that result, and raises
            // SaveSuccessful or SaveFailed.
            string retVal = String.Empty;
            try
            {
                if (!this.HasPassedValidation)
                {
                    this.HasPassedValidation = this.ValidateBeforeSave();
                }
                if (this.HasPassedValidation && !this.SaveConfirmed)
                {
                    // The multi-item prompt takes precedence. The master prompt is used only for a
                    // master form not yet saved, and the plain prompt covers every other case.
                    if (this._itemUID_array.Length > 1)
                    {
                        this.PromptUser(PromptUserMessage.SAVE_AND_CLOSE_MULTI);
                    }
                    else if (this.IsMasterForm && string.IsNullOrEmpty(this.OpResultsGUID))
                    {
                        this.PromptUser(PromptUserMessage.Save_AND_CLOSE_MASTER);
                    }
                    else
                    {
                        this.PromptUser(PromptUserMessage.SAVE_AND_CLOSE);
                    }
                }
                if (this.HasPassedValidation && this.SaveConfirmed)
                {
                    retVal = this.SaveFormData();
                    if (!String.IsNullOrEmpty(retVal))
                    {
                        this._newOpResultsGUID = retVal;
                        this.OpResultsGUID = retVal;
                        this.SaveSuccessful(null, null);
                    }
                    else
                    {
                        this.SaveFailed(null, null);
                    }
                }
            }
            catch(Exception ex)
            {
                // The exception text is captured but not passed on; callers only learn of the
                // failure through SaveFailed and the empty return value.
                string message = ex.Message;
                this.SaveFailed(null, null);
            }
            return retVal;
        }
        #endregion

        #region public abstract functions
        /// <summary>
        /// Supplied by the subclass. PromptUser receives every validation and confirmation message
        /// value, and PromptUserToChooseAnOperation receives the candidate list when more than one
        /// operation is possible.
        /// </summary>
        public abstract void copyOpResultsFile(string originalFilePath, string newFileName);
        public abstract void PromptUserToChooseAnOperation(OperationFormItem[] OperationFormItems);
        public abstract void PromptUser(PromptUserMessage warning);
        #endregion

        #region public class
        /// <summary>
        /// One candidate operation offered for selection. The database constructor reads the
        /// operation's short description and type, and the empty constructor lets callers fill the
        /// fields directly.
        /// </summary>
        public class OperationFormItem
        {
            public int OperationID;
            public String ShortDescription;
            public String OperationType;

            public OperationFormItem()
            {

            }

            public OperationFormItem(int operationID, Core.DL.Database db)
            {
                var operation = db.GetOperationByOperationID(operationID);
                this.OperationID = operationID;
                this.ShortDescription = operation.ShortDescription;
                this.OperationType = operation.OperationType;
            }
        }
        #endregion

        #region private class
        /// <summary>
        /// Treats two form tasks as equal when they are the same object or share an ID. GetHashCode
        /// also uses only ID, so it agrees with Equals when LoadTasks removes duplicate attributes.
        /// </summary>
        private class EditableTaskComparer : IEqualityComparer<OperationFormTask>
        {

            public bool Equals(OperationFormTask x, OperationFormTask y)
            {
                if (Object.ReferenceEquals(x, y)) return true;

                return x.ID == y.ID;
            }

            public int GetHashCode(OperationFormTask obj)
            {
                if (obj == null) return 0;

                //Get Hash code for Id property
                int hashOperationFormID = obj.ID.GetHashCode();

                return hashOperationFormID;
            }
        }
        #endregion

        /// <summary>
        /// The values a subclass receives through PromptUser. Most match one of the MSG_ constants
        /// above by name.
        /// </summary>
        public enum PromptUserMessage
        {
            ITEMS_CRITICAL_ERROR,
            ATTRIBUTE_MANDATORY,
            INCOMPLETE,
            FORCE_SCRAP_REPAIR_FAIL,
            TASKNOTES_EMPTY,
            RENTAL_MISSING_CUST_LOC,
            CERT_FORCE_FAIL,
            INSP_FORCE_FAIL,
            CERT_FAIL,
            INSP_FAIL,
            CERT_PASS_WITH_FAILS,
            INSP_PASS_WITH_FAILS,
            COMPLETE_WO_OPEN,
            UNTOUCHED,
            SAVE_AND_CLOSE,
            SAVE_AND_CLOSE_MULTI,
            SAVE_SUCCESSFUL,
            SAVE_FAILED,
            Save_AND_CLOSE_MASTER,
            REQUIRE_COMMENTS
        }
    }
}
