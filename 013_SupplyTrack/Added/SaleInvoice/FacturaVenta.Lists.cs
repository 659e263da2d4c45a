// Written for the build: a sale invoice starts with empty lists of lines and retentions. The header statement
// (SelectObjectFacturaVenta) fills no lists (the IBatisNet stand-in has no nested selects), and Pag_AddSaleInvoice's
// Show_Invoice counts and binds them.
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class FacturaVenta
    {
        public FacturaVenta()
        {
            detalles = new List<FacturaDetalleVenta>();
            LstRetentions = new List<RelRetentionInvoice>();
        }
    }
}
