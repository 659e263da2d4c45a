/*
 * Lets a user view, add and remove the taxes linked to one location, whose id arrives in the
 * IdUbicacion query string. Page_Load sets the thread culture from the session and builds the
 * resource manager for captions. It then checks the user's role for the location's entity on every
 * request, and fills the tax drop-down and the grid on first load. Adding inserts a location–tax
 * link and the grid's update command removes one; both then call Consultar, which re-reads the
 * location's taxes and rebinds the grid. Selecting a row copies its values into the form and opens
 * the tax editor in a popup.
 */
using System;
using System.Data;
using System.Threading;
using System.Resources;
using System.Reflection;

namespace SupplyTrack.Formas
{
    public partial class UbicacionesImpuestos : SupplyTrackPage
    {
        /// <summary>
        /// Resource lookup for captions and messages, created in every Page_Load from the
        /// AppStrings app setting. It is null until that line runs, which is the condition the
        /// ItemDataBound handler tests before using it.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Culture and UI culture both come from the session's culture name, so formatting
                // and the resource lookups below follow the user's language. CreateSpecificCulture
                // turns a neutral name such as "es" into a specific culture usable for number and
                // date formatting.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)Session["culture"]);
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Closing works on the client only, so no postback is needed to close the window.
                btnCerrar.Attributes.Add("onclick", "window.close();");
                if (!IsPostBack)
                {
                    int IdEntidad = -1;
                    tblEncabezado.Visible = false;
                    // Captions are set by column position, so these indexes must match the grid's
                    // column layout in the markup. The handlers below also rely on column 1
                    // holding the tax id.
                    grdImpuestoUbicacion.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdImpuestoUbicacion.Columns[2].HeaderText = LocRM.GetString("Nombre");
                    grdImpuestoUbicacion.Columns[3].HeaderText = LocRM.GetString("Tasa2");
                    grdImpuestoUbicacion.Columns[4].HeaderText = LocRM.GetString("ImpuestoSobreImpuesto");
                    grdImpuestoUbicacion.Columns[5].HeaderText = LocRM.GetString("ImpuestoSobreImpuesto");
                    grdImpuestoUbicacion.Columns[7].HeaderText = LocRM.GetString("Eliminar");
                    lblTitulo.Text = LocRM.GetString("Impuestos");
                    // Requires IdUbicacion in the query string as an integer and a matching
                    // location row. Otherwise the parse or Rows[0] throws an exception that the
                    // catch below does not handle.
                    DataSet dtPrincipal = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacion"]), Session["culture"].ToString());
                    lblUbicacion.Text = dtPrincipal.Tables[0].Rows[0]["Descripcion"].ToString();
                    IdEntidad = int.Parse(dtPrincipal.Tables[0].Rows[0]["IdEntidad"].ToString());
                    // The DataSet is no longer needed once the description and entity id have been
                    // copied out.
                    dtPrincipal.Clear();
                    dtPrincipal.Dispose();
                    
                    // The drop-down is filled before Consultar so that a later row selection can
                    // find its tax id among the items.
                    CargaImpuestos();
                    if (Request.QueryString["IdUbicacion"] != null) Consultar(int.Parse(Request.QueryString["IdUbicacion"]));
                    VerificarAcceso(IdEntidad);
                }
                else
                {
                    // Nothing from the first load is kept for the entity, so on postbacks the
                    // location is read again and the role check is repeated on every request.
                    DataSet dtUbicacion = MELTEMEX.SupplyTrack.Clases.clsUbicacion.ConsultarUbicacionXId(SupplyTrack.Tools.ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdUbicacion"]), Session["culture"].ToString());
                    int IdEntidadUbicacion = int.Parse(dtUbicacion.Tables[0].Rows[0]["IdEntidad"].ToString());
                    dtUbicacion.Clear();
                    dtUbicacion.Dispose();
                    VerificarAcceso(IdEntidadUbicacion);
                }

                // A postback whose event source value is "Impuesto" reloads the drop-down so
                // changes to the tax list show up. It then selects the tax id carried in the event
                // argument; that id must be among the reloaded items, or setting SelectedValue
                // throws.
                if (Request.Params[postEventSourceID] == "Impuesto")
                {
                    CargaImpuestos();
                    cmbAnexos.SelectedValue = Request.Params[postEventArgumentID].ToString();
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
				cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
				cusError.IsValid = false;
			}
        }

