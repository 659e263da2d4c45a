// Written for the build: Prepedimento.8 (src/SupplyTrack/Formas/Prepedimento.8.aspx.cs, grdShipments_RowDataBound)
// compares the page's IdTipoOperacion with (int)MELTEMEX.SupplyTrack.Clases.Enums.eTipoOperacion.Compra to open the
// partial shipment as a purchase. No file declares it. The operation types of a pedimento are 1 = importación
// (purchase invoices, Factura.Compra) and 2 = exportación (sales invoices), as RelInvoiceToPedimento and
// FacturaPedimentoA24ProcessFile pair them. Declared as a namespace (not a class) so that it adds no type named Enums
// to the 250 files that import MELTEMEX.SupplyTrack.Clases.
namespace MELTEMEX.SupplyTrack.Clases.Enums
{
    public enum eTipoOperacion
    {
        Compra = 1,
        Venta = 2
    }
}
