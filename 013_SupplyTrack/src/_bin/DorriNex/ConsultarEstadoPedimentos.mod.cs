namespace SupplyTrack.VU.ConsultarEstadoPedimentos
{
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos")]
    public class DetallePedimento {
        
        private string numeroPrevalidadorField;
        
        private string descripcionPrevalidadorField;
        
        private System.DateTime fechaEstadoField;
        
        private EstadoPedimento[] estadosPedimentoField;
        
        public string numeroPrevalidador {
            get {
                return this.numeroPrevalidadorField;
            }
            set {
                this.numeroPrevalidadorField = value;
            }
        }
        
        public string descripcionPrevalidador {
            get {
                return this.descripcionPrevalidadorField;
            }
            set {
                this.descripcionPrevalidadorField = value;
            }
        }
        
        public System.DateTime fechaEstado {
            get {
                return this.fechaEstadoField;
            }
            set {
                this.fechaEstadoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("estadosPedimento")]
        public EstadoPedimento[] estadosPedimento {
            get {
                return this.estadosPedimentoField;
            }
            set {
                this.estadosPedimentoField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/common/ws/oxml/respuesta")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarEstadoPedimentosRespuesta))]
    public class RespuestaBase {
        
        private bool tieneErrorField;
        
        private string[][] errorField;
        
        public bool tieneError {
            get {
                return this.tieneErrorField;
            }
            set {
                this.tieneErrorField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("mensaje", typeof(string), IsNullable=false)]
        public string[][] error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos")]
    public class ConsultarEstadoPedimentosRespuesta : RespuestaBase {
        
        private DetallePedimento pedimentoField;
        
        public DetallePedimento pedimento {
            get {
                return this.pedimentoField;
            }
            set {
                this.pedimentoField = value;
            }
        }
    }
}
