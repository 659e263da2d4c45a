// Written for the build: the domains (Catalogo.IdDominio) of the generic catalog that InvoiceProcessFile looks the
// invoice's catalog values up in; no first-commit file holds it. The numbers are the ones the other callers write out:
// 1 countries (oCat.IdDominio = 1 //Pais), 2 currencies (// Moneda), 7 ways of payment (//ID FORMA PAGO),
// 8 incoterms (//Incoterm), 9 banks (PedimentoBLL's bank search), 10 cities (EntidadBLL/UbicacionBLL city search),
// 23 states (InvoiceFromKentico's state search), 21 the material catalog the packing pages open (Catalogos.aspx?IdDominio=21).
namespace SupplyTrack.Objects
{
    public enum TablaDominio
    {
        Pais = 1,
        Moneda = 2,
        FormaPago = 7,
        Incoter = 8,
        Bank = 9,
        Ciudad = 10,
        TipoMaterial = 21,
        Estado = 23
    }
}
