namespace SupplyTrack.TestRecibirCoveService {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="IReceptorEndpointBinding", Namespace="http://www.ventanillaunica.gob.mx/cove/ws/service/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(Persona))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComprobanteValorElectronicoBase))]
    public class RecibirCoveService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback RecibirCoveOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecibirRelacionFacturasIAOperationCompleted;
        
        private System.Threading.SendOrPostCallback RecibirRelacionFacturasNoIAOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public RecibirCoveService() {
            this.Url = global::SupplyTrack.Properties.Settings.Default.SupplyTrack_TestRecibirCoveService_RecibirCoveService;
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
        public event RecibirCoveCompletedEventHandler RecibirCoveCompleted;
        
        /// <remarks/>
        public event RecibirRelacionFacturasIACompletedEventHandler RecibirRelacionFacturasIACompleted;
        
        /// <remarks/>
        public event RecibirRelacionFacturasNoIACompletedEventHandler RecibirRelacionFacturasNoIACompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ventanillaunica.gob.mx/RecibirCove", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("solicitarRecibirCoveServicioResponse", Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
        public Acuse RecibirCove([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
        [System.Xml.Serialization.XmlArrayItemAttribute("comprobantes", IsNullable=false)]
        ComprobanteValorElectronico[] solicitarRecibirCoveServicio) {
            object[] results = this.Invoke("RecibirCove", new object[] {
                        solicitarRecibirCoveServicio});
            return ((Acuse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRecibirCove(ComprobanteValorElectronico[] solicitarRecibirCoveServicio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecibirCove", new object[] {
                        solicitarRecibirCoveServicio}, callback, asyncState);
        }
        
        /// <remarks/>
        public Acuse EndRecibirCove(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Acuse)(results[0]));
        }
        
        /// <remarks/>
        public void RecibirCoveAsync(ComprobanteValorElectronico[] solicitarRecibirCoveServicio) {
            this.RecibirCoveAsync(solicitarRecibirCoveServicio, null);
        }
        
        /// <remarks/>
        public void RecibirCoveAsync(ComprobanteValorElectronico[] solicitarRecibirCoveServicio, object userState) {
            if ((this.RecibirCoveOperationCompleted == null)) {
                this.RecibirCoveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecibirCoveOperationCompleted);
            }
            this.InvokeAsync("RecibirCove", new object[] {
                        solicitarRecibirCoveServicio}, this.RecibirCoveOperationCompleted, userState);
        }
        
