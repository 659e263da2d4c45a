namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetPeopleknowResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetPeopleknowResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetPeopleknowResponseBody Body;
        
        public GetPeopleknowResponse() {
        }
        
        public GetPeopleknowResponse(SupplyTrack.WSMethods.GetPeopleknowResponseBody Body) {
            this.Body = Body;
        }
    }
}
