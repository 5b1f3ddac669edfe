// Stand-in for the device hardware and its SDKs: NFC (Android.Nfc), Bluetooth SPP (Android.Bluetooth), the Alien
// handheld's RFID reader (Java side of com.alien.rfid, and its binding types the app names) and barcode reader
// (Com.Alien.Barcode), the IvrJack headphone-jack reader (Java side of com.cysalia), the ZXing camera scanner
// (ZXing.Mobile over the ZXing.Net package), GPS (Android.Locations), Picasso and PhotoView. Nothing is read until
// the host feeds it.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Host;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.Nfc
{
    public class Tag : Java.Lang.Object, Android.OS.IParcelable
    {
        readonly byte[] _id;
        internal Tag(byte[] id) { _id = id; }
        public byte[] GetId() { return _id; }
    }

    /// <summary>Present unless the host was started with --no-nfc; delivers tags to the foreground-dispatch activity.</summary>
    public class NfcAdapter : Java.Lang.Object
    {
        public const string ActionTagDiscovered = "android.nfc.action.TAG_DISCOVERED";
        public const string ExtraTag = "android.nfc.extra.TAG";

        internal static readonly NfcAdapter Instance = new NfcAdapter();
        internal Activity Dispatch;

        public static NfcAdapter GetDefaultAdapter(Context context) { return Devices.HasNfc ? Instance : null; }
        public bool IsEnabled { get { return true; } }

        public void EnableForegroundDispatch(Activity activity, PendingIntent intent, IntentFilter[] filters, string[][] techLists) { Dispatch = activity; }

        public void DisableForegroundDispatch(Activity activity)
        {
            if (Dispatch == activity)
                Dispatch = null;
        }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        internal Location(double latitude, double longitude) { Latitude = latitude; Longitude = longitude; }
        public double Latitude { get; }
        public double Longitude { get; }
    }

    /// <summary>The location service: the last known position is the one the host last gave with "gps"; none before.</summary>
    public class LocationManager : Java.Lang.Object
    {
        public const string GpsProvider = "gps";
        internal static readonly LocationManager Instance = new LocationManager();
        internal Location Last;
        public Location GetLastKnownLocation(string provider) { return Last; }
    }
}

namespace Android.Bluetooth
{
    /// <summary>Present unless --no-bt; its paired devices are the host's --bt options.</summary>
    public class BluetoothAdapter : Java.Lang.Object
    {
        public const string ActionRequestEnable = "android.bluetooth.adapter.action.REQUEST_ENABLE";
        static readonly BluetoothAdapter Instance = new BluetoothAdapter();

        public static BluetoothAdapter DefaultAdapter { get { return Devices.HasBluetooth ? Instance : null; } }
        public bool IsEnabled { get { return true; } }
        public bool IsDiscovering { get; private set; }
        public ICollection<BluetoothDevice> BondedDevices { get { return Devices.Paired.Select(p => new BluetoothDevice(p.Key, p.Value)).ToList(); } }
        public bool StartDiscovery() { IsDiscovering = true; return true; }
        public bool CancelDiscovery() { IsDiscovering = false; return true; }
    }

    public class BluetoothDevice : Java.Lang.Object
    {
        internal BluetoothDevice(string name, string address) { Name = name; Address = address; }
        public string Name { get; }
        public string Address { get; }
        public BluetoothSocket CreateRfcommSocketToServiceRecord(Java.Util.UUID uuid) { return new BluetoothSocket(this); }
        public BluetoothSocket CreateInsecureRfcommSocketToServiceRecord(Java.Util.UUID uuid) { return new BluetoothSocket(this); }
    }

    /// <summary>An SPP link: its input carries the lines the host types with "bt"; what the app writes is dropped.</summary>
    public class BluetoothSocket : Java.Lang.Object
    {
        readonly AnonymousPipeServerStream _out = new AnonymousPipeServerStream(PipeDirection.Out);
        readonly Stream _in;

        internal BluetoothSocket(BluetoothDevice device)
        {
            _in = new AnonymousPipeClientStream(PipeDirection.In, _out.ClientSafePipeHandle);
        }

