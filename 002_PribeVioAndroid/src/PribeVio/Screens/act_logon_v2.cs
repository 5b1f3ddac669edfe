/*
 * Signs a user in with a username, a password and a numeric client number, then opens the next
 * screen. btnLogin_Click checks and parses the fields. Authenticate builds a MyAuthenticator with
 * dialog and progress implementations, stores it on the application and runs authentication on a
 * new thread. mAuthenticator_OnLoginComplete then acts on the result. The three nested classes
 * adapt Android dialogs to the Core.BL.Authentication interfaces: they move showing and dismissing
 * onto the UI thread and turn button presses or dismissal into ResponseReceived events for the
 * authenticator.
 */
using System;
using System.Threading;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

using PribeVio.AL;
using PribeVio.AL.DataManagers;
using Core.BL.Authentication;


namespace PribeVio.Screens {
    [Activity(Theme = "@style/Theme.FullScreen")]
    public class act_logon_v2 : PribeVioActivity {
        public const string Name = "PribeVio.Screens.act_logon_v2";
        public const string TAG = "act_logon_v2";

        int mClientUID;
        string mUsername;
        string mPassword;

        protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess {
            get { return Core.BL.Authentication.EmployeeRoles.Roles.AdminAccess; }
        }

        Button btnLogin { get { return FindViewById<Button>(Resource.Id.btnLogin); } }
        EditText txtClientUID { get { return FindViewById<EditText>(Resource.Id.txtClientUID); } }
        EditText txtPassword { get { return FindViewById<EditText>(Resource.Id.txtPassword); } }
        EditText txtUsername { get { return FindViewById<EditText>(Resource.Id.txtUsername); } }

        protected override void OnCreate(Bundle bundle) {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_logon_v2);

            txtUsername.Hint = "Username";

            txtPassword.Hint = "Password";
            txtPassword.FocusChange += txtPassword_FocusChange;

            txtClientUID.Hint = "Client Number";
            txtClientUID.FocusChange += txtClientUID_FocusChange;

            btnLogin.Text = "Sign In";

            FindViewById<TextView>(Resource.Id.txtChipVersion).Text = "version " + IC_Config.AppVersion;

            // The last user is prefilled only when both a saved name and a positive client number
            // exist; the password is never prefilled.
            if(!string.IsNullOrEmpty(IC_Config.LastLoggedUserName) && IC_Config.LastLoggedClientUID > 0) {
                txtUsername.Text = IC_Config.LastLoggedUserName;
                txtClientUID.Text = IC_Config.LastLoggedClientUID.ToString();
            }

            btnLogin.Click += btnLogin_Click;
            
        }

        private void btnLogin_Click(object sender, EventArgs e) {
            var clientUIDString = txtClientUID.Text.Trim();
            mUsername = txtUsername.Text.Trim();
            mPassword = txtPassword.Text.Trim();

            // Any non-digit clears the whole string, so "12a4" becomes empty and the check below
            // rejects it with the same toast as a blank field. Signs and inner spaces also count
            // as non-digits.
            foreach(var c in clientUIDString.ToCharArray()) {
                if(!Char.IsDigit(c)) {
                    clientUIDString = string.Empty;
                }
            }

            if(string.IsNullOrEmpty(mUsername) || string.IsNullOrEmpty(mPassword) || string.IsNullOrEmpty(clientUIDString)) {
                Toast.MakeText(this, "Please fill out all required fields", ToastLength.Short).Show();
            }
            else {
                mClientUID = Core.BL.IC_Tools.GetIntValue(clientUIDString, -1);
                Authenticate(mUsername, mPassword, mClientUID);
            }
        }

        /// <summary>
        /// Moves the caret to the end of the text whenever focus changes, so typing adds to a
        /// prefilled client number instead of inserting at the start.
        /// </summary>
        private void txtClientUID_FocusChange(object sender, View.FocusChangeEventArgs e) {
            EditText txtClientUID = FindViewById<EditText>(Resource.Id.txtClientUID);
            txtClientUID.SetSelection(txtClientUID.Text.Length);
        }

        private void txtPassword_FocusChange(object sender, View.FocusChangeEventArgs e) {
            EditText txtPassword = FindViewById<EditText>(Resource.Id.txtPassword);
            txtPassword.SetSelection(txtPassword.Text.Length);
        }

