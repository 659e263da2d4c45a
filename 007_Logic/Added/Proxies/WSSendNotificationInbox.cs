// Written for the build: the message classes and the WCF client of the CN_SendNotificationInboxSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSSendNotificationInbox
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendMessageRequest
    {
        /// <summary>
        /// With IsWrapped=false the message adds no wrapper element of its own, so Body is
        /// serialized as the only element of the SOAP body, named SendMessage in the service's XML
        /// namespace. Order=0 places it first.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendMessage", Namespace="http://tempuri.org/", Order=0)]
        public SendMessageRequestBody Body;
        /// <summary>
        /// Leaves Body null until the caller assigns it.
        /// </summary>
        public SendMessageRequest() { }
        /// <summary>
        /// Stores the reference it is given rather than a copy, so changes made to that body object
        /// afterwards still show in what is sent.
        /// </summary>
        public SendMessageRequest(SendMessageRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SendMessageRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendMessageResponse
    {
        /// <summary>
        /// The reply's body element is expected under the name SendMessageResponse, the operation
        /// name plus Response, in the same namespace as the request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendMessageResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendMessageResponseBody Body;
        public SendMessageResponse() { }
        public SendMessageResponse(SendMessageResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SendMessageResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendMessagePeriodicallyRequest
    {
        /// <summary>
        /// This uses the same unwrapped layout as SendMessage: the body is written as a single
        /// SendMessagePeriodically element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendMessagePeriodically", Namespace="http://tempuri.org/", Order=0)]
        public SendMessagePeriodicallyRequestBody Body;
        public SendMessagePeriodicallyRequest() { }
        public SendMessagePeriodicallyRequest(SendMessagePeriodicallyRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SendMessagePeriodicallyRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendMessagePeriodicallyResponse
    {
        /// <summary>
        /// On the reply, this member is bound to the SendMessagePeriodicallyResponse element.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendMessagePeriodicallyResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendMessagePeriodicallyResponseBody Body;
        public SendMessagePeriodicallyResponse() { }
        public SendMessagePeriodicallyResponse(SendMessagePeriodicallyResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SendMessagePeriodicallyResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendNotificationRequest
    {
        /// <summary>
        /// The SendNotification request body goes out under this element name and namespace. Both
        /// must agree with the service's description for the call to be understood.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNotification", Namespace="http://tempuri.org/", Order=0)]
        public SendNotificationRequestBody Body;
        public SendNotificationRequest() { }
        public SendNotificationRequest(SendNotificationRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SendNotificationRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendNotificationResponse
    {
        /// <summary>
        /// Read from the SendNotificationResponse element of the reply body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNotificationResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendNotificationResponseBody Body;
        public SendNotificationResponse() { }
        public SendNotificationResponse(SendNotificationResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SendNotificationResponseBody { }

    public partial class CN_SendNotificationInboxSoapClient : System.ServiceModel.ClientBase<CN_SendNotificationInboxSoap>, CN_SendNotificationInboxSoap
    {
        /// <summary>
        /// The caller supplies the binding and the endpoint address, so this constructor reads no
        /// endpoint from configuration. One client object serves all three operations over the same
        /// channel.
        /// </summary>
        public CN_SendNotificationInboxSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// Implemented explicitly, so it is callable only through a CN_SendNotificationInboxSoap
        /// reference. It hands the request to the channel unchanged and returns its reply. There is
        /// no catch, so faults and communication errors reach the caller.
        /// </summary>
        SupplyTrack.WSSendNotificationInbox.SendMessageResponse CN_SendNotificationInboxSoap.SendMessage(SupplyTrack.WSSendNotificationInbox.SendMessageRequest request) { return base.Channel.SendMessage(request); }
        /// <summary>
        /// Forwards the same way as SendMessage, pairing the periodic request with its own response
        /// type.
        /// </summary>
        SupplyTrack.WSSendNotificationInbox.SendMessagePeriodicallyResponse CN_SendNotificationInboxSoap.SendMessagePeriodically(SupplyTrack.WSSendNotificationInbox.SendMessagePeriodicallyRequest request) { return base.Channel.SendMessagePeriodically(request); }
        /// <summary>
        /// Forwards the SendNotification request to the channel in the same way, adding no check of
        /// the request.
        /// </summary>
        SupplyTrack.WSSendNotificationInbox.SendNotificationResponse CN_SendNotificationInboxSoap.SendNotification(SupplyTrack.WSSendNotificationInbox.SendNotificationRequest request) { return base.Channel.SendNotification(request); }
    }
}
