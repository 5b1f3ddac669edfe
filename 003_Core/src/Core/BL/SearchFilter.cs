/*
 * Holds the criteria for an asset search and renders them as a readable summary. The constructors
 * set defaults in different ways. A basic one leaves type defaults, one seeds owner and location
 * from the logged-in client's configuration, and two build a single asset-or-serial lookup.
 * ToString needs the Database to turn category, location and owner IDs into names, and it writes
 * those names back onto the filter. Equals compares the criteria field by field so that two
 * filters can be matched.
 */
using Core.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using Core.DL;

namespace Core.BL
{
    public class SearchFilter
    {
        #region Enums

        /// <summary>
        /// AND treats AssetNumber and SerialNum as two separate criteria. OR means one value that
        /// may match either field, which the asset/serial constructors set when given text.
        /// </summary>
        public enum SqlSearchClauseType
        {
            AND, OR
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Read by ToString to choose between one combined Asset/Serial line and separate Asset and
        /// Serial lines.
        /// </summary>
        public SqlSearchClauseType AssetSerialNumberClause
        {
            get { return this._assetSerialNumberClause; }
            set { this._assetSerialNumberClause = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("AssetNumber")]
        public string AssetNumber { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ChipID")]
        public string ChipID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SerialNum")]
        public string SerialNum { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("AssetDescription")]
        public string AssetDescription { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("WorkOrderID")]
        public string WorkOrderID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CategoryDescription")]
        public string CategoryDescription { get; set; }

        /// <summary>
        /// Null unless a constructor or caller sets it; ToString removes duplicates from this list
        /// in place.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("CategoryIDs")]
        public List<int> CategoryIDs { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("IncludeSubCategories")]
        public bool IncludeSubCategories { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OwnerName")]
        public string OwnerName { get; set; }

        /// <summary>
        /// Null and 0 both count as no owner when ToString builds its summary.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("OwnerClientUID")]
        public int? OwnerClientUID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LocationDescription")]
        public string LocationDescription { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LocationID")]
        public int? LocationID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("IncludeSubLocations")]
        public bool IncludeSubLocations { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("KitID")]
        public int? KitID { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("IncludeSubKits")]
        public bool IncludeSubKits { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Status")]
        public string Status { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("Attributes")]
        public string Attributes { get; set; }

        /// <summary>
        /// The in-service range, KitID and the next-cert and next-insp ranges are compared by
        /// Equals but never printed by ToString.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("InServiceDateFrom")]
        public DateTime? InServiceDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("InServiceDateTo")]
        public DateTime? InServiceDateTo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ExpiryDateFrom")]
        public DateTime? ExpiryDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ExpiryDateTo")]
        public DateTime? ExpiryDateTo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OutServiceDateFrom")]
        public DateTime? OutServiceDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("OutServiceDateTo")]
        public DateTime? OutServiceDateTo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CreationDateFrom")]
        public DateTime? CreationDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("CreationDateTo")]
        public DateTime? CreationDateTo { get; set; }

        /// <summary>
        /// True makes ToString report the LastInsp range; false makes it report the LastCert range
        /// instead.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("LastInspDateRadioSelected")]
        public bool LastInspDateRadioSelected { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LastCertInspDateFrom")]
        public DateTime? LastCertInspDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LastCertInspDateTo")]
        public DateTime? LastCertInspDateTo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LastCertDateFrom")]
        public DateTime? LastCertDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LastCertDateTo")]
        public DateTime? LastCertDateTo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LastInspDateFrom")]
        public DateTime? LastInspDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("LastInspDateTo")]
        public DateTime? LastInspDateTo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("NextCertDateFrom")]
        public DateTime? NextCertDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("NextCertDateTo")]
        public DateTime? NextCertDateTo { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("NextInspDateFrom")]
        public DateTime? NextInspDateFrom { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("NextInspDateTo")]
        public DateTime? NextInspDateTo { get; set; }

        /// <summary>
        /// Write-only; replaces the Database that ToString uses for its lookups and its null check.
        /// </summary>
        public Database Database
        {
            set { this._db = value; }
        }

