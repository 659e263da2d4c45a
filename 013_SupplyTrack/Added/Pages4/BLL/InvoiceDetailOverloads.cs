// Written for the build: the short forms in which the invoice-item popup (src/SupplyTrack.WEB/Forms/Pop_AddEditInvoiceItem.aspx.cs)
// calls the invoice BLLs for a line that no purchase- or sales-order line backs. Each one calls the full form the BLL holds:
// no order-line relations, the taxes of a part line (type false: "True = Invoice Service, False = Invoice Part"),
// and the tax relation of a part line (service 0; the service-detail pages pass 1).
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class FacturaCompraBLL
    {
        /// <summary>Inserts a part line that no purchase-order line backs.</summary>
        public int InsertPartsDetails(FacturaDetalleCompra invoicePartDetail)
        {
            return InsertPartsDetails(invoicePartDetail, new List<FacturaDetalleOrdenDetalle>());
        }

        /// <summary>Inserts or relates the taxes of a part line.</summary>
        public void InsertRelationTaxs(IList<Tax> lstTaxs, int idPartDetail)
        {
            InsertRelationTaxs(lstTaxs, idPartDetail, false);
        }

        /// <summary>Deletes the relation of a tax with a part line.</summary>
        public void PhysicalDeleteRelationTax(int idDetail, int idTax)
        {
            PhysicalDeleteRelationTax(idDetail, idTax, 0);
        }
    }

    public partial class FacturaVentaBLL
    {
        /// <summary>Inserts a model line that no sales-order line backs.</summary>
        public int InsertModelsDetails(FacturaDetalleVenta invoiceModelDetail)
        {
            return InsertModelsDetails(invoiceModelDetail, new List<FacturaDetalleOrdenDetalle>());
        }
    }
}
