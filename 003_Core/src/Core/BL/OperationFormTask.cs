/*
 * Represents one line on an operation form, which is either a task or an attribute, as chosen by
 * TagType. The constructor does all the loading: it reads the task or attribute from the Database
 * by ID and fills in the description, the type-specific flags and the active drop-down values.
 * ValidateForSave is called before saving; it checks the Data inherited from OpResultDetail and
 * stores the outcome that IsValidated reports.
 */
using System.Linq;
using System.Collections.Generic;
using Core.DL;

namespace Core.BL
{
    public class OperationFormTask: OpResultDetail
    {
        #region Enums

        /// <summary>
        /// Selects which lookup the constructor uses for ID: the task table or the attribute table.
        /// </summary>
        public enum TagType
        {
            Task,
            Attribute,
        }

        #endregion

        #region Public Attributes

        public int ID;
        public string Description;
        public string TaskType;
        public TagType Tag;
        /// <summary>
        /// Set by the constructor for COMMENTS and TIMESTAMP tasks; otherwise false.
        /// </summary>
        public bool Dirty;
        public int ItemAttributeID;
        /// <summary>
        /// Filled only for COMBOBOX and DROPDOWN tasks, with the rows whose Status is "A"; stays
        /// null for every other type.
        /// </summary>
        public List<TaskDropDown> TaskDropDowns;
        public Attachment Attachment;

        #endregion

        #region Properties

        /// <summary>
        /// Reflects the last ValidateForSave call and is false before the first call.
        /// </summary>
        public bool IsValidated
        {
            get { return _isValidated; }
        }

        public bool MandatoryAttribute
        {
            get { return _mandatory; }
            set { _mandatory = value; }
        }

        public bool IsPassFail
        {
            get { return _isPassFail; }
        }

        public string TaskStatus { get; set; }

        #endregion

        #region Internal Attributes

        private bool _mandatory;
        private Database _db;
        private bool _isValidated;
        private bool _isPassFail;

        #endregion

        #region Constructors

        public OperationFormTask(int ID, TagType tag, Database database, int categoryID = 0, int ItemAttributeID = 0)
        {
            this.ID = ID;
            this.Tag = tag;
            this._db = database;

            this.Attachment = new Attachment(database);

            if (tag == TagType.Task)
            {
                TaskEntity task = _db.GetTaskByTaskID(ID);

				// An unknown task ID leaves Description, TaskType and TaskStatus null and every
				// flag false.
				if (task != null)
				{
					this.TaskStatus = task.Status;
					this.Description = task.ShortDescription;
					this.TaskType = task.TaskType;

					if (this.TaskType == "COMMENTS" ||
						this.TaskType == "TIMESTAMP")
					{
						this.Dirty = true;
					}

					if (this.TaskType == "COMBOBOX" ||
						this.TaskType == "DROPDOWN")
					{
						List<TaskDropDown> taskDropDowns = _db.GetTaskDropDownsByTaskID(ID, false);

						if (taskDropDowns != null)
						{
							this.TaskDropDowns = (from x in taskDropDowns where x.Status == "A" select x).ToList();
						}
					}

					if (this.TaskType == "P/PR/PM/F/FC/NA/DNI" ||
						this.TaskType == "PASS/FAIL" ||
						this.TaskType == "PASS/FAIL/NA" ||
						this.TaskType == "PASS/FAIL/NA/DNI" ||
						this.TaskType == "INSPRESULT" ||
						this.TaskType == "CERTRESULT")
					{
						this._isPassFail = true;

						return;
					}
				}
            }
            else
            {
                Attribute attribute = _db.GetAttributeByAttributeID(ID);

                this.Description = attribute.Description;

                this.ItemAttributeID = ItemAttributeID;

                // FirstOrDefault yields false when no CategoriesAttributes row matches both IDs,
                // as with the default categoryID of 0 unless such a row exists.
                this._mandatory =
                    (from x in database.GetCategoriesAttributes() where x.AttributeID == ID && x.CategoryID == categoryID select x.Mandatory)
                    .FirstOrDefault();
            }
        }

        #endregion

        #region Internal Methods

        /// <summary>
        /// Non-mandatory fields pass unless force is set; otherwise Data must be non-empty.
        /// Example: a mandatory field with Data "" returns false, and an optional one with Data ""
        /// returns true.
        /// </summary>
        public bool ValidateForSave(bool force = false)
        {
            if (this._mandatory || force)
            {
                if (!string.IsNullOrEmpty(this.Data))
                {
                    this._isValidated = true;
                }
                else
                {
                    this._isValidated = false;
                }
            }
            else
            {
                this._isValidated = true;
            }

            return this._isValidated;
        }

        #endregion
    }
}