        public Stream InputStream { get { return _in; } }
        public Stream OutputStream { get; } = Stream.Null;

        public void Connect()
        {
            lock (Devices.Sockets)
                Devices.Sockets.Add(this);
        }

        public void Close()
        {
            lock (Devices.Sockets)
                Devices.Sockets.Remove(this);
            _out.Dispose();
            _in.Dispose();
        }

        internal void Send(string line)
        {
            byte[] b = System.Text.Encoding.ASCII.GetBytes(line + "\r\n");
            _out.Write(b, 0, b.Length);
            _out.Flush();
        }
    }
}

namespace Com.Alien.Rfid
{
    public interface IRFIDCallback : IJavaObject
    {
        void OnTagRead(Tag p0);
    }

    public class Tag : Java.Lang.Object
    {
        internal Tag(string epc) { EPC = epc; }
        public string EPC { get; }
    }

    public class RFIDResult : Java.Lang.Object
    {
        internal RFIDResult(Java.Lang.Object data) { Data = data; }
        public bool IsSuccess { get { return Data != null; } }
        public Java.Lang.Object Data { get; }
    }

    /// <summary>The Alien handheld's built-in reader (what com.alien.rfid.RFID.open() gives with --alien).</summary>
    public class RFIDReader : Java.Lang.Object
    {
        readonly Queue<string> _epcs = new Queue<string>();
        IRFIDCallback _inventory;
        int _stops, _delivering;

        internal RFIDReader() { }

        public bool IsRunning { get; private set; }
        public int Power { get; set; } = 30;

        /// <summary>One read: the EPC the host fed, or a failed result after the reader's time-out.</summary>
        public RFIDResult Read()
        {
            lock (_epcs)
            {
                IsRunning = true;
                int stops = _stops;
                DateTime end = DateTime.UtcNow.AddSeconds(3);
                while (_epcs.Count == 0 && stops == _stops && DateTime.UtcNow < end)
                    Monitor.Wait(_epcs, end - DateTime.UtcNow);
                IsRunning = _inventory != null;
                return new RFIDResult(_epcs.Count > 0 ? new Tag(_epcs.Dequeue()) : null);
            }
        }

        /// <summary>Runs until Stop: every tag in the field, those already waiting first, reaches the callback.</summary>
        public void Inventory(IRFIDCallback callback)
        {
            string[] waiting;
            lock (_epcs)
            {
                _inventory = callback;
                IsRunning = true;
                waiting = _epcs.ToArray();
                _epcs.Clear();
                _delivering += waiting.Length;
            }
            foreach (string epc in waiting)
                callback.OnTagRead(new Tag(epc));
            lock (_epcs)
                _delivering -= waiting.Length;
        }

        public void Stop()
        {
            lock (_epcs)
            {
                _stops++;
                _inventory = null;
                IsRunning = false;
                Monitor.PulseAll(_epcs);
            }
        }

        /// <summary>A tag in the field: to a running inventory, else kept for the next Read.</summary>
        internal bool Feed(string epc)
        {
            IRFIDCallback cb;
            lock (_epcs)
            {
                cb = _inventory;
                if (cb == null)
                {
                    _epcs.Enqueue(epc);
                    Monitor.PulseAll(_epcs);
                }
            }
            if (cb != null)
                cb.OnTagRead(new Tag(epc));
            return cb != null;
        }

        /// <summary>A tag waits for a reader, or an inventory is still handing one to the app.</summary>
        internal bool Pending { get { lock (_epcs) return _epcs.Count > 0 || _delivering > 0; } }

        /// <summary>Takes back an EPC nobody read.</summary>
        internal bool Unread()
        {
            lock (_epcs)
            {
                bool left = _epcs.Count > 0;
                _epcs.Clear();
                return left;
            }
        }
    }
}

namespace Com.Alien.Barcode
{
    public interface IBarcodeCallback : IJavaObject
    {
        void OnBarcodeRead(string p0);
    }

