namespace SupplyTrack.Tarifa {
    using System.Data;
    using System.Xml;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class TarifaSoapClient : System.ServiceModel.ClientBase<TarifaSoap>, TarifaSoap {
        public TarifaSoapClient() {
        }
        
        public TarifaSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public TarifaSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TarifaSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public TarifaSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public DataSet ConsultarFracciones(string Fracciones) {
            return base.Channel.ConsultarFracciones(Fracciones);
        }
        
        public DataSet ConsultarProsec(string Fracciones) {
            return base.Channel.ConsultarProsec(Fracciones);
        }
        
        public DataSet ConsultarTratados(string Fracciones) {
            return base.Channel.ConsultarTratados(Fracciones);
        }
        
        public DataSet ConsultarRestricciones(string Fracciones) {
            return base.Channel.ConsultarRestricciones(Fracciones);
        }
        
        public DataSet ConsultarNormas(string Fracciones) {
            return base.Channel.ConsultarNormas(Fracciones);
        }
        
        public DataSet ConsultarAnexos(string Fracciones) {
            return base.Channel.ConsultarAnexos(Fracciones);
        }
        
        public DataSet ConsultarFactorMoneda() {
            return base.Channel.ConsultarFactorMoneda();
        }
        
        public XmlNode ConsultarUsuariosXEmpresa(int ClaveEmpresa) {
            return base.Channel.ConsultarUsuariosXEmpresa(ClaveEmpresa);
        }
    }
}
