// TalmeRo.eHub.Common: working replacement written from its callers (not the vendor's code).
// Contract and WCF client of the gateway's client registration service.
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace TalmeRo.eHub.Common.Service.Reference
{
    [ServiceContract(Namespace = "http://talmero.com/eHub/")]
    public interface eHubClientRegistrationService
    {
        [OperationContract]
        void RegisterClient(string clientID);

        [OperationContract]
        string RequestClientRegistration(string encrytedIdStr);

        [OperationContract]
        bool Ping();
    }

    public class eHubClientRegistrationServiceClient : ClientBase<eHubClientRegistrationService>, eHubClientRegistrationService
    {
        public eHubClientRegistrationServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public void RegisterClient(string clientID) { Channel.RegisterClient(clientID); }
        public string RequestClientRegistration(string encrytedIdStr) { return Channel.RequestClientRegistration(encrytedIdStr); }
        public bool Ping() { return Channel.Ping(); }
    }
}
