namespace SupplyTrack.VU.ConsultarPedimentoCompleto {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ConsultarPedimentoCompletoServiceWSEndPoint", Namespace="http://www.ventanillaunica.gob.mx/ventanilla/pedimentos/ws/service/server/consul" +
        "tarpedimentocompleto/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RespuestaBase))]
    public class ConsultarPedimentoCompletoService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback consultarPedimentoCompletoOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public ConsultarPedimentoCompletoService() {
            this.Url = global::SupplyTrack.Properties.Settings.Default.SupplyTrack_VU_ConsultarPedimentoCompleto_ConsultarPedimentoCompletoService;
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
        public event consultarPedimentoCompletoCompletedEventHandler consultarPedimentoCompletoCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://www.ventanillaunica.gob.mx/ventanilla/ConsultarPedimentoCompletoService/con" +
            "sultarPedimentoCompleto", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Bare)]
        [return: System.Xml.Serialization.XmlElementAttribute("consultarPedimentoCompletoRespuesta", Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
        public ConsultarPedimentoCompletoRespuesta consultarPedimentoCompleto([System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")] ConsultarPedimentoCompletoPeticion consultarPedimentoCompletoPeticion) {
            object[] results = this.Invoke("consultarPedimentoCompleto", new object[] {
                        consultarPedimentoCompletoPeticion});
            return ((ConsultarPedimentoCompletoRespuesta)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginconsultarPedimentoCompleto(ConsultarPedimentoCompletoPeticion consultarPedimentoCompletoPeticion, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("consultarPedimentoCompleto", new object[] {
                        consultarPedimentoCompletoPeticion}, callback, asyncState);
        }
        
        /// <remarks/>
        public ConsultarPedimentoCompletoRespuesta EndconsultarPedimentoCompleto(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((ConsultarPedimentoCompletoRespuesta)(results[0]));
        }
        
        /// <remarks/>
        public void consultarPedimentoCompletoAsync(ConsultarPedimentoCompletoPeticion consultarPedimentoCompletoPeticion) {
            this.consultarPedimentoCompletoAsync(consultarPedimentoCompletoPeticion, null);
        }
        
        /// <remarks/>
        public void consultarPedimentoCompletoAsync(ConsultarPedimentoCompletoPeticion consultarPedimentoCompletoPeticion, object userState) {
            if ((this.consultarPedimentoCompletoOperationCompleted == null)) {
                this.consultarPedimentoCompletoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnconsultarPedimentoCompletoOperationCompleted);
            }
            this.InvokeAsync("consultarPedimentoCompleto", new object[] {
                        consultarPedimentoCompletoPeticion}, this.consultarPedimentoCompletoOperationCompleted, userState);
        }
        
        private void OnconsultarPedimentoCompletoOperationCompleted(object arg) {
            if ((this.consultarPedimentoCompletoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.consultarPedimentoCompletoCompleted(this, new consultarPedimentoCompletoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class ConsultarPedimentoCompletoPeticion {
        
        private PeticionPedimento peticionField;
        
        /// <remarks/>
        public PeticionPedimento peticion {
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
    public class PeticionPedimento {
        
        private string aduanaField;
        
        private int patenteField;
        
        private long pedimentoField;
        
        /// <remarks/>
        public string aduana {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class PartidasInformeIndustriaAutomotriz {
        
        private string fraccionField;
        
        private string numeroPartidaField;
        
        private decimal valorComercialField;
        
        private decimal valorDolaresField;
        
        private decimal cantidadUMCField;
        
        private UnidadMedida unidadMedidaComercialField;
        
        private decimal cantidadUMTField;
        
        private UnidadMedida unidadMedidaTarifariaField;
        
        private Pais paisOrigenDestinoField;
        
        private Pais paisCompradorVendedorField;
        
        /// <remarks/>
        public string fraccion {
            get {
                return this.fraccionField;
            }
            set {
                this.fraccionField = value;
            }
        }
        
        /// <remarks/>
        public string numeroPartida {
            get {
                return this.numeroPartidaField;
            }
            set {
                this.numeroPartidaField = value;
            }
        }
        
        /// <remarks/>
        public decimal valorComercial {
            get {
                return this.valorComercialField;
            }
            set {
                this.valorComercialField = value;
            }
        }
        
        /// <remarks/>
        public decimal valorDolares {
            get {
                return this.valorDolaresField;
            }
            set {
                this.valorDolaresField = value;
            }
        }
        
        /// <remarks/>
        public decimal cantidadUMC {
            get {
                return this.cantidadUMCField;
            }
            set {
                this.cantidadUMCField = value;
            }
        }
        
        /// <remarks/>
        public UnidadMedida unidadMedidaComercial {
            get {
                return this.unidadMedidaComercialField;
            }
            set {
                this.unidadMedidaComercialField = value;
            }
        }
        
        /// <remarks/>
        public decimal cantidadUMT {
            get {
                return this.cantidadUMTField;
            }
            set {
                this.cantidadUMTField = value;
            }
        }
        
        /// <remarks/>
        public UnidadMedida unidadMedidaTarifaria {
            get {
                return this.unidadMedidaTarifariaField;
            }
            set {
                this.unidadMedidaTarifariaField = value;
            }
        }
        
        /// <remarks/>
        public Pais paisOrigenDestino
        {
            get
            {
                return this.paisOrigenDestinoField;
            }
            set
            {
                this.paisOrigenDestinoField = value;
            }
        }

        /// <remarks/>
        public Pais paisCompradorVendedor
        {
            get
            {
                return this.paisCompradorVendedorField;
            }
            set
            {
                this.paisCompradorVendedorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/common/ws/oxml/unidadmedida")]
    public class UnidadMedida {
        
        private string claveField;
        
        private string descripcionField;
        
        /// <remarks/>
        public string clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
            }
        }
        
        /// <remarks/>
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class Pais
    {
        
        private string claveField;
        
        private string descripcionField;
        
        /// <remarks/>
        public string clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
            }
        }
        
        /// <remarks/>
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class TipoContenedor {
        
        private int claveField;
        
        private string descripcionField;
        
        /// <remarks/>
        public int clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
            }
        }
        
        /// <remarks/>
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Contenedor {
        
        private string identificadorField;
        
        private TipoContenedor tipoContenedorField;
        
        /// <remarks/>
        public string identificador {
            get {
                return this.identificadorField;
            }
            set {
                this.identificadorField = value;
            }
        }
        
        /// <remarks/>
        public TipoContenedor tipoContenedor {
            get {
                return this.tipoContenedorField;
            }
            set {
                this.tipoContenedorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class PedimentoComplementario {
        
        private ClaveDocumento clavedocumentoField;
        
        private decimal tipoCambioField;
        
        private string curpImportadorExportadorField;
        
        private string rfcImportadorExportadorField;
        
        private string razonSocialImportadorExportadorField;
        
        private string curpApoderadoMandatarioField;
        
        private string rfcAgenteAduanalSocFacturaField;
        
        /// <remarks/>
        public ClaveDocumento clavedocumento {
            get {
                return this.clavedocumentoField;
            }
            set {
                this.clavedocumentoField = value;
            }
        }
        
        /// <remarks/>
        public decimal tipoCambio {
            get {
                return this.tipoCambioField;
            }
            set {
                this.tipoCambioField = value;
            }
        }
        
        /// <remarks/>
        public string curpImportadorExportador {
            get {
                return this.curpImportadorExportadorField;
            }
            set {
                this.curpImportadorExportadorField = value;
            }
        }
        
        /// <remarks/>
        public string rfcImportadorExportador {
            get {
                return this.rfcImportadorExportadorField;
            }
            set {
                this.rfcImportadorExportadorField = value;
            }
        }
        
        /// <remarks/>
        public string razonSocialImportadorExportador {
            get {
                return this.razonSocialImportadorExportadorField;
            }
            set {
                this.razonSocialImportadorExportadorField = value;
            }
        }
        
        /// <remarks/>
        public string curpApoderadoMandatario {
            get {
                return this.curpApoderadoMandatarioField;
            }
            set {
                this.curpApoderadoMandatarioField = value;
            }
        }
        
        /// <remarks/>
        public string rfcAgenteAduanalSocFactura {
            get {
                return this.rfcAgenteAduanalSocFacturaField;
            }
            set {
                this.rfcAgenteAduanalSocFacturaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class ClaveDocumento {
        
        private string claveField;
        
        private string descripcionField;
        
        /// <remarks/>
        public string clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
            }
        }
        
        /// <remarks/>
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class PrevioConsolidado {
        
        private Aduana aduanaDespachoField;
        
        private string tipoOperacionField;
        
        private ClaveDocumento claveDocumentoField;
        
        private string rfcImportadorExportadorField;
        
        private Aduana aduanaEntradaSalidaField;
        
        private string curpImportadorExportadorField;
        
        private string curpApdoeradoMandatarioField;
        
        private string destinoField;
        
        private string rfcAgenteAduanalSociedadFacturaField;
        
        /// <remarks/>
        public Aduana aduanaDespacho {
            get {
                return this.aduanaDespachoField;
            }
            set {
                this.aduanaDespachoField = value;
            }
        }
        
        /// <remarks/>
        public string tipoOperacion {
            get {
                return this.tipoOperacionField;
            }
            set {
                this.tipoOperacionField = value;
            }
        }
        
        /// <remarks/>
        public ClaveDocumento claveDocumento {
            get {
                return this.claveDocumentoField;
            }
            set {
                this.claveDocumentoField = value;
            }
        }
        
        /// <remarks/>
        public string rfcImportadorExportador {
            get {
                return this.rfcImportadorExportadorField;
            }
            set {
                this.rfcImportadorExportadorField = value;
            }
        }
        
        /// <remarks/>
        public Aduana aduanaEntradaSalida {
            get {
                return this.aduanaEntradaSalidaField;
            }
            set {
                this.aduanaEntradaSalidaField = value;
            }
        }
        
        /// <remarks/>
        public string curpImportadorExportador {
            get {
                return this.curpImportadorExportadorField;
            }
            set {
                this.curpImportadorExportadorField = value;
            }
        }
        
        /// <remarks/>
        public string curpApdoeradoMandatario {
            get {
                return this.curpApdoeradoMandatarioField;
            }
            set {
                this.curpApdoeradoMandatarioField = value;
            }
        }
        
        /// <remarks/>
        public string destino {
            get {
                return this.destinoField;
            }
            set {
                this.destinoField = value;
            }
        }
        
        /// <remarks/>
        public string rfcAgenteAduanalSociedadFactura {
            get {
                return this.rfcAgenteAduanalSociedadFacturaField;
            }
            set {
                this.rfcAgenteAduanalSociedadFacturaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Aduana {
        
        private int claveField;
        
        private string descripcionField;
        
        /// <remarks/>
        public int clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
            }
        }
        
        /// <remarks/>
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Gravamen {
        
        private int claveField;
        
        private string descripcionField;
        
        /// <remarks/>
        public int clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
            }
        }
        
        /// <remarks/>
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class PagoContribuciones
    {
        
        private Gravamen gravamenField;
        
        private FormaPago formaPagoField;
        
        private decimal importeField;
        
        /// <remarks/>
        public Gravamen gravamen {
            get {
                return this.gravamenField;
            }
            set {
                this.gravamenField = value;
            }
        }
        
        /// <remarks/>
        public FormaPago formaPago {
            get {
                return this.formaPagoField;
            }
            set {
                this.formaPagoField = value;
            }
        }
        
        /// <remarks/>
        public decimal importe {
            get {
                return this.importeField;
            }
            set {
                this.importeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class FormaPago {
        
        private int claveField;
        
        private string descripcionField;
        
        /// <remarks/>
        public int clave {
            get {
                return this.claveField;
            }
            set {
                this.claveField = value;
            }
        }
        
        /// <remarks/>
        public string descripcion {
            get {
                return this.descripcionField;
            }
            set {
                this.descripcionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class DetalleImportacionEUCanada {
        
        private UnidadMedida unidadMedidaField;
        
        private decimal cantidadUnidadMedidaField;
        
        private string fraccionArancelariaField;
        
        private decimal tasaField;
        
        private decimal arancelField;
        
        private Moneda monedaField;
        
        /// <remarks/>
        public UnidadMedida unidadMedida {
            get {
                return this.unidadMedidaField;
            }
            set {
                this.unidadMedidaField = value;
            }
        }
        
        /// <remarks/>
        public decimal cantidadUnidadMedida {
            get {
                return this.cantidadUnidadMedidaField;
            }
            set {
                this.cantidadUnidadMedidaField = value;
            }
        }
        
        /// <remarks/>
        public string fraccionArancelaria {
            get {
                return this.fraccionArancelariaField;
            }
            set {
                this.fraccionArancelariaField = value;
            }
        }
        
        /// <remarks/>
        public decimal tasa {
            get {
                return this.tasaField;
            }
            set {
                this.tasaField = value;
            }
        }
        
        /// <remarks/>
        public decimal arancel {
            get {
                return this.arancelField;
            }
            set {
                this.arancelField = value;
            }
        }
        
        /// <remarks/>
        public Moneda moneda {
            get {
                return this.monedaField;
            }
            set {
                this.monedaField = value;
            }
        }
    }
}
