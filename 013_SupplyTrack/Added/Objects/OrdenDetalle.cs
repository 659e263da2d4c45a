// Written for the build: no first-commit file holds OrdenDetalle; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Inherits from Generic. Ids with initializers start at -1, while IdMaterialClass and
    /// IdProveedor start at 0.
    /// </summary>
    [Serializable]
    public class OrdenDetalle : Generic
    {
        public decimal AvailableQty { get; set; }
        public bool Bloqueado { get; set; }
        public decimal CantidadOrden { get; set; }
        public decimal CantidadPorFacturarUMC { get; set; }
        public decimal CantidadUMC { get; set; }
        public decimal CantidadUMP { get; set; }
        /// <summary>
        /// The only string with an initializer: Comments starts as an empty string, so it is not
        /// null on a new line, while every other string here starts null.
        /// </summary>
        public string Comments { get; set; } = string.Empty;
        public string CompanyNumber { get; set; }
        public string Descripcion { get; set; }
        /// <summary>
        /// FechaEntrega, ModificationDate and OrderDate are nullable, so an unset date is null
        /// instead of DateTime.MinValue.
        /// </summary>
        public DateTime? FechaEntrega { get; set; }
        public int IdCommentBlock { get; set; } = -1;
        public int IdCompania { get; set; } = -1;
        public int IdMaxMinEvent { get; set; } = -1;
        public int IdOrden { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public int IdUMC { get; set; } = -1;
        public int IdUMP { get; set; } = -1;
        public int Item { get; set; }
        /// <summary>
        /// XmlIgnore makes XmlSerializer skip both lists, so an XML copy of a line carries neither
        /// its max/min events nor its release details. Neither list has an initializer, so both
        /// start null.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore] public IList<SupplyTrack.Objects.MaxMinEvent> LstMaxMinEvent { get; set; }
        [System.Xml.Serialization.XmlIgnore] public IList<SupplyTrack.Objects.ReleaseDetail> LstReleaseDetail { get; set; }
        /// <summary>
        /// A bool separate from the list LstMaxMinEvent; setting one does not change the other.
        /// </summary>
        public bool MaxMinEvent { get; set; }
        public DateTime? ModificationDate { get; set; }
        public string NewCUM { get; set; }
        public string NewPUM { get; set; }
        public string NumeroOrden { get; set; }
        public string NumeroParte { get; set; }
        public string NumeroParteXProveedor { get; set; }
        public DateTime? OrderDate { get; set; }
        public string OrderType { get; set; }
        public decimal PrecioUnitario { get; set; }
        public decimal QuantityRest { get; set; }
        public string ReleaseNumber { get; set; }
        public decimal ReleaseQuantity { get; set; }
        public string SupplierNumber { get; set; }
        public string UMC { get; set; }
        public string UMCType { get; set; }
        public string UMP { get; set; }
        public string UMPType { get; set; }
        public decimal Cantidad { get; set; }
        public int IdMaterialClass { get; set; }
        public int IdProveedor { get; set; }
        public string TipoEntidadOrden { get; set; }
    }
}
