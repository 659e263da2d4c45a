// Written for the build: the status a pending discharge (PendingDischarge.IdProcessStatusType) is inserted with, as the
// sales-invoice delivery service names it (src/WELROVO/Servicios/NuevoServicio/InvoiceDelivery.asmx.cs). The value is
// the one src/WEB/Forms/Pag_AddSaleInvoice.3.aspx.cs inserts a new pending discharge with (1).
namespace SupplyTrack.Objects
{
    public enum ProcessStatusTypes
    {
        Started = 1
    }
}
