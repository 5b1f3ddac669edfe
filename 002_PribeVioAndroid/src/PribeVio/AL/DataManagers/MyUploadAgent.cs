using System;

using Android.App;
using Core.BL;
using Core.SAL;

namespace PribeVio.AL.DataManagers
{
    /// <summary>
    /// Uploads an asset now (outside a full sync) through the app's connection, database and logged-in user
    /// </summary>
    public class MyUploadAgent : UploadAgent
    {
        /// <summary>
        /// Filled from the shared web service connection, the database and the last logged-in
        /// client. Each instance gets a new ad hoc sync ID.
        /// </summary>
        public class MyUploadParameters : UploadParameters
        {
            public MyUploadParameters()
            {
                WebServiceConnection = MyWSConnection.webService_connection;
                Database = MyDBConnection.database;
                ClientUID = IC_Config.LastLoggedClientUID;
                SyncID = IC_Tools.GetNewSyncID(IC_Config.ReaderID, IC_Tools.SyncType.ADHOC);
            }
        }

        /// <summary>
        /// The activity's Application must be a PribeVioApplication. Otherwise the cast yields null
        /// and reading Authenticator throws.
        /// </summary>
        public MyUploadAgent(Activity activity)
            : base(IC_Common_Android.MySyncManager.SleepBeforeRetry,
                   () => IC_Common_Android.isConnectedToInternet(activity),
                   MyWSConnection.webService_connection,
                   MyDBConnection.database,
                   new FileContract(),
                   (activity.Application as AppExtension.PribeVioApplication).Authenticator.MyWebServiceToken)
        {
            UploadDataMethod = AutoSyncFullItem;
            setUploadAttachmentMethod(IC_Common_Android.MySyncManager.UploadFileToWebServer);
        }

        /// <summary>
        /// Progress over a batch of assets: the finished assets plus the finished share of the current one
        /// </summary>
        public static int GetProgressAsPercent(int totalEvents, int totalItems, int completedEvents, int completedItems)
        {
            // No items means no progress, and this also avoids dividing by zero.
            if (totalItems < 1)
            {
                return 0;
            }
            // With no events, the current item counts as not started. For example, with 2 of 5
            // items done and 3 of 4 events done on the third: (2 + 0.75) * 100 / 5 = 55.
            double current = totalEvents > 0 ? (double)completedEvents / totalEvents : 0;
            return (int)Math.Round((completedItems + current) * 100 / totalItems);
        }
    }
}
