// La tipología del código fue generada por el sistema.
namespace SupplyTrack.WSConsultTariffaccess
{
    using System.Xml.Serialization;
    using System;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Observacion {
        
        private int idObservacionXFraccionField;
        
        private int idFraccionField;
        
        private string observacionImportacionField;
        
        private string observacionExportacionField;
        
        public int IdObservacionXFraccion {
            get {
                return this.idObservacionXFraccionField;
            }
            set {
                this.idObservacionXFraccionField = value;
            }
        }
        
        public int IdFraccion {
            get {
                return this.idFraccionField;
            }
            set {
                this.idFraccionField = value;
            }
        }
        
        public string ObservacionImportacion {
            get {
                return this.observacionImportacionField;
            }
            set {
                this.observacionImportacionField = value;
            }
        }
        
        public string ObservacionExportacion {
            get {
                return this.observacionExportacionField;
            }
            set {
                this.observacionExportacionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class Anexo {
        
        private int idAnexoField;
        
        private int idFraccionField;
        
        private string numeroAnexoField;
        
        private System.DateTime fechaModificacionField;
        
        private bool activoField;
        
        private string decripcionField;
        
        private string observacionesField;
        
        private System.DateTime fechaPublicacionField;
        
        public int IdAnexo {
            get {
                return this.idAnexoField;
            }
            set {
                this.idAnexoField = value;
            }
        }
        
        public int IdFraccion {
            get {
                return this.idFraccionField;
            }
            set {
                this.idFraccionField = value;
            }
        }
        
        public string NumeroAnexo {
            get {
                return this.numeroAnexoField;
            }
            set {
                this.numeroAnexoField = value;
            }
        }
        
        public System.DateTime FechaModificacion {
            get {
                return this.fechaModificacionField;
            }
            set {
                this.fechaModificacionField = value;
            }
        }
        
        public bool Activo {
            get {
                return this.activoField;
            }
            set {
                this.activoField = value;
            }
        }
        
        public string Decripcion {
            get {
                return this.decripcionField;
            }
            set {
                this.decripcionField = value;
            }
        }
        
        public string Observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
            }
        }
        
        public System.DateTime FechaPublicacion {
            get {
                return this.fechaPublicacionField;
            }
            set {
                this.fechaPublicacionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WSConsultTariffaccessSoap", Namespace="http://tempuri.org/")]
    public class WSConsultTariffaccess : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private WebServiceCredentials webServiceCredentialsValueField;
        
        private System.Threading.SendOrPostCallback ConsultTariffaccessOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        public WSConsultTariffaccess() {
            this.Url = global::SupplyTrack.Properties.Settings.Default.SupplyTrack_WSConsultTariffaccess_WSConsultTariffaccess;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }

        public WebServiceCredentials WebServiceCredentialsValue {
            get {
                return this.webServiceCredentialsValueField;
            }
            set {
                this.webServiceCredentialsValueField = value;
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

        public event ConsultTariffaccessCompletedEventHandler ConsultTariffaccessCompleted;
        
        [System.Web.Services.Protocols.SoapHeaderAttribute("WebServiceCredentialsValue")]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ConsultTariffaccess", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WSConsultTariffaccessResponse[] ConsultTariffaccess(System.DateTime LastUpdateDate, string Enviroment) {
            object[] results = this.Invoke("ConsultTariffaccess", new object[] {
                        LastUpdateDate,
                        Enviroment});
            return ((WSConsultTariffaccessResponse[])(results[0]));
        }
        
        public System.IAsyncResult BeginConsultTariffaccess(System.DateTime LastUpdateDate, string Enviroment, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("ConsultTariffaccess", new object[] {
                        LastUpdateDate,
                        Enviroment}, callback, asyncState);
        }
        
        public WSConsultTariffaccessResponse[] EndConsultTariffaccess(System.IAsyncResult asyncResult) {
            object[] results = this.EndInvoke(asyncResult);
            return ((WSConsultTariffaccessResponse[])(results[0]));
        }
        
        public void ConsultTariffaccessAsync(System.DateTime LastUpdateDate, string Enviroment) {
            this.ConsultTariffaccessAsync(LastUpdateDate, Enviroment, null);
        }
        
        public void ConsultTariffaccessAsync(System.DateTime LastUpdateDate, string Enviroment, object userState) {
            if ((this.ConsultTariffaccessOperationCompleted == null)) {
                this.ConsultTariffaccessOperationCompleted = new System.Threading.SendOrPostCallback(this.OnConsultTariffaccessOperationCompleted);
            }
            this.InvokeAsync("ConsultTariffaccess", new object[] {
                        LastUpdateDate,
                        Enviroment}, this.ConsultTariffaccessOperationCompleted, userState);
        }
        
        private void OnConsultTariffaccessOperationCompleted(object arg) {
            if ((this.ConsultTariffaccessCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ConsultTariffaccessCompleted(this, new ConsultTariffaccessCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://tempuri.org/", IsNullable=false)]
    public class WebServiceCredentials : System.Web.Services.Protocols.SoapHeader {
        
        private string usernameField;
        
        private string passwordField;
        
        private System.Xml.XmlAttribute[] anyAttrField;
        
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAnyAttributeAttribute()]
        public System.Xml.XmlAttribute[] AnyAttr {
            get {
                return this.anyAttrField;
            }
            set {
                this.anyAttrField = value;
            }
        }
    }
}
