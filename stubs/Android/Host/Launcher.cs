// Stand-in for Android's launcher and activity manager: starts the app like a launcher does ([Application] class,
// then the MainLauncher activity), keeps the back stack and calls the lifecycle in Android's order.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Runtime;
using Android.Views;

namespace Android.Host
{
    public static class Launcher
    {
        internal static readonly List<Activity> Stack = new List<Activity>();
        internal static readonly List<Dialog> Dialogs = new List<Dialog>();

        /// <summary>Where the host shows what the app shows beside the screen: toasts, notifications, crashes.</summary>
        public static Action<string> Output = Console.WriteLine;

        public static Assembly App { get; private set; }
        public static string DataDir { get; private set; }
        public static string ExternalStorage { get; private set; }
        public static Application Application { get; private set; }
        public static string LastToast { get; private set; }
        public static Activity Top { get { return Stack.Count == 0 ? null : Stack[Stack.Count - 1]; } }

        /// <summary>
        /// Starts the app: its files under dataDir (HOME is set to it, so the Personal folder is dataDir/Documents;
        /// external storage is dataDir/sdcard), resources from beside the app assembly, the [Application] class, then
        /// the MainLauncher activity.
        /// </summary>
        public static void Start(Assembly app, string dataDir)
        {
            DataDir = Path.GetFullPath(dataDir);
            ExternalStorage = Path.Combine(DataDir, "sdcard");
            System.Environment.SetEnvironmentVariable("HOME", DataDir);
            System.Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", null);
            Directory.CreateDirectory(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.DoNotVerify));
            Directory.CreateDirectory(ExternalStorage);
            App = app;
            ResTable.Init(app);
            PackageManager.Instance.Load(ResTable.Dir);
            Looper.Crashed = ex => OnEvent("crash: " + ex);
            Looper.Start();
            Looper.Invoke(() =>
            {
                Type[] types = app.GetTypes();
                Type appType = types.FirstOrDefault(t => typeof(Application).IsAssignableFrom(t) && t.GetCustomAttribute<ApplicationAttribute>() != null);
                Application = appType == null ? new Application() : (Application)Create(appType);
                Application.OnCreate();
                Type main = types.FirstOrDefault(t => t.GetCustomAttribute<ActivityAttribute>() != null && t.GetCustomAttribute<ActivityAttribute>().MainLauncher);
                if (main == null)
                    throw new InvalidOperationException(app.GetName().Name + " has no [Activity(MainLauncher = true)]");
                StartActivity(Application, new Intent(Application, main), -1);
            });
        }

        static object Create(Type t)
        {
            ConstructorInfo c = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            return c != null ? c.Invoke(null) : Activator.CreateInstance(t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object[] { IntPtr.Zero, JniHandleOwnership.DoNotTransfer }, null);
        }

        internal static void OnToast(string text)
        {
            LastToast = text;
            OnEvent("toast: " + text);
        }

        internal static void OnEvent(string text)
        {
            Output(text);
        }

        internal static bool IsRoot(Activity a)
        {
            return Stack.Count > 0 && Stack[0] == a;
        }

        /// <summary>Like the activity manager: the start happens on the next turn of the UI thread.</summary>
        internal static void StartActivity(Context from, Intent intent, int requestCode)
        {
            Looper.Post(() => Launch(from as Activity, intent, requestCode));
        }

        internal static void Finish(Activity a)
        {
            a.Finishing = true;
            Looper.Post(() => Remove(a));
        }

        static void Launch(Activity caller, Intent intent, int requestCode)
        {
            Type t = intent.Component;
            Activity existing = t == null || (intent.Flags & ActivityFlags.ClearTop) == 0 ? null : Stack.LastOrDefault(x => x.GetType() == t && !x.Finishing);
            if (existing != null)
            {
                foreach (Activity above in Stack.Skip(Stack.IndexOf(existing) + 1).Reverse().ToList())
                    Drop(above);
                if ((intent.Flags & ActivityFlags.SingleTop) != 0)
                {
                    if (existing.Resumed)
                        NewIntent(existing, intent);
                    else
                    {
                        existing.PerformNewIntent(intent);
                        Return(existing);
                    }
                    return;
                }
                Drop(existing);
            }
            Activity prev = Top;
            if (prev != null && prev.Resumed)
                Pause(prev);
            Activity a = t == null ? new ExternalActivity(intent) : (Activity)Activator.CreateInstance(t);
            a.Intent = intent;
            if (requestCode >= 0)
            {
                a.Caller = caller;
                a.RequestCode = requestCode;
            }
            Stack.Add(a);
            a.Created = true;
            a.PerformCreate();
            if (!a.Finishing)
            {
                a.PerformStart();
                a.PerformPostCreate();
                Resume(a);
            }
            if (prev != null && prev.Created && !prev.Finishing && Stack.Contains(prev))
            {
                ActivityAttribute attr = prev.GetType().GetCustomAttribute<ActivityAttribute>();
                if (attr != null && attr.NoHistory)
                    Drop(prev);
                else
                {
                    prev.PerformSaveInstanceState();
                    prev.PerformStop();
                }
            }
        }

