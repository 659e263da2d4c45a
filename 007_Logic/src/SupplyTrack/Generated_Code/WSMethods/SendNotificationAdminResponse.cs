namespace SupplyTrack.WSMethods {
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://tempuri.org/")]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SendNotificationAdminResponseBody {
        
        [System.Runtime.Serialization.DataMemberAttribute(Order=0)]
        public bool SendNotificationAdminResult;
        
        public SendNotificationAdminResponseBody() {
        }
        
        public SendNotificationAdminResponseBody(bool SendNotificationAdminResult) {
            this.SendNotificationAdminResult = SendNotificationAdminResult;
        }
    }
}
