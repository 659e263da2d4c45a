// Written for the build: the message classes and the WCF client of the ConsultMessagesForMLDSoap service contract
// (its interface is first-commit); the address comes from the settings through WebServiceTool.
namespace SupplyTrack.WSConsultMessagesForMLD
{
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EmailToMLDRequest
    {
        /// <summary>
        /// Because the contract is unwrapped, this single member is the whole SOAP body. It
        /// serializes as an EmailToMLD element holding userID, emailTo, messageID and emailFrom in
        /// that order.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EmailToMLD", Namespace="http://tempuri.org/", Order=0)]
        public EmailToMLDRequestBody Body;
        /// <summary>
        /// Leaves Body null until it is assigned; the client wrappers use the other constructor
        /// instead.
        /// </summary>
        public EmailToMLDRequest() { }
        /// <summary>
        /// The parameter shares the field's name, so this. is needed to reach the field.
        /// </summary>
        public EmailToMLDRequest(EmailToMLDRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class EmailToMLDRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class EmailToMLDResponse
    {
        /// <summary>
        /// EmailToMLDResponseBody declares no fields, so the reply carries nothing to read and the
        /// EmailToMLD wrapper returns void.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="EmailToMLDResponse", Namespace="http://tempuri.org/", Order=0)]
        public EmailToMLDResponseBody Body;
        public EmailToMLDResponse() { }
        public EmailToMLDResponse(EmailToMLDResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class EmailToMLDResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEmailRequest
    {
        /// <summary>
        /// The GetEmail element holds userID, messageID, email and culture, with Order 0 to 3.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetEmail", Namespace="http://tempuri.org/", Order=0)]
        public GetEmailRequestBody Body;
        public GetEmailRequest() { }
        public GetEmailRequest(GetEmailRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetEmailRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetEmailResponse
    {
        /// <summary>
        /// Holds a single string, GetEmailResult, which the GetEmail wrapper returns as is.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetEmailResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetEmailResponseBody Body;
        public GetEmailResponse() { }
        public GetEmailResponse(GetEmailResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetEmailResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetAbuseReportRequest
    {
        /// <summary>
        /// The GetAbuseReport element carries only userID.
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
        /// The reply's only field is the GetAbuseReportResult string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAbuseReportResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetAbuseReportResponseBody Body;
        public GetAbuseReportResponse() { }
        public GetAbuseReportResponse(GetAbuseReportResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetAbuseReportResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class SendNotificationRequest
    {
        /// <summary>
        /// The SendNotification element holds user, post and email, in that order.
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
        /// The body declares no fields, so the SendNotification wrapper discards the response.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendNotificationResponse", Namespace="http://tempuri.org/", Order=0)]
        public SendNotificationResponseBody Body;
        public SendNotificationResponse() { }
        public SendNotificationResponse(SendNotificationResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class SendNotificationResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecipientsRequest
    {
        /// <summary>
        /// The GetRecipients element holds userID then messageID. Both are strings, so numeric ids
        /// must become text first, e.g. 42 as "42".
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecipients", Namespace="http://tempuri.org/", Order=0)]
        public GetRecipientsRequestBody Body;
        public GetRecipientsRequest() { }
        public GetRecipientsRequest(GetRecipientsRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetRecipientsRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetRecipientsResponse
    {
        /// <summary>
        /// Carries the GetRecipientsResult string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecipientsResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetRecipientsResponseBody Body;
        public GetRecipientsResponse() { }
        public GetRecipientsResponse(GetRecipientsResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetRecipientsResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDirectoryFilterRequest
    {
        /// <summary>
        /// Has the same two fields as GetRecipients, ToggleLike and ToggleImportant, so in the body
        /// only the element name, GetDirectoryFilter, tells the requests apart.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDirectoryFilter", Namespace="http://tempuri.org/", Order=0)]
        public GetDirectoryFilterRequestBody Body;
        public GetDirectoryFilterRequest() { }
        public GetDirectoryFilterRequest(GetDirectoryFilterRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetDirectoryFilterRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class GetDirectoryFilterResponse
    {
        /// <summary>
        /// Carries the GetDirectoryFilterResult string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDirectoryFilterResponse", Namespace="http://tempuri.org/", Order=0)]
        public GetDirectoryFilterResponseBody Body;
        public GetDirectoryFilterResponse() { }
        public GetDirectoryFilterResponse(GetDirectoryFilterResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class GetDirectoryFilterResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ShowDirectoryEmailRequest
    {
        /// <summary>
        /// The ShowDirectoryEmail element holds messageID then email.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ShowDirectoryEmail", Namespace="http://tempuri.org/", Order=0)]
        public ShowDirectoryEmailRequestBody Body;
        public ShowDirectoryEmailRequest() { }
        public ShowDirectoryEmailRequest(ShowDirectoryEmailRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ShowDirectoryEmailRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ShowDirectoryEmailResponse
    {
        /// <summary>
        /// Carries the ShowDirectoryEmailResult string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ShowDirectoryEmailResponse", Namespace="http://tempuri.org/", Order=0)]
        public ShowDirectoryEmailResponseBody Body;
        public ShowDirectoryEmailResponse() { }
        public ShowDirectoryEmailResponse(ShowDirectoryEmailResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ShowDirectoryEmailResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ToggleLikeRequest
    {
        /// <summary>
        /// The ToggleLike element holds userID and messageID.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ToggleLike", Namespace="http://tempuri.org/", Order=0)]
        public ToggleLikeRequestBody Body;
        public ToggleLikeRequest() { }
        public ToggleLikeRequest(ToggleLikeRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ToggleLikeRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ToggleLikeResponse
    {
        /// <summary>
        /// Empty body: the call reports no resulting state.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ToggleLikeResponse", Namespace="http://tempuri.org/", Order=0)]
        public ToggleLikeResponseBody Body;
        public ToggleLikeResponse() { }
        public ToggleLikeResponse(ToggleLikeResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ToggleLikeResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ToggleImportantRequest
    {
        /// <summary>
        /// The ToggleImportant element has the same shape as ToggleLike.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ToggleImportant", Namespace="http://tempuri.org/", Order=0)]
        public ToggleImportantRequestBody Body;
        public ToggleImportantRequest() { }
        public ToggleImportantRequest(ToggleImportantRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ToggleImportantRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ToggleImportantResponse
    {
        /// <summary>
        /// Empty body, as for ToggleLike.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ToggleImportantResponse", Namespace="http://tempuri.org/", Order=0)]
        public ToggleImportantResponseBody Body;
        public ToggleImportantResponse() { }
        public ToggleImportantResponse(ToggleImportantResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ToggleImportantResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteChildRequest
    {
        /// <summary>
        /// The DeleteChild element holds parentID, childID and userID, all strings.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteChild", Namespace="http://tempuri.org/", Order=0)]
        public DeleteChildRequestBody Body;
        public DeleteChildRequest() { }
        public DeleteChildRequest(DeleteChildRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DeleteChildRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class DeleteChildResponse
    {
        /// <summary>
        /// Empty body; the DeleteChild wrapper returns void.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="DeleteChildResponse", Namespace="http://tempuri.org/", Order=0)]
        public DeleteChildResponseBody Body;
        public DeleteChildResponse() { }
        public DeleteChildResponse(DeleteChildResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class DeleteChildResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LikesPeopleRequest
    {
        /// <summary>
        /// The LikesPeople element carries only messageID.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LikesPeople", Namespace="http://tempuri.org/", Order=0)]
        public LikesPeopleRequestBody Body;
        public LikesPeopleRequest() { }
        public LikesPeopleRequest(LikesPeopleRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LikesPeopleRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class LikesPeopleResponse
    {
        /// <summary>
        /// Carries the LikesPeopleResult string.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="LikesPeopleResponse", Namespace="http://tempuri.org/", Order=0)]
        public LikesPeopleResponseBody Body;
        public LikesPeopleResponse() { }
        public LikesPeopleResponse(LikesPeopleResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class LikesPeopleResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateMessagesFromMLDRequest
    {
        /// <summary>
        /// The UpdateMessagesFromMLD element holds text, link, messageImage, parentID and
        /// senderEmail. parentID is the only int among them.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateMessagesFromMLD", Namespace="http://tempuri.org/", Order=0)]
        public UpdateMessagesFromMLDRequestBody Body;
        public UpdateMessagesFromMLDRequest() { }
        public UpdateMessagesFromMLDRequest(UpdateMessagesFromMLDRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateMessagesFromMLDRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class UpdateMessagesFromMLDResponse
    {
        /// <summary>
        /// Carries the bool UpdateMessagesFromMLDResult.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="UpdateMessagesFromMLDResponse", Namespace="http://tempuri.org/", Order=0)]
        public UpdateMessagesFromMLDResponseBody Body;
        public UpdateMessagesFromMLDResponse() { }
        public UpdateMessagesFromMLDResponse(UpdateMessagesFromMLDResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateMessagesFromMLDResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ConsultMessagesRequest
    {
        /// <summary>
        /// The ConsultMessages element holds the nine filter fields, with Order 0 to 8.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ConsultMessages", Namespace="http://tempuri.org/", Order=0)]
        public ConsultMessagesRequestBody Body;
        public ConsultMessagesRequest() { }
        public ConsultMessagesRequest(ConsultMessagesRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ConsultMessagesRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class ConsultMessagesResponse
    {
        /// <summary>
        /// Carries the MessageMLD array, whose entries can nest answers in ChildsMLD.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="ConsultMessagesResponse", Namespace="http://tempuri.org/", Order=0)]
        public ConsultMessagesResponseBody Body;
        public ConsultMessagesResponse() { }
        public ConsultMessagesResponse(ConsultMessagesResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class ConsultMessagesResponseBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MarkAsUrgentRequest
    {
        /// <summary>
        /// The MarkAsUrgent element holds the fourteen fields, with Order 0 to 13.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MarkAsUrgent", Namespace="http://tempuri.org/", Order=0)]
        public MarkAsUrgentRequestBody Body;
        public MarkAsUrgentRequest() { }
        public MarkAsUrgentRequest(MarkAsUrgentRequestBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MarkAsUrgentRequestBody { }
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class MarkAsUrgentResponse
    {
        /// <summary>
        /// Empty body; the MarkAsUrgent wrapper returns void.
        /// </summary>
        [System.ServiceModel.MessageBodyMemberAttribute(Name="MarkAsUrgentResponse", Namespace="http://tempuri.org/", Order=0)]
        public MarkAsUrgentResponseBody Body;
        public MarkAsUrgentResponse() { }
        public MarkAsUrgentResponse(MarkAsUrgentResponseBody Body) { this.Body = Body; }
    }
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class MarkAsUrgentResponseBody { }

    public partial class ConsultMessagesForMLDSoapClient : System.ServiceModel.ClientBase<ConsultMessagesForMLDSoap>, ConsultMessagesForMLDSoap
    {
        /// <summary>
        /// There is no parameterless constructor, so every instance needs a binding and an address.
        /// </summary>
        public ConsultMessagesForMLDSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : base(binding, remoteAddress) { }
        /// <summary>
        /// Each method below is an explicit contract implementation that forwards the request
        /// unchanged over the channel and returns the raw response message. The public wrappers
        /// unwrap Body.
        /// </summary>
        SupplyTrack.WSConsultMessagesForMLD.EmailToMLDResponse ConsultMessagesForMLDSoap.EmailToMLD(SupplyTrack.WSConsultMessagesForMLD.EmailToMLDRequest request) { return base.Channel.EmailToMLD(request); }
        /// <summary>
        /// GetEmail returns the whole response; its wrapper reads GetEmailResult from Body.
        /// </summary>
        SupplyTrack.WSConsultMessagesForMLD.GetEmailResponse ConsultMessagesForMLDSoap.GetEmail(SupplyTrack.WSConsultMessagesForMLD.GetEmailRequest request) { return base.Channel.GetEmail(request); }
        SupplyTrack.WSConsultMessagesForMLD.GetAbuseReportResponse ConsultMessagesForMLDSoap.GetAbuseReport(SupplyTrack.WSConsultMessagesForMLD.GetAbuseReportRequest request) { return base.Channel.GetAbuseReport(request); }
        /// <summary>
        /// The response of this call is returned here but dropped by the SendNotification wrapper.
        /// </summary>
        SupplyTrack.WSConsultMessagesForMLD.SendNotificationResponse ConsultMessagesForMLDSoap.SendNotification(SupplyTrack.WSConsultMessagesForMLD.SendNotificationRequest request) { return base.Channel.SendNotification(request); }
        SupplyTrack.WSConsultMessagesForMLD.GetRecipientsResponse ConsultMessagesForMLDSoap.GetRecipients(SupplyTrack.WSConsultMessagesForMLD.GetRecipientsRequest request) { return base.Channel.GetRecipients(request); }
        SupplyTrack.WSConsultMessagesForMLD.GetDirectoryFilterResponse ConsultMessagesForMLDSoap.GetDirectoryFilter(SupplyTrack.WSConsultMessagesForMLD.GetDirectoryFilterRequest request) { return base.Channel.GetDirectoryFilter(request); }
        SupplyTrack.WSConsultMessagesForMLD.ShowDirectoryEmailResponse ConsultMessagesForMLDSoap.ShowDirectoryEmail(SupplyTrack.WSConsultMessagesForMLD.ShowDirectoryEmailRequest request) { return base.Channel.ShowDirectoryEmail(request); }
        /// <summary>
        /// ToggleLike and ToggleImportant forward identically shaped requests; only the contract
        /// method and its element name differ.
        /// </summary>
        SupplyTrack.WSConsultMessagesForMLD.ToggleLikeResponse ConsultMessagesForMLDSoap.ToggleLike(SupplyTrack.WSConsultMessagesForMLD.ToggleLikeRequest request) { return base.Channel.ToggleLike(request); }
        SupplyTrack.WSConsultMessagesForMLD.ToggleImportantResponse ConsultMessagesForMLDSoap.ToggleImportant(SupplyTrack.WSConsultMessagesForMLD.ToggleImportantRequest request) { return base.Channel.ToggleImportant(request); }
        SupplyTrack.WSConsultMessagesForMLD.DeleteChildResponse ConsultMessagesForMLDSoap.DeleteChild(SupplyTrack.WSConsultMessagesForMLD.DeleteChildRequest request) { return base.Channel.DeleteChild(request); }
        SupplyTrack.WSConsultMessagesForMLD.LikesPeopleResponse ConsultMessagesForMLDSoap.LikesPeople(SupplyTrack.WSConsultMessagesForMLD.LikesPeopleRequest request) { return base.Channel.LikesPeople(request); }
        /// <summary>
        /// Returns the response whose body holds the bool that UpdateMessagesFromMLD passes back.
        /// </summary>
        SupplyTrack.WSConsultMessagesForMLD.UpdateMessagesFromMLDResponse ConsultMessagesForMLDSoap.UpdateMessagesFromMLD(SupplyTrack.WSConsultMessagesForMLD.UpdateMessagesFromMLDRequest request) { return base.Channel.UpdateMessagesFromMLD(request); }
        /// <summary>
        /// The heaviest call, carrying nine request fields and returning the message tree.
        /// </summary>
        SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesResponse ConsultMessagesForMLDSoap.ConsultMessages(SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesRequest request) { return base.Channel.ConsultMessages(request); }
        /// <summary>
        /// The last contract method; its empty response is dropped by the wrapper.
        /// </summary>
        SupplyTrack.WSConsultMessagesForMLD.MarkAsUrgentResponse ConsultMessagesForMLDSoap.MarkAsUrgent(SupplyTrack.WSConsultMessagesForMLD.MarkAsUrgentRequest request) { return base.Channel.MarkAsUrgent(request); }
    }
}
