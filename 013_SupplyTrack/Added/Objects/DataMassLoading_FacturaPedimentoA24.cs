// Written for the build: no first-commit file holds DataMassLoading_FacturaPedimentoA24; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class DataMassLoading_FacturaPedimentoA24
    {
        public string Aduana { get; set; }
        /// <summary>
        /// The quantities, FactorMoneda, PrecioUnitario and Tasa are decimals starting at 0, but
        /// CantUMPFacturaActual is a string, so it holds text rather than a number.
        /// </summary>
        public decimal CantidadUMT { get; set; }
        public decimal CantUMCPedimento { get; set; }
        public decimal CantUMPFactura { get; set; }
        public string CantUMPFacturaActual { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string Descripcion { get; set; }
        public decimal FactorMoneda { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a row never given a date holds DateTime.MinValue instead of
        /// null.
        /// </summary>
        public DateTime FechaFactura { get; set; }
        public string Fraccion { get; set; }
        /// <summary>
        /// Both ids default to -1, while ItemFactura and the four fill fields further down keep the
        /// int default 0.
        /// </summary>
        public int IdDataMassLoadingFacturaPedimentoA24 { get; set; } = -1;
        public string Identificador { get; set; }
        public int IdProcessingFile { get; set; } = -1;
        public string Incoterm { get; set; }
        /// <summary>
        /// IsValid starts false, so a freshly built row reads as invalid until set.
        /// </summary>
        public bool IsValid { get; set; }
        public int ItemFactura { get; set; }
        public string LogMessage { get; set; }
        public string Moneda { get; set; }
        public string NumeroClienteProveedor { get; set; }
        public string NumeroFactura { get; set; }
        public string NumeroParte { get; set; }
        public string NumeroPedimento { get; set; }
        public string Patente { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal Tasa { get; set; }
        public string TipoOperacion { get; set; }
        public string UMC { get; set; }
        public string UMP { get; set; }
        public string UMT { get; set; }
        public bool CanDeleted { get; set; }
        public string ClavePedimento { get; set; }
        public int FillAll { get; set; }
        public int Internalid { get; set; }
        public int LimitFillAll { get; set; }
        public int StartFillAll { get; set; }
        public string Status { get; set; }
    }
}