        #endregion

        #region Internal Attributes

        private Database _db;
        private SqlSearchClauseType _assetSerialNumberClause;

        #endregion

        #region Constructors

        /// <summary>
        /// Stores only the Database. CategoryIDs and the text and date criteria stay null, the
        /// Include flags stay false and the clause stays AND.
        /// </summary>
        public SearchFilter(Database database, bool basic)
        {
            this._db = database;
        }

        /// <summary>
        /// Builds the default interactive filter. It reads the saved configuration for the last
        /// logged-in client and user. It then sets owner and location either from the employee's
        /// default location or from the client's synced customers.
        /// </summary>
        public SearchFilter(Database database)
        {
            this._db = database;

            //default
            this.CategoryIDs = new List<int>();
            // Defaults: include sub-categories, sub-locations and sub-kits, active status only,
            // and separate asset and serial criteria.
            this.IncludeSubCategories = true;
            this.IncludeSubLocations = true;
            this.IncludeSubKits = true;
            this.LastInspDateRadioSelected = true;
            this.Status = "A";
            this.AssetSerialNumberClause = SqlSearchClauseType.AND;

            // Set when no default location applies, so that the owner falls back to the logged-in
            // client's customers.
            bool setDefaultToLoggedInClient = false;

            ConfigManager configMgr = new ConfigManager(database);

            Config cfg = configMgr.GetConfigurationData();

            //if client has ALLOWSETTINGDEFAULTLOCATIONSEARCHFILTER module, then get default location from employee record and set location and ownerClientUID search filter
            ClientManager clientMgr = new ClientManager(database);

            // Only clients with this module take their location default from the employee record.
            if (clientMgr.HasModule(cfg.LastLoggedClientUID.GetIntValue(), "ALLOWSETTINGDEFAULTLOCATIONSEARCHFILTER"))
            {
                // If no employee matches the saved user name, ID 0 is passed to the
                // default-location lookup.
                int loggedInEmployeeID = 0;

                EmployeesManager empMgr = new EmployeesManager(database);

                Employee emp = empMgr.GetEmployeeByUsername(cfg.LastLoggedUserName);
				if (emp != null)
				{
					loggedInEmployeeID = emp.EmployeeID;
				}

                Tuple<int, bool> defaultLocationObj = new EmployeesManager(database).GetEmployeeDefaultLocation(loggedInEmployeeID);

                // Item1 is the location ID and Item2 the include-sub-locations flag. A null result
                // or location 0 means no default, so the owner fallback runs instead.
                if (defaultLocationObj != null && defaultLocationObj.Item1 != 0)
                {
                    this.LocationID = defaultLocationObj.Item1;
                    this.IncludeSubLocations = defaultLocationObj.Item2;

                    Location defaultLoc = this._db.GetLocationByLocationID(defaultLocationObj.Item1);

                    // The owner becomes the client that owns the default location; a location with
                    // ClientUID 0 leaves the owner unset.
                    if (defaultLoc != null && defaultLoc.ClientUID != 0)
                    {
                        Client client = this._db.GetClientByClientUID(defaultLoc.ClientUID, true);

                        this.OwnerClientUID = defaultLoc.ClientUID;
                        this.OwnerName = client.Name;
                    }
                }
                else
                    setDefaultToLoggedInClient = true;
            }
            else
                setDefaultToLoggedInClient = true;

            if (setDefaultToLoggedInClient)
            {
                // Blocks on the asynchronous customer query through Task.Run and Result, so this
                // constructor stays synchronous; a failure in the query surfaces here wrapped in
                // an AggregateException.
                var clients = System.Threading.Tasks.Task.Run(async () => {
                    var customerList = await new vw_ClientsCustomersManager(database).GetSelectedForSyncCustomers(cfg.LastLoggedClientUID.GetIntValue());
                    return customerList;
                }).Result;
                // With zero customers, the owner is the logged-in client itself and OwnerName is
                // not set. With one customer, the owner is that customer, with its name. With two
                // or more, OwnerClientUID stays null.
                if (clients.Count == 0)
                {
                    this.OwnerClientUID = cfg.LastLoggedClientUID;
                }
                if (clients.Count == 1)
                {
                    Client client = this._db.GetClientByClientUID(clients[0].CustomersClientUID, true);

                    this.OwnerClientUID = client.ClientUID;
                    this.OwnerName = client.Name;
                }
            }
        }

