/*
 * Drives a camera scan with ZXing.Mobile using a custom overlay that has instruction text and an
 * optional torch button. The constructor initializes ZXing, creates the scanner and shows the
 * light button only if the device has a camera flash. BeginScan awaits one scan, filters the text
 * to printable ASCII, turns the torch off, releases the scanner and reports the outcome through
 * OnScanComplete. Because the scanner is set to null after a scan, each instance supports a single
 * scan.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using ZXing.Mobile;

namespace PribeVio.AL.Barcode
{
    public class ZXingBarcodeScanner : IBarcodeScanner
    {
        #region Scanner Activity Configuration
        private const string TOP_TEXT = "Place a barcode in the camera viewfinder to scan it.  Barcode will scan Automatically.";
        private const string BOTTOM_TEXT = "Try to avoid shadows and glare.  Hold the device back about 6 inches from the barcode. When scan is finished, the code will be written in the last Text field you had tapped in.";

        #endregion Scanner Activity Configuration

        #region Logcat TAG
        const string TAG = "ZXingBarcodeScanner";
        Activity _activity;
        #endregion Logcat TAG

        /// <summary>
        /// Starts with an empty delegate, so the event can be raised without subscribers.
        /// </summary>
        public event EventHandler<ScanCompleteEventArgs> OnScanComplete = delegate { };

        MobileBarcodeScanner _scanner;
        ScanCompleteEventArgs _eventArgs;

        Button btnLight;
        /// <summary>
        /// Set once in the constructor from the PackageManager flash feature. It gates every torch
        /// call and every change to the button label.
        /// </summary>
        bool _hasLight;

        private const string LIGHT_ON = "Light On";
        private const string LIGHT_OFF = "Light Off";

        public ZXingBarcodeScanner(Activity activity)
        {
            _activity = activity;

            // Must run before a MobileBarcodeScanner is constructed.
            MobileBarcodeScanner.Initialize(activity.Application);

            _scanner = new MobileBarcodeScanner();

            _scanner.UseCustomOverlay = true;

            _scanner.CustomOverlay = _activity.LayoutInflater.Inflate(Resource.Layout.ZXingBarcodeOverlay, null);
            btnLight = _scanner.CustomOverlay.FindViewById<Button>(Resource.Id.btnLight);
            _hasLight = _activity.PackageManager.HasSystemFeature(PackageManager.FeatureCameraFlash);
            // Without a flash, the button is made invisible and the click handler is never
            // attached, so the torch cannot be toggled.
            if (_hasLight)
            {
                btnLight.Click += btnLight_Click;
            }
            else
            {
                btnLight.Visibility = Android.Views.ViewStates.Invisible;
            }

            _scanner.CustomOverlay.FindViewById<TextView>(Resource.Id.txtHwTopOverlay).Text = TOP_TEXT;
            _scanner.CustomOverlay.FindViewById<TextView>(Resource.Id.bottomtext).Text = BOTTOM_TEXT;
        }

        /// <summary>
        /// The label names the action the next tap performs, so while the torch is on it reads
        /// "Light Off".
        /// </summary>
        void btnLight_Click(object sender, EventArgs e)
        {
            _scanner.ToggleTorch();
            btnLight.Text = (_scanner.IsTorchOn) ? LIGHT_OFF : LIGHT_ON;
        }

        /// <summary>
        /// An async void method gives the caller no Task to wait on. The outcome arrives only
        /// through OnScanComplete, and an exception thrown after the await cannot be caught by the
        /// caller.
        /// </summary>
        public async void BeginScan()
        {
            if (_scanner == null)
            {
                throw new NullReferenceException(
                        "ZXing.MobileBarcodeScanner was not created ");
            }

            if (_hasLight)
			{
                // Syncs the label with the current torch state before the overlay appears.
                btnLight.Text = (_scanner.IsTorchOn) ? LIGHT_OFF : LIGHT_ON;
			}

            var result = await _scanner.Scan();

            Log.d(TAG, "scanner has completed");


            // These defaults stand when the scan is cancelled or returns empty text: BarcodeFound
            // stays false and Result stays empty.
            _eventArgs = new ScanCompleteEventArgs();
            _eventArgs.BarcodeFound = false;
            _eventArgs.Result = string.Empty;

            if (result != null && !string.IsNullOrEmpty(result.Text)) //scan was successful
            {
               string trimmed = applyRegex(result.Text);

                _eventArgs.BarcodeFound = true;
                _eventArgs.Trimmed =  trimmed != result.Text;
                _eventArgs.Result = trimmed;              
            }

            Log.d(TAG, "toggling torch off");
            // The torch is switched off before the scanner reference is dropped, so the flash is
            // not left lit.
            if (_hasLight)
            {
                if (_scanner.IsTorchOn)
                    _scanner.ToggleTorch();
            }
            
            // After this line, another BeginScan on this instance reaches the null check and
            // throws, so a new ZXingBarcodeScanner is needed for each scan.
            _scanner = null;
            
            
            Log.d(TAG, "invoking OnScanComplete");
            OnScanComplete(this, _eventArgs);
        }

        /// <summary>
        /// Does nothing; a scan ends only when Scan completes inside BeginScan.
        /// </summary>
        public void StopScan()
        {
        }

        /// <summary>
        /// Applies the same printable-ASCII filter as the Alien reader, so both scanners report
        /// identical text for the same code.
        /// </summary>
        private string applyRegex(string s)
        {
            Log.d(TAG, "applying regex");

            return Regex.Replace(s, @"[^\u0020-\u007E]", string.Empty);
        }
    }
}
