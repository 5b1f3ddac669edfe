using System;
using System.Reflection;
using Core.DAL;

namespace Core.DL.SQLite
{
    /// <summary>
    /// The connection to the local database file.
    /// </summary>
    public class Connection : SQLiteConnection
    {
        public Connection(string path, bool storeDateTimeAsTicks)
            : base(path, storeDateTimeAsTicks)
        {
        }

        /// <summary>
        /// (Re)creates the view named after T from its script in ScriptManager.
        /// </summary>
        public void CreateView<T>()
        {
            string viewName = typeof(T).Name;
            Type script = typeof(ScriptManager).GetNestedType(viewName + "Script") ?? typeof(ScriptManager).GetNestedType(viewName);

            Execute("DROP VIEW IF EXISTS " + viewName);
            Execute("CREATE VIEW " + viewName + " AS " + (string)script.GetProperty("Script", BindingFlags.Public | BindingFlags.Static).GetValue(null));
        }

        public string GetMobileDeviceId()
        {
            return Environment.MachineName;
        }
    }
}
