// TalmeRo.eHub.Common: working replacement written from its callers (not the vendor's code).
// Sends the client's ClientID and password with every request as an HTTP Basic Authorization header
// (Mono's WCF neither answers an HTTP challenge nor carries WS-Security user name tokens).
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Text;

namespace TalmeRo.eHub.Common.Service.Reference
{
    internal class ClientCredentialsHeader : IEndpointBehavior, IClientMessageInspector
    {
        private readonly ClientCredentials credentials;

        public ClientCredentialsHeader(ClientCredentials credentials)
        {
            this.credentials = credentials;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            var userName = credentials.UserName.UserName;
            if (string.IsNullOrEmpty(userName)) return null;
            object value;
            HttpRequestMessageProperty http;
            if (request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out value))
                http = (HttpRequestMessageProperty)value;
            else
                request.Properties.Add(HttpRequestMessageProperty.Name, http = new HttpRequestMessageProperty());
            http.Headers["Authorization"] = "Basic " +
                Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + credentials.UserName.Password));
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState) { }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            clientRuntime.MessageInspectors.Add(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }
    }
}
