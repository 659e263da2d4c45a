// Written for the build: the domains (Catalogo.IdDominio) of the generic catalog by the name CompanyTransaction.asmx
// gives them. The number is the one the other callers write out for the currencies' domain ("IdDominio = 2; // moneda":
// PurchaseInvoice, OrderProcessFile), where CompanyTransaction looks up "DOLAR ESTADOUNIDENSE".
namespace SupplyTrack.Objects
{
    public enum EnumTipoCatalogo
    {
        TipoMoneda = 2
    }
}
