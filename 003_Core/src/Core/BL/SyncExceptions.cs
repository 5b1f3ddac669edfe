/*
 * Exception types for sync failures. Every class derives from SyncException, so a single catch of
 * SyncException covers all of them, while the subclasses name the specific failure.
 */
namespace Core.BL
{
    using System;

    public class SyncException : Exception
    {
        public SyncException()
        {
        }

        public SyncException(string message)
            : base(message)
        {
        }

        public SyncException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class WebServiceUnavailableException : SyncException
    {
        public WebServiceUnavailableException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    public class ConnectionToWebServiceException : SyncException
    {
        public ConnectionToWebServiceException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// The types that have only a parameterless constructor carry the default exception message and
    /// no inner exception.
    /// </summary>
    public class InvalidWebServiceTokenException : SyncException
    {
        public InvalidWebServiceTokenException()
        {

        }
    }

    public class DeviceNotConnectedException : SyncException
    {
        public DeviceNotConnectedException()
        {
        }
    }

    public class WebServiceTimeOutException : SyncException
    {
        public WebServiceTimeOutException()
        {
        }

        /// <summary>
        /// The only constructor here that requires a TimeoutException as the inner exception.
        /// </summary>
        public WebServiceTimeOutException(string message, TimeoutException innerException)
            : base(message, innerException)
        {
        }
    }

    public class CannotCommunicateWithWebServiceException : SyncException
    {
        public CannotCommunicateWithWebServiceException()
        {

        }
    }

    public class WebServiceException : SyncException
    {
        public WebServiceException()
        {

        }
    }

	public class SyncError : SyncException
	{
		/// <summary>
		/// Wraps any exception under the fixed message "Sync Error", keeping the original as the
		/// inner exception.
		/// </summary>
		public SyncError (Exception ex) : base ("Sync Error", ex)
		{

		}
	}
}