        static void Resume(Activity a)
        {
            a.PerformResume();
            a.Resumed = true;
            if (a.CurrentFocus == null && a.Content != null)
            {
                // as on a device in touch mode: the first text field that can take input has focus when the screen opens
                View first = a.Content.Tree().OfType<Android.Widget.EditText>().FirstOrDefault(v => v.Shown && v.Enabled);
                if (first != null)
                    first.RequestFocus();
            }
            a.OnWindowFocusChanged(true);
            if (a.OptionsMenu == null)
                Looper.Post(() => { if (a.OptionsMenu == null && !a.Finishing) CreateOptionsMenu(a); });
        }

        static void Pause(Activity a)
        {
            a.Resumed = false;
            a.PerformPause();
            a.OnWindowFocusChanged(false);
        }

        /// <summary>An activity comes back to the top: restart, start, results it waited for, resume.</summary>
        static void Return(Activity a)
        {
            if (a.Finishing || a.Resumed)
                return;
            a.PerformRestart();
            a.PerformStart();
            while (a.PendingResults.Count > 0)
                a.PendingResults.Dequeue()();
            Resume(a);
        }

        static void Remove(Activity a)
        {
            bool top = a == Top;
            if (!Drop(a))
                return;
            if (top && Top != null)
                Return(Top);
        }

        /// <summary>Takes an activity off the stack: pause, its result to its caller, stop, destroy.</summary>
        static bool Drop(Activity a)
        {
            if (!Stack.Contains(a))
                return false;
            a.Finishing = true;
            if (a.Resumed)
                Pause(a);
            Stack.Remove(a);
            Dialogs.RemoveAll(d => d.Owner == a);
            if (Android.Nfc.NfcAdapter.Instance.Dispatch == a)
                Android.Nfc.NfcAdapter.Instance.Dispatch = null;
            Activity caller = a.Caller;
            if (caller != null && a.RequestCode >= 0)
            {
                int requestCode = a.RequestCode;
                Result resultCode = a.ResultCode;
                Intent data = a.ResultData;
                caller.PendingResults.Enqueue(() => caller.PerformActivityResult(requestCode, resultCode, data));
            }
            if (a.Created)
            {
                a.PerformStop();
                a.PerformDestroy();
            }
            return true;
        }

        /// <summary>A new intent for a running activity (NFC foreground dispatch): pause, OnNewIntent, resume.</summary>
        internal static void NewIntent(Activity a, Intent intent)
        {
            bool resumed = a.Resumed;
            if (resumed)
                Pause(a);
            a.PerformNewIntent(intent);
            if (resumed)
                Resume(a);
        }

        internal static void CreateOptionsMenu(Activity a)
        {
            Menu m = new Menu();
            a.OptionsMenu = m;
            a.OnCreateOptionsMenu(m);
        }

        /// <summary>
        /// A hardware key pressed and let go: to the focused view's key listener, else the activity. While held()
        /// says so (at most 3 s) the key stays down between the two, as a user holds a reader's trigger.
        /// </summary>
        public static void Key(Keycode code, Func<bool> held = null)
        {
            Activity a = Looper.Invoke(() => Top);
            if (a == null)
                return;
            foreach (KeyEventActions action in new[] { KeyEventActions.Down, KeyEventActions.Up })
            {
                for (int i = 0; action == KeyEventActions.Up && held != null && i < 150 && held(); i++)
                    System.Threading.Thread.Sleep(20);
                Looper.Invoke(() =>
                {
                    KeyEvent e = new KeyEvent(action, code);
                    if (a.CurrentFocus != null && a.CurrentFocus.DispatchKey(e))
                        return;
                    if (action == KeyEventActions.Down)
                        a.OnKeyDown(code, e);
                    else
                        a.OnKeyUp(code, e);
                });
            }
        }
    }

    /// <summary>Another app, opened by an implicit intent (a web page, an e-mail, the camera): it stays until "back".</summary>
    internal sealed class ExternalActivity : Activity
    {
        public ExternalActivity(Intent intent)
        {
            Title = "another app: " + intent.Action + (intent.Data != null ? " " + intent.Data : "");
        }
    }
}
