namespace SupplyTrack.WSMivoNex {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSMivoNex.WSMivoNexSoap")]
    public interface WSMivoNexSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/MilestoneConfirmationPopupBlocking", ReplyAction="*")]
        SupplyTrack.WSMivoNex.MilestoneConfirmationPopupBlockingResponse MilestoneConfirmationPopupBlocking(SupplyTrack.WSMivoNex.MilestoneConfirmationPopupBlockingRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetUserInfo", ReplyAction="*")]
        SupplyTrack.WSMivoNex.GetUserInfoResponse GetUserInfo(SupplyTrack.WSMivoNex.GetUserInfoRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetSessionData", ReplyAction="*")]
        SupplyTrack.WSMivoNex.GetSessionDataResponse GetSessionData(SupplyTrack.WSMivoNex.GetSessionDataRequest request);
    }
}
