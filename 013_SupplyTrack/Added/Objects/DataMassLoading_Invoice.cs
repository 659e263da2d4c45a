// Written for the build: no first-commit file holds DataMassLoading_Invoice; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Its members are strings, ints, a bool, a char, nullable decimals and a nullable DateTime,
    /// all types .NET serialization handles, so a whole row serializes.
    /// </summary>
    [Serializable]
    public class DataMassLoading_Invoice
    {
        /// <summary>
        /// Nearly every field is a string that keeps the loaded text as given. Dates such as
        /// FechaEstimadaPago, FechaLiberacion and PaymentDate, the weights, and fields such as
        /// Temporary and Subdivided are not parsed here.
        /// </summary>
        public string Adenda { get; set; }
        public string Anticipos { get; set; }
        public string ApprovalNumber { get; set; }
        public string Banco { get; set; }
        public string BuyerSeller { get; set; }
        /// <summary>
        /// Address data comes in parallel groups with the same suffixes (RazonSocial, TaxId,
        /// Street, ExtNumber, IntNumber, Neighborhood, CodigoPostal, Ciudad, Estado, Pais) for
        /// CompanyShipper, DeliverTo, Emisor and Receptor. The Carrier group has only RazonSocial,
        /// TaxId and CodigoPostal.
        /// </summary>
        public string CarrierCodigoPostal { get; set; }
        public string CarrierRazonSocial { get; set; }
        public string CarrierTaxId { get; set; }
        public string Cliente { get; set; }
        public string CompanyShipper { get; set; }
        public string CompanyShipperCiudad { get; set; }
        public string CompanyShipperCodigoPostal { get; set; }
        public string CompanyShipperEstado { get; set; }
        public string CompanyShipperExtNumber { get; set; }
        public string CompanyShipperIntNumber { get; set; }
        public string CompanyShipperNeighborhood { get; set; }
        public string CompanyShipperPais { get; set; }
        public string CompanyShipperRazonSocial { get; set; }
        public string CompanyShipperStreet { get; set; }
        public string CompanyShipperTaxId { get; set; }
        public string Contingencia { get; set; }
        public string Contrato { get; set; }
        public string CoveReqQty { get; set; }
        public string DeliverTo { get; set; }
        public string DeliverToCiudad { get; set; }
        public string DeliverToCodigoPostal { get; set; }
        public string DeliverToEstado { get; set; }
        public string DeliverToExtNumber { get; set; }
        public string DeliverToIntNumber { get; set; }
        public string DeliverToNeighborhood { get; set; }
        public string DeliverToPais { get; set; }
        public string DeliverToRazonSocial { get; set; }
        public string DeliverToStreet { get; set; }
        public string DeliverToTaxId { get; set; }
        public string DeliveryNumber { get; set; }
        public string eDocument { get; set; }
        public string EmisorCiudad { get; set; }
        public string EmisorCodigoPostal { get; set; }
        public string EmisorEstado { get; set; }
        public string EmisorExtNumber { get; set; }
        public string EmisorIntNumber { get; set; }
        public string EmisorNeighborhood { get; set; }
        public string EmisorPais { get; set; }
        public string EmisorRazonSocial { get; set; }
        public string EmisorStreet { get; set; }
        public string EmisorTaxId { get; set; }
        /// <summary>
        /// The Entidad and Ubicacion strings come in pairs for ClienteProveedor, Oficina and
        /// Transportista, with EntidadCompanyShipper, EntidadDeliverTo and UbicacionCompania
        /// alongside. Each is a separate field with no link to the address groups.
        /// </summary>
        public string EntidadClienteProveedor { get; set; }
        public string EntidadCompanyShipper { get; set; }
        public string EntidadDeliverTo { get; set; }
        public string EntidadOficina { get; set; }
        public string EntidadTransportista { get; set; }
        public string ExtraCharges { get; set; }
        /// <summary>
        /// Nullable decimal, so null means no factor was given, which stays distinct from 0;
        /// Subtotal, TipoCambio and Total follow the same rule.
        /// </summary>
        public decimal? FactorMoneda { get; set; }
        public string FechaEstimadaPago { get; set; }
        /// <summary>
        /// Nullable, so an invoice without a date holds null, not DateTime.MinValue as
        /// DataMassLoading_FacturaPedimentoA24.FechaFactura would.
        /// </summary>
        public DateTime? FechaFactura { get; set; }
        public string FechaLiberacion { get; set; }
        public string FinalDestinationType { get; set; }
        public string FormaPago { get; set; }
        public string FungeCertificadoOrigen { get; set; }
        /// <summary>
        /// Both ids default to -1 rather than 0.
        /// </summary>
        public int IdProcessingFile { get; set; } = -1;
        public int IdDataMassLoading_Factura { get; set; } = -1;
        public string Impuestos { get; set; }
        public string Incoterm { get; set; }
        /// <summary>
        /// False on a new instance, so a row reads as invalid until something sets it; LogMessage
        /// stays null until assigned.
        /// </summary>
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string Moneda { get; set; }
        public string MotivoTraslado { get; set; }
        public string NoControl { get; set; }
        public string NoTransitControl { get; set; }
        public string NumeroAuditoria { get; set; }
        public string NumeroCertificadoOrigen { get; set; }
        public string NumeroExportadorConfiable { get; set; }
        public string NumeroFactura { get; set; }
        public string NumeroRelacionFacturas { get; set; }
        public string Observaciones { get; set; }
        public string Payer { get; set; }
        public string PaymentDate { get; set; }
        public string RebillingType { get; set; }
        public string ReceptorCiudad { get; set; }
        public string ReceptorCodigoPostal { get; set; }
        public string ReceptorEstado { get; set; }
        public string ReceptorExtNumber { get; set; }
        public string ReceptorIntNumber { get; set; }
        public string ReceptorNeighborhood { get; set; }
        public string ReceptorPais { get; set; }
        public string ReceptorRazonSocial { get; set; }
        public string ReceptorStreet { get; set; }
        public string ReceptorTaxId { get; set; }
        public string RequestCOVE { get; set; }
        public string Retenciones { get; set; }
        public string Sello { get; set; }
        public string Serie { get; set; }
        public string StatusCOVE { get; set; }
        public string Subdivided { get; set; }
        /// <summary>
        /// Subtotal and Total are independent values: nothing here derives one from the other, or
        /// from Impuestos and Retenciones, which are strings.
        /// </summary>
        public decimal? Subtotal { get; set; }
        public string Temporary { get; set; }
        public string TemporaryNumber { get; set; }
        public decimal? TipoCambio { get; set; }
        /// <summary>
        /// A char, so a new instance holds the null character until a type is assigned.
        /// </summary>
        public char TipoFactura { get; set; }
        public string TipoMaterial { get; set; }
        /// <summary>
        /// An int that starts at 0, unlike the string TipoOperacion on the other DataMassLoading
        /// classes in this document.
        /// </summary>
        public int TipoOpeacion { get; set; }
        public decimal? Total { get; set; }
        public string TotalGrossWeight { get; set; }
        public string TotalNetWeight { get; set; }
        public string TypeMiscelaneous { get; set; }
        public string UbicacionClienteProveedor { get; set; }
        public string UbicacionCompania { get; set; }
        public string UbicacionOficina { get; set; }
        public string UbicacionTransportista { get; set; }
        public string UUID { get; set; }
        public string ValorDolar { get; set; }
        public string ValorServicios { get; set; }
        /// <summary>
        /// CanDeleted and Status appear on every DataMassLoading class in this document; CanDeleted
        /// starts false and Status null.
        /// </summary>
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
