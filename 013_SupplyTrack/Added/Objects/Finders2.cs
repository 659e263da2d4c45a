// Written for the build: the search fields that the DALs pass to the maps, for the finders no first-commit file holds.
// The members are the ones callers set or read; ids not set stay -1 and texts empty, as in the other finders.
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Search fields for invoices. Ids start at -1, most texts start empty and bools start false.
    /// FechaInicial, FechaFinal, LastInvoice, Subdivided, Transaction, LastDelivery,
    /// FinalDestinationNational and FinalDestinationForeign are nullable and start null.
    /// </summary>
    [Serializable]
    public class FacturaFinder
    {
        /// <summary>
        /// IdCompania and the other ids are independent of their look-alikes, such as IdProveedor
        /// beside IdTransportSupplier or IdUbicacion beside IdUbicacionCompania, so setting one
        /// leaves the rest at -1.
        /// </summary>
        public int IdCompania { get; set; } = -1;
        public string Folio { get; set; } = string.Empty;
        public int IdFactura { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public string NumeroFactura { get; set; } = string.Empty;
        public string Culture { get; set; } = string.Empty;
        public bool SCM { get; set; }
        /// <summary>
        /// Tipo and NumberType are chars that start as '\0'. ModoCreacion, declared further down,
        /// starts differently.
        /// </summary>
        public char Tipo { get; set; }
        public int IdDocumentoTransporte { get; set; } = -1;
        /// <summary>
        /// Compra and Purchase are separate bools, both false by default, and setting one does not
        /// set the other.
        /// </summary>
        public bool Compra { get; set; }
        public string Serie { get; set; } = string.Empty;
        public bool ConDetalleServicio { get; set; }
        public string Login { get; set; } = string.Empty;
        public int IdCargoRelease { get; set; } = -1;
        public int IdPackageContent { get; set; } = -1;
        public bool SelectInvoiceOnly { get; set; }
        public bool ExactNumber { get; set; }
        public bool Activo { get; set; }
        /// <summary>
        /// FechaInicial and FechaFinal are nullable here, so an unset range end is null.
        /// CatalogFinder's properties of the same names are non-nullable and read DateTime.MinValue
        /// instead.
        /// </summary>
        public DateTime? FechaInicial { get; set; }
        public DateTime? FechaFinal { get; set; }
        public string NoControl { get; set; } = string.Empty;
        public int IdInsurance { get; set; } = -1;
        public string Orden { get; set; } = string.Empty;
        public string TemporaryNumber { get; set; } = string.Empty;
        public bool YmsReceived { get; set; }
        public bool PendingForWMS { get; set; }
        public int IdUbicacionCliente { get; set; } = -1;
        public int IdMoneda { get; set; } = -1;
        public string NoServicio { get; set; } = string.Empty;
        public string IndicadorEstado { get; set; } = string.Empty;
        /// <summary>
        /// LastInvoice is bool?, so it carries three states (null, true and false), and null is its
        /// starting value.
        /// </summary>
        public bool? LastInvoice { get; set; }
        public int IdYMSReception { get; set; } = -1;
        public int IdIncoterm { get; set; } = -1;
        public bool Temporary { get; set; }
        public int IdCondicionPago { get; set; } = -1;
        /// <summary>
        /// ModoCreacion starts as a space, not '\0' like the other char fields. For example, new
        /// FacturaFinder().ModoCreacion == ' ' is true, while new FacturaFinder().Tipo == ' ' is
        /// false. CatalogFinder types ModoCreacion as a string instead.
        /// </summary>
        public char ModoCreacion { get; set; } = ' ';
        public string NumeroSerie { get; set; } = string.Empty;
        public string NumeroParteCompania { get; set; } = string.Empty;
        public string NumeroParteProveedor { get; set; } = string.Empty;
        /// <summary>
        /// NumeroRegistros is an int that starts at -1 here, unlike the string of the same name in
        /// CatalogFinder.
        /// </summary>
        public int NumeroRegistros { get; set; } = -1;
        public int IdUbicacionProveedor { get; set; } = -1;
        public bool WMSReception { get; set; }
        public int IdWWithdrawal { get; set; } = -1;
        public bool YMSPendingForWMS { get; set; }
        public int IdDestinationLocation { get; set; } = -1;
        public string EDocument { get; set; } = string.Empty;
        public string DeliveryNumber { get; set; } = string.Empty;
        public string UUID { get; set; } = string.Empty;
        public int IdOrden { get; set; } = -1;
        public char NumberType { get; set; }
        public int IdPackingList { get; set; } = -1;
        public bool? Subdivided { get; set; }
        public bool SCMUnrelated { get; set; }
        public string Value { get; set; } = string.Empty;
        public int IdReception { get; set; } = -1;
        public int IdImportDocument { get; set; } = -1;
        public int IdExportDocument { get; set; } = -1;
        public int IdPedimento { get; set; } = -1;
        public bool NoRelacionados { get; set; }
        public string NumeroRelacionFacturas { get; set; } = string.Empty;
        public bool TransitType { get; set; }
        public bool ExtraCharges { get; set; }
        public int IdTipoMaterial { get; set; } = -1;
        public string NumeroClienteProveedor { get; set; } = string.Empty;
        public int IdFiscalInvoice { get; set; } = -1;
        /// <summary>
        /// IDsCompania and LstStatus are single strings rather than collections, and both start
        /// empty.
        /// </summary>
        public string IDsCompania { get; set; } = string.Empty;
        public string RequestCOVE { get; set; } = string.Empty;
        /// <summary>
        /// Transaction is int? and starts null; PackingListFinder and ParteModeloFinder type their
        /// Transaction the same way.
        /// </summary>
        public int? Transaction { get; set; }
        public int IdUbicacionCompania { get; set; } = -1;
        public string CorporativeNumber { get; set; } = string.Empty;
        public int IdUbicacion { get; set; } = -1;
        public bool TypeFiscal { get; set; }
        public bool TypeMiscelaneous { get; set; }
        public string ReferenceNumber { get; set; } = string.Empty;
        public string Release { get; set; } = string.Empty;
        public string Comprador { get; set; } = string.Empty;
        public string RelatedInvoiceNumber { get; set; } = string.Empty;
        public string BLMaster { get; set; } = string.Empty;
        public string BLNumber { get; set; } = string.Empty;
        public string ImportExportForm { get; set; } = string.Empty;
        public string TPSInvoice { get; set; } = string.Empty;
        public string Reception { get; set; } = string.Empty;
        public string Insurance { get; set; } = string.Empty;
        public string CargoRelease { get; set; } = string.Empty;
        public int IdAnexo { get; set; } = -1;
        public int IdTPSInvoice { get; set; } = -1;
        public bool WithPendingToRelateServiceDetailsOnly { get; set; }
        public string LstStatus { get; set; } = string.Empty;
        public int IdTransportSupplier { get; set; } = -1;
        public bool? LastDelivery { get; set; }                 // null: not asked (FacturaDAL.Select tests null)
        public string NumeroEntidadCompania { get; set; } = string.Empty;
        public string RfcSupplier { get; set; } = string.Empty;
        public string AcronymStatusInvoiceERP { get; set; } = string.Empty;
        public string Condition { get; set; } = string.Empty;
        /// <summary>
        /// FinalDestinationNational and FinalDestinationForeign are separate bool? values. Both
        /// start null and can be set in any combination, including both true.
        /// </summary>
        public bool? FinalDestinationNational { get; set; }
        public bool? FinalDestinationForeign { get; set; }
        /// <summary>
        /// LstIdIncoterm has no initializer, so it starts null rather than empty like the other
        /// strings; calling a string method on it before assignment throws NullReferenceException.
        /// </summary>
        public string LstIdIncoterm { get; set; }
        public bool Purchase { get; set; }
    }

    /// <summary>
    /// Search fields for invoice details. Ids start at -1, Item starts at -1 rather than 0, texts
    /// start empty and flags start false.
    /// </summary>
    [Serializable]
    public class FacturaDetalleFinder
    {
        public int IdFactura { get; set; } = -1;
        public int IdDetalle { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public string Culture { get; set; } = string.Empty;
        public int Item { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public bool NoRelDetalleorden { get; set; }
        public int IdPedimento { get; set; } = -1;
        public int IdCompania { get; set; } = -1;
        /// <summary>
        /// UnitPrice is a plain decimal that starts at 0, so no price and a price of zero hold the
        /// same value.
        /// </summary>
        public decimal UnitPrice { get; set; }
        public string NumeroFactura { get; set; } = string.Empty;
        public string SupplierCustomerNumber { get; set; } = string.Empty;
        public string eDocumentDetail { get; set; } = string.Empty;
        public bool Compra { get; set; }
        public int IdRemesa { get; set; } = -1;
        /// <summary>
        /// Status and IndicadorEstado are chars that start as '\0', while FacturaFinder types
        /// IndicadorEstado as a string.
        /// </summary>
        public char Status { get; set; }
        public char IndicadorEstado { get; set; }
        public bool Contingencia { get; set; }
        public bool SearchDetails { get; set; }
        public string InboundControlNumber { get; set; } = string.Empty;
        public string NumeroParteCompania { get; set; } = string.Empty;
        public bool IsNotInvoiced { get; set; }
        public string ImportPedimento { get; set; } = string.Empty;
        /// <summary>
        /// IdImportPrepedimento is int? yet starts at -1, so it reads null only after a caller
        /// assigns null. FacturaDetalleVenta's property of the same name starts null instead.
        /// </summary>
        public int? IdImportPrepedimento { get; set; } = -1;
        public int IdCargoReleaseDetail { get; set; } = -1;
        public int IdPartida { get; set; } = -1;
    }

    /// <summary>
    /// Search fields for part models. Ids start at -1, texts start empty, Tipo starts '\0' and the
    /// flags start false.
    /// </summary>
    [Serializable]
    public class ParteModeloFinder
    {
        public int IdCompania { get; set; } = -1;
        public string NumeroParteCompania { get; set; } = string.Empty;
        public int IdParteModelo { get; set; } = -1;
        public string Culture { get; set; } = string.Empty;
        public char Tipo { get; set; }
        public int IdProveedor { get; set; } = -1;
        public bool WithCustomerSupplier { get; set; }
        public string NumeroCompania { get; set; } = string.Empty;
        public int IdParte { get; set; } = -1;
        public int IdCliente { get; set; } = -1;
        public bool PendingForWMS { get; set; }
        public int IdDestinationLocation { get; set; } = -1;
        public int IdTipoMaterial { get; set; } = -1;
        public bool Activo { get; set; }
        public bool YMSPendingForWMS { get; set; }
        public bool WMSReception { get; set; }
        /// <summary>
        /// NumeroParteProveedor and NumerParteProveedor are two separate properties that both start
        /// empty, and a value set on one is not seen through the other.
        /// </summary>
        public string NumeroParteProveedor { get; set; } = string.Empty;
        public int IdAnexo { get; set; } = -1;
        public string NumeroModeloCliente { get; set; } = string.Empty;
        /// <summary>
        /// Transaction is int? and starts null, unlike the -1 ids around it.
        /// </summary>
        public int? Transaction { get; set; }
        public int IdAffidavitOrigin { get; set; } = -1;
        public int IdWMSLocation { get; set; } = -1;
        public string DescParte { get; set; } = string.Empty;
        public string DescParteIngles { get; set; } = string.Empty;
        public int IdPais { get; set; } = -1;
        public string DescFraccion { get; set; } = string.Empty;
        public string NumerParteProveedor { get; set; } = string.Empty;
    }

    /// <summary>
    /// Search fields for locations and entities. IdEntidadPadre, IdEntidadHijo and
    /// IdEntidadUbicacion are separate from IdEntidad, and each starts at -1.
    /// </summary>
    [Serializable]
    public class UbicacionFinder
    {
        public int IdUbicacion { get; set; } = -1;
        public string NumeroUbicacion { get; set; } = string.Empty;
        public int IdCompany { get; set; } = -1;
        /// <summary>
        /// The default is taken from the current thread's UI culture when the instance is built. A
        /// thread whose UI culture is es-MX gives "es-MX", and the invariant culture gives an empty
        /// string. Later changes to the thread's culture do not reach an existing finder, and this
        /// default differs from CatalogFinder's session lookup and from the empty default of most
        /// other finders.
        /// </summary>
        public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
        public int IdEntidad { get; set; } = -1;
        public string Login { get; set; } = string.Empty;
        public int IdEntidadUbicacion { get; set; } = -1;
        public string TipoEntidad { get; set; } = string.Empty;
        public bool Activo { get; set; }
        public int IdEntidadPadre { get; set; } = -1;
        public bool LocationManager { get; set; }
        public string NumeroCompania { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        public int IdCargoRelease { get; set; } = -1;
        public bool EntidadOnly { get; set; }
        public string TipoEntidadLogin { get; set; } = string.Empty;
        public bool PendingWMS { get; set; }
        public bool YMS { get; set; }
        public string NumeroEntidadUbicacion { get; set; } = string.Empty;
        public string CityName { get; set; } = string.Empty;
        public string StateName { get; set; } = string.Empty;
        public string CountryName { get; set; } = string.Empty;
        public bool WMS { get; set; }
        public int IdEntidadHijo { get; set; } = -1;
        public string CompanyName { get; set; } = string.Empty;
        public int IdTipoUbicacion { get; set; } = -1;
        public bool PendingYMS { get; set; }
        public bool OnlyServiceSuppliers { get; set; }
        /// <summary>
        /// CanReceive, OnlyServiceSuppliers, PendingYMS, WMS, YMS and the other bools start false.
        /// </summary>
        public bool CanReceive { get; set; }
        public int IdCiudad { get; set; } = -1;
        public string Address { get; set; } = string.Empty;
        public string PostalCode { get; set; } = string.Empty;
    }

    /// <summary>
    /// Search fields for customs documents. The date filters are nullable pairs with mixed
    /// suffixes: FechaPago with FechaPagoF, FechaEntradaInicial with FechaEntradaFinal, and
    /// FechaCreacionI with FechaCreacionF. Each pair starts null.
    /// </summary>
    [Serializable]
    public class PedimentoFinder
    {
        public string NumeroPedimento { get; set; } = string.Empty;
        public int IdCompania { get; set; } = -1;
        public string Patente { get; set; } = string.Empty;
        public string Aduana { get; set; } = string.Empty;
        public int IdPrepedimento { get; set; } = -1;
        public string Culture { get; set; } = string.Empty;
        public string OperationType { get; set; } = string.Empty;
        public int IdAduanaDespacho { get; set; } = -1;
        public bool Autorizado { get; set; }
        public int IdPatente { get; set; } = -1;
        /// <summary>
        /// Consolidated and AvailableToRelateToSCM are bool?, and IdDODA is int?, so all three
        /// start null rather than false or -1.
        /// </summary>
        public bool? Consolidated { get; set; }
        public string EntidadDespacho { get; set; } = string.Empty;
        public int IdEntidadDespacho { get; set; } = -1;
        public int IdEntidadOperacion { get; set; } = -1;
        /// <summary>
        /// IdCompanies and IdPatentes are single strings rather than collections, and both start
        /// empty.
        /// </summary>
        public string IdCompanies { get; set; } = string.Empty;
        /// <summary>
        /// NoRelacionados and NoRelacionadosFull are independent flags, and setting one does not
        /// set the other.
        /// </summary>
        public bool NoRelacionados { get; set; }
        public string Seccion { get; set; } = string.Empty;
        public bool Cerrado { get; set; }
        public bool Validated { get; set; }
        public DateTime? FechaPago { get; set; }
        public int IdEntidadUbicacionMercancia { get; set; } = -1;
        public string Referencia { get; set; } = string.Empty;
        public string Estatus { get; set; } = string.Empty;
        public int? IdDODA { get; set; }
        public int IdPackingList { get; set; } = -1;
        public int IdReceptionDetail { get; set; } = -1;
        public int IdRelReceptionPackageContent { get; set; } = -1;
        public DateTime? FechaEntradaInicial { get; set; }
        public DateTime? FechaCreacionI { get; set; }
        public int IdTransportista { get; set; } = -1;
        public int IdCarrier { get; set; } = -1;
        public string EntidadOperacionRFC { get; set; } = string.Empty;
        /// <summary>
        /// PaymentYear and EntryYear are held as strings that start empty, not as numbers.
        /// </summary>
        public string PaymentYear { get; set; } = string.Empty;
        public string EntryYear { get; set; } = string.Empty;
        public DateTime? FechaEntradaFinal { get; set; }
        public DateTime? FechaPagoF { get; set; }
        public DateTime? FechaCreacionF { get; set; }
        public string Value { get; set; } = string.Empty;
        /// <summary>
        /// PedimentoType and ValidationType are ints that start at -1 like the ids.
        /// </summary>
        public int PedimentoType { get; set; } = -1;
        public string IdPatentes { get; set; } = string.Empty;
        public int IdClavePedimento { get; set; } = -1;
        public int IdRegimen { get; set; } = -1;
        public int ValidationType { get; set; } = -1;
        public int IdCuentaBancaria { get; set; } = -1;
        public bool NoRelacionadosFull { get; set; }
        public bool? AvailableToRelateToSCM { get; set; }
        public int IdSCMInvoiceException { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
    }

    /// <summary>
    /// Search fields for orders. Ids start at -1, texts start empty, and bools such as Compra,
    /// Service and Open start false.
    /// </summary>
    [Serializable]
    public class OrdenFinder
    {
        public int IdCompania { get; set; } = -1;
        public string NumeroOrden { get; set; } = string.Empty;
        public string Culture { get; set; } = string.Empty;
        public int IdProveedor { get; set; } = -1;
        public bool Activo { get; set; }
        public int IdDocumentoTransporte { get; set; } = -1;
        public bool SinFacturar { get; set; }
        public int IdOrden { get; set; } = -1;
        public int IdPackageContent { get; set; } = -1;
        public bool PendingForWMS { get; set; }
        public int IdFactura { get; set; } = -1;
        public int IdDestinationLocation { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public bool YMSPendingForWMS { get; set; }
        public bool WithDetails { get; set; }
        /// <summary>
        /// ShippedStatus has no initializer and starts null, so a caller must assign a
        /// List&lt;int&gt; before calling Add, or Add throws NullReferenceException.
        /// </summary>
        public System.Collections.Generic.List<int> ShippedStatus { get; set; }
        public int IdCargoRelease { get; set; } = -1;
        public bool ExactNumber { get; set; }
        public bool WMSReception { get; set; }
        public int IdCliente { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdYMSReception { get; set; } = -1;
        public bool YmsReceived { get; set; }
        public bool Service { get; set; }
        public bool Open { get; set; }
        public int IdTipoMaterial { get; set; } = -1;
        /// <summary>
        /// StartDate and EndDate are nullable and start null.
        /// </summary>
        public DateTime? StartDate { get; set; }
        public DateTime? EndDate { get; set; }
        public int IdWWithdrawal { get; set; } = -1;
        public int IdPedimento { get; set; } = -1;
        public string TemporaryNumber { get; set; } = string.Empty;
        public bool Compra { get; set; }
        public string FlexField1 { get; set; } = string.Empty;
        public int IdServiceQuote { get; set; } = -1;
        public bool RelatedToRelease { get; set; }
        public int IdReleaseSupplierLocation { get; set; } = -1;
        public int IdReleaseCustomerLocation { get; set; } = -1;
        public int IdReleaseOriginLocation { get; set; } = -1;
        public int IdReleaseDestinationLocation { get; set; } = -1;
        /// <summary>
        /// ReleaseType is a char that starts as '\0', just as Type and ReleaseType do in
        /// OrdenDetalleFinder.
        /// </summary>
        public char ReleaseType { get; set; }
    }

    /// <summary>
    /// Search fields for packing lists. Ids start at -1, texts start empty, and the bools start
    /// false.
    /// </summary>
    [Serializable]
    public class PackingListFinder
    {
        public int IdTransportDocument { get; set; } = -1;
        /// <summary>
        /// Culture uses the same thread-UI-culture default as UbicacionFinder, fixed when the
        /// instance is built.
        /// </summary>
        public string Culture { get; set; } = System.Threading.Thread.CurrentThread.CurrentUICulture.Name;
        public int IdPackingList { get; set; } = -1;
        public string EquipmentNumber { get; set; } = string.Empty;
        public int IdBLMaster { get; set; } = -1;
        public int IdDestinationLocation { get; set; } = -1;
        public int IdCargoRelease { get; set; } = -1;
        public bool PendingForWMS { get; set; }
        public int IdQuotation { get; set; } = -1;
        public int IdBL { get; set; } = -1;
        public bool YMSPendingForWMS { get; set; }
        public string IdShippers { get; set; } = string.Empty;
        public int IdCompany { get; set; } = -1;
        public bool NotEqualIdPL { get; set; }
        public bool ForCrossDocking { get; set; }
        public bool WMSReception { get; set; }
        /// <summary>
        /// ReShipped is bool? and Transaction is int?, so both start null.
        /// </summary>
        public bool? ReShipped { get; set; }
        public int? Transaction { get; set; }
        public bool InTransit { get; set; }
        public bool AllowTemporaryInvoices { get; set; }
        /// <summary>
        /// IncludePackingListIds starts false and PackingListIds starts empty, and neither changes
        /// when the other is set.
        /// </summary>
        public bool IncludePackingListIds { get; set; }
        public string PackingListIds { get; set; } = string.Empty;
        public bool IncludeOriginCityStateCountry { get; set; }
        public string CargoReleaseNumber { get; set; } = string.Empty;
        public string CargoReleasePRONumber { get; set; } = string.Empty;
        public string TrackingNumberCargoRelease { get; set; } = string.Empty;
        public string OrderNumber { get; set; } = string.Empty;
        public string InvoiceNumber { get; set; } = string.Empty;
        public int IdPart { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdTransportSupplier { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public string ReleaseNumber { get; set; } = string.Empty;
        public bool YMSReception { get; set; }
        public bool YmsReceived { get; set; }
        public int IdYMSReception { get; set; } = -1;
        public string PackingListNumber { get; set; } = string.Empty;
        public int IdInvoice { get; set; } = -1;
    }

    /// <summary>
    /// Search fields for packing list details. Ids start at -1, texts start empty and flags start
    /// false.
    /// </summary>
    [Serializable]
    public class PackingListDetailFinder
    {
        public int IdPackingListDetail { get; set; } = -1;
        public int IdPackingList { get; set; } = -1;
        public int IdDetalleFactura { get; set; } = -1;
        public bool WithoutPackage { get; set; }
        public string Culture { get; set; } = string.Empty;
        public int IdPart { get; set; } = -1;
        public int IdDestinationLocation { get; set; } = -1;
        public bool PendingForWMS { get; set; }
        public bool YMSReception { get; set; }
        public int IdReleaseDetail { get; set; } = -1;
        public int IdTransportDocument { get; set; } = -1;
        public bool StorageWMS { get; set; }
        public bool IncludeDetailsWithoutTransportDocument { get; set; }
        public bool YMSPendingForWMS { get; set; }
        public int IdCargoRelease { get; set; } = -1;
        public int IdPurchaseInvoice { get; set; } = -1;
        public int IdPurchaseOrder { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int IdRelease { get; set; } = -1;
        public int IdMaxMinEvent { get; set; } = -1;
        public int IdLocation { get; set; } = -1;
        public bool GroupByWMSLocation { get; set; }
        public int IdWMSLocation { get; set; } = -1;
        public string TrackingNumber { get; set; } = string.Empty;
        /// <summary>
        /// PackedQuantity is decimal?, so it starts null, and no quantity differs from 0 here,
        /// unlike UnitPrice in FacturaDetalleFinder.
        /// </summary>
        public decimal? PackedQuantity { get; set; }
        public int IdYMSLocation { get; set; } = -1;
        public string EquipmentNumber { get; set; } = string.Empty;
        public int IdSaleInvoice { get; set; } = -1;
        public int IdSaleOrder { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdBLMaster { get; set; } = -1;
        public int IdWMSReception { get; set; } = -1;
        public int IdPackingListDetailO { get; set; } = -1;
        public int IdOriginLocation { get; set; } = -1;
        public bool CrossDocking { get; set; }
        /// <summary>
        /// LstIdPackingList and LstIdPackingListDetail are single strings that start empty.
        /// </summary>
        public string LstIdPackingList { get; set; } = string.Empty;
        public string LstIdPackingListDetail { get; set; } = string.Empty;
    }

    /// <summary>
    /// Search fields for material descriptions. Type is a char that starts as '\0', and Active and
    /// IsPartType start false.
    /// </summary>
    [Serializable]
    public class MaterialDescriptionFinder
    {
        public int IdMaterial { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public char Type { get; set; }
        public string Name { get; set; } = string.Empty;
        public bool Active { get; set; }
        public bool IsPartType { get; set; }
        public string Culture { get; set; } = string.Empty;
    }

    /// <summary>
    /// Holds only a culture, starting empty, and a material id, starting at -1.
    /// </summary>
    [Serializable]
    public class MaterialDescriptionLngFinder
    {
        public string Culture { get; set; } = string.Empty;
        public int IdMaterial { get; set; } = -1;
    }

    [Serializable]
    public partial class InventoryFinder
    {
        /// <summary>
        /// Inventory search fields start with ids at -1, texts empty and MaxMin false.
        /// </summary>
        public int IdLocation { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdCUM { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public string Culture { get; set; } = string.Empty;
        /// <summary>
        /// LstIdInventory is a single string that starts empty.
        /// </summary>
        public string LstIdInventory { get; set; } = string.Empty;
        public bool MaxMin { get; set; }
        public int IdStorehouse { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public string CompanyPartNumber { get; set; } = string.Empty;
    }

    /// <summary>
    /// Type is a string starting empty here, whereas MaterialDescriptionFinder types its Type as a
    /// char.
    /// </summary>
    [Serializable]
    public class StatusWMSFinder
    {
        public int IdLocation { get; set; } = -1;
        public string Culture { get; set; } = string.Empty;
        public string Type { get; set; } = string.Empty;
    }

    /// <summary>
    /// Search fields for discharge results. IdCompany is a string starting empty, not an int. The
    /// header ids start at -1, while the detail, partida and remesa ids are int? and start null.
    /// </summary>
    [Serializable]
    public class ResultDischargeFinder
    {
        public string Type { get; set; } = string.Empty;
        public string IdCompany { get; set; } = string.Empty;
        public int IdDestruction { get; set; } = -1;
        public int OperationType { get; set; } = -1;
        public int IdImportExportForm { get; set; } = -1;
        public int IdInputCustomsForm { get; set; } = -1;
        public int? IdInputCustomsFormDetail { get; set; }
        public int IdOutputCustomsForm { get; set; } = -1;
        public int? IdOutputCustomsFormDetail { get; set; }
        public int? IdPartida { get; set; }
        public bool Rollbacked { get; set; }
        public int? IdRemesa { get; set; }
        public int? IdRemesaDetail { get; set; }
        /// <summary>
        /// IdCompaniaOBRILIO has no initializer and starts null rather than empty.
        /// </summary>
        public string IdCompaniaOBRILIO { get; set; }
        /// <summary>
        /// ModifiedDate is nullable and starts null. Rollbacked starts false.
        /// </summary>
        public DateTime? ModifiedDate { get; set; }
        public int IDInvoiceOut { get; set; } = -1;
    }

    /// <summary>
    /// Search fields for serial numbers of package identifiers. ReShipped is a plain bool here,
    /// starting false, unlike the bool? in PackingListFinder.
    /// </summary>
    [Serializable]
    public class RelPackageIdentifierSerialNumberFinder
    {
        public int IdReceptionDetail { get; set; } = -1;
        public int IdStorageWMS { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdCargoReleaseDetail { get; set; } = -1;
        public int IdSerialNumber { get; set; } = -1;
        public int IdPackageIdentifier { get; set; } = -1;
        public int IdWWithdrawalDetail { get; set; } = -1;
        public bool ReShipped { get; set; }
    }

    /// <summary>
    /// Search fields for part models by location. Ids start at -1 and texts start empty.
    /// </summary>
    [Serializable]
    public class RelPartModelLocationFinder
    {
        public int IdLocation { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int IdCustomer { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdModel { get; set; } = -1;
        public string Culture { get; set; } = string.Empty;
        public int IdCompania { get; set; } = -1;
        public string NumberPart { get; set; } = string.Empty;
        public string NumberModel { get; set; } = string.Empty;
    }

    [Serializable]
    public class RelMaxMinConfigLocationTransportSupplierFinder
    {
        /// <summary>
        /// IdRelMaxMinConfigLocation is the only field and starts at -1.
        /// </summary>
        public int IdRelMaxMinConfigLocation { get; set; } = -1;
    }

    /// <summary>
    /// Search fields for order details. Compra, Service and RelatedToRelease are bool? and start
    /// null, while SoloDetalles, SinFacturar, Open and WithPendingQuantity are plain bools that
    /// start false.
    /// </summary>
    [Serializable]
    public class OrdenDetalleFinder
    {
        public int IdOrden { get; set; } = -1;
        public int Item { get; set; } = -1;
        public bool? Compra { get; set; }
        public int IdCompania { get; set; } = -1;
        public bool SoloDetalles { get; set; }
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public string NumeroOrden { get; set; } = string.Empty;
        public string Culture { get; set; } = string.Empty;
        public bool SinFacturar { get; set; }
        public int IdProveedor { get; set; } = -1;
        public int IdPartModel { get; set; } = -1;
        public string NumeroPartePlanta { get; set; } = string.Empty;
        public bool? Service { get; set; }
        public int IdReleaseOriginLocation { get; set; } = -1;
        public int IdReleaseDestinationLocation { get; set; } = -1;
        /// <summary>
        /// Type and ReleaseType are chars that start as '\0'.
        /// </summary>
        public char Type { get; set; }
        public int IdFacturaDetalle { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public string NumeroParteProveedor { get; set; } = string.Empty;
        public int IdTipoMaterial { get; set; } = -1;
        public int IdDestinationLocation { get; set; } = -1;
        /// <summary>
        /// IdProgramManager is a string with no initializer, so it starts null even though its name
        /// looks like an id.
        /// </summary>
        public string IdProgramManager { get; set; }
        public string ReleaseNumber { get; set; } = string.Empty;
        public bool Open { get; set; }
        public bool? RelatedToRelease { get; set; }
        public string DescripcionParte { get; set; } = string.Empty;
        public bool WithPendingQuantity { get; set; }
        public int IdReleaseSupplierLocation { get; set; } = -1;
        public int IdReleaseCustomerLocation { get; set; } = -1;
        public char ReleaseType { get; set; }
    }

    [Serializable]
    public partial class ReleaseDetailFinder
    {
        /// <summary>
        /// Search fields for release details. Ids start at -1, Firm, ComparativeChart and
        /// NotRelated start false, and Type starts '\0'.
        /// </summary>
        public int IdRelease { get; set; } = -1;
        public bool Firm { get; set; }
        public int IdReleaseDetailP { get; set; } = -1;
        public int IdOrderDetail { get; set; } = -1;
        public int IdReleaseDetail { get; set; } = -1;
        public int IdCompany { get; set; } = -1;
        public string ReleaseNumber { get; set; } = string.Empty;
        /// <summary>
        /// InvoiceDate is non-nullable and reads DateTime.MinValue when unset, while Date, From and
        /// To are nullable and start null.
        /// </summary>
        public DateTime InvoiceDate { get; set; }
        public DateTime? Date { get; set; }
        public bool ComparativeChart { get; set; }
        public int IdException { get; set; } = -1;
        public char Type { get; set; }
        public int IdDestinationLocation { get; set; } = -1;
        /// <summary>
        /// The ?? shows that dateFilter is nullable. Reading DateFilter before any assignment gives
        /// DateTime.MinValue, and after any assignment the property never reads null again.
        /// </summary>
        public DateTime DateFilter { get { return dateFilter ?? DateTime.MinValue; } set { dateFilter = value; } }
        public int IdOriginLocation { get; set; } = -1;
        public DateTime? From { get; set; }
        public DateTime? To { get; set; }
        public string Culture { get; set; } = string.Empty;
        public int IdSupplier { get; set; } = -1;
        public string PartNumber { get; set; } = string.Empty;
        public bool NotRelated { get; set; }
        /// <summary>
        /// Quantity is a string that starts empty, not a number.
        /// </summary>
        public string Quantity { get; set; } = string.Empty;
    }

    /// <summary>
    /// Search fields for the generic catalogs. There is no base class and no culture member; ids
    /// start at -1, texts start empty and Activo starts false.
    /// </summary>
    [Serializable]
    public class CatalogoFinder
    {
        public int IdDominio { get; set; } = -1;
        public string Nombre { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;
        public bool Activo { get; set; }
        public int IdCatalogo { get; set; } = -1;
        public string StringVar1 { get; set; } = string.Empty;
        public string StringVar2 { get; set; } = string.Empty;
        public string Descripcion { get; set; } = string.Empty;
        public string DominioDescripcion { get; set; } = string.Empty;
        public string StringVar3 { get; set; } = string.Empty;
        public string Description { get; set; } = string.Empty;
        public string StringVar4 { get; set; } = string.Empty;
        public int IdDocumentoTransporte { get; set; } = -1;
        public int IdRutaLogistica { get; set; } = -1;
        /// <summary>
        /// CityIsoCode, StateIsoCode and CountryIsoCode are independent strings that start empty.
        /// </summary>
        public string CityIsoCode { get; set; } = string.Empty;
        public string StateIsoCode { get; set; } = string.Empty;
        public string CountryIsoCode { get; set; } = string.Empty;
    }
}
