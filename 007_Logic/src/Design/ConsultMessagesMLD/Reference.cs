namespace SupplyTrack.WSConsultMessagesForMLD {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSConsultMessagesForMLD.ConsultMessagesForMLDSoap")]
    public interface ConsultMessagesForMLDSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/EmailToMLD", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.EmailToMLDResponse EmailToMLD(SupplyTrack.WSConsultMessagesForMLD.EmailToMLDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetEmail", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.GetEmailResponse GetEmail(SupplyTrack.WSConsultMessagesForMLD.GetEmailRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetAbuseReport", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.GetAbuseReportResponse GetAbuseReport(SupplyTrack.WSConsultMessagesForMLD.GetAbuseReportRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendNotification", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.SendNotificationResponse SendNotification(SupplyTrack.WSConsultMessagesForMLD.SendNotificationRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRecipients", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.GetRecipientsResponse GetRecipients(SupplyTrack.WSConsultMessagesForMLD.GetRecipientsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetDirectoryFilter", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.GetDirectoryFilterResponse GetDirectoryFilter(SupplyTrack.WSConsultMessagesForMLD.GetDirectoryFilterRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ShowDirectoryEmail", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.ShowDirectoryEmailResponse ShowDirectoryEmail(SupplyTrack.WSConsultMessagesForMLD.ShowDirectoryEmailRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ToggleLike", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.ToggleLikeResponse ToggleLike(SupplyTrack.WSConsultMessagesForMLD.ToggleLikeRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ToggleImportant", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.ToggleImportantResponse ToggleImportant(SupplyTrack.WSConsultMessagesForMLD.ToggleImportantRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/DeleteChild", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.DeleteChildResponse DeleteChild(SupplyTrack.WSConsultMessagesForMLD.DeleteChildRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/LikesPeople", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.LikesPeopleResponse LikesPeople(SupplyTrack.WSConsultMessagesForMLD.LikesPeopleRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UpdateMessagesFromMLD", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.UpdateMessagesFromMLDResponse UpdateMessagesFromMLD(SupplyTrack.WSConsultMessagesForMLD.UpdateMessagesFromMLDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ConsultMessages", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesResponse ConsultMessages(SupplyTrack.WSConsultMessagesForMLD.ConsultMessagesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MarkAsUrgent", ReplyAction="*")]
        SupplyTrack.WSConsultMessagesForMLD.MarkAsUrgentResponse MarkAsUrgent(SupplyTrack.WSConsultMessagesForMLD.MarkAsUrgentRequest request);
    }
}
