// Written for the build: the message classes and the WCF client of the NotificationsSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSNotificationsEngine
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendEmailRequest
    {
        /// <summary>
        /// Because the message contract is unwrapped (IsWrapped=false), this member becomes the
        /// single element of the SOAP body. It is named SendEmail in the service's XML namespace,
        /// and renaming Name or Namespace changes what the service receives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendEmail", Namespace="http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx", Order=0)]
        public SendEmailRequestBody Body;
        public SendEmailRequest() { }
        /// <summary>
        /// Keeps the body reference it is given rather than a copy.
        /// </summary>
        public SendEmailRequest(SendEmailRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx")]
    public partial class SendEmailRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendEmailResponse
    {
        /// <summary>
        /// The reply is matched by the element name SendEmailResponse, the operation name plus
        /// Response, in the same namespace as the request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendEmailResponse", Namespace="http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx", Order=0)]
        public SendEmailResponseBody Body;
        public SendEmailResponse() { }
        public SendEmailResponse(SendEmailResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx")]
    public partial class SendEmailResponseBody { }

    public partial class NotificationsSoapClient : System.ServiceModel.ClientBase<NotificationsSoap>, NotificationsSoap
    {
        /// <summary>
        /// The caller supplies both the binding and the endpoint address, so this constructor looks
        /// up no endpoint in the application's configuration file.
        /// </summary>
        public NotificationsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// This is an explicit interface member, callable only through a NotificationsSoap
        /// reference. It forwards the request to the channel unchanged and returns its reply.
        /// Nothing here catches errors, so faults and communication exceptions reach the caller.
        /// </summary>
        SupplyTrack.WSNotificationsEngine.SendEmailResponse NotificationsSoap.SendEmail(SupplyTrack.WSNotificationsEngine.SendEmailRequest request) { return base.Channel.SendEmail(request); }
    }
}
