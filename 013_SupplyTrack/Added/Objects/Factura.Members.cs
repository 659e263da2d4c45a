// Written for the build: the members of Factura that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class Factura : Generic
    {
        /// <summary>
        /// Adds to the partial Factura the invoice properties its callers read and write: header
        /// flags, amounts, dates, status codes and several flattened address blocks for carrier,
        /// shipper, delivery point, issuer and receiver. All are auto-properties with no logic, so
        /// nothing is derived or checked here. Defaults matter to callers: the plain int ids mostly
        /// start at -1, while nullable ids, dates and flags start at null, decimals at 0 and chars
        /// at '\0'.
        /// </summary>
        public bool Activo { get; set; }
        public string Adenda { get; set; }
        /// <summary>
        /// Anticipos and the other charge amounts are independent decimals that start at 0.
        /// </summary>
        public decimal Anticipos { get; set; }
        public string ApprovalNumber { get; set; }
        public decimal ApprovalYear { get; set; }
        public bool AuthorizedAuto { get; set; }
        public string AutorizadoPor { get; set; }
        /// <summary>
        /// The carrier block mixes nullable ids for city, state and country with name strings;
        /// setting an id fills no name, and setting a name fills no id.
        /// </summary>
        public int? CarrierCiudad { get; set; }
        public string CarrierCiudadNombre { get; set; }
        public string CarrierCodigoPostal { get; set; }
        public string CarrierDireccion { get; set; }
        public int? CarrierEstado { get; set; }
        public string CarrierEstadoNombre { get; set; }
        public int? CarrierPais { get; set; }
        public string CarrierRazonSocial { get; set; }
        public string CarrierTaxId { get; set; }
        /// <summary>
        /// The shipper, deliver-to, issuer and receiver blocks below repeat a similar flat shape.
        /// Each has strings for names and street parts plus nullable ids for city, state and
        /// country, and nothing here keeps the ids and names in step.
        /// </summary>
        public string CompanyShipperCiudad { get; set; }
        public string CompanyShipperCodigoPostal { get; set; }
        public string CompanyShipperEstado { get; set; }
        public string CompanyShipperExtNumber { get; set; }
        public int? CompanyShipperIdCiudad { get; set; }
        public int? CompanyShipperIdEstado { get; set; }
        public int? CompanyShipperIdPais { get; set; }
        public string CompanyShipperIntNumber { get; set; }
        public string CompanyShipperNeighborhood { get; set; }
        public string CompanyShipperRazonSocial { get; set; }
        public string CompanyShipperStreet { get; set; }
        public string CompanyShipperTaxId { get; set; }
        public bool Compra { get; set; }
        public bool Contingencia { get; set; }
        public string Contrato { get; set; }
        public int CoveReqQty { get; set; }
        /// <summary>
        /// CreationDate and DateRequestCOVE are non-nullable and read DateTime.MinValue when unset,
        /// unlike nullable dates such as DatePayment or FechaFactura, which read null.
        /// </summary>
        public DateTime CreationDate { get; set; }
        public string Culture { get; set; }
        public int CurrentQuantity { get; set; }
        public DateTime? DatePayment { get; set; }
        public DateTime DateRequestCOVE { get; set; }
        public string DeliverToCiudad { get; set; }
        public string DeliverToCodigoPostal { get; set; }
        public string DeliverToEstado { get; set; }
        public string DeliverToExtNumber { get; set; }
        public int? DeliverToIdCiudad { get; set; }
        public int? DeliverToIdEstado { get; set; }
        public int? DeliverToIdPais { get; set; }
        public string DeliverToIntNumber { get; set; }
        public string DeliverToNeighborhood { get; set; }
        public string DeliverToRazonSocial { get; set; }
        public string DeliverToStreet { get; set; }
        public string DeliverToTaxId { get; set; }
        public string DeliveryNumber { get; set; }
        /// <summary>
        /// Starts as an empty list and is skipped by XmlSerializer. Because deserialization runs
        /// the constructor, a read-back Factura gets a fresh empty list here and loses any items
        /// that were set.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public IList<FacturaDetalleServicio> DetallesServicios { get; set; } = new List<FacturaDetalleServicio>();
        public string DIncoterm { get; set; }
        public bool Discharged { get; set; }
        public string EDocument { get; set; }
        public string Elaboro { get; set; }
        /// <summary>The supplier (purchase) or customer (sale) the invoice is of, as the invoice list for a shipment shows it (ConsultarFacturasSinPrepedimento's Entidad column).</summary>
        public string Entidad { get; set; }
        public decimal Embalajes { get; set; }
        public string EmisorCiudad { get; set; }
        public string EmisorCodigoPostal { get; set; }
        public string EmisorDireccion { get; set; }
        public string EmisorEstado { get; set; }
        public string EmisorExtNumber { get; set; }
        public int? EmisorIdCiudad { get; set; }
        public int? EmisorIdEstado { get; set; }
        public int? EmisorIdPais { get; set; }
        public string EmisorIntNumber { get; set; }
        public string EmisorNeighborhood { get; set; }
        public string EmisorRazonSocial { get; set; }
        public string EmisorStreet { get; set; }
        public string EmisorTaxId { get; set; }
        public bool ExtraCharges { get; set; }
        public decimal FactorMoneda { get; set; }
        public DateTime? FechaAutorizacion { get; set; }
        public DateTime? FechaEstimadaPago { get; set; }
        public DateTime? FechaFactura { get; set; }
        public DateTime? FechaLiberacion { get; set; }
        public string FinalDestinationType { get; set; }
        public decimal FleteOtros { get; set; }
        public decimal Fletes { get; set; }
        public bool FungeCertificadoOrigen { get; set; }
        public bool Hazmat { get; set; }
        /// <summary>
        /// From IdBanco to IdUbicacionProveedor every id starts at -1, so a Factura never given one
        /// reads -1, not 0. IdDeliverTo among them is nullable and starts null instead.
        /// </summary>
        public int IdBanco { get; set; } = -1;
        public int IdCliente { get; set; } = -1;
        public int IdCompanyShipper { get; set; } = -1;
        public int IdContrato { get; set; } = -1;
        public int IdCrossDock { get; set; } = -1;
        public int? IdDeliverTo { get; set; }
        public int IdEntidadDestino { get; set; } = -1;
        public int IdInsurance { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public int IdStatusInvoicesERP { get; set; } = -1;
        public int IdTipoMaterial { get; set; } = -1;
        public int IdTransportista { get; set; } = -1;
        public int IdUbicacion { get; set; } = -1;
        public int IdUbicacionCliente { get; set; } = -1;
        public int IdUbicacionCompania { get; set; } = -1;
        public int IdUbicacionProveedor { get; set; } = -1;
        public decimal Impuestos { get; set; }
        public string IndicadorEstado { get; set; }
        /// <summary>
        /// IsNew is a stored flag that starts false, and nothing in this class sets it.
        /// </summary>
        public bool IsNew { get; set; }
        public string Login { get; set; }
        public string LoginModulacion { get; set; }
        /// <summary>
        /// LstIdFactura is a single string that nothing here splits or validates.
        /// </summary>
        public string LstIdFactura { get; set; }
        /// <summary>
        /// ModoCreacion, Status and Tipo are single chars that read '\0' until set. Status is a
        /// char here, while StatusCOVE is a nullable int, so the two are not interchangeable.
        /// </summary>
        public char ModoCreacion { get; set; }
        public bool Modulado { get; set; }
        public string Motivo { get; set; }
        public string MotivoTraslado { get; set; }
        public bool National { get; set; }
        public string NoControl { get; set; }
        public string NoTransitControl { get; set; }
        public string NumeroAuditoria { get; set; }
        public string NumeroCertificadoOrigen { get; set; }
        public string NumeroClienteProveedor { get; set; }
        public string NumeroExportadorConfiable { get; set; }
        /// <summary>
        /// NumeroFactura starts as an empty string rather than null, so string calls on an unset
        /// value do not throw; the other strings start null.
        /// </summary>
        public string NumeroFactura { get; set; } = string.Empty;
        public string NumeroRelacionFacturas { get; set; }
        public string NumeroUbicacionClienteProveedor { get; set; }
        public string Observaciones { get; set; }
        public decimal OtrosIncrementables { get; set; }
        public string RebillingType { get; set; }
        public string ReceptorCiudad { get; set; }
        public string ReceptorCodigoPostal { get; set; }
        public string ReceptorDireccion { get; set; }
        public string ReceptorEstado { get; set; }
        public string ReceptorExtNumber { get; set; }
        public int? ReceptorIdCiudad { get; set; }
        public int? ReceptorIdEstado { get; set; }
        public int? ReceptorIdPais { get; set; }
        public string ReceptorIntNumber { get; set; }
        public string ReceptorNeighborhood { get; set; }
        public string ReceptorRazonSocial { get; set; }
        public string ReceptorStreet { get; set; }
        public string ReceptorTaxId { get; set; }
        /// <summary>
        /// ReOpen and TypeMiscelaneous are nullable bools with a third, unset state, so reading
        /// .Value before a null check throws.
        /// </summary>
        public bool? ReOpen { get; set; }
        /// <summary>
        /// RequestCOVE is a plain int starting at 0, and CoveReqQty and UserRequestCOVE are
        /// separate values it does not update.
        /// </summary>
        public int RequestCOVE { get; set; }
        public decimal Retenciones { get; set; }
        public decimal Seguros { get; set; }
        public string Sello { get; set; }
        /// <summary>
        /// SentCity, SentCity2, SentState and SentState2 are four independent flags that start
        /// false.
        /// </summary>
        public bool SentCity { get; set; }
        public bool SentCity2 { get; set; }
        public bool SentState { get; set; }
        public bool SentState2 { get; set; }
        public string Serie { get; set; }
        public char Status { get; set; }
        public int? StatusCOVE { get; set; }
        /// <summary>The traffic (shipment tracking number) of the invoice, as the invoice list for a shipment shows it (ConsultarFacturasSinPrepedimento's Trafico column).</summary>
        public string Trafico { get; set; }
        public bool Subdivided { get; set; }
        /// <summary>
        /// Subtotal and Total are stored values only; nothing here adds up the charges, taxes or
        /// retentions, so they hold exactly what a caller assigns.
        /// </summary>
        public decimal Subtotal { get; set; }
        public bool Temporary { get; set; }
        public string TemporaryNumber { get; set; }
        public char Tipo { get; set; }
        public decimal Total { get; set; }
        public decimal TotalGrossWeight { get; set; }
        public decimal TotalNetWeight { get; set; }
        public bool? TypeMiscelaneous { get; set; }
        public string UserRequestCOVE { get; set; }
        public string UUID { get; set; }
        public decimal ValorDolar { get; set; }
        public decimal ValorMateriales { get; set; }
        public decimal ValorSeguros { get; set; }
        public decimal ValorServicios { get; set; }
        /// <summary>
        /// IdPrepedimento and IdShippingNotice have no initializer, so they start at 0 rather than
        /// the -1 of the other plain ids.
        /// </summary>
        public int IdPrepedimento { get; set; }
        public int IdShippingNotice { get; set; }
        public string PartialShipmentNumber { get; set; }
        public string ShipmentNumber { get; set; }
        public string Type { get; set; }
        /// <summary>
        /// Also skipped by XmlSerializer, but with no initializer it reads null until set, unlike
        /// DetallesServicios.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public IList<DocumentoTransporte> DocumentosTransporte { get; set; }
        /// <summary>
        /// IdFacturaOriginal is nullable and reads null when the invoice has no value set.
        /// </summary>
        public int? IdFacturaOriginal { get; set; }
        public string Movimientos { get; set; }
    }
}
