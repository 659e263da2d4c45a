// Written for the build: no first-commit file holds the page class Pag_ImpuestoCorporativo (the corporate-tax report page
// that leaves its data set in Session["ImporteCorp"] and opens ImpresionDocumentos with Tipo=IC to print it). Its only
// caller, ImpresionDocumentos, creates an instance of it and uses no member, so the class has none.
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ImpuestoCorporativo : SupplyTrackPage
    {
    }
}
