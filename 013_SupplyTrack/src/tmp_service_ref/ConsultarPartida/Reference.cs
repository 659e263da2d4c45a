namespace SupplyTrack.VU.ConsultarPartida {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public class Partida {
        
        private int numeroPartidaField;
        
        private string fraccionArancelariaField;
        
        private string subdivisionFraccionField;
        
        private string descripcionMercanciaField;
        
        private UnidadMedida unidadMedidaTarifaField;
        
        private decimal cantidadUnidadMedidaTarifaField;
        
        private UnidadMedida unidadMedidaComercialField;
        
        private decimal cantidadUnidadMedidaComercialField;
        
        private decimal precioUnitarioField;
        
        private decimal valorComercialField;
        
        private decimal valorAduanaField;
        
        private decimal valorDolaresField;
        
        private decimal valorAgregadoField;
        
        private string codigoProductoField;
        
        private string marcaField;
        
        private string modeloField;
        
        private string metodoValoracionField;
        
        private string vinculacionField;
        
        private Pais paisOrigenDestinoField;
        
        private Pais paisVendedorCompradorField;
        
        private DatosVehiculo[] datosVeiculosField;
        
        private Permiso[] permisosField;
        
        private Identificador[] identificadoresField;
        
        private CuentaAduanera[] cuentasAduanerasField;
        
        private Gravamen[] gravamenesField;
        
        private string observacionesField;
        
        /// <remarks/>
        public int numeroPartida {
            get {
                return this.numeroPartidaField;
            }
            set {
                this.numeroPartidaField = value;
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
        public string subdivisionFraccion {
            get {
                return this.subdivisionFraccionField;
            }
            set {
                this.subdivisionFraccionField = value;
            }
        }
        
        /// <remarks/>
        public string descripcionMercancia {
            get {
                return this.descripcionMercanciaField;
            }
            set {
                this.descripcionMercanciaField = value;
            }
        }
        
        /// <remarks/>
        public UnidadMedida unidadMedidaTarifa {
            get {
                return this.unidadMedidaTarifaField;
            }
            set {
                this.unidadMedidaTarifaField = value;
            }
        }
        
        /// <remarks/>
        public decimal cantidadUnidadMedidaTarifa {
            get {
                return this.cantidadUnidadMedidaTarifaField;
            }
            set {
                this.cantidadUnidadMedidaTarifaField = value;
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
        public decimal cantidadUnidadMedidaComercial {
            get {
                return this.cantidadUnidadMedidaComercialField;
            }
            set {
                this.cantidadUnidadMedidaComercialField = value;
            }
        }
        
        /// <remarks/>
        public decimal precioUnitario {
            get {
                return this.precioUnitarioField;
            }
            set {
                this.precioUnitarioField = value;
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
        public decimal valorAduana {
            get {
                return this.valorAduanaField;
            }
            set {
                this.valorAduanaField = value;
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
        public decimal valorAgregado {
            get {
                return this.valorAgregadoField;
            }
            set {
                this.valorAgregadoField = value;
            }
        }
        
        /// <remarks/>
        public string codigoProducto {
            get {
                return this.codigoProductoField;
            }
            set {
                this.codigoProductoField = value;
            }
        }
        
        /// <remarks/>
        public string marca {
            get {
                return this.marcaField;
            }
            set {
                this.marcaField = value;
            }
        }
        
        /// <remarks/>
        public string modelo {
            get {
                return this.modeloField;
            }
            set {
                this.modeloField = value;
            }
        }
        
        /// <remarks/>
        public string metodoValoracion {
            get {
                return this.metodoValoracionField;
            }
            set {
                this.metodoValoracionField = value;
            }
        }
        
        /// <remarks/>
        public string vinculacion {
            get {
                return this.vinculacionField;
            }
            set {
                this.vinculacionField = value;
            }
        }
        
        /// <remarks/>
        public Pais paisOrigenDestino {
            get {
                return this.paisOrigenDestinoField;
            }
            set {
                this.paisOrigenDestinoField = value;
            }
        }
        
        /// <remarks/>
        public Pais paisVendedorComprador {
            get {
                return this.paisVendedorCompradorField;
            }
            set {
                this.paisVendedorCompradorField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("datosVeiculos")]
        public DatosVehiculo[] datosVeiculos {
            get {
                return this.datosVeiculosField;
            }
            set {
                this.datosVeiculosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("permisos")]
        public Permiso[] permisos {
            get {
                return this.permisosField;
            }
            set {
                this.permisosField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("identificadores")]
        public Identificador[] identificadores {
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
        [System.Xml.Serialization.XmlElementAttribute("gravamenes")]
        public Gravamen[] gravamenes {
            get {
                return this.gravamenesField;
            }
            set {
                this.gravamenesField = value;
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
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.1")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpartida")]
    public class ConsultarPartidaRespuesta : RespuestaBase {
        
        private Partida partidaField;
        
        /// <remarks/>
        public Partida partida {
            get {
                return this.partidaField;
            }
            set {
                this.partidaField = value;
            }
        }
    }
}
