// Written for the build: no first-commit file holds FacturaDetalleVenta; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Sale invoice detail that extends FacturaDetalle. DetallesOrdenes and NumerosSerie start
    /// null, while Impuestos starts as an empty list, so Impuestos is the only list that can take
    /// Add calls without being assigned first.
    /// </summary>
    [Serializable]
    public class FacturaDetalleVenta : FacturaDetalle
    {
        public IList<SupplyTrack.Objects.OrdenDetalle> DetallesOrdenes { get; set; }
        public int IdDetalleOrden { get; set; } = -1;
        /// <summary>
        /// IdImportDetallePrepedimento and IdImportPrepedimento start null. IdItemCategory, though
        /// also an int?, starts at -1 and becomes null only if a caller sets it so.
        /// </summary>
        public int? IdImportDetallePrepedimento { get; set; }
        public int? IdImportPrepedimento { get; set; }
        public int? IdItemCategory { get; set; } = -1;
        public int IdProcessingFile { get; set; } = -1;
        public string ImportPedimento { get; set; }
        public IList<SupplyTrack.Objects.Tax> Impuestos { get; set; } = new List<SupplyTrack.Objects.Tax>();
        public decimal ImpuestoSobreImpuesto { get; set; }
        public string InboundControlNumber { get; set; }
        public DateTime LastDateSendByImportPedimento { get; set; }
        public string NumeroOrden { get; set; }
        public IList<SupplyTrack.Objects.PartModelSerialNumber> NumerosSerie { get; set; }
        public decimal? Rate { get; set; }
        /// <summary>
        /// Lower-case alias that reads and writes the inherited Accesorios, so both names always
        /// hold one value.
        /// </summary>
        public string accesorios { get { return Accesorios; } set { Accesorios = value; } }
        public string Fraccion { get; set; }
        public int? IdCommentBlock { get; set; }
        /// <summary>
        /// Same alias pattern over IdItemCategory, so idItemCategory also reads -1 on a new
        /// instance.
        /// </summary>
        public int? idItemCategory { get { return IdItemCategory; } set { IdItemCategory = value; } }
        public bool Vehiculo { get; set; }
    }
}
