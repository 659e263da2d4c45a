// Written for the build: no first-commit file holds FacturasLite; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Flat invoice summary in which the addresses of the shipper, deliver-to, issuer, receiver and
    /// port are spread over separate scalar properties. Nothing links or derives one property from
    /// another, so changing EmisorRazonSocial, for instance, leaves every other field as it was.
    /// </summary>
    [Serializable]
    public class FacturasLite
    {
        public bool Compra { get; set; }
        public string Cultura { get; set; }
        /// <summary>
        /// Only IdCompania, IdFactura and IdShipmentTrafico start at -1. IdCliente, IdIncoterm,
        /// IdMoneda, IdProveedor and the four IdUbicacion properties start at 0, so a test against
        /// -1 detects an unset value only for the first three.
        /// </summary>
        public int IdCompania { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdShipmentTrafico { get; set; } = -1;
        public string IndicadorEstado { get; set; }
        public string NumeroFactura { get; set; }
        public string Value { get; set; }
        public decimal Anticipos { get; set; }
        public string CompanyShipperCiudad { get; set; }
        public string CompanyShipperCodigoPostal { get; set; }
        public string CompanyShipperEstado { get; set; }
        /// <summary>
        /// The exterior and interior numbers of the CompanyShipper, DeliverTo, Emisor and Receptor
        /// groups are ints. A number such as 12A cannot be stored, a leading zero is lost (012
        /// reads back as 12), and an unset number reads 0.
        /// </summary>
        public int CompanyShipperExtNumber { get; set; }
        public int CompanyShipperIntNumber { get; set; }
        public string CompanyShipperNeighborhood { get; set; }
        public string CompanyShipperPais { get; set; }
        public string CompanyShipperRazonSocial { get; set; }
        public string CompanyShipperStreet { get; set; }
        public string DeliverToCiudad { get; set; }
        public string DeliverToCodigoPostal { get; set; }
        public string DeliverToEstado { get; set; }
        public int DeliverToExtNumber { get; set; }
        public int DeliverToIntNumber { get; set; }
        public string DeliverToNeighborhood { get; set; }
        public string DeliverToPais { get; set; }
        public string DeliverToRazonSocial { get; set; }
        public string DeliverToStreet { get; set; }
        public string Elaboro { get; set; }
        public decimal Embalajes { get; set; }
        public string EmisorCiudad { get; set; }
        public string EmisorCodigoPostal { get; set; }
        public string EmisorEstado { get; set; }
        public int EmisorExtNumber { get; set; }
        public int EmisorIntNumber { get; set; }
        public string EmisorNeighborhood { get; set; }
        public string EmisorNumeroUbicacion { get; set; }
        public string EmisorPais { get; set; }
        public string EmisorRazonSocial { get; set; }
        public string EmisorStreet { get; set; }
        public string EmisorTaxId { get; set; }
        public string EmisorTipoUbicacion { get; set; }
        /// <summary>
        /// FactorMoneda and TipoCambio are plain decimals. Nothing here multiplies them with
        /// Fletes, Seguros, Embalajes or the other amounts, so those amounts stay exactly as the
        /// caller stored them.
        /// </summary>
        public decimal FactorMoneda { get; set; }
        /// <summary>
        /// FechaFactura is non-nullable, so an instance never given a date holds DateTime.MinValue.
        /// </summary>
        public DateTime FechaFactura { get; set; }
        public decimal Fletes { get; set; }
        public bool FungeCertificadoOrigen { get; set; }
        public int IdCliente { get; set; }
        /// <summary>
        /// IdCompanyShipper, IdDeliverTo and IdEntidadDestino are nullable with no initializer, so
        /// they start null, unlike the -1 and 0 defaults of the other ids.
        /// </summary>
        public int? IdCompanyShipper { get; set; }
        public int? IdDeliverTo { get; set; }
        public int? IdEntidadDestino { get; set; }
        public int IdIncoterm { get; set; }
        public int IdMoneda { get; set; }
        public int IdProveedor { get; set; }
        public int IdUbicacion { get; set; }
        public int IdUbicacionCliente { get; set; }
        public int IdUbicacionCompania { get; set; }
        public int IdUbicacionProveedor { get; set; }
        public string Login { get; set; }
        public string NoControl { get; set; }
        public string NumeroExportadorAutorizado { get; set; }
        public string Observaciones { get; set; }
        public decimal OtrosIncrementables { get; set; }
        public string PuertoCiudad { get; set; }
        public string PuertoCodigoPostal { get; set; }
        public string PuertoDireccion { get; set; }
        public string PuertoEstado { get; set; }
        public string PuertoNumeroUbicacion { get; set; }
        public string PuertoPais { get; set; }
        public string PuertoRazonSocial { get; set; }
        public string PuertoTipoUbicacion { get; set; }
        public string ReceptorCiudad { get; set; }
        public string ReceptorCodigoPostal { get; set; }
        public string ReceptorEstado { get; set; }
        public int ReceptorExtNumber { get; set; }
        public int ReceptorIntNumber { get; set; }
        public string ReceptorNeighborhood { get; set; }
        public string ReceptorNumeroUbicacion { get; set; }
        public string ReceptorPais { get; set; }
        public string ReceptorRazonSocial { get; set; }
        public string ReceptorStreet { get; set; }
        public string ReceptorTaxId { get; set; }
        public string ReceptorTipoUbicacion { get; set; }
        public string RefServicioAlmacen { get; set; }
        public decimal Retenciones { get; set; }
        public decimal Seguros { get; set; }
        public bool SentCity { get; set; }
        public bool SentCity2 { get; set; }
        public bool SentState { get; set; }
        public bool SentState2 { get; set; }
        /// <summary>
        /// Status and Tipo are chars that start as '\0', so on a fresh instance a comparison with
        /// any letter is false.
        /// </summary>
        public char Status { get; set; }
        public char Tipo { get; set; }
        public decimal TipoCambio { get; set; }
        public decimal TotalGrossWeight { get; set; }
        public decimal TotalNetWeight { get; set; }
        /// <summary>
        /// UUID, eDocument and the other strings have no initializer and start null rather than
        /// empty.
        /// </summary>
        public string UUID { get; set; }
        public string UbicacionCompanyShipper { get; set; }
        public string UbicacionDeliverTo { get; set; }
        public decimal ValorSeguros { get; set; }
        public string eDocument { get; set; }
    }
}
