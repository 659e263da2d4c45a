// Written for the build: the domains (Catalogo.IdDominio) of the generic catalog that the purchase order web service
// (WSPurchaseOrder.asmx) validates its header against. The numbers are the ones the other callers write out for the
// same lookups: 2 currencies ("IdDominio = 2;//Currency", OrderProcessFile, PurchaseInvoice), 7 ways to pay
// ("IdDominio = 7;//Way To Pay"), 8 incoterms ("IdDominio = 8;//Incoterm") and 26 recipient types (SalesOrder.asmx
// validates TypeOfRecipient in domain 26 with the same InvalidTypeOfRecipient message).
namespace SupplyTrack.Servicios
{
    public enum Domain
    {
        Currency = 2,
        MetodoPago = 7,
        Incoterm = 8,
        TypeOfRecipient = 26
    }
}
