namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetDirectoryNotAdminRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetDirectoryNotAdmin", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetDirectoryNotAdminRequestBody Body;
        
        public GetDirectoryNotAdminRequest() {
        }
        
        public GetDirectoryNotAdminRequest(SupplyTrack.WSMethods.GetDirectoryNotAdminRequestBody Body) {
            this.Body = Body;
        }
    }
}
