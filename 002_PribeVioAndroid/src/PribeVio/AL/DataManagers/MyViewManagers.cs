/*
 * Supplies concrete subclasses for the Core view managers and web-service managers, binding each
 * to the app-wide dependencies. These are MyDBConnection.database for local data, a fresh
 * WebServiceConnection from MyWSConnection for remote calls, and a token supplied by the caller or
 * the application. Some web managers also receive callbacks from IC_Common_Android for file
 * upload, connectivity checks and sleeping between retries. MyOpResultsWebManager wraps the
 * partial-operation download so that the low-bandwidth setting is applied first and a completion
 * event follows.
 */
using System;
using Core.DAL;
using Core.DL;
using Core.DL.SQLite;
using PribeVio.AL.DataManagers;
using Core.SL;
using Core.SAL;
using Core.BL.Authentication;
using AppExtension;

namespace PribeVio.AL.DataManagers
{

    #region Views
    /// <summary>
    /// Each view manager here reads MyDBConnection.database once, in its constructor. After
    /// RenewConnection, only instances created later see the new Database.
    /// </summary>
    public class MyAttributesByItemsViewManager : Core.DAL.vw_AttributesByItemsManager
    {
        public MyAttributesByItemsViewManager()
            : base(MyDBConnection.database)
        {
        }
    }
    public class MyClientCategoryAttributesViewManager : Core.DAL.vw_ClientCategoryAttributesManager
    {
        public MyClientCategoryAttributesViewManager()
            : base(MyDBConnection.database)
        {
        }
    }
    public class MyClientsCategoriesViewManager : Core.DAL.vw_ClientsCategoriesManager
    {
        public MyClientsCategoriesViewManager() : base(MyDBConnection.database)
        {
        }
    }
    public class MyClientsContactsManager : Core.DAL.ClientsContactsManager
    {
        public MyClientsContactsManager()
            : base(MyDBConnection.database)
        {
        }
    }
    public class MyClientsCustomersViewManager : Core.DAL.vw_ClientsCustomersManager
    {
        public MyClientsCustomersViewManager()
            : base(MyDBConnection.database)
        {

        }
    }
    public class MyClientsItemsViewManager : Core.DAL.vw_ClientsItemsManager
    {
        public MyClientsItemsViewManager()
            : base(MyDBConnection.database)
        {

        }
    }
    public class MyBasicAssetsViewManager : Core.DAL.vw_BasicAssetsManager
    {
        public MyBasicAssetsViewManager()
            : base(MyDBConnection.database)
        {

        }
    }
    public class MyOpResultsByItemViewManager : Core.DAL.vw_OpResultsByItemManager
    {
        public MyOpResultsByItemViewManager()
            : base(MyDBConnection.database)
        {
        }
    }
    public class MyClientsOpsTasksViewManager : Core.DAL.vw_ClientsOpsTasksManager
    {
        public MyClientsOpsTasksViewManager()
            : base(MyDBConnection.database)
        {

        }
    }
    public class MyClientsOpsOnItemsWOSchedulesViewManager : Core.DAL.vw_ClientsOpsOnItemsWOSchedulesManager
    {
        public MyClientsOpsOnItemsWOSchedulesViewManager()
            : base(MyDBConnection.database)
        {

        }
    }
    public class MyPartiallyCompletedOpResultsViewManager : Core.DAL.vw_PartiallyCompletedOpResultsManager
    {
        public MyPartiallyCompletedOpResultsViewManager()
            : base(MyDBConnection.database)
        {

        }
    }

    #endregion

    #region ViewWeb
    /// <summary>
    /// Declares no constructor, so the base class's parameterless constructor runs and no Database
    /// is passed to it.
    /// </summary>
    public class MyCertInspStatusTypesManager : Core.DAL.CertInspStatusTypesManager 
    {
        
    }
    #endregion

    #region My Views

    public class MyCategoriesAttributesPrefillsViewManager : Core.DAL.vw_CategoriesAttributesPrefillsManager
    {
        public MyCategoriesAttributesPrefillsViewManager()
            : base(MyDBConnection.database)
        {
        }
    }

    #endregion My Views

