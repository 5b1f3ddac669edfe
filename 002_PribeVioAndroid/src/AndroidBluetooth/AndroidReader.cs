/*
 * Wraps an RFID reader that talks to Android over Bluetooth. A subclass supplies the service UUID,
 * parses each incoming text line and builds outgoing commands. This base class turns parsed
 * results into events, serializes UTF-8 writes through the shared service and plays feedback
 * sounds. Incoming data passes through readIncomingMessage, which calls the subclass parser and
 * raises OnTagRead for any EPC. State changes reach OnStateChange, which starts a 60-second
 * battery poll on Connected and disposes it on None; every tag read pushes the next poll back.
 * mService is never assigned here, so subclasses must set it before connect, writes, pause or
 * resume are used.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

using Android.App;
using Android.Media;
using Android.Bluetooth;
using Android.Graphics;
using IC_Bluetooth;
using System.Timers;
using Resource = PribeVio.Resource;
using Log = PribeVio.AL.Log;

namespace AndroidBluetooth
{
    public abstract class AndroidReader: IReader
    {
        #region Basic Declarations
        private const string TAG = "AndroidReader";
        private const int SOUNDPOOL_MAX_STREAMS = 1;

        /// <summary>
        /// Sound IDs returned by SoundPool.Load in the constructor; callers pass them to playSound.
        /// </summary>
        public int SOUNDS_TAG_UNASSIGNED{ get; private set; }
        public int SOUNDS_TAG_ASSIGNED{ get; private set; }

        public const int BATTERY_LOW = 20;
        public const int BATTERY_WARNING = 30;
        /// <summary>
        /// Battery poll period in milliseconds (60 seconds), used by setNewBatteryTimer.
        /// </summary>
        public const double UPDATE_BATTERY_INTERVAL = 60000;
        /// <summary>
        /// Last battery percentage parsed by a subclass; copied into each battery event.
        /// </summary>
        protected int mBatteryPercentage;
        #endregion
        #region Bluetooth Declarations
        private BluetoothSocket mSocket;
        protected BluetoothAdapter mAdapter;
        protected BluetoothDevice mDevice;
        protected IC_BluetoothService mService;
        #endregion
        #region Sounds
        public const int ENABLE_LISTENING_DELAY = 1000;
        private SoundPool mSoundPool;
        private Thread mSoundThread;
        private int mSoundResource;
        private float mSoundVolume;
        private int mSoundPriority;
        #endregion
        #region IO Declarations
        private Encoding mEncoding;
        /// <summary>
        /// Guards writeOutgoingMessage so that messages from concurrent callers never interleave
        /// their bytes on the service.
        /// </summary>
        private object mLocker;
        /// <summary>
        /// When false, readIncomingMessage skips parsing and raises no tag events; starts true.
        /// </summary>
        private bool mListening = true;
        #endregion
        #region Events
        /// <summary>
        /// Each event starts with an empty handler, so raising it never needs a null check even
        /// with no subscribers.
        /// </summary>
        public event TagRead OnTagRead = delegate { };
        public delegate void TagRead(object sender, TagDataEventArgs e);
        public class TagDataEventArgs : EventArgs
        {
            public string EPC;
        }
        public event BatteryStatusChanged OnBatteryStatusChanged = delegate { };
        public delegate void BatteryStatusChanged(object sender, BatteryStatusChangedEventArgs e);
        public enum ChargingState {CHARGING, NOT_CHARGING}
        public class BatteryStatusChangedEventArgs : EventArgs
        {
            public ChargingState ChargingState;
            public int BatteryPercent;
            public bool SendLowLevelWarning;
        }
        public event ReaderError OnReaderError = delegate { };
        public delegate void ReaderError(object sender, ReaderErrorEventArgs e);
        public class ReaderErrorEventArgs : EventArgs
        {
            public string Message;
        }
        public event StateChanged OnStateChanged = delegate {};
        public delegate void StateChanged(object sender, IC_BluetoothService.StateChangedEventArgs e);
        #endregion
        /// <summary>
        /// Charging state updated by subclass parsers and reported with every battery event.
        /// </summary>
        protected ChargingState mChargingState = ChargingState.NOT_CHARGING;

        /// <summary>
        /// When false, the next battery timer tick stops the timer instead of polling.
        /// </summary>
        public bool BatteryStatusEnabled;
        public System.Timers.Timer mBatteryTimer;

        protected abstract string getOutgoingPowerMsg(int percent);
        private int powerLevel = 50;

        /// <summary>
        /// Setting the level stores it and at once sends the subclass's power command. The initial
        /// 50 is not sent to the device until the property is set.
        /// </summary>
        public int PowerLevel
        {
            get
            {
                return this.powerLevel;
            }
            set
            {
                this.powerLevel = value;
                this.setOutputPower(value);
            }
        }

        protected abstract string ReaderUuid { get; }

        #region AndroidReader()
        /// <summary>
        /// Not meant to be used generally.
        /// </summary>
        public AndroidReader()
        {

        }
        #endregion
        #region AndroidReader(activity, adapter, device)
        public AndroidReader(Activity activity, BluetoothAdapter adapter, BluetoothDevice device)
        {
            mAdapter = adapter;
            mDevice = device;

            // Allows one simultaneous stream on the notification audio stream. The two clip IDs
            // loaded here are what callers pass to playSound.
            mSoundPool = new SoundPool(SOUNDPOOL_MAX_STREAMS, Android.Media.Stream.Notification, 0);
            SOUNDS_TAG_UNASSIGNED = mSoundPool.Load (activity, Resource.Raw.error, 1);
            SOUNDS_TAG_ASSIGNED = mSoundPool.Load (activity, Resource.Raw.done, 1);

            // All outgoing messages are encoded as UTF-8 by writeOutgoingMessage.
            mEncoding = Encoding.GetEncoding("utf-8");
            mLocker = new object();

            BatteryStatusEnabled = true;
        }
        #endregion

        /// <summary>
        /// Opens the connection through mService, so a subclass must assign mService before calling
        /// this.
        /// </summary>
        protected void initService()
        {
            mService.connect();
        }
        
        #region playSound(resId)
        private void playSound()
        {
            mSoundPool.Play(mSoundResource, mSoundVolume, mSoundVolume, mSoundPriority, 0, 1f);
        }
        /// <summary>
        /// Stores the clip, volume and priority in fields under the lock, then starts a new thread
        /// that reads them through the parameterless overload. The clip plays once (loop 0) at
        /// normal rate. Failures to start are logged, not thrown.
        /// </summary>
        public void playSound(int soundResource, float vol=1.0f, int priority=0)
        {
            try
            {
                lock (this)
                {
                    mSoundThread = new Thread(() => { playSound(); });
                    mSoundResource = soundResource;
                    mSoundVolume = vol;
                    mSoundPriority = priority;
                    mSoundThread.Start();
                }
            }
            catch (System.Exception e)
            {
                Log.e(TAG, string.Format("playSound({0})", soundResource.ToString()), e);
            }
        }
        #endregion
        #region OnStateChange(sender, e)
        #region StateMessages
        private struct StateMessages
        {
            public const string CONNECTING      = "Connecting...";
            public const string CONNECTED       = "Reader Connected";
            public const string DISCONNECTED    = "Reader Disconnected";
            public const string NONE            = "";
        }
        #endregion
        /// <summary>
        /// Forwards every state change to OnStateChanged subscribers first, then manages the
        /// battery timer. Connected creates a fresh timer and polls at once, and None disposes any
        /// existing timer. Other states leave the timer as it is.
        /// </summary>
        public void OnStateChange(object sender, IC_BluetoothService.StateChangedEventArgs e)
        {
            OnStateChanged(sender, e);
            //if connected
            if (e.State == IC_BluetoothService.ConnectionState.Connected)
            {
                setNewBatteryTimer();
            }
            else if (e.State == IC_BluetoothService.ConnectionState.None && mBatteryTimer != null) {
                mBatteryTimer.Dispose();
            }
        }

        /// <summary>
        /// Each call creates a new timer with a 60,000 ms interval and starts it. It also requests
        /// a battery reading immediately rather than waiting for the first tick.
        /// </summary>
        public void setNewBatteryTimer() {
            mBatteryTimer = new System.Timers.Timer(UPDATE_BATTERY_INTERVAL);
            mBatteryTimer.Elapsed += new System.Timers.ElapsedEventHandler(mBatteryTimer_Elapsed);
            mBatteryTimer.Start();
            requestBatteryDataUpdate();
        }

        /// <summary>
        /// Runs on a timer thread. If battery status has been turned off, it stops the timer so
        /// that it does not tick again until it is restarted.
        /// </summary>
        private void mBatteryTimer_Elapsed (object sender, ElapsedEventArgs e) {
            Log.d(TAG, "requesting battery update");
            if (BatteryStatusEnabled) {
                requestBatteryDataUpdate();
            } else {
                mBatteryTimer.Stop ();
            }
        }

        #endregion
        #region getPribeVioRecognizedDevice(name)
        public enum PribeVioRecognizedDevice {UNRECOGNIZED, TSL1128, EASYREADER}
        /// <summary>
        /// Matches the device name case-sensitively: "RFID1128" gives TSL1128, exactly "PRIBEVIO"
        /// gives EASYREADER, and anything else gives UNRECOGNIZED. A null name throws.
        /// </summary>
        public static PribeVioRecognizedDevice getPribeVioRecognizedDevice(string name)
        {
            if (name.EndsWith("1128"))
                return PribeVioRecognizedDevice.TSL1128;
            else if (name == "PRIBEVIO")
                return PribeVioRecognizedDevice.EASYREADER;
            return PribeVioRecognizedDevice.UNRECOGNIZED;
        }
        #endregion
        #region getSecureUuid()
        /// <summary>
        /// Both UUID getters return the same subclass-supplied ReaderUuid.
        /// </summary>
        public string getSecureUuid()
        {
            return ReaderUuid;
        }
        #endregion
        #region getInsecureUuid()
        public string getInsecureUuid()
        {
            return ReaderUuid;
        }
        #endregion

        protected abstract string parseEpcFromMessage (string msgIn);

        #region readIncomingMessage()
        /// <summary>
        /// Returns the subclass parser's result, which is null or empty for non-tag lines, or empty
        /// when listening is off. A non-empty EPC restarts a running battery timer, so a tag read
        /// 50 s into the period moves the next poll to 60 s after the read. OnTagRead is then
        /// raised synchronously on the caller's thread.
        /// </summary>
        public string readIncomingMessage(string message)
        {
            string result = string.Empty;
            if (mListening)
            {
                result = parseEpcFromMessage(message);
                if (!string.IsNullOrEmpty(result))
                {
                    if (BatteryStatusEnabled && mBatteryTimer != null && mBatteryTimer.Enabled) {
                        mBatteryTimer.Stop ();
                        mBatteryTimer.Start ();
                    }
                    TagDataEventArgs e = new TagDataEventArgs() { EPC = result };
                    OnTagRead(this, e);
                }
            }
            return result;
        }
        #endregion

        #region Enable/Disable Listening
        public void enableListening()
        {
            mListening = true;
        }

        public void disableListening()
        {
            mListening = false;
        }
        #endregion
        #region cancelDiscovery()
        public void cancelDiscovery()
        {
            mAdapter.CancelDiscovery();
        }
        #endregion
        #region getName()
        public string getName()
        {
            return mDevice.Name;
        }
        #endregion
        #region Required IReader implementations
        #region disconnect()
        /// <summary>
        /// Stops the service. Any exception, including one from an unset service, is swallowed;
        /// connect below does the same.
        /// </summary>
        public void disconnect()
        {
            try
            {
                mService.stop();
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
        #region connect()
        public void connect()
        {
            try
            {
                mService.connect();
            }
            catch (System.Exception)
            {
            }
        }
        #endregion
        #region getSocketInsecure
        /// <summary>
        /// Builds a new socket for mDevice using this reader's UUID; the reader argument is not
        /// used.
        /// </summary>
        public ISocket getNewInsecureSocket(IReader reader)
        {
            AndroidSocket androidSocket = new AndroidSocket(mDevice);
            return androidSocket.getInsecureSocketConnection(this);
        }
        #endregion
        #region getSocketSecure
        /// <summary>
        /// This class does not provide secure sockets; callers must use getNewInsecureSocket.
        /// </summary>
        public ISocket getNewSecureSocket(IReader reader)
        {
            throw new NotSupportedException();
        }
        #endregion
        #region writeOutgoingMessage()
        /// <summary>
        /// Writes a message over the stream to device. Catches-and-retries on exceptions
        /// </summary>
        /// <param name="message"></param>
        public void writeOutgoingMessage(string message)
        {
            // The loop runs at most twice: a first exception sets retryOnException, and a second
            // one leaves it false. When the reader is not connected, or the message is null or
            // empty, nothing is written and no error is raised.
            bool retryOnException;
            bool retried = false;
            do
            {
                retryOnException = false;
                try
                {
                    if (IsConnected && !string.IsNullOrEmpty(message))
                    {
                        lock (mLocker)
                        {
                            Log.d(TAG, message);
                            // Encoding and writing happen inside mLocker, so each thread's message
                            // reaches the service whole and in lock order.
                            byte[] msgByteArray = mEncoding.GetBytes(message);
                            mService.write(msgByteArray);
                        }
                    }
                }
                catch (System.Exception e)
                {
                    retryOnException = !retried; //Attempt to write again once
                    retried = true;
                    Log.e(TAG, string.Format("writeOutgoingMessage({0})", message), e);
                }
            } while (retryOnException);
        }
        #endregion
        #region IsConnected property
        /// <summary>
        /// Any exception from the service, such as when it was never set, reads as not connected.
        /// </summary>
        public bool IsConnected
        {
            get
            {
                try
                {
                    return mService.getState() == IC_BluetoothService.ConnectionState.Connected;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
        }
        #endregion

        /// <summary>
        /// Copies the percentage and charging state into the event args before starting a new
        /// thread. Handlers therefore run off the calling thread and must marshal to the UI
        /// themselves.
        /// </summary>
        protected void sendBatteryDataUpdate (bool lowBatteryWarning) {
            BatteryStatusChangedEventArgs e = new BatteryStatusChangedEventArgs() { BatteryPercent = mBatteryPercentage, ChargingState = mChargingState, SendLowLevelWarning = lowBatteryWarning};
            Thread thread = new Thread(() => {OnBatteryStatusChanged(this, e);});
            try
            {
                thread.Start ();
            }
            catch (System.Exception exc)
            {
                Log.e(TAG, "sendBatteryDataUpdate()", exc);
            }
        }

        /// <summary>
        /// Raises OnReaderError on a new thread, like battery updates do, but does not catch
        /// failures to start the thread.
        /// </summary>
        public void notifyUserOfError (string errorMsg) {
            ReaderErrorEventArgs e = new ReaderErrorEventArgs() { Message = errorMsg};
            Thread thread = new Thread(() => {OnReaderError(this, e);});
            thread.Start ();
        }

        public bool IsConnecting {
            get {
                try
                {
                    return mService.getState() == IC_BluetoothService.ConnectionState.Connecting;
                }
                catch (System.Exception)
                {
                    return false;
                }
            }
        }

        public abstract void requestBatteryDataUpdate();
        public abstract void setDefaultOutputPowerLv();
        public abstract int MaxPowerOutput { get; }
        public abstract int MinPowerOutput { get; }
        public abstract int DefaultPowerPercent { get; }
        /// <summary>
        /// Sends the power command that the subclass builds from the percentage, through the normal
        /// write path.
        /// </summary>
        public async void setOutputPower (int percent)
        {
            writeOutgoingMessage(getOutgoingPowerMsg(percent));
        }

        /// <summary>
        /// pause and resume pass straight through to the service.
        /// </summary>
        public void pause() {
            mService.pause();
        }

        public void resume() {
            mService.resume();
        }

        #endregion
    }
}
