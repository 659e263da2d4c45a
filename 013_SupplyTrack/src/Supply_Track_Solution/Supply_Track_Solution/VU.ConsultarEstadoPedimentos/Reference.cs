namespace SupplyTrack.VU.ConsultarEstadoPedimentos {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    using System.Xml;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespuestaBase))]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConsultarEstadoPedimentosServiceWSEndPoint", Namespace="http://www.ventanillaunica.gob.mx/ventanilla/pedimentos/ws/service/server/consulta" +
        "restadopedimentos/")]
    public partial class ConsultarEstadoPedimentosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback consultarEstadoPedimentosOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ConsultarEstadoPedimentosService() {
            this.Url = global::SupplyTrack.Properties.Settings.Default.SupplyTrack_VU_ConsultarEstadoPedimentos_ConsultarEstadoPedimentosService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event consultarEstadoPedimentosCompletedEventHandler consultarEstadoPedimentosCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ventanillaunica.gob.mx/ventanilla/ConsultarEstadoPedimentosService/cons" +
            "ultarEstadoPedimentos", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultarEstadoPedimentosRespuesta", Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos" +
            "")]
        public ConsultarEstadoPedimentosRespuesta consultarEstadoPedimentos([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos" +
            "")] ConsultarEstadoPedimentosPeticion consultarEstadoPedimentosPeticion) {
            object[] results = this.Invoke("consultarEstadoPedimentos", new object[] {
                        consultarEstadoPedimentosPeticion});
            return ((ConsultarEstadoPedimentosRespuesta)(results[0]));
        }

        /// <remarks/>
        public System.IAsyncResult BeginconsultarEstadoPedimentos(ConsultarEstadoPedimentosPeticion consultarEstadoPedimentosPeticion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("consultarEstadoPedimentos", new object[] {
                        consultarEstadoPedimentosPeticion}, callback, asyncState);
        }

        /// <remarks/>
        public ConsultarEstadoPedimentosRespuesta EndconsultarEstadoPedimentos(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsultarEstadoPedimentosRespuesta)(results[0]));
        }
        
        /// <remarks/>
        public void consultarEstadoPedimentosAsync(ConsultarEstadoPedimentosPeticion consultarEstadoPedimentosPeticion) {
            this.consultarEstadoPedimentosAsync(consultarEstadoPedimentosPeticion, null);
        }
        
        /// <remarks/>
        public void consultarEstadoPedimentosAsync(ConsultarEstadoPedimentosPeticion consultarEstadoPedimentosPeticion, object userState) {
            if ((this.consultarEstadoPedimentosOperationCompleted == null)) {
                this.consultarEstadoPedimentosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconsultarEstadoPedimentosOperationCompleted);
            }
            this.InvokeAsync("consultarEstadoPedimentos", new object[] {
                        consultarEstadoPedimentosPeticion}, this.consultarEstadoPedimentosOperationCompleted, userState);
        }
        
        private void OnconsultarEstadoPedimentosOperationCompleted(object arg) {
            if ((this.consultarEstadoPedimentosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.consultarEstadoPedimentosCompleted(this, new consultarEstadoPedimentosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos" +
        "")]
    public partial class ConsultarEstadoPedimentosPeticion {
        
        private string numeroOperacionField;
        
        private Peticion peticionField;
        
        /// <remarks/>
        public string numeroOperacion {
            get {
                return this.numeroOperacionField;
            }
            set {
                this.numeroOperacionField = value;
            }
        }
        
        /// <remarks/>
        public Peticion peticion {
            get {
                return this.peticionField;
            }
            set {
                this.peticionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public partial class Peticion {
        
        private int aduanaField;
        
        private int patenteField;
        
        private long pedimentoField;
        
        /// <remarks/>
        public int aduana {
            get {
                return this.aduanaField;
            }
            set {
                this.aduanaField = value;
            }
        }
        
        /// <remarks/>
        public int patente {
            get {
                return this.patenteField;
            }
            set {
                this.patenteField = value;
            }
        }
        
        /// <remarks/>
        public long pedimento {
            get {
                return this.pedimentoField;
            }
            set {
                this.pedimentoField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos" +
        "")]
    public partial class EstadoPedimento {
        
        private int estadoField;
        
        private string descripcionEstadoField;
        
        private int subEstadoField;
        
        private string descripcionSubEstadoField;
        
        private int secuenciaField;
        
        private string facturaField;
        
        private decimal cantidadField;
        
        private decimal valorField;
        
        /// <remarks/>
        public int estado {
            get {
                return this.estadoField;
            }
            set {
                this.estadoField = value;
            }
        }
        
        /// <remarks/>
        public string descripcionEstado {
            get {
                return this.descripcionEstadoField;
            }
            set {
                this.descripcionEstadoField = value;
            }
        }
        
        /// <remarks/>
        public int subEstado {
            get {
                return this.subEstadoField;
            }
            set {
                this.subEstadoField = value;
            }
        }
        
        /// <remarks/>
        public string descripcionSubEstado {
            get {
                return this.descripcionSubEstadoField;
            }
            set {
                this.descripcionSubEstadoField = value;
            }
        }
        
        /// <remarks/>
        public int secuencia {
            get {
                return this.secuenciaField;
            }
            set {
                this.secuenciaField = value;
            }
        }
        
        /// <remarks/>
        public string factura {
            get {
                return this.facturaField;
            }
            set {
                this.facturaField = value;
            }
        }
        
        /// <remarks/>
        public decimal cantidad {
            get {
                return this.cantidadField;
            }
            set {
                this.cantidadField = value;
            }
        }
        
        /// <remarks/>
        public decimal valor {
            get {
                return this.valorField;
            }
            set {
                this.valorField = value;
            }
        }
    }
}