    /// <summary>The Alien handheld's barcode engine: while started, the host's "barcode" lines reach the callback.</summary>
    public class BarcodeReader : Java.Lang.Object
    {
        internal static BarcodeReader Running;
        IBarcodeCallback _callback;

        public BarcodeReader(Context context) { }

        public bool IsRunning { get { return _callback != null; } }

        public void Start(IBarcodeCallback callback)
        {
            _callback = callback;
            Running = this;
        }

        public void Stop()
        {
            _callback = null;
            if (Running == this)
                Running = null;
        }

        internal void Read(string barcode)
        {
            IBarcodeCallback cb = _callback;
            Stop();
            if (cb != null)
                cb.OnBarcodeRead(barcode);
        }
    }
}

namespace Com.Cysalia
{
    /// <summary>
    /// The IvrJack reader's service, the SDK's Java side that 004_IvfLib binds no further than its adapter and status.
    /// Opened with the reader in the jack (--jack), it tells its IvrJackAdapter that the reader connected and, while it
    /// reads EPCs, hands it the chips the host feeds, calling the adapter's Java methods on the main thread.
    /// </summary>
    public class IvrJackService : Java.Lang.Object
    {
        internal static IvrJackService Opened;
        IJavaObject _adapter;
        bool _connected, _reading;

        public int Open(Context context, IJavaObject adapter)
        {
            if (!Devices.HasJackReader)
                return -1;
            _adapter = adapter;
            Opened = this;
            Looper.Post(() =>
            {
                _connected = Opened == this;
                if (_connected)
                    Call("onConnect", "IvrJack UHF reader");
            });
            return 0;
        }

        public void Close()
        {
            _connected = _reading = false;
            if (Opened == this)
                Opened = null;
        }

        /// <summary>Starts (true) or stops (false) reading EPCs; -1 while no reader is connected.</summary>
        public int ReadEPC(bool start)
        {
            if (!_connected)
                return -1;
            _reading = start;
            return 0;
        }

        /// <summary>A chip in the reader's field: to the adapter's onInventory while reading.</summary>
        internal bool Read(string epc)
        {
            if (!_reading)
                return false;
            Call("onInventory", epc);
            return true;
        }

        void Call(string javaMethod, params object[] args)
        {
            foreach (Type i in _adapter.GetType().GetInterfaces())
                foreach (System.Reflection.MethodInfo m in i.GetMethods())
                    if (m.GetCustomAttributes(typeof(RegisterAttribute), false).Cast<RegisterAttribute>().Any(r => r.Name == javaMethod))
                        m.Invoke(_adapter, args);
        }
    }
}

namespace ZXing.Mobile
{
    public class Resource
    {
        public class Id
        {
            public static int contentFrame;
        }

        public class Layout
        {
            public static int zxingscanneractivitylayout;
            public static int zxingscannerfragmentlayout;
        }
    }

    /// <summary>The camera scanner: Scan shows its overlay until the host types "barcode TEXT" or "back".</summary>
    public class MobileBarcodeScanner
    {
        public static void Initialize(Android.App.Application app) { }

        public bool UseCustomOverlay { get; set; }
        public View CustomOverlay { get; set; }
        public bool IsTorchOn { get; private set; }
        public void ToggleTorch() { IsTorchOn = !IsTorchOn; }

        public Task<ZXing.Result> Scan()
        {
            ScannerWindow w = new ScannerWindow(Launcher.Top);
            if (UseCustomOverlay && CustomOverlay != null)
                w.SetContentView(CustomOverlay);
            w.SetTitle("Barcode scanner");
            Looper.Invoke(w.Show);
            return w.Result.Task;
        }
    }

    internal sealed class ScannerWindow : Dialog
    {
        internal readonly TaskCompletionSource<ZXing.Result> Result = new TaskCompletionSource<ZXing.Result>();

        public ScannerWindow(Context context) : base(context)
        {
            CancelEvent += (s, e) => Result.TrySetResult(null);
        }

        internal void Read(string text)
        {
            Dismiss();
            Result.TrySetResult(new ZXing.Result(text, null, null, ZXing.BarcodeFormat.CODE_128));
        }
    }
}

