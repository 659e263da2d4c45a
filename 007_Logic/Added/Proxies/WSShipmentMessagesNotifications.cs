// Written for the build: the message classes and the WCF client of the WSShipmentMessagesNotificationsSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSShipmentMessagesNotifications
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CanGetNotificationsByShipmentsRequest
    {
        /// <summary>
        /// IsWrapped=false means the message adds no element of its own. Body is written straight
        /// into the SOAP body as the CanGetNotificationsByShipments element, in the service's XML
        /// namespace, at position Order=0.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CanGetNotificationsByShipments", Namespace="http://tempuri.org/", Order=0)]
        public CanGetNotificationsByShipmentsRequestBody Body;
        /// <summary>
        /// Body stays null until it is assigned.
        /// </summary>
        public CanGetNotificationsByShipmentsRequest() { }
        /// <summary>
        /// Wraps the given body by reference; no copy is taken.
        /// </summary>
        public CanGetNotificationsByShipmentsRequest(CanGetNotificationsByShipmentsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CanGetNotificationsByShipmentsRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CanGetNotificationsByShipmentsResponse
    {
        /// <summary>
        /// Replies are bound to the element CanGetNotificationsByShipmentsResponse, following the
        /// pattern of operation name plus Response.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CanGetNotificationsByShipmentsResponse", Namespace="http://tempuri.org/", Order=0)]
        public CanGetNotificationsByShipmentsResponseBody Body;
        /// <summary>
        /// Leaves Body null.
        /// </summary>
        public CanGetNotificationsByShipmentsResponse() { }
        /// <summary>
        /// Stores the given response body reference as is.
        /// </summary>
        public CanGetNotificationsByShipmentsResponse(CanGetNotificationsByShipmentsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CanGetNotificationsByShipmentsResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNewNotificationsByShipmentRequest
    {
        /// <summary>
        /// The request body element is GetNewNotificationsByShipment. Changing Name or Namespace
        /// here changes what the service receives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewNotificationsByShipment", Namespace="http://tempuri.org/", Order=0)]
        public GetNewNotificationsByShipmentRequestBody Body;
        /// <summary>
        /// Body is null until set.
        /// </summary>
        public GetNewNotificationsByShipmentRequest() { }
        /// <summary>
        /// Keeps the body object passed in, not a copy of it.
        /// </summary>
        public GetNewNotificationsByShipmentRequest(GetNewNotificationsByShipmentRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetNewNotificationsByShipmentRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNewNotificationsByShipmentResponse
    {
        /// <summary>
        /// Bound to the GetNewNotificationsByShipmentResponse element of the reply body, in the
        /// same namespace as the request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewNotificationsByShipmentResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetNewNotificationsByShipmentResponseBody Body;
        /// <summary>
        /// Creates a response with no body.
        /// </summary>
        public GetNewNotificationsByShipmentResponse() { }
        public GetNewNotificationsByShipmentResponse(GetNewNotificationsByShipmentResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetNewNotificationsByShipmentResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNotificationShipmentsRequest
    {
        /// <summary>
        /// Body becomes the single GetNotificationShipments element of the SOAP body, with no
        /// wrapper around it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNotificationShipments", Namespace="http://tempuri.org/", Order=0)]
        public GetNotificationShipmentsRequestBody Body;
        /// <summary>
        /// Body remains null here.
        /// </summary>
        public GetNotificationShipmentsRequest() { }
        /// <summary>
        /// Holds the same body reference the caller passes.
        /// </summary>
        public GetNotificationShipmentsRequest(GetNotificationShipmentsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetNotificationShipmentsRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetNotificationShipmentsResponse
    {
        /// <summary>
        /// The reply element is GetNotificationShipmentsResponse, in the same namespace as the
        /// request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNotificationShipmentsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetNotificationShipmentsResponseBody Body;
        public GetNotificationShipmentsResponse() { }
        /// <summary>
        /// Assigns the body reference without copying.
        /// </summary>
        public GetNotificationShipmentsResponse(GetNotificationShipmentsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetNotificationShipmentsResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckNotificationsByShipmentRequest
    {
        /// <summary>
        /// Written as CheckNotificationsByShipment, the only element of the request body; Order=0
        /// puts it first.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckNotificationsByShipment", Namespace="http://tempuri.org/", Order=0)]
        public CheckNotificationsByShipmentRequestBody Body;
        /// <summary>
        /// Body is left null.
        /// </summary>
        public CheckNotificationsByShipmentRequest() { }
        /// <summary>
        /// Keeps the caller's body reference, so later edits to that object are what gets sent.
        /// </summary>
        public CheckNotificationsByShipmentRequest(CheckNotificationsByShipmentRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CheckNotificationsByShipmentRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckNotificationsByShipmentResponse
    {
        /// <summary>
        /// Read from the CheckNotificationsByShipmentResponse element of the reply.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckNotificationsByShipmentResponse", Namespace="http://tempuri.org/", Order=0)]
        public CheckNotificationsByShipmentResponseBody Body;
        public CheckNotificationsByShipmentResponse() { }
        /// <summary>
        /// Stores the given reference; no copy is made.
        /// </summary>
        public CheckNotificationsByShipmentResponse(CheckNotificationsByShipmentResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CheckNotificationsByShipmentResponseBody { }

    public partial class WSShipmentMessagesNotificationsSoapClient : System.ServiceModel.ClientBase<WSShipmentMessagesNotificationsSoap>, WSShipmentMessagesNotificationsSoap
    {
        /// <summary>
        /// Takes the binding and address from the caller, so nothing about the endpoint is read
        /// from configuration. One client instance serves all four operations.
        /// </summary>
        public WSShipmentMessagesNotificationsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// This is an explicit interface member, reachable only through a
        /// WSShipmentMessagesNotificationsSoap reference. It passes the request to the channel as
        /// is and returns the reply. Any fault or communication exception propagates, since nothing
        /// here catches it.
        /// </summary>
        SupplyTrack.WSShipmentMessagesNotifications.CanGetNotificationsByShipmentsResponse WSShipmentMessagesNotificationsSoap.CanGetNotificationsByShipments(SupplyTrack.WSShipmentMessagesNotifications.CanGetNotificationsByShipmentsRequest request) { return base.Channel.CanGetNotificationsByShipments(request); }
        /// <summary>
        /// Same pass-through for GetNewNotificationsByShipment, pairing its own request and
        /// response types.
        /// </summary>
        SupplyTrack.WSShipmentMessagesNotifications.GetNewNotificationsByShipmentResponse WSShipmentMessagesNotificationsSoap.GetNewNotificationsByShipment(SupplyTrack.WSShipmentMessagesNotifications.GetNewNotificationsByShipmentRequest request) { return base.Channel.GetNewNotificationsByShipment(request); }
        /// <summary>
        /// Pass-through for GetNotificationShipments; the reply comes back exactly as the channel
        /// returns it.
        /// </summary>
        SupplyTrack.WSShipmentMessagesNotifications.GetNotificationShipmentsResponse WSShipmentMessagesNotificationsSoap.GetNotificationShipments(SupplyTrack.WSShipmentMessagesNotifications.GetNotificationShipmentsRequest request) { return base.Channel.GetNotificationShipments(request); }
        /// <summary>
        /// Pass-through for CheckNotificationsByShipment; like the others, it adds no checking of
        /// the request.
        /// </summary>
        SupplyTrack.WSShipmentMessagesNotifications.CheckNotificationsByShipmentResponse WSShipmentMessagesNotificationsSoap.CheckNotificationsByShipment(SupplyTrack.WSShipmentMessagesNotifications.CheckNotificationsByShipmentRequest request) { return base.Channel.CheckNotificationsByShipment(request); }
    }
}
