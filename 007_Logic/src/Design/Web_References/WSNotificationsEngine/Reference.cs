namespace SupplyTrack.WSNotificationsEngine {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx", ConfigurationName="WSNotificationsEngine.NotificationsSoap")]
    public interface NotificationsSoap {
        
        // CODEGEN: Generating message contract since the wrapper name (SendEmail) of message SendEmailRequest 
        // does not match the default value (SendEmail)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx/SendEmail", ReplyAction="*")]
        SupplyTrack.WSNotificationsEngine.SendEmailResponse SendEmail(SupplyTrack.WSNotificationsEngine.SendEmailRequest request);
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PriorityEnum", Namespace="http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx")]
    public enum PriorityEnum {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Normal,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low,
    
        /// <remarks>Medium priority: sent as Normal.</remarks>
        Medium = Normal,
        medium = Normal,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ImportanceEnum", Namespace="http://www.brimelor.com/NotificationsEngine/Services/Notifications.asmx")]
    public enum ImportanceEnum {
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Medium,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Urgent,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        High,
        
        /// <remarks/>
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Low,
    
        /// <remarks>Normal importance: sent as Medium.</remarks>
        Normal = Medium,
        normal = Medium,
    }
}
