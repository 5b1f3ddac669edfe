/*
 * Wraps an Alien handheld RFID reader opened through Com.Alien.Rfid.RFID.Open and reports tags
 * through events. A single read (startScan) raises OnChipScanned with the tag's EPC. An inventory
 * run (startBulkScan) sends each tag through a Java callback into OnTagRead. Both scans run on a
 * new worker thread that replaces _thread, so the events fire on that thread, and stopScan stops
 * the reader and that thread. The class also converts power between percent and reader levels
 * 1–30, and plays SoundPool sounds on short-lived threads.
 */
using System;
using System.Threading;
using Com.Alien.Rfid;

using Android.App;
using Android.Widget;
using Android.Content;
using Android.OS;
using Android.Media;
using Android.Graphics;
using AndroidBluetooth;

namespace PribeVio.AL
{
	public class AlienAHRReader
	{
		private Android.Media.MediaPlayer  _media;
		private const string TAG = "AlienAHRReader";

		private bool _isScanning;
		private Thread _thread;
		private Context _context;
		private Com.Alien.Rfid.RFIDReader reader;
		private SimpleAdapter taglistAdapter;
        public Activity _activity { get; set; }
		/// <summary>
		/// Events start with an empty delegate so they can be raised without a null check even when
		/// nobody subscribed.
		/// </summary>
		public event EventHandler chipRead = delegate {};
		public event EventHandler OnStartScanEvent = delegate { };
		public event EventHandler<String> OnChipScanned = delegate  { };
		public event Action<object, AndroidBluetooth.AndroidReader.TagDataEventArgs> OnTagRead = delegate { };
		private AndroidReader _mreader;

		public AlienAHRReader( Context context)
		{
			_context = context;
			// The SoundPool is created before the try block, so sounds can still play when opening
			// the reader fails.
			mSoundPool = new SoundPool(SOUNDPOOL_MAX_STREAMS, Android.Media.Stream.Music, 0);
			try {
				reader = (Com.Alien.Rfid.RFIDReader)Com.Alien.Rfid.RFID.Open();

				_media = MediaPlayer.Create(_context, Resource.Raw.scan_ok_sound);
				// The AndroidReader wrapper is only created when Open returned a reader; any
				// reader exception is shown as a long toast instead of being thrown.
				if ( null != reader ) {
					_mreader = new BulkAlienReader() as AndroidReader;
				}
			} catch ( Com.Alien.Rfid.ReaderException e) {
				Toast.MakeText(  _context, "RFID Init Failed: " + e, ToastLength.Long ).Show();
			} catch( Exception e ) {
				Toast.MakeText(  _context, "Problem Bigger Than Ourselves: " + e, ToastLength.Long ).Show();
			}
		}

		private void AlienAHRReader_OnStartScanEvent (object sender, System.EventArgs e)
		{
			startScan();
		}

		public void startScan()
		{
			_thread = new Thread(new ThreadStart(() =>{
				// The single read is skipped when no reader exists or an inventory is already
				// running.
				if ( null != reader && !reader.IsRunning ) {
					string tagId = String.Empty;
					try {
						RFIDResult result = reader.Read();
						if ( result.IsSuccess ) {
							tagId = ((Tag)result.Data).EPC;
						}
					} catch (Com.Alien.Rfid.ReaderException) {
						// Nothing read ... try again
					}	
					//Read the Tag
					if ( !string.IsNullOrEmpty(tagId) ) {
						OnChipScanned( this, tagId );
					}
				}
			}));
			_thread.Start();
		}
		
		public void stopScan()
		{
			// The scan is stopped if a worker thread was ever started or the reader reports it is
			// running, and failures while stopping are swallowed.
			if ( (null != _thread) || (null != reader && reader.IsRunning) ) {
				try {
					reader.Stop();
					_thread.Abort();
				} catch( ReaderException ) {
					
				} catch ( Exception  ) {
					//OK, thread probably was a null/IsAlive - nothing to worry about
				}
			}
		}

		public void startBulkScan()
		{
			_thread = new Thread(new ThreadStart(() =>{
				if ( null != reader && !reader.IsRunning ) {
					try {
						// The callback object receives tags from the Java side; its TagRead is
						// forwarded to OnTagRead through RfCallBack_TagRead.
						RFIDCallback rfcb = new RFIDCallback ();
						rfcb.TagRead += RfCallBack_TagRead;
						reader.Inventory (rfcb);
					} catch (ReaderException) {
						// Nothing read ... try again
					} catch ( Exception ) {
						//could be passed a null pointer
					}
				}
			}));
			_thread.Start();
		}

