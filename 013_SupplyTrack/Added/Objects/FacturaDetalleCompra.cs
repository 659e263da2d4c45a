// Written for the build: no first-commit file holds FacturaDetalleCompra; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Extends FacturaDetalle with purchase-line data: the order lines, taxes and serial numbers
    /// behind the line, plus tax amounts and tariff fields. Two lowercase properties are aliases
    /// that read and write inherited or sibling properties, so each pair shares one stored value.
    /// </summary>
    [Serializable]
    public class FacturaDetalleCompra : FacturaDetalle
    {
        public IList<SupplyTrack.Objects.OrdenDetalle> DetallesOrdenes { get; set; }
        public int? IdCommentBlock { get; set; } = -1;
        public int IdDetalleOrden { get; set; } = -1;
        public int? IdItemCategory { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        /// <summary>
        /// Impuestos, DetallesOrdenes and NumerosSerie start null, and TotalImpuesto is stored
        /// separately and is not summed from Impuestos here.
        /// </summary>
        public IList<SupplyTrack.Objects.Tax> Impuestos { get; set; }
        public decimal ImpuestoSobreImpuesto { get; set; }
        public IList<SupplyTrack.Objects.PartModelSerialNumber> NumerosSerie { get; set; }
        public decimal TotalImpuesto { get; set; }
        /// <summary>
        /// Reads and writes the inherited Accesorios, so setting either name changes both.
        /// </summary>
        public string accesorios { get { return Accesorios; } set { Accesorios = value; } }
        public string Fraccion { get; set; }
        public string DescFraccion { get; set; }
        /// <summary>
        /// Aliases IdItemCategory in the same way. IdItemCategory and IdCommentBlock are nullable
        /// but start at -1, not null.
        /// </summary>
        public int? idItemCategory { get { return IdItemCategory; } set { IdItemCategory = value; } }
        public bool Vehiculo { get; set; }
    }
}
