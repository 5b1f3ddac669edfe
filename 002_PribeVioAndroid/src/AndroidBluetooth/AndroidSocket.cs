/*
 * Adapts an Android Bluetooth device to ISocket. One of the get…SocketConnection methods must run
 * first to create the RFCOMM socket; connect, the stream getters and close then act on it. Java IO
 * failures are rethrown as System.Exception with the Java exception as the inner exception.
 */
using System;
using System.IO;
using Android.Bluetooth;
using IC_Bluetooth;
using Java.IO;

namespace AndroidBluetooth
{
    public class AndroidSocket: ISocket
    {
        public const string TAG = "AndroidSocket";

        BluetoothDevice mDevice;
        BluetoothSocket mSocket;

        public AndroidSocket(BluetoothDevice device)
        {
            mDevice = device;
        }

        #region AndroidSocket.getSecureSocketConnection(reader)
        /// <summary>
        /// Both factory methods create the socket from the UUID returned by the reader's
        /// getSecureUuid, store it and return this. Calls can therefore chain, as in new
        /// AndroidSocket(device).getInsecureSocketConnection(reader).connect().
        /// </summary>
        public ISocket getSecureSocketConnection(IReader reader)
        {
            mSocket = mDevice.CreateRfcommSocketToServiceRecord(Java.Util.UUID.FromString(reader.getSecureUuid()));
            return this;
        }
        #endregion
        #region AndroidSocket.getInsecureSocketConnection(reader)
        public ISocket getInsecureSocketConnection(IReader reader)
        {
            mSocket = mDevice.CreateInsecureRfcommSocketToServiceRecord(Java.Util.UUID.FromString(reader.getSecureUuid()));
            return this;
        }
        #endregion
        #region AndroidSocket.connect()
        public void connect()
        {
            try
            {
                mSocket.Connect();
            }
            catch (Java.IO.IOException e)
            {
                throw new Exception("Java.IO.IOException", (Exception)e);
            }
        }
        #endregion
        #region AndroidSocket.close()
        /// <summary>
        /// A NullReferenceException, as when no socket was ever created, is ignored so that close
        /// can be called unconditionally.
        /// </summary>
        public void close()
        {
            try
            {
                mSocket.Close();
            }
            catch (Java.IO.IOException e)
            {
                throw new Exception("Java.IO.IOException", (Exception)e);
            }
            catch (NullReferenceException)
            {
            }
        }
        #endregion
        #region AndroidSocket.getInputStream()
        /// <summary>
        /// Returns the socket's own stream. Calling this before a factory method throws
        /// NullReferenceException.
        /// </summary>
        public Stream getInputStream()
        {
            return mSocket.InputStream; 
        }
        #endregion
        #region AndroidSocket.getOutputStream()
        public Stream getOutputStream()
        {
            return mSocket.OutputStream;
        }
        #endregion
        #region AndroidSocket.closeInputStream()
        public void closeInputStream()
        {
            mSocket.InputStream.Close();
        }
        #endregion
        #region subclasses
        #region subclasses.SocketException
        public class SocketException : Exception
        {
            public SocketException(Java.IO.IOException e)
                : base("AndroidSocket", e) { }
        }
        #endregion
        #endregion
    }
}
