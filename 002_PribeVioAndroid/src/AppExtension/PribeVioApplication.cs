/*
 * Holds state shared by every screen for the life of the process: the authenticator, the reader
 * objects, the display orientation flag and a default client id for asset creation. Android
 * creates it before any activity, and OnCreate sets the orientation flag and builds the readers.
 */
using System;

using Android.App;
using Android.Runtime;

using AndroidBluetooth;
using PribeVio.AL;

namespace AppExtension
{
    /// <summary>
    /// The app's process-wide state: the logged-in user's authenticator and the readers that outlive a screen
    /// </summary>
    [Application]
    public class PribeVioApplication : Application
    {
        public Core.BL.Authentication.Authenticator Authenticator { get; set; }

        public AlienAHRReader AlienReader { get; set; }

        public AndroidReader BluetoothReader { get; set; }

        public JackReader JackReader { get; set; }

        public bool IsUsingLandscapeMode { get; set; }

        public int DefaultClientUidForAssetCreate { get; set; }

        public PribeVioApplication(IntPtr handle, JniHandleOwnership transfer)
            : base(handle, transfer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();

            IsUsingLandscapeMode = IC_Settings.DisplayMode == DisplayMode.LANDSCAPE;

            if (IC_Settings.EnableJackReaders)
            {
                // If building the jack reader throws, the exception is dropped and JackReader
                // stays null, so code using it has to check for null.
                try { JackReader = new JackReader(this); }
                catch (Exception) { }
            }

            AlienReader = new AlienAHRReader(this);
        }
    }
}
