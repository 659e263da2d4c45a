namespace SupplyTrack.WSConsultTariffaccess {
    using System;
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Sector {
        private int idSectorField;
        private string sectorField;
        private string descSectorField;
        private System.DateTime fechaModificaciónField;
        private bool activoField;
        private System.Nullable<System.DateTime> vigenciaIniField;
        private System.Nullable<System.DateTime> vigenciaFinField;
        private decimal tasaField;
        
        /// <remarks/>
        public int IdSector {
            get {
                return this.idSectorField;
            }
            set {
                this.idSectorField = value;
            }
        }
        
        /// <remarks/>
        public string sector {
            get {
                return this.sectorField;
            }
            set {
                this.sectorField = value;
            }
        }
        
        /// <remarks/>
        public string DescSector {
            get {
                return this.descSectorField;
            }
            set {
                this.descSectorField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaModificación {
            get {
                return this.fechaModificaciónField;
            }
            set {
                this.fechaModificaciónField = value;
            }
        }
        
        /// <remarks/>
        public bool Activo {
            get {
                return this.activoField;
            }
            set {
                this.activoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VigenciaIni {
            get {
                return this.vigenciaIniField;
            }
            set {
                this.vigenciaIniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VigenciaFin {
            get {
                return this.vigenciaFinField;
            }
            set {
                this.vigenciaFinField = value;
            }
        }
        
        /// <remarks/>
        public decimal Tasa {
            get {
                return this.tasaField;
            }
            set {
                this.tasaField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Restriccion {
        private int idRestriccionField;
        private string restriccionField;
        private string numeroAnexoField;
        private string notasField;
        private bool activeField;
        private string justificacionLegalField;
        private System.Nullable<System.DateTime> fechaPublicacionField;
        private bool exportacionField;
        private bool importacionField;
        private System.Nullable<System.DateTime> vigenciaIniField;
        private System.Nullable<System.DateTime> vigenciaFinField;
        
        /// <remarks/>
        public int IdRestriccion {
            get {
                return this.idRestriccionField;
            }
            set {
                this.idRestriccionField = value;
            }
        }
        
        /// <remarks/>
        public string restriccion {
            get {
                return this.restriccionField;
            }
            set {
                this.restriccionField = value;
            }
        }
        
        /// <remarks/>
        public string NumeroAnexo {
            get {
                return this.numeroAnexoField;
            }
            set {
                this.numeroAnexoField = value;
            }
        }
        
        /// <remarks/>
        public string Notas {
            get {
                return this.notasField;
            }
            set {
                this.notasField = value;
            }
        }
        
        /// <remarks/>
        public bool Active {
            get {
                return this.activeField;
            }
            set {
                this.activeField = value;
            }
        }
        
        /// <remarks/>
        public string JustificacionLegal {
            get {
                return this.justificacionLegalField;
            }
            set {
                this.justificacionLegalField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FechaPublicacion {
            get {
                return this.fechaPublicacionField;
            }
            set {
                this.fechaPublicacionField = value;
            }
        }
        
        /// <remarks/>
        public bool Exportacion {
            get {
                return this.exportacionField;
            }
            set {
                this.exportacionField = value;
            }
        }
        
        /// <remarks/>
        public bool Importacion {
            get {
                return this.importacionField;
            }
            set {
                this.importacionField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VigenciaIni {
            get {
                return this.vigenciaIniField;
            }
            set {
                this.vigenciaIniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VigenciaFin {
            get {
                return this.vigenciaFinField;
            }
            set {
                this.vigenciaFinField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Cupo {
        private int idCupoXFraccionField;
        private int idFraccionField;
        private decimal cantidadField;
        private int idUnidadMedidaField;
        private string observacionesField;
        private int idPaisOrigenField;
        private int idPaisDestinoField;
        private string justificacionLegalField;
        private System.DateTime fechaPublicacionField;
        private System.DateTime vigenciaIniField;
        private System.DateTime vigenciaFinField;
        private bool exportacionField;
        private bool importacionField;
        private string obsCupoField;
        
        /// <remarks/>
        public int IdCupoXFraccion {
            get {
                return this.idCupoXFraccionField;
            }
            set {
                this.idCupoXFraccionField = value;
            }
        }
        
        /// <remarks/>
        public int IdFraccion {
            get {
                return this.idFraccionField;
            }
            set {
                this.idFraccionField = value;
            }
        }
        
        /// <remarks/>
        public decimal Cantidad {
            get {
                return this.cantidadField;
            }
            set {
                this.cantidadField = value;
            }
        }
        
        /// <remarks/>
        public int IdUnidadMedida {
            get {
                return this.idUnidadMedidaField;
            }
            set {
                this.idUnidadMedidaField = value;
            }
        }
        
        /// <remarks/>
        public string Observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
            }
        }
        
        /// <remarks/>
        public int IdPaisOrigen {
            get {
                return this.idPaisOrigenField;
            }
            set {
                this.idPaisOrigenField = value;
            }
        }
        
        /// <remarks/>
        public int IdPaisDestino {
            get {
                return this.idPaisDestinoField;
            }
            set {
                this.idPaisDestinoField = value;
            }
        }
        
        /// <remarks/>
        public string JustificacionLegal {
            get {
                return this.justificacionLegalField;
            }
            set {
                this.justificacionLegalField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaPublicacion {
            get {
                return this.fechaPublicacionField;
            }
            set {
                this.fechaPublicacionField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime VigenciaIni {
            get {
                return this.vigenciaIniField;
            }
            set {
                this.vigenciaIniField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime VigenciaFin {
            get {
                return this.vigenciaFinField;
            }
            set {
                this.vigenciaFinField = value;
            }
        }
        
        /// <remarks/>
        public bool Exportacion {
            get {
                return this.exportacionField;
            }
            set {
                this.exportacionField = value;
            }
        }
        
        /// <remarks/>
        public bool Importacion {
            get {
                return this.importacionField;
            }
            set {
                this.importacionField = value;
            }
        }
        
        /// <remarks/>
        public string ObsCupo {
            get {
                return this.obsCupoField;
            }
            set {
                this.obsCupoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class CuotaCompensatoria {
        private int idCuotaCompensatoriaXFraccionField;
        private int idFraccionField;
        private int idPaisField;
        private string paisField;
        private string clavePaisField;
        private decimal tasaField;
        private System.DateTime fechaPublicacionField;
        private System.DateTime vigenciaIniField;
        private System.DateTime vigenciaFinField;
        private string justificacionField;
        private string observacionesField;
        private string observacionesCCField;
        
        /// <remarks/>
        public int IdCuotaCompensatoriaXFraccion {
            get {
                return this.idCuotaCompensatoriaXFraccionField;
            }
            set {
                this.idCuotaCompensatoriaXFraccionField = value;
            }
        }
        
        /// <remarks/>
        public int IdFraccion {
            get {
                return this.idFraccionField;
            }
            set {
                this.idFraccionField = value;
            }
        }
        
        /// <remarks/>
        public int IdPais {
            get {
                return this.idPaisField;
            }
            set {
                this.idPaisField = value;
            }
        }
        
        /// <remarks/>
        public string Pais {
            get {
                return this.paisField;
            }
            set {
                this.paisField = value;
            }
        }
        
        /// <remarks/>
        public string ClavePais {
            get {
                return this.clavePaisField;
            }
            set {
                this.clavePaisField = value;
            }
        }
        
        /// <remarks/>
        public decimal Tasa {
            get {
                return this.tasaField;
            }
            set {
                this.tasaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaPublicacion {
            get {
                return this.fechaPublicacionField;
            }
            set {
                this.fechaPublicacionField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime VigenciaIni {
            get {
                return this.vigenciaIniField;
            }
            set {
                this.vigenciaIniField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime VigenciaFin {
            get {
                return this.vigenciaFinField;
            }
            set {
                this.vigenciaFinField = value;
            }
        }
        
        /// <remarks/>
        public string Justificacion {
            get {
                return this.justificacionField;
            }
            set {
                this.justificacionField = value;
            }
        }
        
        /// <remarks/>
        public string Observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
            }
        }
        
        /// <remarks/>
        public string ObservacionesCC {
            get {
                return this.observacionesCCField;
            }
            set {
                this.observacionesCCField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Norma {
        private int idNormaField;
        private string normaField;
        private string referenciaField;
        private System.DateTime fechaModificacionField;
        private bool activoField;
        
        /// <remarks/>
        public int IdNorma {
            get {
                return this.idNormaField;
            }
            set {
                this.idNormaField = value;
            }
        }
        
        /// <remarks/>
        public string norma {
            get {
                return this.normaField;
            }
            set {
                this.normaField = value;
            }
        }
        
        /// <remarks/>
        public string Referencia {
            get {
                return this.referenciaField;
            }
            set {
                this.referenciaField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaModificacion {
            get {
                return this.fechaModificacionField;
            }
            set {
                this.fechaModificacionField = value;
            }
        }
        
        /// <remarks/>
        public bool Activo {
            get {
                return this.activoField;
            }
            set {
                this.activoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Pais {
        private int idPaisField;
        private string paisField;
        private string clavePaisField;
        private string descPaisField;
        private System.DateTime fechaModificaciónField;
        private bool activoField;
        
        /// <remarks/>
        public int IdPais {
            get {
                return this.idPaisField;
            }
            set {
                this.idPaisField = value;
            }
        }
        
        /// <remarks/>
        public string pais {
            get {
                return this.paisField;
            }
            set {
                this.paisField = value;
            }
        }
        
        /// <remarks/>
        public string ClavePais {
            get {
                return this.clavePaisField;
            }
            set {
                this.clavePaisField = value;
            }
        }
        
        /// <remarks/>
        public string DescPais {
            get {
                return this.descPaisField;
            }
            set {
                this.descPaisField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaModificación {
            get {
                return this.fechaModificaciónField;
            }
            set {
                this.fechaModificaciónField = value;
            }
        }
        
        /// <remarks/>
        public bool Activo {
            get {
                return this.activoField;
            }
            set {
                this.activoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class Tratado {
        private int idTratadoField;
        private string tratadoField;
        private string descTratadoField;
        private Pais[] paisesField;
        private decimal tasaField;
        private System.Nullable<System.DateTime> vigenciaIniField;
        private System.Nullable<System.DateTime> vigenciaFinField;
        private int idFraccionField;
        private System.DateTime fechaModificacionField;
        private bool activoField;
        
        /// <remarks/>
        public int IdTratado {
            get {
                return this.idTratadoField;
            }
            set {
                this.idTratadoField = value;
            }
        }
        
        /// <remarks/>
        public string tratado {
            get {
                return this.tratadoField;
            }
            set {
                this.tratadoField = value;
            }
        }
        
        /// <remarks/>
        public string DescTratado {
            get {
                return this.descTratadoField;
            }
            set {
                this.descTratadoField = value;
            }
        }
        
        /// <remarks/>
        public Pais[] Paises {
            get {
                return this.paisesField;
            }
            set {
                this.paisesField = value;
            }
        }
        
        /// <remarks/>
        public decimal Tasa {
            get {
                return this.tasaField;
            }
            set {
                this.tasaField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VigenciaIni {
            get {
                return this.vigenciaIniField;
            }
            set {
                this.vigenciaIniField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> VigenciaFin {
            get {
                return this.vigenciaFinField;
            }
            set {
                this.vigenciaFinField = value;
            }
        }
        
        /// <remarks/>
        public int IdFraccion {
            get {
                return this.idFraccionField;
            }
            set {
                this.idFraccionField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime FechaModificacion {
            get {
                return this.fechaModificacionField;
            }
            set {
                this.fechaModificacionField = value;
            }
        }
        
        /// <remarks/>
        public bool Activo {
            get {
                return this.activoField;
            }
            set {
                this.activoField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.233")]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    [System.SerializableAttribute()]
    public class WSConsultTariffaccessResponse {
        private int idFraccionField;
        private string fraccionField;
        private string descFraccionField;
        private string claveAnexo22Field;
        private string unidadMedidaField;
        private string paisField;
        private string clavePaisField;
        private string seccionField;
        private string descSeccionField;
        private string capituloField;
        private string descCapituloField;
        private string partidaField;
        private string descPartidaField;
        private string subpartidaField;
        private string descSubpartidaField;
        private decimal iGIField;
        private decimal iGEField;
        private decimal iVAImpoField;
        private decimal iVAImpoFFField;
        private decimal iGIFFField;
        private decimal iVAExpoField;
        private decimal iVAExpoFFField;
        private string obsImpuestoImpoField;
        private System.Nullable<System.DateTime> fechaActualizacionField;
        private Tratado[] tratadosField;
        private Norma[] normasField;
        private CuotaCompensatoria[] cuotasCompensatoriasField;
        private Cupo[] cuposField;
        private Restriccion[] restriccionesField;
        private Sector[] sectoresField;
        private Anexo[] anexosField;
        private Observacion[] observacionesField;
        private string logField;
        private string obsTratadosField;
        private string nicoField;
        private string desNicoField;
        
        /// <remarks/>
        public int IdFraccion {
            get {
                return this.idFraccionField;
            }
            set {
                this.idFraccionField = value;
            }
        }
        
        /// <remarks/>
        public string Fraccion {
            get {
                return this.fraccionField;
            }
            set {
                this.fraccionField = value;
            }
        }
        
        /// <remarks/>
        public string DescFraccion {
            get {
                return this.descFraccionField;
            }
            set {
                this.descFraccionField = value;
            }
        }
        
        /// <remarks/>
        public string ClaveAnexo22 {
            get {
                return this.claveAnexo22Field;
            }
            set {
                this.claveAnexo22Field = value;
            }
        }
        
        /// <remarks/>
        public string UnidadMedida {
            get {
                return this.unidadMedidaField;
            }
            set {
                this.unidadMedidaField = value;
            }
        }
        
        /// <remarks/>
        public string Pais {
            get {
                return this.paisField;
            }
            set {
                this.paisField = value;
            }
        }
        
        /// <remarks/>
        public string ClavePais {
            get {
                return this.clavePaisField;
            }
            set {
                this.clavePaisField = value;
            }
        }
        
        /// <remarks/>
        public string Seccion {
            get {
                return this.seccionField;
            }
            set {
                this.seccionField = value;
            }
        }
        
        /// <remarks/>
        public string DescSeccion {
            get {
                return this.descSeccionField;
            }
            set {
                this.descSeccionField = value;
            }
        }
        
        /// <remarks/>
        public string Capitulo {
            get {
                return this.capituloField;
            }
            set {
                this.capituloField = value;
            }
        }
        
        /// <remarks/>
        public string DescCapitulo {
            get {
                return this.descCapituloField;
            }
            set {
                this.descCapituloField = value;
            }
        }
        
        /// <remarks/>
        public string Partida {
            get {
                return this.partidaField;
            }
            set {
                this.partidaField = value;
            }
        }
        
        /// <remarks/>
        public string DescPartida {
            get {
                return this.descPartidaField;
            }
            set {
                this.descPartidaField = value;
            }
        }
        
        /// <remarks/>
        public string Subpartida {
            get {
                return this.subpartidaField;
            }
            set {
                this.subpartidaField = value;
            }
        }
        
        /// <remarks/>
        public string DescSubpartida {
            get {
                return this.descSubpartidaField;
            }
            set {
                this.descSubpartidaField = value;
            }
        }
        
        /// <remarks/>
        public decimal IGI {
            get {
                return this.iGIField;
            }
            set {
                this.iGIField = value;
            }
        }
        
        /// <remarks/>
        public decimal IGE {
            get {
                return this.iGEField;
            }
            set {
                this.iGEField = value;
            }
        }
        
        /// <remarks/>
        public decimal IVAImpo {
            get {
                return this.iVAImpoField;
            }
            set {
                this.iVAImpoField = value;
            }
        }
        
        /// <remarks/>
        public decimal IVAImpoFF {
            get {
                return this.iVAImpoFFField;
            }
            set {
                this.iVAImpoFFField = value;
            }
        }
        
        /// <remarks/>
        public decimal IGIFF {
            get {
                return this.iGIFFField;
            }
            set {
                this.iGIFFField = value;
            }
        }
        
        /// <remarks/>
        public decimal IVAExpo {
            get {
                return this.iVAExpoField;
            }
            set {
                this.iVAExpoField = value;
            }
        }
        
        /// <remarks/>
        public decimal IVAExpoFF {
            get {
                return this.iVAExpoFFField;
            }
            set {
                this.iVAExpoFFField = value;
            }
        }
        
        /// <remarks/>
        public string ObsImpuestoImpo {
            get {
                return this.obsImpuestoImpoField;
            }
            set {
                this.obsImpuestoImpoField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public System.Nullable<System.DateTime> FechaActualizacion {
            get {
                return this.fechaActualizacionField;
            }
            set {
                this.fechaActualizacionField = value;
            }
        }
        
        /// <remarks/>
        public Tratado[] Tratados {
            get {
                return this.tratadosField;
            }
            set {
                this.tratadosField = value;
            }
        }
        
        /// <remarks/>
        public Norma[] Normas {
            get {
                return this.normasField;
            }
            set {
                this.normasField = value;
            }
        }
        
        /// <remarks/>
        public CuotaCompensatoria[] CuotasCompensatorias {
            get {
                return this.cuotasCompensatoriasField;
            }
            set {
                this.cuotasCompensatoriasField = value;
            }
        }
        
        /// <remarks/>
        public Cupo[] Cupos {
            get {
                return this.cuposField;
            }
            set {
                this.cuposField = value;
            }
        }
        
        /// <remarks/>
        public Restriccion[] Restricciones {
            get {
                return this.restriccionesField;
            }
            set {
                this.restriccionesField = value;
            }
        }
        
        /// <remarks/>
        public Sector[] Sectores {
            get {
                return this.sectoresField;
            }
            set {
                this.sectoresField = value;
            }
        }
        
        /// <remarks/>
        public Anexo[] Anexos {
            get {
                return this.anexosField;
            }
            set {
                this.anexosField = value;
            }
        }
        
        /// <remarks/>
        public Observacion[] Observaciones {
            get {
                return this.observacionesField;
            }
            set {
                this.observacionesField = value;
            }
        }
        
        /// <remarks/>
        public string Log {
            get {
                return this.logField;
            }
            set {
                this.logField = value;
            }
        }
        
        /// <remarks/>
        public string ObsTratados {
            get {
                return this.obsTratadosField;
            }
            set {
                this.obsTratadosField = value;
            }
        }
        
        /// <remarks/>
        public string Nico {
            get {
                return this.nicoField;
            }
            set {
                this.nicoField = value;
            }
        }
        
        /// <remarks/>
        public string DesNico {
            get {
                return this.desNicoField;
            }
            set {
                this.desNicoField = value;
            }
        }
    }
}