        /// <summary>
        /// Redirects to the no-access page unless the user holds the role tied to the entity's type
        /// letter. Six letters each map to one role code, an unknown letter passes without a check,
        /// and -1 skips the lookup. Response.Redirect ends the current response, so code after it
        /// does not run.
        /// </summary>
        private void VerificarAcceso(int IdEntidad)
        {
            if (IdEntidad == -1) return;
            DataSet dsEntity = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(SupplyTrack.Tools.ApplicationSettings.ConnectionString, IdEntidad);
            // Assumes the entity exists; an empty table makes Rows[0] throw.
            DataRow eRowEntity = dsEntity.Tables[0].Rows[0];
            switch (eRowEntity["Tipo"].ToString())
            {
                case "P":
                    if (!(new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1365"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                    break;
                case "L":
                    if (!(new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1364"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                    break;
                case "A":
                    if (!(new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1368"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                    break;
                case "M":
                    if (!(new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1366"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                    break;
                case "T":
                    if (!(new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1367"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                    break;
                case "S":
                    if (!(new SupplyTrack.BLL.SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1369"))) Response.Redirect("noacceso.aspx?OcultarMenu=1");
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Fills the tax drop-down from TaxBLL, using login info built from the session and a
        /// finder with no criteria set. Each item shows the tax Name and carries its idTax as the
        /// value, which btnAplicar_Click later parses as an integer.
        /// </summary>
        private void CargaImpuestos()
        {
            try
            {
                SupplyTrack.BLL.TaxBLL bllTax = new SupplyTrack.BLL.TaxBLL(new SupplyTrack.Objects.LoginInfo { Culture = Session["culture"].ToString(), Login = Session["login"].ToString(), IdCompany = int.Parse(Session["IdCompania"].ToString()) });
                SupplyTrack.Objects.TaxFinder objTaxFinder = new SupplyTrack.Objects.TaxFinder();
                var objTax = bllTax.Select(objTaxFinder);
                cmbAnexos.DataTextField = "Name";
                cmbAnexos.DataValueField = "idTax";
                cmbAnexos.DataSource = bllTax.Select(objTaxFinder);
                cmbAnexos.DataBind();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
                cusError.IsValid = false;
            }
        }

        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    

        }
        #endregion

        protected void cmbAnexos_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Links the selected tax to the location as a new record, marked default when chkDefault
        /// is checked, then reloads the grid so the new row appears. An empty drop-down makes
        /// int.Parse of SelectedValue throw FormatException, which is not caught here.
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                SupplyTrack.Objects.LoginInfo LogInf = new SupplyTrack.Objects.LoginInfo();
                LogInf.Culture = Session["culture"].ToString();
                LogInf.Login = Session["login"].ToString();
                LogInf.IdCompany = int.Parse(Session["IdCompania"].ToString());
                SupplyTrack.BLL.RelUbicacionTaxBLL RelUbicacionTax = new SupplyTrack.BLL.RelUbicacionTaxBLL(LogInf);
                SupplyTrack.Objects.RelUbicacionTax ObjectRelUbicacionTax = new SupplyTrack.Objects.RelUbicacionTax();
                if (Request.QueryString["IdUbicacion"] != null) ObjectRelUbicacionTax.IdUbicacion = int.Parse(Request.QueryString["IdUbicacion"]);
                ObjectRelUbicacionTax.IdTax = int.Parse(cmbAnexos.SelectedValue);
                ObjectRelUbicacionTax.Default = chkDefault.Checked;




                // If the insert throws SupplyTrackValidationException, the refresh is skipped and
                // the message goes to the cusError validator.
                RelUbicacionTax.Insert(ObjectRelUbicacionTax);
                Consultar(int.Parse(Request.QueryString["IdUbicacion"]));
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
                cusError.IsValid = false;
            }
        }

        /// <summary>
        /// Re-reads the taxes linked to the location and rebinds the grid, taking the finder's
        /// location filter from the query string. With no rows, the header table is hidden and the
        /// BusquedaNula message is shown. With, say, 3 rows, the grid is bound and the label reads
        /// the RegistrosEncontrados text followed by ": 3".
        /// </summary>
        private void Consultar(int IdUbicacion)
        {
            try
            {
                SupplyTrack.Objects.LoginInfo LogInf = new SupplyTrack.Objects.LoginInfo();
                LogInf.Culture = Session["culture"].ToString();
                LogInf.Login = Session["login"].ToString();
                LogInf.IdCompany = int.Parse(Session["IdCompania"].ToString());
                SupplyTrack.BLL.TaxBLL bllTax = new SupplyTrack.BLL.TaxBLL(LogInf);
                SupplyTrack.Objects.TaxFinder objTaxFinder = new SupplyTrack.Objects.TaxFinder();
                if (Request.QueryString["IdUbicacion"] != null) objTaxFinder.IdLocation = int.Parse(Request.QueryString["IdUbicacion"]);
                var objTax = bllTax.Select(objTaxFinder);
                if (objTax.Count == 0)
                {
                    lblMensajes.Text = LocRM.GetString("BusquedaNula");
                    tblEncabezado.Visible = false;
                }
                else
                {
                    tblEncabezado.Visible = true;
                    grdImpuestoUbicacion.DataSource = objTax;
                    grdImpuestoUbicacion.DataBind();
                    lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + objTax.Count.ToString();
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
                cusError.IsValid = false;
            }
        }
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                if (Request.QueryString["IdUbicacion"] != null) Consultar(int.Parse(Request.QueryString["IdUbicacion"]));
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
				cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
				cusError.IsValid = false;
			}
        }
        protected void grdImpuestoUbicacion_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                // The new page index must be set before rebinding, because DataBind uses
                // CurrentPageIndex to choose which rows to show.
                grdImpuestoUbicacion.CurrentPageIndex = e.NewPageIndex;
                if (Request.QueryString["IdUbicacion"] != null) Consultar(int.Parse(Request.QueryString["IdUbicacion"]));
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
				cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
				cusError.IsValid = false;
			}
        }
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Runs for each grid item while Consultar binds; the item-type test skips header, footer
        /// and pager items. Column 4 holds the bound tax-over-tax value as text, which drives the
        /// template checkbox. The select link and the delete button get localized text.
        /// </summary>
        protected void grdImpuestoUbicacion_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                if(LocRM != null) //Verifica si existe recurso en lenguaje para comparar.
                {
                    if (e.Item.ItemType == System.Web.UI.WebControls.ListItemType.Item || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.AlternatingItem || e.Item.ItemType == System.Web.UI.WebControls.ListItemType.SelectedItem)
                    {
                        ((System.Web.UI.WebControls.LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                        System.Web.UI.WebControls.CheckBox chk = (System.Web.UI.WebControls.CheckBox)e.Item.Cells[5].FindControl("chkTaxOverTax");
                        string Valor = e.Item.Cells[4].Text;
                        // Boolean fields bind as "True" or "False", so any other text, including
                        // an empty cell, leaves the box unchecked.
                        chk.Checked = Valor.Equals("True") ? true : false;
                        ((System.Web.UI.WebControls.Button)e.Item.Cells[6].FindControl("btnDelete")).ToolTip = LocRM.GetString("Eliminar");
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
                cusError.IsValid = false;
            }
        }
        /// <summary>
        /// Copies the chosen row's default flag and tax id into the add form, then opens
        /// Impuestos.aspx for that tax id in a popup through a startup script. FindByValue guards
        /// the selection, because setting SelectedValue to an id missing from the list throws.
        /// </summary>
        protected void grdImpuestoUbicacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                System.Web.UI.WebControls.CheckBox chk = (System.Web.UI.WebControls.CheckBox)grdImpuestoUbicacion.SelectedItem.Cells[6].FindControl("chkDefault");
                chkDefault.Checked = chk.Checked;
                if (cmbAnexos.Items.FindByValue(grdImpuestoUbicacion.SelectedItem.Cells[1].Text.ToString()) != null)
                {
                    cmbAnexos.SelectedValue = grdImpuestoUbicacion.SelectedItem.Cells[1].Text.ToString();
                }
                // Unnamed1_Click also uses the script key "me"; a page registers only one script
                // per type and key in a request.
                ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.open('Impuestos.aspx?IdImpuesto=" + grdImpuestoUbicacion.SelectedItem.Cells[1].Text + "','ConsultarCuentas','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
                cusError.IsValid = false;
            }
        }

       /// <summary>
       /// Handles the grid's update command by deleting, with PhysicalDelete, the link between the
       /// location and the row's tax id from column 1, then refreshes the grid.
       /// </summary>
       protected void grdImpuestoUbicacion_UpdateCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                SupplyTrack.Objects.LoginInfo LogInf = new SupplyTrack.Objects.LoginInfo();
                LogInf.Culture = Session["culture"].ToString();
                LogInf.Login = Session["login"].ToString();
                LogInf.IdCompany = int.Parse(Session["IdCompania"].ToString());
                SupplyTrack.BLL.RelUbicacionTaxBLL RelUbicacionTax = new SupplyTrack.BLL.RelUbicacionTaxBLL(LogInf);
                SupplyTrack.Objects.RelUbicacionTax ObjectRelUbicacionTax = new SupplyTrack.Objects.RelUbicacionTax();
                if (Request.QueryString["IdUbicacion"] != null) ObjectRelUbicacionTax.IdUbicacion = int.Parse(Request.QueryString["IdUbicacion"]);
                ObjectRelUbicacionTax.IdTax = int.Parse(e.Item.Cells[1].Text);
                RelUbicacionTax.PhysicalDelete(ObjectRelUbicacionTax);
                // Returns to the first page before rebinding. After a row is removed, the old page
                // index could point past the last page, and DataGrid throws on bind when that
                // happens.
                grdImpuestoUbicacion.CurrentPageIndex = 0;
               

                Consultar(int.Parse(Request.QueryString["IdUbicacion"]));
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
            {
                cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
                cusError.IsValid = false;
            }
        }


       /// <summary>
       /// Opens Impuestos.aspx in a popup with no IdImpuesto, using the same script key as the
       /// row-selection handler.
       /// </summary>
       protected void Unnamed1_Click(object sender, EventArgs e)
       {
           try
           {
               ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.open('Impuestos.aspx','ConsultarCuentas','width=600,height=400,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');</script>");

           }
           catch (SupplyTrack.Exceptions.SupplyTrackValidationException eSupplyTrackValidationException)
           {
               cusError.ErrorMessage = getSupplyTrackErrorMessage(eSupplyTrackValidationException.Message);
               cusError.IsValid = false;
           }
       }




    }

}
