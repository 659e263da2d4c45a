// Written for the build: no first-commit file holds DetailOrderLite; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// The ids start at -1 and the decimal quantities and prices start at 0. FechaEntrega is a
    /// non-nullable DateTime, so it holds DateTime.MinValue until assigned.
    /// </summary>
    [Serializable]
    public class DetailOrderLite
    {
        public decimal CantidadPendiente { get; set; }
        public decimal CantidadPorFacturar { get; set; }
        public DateTime FechaEntrega { get; set; }
        public int IdDetaileOrderLite { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdProveedor { get; set; } = -1;
        public decimal Neto { get; set; }
        public decimal Peso { get; set; }
        public decimal PrecioUnitario { get; set; }
        public string Tipo { get; set; }
        /// <summary>
        /// CantidadOrdenada, CantidadPendiente and CantidadPorFacturar are separate decimals, and
        /// nothing here derives one from the others, so each must be set by whoever fills the
        /// object.
        /// </summary>
        public decimal CantidadOrdenada { get; set; }
        public string Descripcion { get; set; }
        public bool Hazmat { get; set; }
        public int Item { get; set; }
        public string NumeroOrden { get; set; }
        public string NumeroParteCompania { get; set; }
        public string UMC { get; set; }
    }
}
