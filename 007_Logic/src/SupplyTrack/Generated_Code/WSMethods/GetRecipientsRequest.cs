namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetRecipientsRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetRecipients", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetRecipientsRequestBody Body;
        
        public GetRecipientsRequest() {
        }
        
        public GetRecipientsRequest(SupplyTrack.WSMethods.GetRecipientsRequestBody Body) {
            this.Body = Body;
        }
    }
}