        /// <summary>
        /// The authenticator is stored on the application object, where it stays reachable after
        /// this screen. Its Authenticate call runs on a new thread, off the UI thread; the dialogs
        /// and the progress indicator it drives post their own UI work.
        /// </summary>
        private async void Authenticate(string Username, string Password, int ClientUID) {
            MyAuthenticator Authenticator = new MyAuthenticator(this, new MyYesNoDialog(this), new MyOkDialog(this), new MyProgressIndicator(this));
            (Application as AppExtension.PribeVioApplication).Authenticator = Authenticator;

            var thread = new Thread(
                () => {
                    Authenticator.Authenticate(MyWSConnection.webService_connection, MyDBConnection.database, mUsername, mPassword, mClientUID);
                }
            );

            // Subscribed before thread.Start, so a handler is attached before the thread can raise
            // the completion event. The thread reads mUsername, mPassword and mClientUID, which
            // btnLogin_Click set to the same values passed in here.
            Authenticator.OnLoginComplete += mAuthenticator_OnLoginComplete;
            thread.Start();
        }

        /// <summary>
        /// On success, the previous LastUsageHandheldDate is copied to IC_Common_Android before the
        /// config value is overwritten with the current UTC time, so the earlier date stays
        /// available. When a sync is required, the next screen is act_sync_manager, flagged as
        /// started from login; otherwise it is act_assets. Both get the client number and full
        /// access mode.
        /// </summary>
        private void mAuthenticator_OnLoginComplete(object sender, Core.BL.Authentication.Authenticator.LoginCompleteEventArgs e) {
            if(e.AuthenticationSucceeded) {
                IC_Common_Android.MySyncManager = new SyncManager(WebServiceToken);

                IC_Common_Android.LastUsageHandheldDate = IC_Config.LastUsageHandheldDate;
                IC_Config.LastUsageHandheldDate = DateTime.UtcNow;
                
                var i = new Intent(this, typeof(act_assets));
                if(e.RequiresSync){
                    i = new Intent(this, typeof(act_sync_manager));
                    i.PutExtra("ActivityStartedFromLogin", true);
                }
                i.PutExtra("ClientUID", mClientUID);
                i.PutExtra("ActivityAccessMode", Convert.ToString(ActivityAccessMode.FULL_ACCESS));
                StartActivity(i);
            }
            else {
                // The failure alert is posted through RunOnUiThread, so it appears on the UI
                // thread whichever thread raised the event.
                RunOnUiThread(() => { IC_Common_Android.ShowAlert(this, "Authentication Failed!", "Incorrect Username, Password, or Client Number"); });
            }
        }


        /// <summary>
        /// Progress dialog that the authenticator drives through IProgressIndicator. setTitle and
        /// setMessage only store their text, which show() applies. show and dismiss post to the UI
        /// thread. The dialog is indeterminate and not cancelable, so the user cannot back out
        /// while it is showing.
        /// </summary>
        private class MyProgressIndicator : ProgressDialog, Core.BL.Authentication.IProgressIndicator {
            private string mTitle;
            private string mMessage;
            private int mProgress;
            private Activity mActivity;

            public void setTitle(string title) {
                this.mTitle = title;
            }

            public void setMessage(string message) {
                this.mMessage = message;
            }

            public void setProgress(int percent) {
                mProgress = percent;
                Progress = percent;
            }

            public void show() {
                SetTitle(mTitle);
                SetMessage(mMessage);
                mActivity.RunOnUiThread(() => this.Show());
            }

            public void dismiss() {
                mActivity.RunOnUiThread(() => this.Dismiss());
            }


            public MyProgressIndicator(Activity activity)
                : base(activity) {
                this.mActivity = activity;
                Indeterminate = true;
                SetCancelable(false);
            }
        }

        /// <summary>
        /// Yes/No prompt for the authenticator. setTitle and setMessage must be called before Show,
        /// because OnCreateDialog reads mTitle and mMessage when it builds the dialog. It is not
        /// cancelable, so one of the two buttons is the only way out.
        /// </summary>
        private class MyYesNoDialog : DialogFragment, Core.BL.Authentication.IAuthenticationDialog {
            private const string TAG = "MyYesNoDialog";

            private Activity mActivity;

            private string mTitle = string.Empty;
            private string mMessage = string.Empty;

            /// <summary>
            /// Starts with an empty delegate, so raising the event never meets null, even with no
            /// subscribers.
            /// </summary>
            public event Core.BL.Authentication.Authenticator.ResponseReceived OnResponseReceived = delegate { };

