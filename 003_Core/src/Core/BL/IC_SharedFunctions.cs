/*
 * Static helpers shared across the business layer: database path and schema setup, login
 * bookkeeping in the stored Config, a blocking web-service connectivity check, chip ID validation,
 * certification date arithmetic and turning the JSON sync error log into HTML. Most helpers take
 * the Database wrapper and work either through its SQLite connection or through ConfigManager,
 * which reads and saves the Config record. InitializeDatabase is the common step.
 * CreateNewDatabase calls it after rebuilding the employee table, and LogMeIn calls it when a
 * different client logs in, before recording the new user. Several methods catch exceptions and
 * signal failure through a return value or not at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Core.DL;
using Core.DAL;
using SQLite;
using Core.SL;
using Core.BL.Authentication;
using System.ServiceModel;
using Core.BL.Contracts;
using Newtonsoft.Json;
using System.Net;

namespace Core.BL
{
    public static class IC_SharedFunctions
    {
        /// <summary>
        /// Lock taken by DatabaseFilePathFull while it reads DatabaseFilePath and builds the full
        /// path from it.
        /// </summary>
        private static readonly object _databaseFilePathLock = new object();

        private static string _databaseFilePath;
        /// <summary>
        /// Directory that holds the database file; DatabaseFilePathFull builds the file path from
        /// it.
        /// </summary>
        public static string DatabaseFilePath
        {
            get
            {
                return _databaseFilePath;
            }
            set
            {
                _databaseFilePath = value;
            }
        }

        /// <summary>
        /// Returns null when DatabaseFilePath is null or empty. Otherwise it appends the fixed file
        /// name after a forward slash, so "/data" gives "/data/PribeVio.db3".
        /// </summary>
        public static string DatabaseFilePathFull
        {
            get
            {
                string filePath = string.Empty;

                lock (_databaseFilePathLock)
                {
                    if (string.IsNullOrEmpty(DatabaseFilePath))
                    {
                        return null;
                    }
                    else
                    {
                        filePath = DatabaseFilePath + "/PribeVio.db3";
                    }
                }

                return filePath;
            }
        }

        public enum LogInResult
        {
            Credentials_Invalid = 0,
            Valid_User = 1,
            Valid_User_New_Client = 2,
            User_Not_Local_Webservice_Unreachable = 3,
            Valid_User_Requires_Access = 4,
            Valid_User_Locked_Out = 5
        }

        /// <summary>
        /// Seven event delegates that share one signature and carry
        /// TableUpdateNotificationEvenArgs, which holds a table name and an inserted row count.
        /// </summary>
        public delegate void ClientDateTableUpdated(object sender, TableUpdateNotificationEvenArgs e);
        public delegate void ItemDataTableUpdated(object sender, TableUpdateNotificationEvenArgs e);
        public delegate void LocationDataTableUpdated(object sender, TableUpdateNotificationEvenArgs e);
        public delegate void CategoryDataTableUpdated(object sender, TableUpdateNotificationEvenArgs e);
        public delegate void OperationsDataTableUpdated(object sender, TableUpdateNotificationEvenArgs e);
        public delegate void OpsOnItemsDataTableUpdated(object sender, TableUpdateNotificationEvenArgs e);
        public delegate void OpResultsDataTableUpdated(object sender, TableUpdateNotificationEvenArgs e);

        /// <summary>
        /// String constants for reporting an outcome as text.
        /// </summary>
        public struct ResultString
        {
            public const string Success = "Success";
            public const string Error = "Error";
        }

        /// <summary>
        /// Serializes the token to XML with IC_Tools.MyXmlSerializer and returns that text as the
        /// key; a null token gives an empty string.
        /// </summary>
        public static string generateWebServiceKey(Authenticator.WebServiceToken token)
        {
            if (token != null && token != null)
            {
                IC_Tools.MyXmlSerializer SERIAL = new IC_Tools.MyXmlSerializer(typeof(Authenticator.WebServiceToken));
                String strOut = SERIAL.GetXml(token);
                return strOut;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Writes each byte as two uppercase hex digits, high nibble first: 175 gives 175/16 = 10
        /// -&gt; "A" and 175%16 = 15 -&gt; "F", so "AF". An empty array gives an empty string, and
        /// a null array throws on Length.
        /// </summary>
        public static string ByteArrayToHexString(byte[] Source)
        {
            String str = "";
            for (int i = 0; i < Source.Length; i++)
            {
                str = str + Hex(Source[i] / 16) + Hex(Source[i] % 16);
                str = str.ToUpper();
            }
            return str;
        }

        /// <summary>
        /// Formats one nibble value from 0 to 15 as a single hex digit.
        /// </summary>
        private static string Hex(int n)
        {
            return string.Format("{0:X}", n);
        }

        /// <summary>
        /// Creates eleven views on the wrapper's SQLite connection, one CreateView call per view
        /// type.
        /// </summary>
        public static void UpdateDatabaseViews(Database db)
        {
            db.database.CreateView<vw_ClientCategoryAttributes>();
            db.database.CreateView<vw_ClientsCustomers>();
            db.database.CreateView<vw_ClientsOpsTasks>();
            db.database.CreateView<vw_ClientsItems>();
            db.database.CreateView<vw_ItemsAttributes>();
            db.database.CreateView<vw_OpResultsByItem>();
            db.database.CreateView<vw_AttributesByItem>();
            db.database.CreateView<vw_ClientsOpsOnItemsWOSchedules>();
            db.database.CreateView<vw_CategoriesAttributesPrefills>();
            db.database.CreateView<vw_PartiallyCompletedOpResults>();
            db.database.CreateView<vw_BasicAsset>();
        }

        /// <summary>
        /// Rebuilds the table mapped to T so it matches T's current definition while keeping its
        /// rows: copy to temp&lt;table&gt;, drop, recreate from T, copy back, drop the temp. Any
        /// exception is caught and ignored, so callers get no signal of success or failure.
        /// </summary>
        public static void alterTable<T>(Database db)
        {
            try
            {
                string tableName = db.database.GetMapping(typeof(T)).TableName;
                string tempTableName = "temp" + tableName;

                // Copies the rows into a temp table named after the mapped table, then drops the
                // original so CreateTable<T> builds it afresh from T's mapping.
                String sql = String.Format("create table {0} as select * from {1}; drop table {1};", tempTableName, tableName);
                db.database.CreateCommand(sql).ExecuteNonQuery();

                db.database.CreateTable<T>();

                // The copy-back uses select *, so SQLite matches columns by position and both
                // tables must have the same number of columns.
                sql = String.Format("insert into {0} select * from {1}; drop table {1};", tableName, tempTableName);
                db.database.CreateCommand(sql).ExecuteNonQuery();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Returns "OK", or "Failed" when database initialization throws. Errors while rebuilding
        /// the employee table are ignored, and initialization still runs.
        /// </summary>
        public static string CreateNewDatabase(Database db)
        {
            string retVal = "OK";

            try
            {
                try
                {
                        // When the stored employee schema fails verification, the old table is
                        // dropped so that CreateTable<Employee> recreates it with the current
                        // columns.
                        if (!db.VerifyNewEmployeeSchema())
                        {
                            string dropEmployee = "drop table employee";
                            db.database.CreateCommand(dropEmployee).ExecuteNonQuery();
                        }

                        db.database.CreateTable<Employee>();
                }
                catch (Exception) { }
                
                DataManager dm = new DataManager(db);
                // Saves the Config record with the current DB_Version and keeps any settings
                // already stored.
                InitializeDatabase(db);
            }
            catch (Exception)
            {
                retVal = "Failed";
            }

            return retVal;
        }

        /// <summary>
        /// With clearDb set, the DataManager clears the database first. A stored Config is then
        /// kept as it is, or a fresh one with empty sync stamps and bookmarks is built. In both
        /// cases DB_Version is set to IC_Tools.DB_VERSION before the record is saved.
        /// </summary>
        internal static void InitializeDatabase(Database db, bool clearDb = false)
        {
            DataManager dm = new DataManager(db);

            if (clearDb)
            {
                dm.ClearDatabase();
            }

            // Defaults used only when no Config is stored yet; the reader ID is taken from the
            // device through the connection.
            Config config = new Config()
            {
                AppVersion = "1",
                ConfigID = 1,
                LastSync_FullSync = null,
                LastSync_PartialSync = null,
                LastSync_SeedSync = null,
                LastSync_ClientData = null,
                LastSync_ItemData = null,
                LastSync_LocationData = null,
                LastSync_CategoryData = null,
                LastSync_OperationData = null,
                LastSync_OperationsOnItems = null,
                LastSync_OpResultsData = null,
                CreatedBy = null,
                InstallGUID = null,
                LastLoggedUserName = null,
                LastLoggedClientUID = null,
                ReaderID = db.database.GetMobileDeviceId(),
                ExistingSyncBookmark = 0,
                BookmarkedClientUID = -1,
                BookmarkedDownloadIndex = 1,
                BookmarkedSyncTime = DateTime.Parse("1900-01-01"),
            };

            ConfigManager cfgMngr = new ConfigManager(db);

            Config oldCfg = cfgMngr.GetConfigurationData();

            // A stored record replaces the defaults entirely, so on an existing install only
            // DB_Version changes.
            if (oldCfg != null)
            {
                config = oldCfg;
            }

            config.DB_Version = IC_Tools.DB_VERSION;

            cfgMngr.SaveConfigurationData(config);
        }

        /// <summary>
        /// Blocks the caller until the service answers isConnectedAsync or 30 seconds pass. It
        /// returns the reported result, or false on timeout or on any exception.
        /// </summary>
        public static bool isConnectedToWS(WebServiceConnection Connection)
        {
            bool retVal = false;
            // The completion flag and start time are static fields shared by every call to this
            // method.
            _isCompletedHasFinished = false; 
            _isCompletedStartTime = DateTime.Now;

            try
            {
                var result = Connection.GetClient();
                // The handler runs when the async call completes and sets the flag that ends the
                // wait loop below.
                result.isConnectedCompleted += (sender, e) =>
                {
                    retVal = e.Result;
                    _isCompletedHasFinished = true;
                };

                result.isConnectedAsync();

                //for break out of test in case the wait fails
                //this creates a test to wait for the result, but it cancels if 30 seconds pass
                while (!_isCompletedHasFinished)
                {
                    // The loop spins without sleeping. Once 30 seconds have passed since the start
                    // time, the flag is forced and retVal keeps its false default unless the
                    // handler has already set it.
                    if (DateTime.Now > _isCompletedStartTime.Add(new TimeSpan(0, 0, 30)))
                    {
                        _isCompletedHasFinished = true;
                    }
                }
            }
            catch (Exception )
            {
                
            }

            return retVal;
        }

        /// <summary>
        /// Checks a chip ID without regard to case and returns true if it passes. On failure it
        /// returns false and puts the reason in errorMsg, which is left unchanged on success.
        /// ChipID must not be null, because ToUpper runs before the try.
        /// </summary>
        public static bool ChipIsValid(string ChipID, ref string errorMsg)
        {
            bool retVal = false;
            string upperCaseChipID = ChipID.ToUpper();
            try
            {
                int len = upperCaseChipID.Trim().Length;
                // Any space rejects the ID outright; len is taken after trimming.
                if (!upperCaseChipID.Contains(" "))
                {
                    switch (len)
                    {
                        // A nine-character ID must start with ICHT, and its other five characters
                        // must avoid G to Z and the listed punctuation, so "ICHT0A1B2" passes.
                        case 9:
                            {
                                if (upperCaseChipID.StartsWith("ICHT"))
                                {
                                    char[] invalidChars = "GHIJKLMNOPQRSTUVWXYZ./'()<>!@#$%^&*".ToCharArray();
                                    int Index = upperCaseChipID.IndexOfAny(invalidChars);
                                    Index = upperCaseChipID.Substring(4).IndexOfAny(invalidChars);
                                    if (Index < 0)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        retVal = false;
                                        errorMsg = "Error validating ChipID: " + upperCaseChipID + " - Chip Length = " + len.ToString() + ": there are invalid characters in ChipID";
                                    }
                                }
                                else
                                {
                                    retVal = false;
                                    errorMsg = "Error validating ChipID: " + upperCaseChipID + " - Chip Length = " + len.ToString() + ": ChipID doesn't start with ICHT.";
                                }
                            }
                            break;
                        case 8:
                        case 10:
                        case 16:
                        case 24:
                        case 32:
                            {
                                char[] invalidChars = "GHIJKLMNOPQRSTUVWXYZ./'()<>!@#$%^&*".ToCharArray();
                                int Index = upperCaseChipID.IndexOfAny(invalidChars);
                                if (Index > -1)
                                {
                                    if (upperCaseChipID.StartsWith("ICHT"))
                                    {
                                        Index = upperCaseChipID.Substring(4).IndexOfAny(invalidChars);
                                    }
                                    else if (upperCaseChipID.StartsWith("IC"))
                                    {
                                        Index = upperCaseChipID.Substring(2).IndexOfAny(invalidChars);
                                    }

                                    if (Index < 0)
                                    {
                                        retVal = true;
                                    }
                                    else
                                    {
                                        errorMsg = "Error validating ChipID: " + upperCaseChipID + " - Chip Length = " + len.ToString() + ": there are invalid characters in ChipID.";
                                    }
                                }
                                else
                                {
                                    retVal = true;
                                }
                            }      
                            break;
                        default:
                            retVal = false;
                            errorMsg = "Error validating ChipID: " + upperCaseChipID + " - Chip Length = " + len.ToString() + ": invalid length.";
                            break;

                    }

                    // Applied after the length switch: an ID starting with E00 passes only at 16
                    // or 24 characters, so "E0012345" (8 chars) clears the switch but fails here.
                    if ((len != 16) && (upperCaseChipID.StartsWith("E00") && len != 24))
                    {
                        retVal = false;
                        errorMsg = "Error validating Chip ID:" + upperCaseChipID + " - Chip length <> 16 and ChipID starts with E00 (Genuine chip ID's must be 16 chars).";
                    }
                }
                else
                {
                    retVal = false;
                    errorMsg = "Error validating Chip ID:" + upperCaseChipID + " - Chip ID contains spaces.";
                }
            }
            catch (Exception ex)
            {
                // Any exception from the checks becomes a false result, with the exception text in
                // errorMsg.
                retVal = false;
                errorMsg = "Error validating ChipID: " + upperCaseChipID + " - " + ex.ToString();
            }

            return retVal;
        }

        /// <summary>
        /// Records the user as the last logged client and user name, with the current UTC time, in
        /// Config. It throws ArgumentException when ClientUID or Name is missing, and returns false
        /// if reading or saving the Config throws, including when no Config record comes back.
        /// </summary>
        public static bool LogMeIn(Employee user, Database db)
        {
            if (!user.ClientUID.HasValue || string.IsNullOrEmpty(user.Name))
            {
                throw new ArgumentException("ClientUID and Name must be set in Employee argument");
            }

            try
            {
                ConfigManager cMgr = new ConfigManager(db);
                Config currentConfig = cMgr.GetConfigurationData();

                //If we are logging in for the first time the clientUID will be null...
                if (currentConfig.LastLoggedClientUID != null)
                {
                    // A client different from the last one reinitializes the database without
                    // clearing it, then rereads Config so the save below starts from the stored
                    // record.
                    if (currentConfig.LastLoggedClientUID != user.ClientUID)
                    {
                        InitializeDatabase(db, false);

                        currentConfig = cMgr.GetConfigurationData();
                    }
                }

                currentConfig.LastLoggedClientUID = user.ClientUID;
                currentConfig.LastLoggedUserName = user.Name;
                currentConfig.LastUsageHandheldDate = DateTime.UtcNow;

                cMgr.SaveConfigurationData(currentConfig);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Collects the distinct Data values of refnum task details from op results marked
        /// RequiresUpload, in the order first seen. An exception returns whatever was gathered
        /// before it.
        /// </summary>
        public static List<string> GetRefNumsForUpload(Database db)
        {
            var returnVal = new List<string>();

            try
            {
                string taskType = "refnum";
                var opResultDetails = db.GetOpResultDetails();
                var opResults = db.GetOpResults();

                // TaskType is compared without regard to case, so "RefNum" and "REFNUM" both count
                // as refnum tasks.
                var tasks = db.GetTasks()
                    .Where(x => x.TaskType.ToUpper() == taskType.ToUpper()).Select(x => x.TaskID).ToArray();

                var opResultsWithRefNums = db.GetOpResults()
                    .Where(x => x.RequiresUpload).ToList();

                if (opResultsWithRefNums != null && opResultsWithRefNums.Count > 0)
                {
                    foreach (var opResult in opResultsWithRefNums)
                    {
                        // Only the first detail of each op result that belongs to a refnum task is
                        // used.
                        var opResultRefNum = db.GetOpResultDetailsByOpResultGUID(opResult.OpResultsGUID)
                            .Where(x => tasks.Contains(x.TaskID)).FirstOrDefault();
                         
                        if(opResultRefNum != default(OpResultDetail))
                        {
                            // Skips values already added, so each reference number appears once.
                            if(!returnVal.Contains(opResultRefNum.Data))
                            {
                                returnVal.Add(opResultRefNum.Data);
                            }
                        }

                    }   
                }
            }
            catch (Exception)
            { }

            return returnVal;
        }

        /// <summary>
        /// Adds the interval to the last date, or to the current UTC time when no last date is
        /// given, and matches the units without regard to case. WEEKS becomes days times 7, so 3
        /// weeks adds 21 days. Unrecognized units return the current UTC time and ignore the
        /// interval, and null units throw.
        /// </summary>
        public static DateTime GetNextCertInspDate(DateTime? lastCertInspDate, int certInspInterval, string certInspIntervalUnits)
        {
            DateTime retVal = new DateTime();
            if (!lastCertInspDate.HasValue) lastCertInspDate = DateTime.UtcNow;

            var tempDate = lastCertInspDate.Value;

            switch (certInspIntervalUnits.ToUpper())
            {
                case "DAYS":
                    retVal = tempDate.AddDays(certInspInterval);
                    break;
                case "MONTHS":
                    retVal = tempDate.AddMonths(certInspInterval);
                    break;
                case "WEEKS":
                    retVal = tempDate.AddDays(certInspInterval * 7);
                    break;
                case "YEARS":
                    retVal = tempDate.AddYears(certInspInterval);
                    break;
                default:
                    retVal = DateTime.UtcNow;
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Reads ErrorLog.json from the storage directory, renders its SyncError array as an HTML
        /// page with the newest error first, and writes that page to ErrorLog.html in the same
        /// directory. When the JSON deserializes to null, no file is written.
        /// </summary>
        public static void WriteErrorLogHtml(IFileContract fileContract)
        {
            var errors = new SL.SyncError[0];
            var errorLogPath = fileContract.PathCombine(fileContract.StorageDirectory, "ErrorLog.json");
            var errorLogText = fileContract.ReadFileText(errorLogPath);
            errors = JsonConvert.DeserializeObject<SL.SyncError[]>(errorLogText);
            if(errors != null)
            {
                // SyncErrorID is formatted as a timestamp below, so descending order lists the
                // newest error first.
                errors = errors.OrderByDescending(e => e.SyncErrorID).ToArray();

                var errorLogBuilder = new StringBuilder();
                errorLogBuilder.Append("<html><body>"
                                + "<h1>" + "ErrorLog" + "</h1>"
                                );
                foreach (var error in errors)
                {
                    // Each error gets a timestamp heading followed by up to three lists, and each
                    // list is written only when its array is non-empty.
                    errorLogBuilder.Append(string.Format("<h3>{0}</h3>", error.SyncErrorID.ToString("yyyy-MM-dd HH:mm:ss")));
                    if (error.DuplicateAssetNumbers != null && error.DuplicateAssetNumbers.Length > 0)
                    {
                        errorLogBuilder.Append("<h5>Duplicate AssetNumbers</h5>");
                        errorLogBuilder.Append("<ul>");
                        foreach (var dupAsset in error.DuplicateAssetNumbers)
                        {
                            // Field values are HTML-encoded, so characters such as < and & in the
                            // log show as text rather than markup.
                            var dupAssetString = string.Format("<b>AssetNumber:</b> {0}, <b>Category:</b> {1}, <b>Location:</b> {2}", 
                                WebUtility.HtmlEncode(dupAsset.AssetNumber), WebUtility.HtmlEncode(dupAsset.Category), WebUtility.HtmlEncode(dupAsset.Location));
                            errorLogBuilder.Append(string.Format("<li>{0}</li>", dupAssetString));
                        }
                        errorLogBuilder.Append("</ul>");
                        errorLogBuilder.Append("</br>");
                    }
                    if (error.ChipsInUse != null && error.ChipsInUse.Length > 0)
                    {
                        errorLogBuilder.Append("<h5>Chips Already In Use</h5>");
                        errorLogBuilder.Append("<ul>");
                        foreach (var chipInUse in error.ChipsInUse)
                        {
                            // ChipID is format argument 3 but appears second in the line.
                            var chipInUseString = string.Format("<b>AssetNumber:</b> {0},<b>ChipID:</b> {3}, <b>Category:</b> {1}, <b>Location:</b> {2}", 
                                WebUtility.HtmlEncode(chipInUse.AssetNumber), WebUtility.HtmlEncode(chipInUse.Category), WebUtility.HtmlEncode(chipInUse.Location), WebUtility.HtmlEncode(chipInUse.ChipID));
                            errorLogBuilder.Append(string.Format("<li>{0}</li>", chipInUseString));
                        }
                        errorLogBuilder.Append("</ul>");
                        errorLogBuilder.Append("</br>");
                    }
                    if (error.InvalidChips != null && error.InvalidChips.Length > 0)
                    {
                        errorLogBuilder.Append("<h5>Invalid Chips</h5>");
                        errorLogBuilder.Append("<ul>");
                        foreach (var InvalidChip in error.InvalidChips)
                        {
                            var InvalidChipString = string.Format("<b>AssetNumber:</b> {0},<b>ChipID:</b> {3}, <b>Category:</b> {1}, <b>Location:</b> {2}", 
                                WebUtility.HtmlEncode(InvalidChip.AssetNumber), WebUtility.HtmlEncode(InvalidChip.Category), WebUtility.HtmlEncode(InvalidChip.Location), WebUtility.HtmlEncode(InvalidChip.ChipID));
                            errorLogBuilder.Append(string.Format("<li>{0}</li>", InvalidChipString));
                        }
                        errorLogBuilder.Append("</ul>");
                        errorLogBuilder.Append("</br>");
                    }
                    errorLogBuilder.Append("</br></br>");
                }

                errorLogBuilder.Append("</body></html>" );

                var errorLogHtmlPath = fileContract.PathCombine(fileContract.StorageDirectory, "ErrorLog.html");

                fileContract.WriteFileText(errorLogHtmlPath, errorLogBuilder.ToString());  
            }
        }

        /// <summary>
        /// Completion flag and start time for the wait in isConnectedToWS.
        /// </summary>
        private static bool _isCompletedHasFinished = false;
        private static DateTime _isCompletedStartTime;

        /// <summary>
        /// String constants naming the tutorial tips.
        /// </summary>
        public struct TutorialID
        { 
            public const string EnablingNfc = "Enabling NFC";
            public const string SearchScreen = "Search Screen";
            public const string SearchScreenNfc = "Search Screen NFC";
            public const string SearchResultsScreen = "Search Results Screen";
            public const string ResettingTutorialTips = "Resetting Tutorial Tips";
        }
    }
}
