namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPostParentResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPostParentResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetPostParentResponseBody Body;
        
        public GetPostParentResponse() {
        }
        
        public GetPostParentResponse(SupplyTrack.WSMethods.GetPostParentResponseBody Body) {
            this.Body = Body;
        }
    }
}
