using System;

using Android.App;
using Android.Content;
using Com.Cysalia;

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
		private IvrJackService _service;

		public Activity CurrentActivity { get; set; }
		public event EventHandler<String> OnChipScanned = delegate { };
		public event EventHandler OnConnected = delegate { };

		public JackReader( Context context )
		{
			_context = context;
			_service = new IvrJackService();
			// The adapter keeps this reader. Each callback reads CurrentActivity and the events at
			// the moment it arrives, so a screen set later still gets the reports.
			_service.Open(_context, new JackAdapter(this));
		}

		public void BeginScanner()
		{
			// The flag is set before ReadEPC so that reports arriving straight away are not
			// dropped by OnInventory.
			_isScanning = true;
			_service.ReadEPC(true);
		}

		public void StopScanner()
		{
			_isScanning = false;
			_service.ReadEPC(false);
		}

		public void Close()
		{
			// Reads are stopped before the screen is cleared, and the screen is cleared before the
			// service closes. Callbacks during the close then find no screen.
			StopScanner();
			CurrentActivity = null;
			_service.Close();
		}

		/// <summary>
		/// What the reader reports: its connection to the screen in front and to OnConnected, its chips to OnChipScanned
		/// </summary>
		private class JackAdapter : Java.Lang.Object, IIvrJackAdapter
		{
			private JackReader _reader;

			public JackAdapter( JackReader reader )
			{
				_reader = reader;
			}

			private IIvrJackAdapter Screen
			{
				// Null when the screen in front does not implement IIvrJackAdapter; the callbacks
				// then skip it.
				get { return _reader.CurrentActivity as IIvrJackAdapter; }
			}

			public void OnConnect( string p0 )
			{
				if (Screen != null)
					Screen.OnConnect(p0);
				_reader.OnConnected(_reader, EventArgs.Empty);
			}

			public void OnDisconnect()
			{
				if (Screen != null)
					Screen.OnDisconnect();
			}

			// the screen takes the chips through OnChipScanned (ScannerActivity joins it to the same
			// OnEpcDataReceived as its own OnInventory), so each chip reaches it once
			public void OnInventory( string p0 )
			{
				// Reports that arrive while the scanner is off are dropped.
				if (!_reader._isScanning)
					return;
				// One report can hold several EPCs separated by ';'. For example, "A;B" raises
				// OnChipScanned twice, and a trailing ';' also raises an empty string.
				foreach (string epc in p0.Split(';'))
					_reader.OnChipScanned(_reader, epc);
			}

			public void OnStatusChange( IvrJackStatus p0 )
			{
				if (Screen != null)
					Screen.OnStatusChange(p0);
			}
		}
	}
}
