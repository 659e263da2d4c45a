// Written for the build: the business-unit search popup (GT_CATALOGOS domain 28) that ConsultaOrdenesCompra and
// Pop_ConsultingServiceOrders open through PopwinUnidadN (Ctl, Ctl2 and UnidadN, the text typed so far) and no
// first-commit file holds. The active units whose name holds UnidadN; the clicked row hands its name and id back to the
// opener's Ctl and Ctl2 boxes (the markup's SetValue), as ConsultarParteOC does.
using System;
using System.Data;

namespace SupplyTrack.Formas
{
    public class ConsultarUnidadN : SupplyTrackPage
    {
        protected System.Web.UI.WebControls.DataGrid grdUnidadN;

        protected void Page_Load(object sender, EventArgs e)
        {
            DataView v_Unidades = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                int.MinValue, 28, true, Session["culture"].ToString()).Tables[0].DefaultView;
            if (Request.QueryString["UnidadN"] != null)
                v_Unidades.RowFilter = "Nombre LIKE '%" + Request.QueryString["UnidadN"].Replace("'", "''") + "%'";
            grdUnidadN.DataSource = v_Unidades;
            grdUnidadN.DataBind();
        }
    }
}
