namespace SupplyTrack.WSUserValidations {
    using System.Runtime.Serialization;
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetUserInformationAppByGUIDRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string authCode;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=1)]
        public System.Guid userGuid;
        
        public GetUserInformationAppByGUIDRequestBody() {
        }
        
        public GetUserInformationAppByGUIDRequestBody(string authCode, System.Guid userGuid) {
            this.authCode = authCode;
            this.userGuid = userGuid;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class GetUserInformationAppByGUIDResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetUserInformationAppByGUIDResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDResponseBody Body;
        
        public GetUserInformationAppByGUIDResponse() {
        }
        
        public GetUserInformationAppByGUIDResponse(SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDResponseBody Body) {
            this.Body = Body;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public class GetUserInformationAppByGUIDResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public SupplyTrack.WSUserValidations.UserInformation GetUserInformationAppByGUIDResult;
        
        public GetUserInformationAppByGUIDResponseBody() {
        }
        
        public GetUserInformationAppByGUIDResponseBody(SupplyTrack.WSUserValidations.UserInformation GetUserInformationAppByGUIDResult) {
            this.GetUserInformationAppByGUIDResult = GetUserInformationAppByGUIDResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UserValidationsSoapClient : System.ServiceModel.ClientBase<SupplyTrack.WSUserValidations.UserValidationsSoap>, SupplyTrack.WSUserValidations.UserValidationsSoap {
        
        public UserValidationsSoapClient() {
        }
        
        public UserValidationsSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public UserValidationsSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserValidationsSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public UserValidationsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSUserValidations.ValidateSessionResponse SupplyTrack.WSUserValidations.UserValidationsSoap.ValidateSession(SupplyTrack.WSUserValidations.ValidateSessionRequest request) {
            return base.Channel.ValidateSession(request);
        }
        
        public string ValidateSession(string IDSession, string IPMac, string URLSite, string idCompany) {
            SupplyTrack.WSUserValidations.ValidateSessionRequest inValue = new SupplyTrack.WSUserValidations.ValidateSessionRequest();
            inValue.Body = new SupplyTrack.WSUserValidations.ValidateSessionRequestBody();
            inValue.Body.IDSession = IDSession;
            inValue.Body.IPMac = IPMac;
            inValue.Body.URLSite = URLSite;
            inValue.Body.idCompany = idCompany;
            SupplyTrack.WSUserValidations.ValidateSessionResponse retVal = ((SupplyTrack.WSUserValidations.UserValidationsSoap)(this)).ValidateSession(inValue);
            return retVal.Body.ValidateSessionResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSUserValidations.GetMessagesResponse SupplyTrack.WSUserValidations.UserValidationsSoap.GetMessages(SupplyTrack.WSUserValidations.GetMessagesRequest request) {
            return base.Channel.GetMessages(request);
        }
        
        public string GetMessages(string IDSession, string IPMac) {
            SupplyTrack.WSUserValidations.GetMessagesRequest inValue = new SupplyTrack.WSUserValidations.GetMessagesRequest();
            inValue.Body = new SupplyTrack.WSUserValidations.GetMessagesRequestBody();
            inValue.Body.IDSession = IDSession;
            inValue.Body.IPMac = IPMac;
            SupplyTrack.WSUserValidations.GetMessagesResponse retVal = ((SupplyTrack.WSUserValidations.UserValidationsSoap)(this)).GetMessages(inValue);
            return retVal.Body.GetMessagesResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSUserValidations.GetUserNameResponse SupplyTrack.WSUserValidations.UserValidationsSoap.GetUserName(SupplyTrack.WSUserValidations.GetUserNameRequest request) {
            return base.Channel.GetUserName(request);
        }
        
        public string GetUserName(string userMLD, string URL, int CompanyMLD) {
            SupplyTrack.WSUserValidations.GetUserNameRequest inValue = new SupplyTrack.WSUserValidations.GetUserNameRequest();
            inValue.Body = new SupplyTrack.WSUserValidations.GetUserNameRequestBody();
            inValue.Body.userMLD = userMLD;
            inValue.Body.URL = URL;
            inValue.Body.CompanyMLD = CompanyMLD;
            SupplyTrack.WSUserValidations.GetUserNameResponse retVal = ((SupplyTrack.WSUserValidations.UserValidationsSoap)(this)).GetUserName(inValue);
            return retVal.Body.GetUserNameResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSUserValidations.ValidateGuidResponse SupplyTrack.WSUserValidations.UserValidationsSoap.ValidateGuid(SupplyTrack.WSUserValidations.ValidateGuidRequest request) {
            return base.Channel.ValidateGuid(request);
        }
        
        public bool ValidateGuid(string Guid, string IDSession) {
            SupplyTrack.WSUserValidations.ValidateGuidRequest inValue = new SupplyTrack.WSUserValidations.ValidateGuidRequest();
            inValue.Body = new SupplyTrack.WSUserValidations.ValidateGuidRequestBody();
            inValue.Body.Guid = Guid;
            inValue.Body.IDSession = IDSession;
            SupplyTrack.WSUserValidations.ValidateGuidResponse retVal = ((SupplyTrack.WSUserValidations.UserValidationsSoap)(this)).ValidateGuid(inValue);
            return retVal.Body.ValidateGuidResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSUserValidations.GetUserInformationByGUIDResponse SupplyTrack.WSUserValidations.UserValidationsSoap.GetUserInformationByGUID(SupplyTrack.WSUserValidations.GetUserInformationByGUIDRequest request) {
            return base.Channel.GetUserInformationByGUID(request);
        }
        
        public string GetUserInformationByGUID(string Guid) {
            SupplyTrack.WSUserValidations.GetUserInformationByGUIDRequest inValue = new SupplyTrack.WSUserValidations.GetUserInformationByGUIDRequest();
            inValue.Body = new SupplyTrack.WSUserValidations.GetUserInformationByGUIDRequestBody();
            inValue.Body.Guid = Guid;
            SupplyTrack.WSUserValidations.GetUserInformationByGUIDResponse retVal = ((SupplyTrack.WSUserValidations.UserValidationsSoap)(this)).GetUserInformationByGUID(inValue);
            return retVal.Body.GetUserInformationByGUIDResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDResponse SupplyTrack.WSUserValidations.UserValidationsSoap.GetUserInformationAppByGUID(SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDRequest request) {
            return base.Channel.GetUserInformationAppByGUID(request);
        }
        
        public SupplyTrack.WSUserValidations.UserInformation GetUserInformationAppByGUID(string authCode, System.Guid userGuid) {
            SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDRequest inValue = new SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDRequest();
            inValue.Body = new SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDRequestBody();
            inValue.Body.authCode = authCode;
            inValue.Body.userGuid = userGuid;
            SupplyTrack.WSUserValidations.GetUserInformationAppByGUIDResponse retVal = ((SupplyTrack.WSUserValidations.UserValidationsSoap)(this)).GetUserInformationAppByGUID(inValue);
            return retVal.Body.GetUserInformationAppByGUIDResult;
        }
    }
}
