// Stand-in for android.os, android.net, android.text, android.util, android.webkit, android.media and
// android.provider as the app calls them: bundles, storage folders under the host's data directory, timers on the
// UI thread, network state, text-change events, a web view that remembers what it shows, silent media.
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Host;
using Android.Widget;

namespace Android.OS
{
    /// <summary>
    /// Bundles keep their values in a dictionary and give the default for a missing key or for a
    /// value of another type. Timers post to the host's UI thread, web pages are reduced to their
    /// text, and most media calls do nothing.
    /// </summary>
    public interface IBinder
    {
    }

    public interface IParcelable
    {
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        T Get<T>(string key, T defaultValue)
        {
            object v;
            return _values.TryGetValue(key, out v) && v is T ? (T)v : defaultValue;
        }

        public int GetInt(string key) { return Get(key, 0); }
        public bool GetBoolean(string key) { return Get(key, false); }
        public bool GetBoolean(string key, bool defaultValue) { return Get(key, defaultValue); }
        public void PutBoolean(string key, bool value) { _values[key] = value; }
        public void PutString(string key, string value) { _values[key] = value; }
    }

    /// <summary>External storage: the folder "sdcard" under the host's data directory.</summary>
    public class Environment : Java.Lang.Object
    {
        public static readonly string DirectoryPictures = "Pictures";

        public static Java.IO.File ExternalStorageDirectory { get { return new Java.IO.File(Launcher.ExternalStorage); } }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type)
        {
            return new Java.IO.File(System.IO.Path.Combine(Launcher.ExternalStorage, type));
        }
    }

    public static class Build
    {
        public static readonly string Serial = "unknown";
    }

    /// <summary>Ticks and finishes on the UI thread, like Android's timer does on its looper.</summary>
    public abstract class CountDownTimer : Java.Lang.Object
    {
        readonly long _millisInFuture, _interval;
        Timer _timer;
        int _run;

        protected CountDownTimer(long millisInFuture, long countDownInterval)
        {
            _millisInFuture = millisInFuture;
            _interval = countDownInterval;
        }

        public abstract void OnTick(long millisUntilFinished);
        public abstract void OnFinish();

        public CountDownTimer Start()
        {
            lock (this)
            {
                Cancel();
                int run = _run;
                DateTime end = DateTime.UtcNow.AddMilliseconds(_millisInFuture);
                _timer = new Timer(_ => Looper.Post(() =>
                {
                    lock (this)
                        if (run != _run)
                            return;
                    long left = (long)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0)
                    {
                        Cancel();
                        OnFinish();
                    }
                    else
                        OnTick(left);
                }), null, 0, _interval);
            }
            return this;
        }

        public void Cancel()
        {
            lock (this)
            {
                _run++;
                if (_timer != null)
                    _timer.Dispose();
                _timer = null;
            }
        }
    }
}

namespace Android.Net
{
    public class Uri : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly string _value;

        Uri(string value) { _value = value; }

        public static Uri Empty { get; } = new Uri("");
        public static Uri Parse(string uriString) { return new Uri(uriString); }
        public static Uri FromFile(Java.IO.File file) { return new Uri("file://" + file.AbsolutePath); }
        public string Path { get { return _value.StartsWith("file://") ? _value.Substring(7) : new System.Uri(_value).AbsolutePath; } }
        public override string ToString() { return _value; }
    }

    public enum ConnectivityType { Mobile = 0, Wifi = 1 }

    public class NetworkInfo : Java.Lang.Object
    {
        readonly State _state;
        internal NetworkInfo(State state) { _state = state; }
        public State GetState() { return _state; }

        public sealed class State : Java.Lang.Object
        {
            public static State Connected { get; } = new State();
            public static State Disconnected { get; } = new State();
        }
    }

    /// <summary>Wi-Fi is connected unless the host was started offline.</summary>
    public class ConnectivityManager : Java.Lang.Object
    {
        public NetworkInfo GetNetworkInfo(ConnectivityType networkType)
        {
            // Mobile is always reported disconnected here, whatever a device would report.
            return new NetworkInfo(networkType == ConnectivityType.Wifi && !Devices.Offline ? NetworkInfo.State.Connected : NetworkInfo.State.Disconnected);
        }
    }
}

namespace Android.Text
{
    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(IEnumerable<char> text, int start, int before, int after) { Text = text; Start = start; BeforeCount = before; AfterCount = after; }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public interface IInputFilter
    {
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        public InputFilterLengthFilter(int max) { Max = max; }
        internal int Max { get; }
    }

