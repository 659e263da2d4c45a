using System;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.VUCEM.ConsultaManifestacionService
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.consultamanifestacion.manifestacion.www.ventanillaunica.gob.mx", IsNullable=false)]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.consultamanifestacion.manifestacion.www.ventanillaunica.gob.mx")]
    public class RespuestaConsultaGeneral {
        
        private string rfcSolicitanteField;
        
        private string nombreORazonSocialSolicitanteField;
        
        private string rfcImportadorField;
        
        private string nombreORazonSocialImportadorField;
        
        private System.DateTime fechaYHoraRecepcionField;
        
        private bool fechaYHoraRecepcionFieldSpecified;
        
        private string operacionField;
        
        private string eDocumentField;
        
        private string covesField;
        
        private string selloDigitalSolicitanteField;
        
        private string selloDigitalVentanillaField;
        
        private string cadenaOriginalField;
        
        private string estatusField;
        
        private Solicitante solicitanteField;
        
        private ImportadorExportador importadorexportadorField;
        
        private DatosManifestacionValor datosManifestacionValorField;
        
        private MensajeRespuesta[] mensajeField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rfcSolicitante {
            get {
                return this.rfcSolicitanteField;
            }
            set {
                this.rfcSolicitanteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nombreORazonSocialSolicitante {
            get {
                return this.nombreORazonSocialSolicitanteField;
            }
            set {
                this.nombreORazonSocialSolicitanteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string rfcImportador {
            get {
                return this.rfcImportadorField;
            }
            set {
                this.rfcImportadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string nombreORazonSocialImportador {
            get {
                return this.nombreORazonSocialImportadorField;
            }
            set {
                this.nombreORazonSocialImportadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime fechaYHoraRecepcion {
            get {
                return this.fechaYHoraRecepcionField;
            }
            set {
                this.fechaYHoraRecepcionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool fechaYHoraRecepcionSpecified {
            get {
                return this.fechaYHoraRecepcionFieldSpecified;
            }
            set {
                this.fechaYHoraRecepcionFieldSpecified = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string operacion {
            get {
                return this.operacionField;
            }
            set {
                this.operacionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string eDocument {
            get {
                return this.eDocumentField;
            }
            set {
                this.eDocumentField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string coves {
            get {
                return this.covesField;
            }
            set {
                this.covesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string selloDigitalSolicitante {
            get {
                return this.selloDigitalSolicitanteField;
            }
            set {
                this.selloDigitalSolicitanteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string selloDigitalVentanilla {
            get {
                return this.selloDigitalVentanillaField;
            }
            set {
                this.selloDigitalVentanillaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string cadenaOriginal {
            get {
                return this.cadenaOriginalField;
            }
            set {
                this.cadenaOriginalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string estatus {
            get {
                return this.estatusField;
            }
            set {
                this.estatusField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Solicitante solicitante {
            get {
                return this.solicitanteField;
            }
            set {
                this.solicitanteField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("importador-exportador", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ImportadorExportador importadorexportador {
            get {
                return this.importadorexportadorField;
            }
            set {
                this.importadorexportadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DatosManifestacionValor datosManifestacionValor {
            get {
                return this.datosManifestacionValorField;
            }
            set {
                this.datosManifestacionValorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("mensaje", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, IsNullable=true)]
        public MensajeRespuesta[] mensaje {
            get {
                return this.mensajeField;
            }
            set {
                this.mensajeField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HeaderInfo {
        
        private string usernameField;
        
        private string passwordField;
        
        private System.DateTime createdField;
        
        private System.DateTime expiresField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime Expires {
            get {
                return this.expiresField;
            }
            set {
                this.expiresField = value;
            }
        }
    }
}
