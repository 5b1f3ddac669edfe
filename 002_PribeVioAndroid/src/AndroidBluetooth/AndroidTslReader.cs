/*
 * Specializes the Bluetooth reader for a device that speaks line-based text commands. The
 * constructor creates and connects the service, and a sleep-timer command is sent on every
 * Connected state. Incoming lines are decoded by their two-letter header. Battery and charging
 * lines update the shared battery fields and raise a battery event. Error lines map codes to an
 * error event, a low-battery warning or a disconnect. EP lines yield the EPC that the base class
 * turns into a tag event.
 */
using System;

using Android.Bluetooth;
using Android.App;

using IC_Bluetooth;
using Log = PribeVio.AL.Log;

using Java.Lang;

namespace AndroidBluetooth
{
    public class AndroidTslReader: AndroidReader
    {
		#region Basic Declarations
		private const string TAG = "AndroidTslReader";
		/// <summary>
		/// Returned as ReaderUuid and used to create both the secure and the insecure socket.
		/// </summary>
		private const string UUID = "00001101-0000-1000-8000-00805f9b34fb";
		/// <summary>
		/// Value sent with the .st command after each connection.
		/// </summary>
		private const int READER_SLEEP_TIMER = 300;

		#region tags from readers
		/// <summary>
		/// A header is the text before the first colon of an incoming line. It is matched exactly,
		/// so a leading space means no match.
		/// </summary>
		private struct ResponseFieldHeader
		{
			public const string TRANSPONDER_EPC_VALUE 	= "EP"; //DATA
			public const string BATTERY_PERCENTAGE_LEVEL= "BP"; //BATTERY
            public const string CHARGE_STATUS           = "CH"; //CHARGING
			public const string ERROR 					= "ER"; //error
			public const string MESSAGE 				= "ME"; //message
			public const string OK_RESPONSE				= "OK"; //confirmation
		}
        private struct TslChargeStatus {
            public const string OFF         = "Off";
            public const string CHARGING    = "Charging";
            public const string COMPLETE    = "Complete";
            public const string ERROR       = "Error";
        }
		/// <summary>
		/// Error codes are compared with the first space-separated token after the colon.
		/// </summary>
		private struct ErrorMessage
        {
            public const string ANTENNA         = "008";
            public const string BATTERY_TOO_LOW = "009";
            public const string BLUETOOTH_ERROR = "017";
            public const string SYSTEM_ERROR    = "255";
        }
        #endregion
        #endregion

        /// <summary>
        /// Max and min are the output values that a percentage is scaled between, so
        /// DefaultPowerPercent 100 maps to 29.
        /// </summary>
        public override int MaxPowerOutput
        {
            get { return 29; }
        }
        public override int MinPowerOutput 
        {
            get { return 10; }
        }
        public override int DefaultPowerPercent 
        {
            get { return 100; }
        }
        int mDb;

        #region AndroidTslReader()
        /// <summary>
        /// The base constructor sets up sounds and encoding. This one creates the service with
        /// OnStateChange as its state callback and connects at once. It then subscribes a handler
        /// that sends the sleep-timer command whenever Connected is reported.
        /// </summary>
        public AndroidTslReader(Activity activity, BluetoothAdapter adapter, BluetoothDevice device):
            base(activity, adapter, device)
        {
            Log.d(TAG, "Creating new TSL 1128");
            mAdapter = adapter;
            mDevice = device;
            //create a new service
            mService = new IC_BluetoothService(this, new IC_BluetoothService.OnStateChange(OnStateChange));
            initService();

            OnStateChanged += AndroidTslReader_OnStateChanged;
		}

        void AndroidTslReader_OnStateChanged(object sender, IC_BluetoothService.StateChangedEventArgs e)
        {
            if (e.State == IC_BluetoothService.ConnectionState.Connected)
            {
                string msg = string.Format(".st -t {0}\n", READER_SLEEP_TIMER);
                writeOutgoingMessage(msg);
            }
        }
        #endregion

