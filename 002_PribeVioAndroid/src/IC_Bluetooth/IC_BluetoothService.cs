/*
 * Runs one connection attempt at a time on a background thread. connect() hands the attempt to a
 * new run thread, which asks the reader for a socket, connects it and then reads UTF-8 lines until
 * the stream ends or fails. mThread, mSocket and mState are shared between callers and that thread
 * and change only under lock(this). mThread names the one attempt still current, so a superseded
 * thread sees the mismatch and quits without touching state. Each state change reaches the
 * OnStateChange callback through raiseStateChange, called after the lock is released.
 */
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace IC_Bluetooth
{
    /// <summary>
    /// Keeps the connection to one reader: a thread connects the reader's socket and then reads the lines the reader
    /// sends, handing each to the reader. State changes are raised on the thread that created the service.
    /// </summary>
    public class IC_BluetoothService
    {
        #region Declarations
        public enum ConnectionState
        {
            NONE,
            LISTEN,
            CONNECTING,
            CONNECTED,
            None = NONE,
            Connecting = CONNECTING,
            Connected = CONNECTED
        }

        /// <summary>
        /// Reasons carried in StateChangedEventArgs.Reason when an attempt ends on its own;
        /// connect() and stop() raise their changes with a null reason.
        /// </summary>
        private struct StateReasons
        {
            public const string CONNECTION_FAILED = "Unable to connect device";
            public const string CONNECTION_LOST = "Device connection was lost";
        }

        private IReader mReader;
        private OnStateChange mOnStateChange;
        private SynchronizationContext mContext;
        private ConnectionState mState = ConnectionState.NONE;
        /// <summary>
        /// The socket of the current attempt is held under the lock, so stop() or connect() can
        /// close it while run is blocked in connect or in a read.
        /// </summary>
        private ISocket mSocket;
        private Thread mThread;
        private bool mPaused;
        #endregion
        #region Events
        public delegate void OnStateChange(object sender, StateChangedEventArgs e);
        public class StateChangedEventArgs : EventArgs
        {
            public ConnectionState State;
            public string Reason;
        }
        #endregion

        #region IC_BluetoothService(reader, onStateChange)
        public IC_BluetoothService(IReader reader, OnStateChange onStateChange)
        {
            mReader = reader;
            mOnStateChange = onStateChange;
            // Null when the creating thread has no SynchronizationContext, in which case callbacks
            // run on whichever thread raises them.
            mContext = SynchronizationContext.Current;
        }
        #endregion

        #region getState()
        public ConnectionState getState()
        {
            lock (this)
            {
                return mState;
            }
        }
        #endregion
        #region connect()
        /// <summary>
        /// Drops any current connection and connects to the reader again.
        /// </summary>
        public void connect()
        {
            // The thread starts only after the lock is released and CONNECTING has been raised, so
            // that callback comes before any CONNECTED or NONE from the new run.
            Thread thread = new Thread(run) { IsBackground = true };
            lock (this)
            {
                // Closing the old socket makes a run thread blocked on it fail; because mThread
                // now names the new thread, that old thread's connectionEnded does nothing.
                closeSocket();
                mThread = thread;
                mState = ConnectionState.CONNECTING;
            }
            raiseStateChange(ConnectionState.CONNECTING, null);
            thread.Start();
        }
        #endregion
        #region stop()
        public void stop()
        {
            lock (this)
            {
                mThread = null;
                closeSocket();
                mState = ConnectionState.NONE;
            }
            raiseStateChange(ConnectionState.NONE, null);
        }
        #endregion
        #region write(buffer)
        /// <summary>
        /// Returns silently unless CONNECTED. The stream is taken under the lock but written
        /// outside it, and an IOException, such as one from a socket closed meanwhile, is dropped
        /// without changing state.
        /// </summary>
        public void write(byte[] buffer)
        {
            Stream output;
            lock (this)
            {
                if (mState != ConnectionState.CONNECTED)
                    return;
                output = mSocket.getOutputStream();
            }
            try
            {
                output.Write(buffer, 0, buffer.Length);
                output.Flush();
            }
            catch (IOException)
            {
            }
        }
        #endregion
        #region pause() / resume()
        /// <summary>
        /// While paused the connection stays up and the reader's lines are dropped.
        /// </summary>
        public void pause()
        {
            mPaused = true;
        }

        public void resume()
        {
            mPaused = false;
        }
        #endregion

        #region run()
        private void run()
        {
            Thread me = Thread.CurrentThread;
            ISocket socket;
            Stream input;
            try
            {
                socket = mReader.getNewInsecureSocket(mReader);
                lock (this)
                {
                    if (mThread != me)
                        return;
                    mSocket = socket;
                }
                // Blocks outside the lock; a failure here or in getInputStream, including one
                // caused by stop() closing the socket, ends as CONNECTION_FAILED.
                socket.connect();
                input = socket.getInputStream();
            }
            catch (Exception)
            {
                connectionEnded(me, StateReasons.CONNECTION_FAILED);
                return;
            }

            // A second check, since connect() or stop() may have retired this attempt while
            // socket.connect was blocking; the socket is then closed and no state is raised.
            lock (this)
            {
                if (mThread != me)
                {
                    closeSocket(socket);
                    return;
                }
                mState = ConnectionState.CONNECTED;
            }
            raiseStateChange(ConnectionState.CONNECTED, null);

            try
            {
                StreamReader lines = new StreamReader(input, Encoding.UTF8);
                string line;
                while ((line = lines.ReadLine()) != null)
                {
                    if (!mPaused)
                        mReader.readIncomingMessage(line);
                }
            }
            catch (Exception)
            {
            }
            connectionEnded(me, StateReasons.CONNECTION_LOST);
        }
        #endregion
        #region connectionEnded(thread, reason)
        /// <summary>
        /// Acts only for the current thread, so a retired attempt never raises a second NONE or
        /// clears the newer attempt's state.
        /// </summary>
        private void connectionEnded(Thread thread, string reason)
        {
            lock (this)
            {
                if (mThread != thread)
                    return;
                mThread = null;
                closeSocket();
                mState = ConnectionState.NONE;
            }
            raiseStateChange(ConnectionState.NONE, reason);
        }
        #endregion
        #region closeSocket()
        private void closeSocket()
        {
            closeSocket(mSocket);
            mSocket = null;
        }

        private static void closeSocket(ISocket socket)
        {
            try
            {
                if (socket != null)
                    socket.close();
            }
            catch (Exception)
            {
            }
        }
        #endregion
        #region raiseStateChange(state, reason)
        private void raiseStateChange(ConnectionState state, string reason)
        {
            StateChangedEventArgs e = new StateChangedEventArgs() { State = state, Reason = reason };
            // Post queues the callback asynchronously on the captured context; without one, the
            // handler runs synchronously on the calling thread, which may be the run thread.
            if (mContext != null)
                mContext.Post(_ => mOnStateChange(this, e), null);
            else
                mOnStateChange(this, e);
        }
        #endregion
    }
}