        private void OnRecibirCoveOperationCompleted(object arg) {
            if ((this.RecibirCoveCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecibirCoveCompleted(this, new RecibirCoveCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ventanillaunica.gob.mx/RecibirRelacionFacturasIA", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("solicitarRecibirRelacionFacturasIAServicioResponse", Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
        public Acuse RecibirRelacionFacturasIA([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
        [System.Xml.Serialization.XmlArrayItemAttribute("comprobantes", IsNullable=false)]
        ComprobanteValorElectronicoIA[] solicitarRecibirRelacionFacturasIAServicio) {
            object[] results = this.Invoke("RecibirRelacionFacturasIA", new object[] {
                        solicitarRecibirRelacionFacturasIAServicio});
            return ((Acuse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRecibirRelacionFacturasIA(ComprobanteValorElectronicoIA[] solicitarRecibirRelacionFacturasIAServicio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecibirRelacionFacturasIA", new object[] {
                        solicitarRecibirRelacionFacturasIAServicio}, callback, asyncState);
        }
        
        /// <remarks/>
        public Acuse EndRecibirRelacionFacturasIA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Acuse)(results[0]));
        }
        
        /// <remarks/>
        public void RecibirRelacionFacturasIAAsync(ComprobanteValorElectronicoIA[] solicitarRecibirRelacionFacturasIAServicio) {
            this.RecibirRelacionFacturasIAAsync(solicitarRecibirRelacionFacturasIAServicio, null);
        }
        
        /// <remarks/>
        public void RecibirRelacionFacturasIAAsync(ComprobanteValorElectronicoIA[] solicitarRecibirRelacionFacturasIAServicio, object userState) {
            if ((this.RecibirRelacionFacturasIAOperationCompleted == null)) {
                this.RecibirRelacionFacturasIAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecibirRelacionFacturasIAOperationCompleted);
            }
            this.InvokeAsync("RecibirRelacionFacturasIA", new object[] {
                        solicitarRecibirRelacionFacturasIAServicio}, this.RecibirRelacionFacturasIAOperationCompleted, userState);
        }
        
        private void OnRecibirRelacionFacturasIAOperationCompleted(object arg) {
            if ((this.RecibirRelacionFacturasIACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecibirRelacionFacturasIACompleted(this, new RecibirRelacionFacturasIACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ventanillaunica.gob.mx/RecibirRelacionFacturasNoIA", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("solicitarRecibirRelacionFacturasNoIAServicioResponse", Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
        public Acuse RecibirRelacionFacturasNoIA([System.Xml.Serialization.XmlArrayAttribute(Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
        [System.Xml.Serialization.XmlArrayItemAttribute("comprobantes", IsNullable=false)]
        ComprobanteValorElectronicoNoIA[] solicitarRecibirRelacionFacturasNoIAServicio) {
            object[] results = this.Invoke("RecibirRelacionFacturasNoIA", new object[] {
                        solicitarRecibirRelacionFacturasNoIAServicio});
            return ((Acuse)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginRecibirRelacionFacturasNoIA(ComprobanteValorElectronicoNoIA[] solicitarRecibirRelacionFacturasNoIAServicio, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("RecibirRelacionFacturasNoIA", new object[] {
                        solicitarRecibirRelacionFacturasNoIAServicio}, callback, asyncState);
        }
        
        /// <remarks/>
        public Acuse EndRecibirRelacionFacturasNoIA(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((Acuse)(results[0]));
        }
        
        /// <remarks/>
        public void RecibirRelacionFacturasNoIAAsync(ComprobanteValorElectronicoNoIA[] solicitarRecibirRelacionFacturasNoIAServicio) {
            this.RecibirRelacionFacturasNoIAAsync(solicitarRecibirRelacionFacturasNoIAServicio, null);
        }
        
        /// <remarks/>
        public void RecibirRelacionFacturasNoIAAsync(ComprobanteValorElectronicoNoIA[] solicitarRecibirRelacionFacturasNoIAServicio, object userState) {
            if ((this.RecibirRelacionFacturasNoIAOperationCompleted == null)) {
                this.RecibirRelacionFacturasNoIAOperationCompleted = new System.Threading.SendOrPostCallback(this.OnRecibirRelacionFacturasNoIAOperationCompleted);
            }
            this.InvokeAsync("RecibirRelacionFacturasNoIA", new object[] {
                        solicitarRecibirRelacionFacturasNoIAServicio}, this.RecibirRelacionFacturasNoIAOperationCompleted, userState);
        }
        
        private void OnRecibirRelacionFacturasNoIAOperationCompleted(object arg) {
            if ((this.RecibirRelacionFacturasNoIACompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.RecibirRelacionFacturasNoIACompleted(this, new RecibirRelacionFacturasNoIACompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComprobanteValorElectronicoIA))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComprobanteValorElectronico))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ComprobanteValorElectronicoNoIA))]
    public abstract class ComprobanteValorElectronicoBase {
        
        private string edocumentField;
        
        private TipoOperacion tipoOperacionField;
        
        private string[] patenteAduanalField;
        
        private System.DateTime fechaExpedicionField;
        
        private string observacionesField;
        
        private string[] rfcConsultaField;
        
        private int tipoFiguraField;
        
        private string correoElectronicoField;
        
        private FirmaElectronica firmaElectronicaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("e-document", IsNullable=true)]
        public string edocument {
            get {
                return this.edocumentField;
            }
            set {
                this.edocumentField = value;
            }
        }
        
        /// <remarks/>
        public TipoOperacion tipoOperacion {
            get {
                return this.tipoOperacionField;
            }
            set {
                this.tipoOperacionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("patenteAduanal")]
        public string[] patenteAduanal {
            get {
                return this.patenteAduanalField;
            }
            set {
                this.patenteAduanalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime fechaExpedicion {
            get {
                return this.fechaExpedicionField;
            }
            set {
                this.fechaExpedicionField = value;
            }
        }
        
        /// <remarks/>
        public string observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("rfcConsulta")]
        public string[] rfcConsulta {
            get {
                return this.rfcConsultaField;
            }
            set {
                this.rfcConsultaField = value;
            }
        }
        
        /// <remarks/>
        public int tipoFigura {
            get {
                return this.tipoFiguraField;
            }
            set {
                this.tipoFiguraField = value;
            }
        }
        
        /// <remarks/>
        public string correoElectronico {
            get {
                return this.correoElectronicoField;
            }
            set {
                this.correoElectronicoField = value;
            }
        }
        
        /// <remarks/>
        public FirmaElectronica firmaElectronica {
            get {
                return this.firmaElectronicaField;
            }
            set {
                this.firmaElectronicaField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    public class ComprobanteValorElectronico : ComprobanteValorElectronicoBase {
        
        private string numeroFacturaOriginalField;
        
        private FacturaCove facturaField;
        
        private Emisor emisorField;
        
        private Destinatario destinatarioField;
        
        private Mercancia[] mercanciasField;
        
        /// <remarks/>
        public string numeroFacturaOriginal {
            get {
                return this.numeroFacturaOriginalField;
            }
            set {
                this.numeroFacturaOriginalField = value;
            }
        }
        
        /// <remarks/>
        public FacturaCove factura {
            get {
                return this.facturaField;
            }
            set {
                this.facturaField = value;
            }
        }
        
        /// <remarks/>
        public Emisor emisor {
            get {
                return this.emisorField;
            }
            set {
                this.emisorField = value;
            }
        }
        
        /// <remarks/>
        public Destinatario destinatario {
            get {
                return this.destinatarioField;
            }
            set {
                this.destinatarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mercancias")]
        public Mercancia[] mercancias {
            get {
                return this.mercanciasField;
            }
            set {
                this.mercanciasField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/cove/ws/oxml/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FacturaIA))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(FacturaNoIA))]
    public class FacturaCove {
        
        private int certificadoOrigenField;
        
        private string numeroExportadorAutorizadoField;
        
        private int subdivisionField;
        
        /// <remarks/>
        public int certificadoOrigen {
            get {
                return this.certificadoOrigenField;
            }
            set {
                this.certificadoOrigenField = value;
            }
        }
        
        /// <remarks/>
        public string numeroExportadorAutorizado {
            get {
                return this.numeroExportadorAutorizadoField;
            }
            set {
                this.numeroExportadorAutorizadoField = value;
            }
        }
        
        /// <remarks/>
        public int subdivision {
            get {
                return this.subdivisionField;
            }
            set {
                this.subdivisionField = value;
            }
        }
    }
}
