namespace SupplyTrack.WSNotificationBell {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSNotificationBell.WSNotificationBellSoap")]
    public interface WSNotificationBellSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNotificationsByUser", ReplyAction="*")]
        SupplyTrack.WSNotificationBell.GetNotificationsByUserResponse GetNotificationsByUser(SupplyTrack.WSNotificationBell.GetNotificationsByUserRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/PostNewNotification", ReplyAction="*")]
        SupplyTrack.WSNotificationBell.PostNewNotificationResponse PostNewNotification(SupplyTrack.WSNotificationBell.PostNewNotificationRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CountNewNotifications", ReplyAction="*")]
        SupplyTrack.WSNotificationBell.CountNewNotificationsResponse CountNewNotifications(SupplyTrack.WSNotificationBell.CountNewNotificationsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckNotifications", ReplyAction="*")]
        SupplyTrack.WSNotificationBell.CheckNotificationsResponse CheckNotifications(SupplyTrack.WSNotificationBell.CheckNotificationsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ReadNotification", ReplyAction="*")]
        void ReadNotification(int IdNotification);
    }
}
