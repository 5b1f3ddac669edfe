// Stand-in for android.content (Android.Content, Android.Content.Res, Android.Content.PM): contexts, intents with
// extras, resources read from the shipped Resources folder, the package manager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Host;
using Android.Net;
using Android.OS;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Content
{
    public class Context : Java.Lang.Object
    {
        public const string ConnectivityService = "connectivity";
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string WindowService = "window";

        public virtual Resources Resources { get { return Resources.Instance; } }
        public virtual Context ApplicationContext { get { return Launcher.Application; } }
        public PackageManager PackageManager { get { return PackageManager.Instance; } }
        public string PackageName { get { return PackageManager.Instance.Name; } }
        public Resources.Theme Theme { get { return new Resources.Theme(); } }

        public virtual void StartActivity(Intent intent)
        {
            Launcher.StartActivity(this, intent, -1);
        }

        public void StartActivity(Type type)
        {
            StartActivity(new Intent(this, type));
        }

        /// <summary>
        /// Does nothing in this stub; no receiver gets the intent.
        /// </summary>
        public void SendBroadcast(Intent intent)
        {
        }

        public string GetString(int resId)
        {
            return ResTable.String(resId);
        }

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case ConnectivityService: return new Android.Net.ConnectivityManager();
                case InputMethodService: return new InputMethodManager();
                case LayoutInflaterService: return LayoutInflater.From(this);
                case LocationService: return Android.Locations.LocationManager.Instance;
                case NotificationService: return new NotificationManager();
                case WindowService: return new Display();
            }
            return null;
        }
    }

    public class ContextWrapper : Context
    {
        /// <summary>
        /// Returns this object itself, whereas Android returns the context the wrapper was given.
        /// </summary>
        public Context BaseContext { get { return this; } }
    }

    [Flags]
    public enum ActivityFlags { ClearTop = 0x4000000, SingleTop = 0x20000000, NewTask = 0x10000000 }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionSend = "android.intent.action.SEND";
        public const string ActionMediaScannerScanFile = "android.intent.action.MEDIA_SCANNER_SCAN_FILE";
        public const string ExtraEmail = "android.intent.extra.EMAIL";
        public const string ExtraSubject = "android.intent.extra.SUBJECT";
        public const string ExtraText = "android.intent.extra.TEXT";

        internal readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Intent() { }
        public Intent(Context packageContext, Type type) { Component = type; }
        public Intent(string action) { Action = action; }
        public Intent(string action, Android.Net.Uri uri) { Action = action; Data = uri; }

        /// <summary>The activity class an explicit intent names; null for an implicit one.</summary>
        internal Type Component { get; }
        public string Action { get; set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }

        public Intent AddFlags(ActivityFlags flags) { Flags |= flags; return this; }
        public Intent SetData(Android.Net.Uri data) { Data = data; return this; }
        public Intent SetType(string type) { Type = type; return this; }
        public Intent SetDataAndType(Android.Net.Uri data, string type) { Data = data; Type = type; return this; }

        Intent Put(string name, object value) { Extras[name] = value; return this; }
        public Intent PutExtra(string name, int value) { return Put(name, value); }
        public Intent PutExtra(string name, bool value) { return Put(name, value); }
        public Intent PutExtra(string name, string value) { return Put(name, value); }
        public Intent PutExtra(string name, int[] value) { return Put(name, value); }
        public Intent PutExtra(string name, string[] value) { return Put(name, value); }
        public Intent PutExtra(string name, IParcelable value) { return Put(name, value); }

        T Get<T>(string name, T defaultValue)
        {
            object v;
            return Extras.TryGetValue(name, out v) && v is T ? (T)v : defaultValue;
        }

        public int GetIntExtra(string name, int defaultValue) { return Get(name, defaultValue); }
        public bool GetBooleanExtra(string name, bool defaultValue) { return Get(name, defaultValue); }
        public string GetStringExtra(string name) { return Get<string>(name, null); }
        public int[] GetIntArrayExtra(string name) { return Get<int[]>(name, null); }
        public string[] GetStringArrayExtra(string name) { return Get<string[]>(name, null); }
        public Java.Lang.Object GetParcelableExtra(string name) { return Get<object>(name, null) as Java.Lang.Object; }
    }

    public class IntentFilter : Java.Lang.Object
    {
        public IntentFilter(string action) { Action = action; }
        internal string Action { get; }
    }

    public class ComponentName : Java.Lang.Object
    {
        internal ComponentName(Type type) { ClassName = type.FullName; }
        public string ClassName { get; }
    }

    public interface IDialogInterface
    {
        void Cancel();
        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener
    {
        void OnClick(IDialogInterface dialog, int which);
    }
}

