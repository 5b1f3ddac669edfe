/*
 * Builds clients for the web service. A binding is supplied through the constructor or SetBinding,
 * and GetClient pairs it with a fixed endpoint address and fixed user-name credentials.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using core = Core.BL;

namespace Core.SL
{
    /// <summary>
    /// A class that provides access to the Webservice
    /// </summary>
    public class WebServiceConnection
    {
        /// <summary>
        /// Created once from core.IC_Tools.EndpointURL when the type is first initialized, then
        /// shared by every instance.
        /// </summary>
        private static readonly EndpointAddress Endpoint = new EndpointAddress(core.IC_Tools.EndpointURL);
        private static readonly TimeSpan Timeout = new TimeSpan(0, 0, 60);
        private const int MAXBUFFERSIZE = 214783647;
        private const int MAXRECEIVEDMESSAGESIZE = 214783647;
        private const string USERNAME = "wcfUser";
        private const string PASSWORD = "<PASSWORD>";
        private BasicHttpBinding _binding;

        public WebServiceConnection(BasicHttpBinding Binding)
        {
            _binding = Binding;
        }

        public void SetBinding(BasicHttpBinding Binding)
        {
            _binding = Binding;
        }

        /// <summary>
        /// Each call constructs a new client from the current binding, so a later SetBinding
        /// affects only clients created afterwards.
        /// </summary>
        public MobileWebServiceClient GetClient()
        {
            // The object cast makes this a plain reference check that skips any overloaded ==
            // operator.
            if ((object)_binding == null)
            {
                throw new NullReferenceException(
                    "Binding not set");
            }
            return new MobileWebServiceClient(_binding, Endpoint)
            {
                ClientCredentials ={ UserName = { UserName = USERNAME, Password = PASSWORD } }
            };
        }
    }
}
