namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetNewPeopleResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewPeopleResponse", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetNewPeopleResponseBody Body;
        
        public GetNewPeopleResponse() {
        }
        
        public GetNewPeopleResponse(SupplyTrack.WSMethods.GetNewPeopleResponseBody Body) {
            this.Body = Body;
        }
    }
}
