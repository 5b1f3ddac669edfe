using System;

using Android.App;
using Android.Content;

namespace PribeVio.AL
{
	/// <summary>
	/// The IvrJack headphone-jack reader, kept by the application while enabled in the settings. The reader reports
	/// its reads to the screen in front (CurrentActivity, an IvrJackAdapter) while the scanner is on.
	/// </summary>
	public class JackReader
	{
		private const string TAG = "JackReader";

		private Context _context;
		private bool _isScanning;

		public Activity CurrentActivity { get; set; }
		public event EventHandler<String> OnChipScanned = delegate { };
		public event EventHandler OnConnected = delegate { };

		public JackReader( Context context )
		{
			_context = context;
		}

		public void BeginScanner()
		{
			_isScanning = true;
		}

		public void StopScanner()
		{
			_isScanning = false;
		}

		public void Close()
		{
			StopScanner();
			CurrentActivity = null;
		}
	}
}
