using System;
using System.Web;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects {
    public class RelatedFilesSAAIM3ToPedimento {
        public int  IdRelatedFilesSAAIM3ToPedimento { get; set; }
        public int  IdPrepedimento { get; set; }
        public string  FileNameGenerated { get; set; }
        public DateTime  SendDate { get; set; }
        public Boolean Error { get; set; }
        public string  XmlValidatorResponse { get; set; }
        public string SATResponse { get; set; }

        public RelatedFilesSAAIM3ToPedimento() {
        }
    }
    public class PermisosXPartida {
        public int IdPermisoXPartida { get; set; }
        public int IdPartida { get; set; }
        public int IdPermiso { get; set; }
        public string NumeroPermiso { get; set; }
        public string FirmaDescargo { get; set; }
        public decimal? ValorComercialDolares { get; set; }
        public decimal? CantidadUMTUMC { get; set; }
        public string Fraccion { get; set; }
        public string ClavePermiso { get; set; }
        public int NumeroPartida { get; set; }

        public PermisosXPartida() {
        }
    }
    public class PermisosXMaterialGroup {
        public int IdPermisosXMaterialGroup { get; set; }
        public int IdPermiso { get; set; }
        public int IdMaterialGroup { get; set; }
        public string ClavePermiso { get; set; }

        public PermisosXMaterialGroup() {
        }
    }
    public class PermisosXMaterial {
        public int IdPermisoXMaterial { get; set; }
        public int IdPermiso { get; set; }
        public int IdParte { get; set; }
        public string NumeroPermiso { get; set; }
        public string FirmaDescargo { get; set; }
        public decimal? ValorComercialDolares { get; set; }
        public decimal? CantidadUMTUMC { get; set; }
        public int? IdProcessingFile { get; set; }
        public string ClavePermiso { get; set; }
        public int IdPartida { get; set; }

        public PermisosXMaterial() {
        }
    }
    /// <summary>
    /// Class that reprsents a row in the grid.
    /// </summary>
    [Serializable()]
    public class DischargeManualInput {
        private int _IdDetallePrepedimento;
        private string _NumeroPedimentoCompleto;
        private int _Seccion;
        private string _NumeroFactura;
        private string _Fraccion;
        private string _NumeroParte;
        private Double? _CantidadDisponible;
        private string _SourceUnit;
        private int _IdSourceUnit;
        private int _IdTargetUnit;
        private string _TargetUnit;
        private int _IdList;
        private int _IdDetalleFactura;
        private int _IdParte;
        private Double? _InitialQuantity;
        /// <summary>
        /// Id of the related row in DetallePrepedimento.
        /// </summary>
        public int IdDetallePrepedimento {
            get { return _IdDetallePrepedimento; }
            set { _IdDetallePrepedimento = value; }
        }
        /// <summary>
        /// The number of pedimento in its complete form.
        /// </summary>
        public string NumeroPedimentoCompleto {
            get { return _NumeroPedimentoCompleto; }
            set { _NumeroPedimentoCompleto = value; }
        }
        /// <summary>
        /// The prepedimento's section.
        /// </summary>
        public int Seccion {
            get { return _Seccion; }
            set { _Seccion = value; }
        }
        /// <summary>
        /// Number of the invoice associated with this prepedimento.
        /// </summary>
        public string NumeroFactura {
            get { return _NumeroFactura; }
            set { _NumeroFactura = value; }
        }
        /// <summary>
        /// Tariff fraction of the product related to this prepedimento.
        /// </summary>
        public string Fraccion {
            get { return _Fraccion; }
            set { _Fraccion = value; }
        }
        /// <summary>
        /// Number part of the product related to this prepedimento.
        /// </summary>
        public string NumeroParte {
            get { return _NumeroParte; }
            set { _NumeroParte = value; }
        }
        /// <summary>
        /// The remaining quantity. whether it's by USA or MX system.
        /// </summary>
        public Double? CantidadDisponible {
            get { return _CantidadDisponible; }
            set { _CantidadDisponible = value; }
        }
        /// <summary>
        /// The source unit.
        /// </summary>
        public string SourceUnit {
            get { return _SourceUnit; }
            set { _SourceUnit = value; }
        }
        /// <summary>
        /// The source unit id.
        /// </summary>
        public int IdSourceUnit {
            get { return _IdSourceUnit; }
            set {  _IdSourceUnit = value; }
        }
        /// <summary>
        /// The target unit id.
        /// </summary>
        public int IdTargetUnit {
            get { return _IdTargetUnit; }
            set { _IdTargetUnit = value; }
        }
        /// <summary>
        /// The target unit Gets or Sets the target unit.
        /// </summary>
        public string TargetUnit {
            get { return _TargetUnit; }
            set { _TargetUnit = value; }
        }
        /// <summary>
        /// Gets or Sets the list id.
        /// </summary>
        /// <remarks>This variable should be used to determine the ID of the unit list.</remarks>
        public int IdList {
            get { return _IdList; }
            set { _IdList = value; }
        }
        /// <summary>
        /// Gets or Sets the factor conversion.
        /// </summary>
        public Double? FactorConversion {
            get {
                if (IdSourceUnit == IdTargetUnit)
                    return 1.0;
                BLL.DetallePedimentoBLL detallePedimentoBLL = new BLL.DetallePedimentoBLL( new LoginInfo() );
                int IdPart = detallePedimentoBLL.SelectIdParteForDetallePedimento( IdDetallePrepedimento );
                DAL.ConversionesUnidadesMedidaDAL ConversionesUnidadesMedidaDAL = new DAL.ConversionesUnidadesMedidaDAL();
                ConversionesUnidadesMedidaFinder ConversionesUnidadesMedidaFinder = new ConversionesUnidadesMedidaFinder();
                ConversionesUnidadesMedidaFinder.IdPart = IdPart;
                ConversionesUnidadesMedidaFinder.IdSourceUnit = IdSourceUnit;
                ConversionesUnidadesMedidaFinder.IdTargetUnit = IdTargetUnit;
                decimal? conversionFactor = ConversionesUnidadesMedidaDAL.ConvertQuantity( ConversionesUnidadesMedidaFinder );
                Double? variable = null;
                if( conversionFactor != null )
                    variable = (Double)( conversionFactor );
                return variable;
            }
            set { }
        }
        /// <summary>
        /// Gets or Sets the related detalle Factura Id.
        /// </summary>
        public int IdDetalleFactura {
            get { return _IdDetalleFactura; }
            set { _IdDetalleFactura = value; }
        }
        /// <summary>
        /// Gets or Sets the Part Id.
        /// </summary>
        public int IdParte {
            get { return _IdParte; }
            set { _IdParte = value; }
        }
        /// <summary>
        /// Gets or Sets the initial quantity.
        /// </summary>
        public Double? InitialQuantity {
            get { return _InitialQuantity; }
            set { _InitialQuantity = value; }
        }
        /// <summary>
        /// Gets or sets the unit ID
        /// </summary>
        public int IdUnit { get; set; }
    }
}
