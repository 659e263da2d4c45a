namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDirectoryFilterResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDirectoryFilterResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetDirectoryFilterResponseBody Body;
        
        public GetDirectoryFilterResponse() {
        }
        
        public GetDirectoryFilterResponse(SupplyTrack.WSMethods.GetDirectoryFilterResponseBody Body) {
            this.Body = Body;
        }
    }
}
