#region Namespaces

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    ///     Class Pag_Permissions.
    /// </summary>
    public partial class Pag_Permissions : SupplyTrackPage
    {
        #region EventHandlers

        /// <summary>
        ///     Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
            Thread.CurrentThread.CurrentUICulture =
                new CultureInfo((string)Session["culture"]);

            btnApply.Text = Resources.SupplyTrack.Apply;
            btnSearch.Text = Resources.SupplyTrack.Search;

            grdPermissions.Columns[0].HeaderText = Resources.SupplyTrack.Select;

            if (!IsPostBack)
            {
                var securityBll = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
                if (!securityBll.IsInRole("843")) this.Response.Redirect("noacceso.aspx?OcultarMenu=1");

                ddlEntityGrantsFill();
            }
        }

        /// <summary>
        ///     Handles the Click event of the New_Permision control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void New_Permision(object sender, EventArgs e)
        {
            inicializar_campos();
        }

        /// <summary>
        ///     Handles the Click event of the Clear_Fields control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void Clear_Fields(object sender, EventArgs e)
        {
            inicializar_campos();
        }

        /// <summary>
        ///     Inicializars the campos.
        /// </summary>
        public void inicializar_campos()
        {
            txtCode.Text = string.Empty;
            ddlEntityGrants.SelectedIndex = -1;
            txtDescription.Text = string.Empty;
            grdPermissions.Visible = false;
            lblResults.Visible = false;
        }

        /// <summary>
        ///     Handles the Click event of the btnApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            var PermisosBll = new PermisosBLL(getLoginInfo());
            var permiso = new Permisos();
            permiso.ClavePermiso = txtCode.Text.Trim();
            permiso.Descripcion = txtDescription.Text;
            permiso.ProporcionadPor = ddlEntityGrants.SelectedValue;

            IList<Permisos> ListPermiso = new List<Permisos>();
            ListPermiso = PermisosBll.SelectPermisosByParam(permiso);

            if (ListPermiso.Count > 0)
            {
                var idpermiso =
                    ListPermiso.Select(
                        itemPermiso => itemPermiso.IdPermiso).First();

                permiso.IdPermiso = idpermiso;
                PermisosBll.UpdatePermiso(permiso);
            }
            else
            {
                PermisosBll.InsertPermiso(permiso);
            }

            grdPermissions_load();
        }

        /// <summary>
        ///     Handles the Click event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            grdPermissions_load();
        }

        /// <summary>
        ///     Loads grdPermissions with the result of the selection with filters space.
        /// </summary>
        public void grdPermissions_load()
        {
            grdPermissions.Visible = true;
            lblResults.Visible = true;
            var PermisosBll = new PermisosBLL(getLoginInfo());
            IList<Permisos> ListPermiso = new List<Permisos>();
            var permiso = new Permisos();

            permiso.ClavePermiso = txtCode.Text.Trim() != string.Empty ? txtCode.Text.Trim() : null;
            permiso.ProporcionadPor = ddlEntityGrants.SelectedValue != "(---)" ? ddlEntityGrants.SelectedValue : null;
            permiso.Descripcion = txtDescription.Text != string.Empty ? txtDescription.Text : null;

            ListPermiso = PermisosBll.SelectPermissions(permiso);

            grdPermissions.DataSource = ListPermiso;
            grdPermissions.DataBind();
            lblResults.Text = Resources.SupplyTrack.ResultsFound +": " + Convert.ToString(ListPermiso.Count);
        }

        /// <summary>
        ///     Handles the PageIndexChanging event of the grdPermissions control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs" /> instance containing the event data.</param>
        protected void grdPermissions_PageIndexChanging(object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            grdPermissions.PageIndex = e.NewPageIndex;
            grdPermissions_load();
        }

        /// <summary>
        ///     Handles the Changed event of the SelectPermission control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        protected void SelectPermission(object sender, EventArgs e)
        {
            if (grdPermissions.SelectedIndex >= 0)
            {
                var PermisosBll = new PermisosBLL(getLoginInfo());
                var permiso = new Permisos();
                var idPermiso = Convert.ToInt32(grdPermissions.SelectedDataKey.Value);
                permiso.IdPermiso = idPermiso;

                var permisos = new Permisos();
                permisos = PermisosBll.SelectPermiso(permiso);

                txtCode.Text = permisos.ClavePermiso;
                ddlEntityGrants.SelectedValue = permisos.ProporcionadPor;
                txtDescription.Text = permisos.Descripcion;
            }
        }
        #endregion

        /// <summary>
        ///     Ddls the entity grants fill.
        /// </summary>
        public void ddlEntityGrantsFill()
        {
            var PermisosBll = new PermisosBLL(getLoginInfo());
            IList<Permisos> ListPermiso = new List<Permisos>();
            var idGrants = 0;

            ListPermiso = PermisosBll.SelectEntityGrants(idGrants);
            var item = new Permisos();
            item.ProporcionadPor = "(---)";
            item.IdPermiso = -1;
            ListPermiso.Insert(0, item);

            ddlEntityGrants.DataSource = ListPermiso;
            ddlEntityGrants.DataBind();
        }
    }
}
