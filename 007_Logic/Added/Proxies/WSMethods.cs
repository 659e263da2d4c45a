// Written for the build: the message classes and the WCF client of the WSMethodsSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSMethods
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SolveExceptionRequest
    {
        /// <summary>
        /// The contract is unwrapped, so this field is the whole SOAP body of the SolveException
        /// call; the XML element gets the Name and Namespace given here, and Order 0 only decides
        /// position if more body members are added.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SolveException", Namespace="http://tempuri.org/", Order=0)]
        public SolveExceptionRequestBody Body;
        /// <summary>
        /// Body stays null after this constructor, so a message built this way gets its content by
        /// assigning Body later.
        /// </summary>
        public SolveExceptionRequest() { }
        /// <summary>
        /// Keeps the same body instance the caller passed, with no copy taken.
        /// </summary>
        public SolveExceptionRequest(SolveExceptionRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SolveExceptionRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SolveExceptionResponse
    {
        /// <summary>
        /// On the reply, the body element with this name is read into Body, and this object is what
        /// SolveException on the client returns.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SolveExceptionResponse", Namespace="http://tempuri.org/", Order=0)]
        public SolveExceptionResponseBody Body;
        public SolveExceptionResponse() { }
        public SolveExceptionResponse(SolveExceptionResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SolveExceptionResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ExchangeRateMethodRequest
    {
        /// <summary>
        /// The class name is not what goes on the wire; the ExchangeRateMethod element name comes
        /// only from Name, so renaming the C# type leaves the message format as it is.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ExchangeRateMethod", Namespace="http://tempuri.org/", Order=0)]
        public ExchangeRateMethodRequestBody Body;
        /// <summary>
        /// Used when the message is created first and Body is filled in afterwards.
        /// </summary>
        public ExchangeRateMethodRequest() { }
        public ExchangeRateMethodRequest(ExchangeRateMethodRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ExchangeRateMethodRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ExchangeRateMethodResponse
    {
        /// <summary>
        /// The reply element follows the pattern of the operation name plus a Response suffix, and
        /// the deserializer matches it against this Name and Namespace.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ExchangeRateMethodResponse", Namespace="http://tempuri.org/", Order=0)]
        public ExchangeRateMethodResponseBody Body;
        public ExchangeRateMethodResponse() { }
        public ExchangeRateMethodResponse(ExchangeRateMethodResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ExchangeRateMethodResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetActiveProductServiceRequest
    {
        /// <summary>
        /// The SetActiveProductService request element lives in the same namespace as every other
        /// body member in this namespace block, and that namespace also appears on the DataContract
        /// of the body types, so element and contents agree.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetActiveProductService", Namespace="http://tempuri.org/", Order=0)]
        public SetActiveProductServiceRequestBody Body;
        public SetActiveProductServiceRequest() { }
        /// <summary>
        /// Wraps an existing body object in the message that is passed to SetActiveProductService.
        /// </summary>
        public SetActiveProductServiceRequest(SetActiveProductServiceRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SetActiveProductServiceRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetActiveProductServiceResponse
    {
        /// <summary>
        /// Holds the deserialized reply body that the SetActiveProductService call on the client
        /// hands back to its caller.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetActiveProductServiceResponse", Namespace="http://tempuri.org/", Order=0)]
        public SetActiveProductServiceResponseBody Body;
        public SetActiveProductServiceResponse() { }
        public SetActiveProductServiceResponse(SetActiveProductServiceResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SetActiveProductServiceResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAccessGroupRequest
    {
        /// <summary>
        /// The SetAccessGroup request body; because the message is unwrapped, no extra wrapper
        /// element surrounds this one in the SOAP body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAccessGroup", Namespace="http://tempuri.org/", Order=0)]
        public SetAccessGroupRequestBody Body;
        public SetAccessGroupRequest() { }
        public SetAccessGroupRequest(SetAccessGroupRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SetAccessGroupRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetAccessGroupResponse
    {
        /// <summary>
        /// The reply for SetAccessGroup is bound here by element name. If the service sent a
        /// differently named element, it would not match this member.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetAccessGroupResponse", Namespace="http://tempuri.org/", Order=0)]
        public SetAccessGroupResponseBody Body;
        public SetAccessGroupResponse() { }
        public SetAccessGroupResponse(SetAccessGroupResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SetAccessGroupResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InviteUserTOGroupRequest
    {
        /// <summary>
        /// The element name keeps the operation's exact casing, InviteUserTOGroup, because XML
        /// element names are case-sensitive and must match character for character.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InviteUserTOGroup", Namespace="http://tempuri.org/", Order=0)]
        public InviteUserTOGroupRequestBody Body;
        public InviteUserTOGroupRequest() { }
        public InviteUserTOGroupRequest(InviteUserTOGroupRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class InviteUserTOGroupRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class InviteUserTOGroupResponse
    {
        /// <summary>
        /// Reply side of InviteUserTOGroup; it uses the same casing with the Response suffix added.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="InviteUserTOGroupResponse", Namespace="http://tempuri.org/", Order=0)]
        public InviteUserTOGroupResponseBody Body;
        public InviteUserTOGroupResponse() { }
        public InviteUserTOGroupResponse(InviteUserTOGroupResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class InviteUserTOGroupResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContactsDirectoryByGroupRequest
    {
        /// <summary>
        /// Request body for GetContactsDirectoryByGroup; the client method of the same name sends
        /// it.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetContactsDirectoryByGroup", Namespace="http://tempuri.org/", Order=0)]
        public GetContactsDirectoryByGroupRequestBody Body;
        public GetContactsDirectoryByGroupRequest() { }
        public GetContactsDirectoryByGroupRequest(GetContactsDirectoryByGroupRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetContactsDirectoryByGroupRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContactsDirectoryByGroupResponse
    {
        /// <summary>
        /// Receives the GetContactsDirectoryByGroup reply body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetContactsDirectoryByGroupResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetContactsDirectoryByGroupResponseBody Body;
        public GetContactsDirectoryByGroupResponse() { }
        public GetContactsDirectoryByGroupResponse(GetContactsDirectoryByGroupResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetContactsDirectoryByGroupResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMembersGroupRequest
    {
        /// <summary>
        /// Request element for GetMembersGroup, written as the sole child of the SOAP body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMembersGroup", Namespace="http://tempuri.org/", Order=0)]
        public GetMembersGroupRequestBody Body;
        public GetMembersGroupRequest() { }
        public GetMembersGroupRequest(GetMembersGroupRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetMembersGroupRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMembersGroupResponse
    {
        /// <summary>
        /// GetMembersGroup reply body, filled by the deserializer when the response arrives.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMembersGroupResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetMembersGroupResponseBody Body;
        public GetMembersGroupResponse() { }
        public GetMembersGroupResponse(GetMembersGroupResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetMembersGroupResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbuseReportRequest
    {
        /// <summary>
        /// Request element for GetAbuseReport; Namespace must be the same one used on the matching
        /// body DataContract so that the element and its contents resolve together.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAbuseReport", Namespace="http://tempuri.org/", Order=0)]
        public GetAbuseReportRequestBody Body;
        public GetAbuseReportRequest() { }
        public GetAbuseReportRequest(GetAbuseReportRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetAbuseReportRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbuseReportResponse
    {
        /// <summary>
        /// Reply body of GetAbuseReport.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAbuseReportResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetAbuseReportResponseBody Body;
        public GetAbuseReportResponse() { }
        public GetAbuseReportResponse(GetAbuseReportResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetAbuseReportResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContactSalesRequest
    {
        /// <summary>
        /// Request element for GetContactSales.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetContactSales", Namespace="http://tempuri.org/", Order=0)]
        public GetContactSalesRequestBody Body;
        public GetContactSalesRequest() { }
        public GetContactSalesRequest(GetContactSalesRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetContactSalesRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetContactSalesResponse
    {
        /// <summary>
        /// Reply element for GetContactSales, read into Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetContactSalesResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetContactSalesResponseBody Body;
        public GetContactSalesResponse() { }
        public GetContactSalesResponse(GetContactSalesResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetContactSalesResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerateUrlHQRequest
    {
        /// <summary>
        /// Request element for GenerateUrlHQ; the name keeps the upper-case HQ, which the wire
        /// format needs exactly as written.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateUrlHQ", Namespace="http://tempuri.org/", Order=0)]
        public GenerateUrlHQRequestBody Body;
        public GenerateUrlHQRequest() { }
        public GenerateUrlHQRequest(GenerateUrlHQRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GenerateUrlHQRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GenerateUrlHQResponse
    {
        /// <summary>
        /// Reply body of GenerateUrlHQ.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GenerateUrlHQResponse", Namespace="http://tempuri.org/", Order=0)]
        public GenerateUrlHQResponseBody Body;
        public GenerateUrlHQResponse() { }
        public GenerateUrlHQResponse(GenerateUrlHQResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GenerateUrlHQResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDirectoryContactsRequest
    {
        /// <summary>
        /// Request element for GetDirectoryContacts.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDirectoryContacts", Namespace="http://tempuri.org/", Order=0)]
        public GetDirectoryContactsRequestBody Body;
        public GetDirectoryContactsRequest() { }
        public GetDirectoryContactsRequest(GetDirectoryContactsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetDirectoryContactsRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDirectoryContactsResponse
    {
        /// <summary>
        /// Reply element for GetDirectoryContacts, bound by name into Body.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDirectoryContactsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetDirectoryContactsResponseBody Body;
        public GetDirectoryContactsResponse() { }
        public GetDirectoryContactsResponse(GetDirectoryContactsResponseBody Body) { this.Body = Body; }
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendNotificationAdminRequest
    {
        /// <summary>
        /// Request element for SendNotificationAdmin; this is a separate operation from
        /// SendNotification, with its own element name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNotificationAdmin", Namespace="http://tempuri.org/", Order=0)]
        public SendNotificationAdminRequestBody Body;
        public SendNotificationAdminRequest() { }
        public SendNotificationAdminRequest(SendNotificationAdminRequestBody Body) { this.Body = Body; }
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendNotificationAdminResponse
    {
        /// <summary>
        /// Reply body of SendNotificationAdmin.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNotificationAdminResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendNotificationAdminResponseBody Body;
        public SendNotificationAdminResponse() { }
        public SendNotificationAdminResponse(SendNotificationAdminResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetDirectoryNotAdminRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDirectoryNotAdminResponse
    {
        /// <summary>
        /// Reply element for GetDirectoryNotAdmin, which the GetDirectoryNotAdmin client method
        /// returns.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDirectoryNotAdminResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetDirectoryNotAdminResponseBody Body;
        public GetDirectoryNotAdminResponse() { }
        public GetDirectoryNotAdminResponse(GetDirectoryNotAdminResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetDirectoryNotAdminResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAdminCompanyRequest
    {
        /// <summary>
        /// Request element for GetAdminCompany.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAdminCompany", Namespace="http://tempuri.org/", Order=0)]
        public GetAdminCompanyRequestBody Body;
        public GetAdminCompanyRequest() { }
        public GetAdminCompanyRequest(GetAdminCompanyRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetAdminCompanyRequestBody { }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetAdminCompanyResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendInboxRequestRequest
    {
        /// <summary>
        /// The operation itself is called SendInboxRequest, so appending the Request suffix gives
        /// the doubled class name; on the wire the element is still just SendInboxRequest.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendInboxRequest", Namespace="http://tempuri.org/", Order=0)]
        public SendInboxRequestRequestBody Body;
        public SendInboxRequestRequest() { }
        public SendInboxRequestRequest(SendInboxRequestRequestBody Body) { this.Body = Body; }
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDiscussionParentRequest
    {
        /// <summary>
        /// Request element for GetDiscussionParent.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDiscussionParent", Namespace="http://tempuri.org/", Order=0)]
        public GetDiscussionParentRequestBody Body;
        public GetDiscussionParentRequest() { }
        public GetDiscussionParentRequest(GetDiscussionParentRequestBody Body) { this.Body = Body; }
    }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDiscussionParentResponse
    {
        /// <summary>
        /// Reply body of GetDiscussionParent.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDiscussionParentResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetDiscussionParentResponseBody Body;
        public GetDiscussionParentResponse() { }
        public GetDiscussionParentResponse(GetDiscussionParentResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetNewPeopleRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetPeopleknowRequest
    {
        /// <summary>
        /// Request element for GetPeopleknow; the lower-case k is part of the element name and has
        /// to stay as written.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPeopleknow", Namespace="http://tempuri.org/", Order=0)]
        public GetPeopleknowRequestBody Body;
        public GetPeopleknowRequest() { }
        public GetPeopleknowRequest(GetPeopleknowRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetPeopleknowResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendNotificationRequest
    {
        /// <summary>
        /// Request element for SendNotification; it is distinct from the SendNotificationAdmin
        /// element above.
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
        /// Reply body of SendNotification.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNotificationResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendNotificationResponseBody Body;
        public SendNotificationResponse() { }
        public SendNotificationResponse(SendNotificationResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SendNotificationResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDirectoryFilterRequest
    {
        /// <summary>
        /// Request element for GetDirectoryFilter.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDirectoryFilter", Namespace="http://tempuri.org/", Order=0)]
        public GetDirectoryFilterRequestBody Body;
        public GetDirectoryFilterRequest() { }
        public GetDirectoryFilterRequest(GetDirectoryFilterRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetDirectoryFilterRequestBody { }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetDirectoryFilterResponseBody { }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetRecipientsRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecipientsResponse
    {
        /// <summary>
        /// Reply element for GetRecipients, read into Body when the response is deserialized.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecipientsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetRecipientsResponseBody Body;
        public GetRecipientsResponse() { }
        public GetRecipientsResponse(GetRecipientsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetRecipientsResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMapsRequest
    {
        /// <summary>
        /// Request element for GetMaps.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMaps", Namespace="http://tempuri.org/", Order=0)]
        public GetMapsRequestBody Body;
        public GetMapsRequest() { }
        public GetMapsRequest(GetMapsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetMapsRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetMapsResponse
    {
        /// <summary>
        /// Reply body of GetMaps.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetMapsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetMapsResponseBody Body;
        public GetMapsResponse() { }
        public GetMapsResponse(GetMapsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetMapsResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckURLHeadquartersRequest
    {
        /// <summary>
        /// Request element for CheckURLHeadquarters; URL is upper-case in the element name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckURLHeadquarters", Namespace="http://tempuri.org/", Order=0)]
        public CheckURLHeadquartersRequestBody Body;
        public CheckURLHeadquartersRequest() { }
        public CheckURLHeadquartersRequest(CheckURLHeadquartersRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CheckURLHeadquartersRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckURLHeadquartersResponse
    {
        /// <summary>
        /// Reply body of CheckURLHeadquarters.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckURLHeadquartersResponse", Namespace="http://tempuri.org/", Order=0)]
        public CheckURLHeadquartersResponseBody Body;
        public CheckURLHeadquartersResponse() { }
        public CheckURLHeadquartersResponse(CheckURLHeadquartersResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class CheckURLHeadquartersResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidUserRequest
    {
        /// <summary>
        /// Request element for ValidUser.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidUser", Namespace="http://tempuri.org/", Order=0)]
        public ValidUserRequestBody Body;
        public ValidUserRequest() { }
        public ValidUserRequest(ValidUserRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidUserRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidUserResponse
    {
        /// <summary>
        /// Reply body of ValidUser, which the ValidUser client method returns.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidUserResponse", Namespace="http://tempuri.org/", Order=0)]
        public ValidUserResponseBody Body;
        public ValidUserResponse() { }
        public ValidUserResponse(ValidUserResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidUserResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MarkImportantRequest
    {
        /// <summary>
        /// Request element for MarkImportant.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MarkImportant", Namespace="http://tempuri.org/", Order=0)]
        public MarkImportantRequestBody Body;
        public MarkImportantRequest() { }
        public MarkImportantRequest(MarkImportantRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MarkImportantRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MarkImportantResponse
    {
        /// <summary>
        /// Reply body of MarkImportant.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MarkImportantResponse", Namespace="http://tempuri.org/", Order=0)]
        public MarkImportantResponseBody Body;
        public MarkImportantResponse() { }
        public MarkImportantResponse(MarkImportantResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MarkImportantResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MarkReadRequest
    {
        /// <summary>
        /// Request element for MarkRead.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MarkRead", Namespace="http://tempuri.org/", Order=0)]
        public MarkReadRequestBody Body;
        public MarkReadRequest() { }
        public MarkReadRequest(MarkReadRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MarkReadRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MarkReadResponse
    {
        /// <summary>
        /// Reply body of MarkRead.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MarkReadResponse", Namespace="http://tempuri.org/", Order=0)]
        public MarkReadResponseBody Body;
        public MarkReadResponse() { }
        public MarkReadResponse(MarkReadResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MarkReadResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GuardaVisibilityRequest
    {
        /// <summary>
        /// Request element for GuardaVisibility, sent under that exact name.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GuardaVisibility", Namespace="http://tempuri.org/", Order=0)]
        public GuardaVisibilityRequestBody Body;
        public GuardaVisibilityRequest() { }
        public GuardaVisibilityRequest(GuardaVisibilityRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GuardaVisibilityRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GuardaVisibilityResponse
    {
        /// <summary>
        /// Reply body of GuardaVisibility.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GuardaVisibilityResponse", Namespace="http://tempuri.org/", Order=0)]
        public GuardaVisibilityResponseBody Body;
        public GuardaVisibilityResponse() { }
        public GuardaVisibilityResponse(GuardaVisibilityResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GuardaVisibilityResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateViewOverRequest
    {
        /// <summary>
        /// Request element for UpdateViewOver.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateViewOver", Namespace="http://tempuri.org/", Order=0)]
        public UpdateViewOverRequestBody Body;
        public UpdateViewOverRequest() { }
        public UpdateViewOverRequest(UpdateViewOverRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateViewOverRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateViewOverResponse
    {
        /// <summary>
        /// Reply body of UpdateViewOver.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateViewOverResponse", Namespace="http://tempuri.org/", Order=0)]
        public UpdateViewOverResponseBody Body;
        public UpdateViewOverResponse() { }
        public UpdateViewOverResponse(UpdateViewOverResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateViewOverResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateViewNewsRequest
    {
        /// <summary>
        /// Request element for UpdateViewNews.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateViewNews", Namespace="http://tempuri.org/", Order=0)]
        public UpdateViewNewsRequestBody Body;
        public UpdateViewNewsRequest() { }
        public UpdateViewNewsRequest(UpdateViewNewsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateViewNewsRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateViewNewsResponse
    {
        /// <summary>
        /// Reply body of UpdateViewNews.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateViewNewsResponse", Namespace="http://tempuri.org/", Order=0)]
        public UpdateViewNewsResponseBody Body;
        public UpdateViewNewsResponse() { }
        public UpdateViewNewsResponse(UpdateViewNewsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateViewNewsResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUploadStatusRequest
    {
        /// <summary>
        /// Request element for GetUploadStatus.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUploadStatus", Namespace="http://tempuri.org/", Order=0)]
        public GetUploadStatusRequestBody Body;
        public GetUploadStatusRequest() { }
        public GetUploadStatusRequest(GetUploadStatusRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUploadStatusRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetUploadStatusResponse
    {
        /// <summary>
        /// Reply body of GetUploadStatus.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUploadStatusResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetUploadStatusResponseBody Body;
        public GetUploadStatusResponse() { }
        public GetUploadStatusResponse(GetUploadStatusResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetUploadStatusResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateInternetAddressRequest
    {
        /// <summary>
        /// Request element for ValidateInternetAddress.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateInternetAddress", Namespace="http://tempuri.org/", Order=0)]
        public ValidateInternetAddressRequestBody Body;
        public ValidateInternetAddressRequest() { }
        public ValidateInternetAddressRequest(ValidateInternetAddressRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateInternetAddressRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ValidateInternetAddressResponse
    {
        /// <summary>
        /// Reply body of ValidateInternetAddress.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ValidateInternetAddressResponse", Namespace="http://tempuri.org/", Order=0)]
        public ValidateInternetAddressResponseBody Body;
        public ValidateInternetAddressResponse() { }
        public ValidateInternetAddressResponse(ValidateInternetAddressResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ValidateInternetAddressResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetSkipPanelLoadRequest
    {
        /// <summary>
        /// Request element for SetSkipPanelLoad.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetSkipPanelLoad", Namespace="http://tempuri.org/", Order=0)]
        public SetSkipPanelLoadRequestBody Body;
        public SetSkipPanelLoadRequest() { }
        public SetSkipPanelLoadRequest(SetSkipPanelLoadRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SetSkipPanelLoadRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetSkipPanelLoadResponse
    {
        /// <summary>
        /// Reply body of SetSkipPanelLoad.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetSkipPanelLoadResponse", Namespace="http://tempuri.org/", Order=0)]
        public SetSkipPanelLoadResponseBody Body;
        public SetSkipPanelLoadResponse() { }
        public SetSkipPanelLoadResponse(SetSkipPanelLoadResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SetSkipPanelLoadResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetSkipMenuRequest
    {
        /// <summary>
        /// Request element for SetSkipMenu, the last message pair that this client uses.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetSkipMenu", Namespace="http://tempuri.org/", Order=0)]
        public SetSkipMenuRequestBody Body;
        public SetSkipMenuRequest() { }
        public SetSkipMenuRequest(SetSkipMenuRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SetSkipMenuRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SetSkipMenuResponse
    {
        /// <summary>
        /// Reply body of SetSkipMenu, which the final client method returns.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SetSkipMenuResponse", Namespace="http://tempuri.org/", Order=0)]
        public SetSkipMenuResponseBody Body;
        public SetSkipMenuResponse() { }
        public SetSkipMenuResponse(SetSkipMenuResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SetSkipMenuResponseBody { }

    public partial class WSMethodsSoapClient : System.ServiceModel.ClientBase<WSMethodsSoap>, WSMethodsSoap
    {
        /// <summary>
        /// The caller passes in both binding and address, so no endpoint configuration is read. The
        /// channel is created from these the first time Channel is used, and ClientBase opens it on
        /// the first call if the client has not been opened yet.
        /// </summary>
        public WSMethodsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// Each operation is implemented explicitly, so code holding a WSMethodsSoapClient has to
        /// use it through a WSMethodsSoap reference. There is no try block here, so a fault or
        /// communication exception from the channel reaches the caller unchanged.
        /// </summary>
        SupplyTrack.WSMethods.SolveExceptionResponse WSMethodsSoap.SolveException(SupplyTrack.WSMethods.SolveExceptionRequest request) { return base.Channel.SolveException(request); }
        /// <summary>
        /// Passes the ExchangeRateMethod message straight to the channel and returns the
        /// deserialized reply, adding no logic of its own.
        /// </summary>
        SupplyTrack.WSMethods.ExchangeRateMethodResponse WSMethodsSoap.ExchangeRateMethod(SupplyTrack.WSMethods.ExchangeRateMethodRequest request) { return base.Channel.ExchangeRateMethod(request); }
        /// <summary>
        /// Like the other message-contract operations here, it is one synchronous round trip that
        /// blocks until the reply arrives or the binding's timeout ends the call.
        /// </summary>
        SupplyTrack.WSMethods.SetActiveProductServiceResponse WSMethodsSoap.SetActiveProductService(SupplyTrack.WSMethods.SetActiveProductServiceRequest request) { return base.Channel.SetActiveProductService(request); }
        /// <summary>
        /// The SetAccessGroup request goes out as built by the caller; nothing is checked or
        /// defaulted before sending.
        /// </summary>
        SupplyTrack.WSMethods.SetAccessGroupResponse WSMethodsSoap.SetAccessGroup(SupplyTrack.WSMethods.SetAccessGroupRequest request) { return base.Channel.SetAccessGroup(request); }
        /// <summary>
        /// Forwards InviteUserTOGroup; the casing of the method matches the interface member it
        /// implements.
        /// </summary>
        SupplyTrack.WSMethods.InviteUserTOGroupResponse WSMethodsSoap.InviteUserTOGroup(SupplyTrack.WSMethods.InviteUserTOGroupRequest request) { return base.Channel.InviteUserTOGroup(request); }
        /// <summary>
        /// Forwards GetContactsDirectoryByGroup to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetContactsDirectoryByGroupResponse WSMethodsSoap.GetContactsDirectoryByGroup(SupplyTrack.WSMethods.GetContactsDirectoryByGroupRequest request) { return base.Channel.GetContactsDirectoryByGroup(request); }
        /// <summary>
        /// Forwards GetMembersGroup to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetMembersGroupResponse WSMethodsSoap.GetMembersGroup(SupplyTrack.WSMethods.GetMembersGroupRequest request) { return base.Channel.GetMembersGroup(request); }
        /// <summary>
        /// Forwards GetAbuseReport to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetAbuseReportResponse WSMethodsSoap.GetAbuseReport(SupplyTrack.WSMethods.GetAbuseReportRequest request) { return base.Channel.GetAbuseReport(request); }
        /// <summary>
        /// Forwards GetContactSales to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetContactSalesResponse WSMethodsSoap.GetContactSales(SupplyTrack.WSMethods.GetContactSalesRequest request) { return base.Channel.GetContactSales(request); }
        /// <summary>
        /// Forwards GenerateUrlHQ to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GenerateUrlHQResponse WSMethodsSoap.GenerateUrlHQ(SupplyTrack.WSMethods.GenerateUrlHQRequest request) { return base.Channel.GenerateUrlHQ(request); }
        /// <summary>
        /// Forwards GetDirectoryContacts to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetDirectoryContactsResponse WSMethodsSoap.GetDirectoryContacts(SupplyTrack.WSMethods.GetDirectoryContactsRequest request) { return base.Channel.GetDirectoryContacts(request); }
        /// <summary>
        /// Forwards SendNotificationAdmin; the reply type is the SendNotificationAdminResponse
        /// message, not its body.
        /// </summary>
        SupplyTrack.WSMethods.SendNotificationAdminResponse WSMethodsSoap.SendNotificationAdmin(SupplyTrack.WSMethods.SendNotificationAdminRequest request) { return base.Channel.SendNotificationAdmin(request); }
        /// <summary>
        /// Forwards GetDirectoryNotAdmin to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetDirectoryNotAdminResponse WSMethodsSoap.GetDirectoryNotAdmin(SupplyTrack.WSMethods.GetDirectoryNotAdminRequest request) { return base.Channel.GetDirectoryNotAdmin(request); }
        /// <summary>
        /// Forwards GetAdminCompany to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetAdminCompanyResponse WSMethodsSoap.GetAdminCompany(SupplyTrack.WSMethods.GetAdminCompanyRequest request) { return base.Channel.GetAdminCompany(request); }
        /// <summary>
        /// Forwards SendInboxRequest; the request type carries the doubled suffix explained at its
        /// message class.
        /// </summary>
        SupplyTrack.WSMethods.SendInboxRequestResponse WSMethodsSoap.SendInboxRequest(SupplyTrack.WSMethods.SendInboxRequestRequest request) { return base.Channel.SendInboxRequest(request); }
        /// <summary>
        /// Forwards GetPostParent to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetPostParentResponse WSMethodsSoap.GetPostParent(SupplyTrack.WSMethods.GetPostParentRequest request) { return base.Channel.GetPostParent(request); }
        /// <summary>
        /// Forwards GetDiscussionParent to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetDiscussionParentResponse WSMethodsSoap.GetDiscussionParent(SupplyTrack.WSMethods.GetDiscussionParentRequest request) { return base.Channel.GetDiscussionParent(request); }
        /// <summary>
        /// Forwards GetNewPeople to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetNewPeopleResponse WSMethodsSoap.GetNewPeople(SupplyTrack.WSMethods.GetNewPeopleRequest request) { return base.Channel.GetNewPeople(request); }
        /// <summary>
        /// Forwards GetPeopleknow to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetPeopleknowResponse WSMethodsSoap.GetPeopleknow(SupplyTrack.WSMethods.GetPeopleknowRequest request) { return base.Channel.GetPeopleknow(request); }
        /// <summary>
        /// Forwards SendNotification to the channel.
        /// </summary>
        SupplyTrack.WSMethods.SendNotificationResponse WSMethodsSoap.SendNotification(SupplyTrack.WSMethods.SendNotificationRequest request) { return base.Channel.SendNotification(request); }
        /// <summary>
        /// Forwards GetDirectoryFilter to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetDirectoryFilterResponse WSMethodsSoap.GetDirectoryFilter(SupplyTrack.WSMethods.GetDirectoryFilterRequest request) { return base.Channel.GetDirectoryFilter(request); }
        /// <summary>
        /// Forwards GetRecipients to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetRecipientsResponse WSMethodsSoap.GetRecipients(SupplyTrack.WSMethods.GetRecipientsRequest request) { return base.Channel.GetRecipients(request); }
        /// <summary>
        /// Forwards GetMaps to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetMapsResponse WSMethodsSoap.GetMaps(SupplyTrack.WSMethods.GetMapsRequest request) { return base.Channel.GetMaps(request); }
        /// <summary>
        /// Forwards CheckURLHeadquarters to the channel.
        /// </summary>
        SupplyTrack.WSMethods.CheckURLHeadquartersResponse WSMethodsSoap.CheckURLHeadquarters(SupplyTrack.WSMethods.CheckURLHeadquartersRequest request) { return base.Channel.CheckURLHeadquarters(request); }
        /// <summary>
        /// Forwards ValidUser to the channel.
        /// </summary>
        SupplyTrack.WSMethods.ValidUserResponse WSMethodsSoap.ValidUser(SupplyTrack.WSMethods.ValidUserRequest request) { return base.Channel.ValidUser(request); }
        /// <summary>
        /// Forwards MarkImportant to the channel.
        /// </summary>
        SupplyTrack.WSMethods.MarkImportantResponse WSMethodsSoap.MarkImportant(SupplyTrack.WSMethods.MarkImportantRequest request) { return base.Channel.MarkImportant(request); }
        /// <summary>
        /// Forwards MarkRead to the channel.
        /// </summary>
        SupplyTrack.WSMethods.MarkReadResponse WSMethodsSoap.MarkRead(SupplyTrack.WSMethods.MarkReadRequest request) { return base.Channel.MarkRead(request); }
        /// <summary>
        /// Forwards GuardaVisibility to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GuardaVisibilityResponse WSMethodsSoap.GuardaVisibility(SupplyTrack.WSMethods.GuardaVisibilityRequest request) { return base.Channel.GuardaVisibility(request); }
        /// <summary>
        /// Forwards UpdateViewOver to the channel.
        /// </summary>
        SupplyTrack.WSMethods.UpdateViewOverResponse WSMethodsSoap.UpdateViewOver(SupplyTrack.WSMethods.UpdateViewOverRequest request) { return base.Channel.UpdateViewOver(request); }
        /// <summary>
        /// Forwards UpdateViewNews to the channel.
        /// </summary>
        SupplyTrack.WSMethods.UpdateViewNewsResponse WSMethodsSoap.UpdateViewNews(SupplyTrack.WSMethods.UpdateViewNewsRequest request) { return base.Channel.UpdateViewNews(request); }
        /// <summary>
        /// Forwards GetUploadStatus to the channel.
        /// </summary>
        SupplyTrack.WSMethods.GetUploadStatusResponse WSMethodsSoap.GetUploadStatus(SupplyTrack.WSMethods.GetUploadStatusRequest request) { return base.Channel.GetUploadStatus(request); }
        /// <summary>
        /// Forwards ValidateInternetAddress to the channel.
        /// </summary>
        SupplyTrack.WSMethods.ValidateInternetAddressResponse WSMethodsSoap.ValidateInternetAddress(SupplyTrack.WSMethods.ValidateInternetAddressRequest request) { return base.Channel.ValidateInternetAddress(request); }
        /// <summary>
        /// Unlike the message-contract operations around it, this one takes a plain int and returns
        /// a plain int, so the caller builds no request object. UserID is passed through as given.
        /// </summary>
        int WSMethodsSoap.UpdateCountInbox(int UserID) { return base.Channel.UpdateCountInbox(UserID); }
        /// <summary>
        /// Also uses plain parameters: a Guid and an int go to the channel in that order, and a
        /// bool comes back directly, with no response message to unwrap.
        /// </summary>
        bool WSMethodsSoap.LikeVideo(System.Guid p_GUIDVideo, int p_UserID) { return base.Channel.LikeVideo(p_GUIDVideo, p_UserID); }
        /// <summary>
        /// Forwards SetSkipPanelLoad to the channel.
        /// </summary>
        SupplyTrack.WSMethods.SetSkipPanelLoadResponse WSMethodsSoap.SetSkipPanelLoad(SupplyTrack.WSMethods.SetSkipPanelLoadRequest request) { return base.Channel.SetSkipPanelLoad(request); }
        /// <summary>
        /// Forwards SetSkipMenu to the channel; like every operation in this client, it only
        /// delegates to Channel.
        /// </summary>
        SupplyTrack.WSMethods.SetSkipMenuResponse WSMethodsSoap.SetSkipMenu(SupplyTrack.WSMethods.SetSkipMenuRequest request) { return base.Channel.SetSkipMenu(request); }
    }
}
