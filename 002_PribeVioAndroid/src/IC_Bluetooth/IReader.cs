using System;

namespace IC_Bluetooth
{
    /// <summary>
    /// A Bluetooth reader as IC_BluetoothService and the sockets see it: where to connect and what to do with the lines it sends.
    /// </summary>
    public interface IReader
    {
        string getSecureUuid();
        /// <summary>
        /// The service passes the reader itself as the argument.
        /// </summary>
        ISocket getNewInsecureSocket(IReader reader);
        string readIncomingMessage(string message);
    }
}