		public void RfCallBack_TagRead( AndroidBluetooth.AndroidReader.TagDataEventArgs p0 )
		{
			OnTagRead( this, p0 );

		}
		public bool isActive()
		{
			// True whenever RFID.Open returned a reader in the constructor.
			if (this.reader == null) {
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// Checks if the Function Trigger was pressed
		/// </summary>
		public bool ScanButtonPressed(int e)
		{
			if (e == 139 || e == 137 || e == 136) {
				// Numbers correspond to Scan Button.
				return true;
			} else {
				return false;
			}
		}


		public void SetReaderPower ( int percent )
		{
			if ( null != reader ) {
				// For example, 50 percent becomes level 15, and the reader's Power is set to that
				// level.
				int level = this.PercentToLevel (percent);
				this.reader.Power = level;
			}
		}

		public int GetReaderPower ( int level )
		{
			if ( null != reader ) {
				// The stored reader level is converted back, so level 15 reads as 50 percent; -1
				// means there is no reader.
				int percent = (int)LevelToPercent(reader.Power);
				return percent;
			}
			return -1;
		}

		private int PercentToLevel (double percent)
		{
			int level = 0;
			// Values between 0 and 100 scale linearly and truncate, so 1 percent gives level 0,
			// 100 and above give level 30, and 0 or negative give level 1.
			if ( (percent > 0) && (percent < 100) ) {
				percent = (percent / 100);
				level = (int)(percent * 30);
			} else if ( percent >= 100 ) {
				level = 30;
			} 
			else {
				level = 1;
			}
			return level;
		}

		private double LevelToPercent (int level)
		{
			double percent = 0;
			// between 1 and 30 
			if ( (level > 1) && (level < 30) ) {
				percent = level / 30.0 * 100;
			} else if ( level >= 30 ) {
				percent = 100;
			}
			return percent;
		}
		// Sounds
		private SoundPool mSoundPool;
		private const int SOUNDPOOL_MAX_STREAMS = 1;
		private Thread mSoundThread;
		private int mSoundResource;
		private float mSoundVolume;
		private int mSoundPriority;
		
		/**
		 * @param soundResource
		 * @param vol
		 * @param priority
		 */
		public void playSound(int soundResource, float vol = 1.0f, int priority = 0){
			try{
				// The arguments are stored in fields that the new thread reads when it runs, and
				// the lock keeps each call's writes together.
				lock (this) {
					mSoundThread = new Thread(() => playSound());
					mSoundResource = soundResource;
					mSoundVolume = vol;
					mSoundPriority = priority;
					mSoundThread.Start();
				}				
			}catch(Exception e){
				Log.e(TAG, string.Format("playSound({0})",soundResource.ToString()), e);
			}
		}

		/**
		 * Play pre-added sound
		 * SOUNDS_TAG_UNASSIGNED, SOUNDS_TAG_ASSIGNED
		 *
		 */
		private void playSound(){
			// Left and right volume are both the single vol value, with no looping (0) and normal
			// playback rate (1.0); the resource value is passed to SoundPool.Play as its sound ID.
			this.mSoundPool.Play( 
				this.mSoundResource, 
				this.mSoundVolume, 
				this.mSoundVolume, 
				this.mSoundPriority, 
				0, 
				1.0f
			);
		}

		public int SOUNDS_TAG_UNASSIGNED
		{
			get;
			private set;
		}
		public int SOUNDS_TAG_ASSIGNED
		{
			get;
			private set;
		}

		/// <summary>
		/// It derives from Java.Lang.Object so the reader can call it through IRFIDCallback; each
		/// Tag is turned into TagDataEventArgs carrying only its EPC.
		/// </summary>
		private class RFIDCallback : Java.Lang.Object, IRFIDCallback
		{
			public event Action<AndroidBluetooth.AndroidReader.TagDataEventArgs> TagRead = delegate { };

			public void OnTagRead (Com.Alien.Rfid.Tag p0)
			{
				string tagid = p0.EPC;
				if ( null != TagRead )
					TagRead( new AndroidBluetooth.AndroidReader.TagDataEventArgs(){ EPC = tagid } );
			}
		}

		/// <summary>
		/// An AndroidReader with fixed power limits of 10–30 and a default of 75 percent, an empty
		/// UUID, no battery update and no outgoing power message; incoming messages are taken as
		/// the EPC unchanged.
		/// </summary>
		public class BulkAlienReader : AndroidBluetooth.AndroidReader
		{
			public override int DefaultPowerPercent {
				get { return 75; }
			}
			
			public override int MaxPowerOutput {
				get { return 30; }
			}
			
			public override int MinPowerOutput {
				get { return 10; }
			}
			
			protected override string ReaderUuid {
				get { return string.Empty; }
			}
			
			public override void requestBatteryDataUpdate ()
			{
			}
			
			public override void setDefaultOutputPowerLv ()
			{
				setOutputPower (DefaultPowerPercent);
			}
			
			protected override string getOutgoingPowerMsg (int percent)
			{
				return "";
			}
			
			protected override string parseEpcFromMessage (string msgIn)
			{
				return msgIn;
			}
		}

	}//ends class
}
