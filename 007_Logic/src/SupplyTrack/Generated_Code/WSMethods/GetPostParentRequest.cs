namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPostParentRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPostParent", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetPostParentRequestBody Body;
        
        public GetPostParentRequest() {
        }
        
        public GetPostParentRequest(SupplyTrack.WSMethods.GetPostParentRequestBody Body) {
            this.Body = Body;
        }
    }
}
