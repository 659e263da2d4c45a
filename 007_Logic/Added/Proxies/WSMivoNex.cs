// Written for the build: the message classes and the WCF client of the WSMivoNexSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSMivoNex
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MilestoneConfirmationPopupBlockingRequest
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MilestoneConfirmationPopupBlocking", Namespace="http://tempuri.org/", Order=0)]
        public MilestoneConfirmationPopupBlockingRequestBody Body;
        /// <summary>
        /// Leaves Body null until a caller assigns it.
        /// </summary>
        public MilestoneConfirmationPopupBlockingRequest() { }
        /// <summary>
        /// Stores the given body object by reference; nothing is copied.
        /// </summary>
        public MilestoneConfirmationPopupBlockingRequest(MilestoneConfirmationPopupBlockingRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MilestoneConfirmationPopupBlockingRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MilestoneConfirmationPopupBlockingResponse
    {
        /// <summary>
        /// The reply is read from a body element named after the operation plus Response. Its body
        /// type marks no DataMember, and DataContractSerializer maps only DataMember-marked
        /// members, so no reply content reaches a field here.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MilestoneConfirmationPopupBlockingResponse", Namespace="http://tempuri.org/", Order=0)]
        public MilestoneConfirmationPopupBlockingResponseBody Body;
        /// <summary>
        /// Leaves Body null until a reply is read into it.
        /// </summary>
        public MilestoneConfirmationPopupBlockingResponse() { }
        /// <summary>
        /// Keeps the passed body reference as is.
        /// </summary>
        public MilestoneConfirmationPopupBlockingResponse(MilestoneConfirmationPopupBlockingResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MilestoneConfirmationPopupBlockingResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserInfoRequest
    {
        /// <summary>
        /// This uses the same unwrapped layout with a GetUserInfo element. The request body marks
        /// no DataMember, so the element goes out empty.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserInfo", Namespace="http://tempuri.org/", Order=0)]
        public GetUserInfoRequestBody Body;
        /// <summary>
        /// Body stays null until set.
        /// </summary>
        public GetUserInfoRequest() { }
        public GetUserInfoRequest(GetUserInfoRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUserInfoRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserInfoResponse
    {
        /// <summary>
        /// The reply is matched by the GetUserInfoResponse element name and namespace, so both must
        /// agree with what the service sends.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserInfoResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetUserInfoResponseBody Body;
        /// <summary>
        /// Body stays null until set.
        /// </summary>
        public GetUserInfoResponse() { }
        public GetUserInfoResponse(GetUserInfoResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUserInfoResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSessionDataRequest
    {
        /// <summary>
        /// The unwrapped body is a single GetSessionData element whose body type carries no
        /// serialized members.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSessionData", Namespace="http://tempuri.org/", Order=0)]
        public GetSessionDataRequestBody Body;
        /// <summary>
        /// Body stays null until set.
        /// </summary>
        public GetSessionDataRequest() { }
        public GetSessionDataRequest(GetSessionDataRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetSessionDataRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetSessionDataResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetSessionDataResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetSessionDataResponseBody Body;
        /// <summary>
        /// Body stays null until set.
        /// </summary>
        public GetSessionDataResponse() { }
        public GetSessionDataResponse(GetSessionDataResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetSessionDataResponseBody { }

    public partial class WSMivoNexSoapClient : System.ServiceModel.ClientBase<WSMivoNexSoap>, WSMivoNexSoap
    {
        /// <summary>
        /// The endpoint settings come only from the binding and address passed in, because this
        /// base constructor takes them directly instead of naming a configuration endpoint.
        /// </summary>
        public WSMivoNexSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// This is an explicit interface implementation, so it is callable only through a
        /// WSMivoNexSoap reference. It hands the message to the WCF channel proxy, which makes a
        /// blocking SOAP call and returns the deserialized reply, or throws on a communication
        /// failure or SOAP fault.
        /// </summary>
        SupplyTrack.WSMivoNex.MilestoneConfirmationPopupBlockingResponse WSMivoNexSoap.MilestoneConfirmationPopupBlocking(SupplyTrack.WSMivoNex.MilestoneConfirmationPopupBlockingRequest request) { return base.Channel.MilestoneConfirmationPopupBlocking(request); }
        /// <summary>
        /// This forwards to the channel proxy in the same way, so failures surface as exceptions
        /// from this call.
        /// </summary>
        SupplyTrack.WSMivoNex.GetUserInfoResponse WSMivoNexSoap.GetUserInfo(SupplyTrack.WSMivoNex.GetUserInfoRequest request) { return base.Channel.GetUserInfo(request); }
        /// <summary>
        /// This is the same blocking forward to the channel proxy, with the same exception
        /// behaviour.
        /// </summary>
        SupplyTrack.WSMivoNex.GetSessionDataResponse WSMivoNexSoap.GetSessionData(SupplyTrack.WSMivoNex.GetSessionDataRequest request) { return base.Channel.GetSessionData(request); }
    }
}
