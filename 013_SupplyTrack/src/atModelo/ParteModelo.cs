/*
 * Describes one part catalog entry: its identifiers, company and supplier numbers, units of
 * measure, tariff and annex data, dimensions, weights, tolerances and classification flags. It
 * derives from Catalog and overrides Name and Description, so that setting either one sets both.
 * Most foreign-key ids read -1 when unset or non-positive, and several string properties convert
 * null to empty. Volume is computed from the three dimensions, and MaterialType maps a stored
 * two-letter code to an enum value. The constructor only chains to the base constructor, so every
 * default comes from the field initializers.
 */
using System;
using SupplyTrack.Conexion.DataMapper;
using SupplyTrack.Enums;
using SupplyTrack.Interfaces;
using SupplyTrack.Logica;

namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("GT_Partes")]
    public partial class ParteModelo : Catalog
    {
        #region Attributes
        /// <summary>
        /// These four fields have no initializer, so they start at false and 0. IdPartType,
        /// IdProcurementType and IdProcessingFile turn that 0 into -1, so a new instance reads -1
        /// for them like the initialized ids.
        /// </summary>
        protected bool numerosSerieObligatorio;
        protected int idPartType;
        protected int idProcurementType;
        protected int idProcessingFile;
        protected int idParte = -1;
        protected int idCompania = -1;
        protected string numeroCompania = string.Empty;
        protected string numeroProvisional = string.Empty;
        protected string numeroSerie = string.Empty;
        protected string proveedor = string.Empty;
        protected int idUMP = -1;
        protected int idAnexo = -1;
        protected int idUMC = -1;
        protected int idLineaProduccion = -1;
        protected int idProyecto = -1;
        protected int idPais = -1;
        protected int idFraccion = -1;
        protected int idPadre = -1;
        protected int idTipoMaterial = -1;
        protected decimal peso = 0.0m;
        protected string uMC = string.Empty;
        protected string uMP = string.Empty;
        protected bool vehiculo = false;
        protected bool granel = false;
        protected string fullDescription = string.Empty;
        protected decimal height = 0;
        protected decimal width = 0;
        protected decimal length = 0;
        protected decimal volume = 0;
        protected decimal costo = 0;
        protected bool parte = false;
        protected int idSupplierCustomer = -1;
        protected decimal cantidadUMPxUMC = 0;
        /// <summary>
        /// checkSeries and isMiscelaneousMaterial are nullable and start as null, giving three
        /// states. Callers must treat null separately from false.
        /// </summary>
        protected bool? checkSeries = null;
        /// <summary>
        /// tipoP and tipo are independent fields. Assigning Tipo does not change TipoP, nor the
        /// reverse, so a new instance reads 'P' and true until each is set on its own.
        /// </summary>
        protected bool tipoP = true;
        protected string numeroParteCompania = string.Empty;
        protected string descParte = string.Empty;
        protected string descParteIngles = string.Empty;
        protected char tipo = 'P';
        protected string pais = "";
        protected string hTSDescription = string.Empty;
        protected string hTSPlant = string.Empty;
        protected string annex = string.Empty;
        protected string typeOfMaterial = string.Empty;
        protected string nombreProyecto = string.Empty;
        protected bool commodity = false;
        protected bool lineStopper = false;
        protected bool equalToModel = false;
        protected string modelNumber = string.Empty;
        protected string groupName = string.Empty;
        protected string familyName = string.Empty;
        protected string criticalLevel = string.Empty;
        protected string costCenterNumber = string.Empty;
        /// <summary>
        /// The tolerance fields are nullable but start at 0f, so a new instance reports 0 rather
        /// than null until null is assigned explicitly.
        /// </summary>
        protected float? tolerance = 0f;
        protected bool activo = false;
        protected int idFamily = -1;
        protected int idGroup = -1;
        protected float? maxTolerance = 0f;
        protected float? maxToleranceMaxMin = 0f;
        protected float? toleranceMaxMin = 0f;
        protected int idCriticalLevel = -1;
        protected string numerParteProveedor = string.Empty;
        protected string eccn = string.Empty;
        protected bool sensitive = false;
        protected bool? isMiscelaneousMaterial = null;
        protected bool replicateAsModel = false;
        /// <summary>
        /// materialType starts as null, which the MaterialType property maps to FG_NA.
        /// </summary>
        protected string materialType = null;
        protected decimal netWeight = 0;
        protected int idUMT = -1;
        protected string fraccion = string.Empty;
        #endregion

        #region Properties

        public string ECCN
        {
            get { return 
                eccn; }
            set { 
                eccn = value; }
        }
        public bool Sensitive
        {
            get
            {
                return
                sensitive;
            }
            set
            {
                sensitive = value;
            }
        }
        public int IdCriticalLevel
        {
            get { return 
                idCriticalLevel; }
            set { 
                idCriticalLevel = value; }
        }
        public float? MaxTolerance
        {
            get { return 
                maxTolerance; }
            set { 
                maxTolerance = value; }
        }
        public float? MaxToleranceMaxMin
        {
            get { return 
                maxToleranceMaxMin; }
            set { 
                maxToleranceMaxMin = value; }
        }
        public float? ToleranceMaxMin
        {
            get { return 
                toleranceMaxMin; }
            set { 
                toleranceMaxMin = value; }
        }
        public string NumeroParteCompania
        {
            get { 
                return numeroParteCompania; }
            set { 
                numeroParteCompania = value; }
        }
        public string DescParte
        {
            get { return 
                descParte; }
            set { 
                descParte = value; }
        }

        public string DescParteIngles
        {
            get
            {
                return
                descParteIngles;
            }
            set
            {
                descParteIngles = value;
            }
        }
        public char Tipo
        {
            get { 
                return tipo; }
            set { 
                tipo = value; }
        }
        public bool TipoP
        {
            get { return 
                tipoP; }
            set { 
                tipoP = value; }
        }
        public string Pais
        {
            get { 
                return pais; }
            set { 
                pais = value; }
        }
        public string HTSDescription
        {
            get { 
                return hTSDescription; }
            set { 
                hTSDescription = value; }
        }
        public string HTSPlant
        {
            get { 
                return hTSPlant; }
            set { 
                hTSPlant = value; }
        }
        public string Annex
        {
            get { 
                return annex; }
            set { 
                annex = value; }
        }
        public string TypeOfMaterial
        {
            get { return 
                typeOfMaterial; }
            set { 
                typeOfMaterial = value; }
        }
        public string NombreProyecto
        {
            get { 
                return nombreProyecto; }
            set { 
                nombreProyecto = value; }
        }
        public bool Commodity
        {
            get { 
                return commodity; }
            set { 
                commodity = value; }
        }
        public bool LineStopper
        {
            get { 
                return lineStopper; }
            set { 
                lineStopper = value; }
        }
        public bool Activo
        {
            get { 
                return activo; }
            set { 
                activo = value; }
        }
        public bool EqualToModel
        {
            get { 
                return equalToModel; }
            set { 
                equalToModel = value; }
        }
        public string ModelNumber
        {
            get { 
                return modelNumber; }
            set { 
                modelNumber = value; }
        }
        public string GroupName
        {
            get { 
                return groupName; }
            set { 
                groupName = value; }
        }
        public string FamilyName
        {
            get { 
                return familyName; }
            set { 
                familyName = value; }
        }
        public string CriticalLevel
        {
            get { return 
                criticalLevel; }
            set { 
                criticalLevel = value; }
        }
        public string CostCenterNumber
        {
            get { 
                return costCenterNumber; }
            set { 
                costCenterNumber = value; }
        }
        public float? Tolerance
        {
            get { 
                return tolerance; }
            set { 
                tolerance = value; }
        }
        public bool? CheckSeries
        {
            get { 
                return checkSeries; }
          set { 
                checkSeries = value; }
        }
        public string Proveedor
        {
            get { return proveedor; }
            set { proveedor = value; }
        }
        public decimal CantidadUMPxUMC
        {
            get { 
                return cantidadUMPxUMC; }
            set { 
                cantidadUMPxUMC = value; }
        }
        /// <summary>
        /// IdSupplierCustomer and IdCompania turn zero or negative values into -1, so assigning 0
        /// reads back as -1.
        /// </summary>
        public int IdSupplierCustomer
        {
            get { 
                return idSupplierCustomer>0 ? idSupplierCustomer : -1; }
            set { 
                idSupplierCustomer = value; }
        }
        public bool Parte
        {
            get { 
                return parte; }
            set { 
                parte = value; }
        }
        public decimal Costo
        {
            get { return 
                costo; }
            set { 
                costo = value; }
        }
        public int IdCompania
        {
            get { 
                return idCompania>0 ? idCompania : -1; }
            set { 
                idCompania = value; }
        }
        /// <summary>
        /// IdParte, IdFamily, IdGroup and IdCriticalLevel return their raw fields. They start at -1
        /// from the initializers, but an assigned 0 or other non-positive value reads back
        /// unchanged.
        /// </summary>
        public int IdParte
        {
            get { return 
                idParte; }
            set { 
                idParte = value; }
        }
        public int IdFamily
        {
            get { return 
                idFamily; }
            set { 
                idFamily = value; }
        }
        public int IdGroup
        {
            get { 
                return idGroup; }
            set { 
                idGroup = value; }
        }

        /// <summary>
        /// NumeroCompania, NumeroProvisional, NumeroSerie, UMC and UMP convert null to empty in
        /// both the setter and the getter. Their fields therefore hold an empty string rather than
        /// null after any assignment.
        /// </summary>
        public string NumeroCompania
        {
            get
            {
                if (numeroCompania == null)
                    return string.Empty;
                return numeroCompania;
            }
            set
            {
                if (value == null)
                    numeroCompania = string.Empty;
                else
                    numeroCompania = value;
            }
        }
        public string NumeroProvisional
        {
            get
            {
                if (numeroProvisional == null)
                    return string.Empty;
                return numeroProvisional;
            }
            set
            {
                if (value == null)
                    numeroProvisional = string.Empty;
                else
                    numeroProvisional = value;
            }
        }
        public string NumeroSerie
        {
            get
            {
                if (numeroSerie == null)
                    return string.Empty;
                return numeroSerie;
            }
            set
            {
                if (value == null)
                    numeroSerie = string.Empty;
                else
                    numeroSerie = value;
            }
        }
        /// <summary>
        /// Assigning 0 or a negative value to IdUMP reads back as -1, and 12 reads back as 12.
        /// IdAnexo, IdUMC, IdLineaProduccion, IdProyecto, IdPais, IdFraccion, IdPadre,
        /// IdTipoMaterial and IdUMT behave the same way.
        /// </summary>
        public int IdUMP
        {
            get { 
                return idUMP>0 ? idUMP : -1; }
            set
            {
                idUMP = value;
            }
        }
        public int IdAnexo
        {
            get { 
                return idAnexo>0 ? idAnexo : -1; }
            set
            {
                idAnexo = value;
            }
        }
        public int IdUMC
        {
            get { 
                return idUMC>0 ? idUMC : -1; }
            set
            {
                idUMC = value;
            }
        }
        public int IdLineaProduccion
        {
            get { 
                return idLineaProduccion>0 ? idLineaProduccion : -1; }
            set
            {
                idLineaProduccion = value;
            }
        }
        public int IdProyecto
        {
            get { 
                return idProyecto>0 ? idProyecto : -1; }
            set
            {
                idProyecto = value;
            }
        }
        public int IdPais
        {
            get { 
                return idPais>0 ? idPais : -1; }
            set
            {
                idPais = value;
            }
        }
        public int IdFraccion
        {
            get { 
                return idFraccion>0 ? idFraccion : -1; }
            set
            {
                idFraccion = value;
            }
        }
        public int IdPadre
        {
            get { 
                return idPadre>0 ? idPadre : -1; }
            set
            {
                idPadre = value;
            }
        }
        public int IdTipoMaterial
        {
            get { 
                return idTipoMaterial >0 ? idTipoMaterial : -1; }
            set
            {
                idTipoMaterial = value;
            }
        }
        public decimal Peso
        {
            get { 
                return peso; }
            set
            {
                peso = value;
            }
        }
        public bool NumerosSerieObligatorio
        {
            get { 
                return numerosSerieObligatorio; }
            set
            {
                numerosSerieObligatorio = value;
            }
        }
        /// <summary>
        /// This property reads and writes the same field as NumerosSerieObligatorio, so the two
        /// names always report the same value.
        /// </summary>
        public bool NumeroSerieObligatorio
        {
            get
            {

                return numerosSerieObligatorio;

            }
            set
            {
                numerosSerieObligatorio = value;
            }
        }
        /// <summary>
        /// The getter returns empty when name is null. The setter writes the same text into both
        /// description and name, and null becomes empty in both. For example, setting Name to
        /// "Bolt" makes Description read "Bolt" as well, so these two properties cannot hold
        /// different texts after a set.
        /// </summary>
        public override string Name
        {
            get 
            {
                if (name == null)
                    return string.Empty;
                return name; 
            }
            set
            { 
                if(value == null)
                    description = name = string.Empty;
                else
                    description = this.name = value; 
            }
        }
        /// <summary>
        /// This mirrors Name: assigning Description also overwrites name, with the same
        /// null-to-empty rule.
        /// </summary>
        public override string Description
        {
            get
            {
                if (description == null)
                    return string.Empty;
                return description; 
            }
            set
            {
                if(value == null)
                    description = name = string.Empty;
                else
                    description = name = value; 
            }
        }

        public string UMC
        {
            get
            {
                if (uMC == null)
                    return string.Empty;
                return uMC;
            }
            set
            {
                if (value == null)
                    uMC = string.Empty;
                else
                    uMC = value;
            }
        }

        public string UMP
        {
            get
            {
                if (uMP == null)
                    return string.Empty;
                return uMP;
            }
            set
            {
                if (value == null)
                    uMP = string.Empty;
                else
                    uMP = value;
            }
        }

        public bool Vehiculo
        {
            get { return 
                vehiculo; }
            set { 
                vehiculo = value; }
        }

        public bool Granel
        {
            get { return granel; }
            set { granel = value; }
        }

        public string FullDescription
        {
            get { return 
                fullDescription; }
            set { 
                fullDescription = value; }
        }

        public decimal Height
        {
            get { 
                return height; }
            set { 
                height = value; }
        }

        public decimal Width
        {
            get { 
                return width; }
            set { 
                width = value; }
        }

        public decimal Length
        {
            get { 
                return length; }
            set { 
                length = value; }
        }

        /// <summary>
        /// Volume is read-only and recomputed on every read from height, width and length; it does
        /// not read the volume field. For dimensions 2, 3 and 4 it returns 24, and any zero
        /// dimension gives 0. The decimal multiplication throws OverflowException if the product
        /// exceeds the decimal range.
        /// </summary>
        public decimal Volume
        {
            get {
                return height * width * length;
            }
        }

        public string NumerParteProveedor
        {
            get { 
                return numerParteProveedor; }
            set { 
                numerParteProveedor = value; }
        }

        public bool? IsMiscelaneousMaterial
        {
            get { 
                return isMiscelaneousMaterial; }
            set { 
                isMiscelaneousMaterial = value; }
        }
        public bool ReplicateAsModel
        {
            get
            {
                return
                replicateAsModel;
            }
            set
            {
                replicateAsModel =
                value;
            }
        }
        public int IdPartType
        {
            get {
                return idPartType>0 ? idPartType : -1; }
            set { 
                idPartType = value; }
        }
        public int IdProcurementType
        {
            get {
                return idProcurementType>0 ? idProcurementType : -1; }
            set {
                idProcurementType = value; }
        }
        /// <summary>
        /// This read-only property maps the stored code with a case-sensitive string switch: "MP"
        /// gives RM_MATERIA_PRIMA, while "mp", null, an empty string or any unlisted code falls to
        /// FG_NA.
        /// </summary>
        public MaterialType MaterialType
        {
            get
            {
                switch (materialType)
                {
                    case "HE": return MaterialType.RM_TOOLS;
                    case "MI": return MaterialType.RM_MISCELANEOUS;
                    case "MP": return MaterialType.RM_MATERIA_PRIMA;
                    case "PS": return MaterialType.FG_SEMITERMINADO;
                    case "PT": return MaterialType.FG_TERMINADO;
                    case "RE": return MaterialType.RM_SPARE_PARTS;

                    default: return MaterialType.FG_NA;
                }
            }
        }
        /// <summary>
        /// This nullable auto-property starts as null, so "no country from ERP" stays distinct from
        /// any id value.
        /// </summary>
        public int? IdCountryOfOriginERP
        {
            get;
            set;
        }
        public decimal NetWeight
        {
            get
            {
                return
                netWeight;
            }
            set
            {
                netWeight =
                value;
            }
        }
        public int IdUMT
        {
            get
            {
                return
                idUMT>0 ? idUMT : -1;
            }
            set
            {
                idUMT =
                value;
            }
        }
        public string Fraccion
        {
            get
            {
                return
                fraccion;
            }
            set
            {
                fraccion =
                value;
            }
        }
        /// <summary>
        /// Origin defaults to the char '\0' and Hazmat to false, since neither auto-property has an
        /// initializer.
        /// </summary>
        public char Origin { get; set; }

        public int IdProcessingFile
        {
            get { return idProcessingFile > 0 ? idProcessingFile : -1; }
            set { idProcessingFile = value; }
        }

        public bool Hazmat { get; set; }

        #endregion

        /// <summary>
        /// C# runs the field initializers before the base constructor, so the -1 ids and empty
        /// strings are already in place when base() executes.
        /// </summary>
        public ParteModelo()
            : base()
        {
        }
    }
}
