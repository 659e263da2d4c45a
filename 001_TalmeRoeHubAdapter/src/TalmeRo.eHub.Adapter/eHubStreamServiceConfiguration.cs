/*
 * Endpoint configuration for the streamed messaging service. The server address is validated on
 * construction and substituted into a fixed HTTPS path, while the binding comes from the
 * ServiceConfiguration base class.
 */
using System.ServiceModel;
using TalmeRo.eHub.Common;

namespace TalmeRo.eHub.Adapter
{
    public class eHubStreamedServiceConfiguration : TalmeRo.eHub.Common.ServiceConfiguration
    {
        private string serverAddress;
        public eHubStreamedServiceConfiguration(string serverAddress)
        {
            Configuration.ValidateServerAddress(serverAddress);
            this.serverAddress = serverAddress;
        }

        public override EndpointAddress EndpointAddress
        {
            get
            {
                return
                    Configuration.GetEndpointAddress(serverAddress, "https://{0}/eHubGateway/eHubStreamedService.svc");
            }
        }
    }
}
