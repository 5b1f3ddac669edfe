/*
 * Builds the WCF binding and client connection used by every web manager. Each read of
 * webService_connection creates a new BasicHttpBinding and WebServiceConnection; nothing is
 * cached. The binding uses transport security with HTTP Basic client credentials, large message
 * limits and a five-minute timeout for open, send and receive.
 */
using System.ServiceModel;
using Core.SL;

namespace PribeVio.AL.DataManagers
{
    public static class MyWSConnection
    {
        /// <summary>
        /// 500 × 1024 × 1024 = 524,288,000 bytes, which fits in an int. The same limit is applied
        /// to the buffer and to received messages.
        /// </summary>
        private const int MAXBUFFERSIZE = 500 * 1024 * 1024;
        private const int MAXRECEIVEDMESSAGESIZE = 500 * 1024 * 1024;
        /// <summary>
        /// TimeSpan(0, 5, 0) is five minutes.
        /// </summary>
        static readonly System.TimeSpan Timeout = new System.TimeSpan(0, 5, 0);
        private static BasicHttpBinding GetBinding()
        {
            BasicHttpBinding WSBinding = new BasicHttpBinding();

            WSBinding.Name = "basicHttpBinding";
            WSBinding.MaxBufferSize = MAXBUFFERSIZE;
            WSBinding.MaxReceivedMessageSize = MAXRECEIVEDMESSAGESIZE;
            WSBinding.SendTimeout = Timeout;
            WSBinding.OpenTimeout = Timeout;
            WSBinding.ReceiveTimeout = Timeout;
            WSBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
            // Transport mode requires an HTTPS endpoint, and the Basic credentials are sent in the
            // HTTP headers over that channel.
            WSBinding.Security.Mode = BasicHttpSecurityMode.Transport;

            return WSBinding;
        }

        public static WebServiceConnection webService_connection
        {
            get
            {
                return new WebServiceConnection(GetBinding());
            }
        }
    }

    /// <summary>
    /// Follows the same pattern as the other web managers: a fresh web connection, the shared
    /// Database and the caller's token.
    /// </summary>
    public class MyClientsCustomersWebManager : Core.SAL.ClientsCustomersWebManager
    {
        public MyClientsCustomersWebManager(Core.BL.Authentication.Authenticator.WebServiceToken webServiceToken)
            : base(MyWSConnection.webService_connection, MyDBConnection.database, webServiceToken)
        {
        }
    }
}