        #region Public AndroidTslReader() methods
        protected override string ReaderUuid
        {
            get { return UUID; }
        }
        /// <summary>
        /// Splits the line on every colon and dispatches on the first field. Only EP lines return a
        /// value: the trimmed second field, so "EP: 3000ABCD" gives "3000ABCD". All other lines
        /// return null. Missing fields and other exceptions are logged and also give null.
        /// </summary>
        protected override string parseEpcFromMessage(string msgIn)
        {
            try
            {
                string[] msgArray = msgIn.Split(':');
                string msgHeader = msgArray[0];

                switch (msgHeader)
                {
                    case ResponseFieldHeader.BATTERY_PERCENTAGE_LEVEL:
                        {
                            // "BP: 85%" becomes " 85%", then " 85 ", then "85", then 85. An
                            // unparsable value keeps the previous percentage, but the event is
                            // still raised.
                            string batteryPercentage = msgArray[1].Replace('%', ' ').Trim();
                            int tmpBatteryPercentage = 0;
                            if (int.TryParse(batteryPercentage, out tmpBatteryPercentage))
                            {
                                mBatteryPercentage = tmpBatteryPercentage;
                            }

                            sendBatteryDataUpdate(false);
                            break;
                        }
                    case ResponseFieldHeader.CHARGE_STATUS:
                        {
                            //CH:  Not Charging
                            ChargingState chargeStateIn = ChargingState.NOT_CHARGING;
                            // Charging and Complete both count as charging. Any unmatched text,
                            // such as "Not Charging", stays NOT_CHARGING.
                            switch (msgArray[1].Trim())
                            {
                                case TslChargeStatus.CHARGING:
                                case TslChargeStatus.COMPLETE:
                                    chargeStateIn = ChargingState.CHARGING;
                                    break;
                                case TslChargeStatus.ERROR:
                                case TslChargeStatus.OFF:
                                    chargeStateIn = ChargingState.NOT_CHARGING;
                                    break;
                            }
                            mChargingState = chargeStateIn;
                            sendBatteryDataUpdate(false);
                            break;
                        }
                    case ResponseFieldHeader.ERROR:
                        {
                            //error code from reader
                            string errorCode = msgArray[1].Split(' ')[0];
                            try
                            {
                                // 008 raises an error event, 009 raises a battery event with the
                                // low-level warning set, and 017 and 255 disconnect. Any other
                                // code is ignored.
                                switch (errorCode)
                                {
                                    case ErrorMessage.ANTENNA:
                                        notifyUserOfError("Antenna Error!");
                                        break;
                                    case ErrorMessage.BATTERY_TOO_LOW:
                                        sendBatteryDataUpdate(true);
                                        break;
                                    case ErrorMessage.SYSTEM_ERROR:
                                    case ErrorMessage.BLUETOOTH_ERROR:
                                        //stop everything... big problem
                                        disconnect();
                                        break;
                                }
                            }
                            catch (System.Exception e) {}
                            break;
                        }
                    case ResponseFieldHeader.TRANSPONDER_EPC_VALUE:
                        {
                            //epc
                            //EP: EP:FFFFFFFFFFFFFFF4:= = = = = \n
                            return msgArray[1].Trim();
                        }
                }
            }
            catch (System.Exception e)
            {
                Log.e(TAG, string.Format("parseEpcFromMessage({0})", msgIn), e);
            }
            return null;
        }
            
        #endregion

        /// <summary>
        /// Sends the battery query. Lines with BP or CH headers are decoded in parseEpcFromMessage.
        /// </summary>
        public override void requestBatteryDataUpdate()
        {
            string msg = string.Format(".bl \n", System.Array.Empty<object>());
            writeOutgoingMessage(msg);
        }

        /// <summary>
        /// Sends the maximum value 29 directly rather than scaling DefaultPowerPercent, and records
        /// it in mDb.
        /// </summary>
        public override void setDefaultOutputPowerLv()
        {
            mDb = 29;
            string msg = string.Format(".iv -n -o {0}\n", 29);
            writeOutgoingMessage(msg);
         }

        protected override string getOutgoingPowerMsg(int percent)
        {
            // Example: 50% gives (29 − 10) × 0.5 = 9.5, and 10 + 9.5 = 19.5. Convert.ToInt32
            // rounds half to even, giving 20, so ".iv -n -o 20\n" is sent. 0% gives 10 and 100%
            // gives 29. Percentages outside 0–100 are not clamped.
            float dbPossible = (this.MaxPowerOutput - this.MinPowerOutput) * (percent/100.0f);
            int dbPowerToSend = System.Convert.ToInt32(this.MinPowerOutput + dbPossible);
            return string.Format(".iv -n -o {0}\n", dbPowerToSend);
        }
	}
}
