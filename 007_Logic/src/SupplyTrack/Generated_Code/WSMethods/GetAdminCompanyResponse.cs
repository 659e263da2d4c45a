namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetAdminCompanyResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetAdminCompanyResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetAdminCompanyResponseBody Body;
        
        public GetAdminCompanyResponse() {
        }
        
        public GetAdminCompanyResponse(SupplyTrack.WSMethods.GetAdminCompanyResponseBody Body) {
            this.Body = Body;
        }
    }
}
