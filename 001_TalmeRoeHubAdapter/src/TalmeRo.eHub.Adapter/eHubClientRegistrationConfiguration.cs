/*
 * Supplies the binding and endpoint for the client registration service from a validated bare
 * server address. Each property read builds a new object. The binding is a buffered, UTF-8 text
 * BasicHttpBinding with transport security and 100 MB limits. The endpoint is an HTTPS address
 * with the host substituted into a fixed path.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.Text;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public class eHubClientRegistrationServiceConfiguration : IServiceConfiguration
    {
        private string serverAddress;
        public eHubClientRegistrationServiceConfiguration(string serverAddress)
        {
            // Rejects an empty or slash-containing address before anything is stored.
            Configuration.ValidateServerAddress(serverAddress);
            this.serverAddress = serverAddress;
        }

        #region Implementation of IServiceConfiguration

        public System.ServiceModel.Channels.Binding Binding
        {
            get
            {

                var binding = new BasicHttpBinding();

                binding.CloseTimeout = new TimeSpan(0, 3, 0);
                binding.OpenTimeout = new TimeSpan(0, 3, 0);
                binding.ReceiveTimeout = new TimeSpan(0, 10, 0);
                binding.SendTimeout = new TimeSpan(0, 10, 0);
                binding.AllowCookies = false;
                binding.BypassProxyOnLocal = false;
                binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
                // 100 * 1024 * 1024 is 104,857,600 bytes, applied alike to buffer size, pool size
                // and received message size.
                binding.MaxBufferSize = 100 * 1024 * 1024;
                binding.MaxBufferPoolSize = 100 * 1024 * 1024;
                binding.MaxReceivedMessageSize = 100 * 1024 * 1024;
                binding.MessageEncoding = WSMessageEncoding.Text;
                binding.TextEncoding = Encoding.UTF8;
                binding.TransferMode = TransferMode.Buffered;
                binding.UseDefaultWebProxy = true;

                binding.ReaderQuotas.MaxDepth = 32;
                binding.ReaderQuotas.MaxStringContentLength = 8192;
                binding.ReaderQuotas.MaxArrayLength = 16384;
                binding.ReaderQuotas.MaxBytesPerRead = 4096;
                binding.ReaderQuotas.MaxNameTableCharCount = 16384;

                // Transport security needs the HTTPS scheme that the endpoint address uses.
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
                binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.Windows;
                // Side effect on every read: the process-wide default proxy gets the current
                // user's default credentials.
                WebRequest.DefaultWebProxy.Credentials = CredentialCache.DefaultCredentials;
                binding.UseDefaultWebProxy = true;

                return binding;
            }
        }


        public EndpointAddress EndpointAddress
        {
            get
            {
                return
                    Configuration.GetEndpointAddress(serverAddress, "https://{0}/eHubGateway/ClientRegistrationService/ClientRegistrationService.svc");
            }
        }
        #endregion
      }
}
