// Written for the build: enums PedimentoBLL names and no file defines. eMedioPagoTipoContribucion.Credito is payment
// form 21 ("Credito fiscal de IVA e IEPS", per the callers' comments); eTipoUnidadMedida.Anexo is catalog domain 34, the
// annex domain (PurchaseInvoice looks up annex "No Aplica" in it); ELogActionType.AMEF logs manual header value edits.
namespace SupplyTrack.BLL
{
    public enum eMedioPagoTipoContribucion
    {
        Credito = 21
    }

    public enum eTipoUnidadMedida
    {
        Anexo = 34
    }

    public enum ELogActionType
    {
        AMEF
    }
}
