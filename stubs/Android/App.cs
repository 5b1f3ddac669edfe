// Stand-in for android.app (Android.App): the application, activities with their lifecycle (driven by
// Android.Host.Launcher), dialogs, fragments and dialog fragments, the action bar with tabs, notifications.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics.Drawables;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string Theme { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Theme { get; set; }
        public bool MainLauncher { get; set; }
        public bool NoHistory { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    public enum Result { Canceled = 0, Ok = -1, FirstUser = 1 }

    public class Application : ContextWrapper
    {
        public Application()
        {
        }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer)
        {
        }

        public static Context Context { get { return Launcher.Application; } }

        public virtual void OnCreate()
        {
        }
    }

    public class Service : ContextWrapper
    {
    }

    public class Activity : ContextThemeWrapper
    {
        internal Activity Caller;
        internal int RequestCode = -1;
        internal Result ResultCode = Result.Canceled;
        internal Intent ResultData;
        internal bool Finishing, Resumed, Created;
        internal Menu OptionsMenu;
        internal readonly Queue<Action> PendingResults = new Queue<Action>();
        internal View Content;
        ActionBar _actionBar;
        Window _window;
        FragmentManager _fragmentManager;
        View _focus;

        public Activity()
        {
            ActivityAttribute a = GetType().GetCustomAttribute<ActivityAttribute>();
            Title = a != null ? a.Label : null;
        }

        public Intent Intent { get; set; }
        public Application Application { get { return Launcher.Application; } }
        public ActionBar ActionBar { get { return _actionBar ?? (_actionBar = new ActionBar()); } }
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(this); } }
        public MenuInflater MenuInflater { get { return new MenuInflater(this); } }
        public FragmentManager FragmentManager { get { return _fragmentManager ?? (_fragmentManager = new FragmentManager(this)); } }
        public Window Window { get { return _window ?? (_window = new Window(this)); } }
        public string Title { get; set; }
        public ScreenOrientation RequestedOrientation { get; set; }
        public ComponentName CallingActivity { get { return Caller != null && RequestCode >= 0 ? new ComponentName(Caller.GetType()) : null; } }
        public View CurrentFocus { get { return _focus; } }
        /// <summary>
        /// Always null in this stub; on Android it returns the object the previous instance gave
        /// from OnRetainNonConfigurationInstance across a configuration change.
        /// </summary>
        public Java.Lang.Object LastNonConfigurationInstance { get { return null; } }
        public bool IsTaskRoot { get { return Launcher.IsRoot(this); } }

        public void SetContentView(int layoutResID)
        {
            SetContentView(LayoutInflater.Inflate(layoutResID, null));
        }

        public void SetContentView(View view)
        {
            Content = view;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return (T)FindViewById(id);
        }

        public View FindViewById(int id)
        {
            return Content == null ? null : Content.FindViewById(id);
        }

        internal void SetFocus(View view)
        {
            View old = _focus;
            _focus = view;
            if (old != null && old != view)
                old.SetFocused(false);
            if (view != null)
                view.SetFocused(true);
        }

        public void RunOnUiThread(Action action)
        {
            if (Looper.IsUiThread)
                action();
            else
                Looper.Post(action);
        }

        public void StartActivityForResult(Intent intent, int requestCode)
        {
            Launcher.StartActivity(this, intent, requestCode);
        }

        public void SetResult(Result resultCode)
        {
            SetResult(resultCode, null);
        }

        public void SetResult(Result resultCode, Intent data)
        {
            ResultCode = resultCode;
            ResultData = data;
        }

        public virtual void Finish()
        {
            Launcher.Finish(this);
        }

        protected virtual void OnCreate(Bundle savedInstanceState) { }
        protected virtual void OnPostCreate(Bundle savedInstanceState) { }
        protected virtual void OnStart() { }
        protected virtual void OnRestart() { }
        protected virtual void OnResume() { }
        protected virtual void OnPause() { }
        protected virtual void OnStop() { }
        protected virtual void OnDestroy() { }
        protected virtual void OnNewIntent(Intent intent) { }
        protected virtual void OnSaveInstanceState(Bundle outState) { }
        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }
        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }
        public virtual void OnConfigurationChanged(Configuration newConfig) { }
        public virtual void OnWindowFocusChanged(bool hasFocus) { }
        public virtual bool OnCreateOptionsMenu(IMenu menu) { return true; }
        public virtual bool OnOptionsItemSelected(IMenuItem item) { return false; }
        public virtual bool OnKeyDown(Keycode keyCode, KeyEvent e) { return false; }
        public virtual bool OnKeyUp(Keycode keyCode, KeyEvent e) { return false; }
        public virtual void OnBackPressed() { Finish(); }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }

        // the launcher's handles on the protected lifecycle
        internal void PerformCreate() { OnCreate(null); }
        internal void PerformPostCreate() { OnPostCreate(null); }
        internal void PerformStart() { OnStart(); }
        internal void PerformRestart() { OnRestart(); }
        internal void PerformResume() { OnResume(); }
        internal void PerformPause() { OnPause(); }
        internal void PerformStop() { OnStop(); }
        internal void PerformDestroy() { OnDestroy(); }
        internal void PerformNewIntent(Intent intent) { OnNewIntent(intent); }
        /// <summary>
        /// The bundle filled here is thrown away and PerformCreate passes null, so saved state
        /// never reaches OnCreate or OnRestoreInstanceState, unlike Android.
        /// </summary>
        internal void PerformSaveInstanceState() { OnSaveInstanceState(new Bundle()); }
        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) { OnActivityResult(requestCode, resultCode, data); }
    }

    public class ListActivity : Activity
    {
        public ListView ListView
        {
            get
            {
                ListView l = FindViewById<ListView>(Android.Resource.Id.List);
                if (l == null)
                {
                    l = new ListView(this) { Id = Android.Resource.Id.List };
                    SetContentView(l);
                }
                if (!_wired)
                {
                    _wired = true;
                    l.ItemClick += (s, e) => OnListItemClick(l, e.View, e.Position, e.Id);
                }
                return l;
            }
        }

        bool _wired;

        public IListAdapter ListAdapter
        {
            get { return ListView.Adapter; }
            set { ListView.Adapter = value; }
        }

        protected virtual void OnListItemClick(ListView l, View v, int position, long id) { }
    }

    #region dialogs

    public class Dialog : Java.Lang.Object, IDialogInterface
    {
        internal View Content;
        internal DialogFragment Fragment;
        internal string TitleText;
        Window _window;

        public Dialog(Context context)
        {
            Context = context;
        }

        /// <summary>
        /// The theme argument is ignored.
        /// </summary>
        public Dialog(Context context, int theme) : this(context)
        {
        }

        public Context Context { get; }
        internal Activity Owner { get { return Context as Activity; } }
        public bool IsShowing { get; private set; }
        internal bool Cancelable { get; private set; } = true;
        public LayoutInflater LayoutInflater { get { return LayoutInflater.From(Context); } }
        public Window Window { get { return _window ?? (_window = new Window(Context)); } }

        public event EventHandler DismissEvent;
        public event EventHandler CancelEvent;

        public virtual void Show()
        {
            if (IsShowing)
                return;
            IsShowing = true;
            Launcher.Dialogs.Add(this);
        }

        /// <summary>Safe from any thread, as on Android: off the UI thread the dismissal is posted to it.</summary>
        public virtual void Dismiss()
        {
            if (Looper.IsUiThread)
                DismissNow();
            else
                Looper.Post(DismissNow);
        }

        void DismissNow()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Launcher.Dialogs.Remove(this);
            DismissEvent?.Invoke(this, EventArgs.Empty);
            if (Fragment != null)
                Fragment.OnDismiss(this);
        }

        public void Cancel()
        {
            CancelEvent?.Invoke(this, EventArgs.Empty);
            if (Fragment != null)
                Fragment.OnCancel(this);
            Dismiss();
        }

        public void SetContentView(int layoutResID)
        {
            Content = LayoutInflater.Inflate(layoutResID, null);
        }

        public void SetContentView(View view)
        {
            Content = view;
        }

        public T FindViewById<T>(int id) where T : View
        {
            return Content == null ? null : Content.FindViewById<T>(id);
        }

        public void SetTitle(string title) { TitleText = title; }
        /// <summary>
        /// Always reports success whatever the feature, and no window feature is applied.
        /// </summary>
        public bool RequestWindowFeature(int featureId) { return true; }
        public void SetCancelable(bool flag) { Cancelable = flag; }
        /// <summary>
        /// Ignored in this stub; on Android a touch outside the window then cancels the dialog.
        /// </summary>
        public void SetCanceledOnTouchOutside(bool cancel) { }
    }

    /// <summary>A dialog with a title, a message and up to three buttons (positive -1, negative -2, neutral -3).</summary>
    public class AlertDialog : Dialog
    {
        internal string Message;
        internal readonly SortedDictionary<int, KeyValuePair<string, Action>> Buttons = new SortedDictionary<int, KeyValuePair<string, Action>>();

        protected AlertDialog(Context context) : base(context) { }

        public void SetMessage(string message) { Message = message; }

        internal void Press(int which)
        {
            Action a = Buttons[which].Value;
            if (a != null)
                a();
            Dismiss();
        }

        public class Builder : Java.Lang.Object
        {
            readonly AlertDialog _dialog;

            public Builder(Context context) { _dialog = new AlertDialog(context); }

            public Builder SetTitle(string title) { _dialog.SetTitle(title); return this; }
            public Builder SetMessage(string message) { _dialog.SetMessage(message); return this; }

            Builder Button(int which, string text, IDialogInterfaceOnClickListener listener)
            {
                _dialog.Buttons[which] = new KeyValuePair<string, Action>(text, () => { if (listener != null) listener.OnClick(_dialog, which); });
                return this;
            }

            public Builder SetNeutralButton(int textId, IDialogInterfaceOnClickListener listener) { return Button(-3, ResTable.String(textId), listener); }

            /// <summary>
            /// Gives back the same dialog on every call, where Android builds a new dialog each
            /// time Create is called.
            /// </summary>
            public AlertDialog Create() { return _dialog; }
        }
    }

    public enum ProgressDialogStyle { Spinner = 0, Horizontal = 1 }

    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context) { }

        public virtual bool Indeterminate { get; set; }
        public int Progress { get; set; }
        public int Max { get; set; } = 100;
        /// <summary>
        /// Style and drawable are ignored; nothing draws progress in this stub.
        /// </summary>
        public void SetProgressStyle(ProgressDialogStyle style) { }
        public void SetProgressDrawable(Drawable d) { }
    }

    #endregion

    #region fragments

    public class Fragment : Java.Lang.Object
    {
        public Activity Activity { get; internal set; }
        public Context Context { get { return Activity; } }
        public Resources Resources { get { return Resources.Instance; } }
        public FragmentManager FragmentManager { get { return Activity == null ? null : Activity.FragmentManager; } }
        public bool IsVisible { get; internal set; }
        public string Tag { get; internal set; }
        public View View { get; internal set; }

        public virtual void OnAttach(Activity activity) { }
        public virtual void OnCreate(Bundle savedInstanceState) { }
        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) { return null; }
        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults) { }
    }

    public class DialogFragment : Fragment
    {
        bool _dismissed;

        public Dialog Dialog { get; private set; }
        public bool Cancelable { get; set; } = true;

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            return new Dialog(Activity);
        }

        public virtual void OnDismiss(IDialogInterface dialog)
        {
            IsVisible = false;
        }

        public virtual void OnCancel(IDialogInterface dialog)
        {
        }

        /// <summary>Like a committed fragment transaction: the dialog is made and shown on the next turn of the UI thread.</summary>
        public void Show(FragmentManager manager, string tag)
        {
            Tag = tag;
            _dismissed = false;
            Looper.Post(() => Attach(manager.Activity));
        }

        public int Show(FragmentTransaction transaction, string tag)
        {
            Show(transaction.Manager, tag);
            // Returns a fixed 1 instead of the back stack entry id that Android's commit gives.
            return 1;
        }

        void Attach(Activity activity)
        {
            if (_dismissed)
                return;
            Activity = activity;
            OnAttach(activity);
            OnCreate(null);
            Dialog d = OnCreateDialog(null);
            Dialog = d;
            d.Fragment = this;
            View v = OnCreateView(activity.LayoutInflater, null, null);
            if (v != null)
                d.SetContentView(v);
            View = v;
            d.SetCancelable(Cancelable);
            IsVisible = true;
            d.Show();
        }

        public virtual void Dismiss()
        {
            _dismissed = true;
            if (Dialog != null)
                Dialog.Dismiss();
        }
    }

    public class FragmentManager : Java.Lang.Object
    {
        internal FragmentManager(Activity activity) { Activity = activity; }
        internal Activity Activity { get; }
        public FragmentTransaction BeginTransaction() { return new FragmentTransaction(this); }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        internal FragmentTransaction(FragmentManager manager) { Manager = manager; }
        internal FragmentManager Manager { get; }
        /// <summary>
        /// Commits nothing and returns a fixed 1; Android returns the back stack id, or a negative
        /// number when the transaction was not added to the back stack.
        /// </summary>
        public int Commit() { return 1; }
    }

    #endregion

    #region action bar

    public enum ActionBarNavigationMode { Standard = 0, List = 1, Tabs = 2 }

    public class ActionBar : Java.Lang.Object
    {
        internal readonly List<Tab> Tabs = new List<Tab>();

        public string Title { get; set; }
        public ActionBarNavigationMode NavigationMode { get; set; }
        public Tab SelectedTab { get; private set; }
        public int SelectedNavigationIndex { get { return SelectedTab == null ? -1 : SelectedTab.Position; } }

        public Tab NewTab() { return new Tab(this); }
        public Tab GetTabAt(int index) { return index >= 0 && index < Tabs.Count ? Tabs[index] : null; }
        public void SetSelectedNavigationItem(int position) { SelectTab(GetTabAt(position)); }
        /// <summary>
        /// These three settings are ignored in this stub.
        /// </summary>
        public void SetDisplayHomeAsUpEnabled(bool showHomeAsUp) { }
        public void SetHomeButtonEnabled(bool enabled) { }
        public void SetBackgroundDrawable(Drawable d) { }

        public void AddTab(Tab tab)
        {
            tab.Position = Tabs.Count;
            Tabs.Add(tab);
            if (SelectedTab == null)
                SelectTab(tab);
        }

        public void RemoveAllTabs()
        {
            Tabs.Clear();
            SelectedTab = null;
        }

        public void SelectTab(Tab tab)
        {
            if (tab == null || tab == SelectedTab)
                return;
            Tab old = SelectedTab;
            SelectedTab = tab;
            if (old != null)
                old.Raise(false);
            tab.Raise(true);
        }

        public class Tab : Java.Lang.Object
        {
            readonly ActionBar _bar;

            internal Tab(ActionBar bar) { _bar = bar; }

            public int Position { get; internal set; } = -1;
            public string Text { get; private set; }
            public event EventHandler<TabEventArgs> TabSelected;
            public event EventHandler<TabEventArgs> TabUnselected;

            public Tab SetText(string text) { Text = text; return this; }
            internal void Select() { _bar.SelectTab(this); }

            internal void Raise(bool selected)
            {
                EventHandler<TabEventArgs> handler = selected ? TabSelected : TabUnselected;
                if (handler != null)
                    handler(this, new TabEventArgs(null));
            }
        }

        public class TabEventArgs : EventArgs
        {
            public TabEventArgs(FragmentTransaction ft) { FragmentTransaction = ft; }
            public FragmentTransaction FragmentTransaction { get; }
        }
    }

    #endregion

    #region notifications

    [Flags] public enum PendingIntentFlags { CancelCurrent = 0x10000000 }
    [Flags] public enum NotificationDefaults { All = -1 }
    [Flags] public enum NotificationFlags { AutoCancel = 16 }

    public sealed class PendingIntent : Java.Lang.Object
    {
        PendingIntent(Intent intent) { Intent = intent; }
        internal Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags)
        {
            // Context, request code and flags are ignored: each call wraps the intent in a new
            // object, while Android may return or cancel a matching existing one.
            return new PendingIntent(intent);
        }
    }

    public class Notification : Java.Lang.Object
    {
        internal string Text;
        public NotificationFlags Flags { get; set; }

        public void SetLatestEventInfo(Context context, string contentTitle, string contentText, PendingIntent contentIntent)
        {
            Text = contentTitle + ": " + contentText;
        }

        public class Builder : Java.Lang.Object
        {
            readonly Notification _n = new Notification();

            public Builder(Context context) { }
            /// <summary>
            /// Icon and defaults are ignored, and Notification returns the one instance the builder
            /// holds, carrying none of the builder's settings.
            /// </summary>
            public Builder SetSmallIcon(int icon) { return this; }
            public Builder SetDefaults(NotificationDefaults defaults) { return this; }
            public Notification Notification { get { return _n; } }
        }
    }

    public class NotificationManager : Java.Lang.Object
    {
        public void Notify(int id, Notification notification)
        {
            // Nothing is posted to the status bar and the id is ignored; the title and text set by
            // SetLatestEventInfo go to Launcher.OnEvent.
            Launcher.OnEvent("notification: " + notification.Text);
        }
    }

    #endregion
}
