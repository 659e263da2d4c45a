namespace SupplyTrack.WSGetCompaniesInformationByUser {
    using System.Web.Services;
    using System.Xml.Serialization;
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="WSGetCompaniesInformationByUser.GetCompaniesInformationByUserSoap")]
    public interface GetCompaniesInformationByUserSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ST_GetCompaniesInformationByUser", ReplyAction="*")]
        SupplyTrack.WSGetCompaniesInformationByUser.ST_GetCompaniesInformationByUserResponse ST_GetCompaniesInformationByUser(SupplyTrack.WSGetCompaniesInformationByUser.ST_GetCompaniesInformationByUserRequest request);
    }
}