            public MyYesNoDialog(Activity activity) {
                this.mActivity = activity;
                Cancelable = false;
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState) {
                base.OnCreateDialog(savedInstanceState);

                Dialog dialog = new Dialog(mActivity);
                View view = mActivity.LayoutInflater.Inflate(Resource.Layout.dialog_yes_no, null);
                dialog.SetContentView(view);
                dialog.SetTitle(this.mTitle);

                TextView tvBody = view.FindViewById<TextView>(Resource.Id.DialogMessage);
                tvBody.Text = mMessage;

                Button btnYes = view.FindViewById<Button>(Resource.Id.yesButton);
                btnYes.Text = "Yes";
                btnYes.Click += btnYes_Click;

                Button btnNo = view.FindViewById<Button>(Resource.Id.noButton);
                btnNo.Text = "No";
                btnNo.Click += btnNo_Click;
                return dialog;
            }

            /// <summary>
            /// Dismisses first, then reports YES to subscribers; btnNo_Click does the same with NO.
            /// </summary>
            private void btnYes_Click(object sender, EventArgs e) {
                Dismiss();
                Core.BL.Authentication.Authenticator.ResponseReceivedEventArgs args = new Core.BL.Authentication.Authenticator.ResponseReceivedEventArgs { Response = Core.BL.Authentication.Authenticator.UserResponse.YES };
                if(OnResponseReceived != null) {
                    OnResponseReceived(this, args);
                }
            }

            private void btnNo_Click(object sender, EventArgs e) {
                Dismiss();
                Core.BL.Authentication.Authenticator.ResponseReceivedEventArgs args = new Core.BL.Authentication.Authenticator.ResponseReceivedEventArgs { Response = Core.BL.Authentication.Authenticator.UserResponse.NO };
                if(OnResponseReceived != null) {
                    OnResponseReceived(this, args);
                }
            }

            public void setTitle(string title) {
                mTitle = title;
            }
            public void setMessage(string message) {
                mMessage = message;
            }

            /// <summary>
            /// Explicit interface implementation: the IAuthenticationDialog Show call posts
            /// DialogFragment.Show to the UI thread under this class's TAG.
            /// </summary>
            void IAuthenticationDialog.Show() {
                mActivity.RunOnUiThread(() => this.Show(mActivity.FragmentManager, MyYesNoDialog.TAG));
            }
        }

        /// <summary>
        /// One-button message for the authenticator. The OK response is sent from OnDismiss, not
        /// from the button, so every dismissal reports OK, whether it comes from the button or not.
        /// </summary>
        private class MyOkDialog : DialogFragment, Core.BL.Authentication.IAuthenticationDialog {
            public const string TAG = "MyOkDialog";

            private Activity mActivity;

            void IAuthenticationDialog.Show() {
                mActivity.RunOnUiThread(() => this.Show(mActivity.FragmentManager, ""));
            }

            public override void OnDismiss(Android.Content.IDialogInterface dialog) {
                base.OnDismiss(dialog);
                this.MyOkDialog_DismissEvent(null, null);
            }

            private string mTitle = string.Empty;
            private string mMessage = string.Empty;

            public event Core.BL.Authentication.Authenticator.ResponseReceived OnResponseReceived = delegate { };

            public MyOkDialog(Activity activity) {
                this.mActivity = activity;
            }

            public override Dialog OnCreateDialog(Bundle savedInstanceState) {
                base.OnCreateDialog(savedInstanceState);

                Dialog dialog = new Dialog(mActivity);
                View view = mActivity.LayoutInflater.Inflate(Resource.Layout.dialog_ok, null);
                dialog.SetContentView(view);
                dialog.SetTitle(mTitle);

                TextView tvBody = view.FindViewById<TextView>(Resource.Id.DialogMessage);
                tvBody.Text = mMessage;

                // The dialog_ok layout holds two OK buttons: btnOk is shown and wired, and
                // btn_dialog_ok is hidden.
                Button btnOk = view.FindViewById<Button>(Resource.Id.btnOk);
                btnOk.Visibility = ViewStates.Visible;
                view.FindViewById<Button>(Resource.Id.btn_dialog_ok).Visibility = ViewStates.Gone;
                btnOk.Text = "OK";
                btnOk.Click += btnOk_Click;

                return dialog;
            }

            /// <summary>
            /// Only dismisses; the OK response then comes from OnDismiss.
            /// </summary>
            private void btnOk_Click(object sender, EventArgs e) {
                Dismiss();
            }

            public void setTitle(string title) {
                this.mTitle = title;
            }

            public void setMessage(string message) {
                this.mMessage = message;
            }

            private void MyOkDialog_DismissEvent(object sender, EventArgs e) {
                Core.BL.Authentication.Authenticator.ResponseReceivedEventArgs args = new Core.BL.Authentication.Authenticator.ResponseReceivedEventArgs { Response = Core.BL.Authentication.Authenticator.UserResponse.OK };
                if(OnResponseReceived != null) {
                    OnResponseReceived(this, args);
                }
            }
        }
    }
}
