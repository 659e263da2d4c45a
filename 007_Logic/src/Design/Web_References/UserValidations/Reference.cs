namespace SupplyTrack.WSUserValidations {
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSUserValidations.UserValidationsSoap")]
    public interface UserValidationsSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidateSession", ReplyAction="*")]
        SupplyTrack.WSUserValidations.ValidateSessionResponse ValidateSession(SupplyTrack.WSUserValidations.ValidateSessionRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetMessages", ReplyAction="*")]
        SupplyTrack.WSUserValidations.GetMessagesResponse GetMessages(SupplyTrack.WSUserValidations.GetMessagesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserName", ReplyAction="*")]
        SupplyTrack.WSUserValidations.GetUserNameResponse GetUserName(SupplyTrack.WSUserValidations.GetUserNameRequest request);
        
        // CODEGEN: Generating message contract since the wrapper name (ValidateGuid) of message ValidateGuidRequest 
        // does not match the default value (ValidateGuid)
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ValidateGuid", ReplyAction="*")]
        SupplyTrack.WSUserValidations.ValidateGuidResponse ValidateGuid(SupplyTrack.WSUserValidations.ValidateGuidRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInformationByGUID", ReplyAction="*")]
        SupplyTrack.WSUserValidations.GetUserInformationByGUIDResponse GetUserInformationByGUID(SupplyTrack.WSUserValidations.GetUserInformationByGUIDRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInformationAppByGUID", ReplyAction="*")]
        SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDResponse GetUserInformationAppByGUID(SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDRequest request);
    }
}
