namespace SupplyTrack.VU.ListarPedimentos {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos")]
    public class ConsultarPedimentosPeticion {
        private Peticion peticionField;
        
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ListarPedimentosServiceWSEndPoint", Namespace="http://www.ventanillaunica.gob.mx/ventanilla/pedimentos/ws/service/server/listarp" +
        "edimentos/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespuestaBase))]
    public class ListarPedimentosService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback consultarPedimentosOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public ListarPedimentosService() {
            this.Url = global::SupplyTrack.Properties.Settings.Default.SupplyTrack_VU_ListarPedimentos_ListarPedimentosService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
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
        
        /// <remarks/>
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
        public event consultarPedimentosCompletedEventHandler consultarPedimentosCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ventanillaunica.gob.mx/ventanilla/ListarPedimentosService/consultarPedi" +
            "mentos", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultarPedimentosRespuesta", Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos")]
        public ConsultarPedimentosRespuesta consultarPedimentos([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos")] ConsultarPedimentosPeticion consultarPedimentosPeticion) {
            object[] results = this.Invoke("consultarPedimentos", new object[] {
                        consultarPedimentosPeticion});
            return ((ConsultarPedimentosRespuesta)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginconsultarPedimentos(ConsultarPedimentosPeticion consultarPedimentosPeticion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("consultarPedimentos", new object[] {
                        consultarPedimentosPeticion}, callback, asyncState);
        }
        
        /// <remarks/>
        public ConsultarPedimentosRespuesta EndconsultarPedimentos(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsultarPedimentosRespuesta)(results[0]));
        }
        
        /// <remarks/>
        public void consultarPedimentosAsync(ConsultarPedimentosPeticion consultarPedimentosPeticion) {
            this.consultarPedimentosAsync(consultarPedimentosPeticion, null);
        }
        
        /// <remarks/>
        public void consultarPedimentosAsync(ConsultarPedimentosPeticion consultarPedimentosPeticion, object userState) {
            if ((this.consultarPedimentosOperationCompleted == null)) {
                this.consultarPedimentosOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconsultarPedimentosOperationCompleted);
            }
            this.InvokeAsync("consultarPedimentos", new object[] {
                        consultarPedimentosPeticion}, this.consultarPedimentosOperationCompleted, userState);
        }
        
        private void OnconsultarPedimentosOperationCompleted(object arg) {
            if ((this.consultarPedimentosCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.consultarPedimentosCompleted(this, new consultarPedimentosCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
}
