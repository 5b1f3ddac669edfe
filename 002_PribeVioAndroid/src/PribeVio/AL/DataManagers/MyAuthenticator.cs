using Android.App;
using Core.BL.Authentication;

namespace PribeVio.AL.DataManagers
{
    /// <summary>
    /// Log-on against the web service and the local database, asking the user through the screen's dialogs
    /// </summary>
    public class MyAuthenticator : Authenticator
    {
        private Activity _activity;

        /// <summary>
        /// The three dialogs go to the base class. The activity is kept only for the connectivity
        /// check.
        /// </summary>
        public MyAuthenticator(Activity activity, IAuthenticationDialog YesNoDialog, IAuthenticationDialog OkDialog, IProgressIndicator ProgressDialog)
            : base(YesNoDialog, OkDialog, ProgressDialog)
        {
            _activity = activity;
        }

        /// <summary>
        /// Connected means the device has an internet connection, checked through the activity.
        /// </summary>
        public override bool IsConnected()
        {
            return IC_Common_Android.isConnectedToInternet(_activity);
        }
    }
}
