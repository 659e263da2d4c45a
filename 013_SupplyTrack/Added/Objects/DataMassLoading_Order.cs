// Written for the build: no first-commit file holds DataMassLoading_Order; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one loaded row in which every value except the two int ids and the two bools is a
    /// string, so nothing is parsed or checked by the class itself.
    /// </summary>
    [Serializable]
    public class DataMassLoading_Order
    {
        public string AreaSolicitante { get; set; }
        public string CausaSpotBuy { get; set; }
        public string Compania { get; set; }
        public string Email { get; set; }
        public string EntidadEmbarque { get; set; }
        /// <summary>
        /// The Fecha fields are strings, so ordering or range checks need parsing first. Compared
        /// as text, "9" ranks above "10".
        /// </summary>
        public string FechaConfirmacion { get; set; }
        public string FechaEntrega { get; set; }
        public string FechaFinal { get; set; }
        public string FechaInicial { get; set; }
        public string FechaOrden { get; set; }
        public string FechaRevision { get; set; }
        public string FormaPago { get; set; }
        /// <summary>
        /// Both ids start at -1 rather than 0 until assigned.
        /// </summary>
        public int IdDataMassLoadingOrder { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public string Incoterm { get; set; }
        public bool IsValid { get; set; }
        public string LogMessage { get; set; }
        public string Moneda { get; set; }
        public string NoRequisicion { get; set; }
        public string NumeroOrden { get; set; }
        public string Observaciones { get; set; }
        public string ProveedorCliente { get; set; }
        public string Solicitante { get; set; }
        /// <summary>
        /// Status starts null, and IsValid starts false.
        /// </summary>
        public string Status { get; set; }
        public string TipoOperacion { get; set; }
        public string TipoOrden { get; set; }
        public string UbicacionCompania { get; set; }
        public string UbicacionEmbarque { get; set; }
        public string UbicacionProveedorCliente { get; set; }
        public bool CanDeleted { get; set; }
        /// <summary>
        /// Company and Compania, and OrderType and TipoOrden, are separate auto-properties. Setting
        /// one never fills the other, so a reader must use the one its writer set.
        /// </summary>
        public string Company { get; set; }
        public string InternalRequestOriginPlant { get; set; }
        public string MaterialNumber { get; set; }
        public string OrderType { get; set; }
        public string ShipperEntityNumber { get; set; }
    }
}
