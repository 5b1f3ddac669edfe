/*
 * Logs an employee in against the local database, first refreshing employee records from the web
 * service when a connection is reported, then verifying the password with BCrypt. Authenticate
 * stores the credentials and collaborators, runs the online refresh and sets the _authorized,
 * _requiresSync and _requiresOverwritePermission flags. It then either calls completeLogin
 * directly or shows the yes/no prompt, whose YES answer wipes the database and then calls
 * completeLogin. completeLogin records the user in Config, builds MyWebServiceToken and raises
 * OnLoginComplete, or shows the OK dialog whose answer raises it instead. Subclasses supply
 * IsConnected, and the dialogs given to the constructor are shared by every Authenticate call.
 */
using System;
using System.Linq;

using Core.DL;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Threading.Tasks;
using Core.SL;

namespace Core.BL.Authentication
{
    public abstract class Authenticator
    {
        private const string TAG = "Authenticator";

        /// <summary>
        /// Set on each Authenticate call and read later by the online lookup, the password check
        /// and MyWebServiceToken.
        /// </summary>
        public string Username { get; private set; }
        public string Password { get; private set; }
        public int ClientUID { get; private set; }
		/// <summary>
		/// Assigned only when completeLogin runs for an authorized employee, copying Username,
		/// Password and ClientUID; a failed login does not clear a value left from an earlier one.
		/// </summary>
		public WebServiceToken MyWebServiceToken { get; private set; }

        private Employee _employee;
        /// <summary>
        /// These flags are reset before each local check and read by completeLogin, which may run
        /// from a dialog callback after Authenticate has returned.
        /// </summary>
        private bool _requiresSync;
        private bool _authorized;
        private bool _requiresOverwritePermission;

        private Database _database;
        private WebServiceConnection _webService;
        private IAuthenticationDialog _overwritePermissionPrompt;
        private IAuthenticationDialog _requireSyncNotification;
        private IProgressIndicator _progressIndicator;

        private event EventHandler onAuthenticationComplete = delegate { };
        /// <summary>
        /// Starting with an empty delegate lets the event be raised with no null check when nobody
        /// subscribes.
        /// </summary>
        public event LoginComplete OnLoginComplete = delegate { };

        /// <summary>
        /// RequiresSync keeps its default false on failed logins.
        /// </summary>
        public class LoginCompleteEventArgs : EventArgs
        {
            public bool AuthenticationSucceeded;
            public bool RequiresSync;
        }

        public class WebServiceToken
        {
			[XmlElement("Username")]
			public string Username
			{
				get;
				set;
			}

			[XmlElement("Password")]
			public string Password
			{
				get;
				set;
			}

            [XmlElement("ClientUID")]
            public int ClientUID
            {
                get;
                set;
            }

        }

        /// <summary>
        /// Shape of each entry in the web service's JSON array; Json.NET matches by property name,
        /// and the XmlElement attributes affect only XML serialization.
        /// </summary>
        public class BasicEmployeeRecord
        {
            [XmlElement("Name")]
            public string Name
            {
                get; set;
            }

            [XmlElement("Id")]
            public int Id
            {
                get; set;
            }

            [XmlElement("bcryptHash")]
            public string bcryptHash
            {
                get; set;
            }

            [XmlElement("Status")]
            public string Status
            {
                get; set;
            }

            [XmlElement("RoleID")]
            public string RoleID
            {
                get; set;
            }

        }

        /// <summary>
        /// Queries the web service by Username and ClientUID, turning the event-based client call
        /// into an awaitable through AsyncWrapper, then upserts each returned record into the local
        /// employees by EmployeeID.
        /// </summary>
        private async Task getEmployeeFromOnline()
        {
            MobileWebServiceClient client = _webService.GetClient();

            AsyncWrapper<getEmployeeByUsernameAndClientUIDCompletedEventArgs, byte[]> wrapper
                = new AsyncWrapper<getEmployeeByUsernameAndClientUIDCompletedEventArgs, byte[]>(true);

            // The handler is attached before the call starts so the completion event cannot be
            // missed.
            client.getEmployeeByUsernameAndClientUIDCompleted += wrapper.Event;
			client.getEmployeeByUsernameAndClientUIDAsync(Username, ClientUID);

            byte[] response = await wrapper.Task;

            // An error reported through the wrapper or an empty payload leaves local data
            // unchanged; exceptions thrown here reach Authenticate's catch, which still goes on
            // with the offline check.
            if (wrapper.Exception == null && response.Length > 0)
            {
                // The payload goes through IC_Tools.DecompressMyStringData, and the resulting text
                // is parsed as a JSON array of BasicEmployeeRecord.
                string jsonData = IC_Tools.DecompressMyStringData(response);
                BasicEmployeeRecord[] emp = JsonConvert.DeserializeObject<BasicEmployeeRecord[]>(jsonData);

                foreach (BasicEmployeeRecord e in emp)
                {
                    Employee employee = _database.GetEmployeeByEmployeeID(e.Id);
                    // Existing rows get hash, status and role refreshed but keep their stored Name
                    // and ClientUID.
                    if (employee != null)
                    {
                        employee.pwbcrypthash = e.bcryptHash;
                        employee.Status = e.Status;
                        employee.RoleID = e.RoleID;
                        _database.SaveRow(employee);
                    }
                    else
                    {
                        // New rows take ClientUID from the current login rather than from the
                        // record.
                        Employee emp_new = new Employee()
                        {
                            EmployeeID = e.Id,
                            Name = e.Name,
                            ClientUID = this.ClientUID,
                            pwbcrypthash = e.bcryptHash,
                            Status = e.Status,
                            RoleID = e.RoleID
                        };
                        _database.SaveRow(emp_new);
                    }
                }
            }
        }

