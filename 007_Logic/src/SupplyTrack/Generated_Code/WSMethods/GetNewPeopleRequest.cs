namespace SupplyTrack.WSMethods {
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class GetNewPeopleRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Name="GetNewPeople", Namespace="http://tempuri.org/", Order=0)]
        public SupplyTrack.WSMethods.GetNewPeopleRequestBody Body;
        
        public GetNewPeopleRequest() {
        }
        
        public GetNewPeopleRequest(SupplyTrack.WSMethods.GetNewPeopleRequestBody Body) {
            this.Body = Body;
        }
    }
}
