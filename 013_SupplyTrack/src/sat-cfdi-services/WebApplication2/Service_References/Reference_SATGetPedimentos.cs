namespace SupplyTrack.VU.Sat {
    using System.Data.SqlClient;
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.customs-gateway.example/cfdi/ws/servicio/consultapedimentos")]
    public partial class FechaRangoPedimento {
        
        private System.DateTime desdeField;
        
        private System.DateTime hastaField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime desde {
            get {
                return this.desdeField;
            }
            set {
                this.desdeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="date")]
        public System.DateTime hasta {
            get {
                return this.hastaField;
            }
            set {
                this.hastaField = value;
            }
        }
    }
}