namespace Square.Picasso
{
    public interface ICallback : IJavaObject
    {
        void OnSuccess();
        void OnError();
    }

    public class Picasso : Java.Lang.Object
    {
        public static Picasso With(Context context) { return new Picasso(); }
        public RequestCreator Load(Android.Net.Uri uri) { return new RequestCreator(uri.Path); }
        public RequestCreator Load(Java.IO.File file) { return new RequestCreator(file.Path); }
        public RequestCreator Load(string path) { return new RequestCreator(path); }
    }

    /// <summary>Loads an image file into an ImageView; the callback hears whether the file was there.</summary>
    public class RequestCreator : Java.Lang.Object
    {
        readonly string _path;
        internal RequestCreator(string path) { _path = path; }
        public RequestCreator Placeholder(int placeholderResId) { return this; }
        public RequestCreator Error(int errorResId) { return this; }
        public RequestCreator Resize(int targetWidth, int targetHeight) { return this; }
        public RequestCreator CenterInside() { return this; }
        public void Into(ImageView target) { Into(target, null); }

        public void Into(ImageView target, ICallback callback)
        {
            bool ok = _path != null && File.Exists(_path.StartsWith("file://") ? _path.Substring(7) : _path);
            if (ok)
                target.SetImageDrawable(new Android.Graphics.Drawables.Drawable());
            if (callback != null)
                Looper.Post(() => { if (ok) callback.OnSuccess(); else callback.OnError(); });
        }
    }
}

namespace UK.CO.Senab.Photoview
{
    public class PhotoViewAttacher : Java.Lang.Object
    {
        public PhotoViewAttacher(ImageView imageView) { }
    }
}

namespace Android.Host
{
    /// <summary>Which devices the stand-in has (host options) and the host's feeds into them.</summary>
    public static class Devices
    {
        public static bool HasNfc = true;
        public static bool HasBluetooth = true;
        public static bool HasAlienReader;
        public static bool HasJackReader;
        public static bool Offline;
        /// <summary>Paired Bluetooth devices: name and address.</summary>
        public static readonly List<KeyValuePair<string, string>> Paired = new List<KeyValuePair<string, string>>();
        internal static readonly List<Android.Bluetooth.BluetoothSocket> Sockets = new List<Android.Bluetooth.BluetoothSocket>();
        static Com.Alien.Rfid.RFIDReader _alien;

        /// <summary>The Java side of the SDK classes that the bindings in 001_build and 004_IvfLib reach through JNIEnv.</summary>
        internal static void RegisterJava(Dictionary<string, Func<object, object[], object>> m)
        {
            m["com/alien/rfid/RFID.open"] = (t, a) => HasAlienReader ? _alien ?? (_alien = new Com.Alien.Rfid.RFIDReader()) : null;
            string[] jack = { "ijsDetecting", "ijsPlugout", "ijsRecognized", "ijsUnRecognized" };
            JavaRef[] constants = jack.Select(n => new JavaRef { Class = "com/cysalia/IvrJackStatus", Member = n }).ToArray();
            foreach (JavaRef c in constants)
                m["com/cysalia/IvrJackStatus." + c.Member] = (t, a) => c;
            m["com/cysalia/IvrJackStatus.values"] = (t, a) => new JavaRef { Class = "[Lcom/cysalia/IvrJackStatus;", Value = constants };
            m["com/cysalia/IvrJackStatus.valueOf"] = (t, a) => constants.First(c => c.Member == (string)a[0]);
        }

        /// <summary>A tag held to the NFC antenna; tagId as printed on the chip (most significant byte first).</summary>
        public static string Nfc(string tagId)
        {
            if (!HasNfc)
                return "no NFC adapter";
            byte[] id = Enumerable.Range(0, tagId.Length / 2).Select(i => Convert.ToByte(tagId.Substring(i * 2, 2), 16)).Reverse().ToArray();
            return Looper.Invoke(() =>
            {
                Activity a = Android.Nfc.NfcAdapter.Instance.Dispatch;
                if (a == null || a != Launcher.Top)
                    return "no activity is listening for NFC tags";
                Intent i = new Intent(Android.Nfc.NfcAdapter.ActionTagDiscovered);
                i.PutExtra(Android.Nfc.NfcAdapter.ExtraTag, new Android.Nfc.Tag(id));
                Launcher.NewIntent(a, i);
                return null;
            });
        }

