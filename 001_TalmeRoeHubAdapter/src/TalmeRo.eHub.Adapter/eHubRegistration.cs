/*
 * Client for the registration service. The constructor installs a certificate validation callback,
 * builds the service client from eHubClientRegistrationServiceConfiguration and pings it. If the
 * service cannot be reached, construction therefore fails with eHubAdapterException. Both
 * registration calls run through ServiceExceptionHandler for error translation.
 */
using System;
using System.Net;
using System.Net.Security;
using TalmeRo.eHub.Common;
using TalmeRo.eHub.Common.Service.Reference;
using System.Security.Cryptography.X509Certificates;

namespace TalmeRo.eHub.Adapter
{
    public class eHubRegistration : IeHubRegistration
    {
        private eHubClientRegistrationService client;
        public eHubRegistration(string serverAddress)
        {
            // Unlike eHubAdapter, this replaces any existing process-wide callback
            // unconditionally.
            ServicePointManager.ServerCertificateValidationCallback = TrustAllCertificatesCallback;
            client = CreateRegistrationService(serverAddress);
        }

        private bool TrustAllCertificatesCallback(object sender, X509Certificate cert, X509Chain chain,
                                                  SslPolicyErrors errors)
        {
            return errors == SslPolicyErrors.None;
        }

        public void SendRegistrationRequest(string clientID)
        {
            ServiceExceptionHandler.RunEHubAction(() => client.RegisterClient(clientID));
        }

        public string RequestClientRegistration(string clientID)
        {
            var result = String.Empty;
            // Returns the service's reply; if the call fails, the handler's exception propagates
            // instead.
            ServiceExceptionHandler.RunEHubAction(() => result = client.RequestClientRegistration(clientID));
            return result;
        }

        protected virtual eHubClientRegistrationService CreateRegistrationService(string serverAddress)
        {
            var configuration = new eHubClientRegistrationServiceConfiguration(serverAddress);

            var service =
                new eHubClientRegistrationServiceClient(configuration.Binding, configuration.EndpointAddress);

            ValidateClientRegistrationService(service);

            return service;
        }
        protected bool ValidateClientRegistrationService(eHubClientRegistrationService client)
        {
            try
            {
                // Any failure, including the false-ping exception thrown just below, is rewrapped
                // by the catch with the original text embedded.
                if (!client.Ping())
                {
                    throw new eHubAdapterException("eHubClientRegistrationService failed ping request.");
                }
                return true;
            }
            catch (Exception exp)
            {
                throw new eHubAdapterException(String.Format("eHubClientRegistrationService failed ping request with exception:{0}", exp));
            }
        }

        #region IDisposable Members
        public void Dispose()
        {
            // Only the concrete WCF client is closed; a client of another type from an overridden
            // factory is left open.
            if (client != null && client is eHubClientRegistrationServiceClient)
            {
                 (client as eHubClientRegistrationServiceClient).Close();
            }
        }
        #endregion

    }
}