namespace Android.Content.Res
{
    public enum Orientation { Undefined = 0, Portrait = 1, Landscape = 2 }

    public class Configuration : Java.Lang.Object
    {
        public Orientation Orientation { get; set; } = Orientation.Portrait;
    }

    /// <summary>The app's resources: strings, colours and dimensions from Resources/values.</summary>
    public class Resources : Java.Lang.Object
    {
        internal static readonly Resources Instance = new Resources();

        public Configuration Configuration { get; } = new Configuration();

        /// <summary>
        /// Any id gives a new blank drawable; Android throws Resources.NotFoundException for an
        /// unknown id.
        /// </summary>
        public Drawable GetDrawable(int id) { return new Drawable(); }

        public Color GetColor(int id)
        {
            if (id == Android.Resource.Color.HoloBlueLight)
                return Color.ParseColor("#ff33b5e5");
            string v = ResTable.Value("color", id);
            // A missing or non-hex colour gives black here, where Android throws
            // Resources.NotFoundException.
            return v != null && v.StartsWith("#") ? Color.ParseColor(v) : Color.Black;
        }

        public float GetDimension(int id)
        {
            string v = ResTable.Value("dimen", id);
            float f;
            // Only the leading number is kept and the unit is dropped, so "16dp" gives 16 with no
            // conversion to pixels as Android does; a missing value gives 0 instead of an
            // exception.
            return v != null && float.TryParse(new string(v.TakeWhile(c => char.IsDigit(c) || c == '.').ToArray()),
                System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f) ? f : 0;
        }

        public class Theme : Java.Lang.Object
        {
            public TypedArray ObtainStyledAttributes(IAttributeSet set, int[] attrs, int defStyleAttr, int defStyleRes)
            {
                return new TypedArray();
            }
        }
    }

    /// <summary>Styled attributes of a custom view: the defaults the view asks for.</summary>
    public class TypedArray : Java.Lang.Object
    {
        /// <summary>
        /// Both getters return the caller's default, ignoring index and attributes; Android returns
        /// the styled value when one is set.
        /// </summary>
        public Android.Graphics.Color GetColor(int index, int defValue) { return new Android.Graphics.Color(defValue); }
        public float GetDimension(int index, float defValue) { return defValue; }
        public void Recycle() { }
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges { Orientation = 0x80, KeyboardHidden = 0x20, ScreenSize = 0x400, Locale = 0x4 }
    public enum ScreenOrientation { Unspecified = -1, Landscape = 0, Portrait = 1, SensorLandscape = 6 }
    public enum Permission { Denied = -1, Granted = 0 }
    [Flags]
    public enum PackageInfoFlags { MatchDefaultOnly = 0x10000 }

    public class PackageInfo : Java.Lang.Object
    {
        public string VersionName;
        public int VersionCode;
    }

    public class ResolveInfo : Java.Lang.Object
    {
    }

    /// <summary>The installed package: name and version from the AndroidManifest.xml shipped beside the app.</summary>
    public class PackageManager : Java.Lang.Object
    {
        public const string FeatureCameraFlash = "android.hardware.camera.flash";

        internal static readonly PackageManager Instance = new PackageManager();
        internal string Name = "pribevio";
        internal string Version = "1.0";

        internal void Load(string dir)
        {
            string f = new[] { "AndroidManifest.xml", System.IO.Path.Combine("Properties", "AndroidManifest.xml") }
                .Select(p => System.IO.Path.Combine(dir, p)).FirstOrDefault(File.Exists);
            if (f == null)
                return;
            XElement m = XDocument.Load(f).Root;
            Name = (string)m.Attribute("package") ?? Name;
            Version = ResTable.Attr(m, "versionName") ?? Version;
        }

        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            // Package name and flags are ignored and the version code is fixed at 1.
            return new PackageInfo { VersionName = Version, VersionCode = 1 };
        }

        public IList<ResolveInfo> QueryIntentActivities(Intent intent, PackageInfoFlags flags)
        {
            // Always one empty match whatever the intent, so any implicit intent looks resolvable.
            return new List<ResolveInfo> { new ResolveInfo() };
        }

        public bool HasSystemFeature(string name)
        {
            // Always false here; Android reports whether the device has the named feature.
            return false;
        }
    }
}
