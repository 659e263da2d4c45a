// Written for the build: no first-commit file holds DataMassLoading_OrderDetail; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Holds one loaded row whose quantity, price, date and item values are all strings. Apart from
    /// the two int ids, the only non-string members are the two bools.
    /// </summary>
    [Serializable]
    public class DataMassLoading_OrderDetail
    {
        public string CantidadOrden { get; set; }
        public string CantidadUMC { get; set; }
        /// <summary>
        /// CantidadUMCOriginal is stored independently of CantidadUMC. Changing one leaves the
        /// other as it was, and the class derives neither from the other.
        /// </summary>
        public string CantidadUMCOriginal { get; set; }
        public string CantidadUMP { get; set; }
        public string Comentarios { get; set; }
        public string Descripcion { get; set; }
        public string FechaEntrega { get; set; }
        /// <summary>
        /// Both ids start at -1 rather than 0 until assigned.
        /// </summary>
        public int IdDataMassLoadingOrderDetail { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public bool IsValid { get; set; }
        /// <summary>
        /// Item is a string here, so sorting by it as text places "10" before "9".
        /// </summary>
        public string Item { get; set; }
        public string LogMessage { get; set; }
        public string NumeroOrden { get; set; }
        public string ParteModelo { get; set; }
        public string PrecioUnitario { get; set; }
        public string ProveedorCliente { get; set; }
        public string Status { get; set; }
        public string TipoMaterial { get; set; }
        public string TipoOperacion { get; set; }
        public string UbicacionProveedorCliente { get; set; }
        public string UMC { get; set; }
        public string UMP { get; set; }
        public bool CanDeleted { get; set; }
    }
}
