namespace SupplyTrack.Objects.VUCEM.IngresoManifestacionService {
    using System.Xml.Serialization;
    

    /// <summary>
    /// Observación general: <para/>
    /// <para>Este código fuente se generó automáticamente por xsd, Versión = 2.0.50727.3038.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ingresomanifestacion.manifestacion.www.ventanillaunica.gob.mx")]
    [System.Xml.Serialization.XmlRootAttribute("registroManifestacion", Namespace="http://ws.ingresomanifestacion.manifestacion.www.ventanillaunica.gob.mx", IsNullable=false)]
    public class registroManifestacion {
        
        private InformacionManifestacion informacionManifestacionField;
        
        private HeaderInfo headerInfoField;
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de informacionManifestacion.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public InformacionManifestacion informacionManifestacion {
            get {
                return this.informacionManifestacionField;
            }
            set {
                this.informacionManifestacionField = value;
            }
        }
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de headerInfo.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public HeaderInfo headerInfo {
            get {
                return this.headerInfoField;
            }
            set {
                this.headerInfoField = value;
            }
        }
    }
    
    /// <summary>
    /// Observación general: <para/>
    /// <para>Este código fuente se generó automáticamente por xsd, Versión = 2.0.50727.3038.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ingresomanifestacion.manifestacion.www.ventanillaunica.gob.mx")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://ws.ingresomanifestacion.manifestacion.www.ventanillaunica.gob.mx", IsNullable=false)]
    public class InformacionManifestacion {
        
        private FirmaElectronica firmaElectronicaField;
        
        private ImportadorExportador importadorexportadorField;
        
        private DatosManifestacionValor datosManifestacionValorField;
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de firmaElectronica.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public FirmaElectronica firmaElectronica {
            get {
                return this.firmaElectronicaField;
            }
            set {
                this.firmaElectronicaField = value;
            }
        }
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de importadorexportador.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("importador-exportador", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public ImportadorExportador importadorexportador {
            get {
                return this.importadorexportadorField;
            }
            set {
                this.importadorexportadorField = value;
            }
        }
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de datosManifestacionValor.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public DatosManifestacionValor datosManifestacionValor {
            get {
                return this.datosManifestacionValorField;
            }
            set {
                this.datosManifestacionValorField = value;
            }
        }
    }
    
    /// <summary>
    /// Observación general: <para/>
    /// <para>Este código fuente se generó automáticamente por xsd, Versión = 2.0.50727.3038.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://ws.ingresomanifestacion.manifestacion.www.ventanillaunica.gob.mx")]
    [System.Xml.Serialization.XmlRootAttribute("registroManifestacionResponse", Namespace="http://ws.ingresomanifestacion.manifestacion.www.ventanillaunica.gob.mx", IsNullable=false)]
    public class registroManifestacionResponse {
        
        private respuestaManifestacion returnField;
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de return.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public respuestaManifestacion @return {
            get {
                return this.returnField;
            }
            set {
                this.returnField = value;
            }
        }
    }
    
    /// <summary>
    /// Observación general: <para/>
    /// <para>Este código fuente se generó automáticamente por xsd, Versión = 2.0.50727.3038.</para>
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class HeaderInfo {
        
        private string usernameField;
        
        private string passwordField;
        
        private System.DateTime createdField;
        
        private System.DateTime expiresField;
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de Username.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de Password.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string Password {
            get {
                return this.passwordField;
            }
            set {
                this.passwordField = value;
            }
        }
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de Created.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public System.DateTime Created {
            get {
                return this.createdField;
            }
            set {
                this.createdField = value;
            }
        }
        
        /// <summary>
        /// Observación general: <para/>
        /// Obtiene o establece el valor de Expires.
        /// </summary>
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
