namespace SupplyTrack.WSShipmentMessagesNotifications {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSShipmentMessagesNotifications.WSShipmentMessagesNotificationsSoap")]
    public interface WSShipmentMessagesNotificationsSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CanGetNotificationsByShipments", ReplyAction="*")]
        SupplyTrack.WSShipmentMessagesNotifications.CanGetNotificationsByShipmentsResponse CanGetNotificationsByShipments(SupplyTrack.WSShipmentMessagesNotifications.CanGetNotificationsByShipmentsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNewNotificationsByShipment", ReplyAction="*")]
        SupplyTrack.WSShipmentMessagesNotifications.GetNewNotificationsByShipmentResponse GetNewNotificationsByShipment(SupplyTrack.WSShipmentMessagesNotifications.GetNewNotificationsByShipmentRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetNotificationShipments", ReplyAction="*")]
        SupplyTrack.WSShipmentMessagesNotifications.GetNotificationShipmentsResponse GetNotificationShipments(SupplyTrack.WSShipmentMessagesNotifications.GetNotificationShipmentsRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (CheckNotificationsByShipment) of message CheckNotificationsByShipmentRequest 
        // does not match the default value (CheckNotificationsByShipment)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/CheckNotificationsByShipment", ReplyAction="*")]
        SupplyTrack.WSShipmentMessagesNotifications.CheckNotificationsByShipmentResponse CheckNotificationsByShipment(SupplyTrack.WSShipmentMessagesNotifications.CheckNotificationsByShipmentRequest request);
    }
}
