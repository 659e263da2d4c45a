namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class SendInboxRequestResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="SendInboxRequestResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.SendInboxRequestResponseBody Body;
        
        public SendInboxRequestResponse() {
        }
        
        public SendInboxRequestResponse(SupplyTrack.WSMethods.SendInboxRequestResponseBody Body) {
            this.Body = Body;
        }
    }
}
