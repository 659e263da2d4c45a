/*
 * Loads the part list for one company on every request, postbacks included, binds it to the grid
 * and makes the grid visible.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Código de la página emergente para el listado de partes
    /// </summary>
    public class Pop_Parts : System.Web.UI.Page
    {
        protected GridView grdParts;

        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo login = new LoginInfo();
            Parte consultaEntity = new Parte();
            // The company filter is a literal in the code, not a value read from the session or
            // the query string, so every caller gets the same list.
            consultaEntity.IdCompania = 2801;
            ParteBLL consultaBLL = new ParteBLL(login);
            IList<Parte> consulta = consultaBLL.SelectListParts(consultaEntity);

            // There is no IsPostBack check, so each postback queries the business layer again and
            // rebinds the grid from scratch.
            this.grdParts.DataSource = consulta;
            this.grdParts.DataBind();
            this.grdParts.Visible = true;
        }
        protected void grdParts_PageIndexChanging(object sender, GridViewPageEventArgs e){}
        protected void grdParts_RowDataBound(object sender, GridViewRowEventArgs e){}
    }
}
