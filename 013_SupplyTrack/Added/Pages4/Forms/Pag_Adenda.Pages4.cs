// Written for the build: what src/SupplyTrackWEB/Forms/Pag_Adenda.aspx.cs uses and nothing holds.
// dlgChangeInvoice: the change-invoice dialog of the page (its .designer.cs is absent; typed as the other dialogs of the
// pages, DrameTec.Window.Dialog, whose VisibleOnLoad the code sets).
// Constantes: the catalog domains the page reads with clsCatalogos.ConsultaCatalogo (the numbers the other callers write
// out for the same lookups: 1 countries, 23 states, 10 cities, 15 units of measure; see Added/Pages7/CatalogDomains.Pages7.cs)
// and the states of an adenda (Adenda.Estatus as AdendaBLL sets it: 1 sent/pending, 2 done, 3 with error).
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Adenda
    {
        protected global::DrameTec.Window.Dialog dlgChangeInvoice;
    }

    public static class Constantes
    {
        public enum CatalogName
        {
            Pais = 1,
            Ciudad = 10,
            UnidadMedida = 15,
            Estado = 23
        }

        public enum AdendaStatus
        {
            Solicitado = 1,
            Realizado = 2,
            ConError = 3
        }
    }
}
