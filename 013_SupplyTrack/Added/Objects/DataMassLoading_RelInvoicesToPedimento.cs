// Written for the build: no first-commit file holds DataMassLoading_RelInvoicesToPedimento; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one loaded row that mixes typed quantities (decimals), ints and bools with text codes
    /// and numbers.
    /// </summary>
    [Serializable]
    public class DataMassLoading_RelInvoicesToPedimento
    {
        public string Aduana { get; set; }
        /// <summary>
        /// The quantity fields and Tasa are non-nullable decimals, so an absent value reads 0m and
        /// cannot be told from a loaded zero.
        /// </summary>
        public decimal CantidadUMCFactura { get; set; }
        public decimal CantidadUMCPedimento { get; set; }
        public decimal CantidadUMPActual { get; set; }
        public decimal CantidadUMPInicial { get; set; }
        public decimal CantidadUMT { get; set; }
        public string CodigoPaisOrigen { get; set; }
        public string Fraccion { get; set; }
        public string Identificador { get; set; }
        /// <summary>
        /// Both ids start at -1 rather than 0 until assigned.
        /// </summary>
        public int IdProcessingFile { get; set; } = -1;
        public int IdDataMassLoadingRelInvoicesToPedimento { get; set; } = -1;
        public bool IsValid { get; set; }
        /// <summary>
        /// Item is an int starting at 0, while SecPartida is kept as text.
        /// </summary>
        public int Item { get; set; }
        public string LogMessage { get; set; }
        public string NumeroClienteProveedor { get; set; }
        public string NumeroFactura { get; set; }
        public string NumeroParte { get; set; }
        public string NumeroPedimento { get; set; }
        public string Patente { get; set; }
        public string SecPartida { get; set; }
        public string Sector { get; set; }
        public decimal Tasa { get; set; }
        public string UMCPedimento { get; set; }
        public string UMPlanta { get; set; }
        public string UMT { get; set; }
        /// <summary>
        /// UpdateRelationship starts false and changes only when a caller sets it.
        /// </summary>
        public bool UpdateRelationship { get; set; }
        /// <summary>
        /// ValuationMethod is an int starting at 0, unlike the string-typed code fields around it.
        /// </summary>
        public int ValuationMethod { get; set; }
        public bool CanDeleted { get; set; }
        public string Status { get; set; }
    }
}
