namespace SupplyTrack.WSMethods {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSMethods.WSMethodsSoap")]
    public interface WSMethodsSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SolveException", ReplyAction="*")]
        SupplyTrack.WSMethods.SolveExceptionResponse SolveException(SupplyTrack.WSMethods.SolveExceptionRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ExchangeRateMethod", ReplyAction="*")]
        SupplyTrack.WSMethods.ExchangeRateMethodResponse ExchangeRateMethod(SupplyTrack.WSMethods.ExchangeRateMethodRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetActiveProductService", ReplyAction="*")]
        SupplyTrack.WSMethods.SetActiveProductServiceResponse SetActiveProductService(SupplyTrack.WSMethods.SetActiveProductServiceRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetAccessGroup", ReplyAction="*")]
        SupplyTrack.WSMethods.SetAccessGroupResponse SetAccessGroup(SupplyTrack.WSMethods.SetAccessGroupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/InviteUserTOGroup", ReplyAction="*")]
        SupplyTrack.WSMethods.InviteUserTOGroupResponse InviteUserTOGroup(SupplyTrack.WSMethods.InviteUserTOGroupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetContactsDirectoryByGroup", ReplyAction="*")]
        SupplyTrack.WSMethods.GetContactsDirectoryByGroupResponse GetContactsDirectoryByGroup(SupplyTrack.WSMethods.GetContactsDirectoryByGroupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMembersGroup", ReplyAction="*")]
        SupplyTrack.WSMethods.GetMembersGroupResponse GetMembersGroup(SupplyTrack.WSMethods.GetMembersGroupRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAbuseReport", ReplyAction="*")]
        SupplyTrack.WSMethods.GetAbuseReportResponse GetAbuseReport(SupplyTrack.WSMethods.GetAbuseReportRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetContactSales", ReplyAction="*")]
        SupplyTrack.WSMethods.GetContactSalesResponse GetContactSales(SupplyTrack.WSMethods.GetContactSalesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GenerateUrlHQ", ReplyAction="*")]
        SupplyTrack.WSMethods.GenerateUrlHQResponse GenerateUrlHQ(SupplyTrack.WSMethods.GenerateUrlHQRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDirectoryContacts", ReplyAction="*")]
        SupplyTrack.WSMethods.GetDirectoryContactsResponse GetDirectoryContacts(SupplyTrack.WSMethods.GetDirectoryContactsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendNotificationAdmin", ReplyAction="*")]
        SupplyTrack.WSMethods.SendNotificationAdminResponse SendNotificationAdmin(SupplyTrack.WSMethods.SendNotificationAdminRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDirectoryNotAdmin", ReplyAction="*")]
        SupplyTrack.WSMethods.GetDirectoryNotAdminResponse GetDirectoryNotAdmin(SupplyTrack.WSMethods.GetDirectoryNotAdminRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAdminCompany", ReplyAction="*")]
        SupplyTrack.WSMethods.GetAdminCompanyResponse GetAdminCompany(SupplyTrack.WSMethods.GetAdminCompanyRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendInboxRequest", ReplyAction="*")]
        SupplyTrack.WSMethods.SendInboxRequestResponse SendInboxRequest(SupplyTrack.WSMethods.SendInboxRequestRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPostParent", ReplyAction="*")]
        SupplyTrack.WSMethods.GetPostParentResponse GetPostParent(SupplyTrack.WSMethods.GetPostParentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDiscussionParent", ReplyAction="*")]
        SupplyTrack.WSMethods.GetDiscussionParentResponse GetDiscussionParent(SupplyTrack.WSMethods.GetDiscussionParentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNewPeople", ReplyAction="*")]
        SupplyTrack.WSMethods.GetNewPeopleResponse GetNewPeople(SupplyTrack.WSMethods.GetNewPeopleRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetPeopleknow", ReplyAction="*")]
        SupplyTrack.WSMethods.GetPeopleknowResponse GetPeopleknow(SupplyTrack.WSMethods.GetPeopleknowRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendNotification", ReplyAction="*")]
        SupplyTrack.WSMethods.SendNotificationResponse SendNotification(SupplyTrack.WSMethods.SendNotificationRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDirectoryFilter", ReplyAction="*")]
        SupplyTrack.WSMethods.GetDirectoryFilterResponse GetDirectoryFilter(SupplyTrack.WSMethods.GetDirectoryFilterRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRecipients", ReplyAction="*")]
        SupplyTrack.WSMethods.GetRecipientsResponse GetRecipients(SupplyTrack.WSMethods.GetRecipientsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMaps", ReplyAction="*")]
        SupplyTrack.WSMethods.GetMapsResponse GetMaps(SupplyTrack.WSMethods.GetMapsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckURLHeadquarters", ReplyAction="*")]
        SupplyTrack.WSMethods.CheckURLHeadquartersResponse CheckURLHeadquarters(SupplyTrack.WSMethods.CheckURLHeadquartersRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidUser", ReplyAction="*")]
        SupplyTrack.WSMethods.ValidUserResponse ValidUser(SupplyTrack.WSMethods.ValidUserRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MarkImportant", ReplyAction="*")]
        SupplyTrack.WSMethods.MarkImportantResponse MarkImportant(SupplyTrack.WSMethods.MarkImportantRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MarkRead", ReplyAction="*")]
        SupplyTrack.WSMethods.MarkReadResponse MarkRead(SupplyTrack.WSMethods.MarkReadRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GuardaVisibility", ReplyAction="*")]
        SupplyTrack.WSMethods.GuardaVisibilityResponse GuardaVisibility(SupplyTrack.WSMethods.GuardaVisibilityRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateViewOver", ReplyAction="*")]
        SupplyTrack.WSMethods.UpdateViewOverResponse UpdateViewOver(SupplyTrack.WSMethods.UpdateViewOverRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateViewNews", ReplyAction="*")]
        SupplyTrack.WSMethods.UpdateViewNewsResponse UpdateViewNews(SupplyTrack.WSMethods.UpdateViewNewsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUploadStatus", ReplyAction="*")]
        SupplyTrack.WSMethods.GetUploadStatusResponse GetUploadStatus(SupplyTrack.WSMethods.GetUploadStatusRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidateInternetAddress", ReplyAction="*")]
        SupplyTrack.WSMethods.ValidateInternetAddressResponse ValidateInternetAddress(SupplyTrack.WSMethods.ValidateInternetAddressRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateCountInbox", ReplyAction="*")]
        int UpdateCountInbox(int UserID);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LikeVideo", ReplyAction="*")]
        bool LikeVideo(System.Guid p_GUIDVideo, int p_UserID);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetSkipPanelLoad", ReplyAction="*")]
        SupplyTrack.WSMethods.SetSkipPanelLoadResponse SetSkipPanelLoad(SupplyTrack.WSMethods.SetSkipPanelLoadRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SetSkipMenu", ReplyAction="*")]
        SupplyTrack.WSMethods.SetSkipMenuResponse SetSkipMenu(SupplyTrack.WSMethods.SetSkipMenuRequest request);
    }
}
