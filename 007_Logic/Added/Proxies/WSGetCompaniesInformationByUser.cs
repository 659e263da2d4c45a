// Written for the build: the message classes and the WCF client of the GetCompaniesInformationByUserSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSGetCompaniesInformationByUser
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ST_GetCompaniesInformationByUserRequest
    {
        /// <summary>
        /// With IsWrapped=false this field alone is the SOAP body, so the element written for the
        /// call takes its name and namespace from Name and Namespace here, not from the class name;
        /// Order 0 puts it first if more body members are ever added.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ST_GetCompaniesInformationByUser", Namespace="http://tempuri.org/", Order=0)]
        public ST_GetCompaniesInformationByUserRequestBody Body;
        /// <summary>
        /// Leaves Body null; the request can then be filled by assigning Body before it is handed
        /// to the client.
        /// </summary>
        public ST_GetCompaniesInformationByUserRequest() { }
        /// <summary>
        /// Stores the caller's body object by reference, so changes made to it before the call are
        /// what get serialized.
        /// </summary>
        public ST_GetCompaniesInformationByUserRequest(ST_GetCompaniesInformationByUserRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ST_GetCompaniesInformationByUserRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ST_GetCompaniesInformationByUserResponse
    {
        /// <summary>
        /// The element of the reply that carries this Name and Namespace is deserialized into Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ST_GetCompaniesInformationByUserResponse", Namespace="http://tempuri.org/", Order=0)]
        public ST_GetCompaniesInformationByUserResponseBody Body;
        public ST_GetCompaniesInformationByUserResponse() { }
        public ST_GetCompaniesInformationByUserResponse(ST_GetCompaniesInformationByUserResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ST_GetCompaniesInformationByUserResponseBody { }

    public partial class GetCompaniesInformationByUserSoapClient : System.ServiceModel.ClientBase<GetCompaniesInformationByUserSoap>, GetCompaniesInformationByUserSoap
    {
        /// <summary>
        /// The caller supplies both binding and address, so ClientBase reads no endpoint section
        /// from the configuration file for this client.
        /// </summary>
        public GetCompaniesInformationByUserSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through a
        /// GetCompaniesInformationByUserSoap reference; it hands the request to the channel
        /// unchanged and returns the reply as received.
        /// </summary>
        SupplyTrack.WSGetCompaniesInformationByUser.ST_GetCompaniesInformationByUserResponse GetCompaniesInformationByUserSoap.ST_GetCompaniesInformationByUser(SupplyTrack.WSGetCompaniesInformationByUser.ST_GetCompaniesInformationByUserRequest request) { return base.Channel.ST_GetCompaniesInformationByUser(request); }
    }
}
