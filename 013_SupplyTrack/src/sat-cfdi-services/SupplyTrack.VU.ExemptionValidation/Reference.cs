namespace SupplyTrack.VU.ExemptionValidation {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.customs-gateway.example/cfdi/ws/func/validacioncartaexencion")]
    public partial class Identificador {
        
        private string clavePedimentoField;
        
        private string patenteField;
        
        private string numeroPedimentoField;
        
        /// <remarks/>
        public string clavePedimento {
            get {
                return this.clavePedimentoField;
            }
            set {
                this.clavePedimentoField = value;
            }
        }
        
        /// <remarks/>
        public string patente {
            get {
                return this.patenteField;
            }
            set {
                this.patenteField = value;
            }
        }
        
        /// <remarks/>
        public string numeroPedimento {
            get {
                return this.numeroPedimentoField;
            }
            set {
                this.numeroPedimentoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.customs-gateway.example/cfdi/ws/func/validacioncartaexencion")]
    public partial class ValidarPedimento {
        
        private Identificador identificadorField;
        
        /// <remarks/>
        public Identificador identificador {
            get {
                return this.identificadorField;
            }
            set {
                this.identificadorField = value;
            }
        }
    }
}
