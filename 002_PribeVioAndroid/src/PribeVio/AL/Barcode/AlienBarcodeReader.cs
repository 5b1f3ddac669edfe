/*
 * Wraps the Alien hardware BarcodeReader behind IBarcodeScanner. BeginScan starts the reader on a
 * new thread and hands it a BarcodeScan callback object. That object forwards each read to
 * BarScan_BarcodeRead, which strips characters outside printable ASCII, stores the result in
 * trimmed and raises OnScanComplete with a ScanCompleteEventArgs. StopScan aborts the scan thread
 * and stops the reader.
 */
using System;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Com.Alien.Barcode;
using Java.Lang;
using Android.Media;

namespace PribeVio.AL.Barcode
{
    public class AlienBarcodeReader : IBarcodeScanner
    {
        private MediaPlayer _player;
        /// <summary>
        /// Starts with an empty delegate, so raising the event needs no null check even when nobody
        /// has subscribed.
        /// </summary>
        public event EventHandler<ScanCompleteEventArgs> OnScanComplete = delegate { };

        #region Logcat TAG

        const string TAG = "AlienBarcodeReader";
        #endregion Logcat TAG

        /// <summary>
        /// Holds the filtered text of the latest non-empty read and is overwritten on each one.
        /// </summary>
        public string trimmed { get; set; }
        Context _context;
        System.Threading.Thread _thread;
        BarcodeReader barReader;
        ScanCompleteEventArgs _eventArgs;

        public AlienBarcodeReader(Context context)
        {
            _player = MediaPlayer.Create(context, PribeVio.Resource.Raw.beep);
            _context = context;
            barReader = new BarcodeReader(_context);
        }
        
        #region IBarcodeScanner Members

        

        /// <summary>
        /// A reader that is already running is stopped first, so Start is never called on a live
        /// reader. Each call creates a new thread and a new listener.
        /// </summary>
        public void BeginScan()
        {
            if (barReader != null)
            {
                if (barReader.IsRunning)
                {
                    barReader.Stop();
                }
                _thread = new System.Threading.Thread(
                    new System.Threading.ThreadStart(() => 
                        { 
                            BarcodeScan barListener = new BarcodeScan(); 
                            barListener.BarcodeRead += BarScan_BarcodeRead; 
                            barReader.Start(barListener); 
                        }));
                _thread.Start();
            }
        }

        #endregion IBarcodeScanner Members


        /// <summary>
        /// Null or empty reads are ignored and raise no event. For example, "AB" followed by a
        /// control character and then "C" is reported as "ABC" with Trimmed true.
        /// </summary>
        void BarScan_BarcodeRead(string barcode)
        {
            if (!string.IsNullOrEmpty(barcode))
            {
                string trimmed = applyRegex(barcode);
                this.trimmed = trimmed;

                _eventArgs = new ScanCompleteEventArgs();
                _eventArgs.BarcodeFound = false;
                _eventArgs.Result = string.Empty;

                _eventArgs.BarcodeFound = true;
                // True only when filtering removed at least one character from the raw read.
                _eventArgs.Trimmed = this.trimmed != barcode;
                _eventArgs.Result = this.trimmed;

                Log.d(TAG, "invoking OnScanComplete");
                OnScanComplete(this, _eventArgs);
            }
        }

        public void StopScan()
        {
            if ((barReader != null && barReader.IsRunning) || _thread != null)
            {
                _thread.Abort();
                barReader.Stop();
            }
        }

        /// <summary>
        /// Removes every character outside U+0020 to U+007E (space through tilde), which drops
        /// control characters and all non-ASCII text.
        /// </summary>
        private string applyRegex(string s)
        {
            Log.d(TAG, "applying regex");
            return Regex.Replace(s, @"[^\u0020-\u007E]", string.Empty);
        }
    }
    
    /// <summary>
    /// Derives from Java.Lang.Object so it can be passed to the Java-bound reader as its
    /// IBarcodeCallback. It stores the last code and re-raises it as a managed event.
    /// </summary>
    class BarcodeScan : Java.Lang.Object, IBarcodeCallback
    {
        #region Logcat TAG
        const string TAG = "BarcodeScan";
        #endregion Logcat TAG

        public event Action<string> BarcodeRead;

        public string barcode { get; set; }

        

        #region IBarcodeCallback Members

        public void OnBarcodeRead(string p0)
        {
            barcode = p0;
            // Has no default handler, so it relies on BeginScan subscribing before the listener is
            // passed to Start.
            BarcodeRead(barcode);
        }

        #endregion IBarcodeCallback Members
    }

    /// <summary>
    /// Plain result carrier that both scanners fill in. Result holds the filtered text, and Trimmed
    /// tells whether filtering changed it.
    /// </summary>
    public sealed class ScanCompleteEventArgs
    {
        public string Result;
        public bool BarcodeFound;
        public bool Trimmed;
    }
}
