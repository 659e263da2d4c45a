// Written for the build: no first-commit file holds these enums. They give the IdTipoDocumento of a
// RelFacturaDetalleServicioDocumento (a service detail related to a document), whose numbers the first-commit code
// writes as literals: 1 import pedimento, 2 export pedimento, 3 transport document (BL), 4 purchase invoice,
// 5 reception, 7 3PS invoice, 8 cargo release (InvoiceServiceDetailBLL, FacturaCompraBLL, FacturaDetalleServicioBLL).
namespace SupplyTrack.Objects
{
    /// <summary>Document types a service detail is related to (FacturaCompraBLL: TransactionTypeInvoice.IdType.BL_Carrier).</summary>
    public static class TransactionTypeInvoice
    {
        public enum IdType
        {
            BL_Carrier = 3
        }
    }

    /// <summary>Documents a web-service purchase invoice relates its service details to.</summary>
    public enum Documents
    {
        PurchaseTransport = 3,
        PurchaseInvoice = 4
    }

    /// <summary>Module that created the relation (relateServiceDetailsToDocument's module; the pages pass "PI").</summary>
    public enum WSTaxCreatedFrom
    {
        PI
    }

    /// <summary>Child entity types of WebServiceValidation.ValidChildEntity / addPartXSuppler ('P' supplier).</summary>
    public enum Childs
    {
        Proveedor = 'P'
    }
}