    [Flags]
    public enum InputTypes { Null = 0, ClassText = 1, TextVariationPassword = 0x80 }

    public class Layout : Java.Lang.Object
    {
        /// <summary>
        /// A fixed 20 pixels a line, unlike Android, which measures the laid-out text.
        /// </summary>
        public int GetLineTop(int line) { return line * 20; }
    }
}

namespace Android.Text.Method
{
    public interface IMovementMethod
    {
    }

    public class BaseMovementMethod : Java.Lang.Object, IMovementMethod
    {
    }

    public class ScrollingMovementMethod : BaseMovementMethod
    {
    }
}

namespace Android.Util
{
    public interface IAttributeSet
    {
    }
}

namespace Android.Webkit
{
    /// <summary>Shows a page (an app asset file:///android_asset/NAME, a file, or data) as its text, for the host's screen.</summary>
    public class WebView : AbsoluteLayout
    {
        public WebView(Context context) : base(context) { }
        public string Url { get; private set; }
        internal string PageText { get; private set; }

        public void LoadUrl(string url)
        {
            Url = url;
            string path = url.StartsWith("file:///android_asset/")
                ? System.IO.Path.Combine(Android.Host.ResTable.Dir, "Assets", url.Substring("file:///android_asset/".Length))
                : url.StartsWith("file://") ? url.Substring("file://".Length) : null;
            PageText = path != null && System.IO.File.Exists(path) ? Text(System.IO.File.ReadAllText(path)) : "page not found: " + url;
        }

        /// <summary>
        /// mimeType and encoding are ignored, and the data is always read as HTML text.
        /// </summary>
        public void LoadData(string data, string mimeType, string encoding) { Url = "data:"; PageText = Text(data); }

        static string Text(string html)
        {
            string text = System.Text.RegularExpressions.Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>|<[^>]+>", " ", System.Text.RegularExpressions.RegexOptions.Singleline);
            return System.Text.RegularExpressions.Regex.Replace(System.Net.WebUtility.HtmlDecode(text), "\\s+", " ").Trim();
        }
    }
}

namespace Android.Media
{
    public enum Orientation { Normal = 1, Rotate180 = 3, Rotate90 = 6, Rotate270 = 8 }

    public class ExifInterface : Java.Lang.Object
    {
        public const string TagOrientation = "Orientation";
        public ExifInterface(string filename) { }
        /// <summary>
        /// Always gives the default and never reads the file, unlike Android, which returns the
        /// stored value of the tag.
        /// </summary>
        public int GetAttributeInt(string tag, int defaultValue) { return defaultValue; }
    }

    public enum Stream { Music = 3, Notification = 5 }

    public class SoundPool : Java.Lang.Object
    {
        int _next;
        public SoundPool(int maxStreams, Stream streamType, int srcQuality) { }
        public int Load(Context context, int resId, int priority) { return ++_next; }
        /// <summary>
        /// Nothing plays, and the sound id comes back in place of the new stream id that Android
        /// returns.
        /// </summary>
        public int Play(int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate) { return soundID; }
    }

    public class MediaPlayer : Java.Lang.Object
    {
        public static MediaPlayer Create(Context context, int resid) { return new MediaPlayer(); }
        public void Start() { }
    }

    public class MediaScannerConnection : Java.Lang.Object
    {
        public static void ScanFile(Context context, string[] paths, string[] mimeTypes, IOnScanCompletedListener callback) { }

        public interface IOnScanCompletedListener
        {
        }
    }
}

namespace Android.Provider
{
    public static class MediaStore
    {
        public const string ActionImageCapture = "android.media.action.IMAGE_CAPTURE";
        public const string ExtraOutput = "output";
    }

    public static class Settings
    {
    }
}

// Namespaces the app imports without using anything from them.
namespace Android.Database { internal sealed class Dummy { } }
namespace Android.Hardware { internal sealed class Dummy { } }
namespace Android.Hardware.Usb { internal sealed class Dummy { } }
namespace Android.Telephony { internal sealed class Dummy { } }
namespace Android.Preferences { internal sealed class Dummy { } }
namespace Android.Nfc.Tech { internal sealed class Dummy { } }
namespace Android.Text.Style { internal sealed class Dummy { } }
namespace Xamarin.Android.Net { internal sealed class Dummy { } }
namespace ZXing.Net.Mobile.Android { internal sealed class Dummy { } }