        /// <summary>
        /// Builds a filter for one asset or serial number by putting the same text into AssetNumber
        /// and SerialNum. CategoryIDs is left null here.
        /// </summary>
        public SearchFilter(Database database, string AssetSerialNumber)
        {
            this._db = database;

            //default
            this.IncludeSubCategories = true;
            this.IncludeSubLocations = true;
            this.IncludeSubKits = true;
            this.LastInspDateRadioSelected = true;
            this.Status = "A";
            this.AssetSerialNumberClause = SqlSearchClauseType.AND;
            this.AssetNumber = AssetSerialNumber;
            this.SerialNum = AssetSerialNumber;

            // With text present, the clause switches to OR so that the one value may match either
            // field. With null or empty text, both fields stay empty and the clause stays AND.
            if (!string.IsNullOrEmpty(AssetSerialNumber))
            {
                this.AssetSerialNumberClause = SqlSearchClauseType.OR;
            }
        }

        /// <summary>
        /// Same as the asset/serial constructor, except that the caller supplies Status; a null or
        /// empty status is left out of ToString.
        /// </summary>
        public SearchFilter(Database database, string AssetSerialNumber, string Status)
        {
            this._db = database;

            //default
            this.IncludeSubCategories = true;
            this.IncludeSubLocations = true;
            this.IncludeSubKits = true;
            this.LastInspDateRadioSelected = true;
            this.Status = Status;
            this.AssetSerialNumberClause = SqlSearchClauseType.AND;
            this.AssetNumber = AssetSerialNumber;
            this.SerialNum = AssetSerialNumber;

            if (!string.IsNullOrEmpty(AssetSerialNumber))
            {
                this.AssetSerialNumberClause = SqlSearchClauseType.OR;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Builds one line per set criterion and joins them with newlines; an empty filter gives an
        /// empty string. It also deduplicates CategoryIDs and overwrites CategoryDescription,
        /// LocationDescription and OwnerName with names looked up in the Database, so it needs a
        /// Database and can change what Equals sees.
        /// </summary>
        public override string ToString()
        {
            // Checked first because the category, location and owner steps below query the
            // Database.
            if (this._db == null)
            {
                throw new NullReferenceException("This method requires the SearchFilter.Database property to be set");
            }

            List<string> strSearchTerms = new List<string>();

            // Under OR one value covers both fields, so only AssetNumber is printed, as a combined
            // Asset/Serial line.
            if (this.AssetSerialNumberClause == SqlSearchClauseType.OR)
            {
                if (!string.IsNullOrEmpty(this.AssetNumber))
                {
                    strSearchTerms.Add(string.Format("Asset/Serial # = {0}", this.AssetNumber));
                }
            }
            else
            {
                // Under AND the asset number and serial number are printed as separate lines, each
                // only when non-empty.
                if (!string.IsNullOrEmpty(this.AssetNumber))
                {
                    strSearchTerms.Add(string.Format("Asset # = {0}", this.AssetNumber));
                }

                if (!string.IsNullOrEmpty(this.SerialNum))
                {
                    strSearchTerms.Add(string.Format("Serial # = {0}", this.SerialNum));
                }
            }

            if (!string.IsNullOrEmpty(this.AssetDescription))
            {
                strSearchTerms.Add(string.Format("Desc = {0}", this.AssetDescription));
            }

            // Example: CategoryIDs [3, 3, 5] becomes [3, 5], and if both have short descriptions
            // the line joins them with " + ". Categories missing from the Database or without a
            // description are dropped from the text but stay in the list.
            if (this.CategoryIDs != null && this.CategoryIDs.Count > 0 && this._db != null)
            {
                this.CategoryIDs = this.CategoryIDs.Distinct().ToList();

                var strCategories = new List<string>();

                foreach (var categoryID in this.CategoryIDs)
                {
                    var category = this._db.GetCategoryByCategoryID(categoryID);
                    if (category != null && !string.IsNullOrEmpty(category.ShortDescription))
                    {
                        strCategories.Add(category.ShortDescription);
                    }
                }

                this.CategoryDescription = string.Join(" + ", strCategories.ToArray());

                strSearchTerms.Add(string.Format("Category = {0}", this.CategoryDescription));
            }

            // ChipID is printed as entered, with no lookup.
            if (!string.IsNullOrEmpty(this.ChipID))
            {
                strSearchTerms.Add(string.Format("ChipID = {0}", this.ChipID));
            }

            // A LocationID of 0 counts as unset. When the location cannot be found or has no long
            // description, no line is added and LocationDescription keeps its previous value.
            if (this.LocationID != null && this.LocationID.HasValue && this.LocationID != 0 && this._db != null)
            {
                var location = this._db.GetLocationByLocationID(this.LocationID.Value);
                if (location != null && !string.IsNullOrEmpty(location.LongDescription))
                {
                    this.LocationDescription = location.LongDescription;
                    strSearchTerms.Add(string.Format("Location = {0}", this.LocationDescription));
                }
            }

            // The owner's name is refreshed from the client record on each call. An owner with no
            // name adds no line and leaves OwnerName unchanged.
            if (this.OwnerClientUID != null && this.OwnerClientUID.HasValue && this.OwnerClientUID != 0 && this._db != null)
            {
                Client client = this._db.GetClientByClientUID(this.OwnerClientUID.Value, true);

                if (client != null && !string.IsNullOrEmpty(client.Name))
                {
                    this.OwnerName = client.Name;
                    strSearchTerms.Add(string.Format("Owner = {0}", this.OwnerName));
                }
            }

            if (!string.IsNullOrEmpty(this.Status))
            {
                string strStatus = string.Empty;

                // Example: "I" prints "Status = Out of Service", and an unknown code such as "X"
                // prints "Status = X".
                switch (this.Status)
                {
                    case "A":
                        strStatus = "Active";
                        break;
                    case "D":
                        strStatus = "Deleted";
                        break;
                    case "I":
                        strStatus = "Out of Service";
                        break;
                    case "S":
                        strStatus = "Scrapped";
                        break;
                    default:
                        strStatus = this.Status;
                        break;
                }

                strSearchTerms.Add(string.Format("Status = {0}", strStatus));
            }

            // Dates are printed as yyyy-MM-dd, so any time part is dropped from the summary.
            if (this.CreationDateFrom.HasValue)
            {
                strSearchTerms.Add(string.Format("Created After = {0}", this.CreationDateFrom.Value.ToString("yyyy-MM-dd")));
            }

            if (this.CreationDateTo.HasValue)
            {
                strSearchTerms.Add(string.Format("Created Before = {0}", this.CreationDateTo.Value.ToString("yyyy-MM-dd")));
            }

            if (this.ExpiryDateFrom.HasValue)
            {

                strSearchTerms.Add(string.Format("Expiry After = {0}", this.ExpiryDateFrom.Value.ToString("yyyy-MM-dd")));
            }

            if (this.ExpiryDateTo.HasValue)
            {
                strSearchTerms.Add(string.Format("Expiry Before = {0}", this.ExpiryDateTo.Value.ToString("yyyy-MM-dd")));
            }

            // Each bound of the out-of-service range adds its own line when set, independent of
            // the other bound.
            if (this.OutServiceDateFrom.HasValue)
            {
                strSearchTerms.Add(string.Format("Out of Service Before = {0}", this.OutServiceDateFrom.Value.ToString("yyyy-MM-dd")));
            }

            if (this.OutServiceDateTo.HasValue)
            {
                strSearchTerms.Add(string.Format("Out of Service After = {0}", this.OutServiceDateTo.Value.ToString("yyyy-MM-dd")));
            }

            // Only one of the two date ranges is printed, picked by LastInspDateRadioSelected;
            // Equals still compares the other range.
            if (this.LastInspDateRadioSelected)
            {
                if (this.LastInspDateFrom.HasValue)
                {
                    strSearchTerms.Add(string.Format("Insp Before = {0}", this.LastInspDateFrom.Value.ToString("yyyy-MM-dd")));
                }

                if (this.LastInspDateTo.HasValue)
                {
                    strSearchTerms.Add(string.Format("Insp After = {0}", this.LastInspDateTo.Value.ToString("yyyy-MM-dd")));
                }
            }
            else
            {
                if (this.LastCertDateFrom.HasValue)
                {
                    strSearchTerms.Add(string.Format("Cert Before = {0}", this.LastCertDateFrom.Value.ToString("yyyy-MM-dd")));
                }

                if (this.LastCertDateTo.HasValue)
                {
                    strSearchTerms.Add(string.Format("Cert After = {0}", this.LastCertDateTo.Value.ToString("yyyy-MM-dd")));
                }
            }

            return string.Join("\n", strSearchTerms);
        }

        /// <summary>
        /// Returns true only when every listed criterion matches. CategoryIDs must be both null or
        /// equal in the same order, so [1, 2] and [2, 1] differ. CategoryDescription, OwnerName,
        /// AssetSerialNumberClause and the Database are not compared, but LocationDescription is.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Any object that is not a SearchFilter, including null, is unequal.
            SearchFilter saveFilter = obj as SearchFilter;

            if (saveFilter == null)
            {
                return false;
            }

            if (this.AssetDescription == saveFilter.AssetDescription &&
                this.AssetNumber == saveFilter.AssetNumber &&
                this.Attributes == saveFilter.Attributes &&
                this.IncludeSubCategories == saveFilter.IncludeSubCategories &&
                this.IncludeSubKits == saveFilter.IncludeSubKits &&
                this.IncludeSubLocations == saveFilter.IncludeSubLocations &&
                this.LastInspDateRadioSelected == saveFilter.LastInspDateRadioSelected &&
                this.LocationDescription == saveFilter.LocationDescription &&
                this.SerialNum == saveFilter.SerialNum &&
                this.Status == saveFilter.Status &&
                this.ChipID == saveFilter.ChipID &&
                this.WorkOrderID == saveFilter.WorkOrderID &&
                ((this.CategoryIDs != null) ? (saveFilter.CategoryIDs != null && this.CategoryIDs.SequenceEqual(saveFilter.CategoryIDs)) : saveFilter.CategoryIDs == null) &&
                this.CreationDateFrom == saveFilter.CreationDateFrom &&
                this.CreationDateTo == saveFilter.CreationDateTo &&
                this.ExpiryDateFrom == saveFilter.ExpiryDateFrom &&
                this.ExpiryDateTo == saveFilter.ExpiryDateTo &&
                this.InServiceDateFrom == saveFilter.InServiceDateFrom &&
                this.InServiceDateTo == saveFilter.InServiceDateTo &&
                this.KitID == saveFilter.KitID &&
                this.LastCertDateFrom == saveFilter.LastCertDateFrom &&
                this.LastCertDateTo == saveFilter.LastCertDateTo &&
                this.LastCertInspDateFrom == saveFilter.LastCertInspDateFrom &&
                this.LastCertInspDateTo == saveFilter.LastCertInspDateTo &&
                this.LastInspDateFrom == saveFilter.LastInspDateFrom &&
                this.LastInspDateTo == saveFilter.LastInspDateTo &&
                this.LocationID == saveFilter.LocationID &&
                this.NextCertDateFrom == saveFilter.NextCertDateFrom &&
                this.NextCertDateTo == saveFilter.NextCertDateTo &&
                this.NextInspDateFrom == saveFilter.NextInspDateFrom &&
                this.NextInspDateTo == saveFilter.NextInspDateTo &&
                this.OutServiceDateFrom == saveFilter.OutServiceDateFrom &&
                this.OutServiceDateTo == saveFilter.OutServiceDateTo &&
                this.OwnerClientUID == saveFilter.OwnerClientUID)
            {
                return true;
            }

            return false;
        }

        #endregion
    }
}
