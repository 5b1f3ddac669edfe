/*
 * Holds the role identifier strings compared with an employee's RoleID, and the Roles numbering
 * that Authenticator stores as the last logged user's role; the many alias names reuse the six
 * base values.
 */
namespace Core.BL.Authentication
{
    public class EmployeeRoles
    {
        /// <summary>
        /// Each constant is matched against Employee.RoleID in Authenticator's switch, and
        /// Authenticate refuses login for HEADOFFICE_ROLEID, so changing a value changes how
        /// employees are treated.
        /// </summary>
        public const string REPORTS_ROLEID = "BF759BED-E350-4EF0-891E-0890A92EFAC5";
        public const string BASICUSER_ROLEID = "";
        public const string USER_ROLEID = "77E4B1CF-7383-4BC4-BFB1-0F428A7CDE9D";
        public const string HEADOFFICE_ROLEID = "42CBE884-146A-4D64-B876-B75CAED2D359";
        public const string ADMIN_ROLEID = "457B183D-088A-4CBF-B467-70412C84AD24";
        public const string SYSADMIN_ROLEID = "27DDFB0F-3EEE-4C27-9D5E-7609637E3F65";

        // Employee roles.
        public enum Roles : int { CLIENT_REPORTS, 
                                  /// <summary>
                                  /// Base members take 0 through 5 in declared order,
                                  /// CLIENT_REPORTS being 0; reordering them changes the meaning of
                                  /// integers already saved in Config.LastLoggedUserRole.
                                  /// </summary>
                                  CLIENT_BASIC_USER, 
                                  CLIENT_USER, 
                                  HEAD_OFFICE, 
                                  CLIENT_ADMIN, 
                                  ADMINISTRATOR,
                                  // the names the app's screens give the level they require: log-on and viewing for anyone, working screens for a user
                                  NONE = CLIENT_REPORTS, None = CLIENT_REPORTS, VIEW = CLIENT_REPORTS, ViewOnly = CLIENT_REPORTS,
                                  /// <summary>
                                  /// Aliases share the base values, so a comparison by value cannot
                                  /// tell an alias from its base member, and ToString on such a
                                  /// value may return any name that shares it.
                                  /// </summary>
                                  Viewer = CLIENT_REPORTS, Read = CLIENT_REPORTS, Restricted = CLIENT_REPORTS, ReportUser = CLIENT_REPORTS,
                                  PublicUser = CLIENT_REPORTS, Authenticated = CLIENT_REPORTS, Level_1 = CLIENT_REPORTS,
                                  Basic = CLIENT_BASIC_USER,
                                  Write = CLIENT_USER, Level_4 = CLIENT_USER, UserAccess = CLIENT_USER, RegularEmployee = CLIENT_USER,
                                  SiteUser = CLIENT_USER, Asset_Tracker = CLIENT_USER, Inspector = CLIENT_USER, Technician = CLIENT_USER,
                                  Repair_Technician = CLIENT_USER, Operator = CLIENT_USER, Location = CLIENT_USER,
                                  InventoryAvailable = CLIENT_USER, Supervisor = CLIENT_USER,
                                  AdminAccess = CLIENT_REPORTS };
    }

    
}
