// Written for the build: the controls of Pag_ReporteRemesas that its code uses and no designer file declares (its absent
// .designer.cs), typed from their use in the code.
namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteRemesas
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::SupplyTrack.WEB.UserControls.ReporteRemesasFiltros RVFilter;
        protected global::System.Web.UI.WebControls.GridView grdRemesas;
        protected global::Dundas.Charting.WebControl.Chart Chart1;
    }
}