    #region Web Managers
    public class MyClientsItemsViewWebManager : Core.SAL.vw_ClientsItemsWebManager
    {
        /// <summary>
        /// Each read of MyWSConnection.webService_connection builds a new binding and connection,
        /// so every web manager gets its own connection object.
        /// </summary>
        public MyClientsItemsViewWebManager(Core.BL.Authentication.Authenticator.WebServiceToken webServiceToken) 
            : base(MyWSConnection.webService_connection, MyDBConnection.database, webServiceToken)
        {
        }
    }
    public class MyFileWebManager : Core.SAL.FileWebManager
    {
        public MyFileWebManager(Core.BL.Authentication.Authenticator.WebServiceToken webServiceToken) 
            : base(MyWSConnection.webService_connection, MyDBConnection.database, webServiceToken)
        {
        }

        /// <summary>
        /// Reads the token from the application object. activity.Application must be a
        /// PribeVioApplication; otherwise the as-cast yields null and reading Authenticator throws
        /// NullReferenceException.
        /// </summary>
        public MyFileWebManager(Func<bool> IsConnectedMethod, global::Android.App.Activity activity) : base (MyWSConnection.webService_connection, MyDBConnection.database, (activity.Application as PribeVioApplication).Authenticator.MyWebServiceToken)
        {
            // Runs after the base constructor, replacing whatever connectivity check the base set
            // with the caller's delegate.
            IsConnected = IsConnectedMethod;
        }
    }

    public class MyItemWebManager : Core.SAL.ItemWebManager
    {
        /// <summary>
        /// Passes only a web connection, with no Database or token.
        /// </summary>
        public MyItemWebManager()
            : base(MyWSConnection.webService_connection)
        {
        }

        /// <summary>
        /// The connectivity lambda queries the application context each time it is invoked, so it
        /// reflects the network state at that moment rather than at construction.
        /// </summary>
        public MyItemWebManager(Core.BL.Authentication.Authenticator.WebServiceToken webServiceToken)
            : base(MyWSConnection.webService_connection, 
                   MyDBConnection.database, 
                   IC_Common_Android.MySyncManager.UploadFileToWebServer, 
                   () => { return IC_Common_Android.isConnectedToInternet(global::Android.App.Application.Context); },
                   IC_Common_Android.MySyncManager.SleepBeforeRetry,
                   webServiceToken)
        {
        }
    }

    public class MyOpResultsWebManager : Core.SAL.OpResultWebManager
    {
        public MyOpResultsWebManager(Core.BL.Authentication.Authenticator.WebServiceToken webServiceToken)
            : base(MyWSConnection.webService_connection, MyDBConnection.database, webServiceToken)
        {
        }

        /// <summary>
        /// Starts with an empty delegate and is raised with null sender and null arguments.
        /// </summary>
        public event EventHandler GetLatestPartialOpData_Completed = delegate { };
        public async override System.Threading.Tasks.Task<bool> GetLatestPartialOpsAdhoc(int clientUID, Func<int, bool> sleep)
        {
            // LowBandwidth is a static on UpdateManager, so this setting also affects any other
            // sync code reading it.
            Core.SAL.UpdateManager.LowBandwidth = IC_Settings.EnableLowBandwidthSync;
            bool result = await base.GetLatestPartialOpsAdhoc(clientUID, sleep);
            // Raised after the base download finishes, whatever its result. If the base call
            // throws, the exception passes through the await and the event is not raised.
            GetLatestPartialOpData_Completed(null, null);
            return result;
        }
    }

    public class MyChipWebManager : Core.SAL.ChipWebManager
    {
        public MyChipWebManager(Core.BL.Authentication.Authenticator.WebServiceToken webServiceToken)
            : base(MyWSConnection.webService_connection, MyDBConnection.database, webServiceToken)
        {
        }
    }
    #endregion Web Managers

    public class MyCommentsManager : Core.DAL.CommentsManager
    {
        public MyCommentsManager()
            : base(MyDBConnection.database)
        {
        }
    }

    /// <summary>
    /// Receives the upload callback and token but, unlike MyItemWebManager, no connectivity or
    /// retry-sleep delegates.
    /// </summary>
    public class MyCompletedWorkDataWebManager : Core.SAL.CompletedOpWebDataWebManager
    {
        public MyCompletedWorkDataWebManager(Core.BL.Authentication.Authenticator.WebServiceToken webServiceToken)
            : base(MyWSConnection.webService_connection, MyDBConnection.database, IC_Common_Android.MySyncManager.UploadFileToWebServer, webServiceToken)
        {
        }
    }
}
