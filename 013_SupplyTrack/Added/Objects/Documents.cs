// Written for the build: documents of 013 that no first-commit file holds (locations, transport documents, invoice
// and packing-list lines), with the members their callers, DALs and maps use (plain classes, as the other Objects).
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// A location (plant, warehouse, dock...) of an entity (GT_UBICACIONES).
    /// </summary>
    [Serializable]
    public class Ubicacion : Generic
    {
        /// <summary>
        /// Every int id in Ubicacion starts at -1, so an unsaved location reads -1 in each
        /// reference until assigned. ID is an int with no initializer, so it starts at 0.
        /// </summary>
        public int IdEntidad { get; set; } = -1;
        /// <summary>
        /// IdUbicacion carries KeyProperty and stays -1 on a new instance until a stored location's
        /// id is set.
        /// </summary>
        [KeyProperty] public int IdUbicacion { get; set; } = -1;
        public int IdPais { get; set; } = -1;
        public string NumeroUbicacion { get; set; }
        public int IdCiudad { get; set; } = -1;
        public string Domicilio { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// The list starts as null rather than empty, so a reader must check for null before
        /// enumerating it.
        /// </summary>
        public System.Collections.Generic.IList<StatusWMS> LstStatusWMS { get; set; }
        public bool Activo { get; set; }
        public string Ciudad { get; set; }
        public int IdEstado { get; set; } = -1;
        public bool YMS { get; set; }
        public bool AutoReleaseFinalConfirmation { get; set; }
        public string Estado { get; set; }
        public string CP { get; set; }
        public bool WMS { get; set; }
        public int IdTipoUbicacion { get; set; } = -1;
        public bool Nacional { get; set; }
        public string TipoEntidad { get; set; }
        public bool IsRecintoFiscal { get; set; }
        public string Street { get; set; }
        public bool Inspection { get; set; }
        /// <summary>
        /// IdAduana is nullable and has no initializer, so an unset customs id reads null rather
        /// than -1, and code that tests for -1 will not catch it.
        /// </summary>
        public int? IdAduana { get; set; }
        public bool CanReceive { get; set; }
        public string TipoUbicacion { get; set; }
        public bool Bank { get; set; }
        public string IdUbicacionOBRILIO { get; set; }
        public string NumeroEntidad { get; set; }
        /// <summary>
        /// TimeLimit is a non-nullable DateTime, so when no value is assigned it holds
        /// DateTime.MinValue rather than null.
        /// </summary>
        public DateTime TimeLimit { get; set; }
        public bool Pagados { get; set; }
        public string EntityTypeShort { get; set; }
        public string RazonSocial { get; set; }
        public string CustomCode { get; set; }
        /// <summary>
        /// CiudadEstadoPais is its own string next to Ciudad, Estado and Pais; nothing here builds
        /// it from them, so it can differ if only one side is updated.
        /// </summary>
        public string CiudadEstadoPais { get; set; }
        public string ExtNumber { get; set; }
        public string IntNumber { get; set; }
        public string Neighborhood { get; set; }
        public string Pais { get; set; }
        public int IdTimeZone { get; set; } = -1;
        public string RFC { get; set; }
        public string Autorizacion { get; set; }
        /// <summary>
        /// ID starts at 0, not -1, and is separate from IdUbicacion, so assigning one leaves the
        /// other unchanged.
        /// </summary>
        public int ID { get; set; }
        public string NombreCorto { get; set; }
    }

    /// <summary>
    /// A transport document (bill of lading, air waybill, guide) and its carrier, route and dates.
    /// </summary>
    [Serializable]
    public partial class DocumentoTransporte : Generic
    {
        /// <summary>
        /// This class is partial, and its other declaration adds members such as IdCarrier, Cost
        /// and Img to the same type. The key, IdDocumentoTransporte, starts at -1 until a stored id
        /// is set.
        /// </summary>
        [KeyProperty] public int IdDocumentoTransporte { get; set; } = -1;
        public string Guia1 { get; set; }
        public int IdCompania { get; set; } = -1;
        /// <summary>
        /// XmlIgnore makes XmlSerializer skip this list and the other lists marked the same way, so
        /// after an XML round trip they come back null and must be loaded again.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<PackingList> LstPackingList { get; set; }
        public int IdTipoTransporte { get; set; } = -1;
        public int IdTransportista { get; set; } = -1;
        public int IdBLMaster { get; set; } = -1;
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<CargoExtra> LstCargoExtra { get; set; }
        /// <summary>
        /// FechaSalida, FechaETA, FechaRTA and DateCreated are nullable, so an unknown date is
        /// null. EstimatedPickupDate is not nullable and defaults to DateTime.MinValue instead.
        /// </summary>
        public DateTime? FechaSalida { get; set; }
        public DateTime? FechaETA { get; set; }
        public int TipoOperacion { get; set; }
        public DateTime? DateCreated { get; set; }
        public string CreatedBy { get; set; }
        public int IdRutaLogistica { get; set; } = -1;
        public bool Closed { get; set; }
        public int IdUbicacionFinal { get; set; } = -1;
        public int IdEntidadFinal { get; set; } = -1;
        public int IdMoneda { get; set; } = -1;
        /// <summary>
        /// IdCarrier3 is nullable and has no initializer, so it reads null rather than -1 when
        /// unset, unlike IdTransportista, IdTransportistaNew and IdCarrier.
        /// </summary>
        public int? IdCarrier3 { get; set; }
        public DateTime? LastTransference { get; set; }
        public int IdRecepcionDetalle { get; set; } = -1;
        public DateTime? FechaRTA { get; set; }
        public string Guia2 { get; set; }
        public string Guia3 { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<RelReceiversBL> LstRelReceiversBL { get; set; }
        public decimal TotalCollect { get; set; }
        public decimal TotalPrepaid { get; set; }
        public string NameShip { get; set; }
        public DateTime EstimatedPickupDate { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<FacturaCompra> LstFacturaCompra { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<OrdenCompra> LstOrdenCompra { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<FacturaVenta> LstFacturaVenta { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<OrdenVenta> LstOrdenVenta { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<Release> LstRelease { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<Shipper> LstShipper { get; set; }
        public int IdCargoExtraRelatedToSCM { get; set; } = -1;
        public int IdTransportistaNew { get; set; } = -1;
        public string DatosEmbarque { get; set; }
        [System.Xml.Serialization.XmlIgnore] public System.Collections.Generic.IList<RelShippersBL> LstRelShippersBL { get; set; }
        /// <summary>
        /// StrBLMaster, BLMasterNumber and StrListIdBLMaster are strings held beside the int
        /// IdBLMaster, and nothing here keeps them in step with it.
        /// </summary>
        public string StrBLMaster { get; set; }
        public string Actor { get; set; }
        /// <summary>
        /// Transaction is a nullable int, so its unset value is null, while TipoOperacion, a plain
        /// int, starts at 0.
        /// </summary>
        public int? Transaction { get; set; }
        public int IdShip { get; set; } = -1;
        public int IdUbicacion { get; set; } = -1;
        public string FullDescription { get; set; }
        public int Iddetallefactura { get; set; } = -1;
        public int IdCargoRelease { get; set; } = -1;
        public string TipoTransporte { get; set; }
        public string EquipmentPackingList { get; set; }
        public string CargoTypePackingList { get; set; }
        public bool CreateNewPackingList { get; set; }
        public string BLMasterNumber { get; set; }
        public string StrListIdBLMaster { get; set; }
    }

    /// <summary>
    /// A line of an invoice: part, quantities, prices and the order line it comes from.
    /// </summary>
    [Serializable]
    public partial class FacturaDetalle
    {
        /// <summary>
        /// Most ids here start at -1, but IdUMT and IdPackageType are nullable with no initializer
        /// and start null. Code that checks for unset ids in this class must therefore handle both
        /// -1 and null.
        /// </summary>
        public int IdDetalleFactura { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        /// <summary>
        /// CantidadUMC, CantidadUMP and CantidadUMT are independent decimals. The class also holds
        /// FactorConversion, but nothing here applies it, so each quantity must be set on its own.
        /// </summary>
        public decimal CantidadUMC { get; set; }
        public int IdUMC { get; set; } = -1;
        public int Item { get; set; }
        public int? IdUMT { get; set; }
        public int IdFraccion { get; set; } = -1;
        public decimal CantidadUMP { get; set; }
        public decimal PrecioUnitario { get; set; }
        public int IdUMP { get; set; } = -1;
        /// <summary>
        /// Total, Importe, Impuesto and PrecioUnitario are separately stored decimals, and the
        /// class computes none of them from the others.
        /// </summary>
        public decimal Total { get; set; }
        public string UMC { get; set; }
        public string ReferenceNumber { get; set; }
        public string UMP { get; set; }
        public decimal TotalWeight { get; set; }
        public string Descripcion { get; set; }
        public decimal Importe { get; set; }
        public decimal NetWeight { get; set; }
        public decimal Impuesto { get; set; }
        public int Bulks { get; set; }
        public int? IdPackageType { get; set; }
        public string ReleaseReference { get; set; }
        public string AcronymStatusInvoiceDetailERP { get; set; }
        public int IdRemesa { get; set; } = -1;
        public string NumeroFactura { get; set; }
        public decimal ValorAgregadoUnitario { get; set; }
        /// <summary>
        /// IdCountryOfOrigin is nullable yet initialized to -1, so a fresh line reads -1, not null;
        /// it is null only if a caller assigns null.
        /// </summary>
        public int? IdCountryOfOrigin { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public string NumeroOrden { get; set; }
        public string TipoUMC { get; set; }
        public string TipoUMP { get; set; }
        public string DescripcionEN { get; set; }
        public decimal CurrentQuantity { get; set; }
        public string Brand { get; set; }
        public string Model { get; set; }
        public string SubModel { get; set; }
        public string Sello { get; set; }
        public string NumeroRelacionFacturas { get; set; }
        public bool SendUMTtoCOVE { get; set; }
        public decimal ReCantidaUMC { get; set; }
        public int IdRemesaDetail { get; set; } = -1;
        public string ReleaseNumber { get; set; }
        public DateTime? ReleaseDate { get; set; }
        public string PIN { get; set; }
        public string NumeroDeTitulo { get; set; }
        /// <summary>
        /// PackagePercentWeight is a double here but double? on PackingListDetail, so copying from
        /// that class needs a null case, such as a ?? fallback, to compile.
        /// </summary>
        public double PackagePercentWeight { get; set; }
        public bool BlockCTM { get; set; }
        public string Accesorios { get; set; }
        public string NumerosSerieDML { get; set; }
        public int IdPartialShipment { get; set; } = -1;
        public int IdPartialShipmentDetail { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public int IdMaxMinEvent { get; set; } = -1;
        public bool Subdivided { get; set; }
        public int IdStatusInvoiceDetailERP { get; set; } = -1;
        public string Culture { get; set; }
        public decimal CantidadUMT { get; set; }
        public string NumeroParteCompania { get; set; }
        public string DescParteIngles { get; set; }
        public string PUM { get; set; }
        public string CUM { get; set; }
        public decimal RestanteUMC { get; set; }
        public decimal FactorConversion { get; set; }
        public string Adenda { get; set; }
        public int IdProveedor { get; set; } = -1;
        public int ItemRange { get; set; }
        public string ShipmentNumber { get; set; }
        public int RemesaNumber { get; set; }
        public string UMT { get; set; }
        public string Actor { get; set; }
        public string StatusERPDescription { get; set; }
        public int RequestCOVE { get; set; }
        /// <summary>
        /// DateRequestCOVE is a non-nullable DateTime, so a line with no request holds
        /// DateTime.MinValue, whereas the nullable ReleaseDate reads null.
        /// </summary>
        public DateTime DateRequestCOVE { get; set; }
        public string UserRequestCOVE { get; set; }
        public decimal Cantidad { get; set; }
        /// <summary>
        /// CoveReqQty is text, unlike the decimal quantities, and RequestCOVE is an int that starts
        /// at 0.
        /// </summary>
        public string CoveReqQty { get; set; }
    }

    /// <summary>
    /// A line of a packing list: part, package, quantities and weights.
    /// </summary>
    [Serializable]
    public partial class PackingListDetail
    {
        /// <summary>
        /// Most ids here start at -1, CountryOfOrigin and CantidadXEmpaque are nullable and start
        /// null, and the numeric quantities start at 0.
        /// </summary>
        public int IdOrderDetail { get; set; } = -1;
        public int IdInvoiceDetail { get; set; } = -1;
        /// <summary>
        /// IdPackingListDetail carries KeyProperty and stays -1 on a new line until a stored id is
        /// set.
        /// </summary>
        [KeyProperty] public int IdPackingListDetail { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public decimal QtyCUM { get; set; }
        public bool Recibida { get; set; }
        public decimal QtyWhitoutPackage { get; set; }
        /// <summary>
        /// Quantity, GrossWeight and NetWeight are doubles, while QtyCUM, TotalValue and UnitWeight
        /// are decimals. Moving a value between the two kinds takes an explicit cast, which can
        /// round the value or, for a double beyond decimal's range, throw OverflowException.
        /// </summary>
        public double Quantity { get; set; }
        public int IdMaxMinEvent { get; set; } = -1;
        public decimal TotalValue { get; set; }
        public DateTime? DateRTA { get; set; }
        public int IdReleaseDetail { get; set; } = -1;
        public double GrossWeight { get; set; }
        /// <summary>
        /// CountryOfOrigin is nullable with no initializer, so unset it reads null, while
        /// FacturaDetalle's IdCountryOfOrigin reads -1.
        /// </summary>
        public int? CountryOfOrigin { get; set; }
        public int IdLocation { get; set; } = -1;
        public int IdPackageType { get; set; } = -1;
        public bool InEquipment { get; set; }
        public int IdYMSLocation { get; set; } = -1;
        public int PackagesQuantity { get; set; }
        public double? PackagePercentWeight { get; set; }
        public int IdMeasureUnit { get; set; } = -1;
        public int IdCUM { get; set; } = -1;
        public int IdOriginLocation { get; set; } = -1;
        public int IdCargoRelease { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public string TrackingNumber { get; set; }
        public string ControlNumber { get; set; }
        public bool YMSRecepcion { get; set; }
        public int IdPackingListDetailO { get; set; } = -1;
        public int? CantidadXEmpaque { get; set; }
        public double NetWeight { get; set; }
        public int IdModel { get; set; } = -1;
        /// <summary>
        /// IdDetalleFactura and IdInvoiceDetail are independent properties, as are
        /// IdDocumentoTransporte and IdTransportDocument, so setting one leaves the other at -1.
        /// </summary>
        public int IdDetalleFactura { get; set; } = -1;
        public decimal UnitWeight { get; set; }
        public decimal Height { get; set; }
        public decimal Width { get; set; }
        public bool CrossDocking { get; set; }
        public int CantCruzadaUMP { get; set; }
        public int IdDestinationLocation { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        /// <summary>
        /// PackedQuantity is a string, unlike the numeric quantity fields, so its value is not
        /// parsed or checked here.
        /// </summary>
        public string PackedQuantity { get; set; }
        public int IdDocumentoTransporte { get; set; } = -1;
        public string StrListIdException { get; set; }
        public string Culture { get; set; }
        /// <summary>
        /// Both lists start as null rather than empty until a caller assigns them.
        /// </summary>
        public System.Collections.Generic.IList<StatusWMS> LstStatusWMS { get; set; }
        public System.Collections.Generic.IList<Storehouse> LstStorehouses { get; set; }
        public int IdLocationUnpack { get; set; } = -1;
        public int IdTransportDocument { get; set; } = -1;
        public string OrderNumber { get; set; }
        public decimal NWWithoutPackage { get; set; }
        public decimal Volume { get; set; }
        public int IdInvoice { get; set; } = -1;
        public string StrCause { get; set; }
        public string StrCauseFactor { get; set; }
        public string StrExObservations { get; set; }
        /// <summary>
        /// StrListIdException and the other Str fields are single strings, with no parsing or
        /// format rule applied here.
        /// </summary>
        public string StrInvDetailDescription { get; set; }
    }

}
