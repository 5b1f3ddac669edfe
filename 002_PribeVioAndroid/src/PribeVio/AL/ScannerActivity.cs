/*
 * Collects chip IDs from several readers and passes each one to the single OnEpcDataReceived event
 * that subclasses handle. The readers are the device NFC adapter, an integrated reader driven by
 * hardware scan keys, and a headphone-jack reader. OnCreate takes the shared reader objects from
 * the application. OnResume turns on NFC foreground dispatch and subscribes to reader events, and
 * OnPause removes those subscriptions, so the handlers are attached only while the activity is in
 * the foreground. NFC tags are accepted in OnNewIntent only while read mode is set; each tag
 * clears read mode, and the next resume or focus gain sets it again. A nested dialog and
 * CountDownTimer handle Bluetooth readers that type a chip ID into a text field, and decide the
 * read is finished when Enter arrives or the countdown runs out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Nfc;
using PribeVio.AL.Barcode;
using Core.BL;
using ZXing.Mobile;
using AppExtension;
using Com.Cysalia;

namespace PribeVio.AL
{
    public abstract class ScannerActivity : LocationActivity, IIvrJackAdapter
    {
        private const string TAG = "ScannerActivity";
        private const int READSPEED = 100;
        private const string DEBUG_TEST_CHIPID = "";

        /// <summary>
        /// Same length, 3000 ms, as the countdown that BluetoothTimer passes to its base
        /// constructor.
        /// </summary>
        protected const int CHIP_SCAN_MAX_TIME_MILLISECONDS = 3000;
        
        /// <summary>
        /// Set by EnableReadMode and cleared by OnNewIntent once a tag is taken. NfcEnabled exposes
        /// it, and OnPause turns off dispatch only while it is set.
        /// </summary>
        private bool _inReadMode = false;
        /// <summary>
        /// Null on devices without NFC, which is what IsNfcDevice reports; callers check it before
        /// any adapter call.
        /// </summary>
        private NfcAdapter mAdapter;

        protected BluetoothTimer myBlueToothTimer;

        /// <summary>
        /// Set when a tag intent has been handled in read mode, so subclasses can tell that a chip
        /// came in through NFC.
        /// </summary>
        protected bool mNfcIntentCreated;

        private JackReader AudioJackReader { get; set; }

        /// <summary>
        /// OnCreate sets this to true. While it is true, the jack reader starts scanning on every
        /// resume and every reconnect without user action.
        /// </summary>
        protected bool IsJackReaderAutoTriggered { get; set; }

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            mAdapter = NfcAdapter.GetDefaultAdapter(this);
            // The `as` cast is followed by a member access, so the application object must be a
            // PribeVioApplication or this line throws.
            AudioJackReader = (Application as AppExtension.PribeVioApplication).JackReader;
            _alienReader = (Application as AppExtension.PribeVioApplication).AlienReader;
            // A barcode scanner is built only when the integrated reader exists and reports itself
            // active; otherwise BarcodeScanner is left as it was.
            if (_alienReader != null && _alienReader.isActive())
            {
                BarcodeScanner = new AlienBarcodeReader(this);
                BarcodeScanner.OnScanComplete += _barcodeScanner_OnScanComplete;
            }
            IsJackReaderAutoTriggered = true;
        }

        public override bool OnKeyDown([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // F6, F7 and F9 are treated as the hardware scan keys. The base handler still runs for
            // every key, so returning does not swallow the press.
            if((e.KeyCode == Keycode.F9) || (e.KeyCode == Keycode.F7) || (e.KeyCode == Keycode.F6))
            {
                // Held keys send repeated KeyDown events with RepeatCount above zero; only the
                // first one starts a scan, so the scan is not restarted on each repeat.
                if (e.RepeatCount == 0)
                {
                    // New press
                    if (_alienReader != null)
                    {
                        _alienReader.startScan();
                    }
                }
            }
            return base.OnKeyDown(keyCode, e);
        }

        public override bool OnKeyUp([GeneratedEnum] Keycode keyCode, KeyEvent e)
        {
            // The reader itself decides whether the released key is its scan button, and only the
            // first release event stops the scan.
            if(_alienReader != null && _alienReader.ScanButtonPressed((int)e.KeyCode) && e.RepeatCount == 0)
            {
                _alienReader.stopScan();
            }
            return base.OnKeyUp(keyCode, e); 
        }

        void _barcodeScanner_OnScanComplete(object sender, ScanCompleteEventArgs e)
        {
            // Passes the result to the base handler first, then keeps the scanner that raised it
            // as BarcodeScanner, the scanner the scan menu item starts.
            BarcodeScanner_OnScanComplete(sender, e);
            BarcodeScanner = sender as IBarcodeScanner;
        }

        public bool NfcEnabled
        {
            get
            {
                // Reports whether this activity is waiting for a tag, not whether NFC is switched
                // on in system settings.
                return _inReadMode;
            }
        }

        public bool IsNfcDevice
        {
            get
            {
                if(mAdapter == null)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        protected override void OnNewIntent(Intent intent)
        {
            // Intents that arrive while read mode is off are ignored entirely. The SingleTop
            // intent from EnableReadMode is what routes tags here instead of starting a new
            // instance.
            if (_inReadMode)
            {
                Log.d(TAG, "Tag scanned");

                mNfcIntentCreated = true;
                // Cleared before the tag is checked, so even a rejected or empty tag ends read
                // mode until EnableReadMode runs again.
                _inReadMode = false;
                Android.Nfc.Tag tag = intent.GetParcelableExtra(NfcAdapter.ExtraTag) as Android.Nfc.Tag;
                if (tag == null)
                    return;

                // The tag's ID bytes become a hex string. If ParseScannedChip rejects it, the user
                // sees an alert and no EPC event is raised.
                String chipUid = IC_Common_Android.NfcByteArrayToHexString(tag.GetId());
                if (IC_Common_Android.ParseScannedChip(chipUid) == false)
                {
                    IC_Common_Android.ShowAlert(this, "Sorry...", "That was not a valid PribeVio tag");
                    return;
                }

                // This path passes a null sender, whereas chips from the jack or integrated reader
                // arrive with this activity as sender.
                OnEpcDataReceived(null, new EpcDataReceivedEventArgs { EPC = chipUid });
            }
        }

        public void EnableReadMode()
        {
            _inReadMode = true;
            var tagDetected = new IntentFilter(NfcAdapter.ActionTagDiscovered);
            var filters = new[] { tagDetected };
            // Targets this activity's own concrete type with SingleTop, so a discovered tag is
            // delivered to the running instance through OnNewIntent.
            var intent = new Intent(this, this.GetType()).AddFlags(ActivityFlags.SingleTop);
            var pending = PendingIntent.GetActivity(this, 0, intent, 0);
            try
            {
                // Foreground dispatch gives this activity first claim on ActionTagDiscovered tags
                // while it is in front. The dispatch is switched off again in OnPause.
                mAdapter.EnableForegroundDispatch(this, pending, filters, null);
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
        }

        /// <summary>
        /// Events start with empty delegates so they can be raised without a null check even when
        /// nothing is subscribed.
        /// </summary>
        protected event NfcTagDataEvent OnEpcDataReceived = delegate (object a, EpcDataReceivedEventArgs b) { };
        public class EpcDataReceivedEventArgs : EventArgs
        {
            public string EPC;
        }

        protected delegate void NfcTagDataEvent(object sender, EpcDataReceivedEventArgs e);

        protected event EventHandler NfcAdaptorEnabled = delegate (object a, EventArgs b) { };
        protected event EventHandler NfcAdaptorDisabled = delegate (object a, EventArgs b) { };


        /// <summary>
        /// Every handler added here is removed in OnPause. The two methods must stay paired, or
        /// repeated resume and pause cycles would report each chip more than once.
        /// </summary>
        protected override void OnResume()
        {
            // Enable Adapter
            if (mAdapter != null)
            {
                if(mAdapter.IsEnabled)
                {
                    EnableReadMode();
                    // Raised with null sender and null args, so handlers must not read either.
                    NfcAdaptorEnabled(null, null);
                }
                else
                {
                    NfcAdaptorDisabled(null, null);
                }
            }

            if(_alienReader != null)
            {
                _alienReader.OnChipScanned += integratedReader_OnChipScanned;
            }

            if (AudioJackReader != null)
            {
                // Tells the shared jack reader which activity is in front; OnPause sets it back to
                // null.
                AudioJackReader.CurrentActivity = this;
                AudioJackReader.OnChipScanned += integratedReader_OnChipScanned;
                AudioJackReader.OnConnected += _jackReader_OnConnected;
                if(IsJackReaderAutoTriggered)
                {
                    AudioJackReader.BeginScanner();
                }

            }
            base.OnResume();
        }

        void _jackReader_OnConnected1(object sender, EventArgs e)
        {
            if (IsJackReaderAutoTriggered)
            {
                AudioJackReader.BeginScanner();
            }
        }

        void integratedReader_OnChipScanned(object sender, string e)
        {
            // Raises the event on the UI thread whatever thread the reader called from, so
            // subclass handlers can update views directly.
            RunOnUiThread(() =>
            {
                Log.d(TAG, "Chip Scanned: " + e);
                OnEpcDataReceived(this, new EpcDataReceivedEventArgs { EPC = e });
            });
        }

        /// <summary>
        /// When the jack reader reconnects, scanning restarts only in auto-trigger mode; otherwise
        /// the subclass must call BeginScanner itself.
        /// </summary>
        void _jackReader_OnConnected(object sender, EventArgs e)
        {
            if (IsJackReaderAutoTriggered)
            {
                AudioJackReader.BeginScanner();
            }
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            // The scan menu item starts a barcode scan only if a scanner was set up, either in
            // OnCreate or by a previous scan result.
            if (item.ItemId == Resource.Id.mnu_scan)
            {
                if (BarcodeScanner != null)
                {
                    BarcodeScanner.BeginScan();
                }
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnPause()
        {
            // The base pause runs first, and then NFC dispatch and reader subscriptions are
            // released.
            base.OnPause();

             if (mAdapter != null && mAdapter.IsEnabled)
            {
                try
                {
                    if (_inReadMode)
                    {
                        mAdapter.DisableForegroundDispatch(this);
                    }
                }
                catch (Exception ex)
                {
                    string msg = ex.Message;
                }
            }

            if(_alienReader != null)
            {
                _alienReader.OnChipScanned -= integratedReader_OnChipScanned;
            }

            if (AudioJackReader != null)
            {
                // Clearing CurrentActivity and stopping the scanner keeps the shared jack reader
                // from working for a paused activity.
                AudioJackReader.CurrentActivity = null;
                AudioJackReader.StopScanner();
                AudioJackReader.OnChipScanned -= integratedReader_OnChipScanned;
                AudioJackReader.OnConnected -= _jackReader_OnConnected;
            }
        }

        public override void OnWindowFocusChanged(bool hasFocus)
        {
            // Gaining focus, for example after a dialog closes or after a tag read has cleared
            // read mode, turns read mode back on and raises the same enabled or disabled events as
            // OnResume.
            if(hasFocus && mAdapter != null)
            {
                if (mAdapter.IsEnabled)
                {
                    EnableReadMode();
                    NfcAdaptorEnabled(null, null);
                }
                else
                {
                    NfcAdaptorDisabled(null, null);
                }
            }
        }

        public void OnDisconnect()
        {
            Toast.MakeText(this, "Headphone Jack Reader Disconnected", ToastLength.Short).Show();
        }

        /// <summary>
        /// IIvrJackAdapter callback. The inventory string may hold several EPCs and is split by
        /// ListRefresh.
        /// </summary>
        public void OnInventory(string inventory)
        {
            ListRefresh(inventory);
        }

        private void ListRefresh(string inventory)
        {
            // Each piece split on ';' is raised as its own EPC. For example, "A;B;" raises "A",
            // "B" and an empty string, because Split keeps empty entries.
            foreach (string epc in inventory.Split(';'))
            {
                OnEpcDataReceived(null, new EpcDataReceivedEventArgs { EPC = epc });
            }
        }

        public void OnConnect(string info)
        {
            Log.d(TAG, "jack reader connected");
        }

        public void OnStatusChange(IvrJackStatus status)
        {
            Log.d(TAG, "jack reader status: " + status.ToString());
        }

        #region Bluetooth Timer
        /// <summary>
        /// Popup with one edit field that a Bluetooth reader types into. While it is shown it also
        /// listens to the jack reader. Any completed read raises BlueToothScan_Complete with the
        /// EPC and then closes the dialog.
        /// </summary>
        protected class BluetoothScanDialog : Dialog
        {
            private ScannerActivity _activity = null;

            protected DateTime myTextStartTime;
            protected EditText _input;
            private BluetoothTimer _btTimer;

            public BluetoothScanDialog(ScannerActivity a) : base(a)
            {
                _activity = a;
            }


            public event BlueToothScanComplete BlueToothScan_Complete = delegate (object c, BlueToothScanEventArgs b) { };
            public delegate void BlueToothScanComplete(object sender, BlueToothScanEventArgs e);
            public class BlueToothScanEventArgs : EventArgs
            {
                public string EPC;
            }

            public override void Show()
            {
                this.SetContentView(Resource.Layout.popup_edittext);
                base.SetTitle("Scan Chip");

                TextView tvSep = FindViewById<TextView>(Resource.Id.tvSeparator);
                tvSep.Visibility = ViewStates.Gone;

                _input = FindViewById<EditText>(Resource.Id.editText);
                _input.Hint = "Use Bluetooth reader";

                // DISALLOW_KEYBOARD sets the field's InputType to null, so no soft keyboard
                // appears and a bad read clears the field.
                _btTimer = new BluetoothTimer(_input, BluetoothTimer.FieldTypeFlag.DISALLOW_KEYBOARD);
                _btTimer.BlueToothScanComplete += _btTimer_BlueToothScanComplete;
                _btTimer.OnFeedbackProvided += _btTimer_OnFeedbackProvided;

                // Self-subscription added after any outside subscribers, so those receive the EPC
                // before the dialog dismisses itself.
                BlueToothScan_Complete += PopupEditText_BlueToothScan_Complete;

                base.Show();

                // While the dialog is open, a jack-reader chip also completes the dialog; Dismiss
                // detaches these handlers and stops the scanner.
                if (_activity != null && _activity.AudioJackReader != null)
                {
                    _activity.AudioJackReader.OnConnected += _jackReader_OnConnected2;
                    _activity.AudioJackReader.OnChipScanned += _jackReader_OnChipScanned1;
                    _activity.AudioJackReader.BeginScanner();
                }
            }

            public override void Dismiss()
            {
                if (_activity != null && _activity.AudioJackReader != null)
                {
                    _activity.AudioJackReader.StopScanner();
                    _activity.AudioJackReader.OnChipScanned -= _jackReader_OnChipScanned1;
                    _activity.AudioJackReader.OnConnected -= _jackReader_OnConnected2;
                }
                base.Dismiss();
            }

            void _jackReader_OnChipScanned1(object sender, string e)
            {
                BlueToothScan_Complete(this, new BlueToothScanEventArgs { EPC = e });
            }

            void _jackReader_OnConnected2(object sender, EventArgs e)
            {
                _activity.AudioJackReader.BeginScanner();
            }

            void _btTimer_OnFeedbackProvided(object sender, BluetoothTimer.BlueToothFeedbackEventArgs e)
            {
            }

            void _btTimer_BlueToothScanComplete(object sender, BluetoothTimer.BlueToothScanEventArgs e)
            {
                // A good read is passed on. A bad or not-reset read clears the field on the UI
                // thread so the next scan starts from empty text, and the dialog stays open.
                switch (e.Result)
                {
                    case BluetoothTimer.ScanResult.SUCCESSFUL_READ:
                        BlueToothScan_Complete(this, new BlueToothScanEventArgs { EPC = e.EPC });
                        break;
                    case BluetoothTimer.ScanResult.SCANNER_NOT_RESET:
                    case BluetoothTimer.ScanResult.BAD_READ:
                        _activity.RunOnUiThread(() =>
                        {
                            _input.Text = string.Empty;
                        });
                        return;
                }
            }

            void PopupEditText_BlueToothScan_Complete(object sender, BluetoothScanDialog.BlueToothScanEventArgs e)
            {
                Dismiss();
            }
        }

        /// <summary>
        /// Countdown that groups keystrokes from a Bluetooth reader into one chip ID. The first
        /// character starts the countdown, and clearing the field cancels it. Enter cancels the
        /// countdown and judges the text at once; otherwise OnFinish judges it when the countdown
        /// ends.
        /// </summary>
        public class BluetoothTimer : CountDownTimer
        {
            public event BlueToothFeedback OnFeedbackProvided = delegate (object a, BlueToothFeedbackEventArgs b) { };
            public delegate void BlueToothFeedback(object sender, BlueToothFeedbackEventArgs e);
            public class BlueToothFeedbackEventArgs : EventArgs
            {
                public string message;
            }

            public event BlueToothScanEvent BlueToothScanComplete = delegate (object a, BlueToothScanEventArgs b) { };
            public delegate void BlueToothScanEvent(object sender, BlueToothScanEventArgs e);
            public class BlueToothScanEventArgs : EventArgs
            {
                public ScanResult Result;
                public string EPC;
            }

            public enum ScanResult
            {
                BAD_READ = 0,
                SCANNER_NOT_RESET = 1,
                SUCCESSFUL_READ = 2
            }

            private TextView _inputfield;

            private List<string> _bluetoothScans;
            /// <summary>
            /// Sorts the stored scans by length and returns the last one, so the longest wins.
            /// Because OrderBy is stable, the most recently added string wins among ties:
            /// ["AB","ABCD","WXYZ"] gives "WXYZ". Returns null when the list is null or empty.
            /// </summary>
            private string _bluetoothReturnEPC
            {
                get
                {
                    if ((_bluetoothScans != null) && (_bluetoothScans.Count > 0))
                    {
                        _bluetoothScans = _bluetoothScans.OrderBy(o => o.Length).ToList();
                        return _bluetoothScans.LastOrDefault();
                    }
                    return null;
                }
            }

            public override void OnTick(long millisUntilFinished)
            {
            }

            /// <summary>
            /// Decides what an invalid read does: with the keyboard allowed, the text is left for
            /// editing and no event is raised.
            /// </summary>
            private bool _keyboardAllowed = true;

            public enum FieldTypeFlag
            {
                DISALLOW_KEYBOARD = 0,
                NONE = 1
            }

            /// <summary>
            /// A countdown of 3000 ms with 100 ms ticks. OnTick does nothing, so only the end of
            /// the countdown matters.
            /// </summary>
            public BluetoothTimer(TextView inputfield, FieldTypeFlag flag) : base(3000, 100)
            {
                _inputfield = inputfield;

                _inputfield.TextChanged += _inputfield_TextChanged;
                _inputfield.KeyPress += _inputfield_KeyPress;

                if (flag == FieldTypeFlag.DISALLOW_KEYBOARD)
                {
                    _keyboardAllowed = false;
                    _inputfield.LongClick += _inputfield_LongClick;
                    _inputfield.InputType = Android.Text.InputTypes.Null;
                }
            }

            public override void OnFinish()
            {
                // Text that is empty or only whitespace raises no event at all.
                if (!string.IsNullOrEmpty(_inputfield.Text.Trim()))
                {
                    string err = string.Empty;
                    string scannedText = _inputfield.Text.Trim();
                    // Only trimmed lengths of 16, 24 or 32 are passed to ChipIsValid. A valid
                    // 24-character ID raises SUCCESSFUL_READ; a 20-character string goes straight
                    // to the bad-read branch.
                    if ((scannedText.Length == 16) || (scannedText.Length == 24) || (scannedText.Length == 32))
                    {
                        if (IC_SharedFunctions.ChipIsValid(scannedText, ref err))
                        {
                            BlueToothScanEventArgs args = new BlueToothScanEventArgs();
                            args.EPC = scannedText;
                            args.Result = ScanResult.SUCCESSFUL_READ;
                            BlueToothScanComplete(this, args);
                            return;
                        }
                    }

                    if (!_keyboardAllowed)
                    {
                        // Clearing the text fires TextChanged with length 0, which cancels the
                        // countdown before BAD_READ is raised.
                        _inputfield.Text = string.Empty;
                        BlueToothScanComplete(this, new BlueToothScanEventArgs { Result = ScanResult.BAD_READ, EPC = string.Empty });
                    }
                }
            }

            private void _inputfield_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
            {
                // Length 1 marks the first character of a new scan, so the countdown and the scan
                // list start fresh. Later characters do not restart the countdown.
                if (_inputfield.Text.Length == 1)
                {
                    Start();
                    _bluetoothScans = new List<string>();
                }
                else if (_inputfield.Text.Trim().Length == 0)
                {
                    Cancel();
                }
            }

            private void _inputfield_KeyPress(object sender, View.KeyEventArgs e)
            {
                // Enter and ShiftLeft are marked handled so they do not reach the text. Enter ends
                // the scan at once by cancelling the countdown and calling OnFinish directly.
                if ((e.KeyCode == Keycode.Enter) || (e.KeyCode == Keycode.ShiftLeft))
                {
                    e.Handled = true;
                    if (e.KeyCode == Keycode.Enter)
                    {
                        Cancel();
                        OnFinish();
                    }
                    return;
                }
                else
                {
                    e.Handled = false;
                }
            }

            private void _inputfield_LongClick(object sender, View.LongClickEventArgs e)
            {
            }
        }
        #endregion
    }
}
