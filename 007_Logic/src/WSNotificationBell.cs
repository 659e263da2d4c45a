namespace SupplyTrack.WSNotificationBell {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PostNewNotificationRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PostNewNotification", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSNotificationBell.PostNewNotificationRequestBody Body;
        
        public PostNewNotificationRequest() {
        }
        
        public PostNewNotificationRequest(SupplyTrack.WSNotificationBell.PostNewNotificationRequestBody Body) {
            this.Body = Body;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    public partial class PostNewNotificationRequestBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=0)]
        public string DestinyEmail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=1)]
        public string SenderEmail;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=2)]
        public string Url;
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=3)]
        public int IdMessage;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=4)]
        public string NotificationBodyEs;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false, Order=5)]
        public string NotificationBodyEn;
        
        public PostNewNotificationRequestBody() {
        }
        
        public PostNewNotificationRequestBody(string DestinyEmail, string SenderEmail, string Url, int IdMessage, string NotificationBodyEs, string NotificationBodyEn) {
            this.DestinyEmail = DestinyEmail;
            this.SenderEmail = SenderEmail;
            this.Url = Url;
            this.IdMessage = IdMessage;
            this.NotificationBodyEs = NotificationBodyEs;
            this.NotificationBodyEn = NotificationBodyEn;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class PostNewNotificationResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="PostNewNotificationResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSNotificationBell.PostNewNotificationResponseBody Body;
        
        public PostNewNotificationResponse() {
        }
        
        public PostNewNotificationResponse(SupplyTrack.WSNotificationBell.PostNewNotificationResponseBody Body) {
            this.Body = Body;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CountNewNotificationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CountNewNotificationsResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSNotificationBell.CountNewNotificationsResponseBody Body;
        
        public CountNewNotificationsResponse() {
        }
        
        public CountNewNotificationsResponse(SupplyTrack.WSNotificationBell.CountNewNotificationsResponseBody Body) {
            this.Body = Body;
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public partial class CheckNotificationsResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="CheckNotificationsResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSNotificationBell.CheckNotificationsResponseBody Body;
        
        public CheckNotificationsResponse() {
        }
        
        public CheckNotificationsResponse(SupplyTrack.WSNotificationBell.CheckNotificationsResponseBody Body) {
            this.Body = Body;
        }
    }

    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class WSNotificationBellSoapClient : System.ServiceModel.ClientBase<SupplyTrack.WSNotificationBell.WSNotificationBellSoap>, SupplyTrack.WSNotificationBell.WSNotificationBellSoap {
        
        public WSNotificationBellSoapClient() {
        }
        
        public WSNotificationBellSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public WSNotificationBellSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSNotificationBellSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public WSNotificationBellSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSNotificationBell.GetNotificationsByUserResponse SupplyTrack.WSNotificationBell.WSNotificationBellSoap.GetNotificationsByUser(SupplyTrack.WSNotificationBell.GetNotificationsByUserRequest request) {
            return base.Channel.GetNotificationsByUser(request);
        }
        
        public SupplyTrack.WSNotificationBell.NotificationItemBell[] GetNotificationsByUser(string UserEmail, int quantity) {
            SupplyTrack.WSNotificationBell.GetNotificationsByUserRequest inValue = new SupplyTrack.WSNotificationBell.GetNotificationsByUserRequest();
            inValue.Body = new SupplyTrack.WSNotificationBell.GetNotificationsByUserRequestBody();
            inValue.Body.UserEmail = UserEmail;
            inValue.Body.quantity = quantity;
            SupplyTrack.WSNotificationBell.GetNotificationsByUserResponse retVal = ((SupplyTrack.WSNotificationBell.WSNotificationBellSoap)(this)).GetNotificationsByUser(inValue);
            return retVal.Body.GetNotificationsByUserResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSNotificationBell.PostNewNotificationResponse SupplyTrack.WSNotificationBell.WSNotificationBellSoap.PostNewNotification(SupplyTrack.WSNotificationBell.PostNewNotificationRequest request) {
            return base.Channel.PostNewNotification(request);
        }
        
        public int PostNewNotification(string DestinyEmail, string SenderEmail, string Url, int IdMessage, string NotificationBodyEs, string NotificationBodyEn) {
            SupplyTrack.WSNotificationBell.PostNewNotificationRequest inValue = new SupplyTrack.WSNotificationBell.PostNewNotificationRequest();
            inValue.Body = new SupplyTrack.WSNotificationBell.PostNewNotificationRequestBody();
            inValue.Body.DestinyEmail = DestinyEmail;
            inValue.Body.SenderEmail = SenderEmail;
            inValue.Body.Url = Url;
            inValue.Body.IdMessage = IdMessage;
            inValue.Body.NotificationBodyEs = NotificationBodyEs;
            inValue.Body.NotificationBodyEn = NotificationBodyEn;
            SupplyTrack.WSNotificationBell.PostNewNotificationResponse retVal = ((SupplyTrack.WSNotificationBell.WSNotificationBellSoap)(this)).PostNewNotification(inValue);
            return retVal.Body.PostNewNotificationResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSNotificationBell.CountNewNotificationsResponse SupplyTrack.WSNotificationBell.WSNotificationBellSoap.CountNewNotifications(SupplyTrack.WSNotificationBell.CountNewNotificationsRequest request) {
            return base.Channel.CountNewNotifications(request);
        }
        
        public int CountNewNotifications(string SenderEmail) {
            SupplyTrack.WSNotificationBell.CountNewNotificationsRequest inValue = new SupplyTrack.WSNotificationBell.CountNewNotificationsRequest();
            inValue.Body = new SupplyTrack.WSNotificationBell.CountNewNotificationsRequestBody();
            inValue.Body.SenderEmail = SenderEmail;
            SupplyTrack.WSNotificationBell.CountNewNotificationsResponse retVal = ((SupplyTrack.WSNotificationBell.WSNotificationBellSoap)(this)).CountNewNotifications(inValue);
            return retVal.Body.CountNewNotificationsResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        SupplyTrack.WSNotificationBell.CheckNotificationsResponse SupplyTrack.WSNotificationBell.WSNotificationBellSoap.CheckNotifications(SupplyTrack.WSNotificationBell.CheckNotificationsRequest request) {
            return base.Channel.CheckNotifications(request);
        }
        
        public void CheckNotifications(string SenderEmail) {
            SupplyTrack.WSNotificationBell.CheckNotificationsRequest inValue = new SupplyTrack.WSNotificationBell.CheckNotificationsRequest();
            inValue.Body = new SupplyTrack.WSNotificationBell.CheckNotificationsRequestBody();
            inValue.Body.SenderEmail = SenderEmail;
            SupplyTrack.WSNotificationBell.CheckNotificationsResponse retVal = ((SupplyTrack.WSNotificationBell.WSNotificationBellSoap)(this)).CheckNotifications(inValue);
        }
        
        public void ReadNotification(int IdNotification) {
            base.Channel.ReadNotification(IdNotification);
        }
    }
}
