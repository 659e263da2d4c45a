namespace SupplyTrack.WSSendNotificationInbox {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSSendNotificationInbox.CN_SendNotificationInboxSoap")]
    public interface CN_SendNotificationInboxSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendMessage", ReplyAction="*")]
        SupplyTrack.WSSendNotificationInbox.SendMessageResponse SendMessage(SupplyTrack.WSSendNotificationInbox.SendMessageRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (SendMessagePeriodically) of message SendMessagePeriodicallyRequest 
        // does not match the default value (SendMessagePeriodically)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendMessagePeriodically", ReplyAction="*")]
        SupplyTrack.WSSendNotificationInbox.SendMessagePeriodicallyResponse SendMessagePeriodically(SupplyTrack.WSSendNotificationInbox.SendMessagePeriodicallyRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/SendNotification", ReplyAction="*")]
        SupplyTrack.WSSendNotificationInbox.SendNotificationResponse SendNotification(SupplyTrack.WSSendNotificationInbox.SendNotificationRequest request);
    }
}
