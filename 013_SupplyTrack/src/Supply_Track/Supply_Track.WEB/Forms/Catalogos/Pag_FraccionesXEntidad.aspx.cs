/*
 * Lets a user search fraction records by country and fraction text, then edit, add or delete the
 * current company's records in a grid. On the first request the country list is bound. Each grid
 * event (paging, edit, cancel, update, delete, search) first sets the grid's PageIndex or
 * EditIndex and then calls loadgrdFraccionesXEntidad, which queries again with the current filter
 * and rebinds. Rows are identified by the IdFraccionesXEntidad and IdFraccion data keys, so the
 * grid must declare both as DataKeyNames. The clear button resets the filter and binds an empty
 * list instead of querying.
 */
namespace SupplyTrack.WEB.Forms
{
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using SupplyTrack.Tools;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;

    public partial class Pag_FraccionesXEntidad : SupplyTrackPage
    {
        #region Events

        protected void Page_Load(object sender, EventArgs e)
        {
            // The country list is bound only on the first request, so the user's selection
            // survives postbacks; rebinding would reset it to the placeholder.
            if (!IsPostBack)
            {
                this.loadDdlPais();
            }
        }

        protected void grdFraccionesXEntidad_PageIndexChanging(object sender, GridViewPageEventArgs e)
        {
            // The grid's rows are not stored between requests, so the new page index only shows
            // once loadgrdFraccionesXEntidad binds again.
            this.grdFraccionesXEntidad.PageIndex = e.NewPageIndex;
            this.loadgrdFraccionesXEntidad();
        }

        protected void grdFraccionesXEntidad_RowEditing(object sender, GridViewEditEventArgs e)
        {
            this.grdFraccionesXEntidad.EditIndex = e.NewEditIndex;
            this.loadgrdFraccionesXEntidad();
        }

        protected void grdFraccionesXEntidad_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            var objBLL = new FraccionesXEntidadBLL(getLoginInfo());
            var obj = new FraccionesXEntidad();
            var index = e.RowIndex;
            // Data keys are read by row index, so they come from the binding that put the row into
            // edit mode. An id above zero marks a stored record and goes to Update; any other
            // value sends the row to Insert.
            var id = (int)grdFraccionesXEntidad.DataKeys[index].Values["IdFraccionesXEntidad"];
            var idFraccion = (int)grdFraccionesXEntidad.DataKeys[index].Values["IdFraccion"];
            obj.IdFraccion = idFraccion;
            var txtbDesc = (TextBox)grdFraccionesXEntidad.Rows[index].FindControl("txbDescription");
            obj.Descripcion = txtbDesc.Text;
            var chk = (CheckBox)grdFraccionesXEntidad.Rows[index].FindControl("chkActiveE");
            obj.Active = chk.Checked;
            // The entity id comes from the logged-in company, not from the grid row.
            obj.IdEntidad = getLoginInfo().IdCompany;
            // to update if the object has a key (it's comming from DB) if not insert it
            if (id > 0)
            {
                obj.IdFraccionesXEntidad = id;
                objBLL.Update(obj);
            }
            else
            {
                objBLL.Insert(obj);
            }
            // Leaving edit mode before the rebind makes the refreshed grid show the row read-only.
            grdFraccionesXEntidad.EditIndex = -1;
            this.loadgrdFraccionesXEntidad();
        }

        protected void grdFraccionesXEntidad_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            this.grdFraccionesXEntidad.EditIndex = -1;
            this.loadgrdFraccionesXEntidad();
        }

        protected void grdFraccionesXEntidad_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            var objBLL = new FraccionesXEntidadBLL(getLoginInfo());
            var index = e.RowIndex;
            var id = (int)grdFraccionesXEntidad.DataKeys[index].Values["IdFraccionesXEntidad"];
            // PhysicalDelete receives only the stored id. EditIndex is reset so that no row stays
            // open in edit mode once the rows shift.
            objBLL.PhysicalDelete(id);
            grdFraccionesXEntidad.EditIndex = -1;
            this.loadgrdFraccionesXEntidad();
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            this.loadgrdFraccionesXEntidad();
        }

        #endregion Events

        #region Methods

        /// <summary>
        /// Sets the catalog data source.
        /// </summary>
        public void loadDdlPais()
        {
            var objBLL = new CatalogoBLL(getLoginInfo());
            var obj = new Catalogo();
            // The placeholder has the value -1. It is inserted after DataBind, at index 0, so
            // binding does not wipe it and it becomes the default selection.
            var item = new ListItem("(---)", "-1");
            obj.IdDominio = 1;
            obj.Culture = getLoginInfo().Culture;

            this.ddlPais.DataSource = objBLL.SelectCatOrdered(obj);
            // Only the exact culture string en-US uses the Name column; any other culture, other
            // English cultures included, shows Nombre.
            if (obj.Culture == "en-US")
            {
                this.ddlPais.DataTextField = "Name";
            }
            else
            {
                this.ddlPais.DataTextField = "Nombre";
            }

            this.ddlPais.DataValueField = "IdCatalogo";
            this.ddlPais.DataBind();
            this.ddlPais.Items.Insert(0, item);
        }

        public void loadgrdFraccionesXEntidad()
        {
            FraccionesXEntidad objFilter = new FraccionesXEntidad();
            IList<FraccionesXEntidad> lstFraccionesXEntidad = new List<FraccionesXEntidad>();
            FraccionesXEntidadBLL objFraccionesXEntidadBLL = new FraccionesXEntidadBLL(getLoginInfo());
            // When the placeholder is selected, -1 is passed as the country filter.
            objFilter.IdPais = Convert.ToInt32(ddlPais.SelectedValue);
            objFilter.Fraccion = txtFraccion.Text.Trim();
            objFilter.Culture = getLoginInfo().Culture;

            lstFraccionesXEntidad = objFraccionesXEntidadBLL.SelectFraccionesbyPaisFraccion(objFilter);
            grdFraccionesXEntidad.DataSource = lstFraccionesXEntidad;
            grdFraccionesXEntidad.DataBind();

            Button btndel;
            int index = 0;
            // The loop counts rows rather than using p. Rows holds only the current page, so the
            // index check stops once the visible rows run out. For example, 25 results with a page
            // size of 10 give 10 rows, and the loop ends at index 10.
            foreach (FraccionesXEntidad p in lstFraccionesXEntidad)
            {
                if (index >= grdFraccionesXEntidad.Rows.Count)
                    break;
                int id = (int)grdFraccionesXEntidad.DataKeys[index].Values["IdFraccionesXEntidad"];
                // This code only ever makes the delete button visible. Rows whose id is 0 or less
                // keep whatever visibility the markup gives them.
                btndel = (Button)grdFraccionesXEntidad.Rows[index].FindControl("btnDelete");
                // to delete if the object has a key (it's comming from DB)
                if (id > 0)
                    if (btndel != null) btndel.Visible = true;
                index++;
            }
        }

        #endregion Methods

        protected void btnClear_OnClick(object sender, EventArgs e)
        {
            // Index 0 is the placeholder inserted by loadDdlPais.
            ddlPais.SelectedIndex = 0;
            txtFraccion.Text = String.Empty;
            List<FraccionesXEntidad> lstFrac = new List<FraccionesXEntidad>();
            // Binding an empty list empties the grid without calling the business layer.
            grdFraccionesXEntidad.DataSource = lstFrac;
            grdFraccionesXEntidad.DataBind();
        }
    }
}
