namespace SupplyTrack.VU.ConsultarPedimentoCompleto {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class TipoFecha {
        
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
    public class Fechas {
        
        private System.DateTime fechaField;
        
        private TipoFecha tipoField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime fecha {
            get {
                return this.fechaField;
            }
            set {
                this.fechaField = value;
            }
        }
        
        /// <remarks/>
        public TipoFecha tipo {
            get {
                return this.tipoField;
            }
            set {
                this.tipoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class ImportadorExportador {
        
        private string rfcField;
        
        private string curpField;
        
        private string razonSocialField;
        
        private Domiclio domicilioField;
        
        private decimal segurosField;
        
        private decimal fletesField;
        
        private decimal embalajesField;
        
        private decimal incrementablesField;
        
        private Aduana aaduanaDespachoField;
        
        private int bultosField;
        
        private Fechas[] fechasField;
        
        private decimal efectivoField;
        
        private decimal otrosField;
        
        private decimal totalField;
        
        private Pais paisField;
        
        /// <remarks/>
        public string rfc {
            get {
                return this.rfcField;
            }
            set {
                this.rfcField = value;
            }
        }
        
        /// <remarks/>
        public string curp {
            get {
                return this.curpField;
            }
            set {
                this.curpField = value;
            }
        }
        
        /// <remarks/>
        public string razonSocial {
            get {
                return this.razonSocialField;
            }
            set {
                this.razonSocialField = value;
            }
        }
        
        /// <remarks/>
        public Domiclio domicilio {
            get {
                return this.domicilioField;
            }
            set {
                this.domicilioField = value;
            }
        }
        
        /// <remarks/>
        public decimal seguros {
            get {
                return this.segurosField;
            }
            set {
                this.segurosField = value;
            }
        }
        
        /// <remarks/>
        public decimal fletes {
            get {
                return this.fletesField;
            }
            set {
                this.fletesField = value;
            }
        }
        
        /// <remarks/>
        public decimal embalajes {
            get {
                return this.embalajesField;
            }
            set {
                this.embalajesField = value;
            }
        }
        
        /// <remarks/>
        public decimal incrementables {
            get {
                return this.incrementablesField;
            }
            set {
                this.incrementablesField = value;
            }
        }
        
        /// <remarks/>
        public Aduana aaduanaDespacho {
            get {
                return this.aaduanaDespachoField;
            }
            set {
                this.aaduanaDespachoField = value;
            }
        }
        
        /// <remarks/>
        public int bultos {
            get {
                return this.bultosField;
            }
            set {
                this.bultosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("fechas")]
        public Fechas[] fechas {
            get {
                return this.fechasField;
            }
            set {
                this.fechasField = value;
            }
        }
        
        /// <remarks/>
        public decimal efectivo {
            get {
                return this.efectivoField;
            }
            set {
                this.efectivoField = value;
            }
        }
        
        /// <remarks/>
        public decimal otros {
            get {
                return this.otrosField;
            }
            set {
                this.otrosField = value;
            }
        }
        
        /// <remarks/>
        public decimal total {
            get {
                return this.totalField;
            }
            set {
                this.totalField = value;
            }
        }
        
        /// <remarks/>
        public Pais pais {
            get {
                return this.paisField;
            }
            set {
                this.paisField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class Rectificacion {
        
        private Aduana aduanaOriginalField;
        
        private Aduana aduanaDespachoField;
        
        private ClaveDocumento claveDocumentoField;
        
        private System.DateTime fechaPagoField;
        
        private int pedimentoOriginalField;
        
        private int patenteOriginalField;
        
        private System.DateTime fechaOriginalField;
        
        /// <remarks/>
        public Aduana aduanaOriginal {
            get {
                return this.aduanaOriginalField;
            }
            set {
                this.aduanaOriginalField = value;
            }
        }
        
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
        public ClaveDocumento claveDocumento {
            get {
                return this.claveDocumentoField;
            }
            set {
                this.claveDocumentoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime fechaPago {
            get {
                return this.fechaPagoField;
            }
            set {
                this.fechaPagoField = value;
            }
        }
        
        /// <remarks/>
        public int pedimentoOriginal {
            get {
                return this.pedimentoOriginalField;
            }
            set {
                this.pedimentoOriginalField = value;
            }
        }
        
        /// <remarks/>
        public int patenteOriginal {
            get {
                return this.patenteOriginalField;
            }
            set {
                this.patenteOriginalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime fechaOriginal {
            get {
                return this.fechaOriginalField;
            }
            set {
                this.fechaOriginalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class MedioTransporte {
        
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
    public class Destino {
        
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
    public class TipoOperacion {
        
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
    public class Encabezado {
        
        private TipoOperacion tipoOperacionField;
        
        private ClaveDocumento claveDocumentoField;
        
        private Destino destinoField;
        
        private Aduana aduanaEntradaSalidaField;
        
        private decimal tipoCambioField;
        
        private decimal pesoBrutoField;
        
        private MedioTransporte medioTrasnporteSalidaField;
        
        private MedioTransporte medioTrasnporteArriboField;
        
        private MedioTransporte medioTrasnporteEntradaField;
        
        private string curpApoderadomandatarioField;
        
        private string rfcAgenteAduanalSocFacturaField;
        
        private decimal valorDolaresField;
        
        private decimal valorAduanalTotalField;
        
        private decimal valorComercialTotalField;
        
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
        public ClaveDocumento claveDocumento {
            get {
                return this.claveDocumentoField;
            }
            set {
                this.claveDocumentoField = value;
            }
        }
        
        /// <remarks/>
        public Destino destino {
            get {
                return this.destinoField;
            }
            set {
                this.destinoField = value;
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
        public decimal tipoCambio {
            get {
                return this.tipoCambioField;
            }
            set {
                this.tipoCambioField = value;
            }
        }
        
        /// <remarks/>
        public decimal pesoBruto {
            get {
                return this.pesoBrutoField;
            }
            set {
                this.pesoBrutoField = value;
            }
        }
        
        /// <remarks/>
        public MedioTransporte medioTrasnporteSalida {
            get {
                return this.medioTrasnporteSalidaField;
            }
            set {
                this.medioTrasnporteSalidaField = value;
            }
        }
        
        /// <remarks/>
        public MedioTransporte medioTrasnporteArribo {
            get {
                return this.medioTrasnporteArriboField;
            }
            set {
                this.medioTrasnporteArriboField = value;
            }
        }
        
        /// <remarks/>
        public MedioTransporte medioTrasnporteEntrada {
            get {
                return this.medioTrasnporteEntradaField;
            }
            set {
                this.medioTrasnporteEntradaField = value;
            }
        }
        
        /// <remarks/>
        public string curpApoderadomandatario {
            get {
                return this.curpApoderadomandatarioField;
            }
            set {
                this.curpApoderadomandatarioField = value;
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
        public decimal valorAduanalTotal {
            get {
                return this.valorAduanalTotalField;
            }
            set {
                this.valorAduanalTotalField = value;
            }
        }
        
        /// <remarks/>
        public decimal valorComercialTotal {
            get {
                return this.valorComercialTotalField;
            }
            set {
                this.valorComercialTotalField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class PedimentoCompleto {
        
        private long pedimentoField;
        
        private Encabezado encabezadoField;
        
        private Rectificacion rectificacionField;
        
        private ImportadorExportador importadorExportadorField;
        
        private Tasa[] tasasField;
        
        private ProveedorComprador[] proveedoresCompradoresField;
        
        private Destinatario[] destinatariosField;
        
        private Factura[] facturasField;
        
        private Transporte[] transportesField;

        private Guia[] guiasField;
        
        private Identificador[][] identificadoresField;
        
        private CuentaAduanera[] cuentasAduanerasField;
        
        private Descargo[] descargosField;
        
        private Compensacion[] compensacionesField;
        
        private DocumentoPago[] documentosPagoField;
        
        private string observacionesField;
        
        private int[] partidasField;
        
        private DiferenciaContribucion[] diferenciasContribucionesField;
        
        private PruebaSuficiente[] pruebasSuficientesField;
        
        private InformeIndustriaAutomitriz informesIndustriaAutomotrizField;
        
        private DeterminacionContribucionesArticulo303[] determinacionesContribucionesArticulo303Field;
        
        private PrevioConsolidado previoConsolidadoField;
        
        private PedimentoComplementario pedimentoComplemetarioField;
        
        private Contenedor[] contenedoresField;
        
        private PartidasInformeIndustriaAutomotriz[] partidasInformeIndustriaAutomotrizField;
        
        /// <remarks/>
        public long pedimento {
            get {
                return this.pedimentoField;
            }
            set {
                this.pedimentoField = value;
            }
        }
        
        /// <remarks/>
        public Encabezado encabezado {
            get {
                return this.encabezadoField;
            }
            set {
                this.encabezadoField = value;
            }
        }
        
        /// <remarks/>
        public Rectificacion rectificacion {
            get {
                return this.rectificacionField;
            }
            set {
                this.rectificacionField = value;
            }
        }
        
        /// <remarks/>
        public ImportadorExportador importadorExportador {
            get {
                return this.importadorExportadorField;
            }
            set {
                this.importadorExportadorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("tasas")]
        public Tasa[] tasas {
            get {
                return this.tasasField;
            }
            set {
                this.tasasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("proveedoresCompradores")]
        public ProveedorComprador[] proveedoresCompradores {
            get {
                return this.proveedoresCompradoresField;
            }
            set {
                this.proveedoresCompradoresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("destinatarios")]
        public Destinatario[] destinatarios {
            get {
                return this.destinatariosField;
            }
            set {
                this.destinatariosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("facturas")]
        public Factura[] facturas {
            get {
                return this.facturasField;
            }
            set {
                this.facturasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("transportes")]
        public Transporte[] transportes {
            get {
                return this.transportesField;
            }
            set {
                this.transportesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("guias")]
        public Guia[] guias {
            get {
                return this.guiasField;
            }
            set {
                this.guiasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("identificadores", typeof(Identificador), IsNullable=false)]
        public Identificador[][] identificadores {
            get {
                return this.identificadoresField;
            }
            set {
                this.identificadoresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("cuentasAduaneras")]
        public CuentaAduanera[] cuentasAduaneras {
            get {
                return this.cuentasAduanerasField;
            }
            set {
                this.cuentasAduanerasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("descargos")]
        public Descargo[] descargos {
            get {
                return this.descargosField;
            }
            set {
                this.descargosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("compensaciones")]
        public Compensacion[] compensaciones {
            get {
                return this.compensacionesField;
            }
            set {
                this.compensacionesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("documentosPago")]
        public DocumentoPago[] documentosPago {
            get {
                return this.documentosPagoField;
            }
            set {
                this.documentosPagoField = value;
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
        [System.Xml.Serialization.XmlElementAttribute("partidas")]
        public int[] partidas {
            get {
                return this.partidasField;
            }
            set {
                this.partidasField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("diferenciasContribuciones")]
        public DiferenciaContribucion[] diferenciasContribuciones {
            get {
                return this.diferenciasContribucionesField;
            }
            set {
                this.diferenciasContribucionesField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("pruebasSuficientes")]
        public PruebaSuficiente[] pruebasSuficientes {
            get {
                return this.pruebasSuficientesField;
            }
            set {
                this.pruebasSuficientesField = value;
            }
        }
        
        /// <remarks/>
        public InformeIndustriaAutomitriz informesIndustriaAutomotriz {
            get {
                return this.informesIndustriaAutomotrizField;
            }
            set {
                this.informesIndustriaAutomotrizField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("determinacionesContribucionesArticulo303")]
        public DeterminacionContribucionesArticulo303[] determinacionesContribucionesArticulo303 {
            get {
                return this.determinacionesContribucionesArticulo303Field;
            }
            set {
                this.determinacionesContribucionesArticulo303Field = value;
            }
        }
        
        /// <remarks/>
        public PrevioConsolidado previoConsolidado {
            get {
                return this.previoConsolidadoField;
            }
            set {
                this.previoConsolidadoField = value;
            }
        }
        
        /// <remarks/>
        public PedimentoComplementario pedimentoComplemetario {
            get {
                return this.pedimentoComplemetarioField;
            }
            set {
                this.pedimentoComplemetarioField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("contenedores")]
        public Contenedor[] contenedores {
            get {
                return this.contenedoresField;
            }
            set {
                this.contenedoresField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("partidasInformeIndustriaAutomotriz")]
        public PartidasInformeIndustriaAutomotriz[] partidasInformeIndustriaAutomotriz {
            get {
                return this.partidasInformeIndustriaAutomotrizField;
            }
            set {
                this.partidasInformeIndustriaAutomotrizField = value;
            }
        }
    }
}

namespace SupplyTrack.VU.ConsultarPedimentoCompleto {
    using System.Xml.Serialization;


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/common/ws/oxml/respuesta")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarPedimentoCompletoRespuesta))]
    public class RespuestaBase {
        
        private bool tieneErrorField;
        
        private string[][] errorField;
        
        /// <remarks/>
        public bool tieneError {
            get {
                return this.tieneErrorField;
            }
            set {
                this.tieneErrorField = value;
            }
        }
        
        /// <remarks/>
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
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public class ConsultarPedimentoCompletoRespuesta : RespuestaBase {
        
        private string numeroOperacionField;
        
        private PedimentoCompleto pedimentoField;
        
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
        public PedimentoCompleto pedimento {
            get {
                return this.pedimentoField;
            }
            set {
                this.pedimentoField = value;
            }
        }
    }
}