        /// <summary>
        /// Matches Username against the stored employee Name; with no match _employee becomes null
        /// and the caller's &amp;&amp; chain stops before isPasswordMatch.
        /// </summary>
        private bool setEmployee()
        {
            _employee = _database.GetEmployeeByName(Username);
            if (_employee != null)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Needs _employee set by setEmployee; an empty or missing hash fails without calling
        /// BCrypt.
        /// </summary>
        private bool isPasswordMatch()
        {
            if (!string.IsNullOrEmpty(_employee.pwbcrypthash))
            {
                if (BCrypt.Net.BCrypt.Verify(Password, _employee.pwbcrypthash))
                    return true;
            }
            return false;
        }

        private void getPermissionToOverwrite()
        {

        }

        private void notifyUserSyncRequired()
        {

        }

        /// <summary>
        /// Runs either directly from Authenticate or from the overwrite prompt's YES handler, so it
        /// works only from instance state set earlier.
        /// </summary>
        private void completeLogin()
        {
            // After an accepted overwrite the database has just been reinitialized, so sync is
            // forced; because _requiresOverwritePermission stays true, the branch below raises the
            // event directly with RequiresSync true instead of showing the OK dialog.
            if(_requiresOverwritePermission)
            {
                _requiresSync = true;
            }

            if (_authorized)
            {
                Config conf = _database.GetConfigurationData();
				conf.LastLoggedUserName = _employee.Name;
                conf.LastLoggedClientUID = this.ClientUID;

                // Maps the role string to a Roles value, e.g. USER_ROLEID gives CLIENT_USER (2),
                // while REPORTS_ROLEID and any unlisted or null RoleID fall to CLIENT_REPORTS (0).
                switch(_employee.RoleID)
                {
                    case EmployeeRoles.ADMIN_ROLEID:
                    case EmployeeRoles.BASICUSER_ROLEID:
                    case EmployeeRoles.HEADOFFICE_ROLEID:
                    case EmployeeRoles.SYSADMIN_ROLEID:
                    case EmployeeRoles.USER_ROLEID:
                        conf.LastLoggedUserRole = (int)EmployeeRoles.Roles.CLIENT_USER;
                        break;
                    case EmployeeRoles.REPORTS_ROLEID:
                        conf.LastLoggedUserRole = (int)EmployeeRoles.Roles.CLIENT_REPORTS;
                        break;
                    default:
                        conf.LastLoggedUserRole = (int)EmployeeRoles.Roles.CLIENT_REPORTS;
                        break;
                }
                
                _database.SaveRow(conf);

                MyWebServiceToken = new WebServiceToken()
                {
                    Username = this.Username,
                    Password = this.Password,
                    ClientUID = this.ClientUID
                };

                // Fresh-database case: the login completes only when the user answers the OK
                // dialog, whose handler raises OnLoginComplete with RequiresSync true.
                if (_requiresSync && !_requiresOverwritePermission )
                {
                    _requireSyncNotification.setTitle("Database Is Empty");
                    _requireSyncNotification.setMessage("You must Sync with your online data before you begin.");
                    _requireSyncNotification.Show();
                }
                else
                {
                    LoginCompleteEventArgs e = new LoginCompleteEventArgs();
                    e.AuthenticationSucceeded = true;
                    e.RequiresSync = _requiresSync;
                    OnLoginComplete(this, e);
                }
            }
            else
            {
                // Failure touches neither Config nor MyWebServiceToken.
                LoginCompleteEventArgs e = new LoginCompleteEventArgs();
                e.AuthenticationSucceeded = false;
                OnLoginComplete(this, e);
            }
        }


        /// <summary>
        /// YesNoDialog becomes the overwrite prompt and OkDialog the sync notice; their handlers
        /// are attached once here and stay for the object's lifetime.
        /// </summary>
        public Authenticator(IAuthenticationDialog YesNoDialog, IAuthenticationDialog OkDialog, IProgressIndicator ProgressDialog)
        {
            if (YesNoDialog == null)
                throw new ArgumentNullException("yesNoDialog");

            if (OkDialog == null)
                throw new ArgumentNullException("okDialog");

            if (ProgressDialog == null)
                throw new ArgumentNullException("progressDialog");


            _overwritePermissionPrompt = YesNoDialog;
            _requireSyncNotification = OkDialog;
            _progressIndicator = ProgressDialog;

            _overwritePermissionPrompt.OnResponseReceived += new ResponseReceived(mOverwritePermissionPrompt_OnResponseReceived);
            _requireSyncNotification.OnResponseReceived += new ResponseReceived(mRequireSyncNotification_OnResponseReceived);
        }

        /// <summary>
        /// Being async void, this cannot be awaited; the outcome arrives only through
        /// OnLoginComplete, possibly after the method has returned.
        /// </summary>
        public async void Authenticate(WebServiceConnection webservice, Database database, string username, string password, int clientUid)
        {
            if (username == null)
                throw new ArgumentNullException("username");

            if (password == null)
                throw new ArgumentNullException("password");

            if (clientUid == 0)
                throw new ArgumentNullException("clientUid");

			if (webservice == null)
				throw new ArgumentNullException("webservice");

            if (database == null)
                throw new ArgumentNullException("database");
            
            Username = username;
            Password = password;
            ClientUID = clientUid;
            _database = database;
			_webService = webservice;
            
            // The progress indicator covers the possibly slow online refresh and is dismissed
            // before any dialog appears.
            _progressIndicator.setTitle("Please Wait");
            _progressIndicator.setMessage("Verifying Login Credentials");
            _progressIndicator.show();

            try
            {
                if (IsConnected())
                {
                    await getEmployeeFromOnline();
                }
            }
            catch (Exception)
            {
                // If get employee from online fails, we still want
                // to attempt authentication offline;
            }

            _requiresOverwritePermission = false;
            _requiresSync = false;
            // Head-office employees are refused even with a correct password; short-circuiting
            // means isPasswordMatch runs only when an employee was found.
            if (setEmployee() && isPasswordMatch() && _employee.RoleID != EmployeeRoles.HEADOFFICE_ROLEID)
            {
                _authorized = true;
                Config conf = _database.GetConfigurationData();
                if (conf != null)
                {
                    // A stored client UID different from the one logging in means local data
                    // belongs to another client, so both flags are set, e.g. last 12 and now 15; a
                    // missing Config sets neither flag.
                    if (conf.LastLoggedClientUID != null && conf.LastLoggedClientUID != ClientUID)
                    {
                        _requiresOverwritePermission = true;
                        _requiresSync = true;
						// Prompt the user.
                    }
                    else if (conf.LastSync_FullSync == null)
                    {
                        // Same client but no full sync recorded: sync is required without erasing
                        // data.
                        _requiresSync = true;
                    }
                }
            } else {
                _authorized = false;
            }
            
            _progressIndicator.dismiss();
            // With an overwrite pending, completion waits for the user's answer to the yes/no
            // prompt.
            if (!_requiresOverwritePermission) 
            {
                completeLogin();
            } 
            else 
            {
                _overwritePermissionPrompt.setTitle("Continue?");
                _overwritePermissionPrompt.setMessage("New client login: previously stored data will be erased!");
                _overwritePermissionPrompt.Show();
            }
        }

        /// <summary>
        /// Stateless check usable without an Authenticator: a null employee, empty hash or empty
        /// password returns false before BCrypt runs.
        /// </summary>
        public static bool validateEmployeePassword(Employee emp, string Password)
        {
            return emp != null && 
                   !string.IsNullOrEmpty(emp.pwbcrypthash) && 
                   !string.IsNullOrEmpty(Password) && 
                   BCrypt.Net.BCrypt.Verify(Password, emp.pwbcrypthash);
        }

        void mOverwritePermissionPrompt_OnResponseReceived(object sender, ResponseReceivedEventArgs e)
        {
            // Only YES goes on, reinitializing the database and then completing with RequiresSync
            // true; any other response raises no OnLoginComplete.
            if (e.Response == UserResponse.YES)
            {
                IC_SharedFunctions.InitializeDatabase(_database, true);
                completeLogin();
            }
        }
        
        /// <summary>
        /// Any response to the OK dialog completes the login as successful and needing sync.
        /// </summary>
        void mRequireSyncNotification_OnResponseReceived(object sender, ResponseReceivedEventArgs e)
        {
            LoginCompleteEventArgs args = new LoginCompleteEventArgs();
            args.AuthenticationSucceeded = true;
            args.RequiresSync = true;
            OnLoginComplete(this, args);
        }

        public enum UserResponse { YES, NO, OK }

        public class ResponseReceivedEventArgs : EventArgs
        {
            public UserResponse Response;
        }





        public delegate void ResponseReceived(object sender, ResponseReceivedEventArgs e);
        public delegate void LoginComplete(object sender, LoginCompleteEventArgs e);
        /// <summary>
        /// Supplied by platform subclasses; true triggers the online employee refresh before the
        /// local check.
        /// </summary>
        public abstract bool IsConnected();
    }
}
