// Written for the build: the message classes and the WCF client of the UserValidationsSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSUserValidations
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateSessionRequest
    {
        /// <summary>
        /// IsWrapped=false puts Body directly into the SOAP body as the ValidateSession element, in
        /// the service's XML namespace, with no wrapper element around it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateSession", Namespace="http://tempuri.org/", Order=0)]
        public ValidateSessionRequestBody Body;
        /// <summary>
        /// Body is null until assigned.
        /// </summary>
        public ValidateSessionRequest() { }
        /// <summary>
        /// Stores the body reference given, not a copy.
        /// </summary>
        public ValidateSessionRequest(ValidateSessionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateSessionRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateSessionResponse
    {
        /// <summary>
        /// The reply is read from the ValidateSessionResponse element, the operation name plus
        /// Response.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateSessionResponse", Namespace="http://tempuri.org/", Order=0)]
        public ValidateSessionResponseBody Body;
        /// <summary>
        /// Leaves Body null.
        /// </summary>
        public ValidateSessionResponse() { }
        /// <summary>
        /// Keeps the given response body by reference.
        /// </summary>
        public ValidateSessionResponse(ValidateSessionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateSessionResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMessagesRequest
    {
        /// <summary>
        /// Serialized as the GetMessages element, the single element of the request body. Changing
        /// Name or Namespace changes what the service receives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMessages", Namespace="http://tempuri.org/", Order=0)]
        public GetMessagesRequestBody Body;
        /// <summary>
        /// Body stays null here.
        /// </summary>
        public GetMessagesRequest() { }
        /// <summary>
        /// Wraps the caller's body object without copying it.
        /// </summary>
        public GetMessagesRequest(GetMessagesRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetMessagesRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMessagesResponse
    {
        /// <summary>
        /// Bound to the GetMessagesResponse element of the reply, in the same namespace as the
        /// request.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMessagesResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetMessagesResponseBody Body;
        /// <summary>
        /// Creates a response with no body.
        /// </summary>
        public GetMessagesResponse() { }
        /// <summary>
        /// Holds the same body reference that is passed.
        /// </summary>
        public GetMessagesResponse(GetMessagesResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetMessagesResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserNameRequest
    {
        /// <summary>
        /// The request body goes out as a single GetUserName element; Order=0 places it first.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserName", Namespace="http://tempuri.org/", Order=0)]
        public GetUserNameRequestBody Body;
        /// <summary>
        /// Body is left null until set.
        /// </summary>
        public GetUserNameRequest() { }
        /// <summary>
        /// Assigns the body reference as is.
        /// </summary>
        public GetUserNameRequest(GetUserNameRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUserNameRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserNameResponse
    {
        /// <summary>
        /// Matched on the reply by the element GetUserNameResponse.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserNameResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetUserNameResponseBody Body;
        /// <summary>
        /// Body is null.
        /// </summary>
        public GetUserNameResponse() { }
        /// <summary>
        /// Keeps the given body reference.
        /// </summary>
        public GetUserNameResponse(GetUserNameResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUserNameResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateGuidRequest
    {
        /// <summary>
        /// Written as the ValidateGuid element of the SOAP body, unwrapped, in the service's XML
        /// namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateGuid", Namespace="http://tempuri.org/", Order=0)]
        public ValidateGuidRequestBody Body;
        /// <summary>
        /// Leaves Body unassigned, that is, null.
        /// </summary>
        public ValidateGuidRequest() { }
        /// <summary>
        /// Stores the reference, so later changes to that body object show in what is sent.
        /// </summary>
        public ValidateGuidRequest(ValidateGuidRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateGuidRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateGuidResponse
    {
        /// <summary>
        /// Read from the ValidateGuidResponse element in the reply body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateGuidResponse", Namespace="http://tempuri.org/", Order=0)]
        public ValidateGuidResponseBody Body;
        /// <summary>
        /// Body starts null.
        /// </summary>
        public ValidateGuidResponse() { }
        /// <summary>
        /// Assigns the given body without copying it.
        /// </summary>
        public ValidateGuidResponse(ValidateGuidResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateGuidResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserInformationByGUIDRequest
    {
        /// <summary>
        /// Body becomes the only element of the request, named GetUserInformationByGUID; Name and
        /// Namespace must match the service for the call to be understood.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserInformationByGUID", Namespace="http://tempuri.org/", Order=0)]
        public GetUserInformationByGUIDRequestBody Body;
        /// <summary>
        /// Body is null until assigned.
        /// </summary>
        public GetUserInformationByGUIDRequest() { }
        /// <summary>
        /// Keeps the body reference passed in.
        /// </summary>
        public GetUserInformationByGUIDRequest(GetUserInformationByGUIDRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUserInformationByGUIDRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserInformationByGUIDResponse
    {
        /// <summary>
        /// Bound to GetUserInformationByGUIDResponse, the operation name plus Response, in the
        /// reply body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserInformationByGUIDResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetUserInformationByGUIDResponseBody Body;
        /// <summary>
        /// Creates a response with Body null.
        /// </summary>
        public GetUserInformationByGUIDResponse() { }
        /// <summary>
        /// Stores the given body by reference.
        /// </summary>
        public GetUserInformationByGUIDResponse(GetUserInformationByGUIDResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUserInformationByGUIDResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUserInformationAppByGUIDRequest
    {
        /// <summary>
        /// Serialized as the GetUserInformationAppByGUID element, the single element of the
        /// unwrapped request body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserInformationAppByGUID", Namespace="http://tempuri.org/", Order=0)]
        public GetUserInformationAppByGUIDRequestBody Body;
        /// <summary>
        /// Body remains null until the caller sets it.
        /// </summary>
        public GetUserInformationAppByGUIDRequest() { }
        /// <summary>
        /// Holds the caller's body object, not a copy.
        /// </summary>
        public GetUserInformationAppByGUIDRequest(GetUserInformationAppByGUIDRequestBody Body) { this.Body = Body; }
    }
}