        /// <summary>A GPS fix at "latitude,longitude" in decimal degrees: the location service's last known position from now on.</summary>
        public static string Gps(string coords)
        {
            string[] p = coords.Split(',');
            double lat, lon;
            if (p.Length != 2 || !double.TryParse(p[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lat)
                || !double.TryParse(p[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out lon))
                return "gps LATITUDE,LONGITUDE";
            Android.Locations.LocationManager.Instance.Last = new Android.Locations.Location(lat, lon);
            return null;
        }

        /// <summary>A chip read by the Alien reader (trigger pressed) or the headphone-jack reader.</summary>
        public static string Epc(string epc)
        {
            if (HasJackReader)
            {
                Com.Cysalia.IvrJackService jack = Com.Cysalia.IvrJackService.Opened;
                if (jack == null)
                    return "the app has not opened the headphone-jack reader";
                return Looper.Invoke(() => jack.Read(epc)) ? null : "the headphone-jack reader is not reading";
            }
            if (_alien == null)
                return HasAlienReader ? "the app has not opened the Alien reader" : "no RFID reader (start with --alien or --jack)";
            if (_alien.Feed(epc))
                return null;
            // the trigger is held, as a user holds it, until the reader has the chip and is running (at most 3 s)
            Launcher.Key(Keycode.F9, () => _alien.Pending || !_alien.IsRunning);
            return _alien.Unread() ? "nobody read the chip" : null;
        }

        /// <summary>A barcode in front of the open camera scanner, or of the Alien barcode engine.</summary>
        public static string Barcode(string text)
        {
            // the Alien engine is started on a thread of the app's: a moment for it to start
            for (int i = 0; i < 50 && HasAlienReader && Com.Alien.Barcode.BarcodeReader.Running == null
                && !Looper.Invoke(() => Launcher.Dialogs.OfType<ZXing.Mobile.ScannerWindow>().Any()); i++)
                Thread.Sleep(20);
            return Looper.Invoke(() =>
            {
                ZXing.Mobile.ScannerWindow w = Launcher.Dialogs.OfType<ZXing.Mobile.ScannerWindow>().LastOrDefault();
                if (w != null)
                {
                    w.Read(text);
                    return null;
                }
                Com.Alien.Barcode.BarcodeReader r = Com.Alien.Barcode.BarcodeReader.Running;
                if (r == null)
                    return "no barcode scanner is scanning";
                r.Read(text);
                return null;
            });
        }

        /// <summary>A line the connected Bluetooth reader sends.</summary>
        public static string Bluetooth(string line)
        {
            Android.Bluetooth.BluetoothSocket[] s;
            lock (Sockets)
                s = Sockets.ToArray();
            if (s.Length == 0)
                return "no Bluetooth reader is connected";
            foreach (Android.Bluetooth.BluetoothSocket b in s)
                b.Send(line);
            return null;
        }

        /// <summary>The camera takes the photo in file: it is written where the open capture intent asked.</summary>
        public static string Photo(string file)
        {
            if (!File.Exists(file))
                return "no such file: " + file;
            return Looper.Invoke(() =>
            {
                ExternalActivity a = Launcher.Top as ExternalActivity;
                Android.Net.Uri output = a == null ? null : a.Intent.GetParcelableExtra(Android.Provider.MediaStore.ExtraOutput) as Android.Net.Uri;
                if (a == null || a.Intent.Action != Android.Provider.MediaStore.ActionImageCapture)
                    return "the camera is not open";
                if (output != null)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(output.Path));
                    File.Copy(file, output.Path, true);
                }
                a.SetResult(Result.Ok);
                a.Finish();
                return null;
            });
        }
    }
}
