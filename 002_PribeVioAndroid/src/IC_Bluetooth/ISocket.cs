using System;
using System.IO;

namespace IC_Bluetooth
{
    /// <summary>
    /// The serial (SPP) link to a reader that IC_BluetoothService connects, reads and writes.
    /// </summary>
    public interface ISocket
    {
        /// <summary>
        /// The service may call close() from another thread while connect() or a read is in
        /// progress.
        /// </summary>
        void connect();
        void close();
        Stream getInputStream();
        Stream getOutputStream();
    }
}
