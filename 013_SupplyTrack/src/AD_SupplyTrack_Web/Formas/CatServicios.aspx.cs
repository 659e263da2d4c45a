/*
 * Runs a search-and-edit page for the service catalog of the company held in session. Page_Load
 * sets the culture from the session, checks roles and, on the first request, fills the dropdowns
 * and grid texts. Buscar queries CatServiceBLL with a CatalogFinder and stores that finder in
 * ViewState so paging reruns the same search. Seleccionar copies the chosen grid row into the
 * form, and btnAplicar_Click inserts or updates the record from the form and then rewrites its
 * document links. Event handlers catch SupplyTrackValidationException and report it through the
 * custError validator, and an "Admon" query string turns the page into a popup.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Formas
{
    public partial class CatServicios : SupplyTrackPage
    {
        /// <summary>
        /// Rebuilt in every Page_Load from the "AppStrings" app setting, because it is not kept
        /// across postbacks; grdServicios_ItemDataBound still checks it for null before use.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Events
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // CreateSpecificCulture turns a neutral name such as "es" into a specific culture,
                // which number and date formatting need; the UI culture takes the session name as
                // it is.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)(Session["culture"]));
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)(Session["culture"]));
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // Runs on every request, postbacks included, so the role checks are applied again
                // each time; a missing page role redirects before any other work is done.
                Restricciones();

                // Popup mode: the side cells are hidden and the close button is shown whenever the
                // page was opened with "Admon", whatever its value.
                if (Request.QueryString["Admon"] != null)
                {
                    pageContent.PopupMode = true;
                    tdCeldaIzq.Visible = false;
                    tdCeldaDer.Visible = false;
                    btnCerrar.Visible = true;
                }


                // Catalog lists, header texts and classification items are built only on the first
                // request; on postbacks they come back from ViewState, so running this again would
                // duplicate list items.
                if (!IsPostBack)
                {
                    CargarCatalogos();
                    // These column indexes must match the grid layout, and Seleccionar reads cells
                    // 1 to 8 by the same positions.
                    grdServicios.Columns[2].HeaderText = LocRM.GetString("NumeroServicio");
                    grdServicios.Columns[4].HeaderText = LocRM.GetString("Descripcion");
                    grdServicios.Columns[5].HeaderText = LocRM.GetString("Anexo");
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    reqDescripcion.ToolTip = LocRM.GetString("reqRequerido1");
                    reqNumeroServicio.ToolTip = LocRM.GetString("reqRequerido1");
                    compAnexo.ToolTip = LocRM.GetString("reqRequerido1");

                    // The values "0", "1" and "2" are what btnAplicar_Click parses into
                    // Classification; clearfields resets the list to "0".
                    cmbClasificacion.Items.Add(new ListItem(Resources.SupplyTrack.OtherCharges, "0"));
                    cmbClasificacion.Items.Add(new ListItem(Resources.SupplyTrack.Fees, "1"));
                    cmbClasificacion.Items.Add(new ListItem(Resources.SupplyTrack.Taxes, "2"));

                    //Last parameters
                    this.ViewState.Add("lastParameters", null);

                    // Opening the page with an IdServicio shows that one service: the form is
                    // cleared, the search is run with that id, and the first row is selected and
                    // loaded into the form.
                    if (Request.QueryString["IdServicio"] != null)
                    {
                        btnCerrar.Visible = true;

                        btnCerrar.Visible = true;
                        tdCeldaIzq.Visible = false;
                        tdCeldaDer.Visible = false;

                        Nuevo();

                        // The other search criteria come from the fields that Nuevo has just
                        // cleared, so the id drives this search.
                        Buscar(int.Parse(Request.QueryString["IdServicio"]), false);

                        grdServicios.SelectedIndex = 0;

                        Seleccionar();

                    }
                    else
                    {
                        // Without an id there is nothing to show yet, so the results header stays
                        // hidden until a search runs.
                        tblEncabezado.Visible = false;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void grdServicios_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // For the pager row, ColumnSpan is copied into an explicit colspan attribute so
                // the pager cell spans the whole grid in the rendered HTML.
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            try
            {
                Nuevo();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            try
            {
                clearfields();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // The culture is taken from cmbLenguaje rather than from the session, so the name
                // and description are saved for the language picked on the form.
                LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = cmbLenguaje.SelectedValue;
                objLoginInfo.Login = Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                CatServiceBLL obj = new CatServiceBLL(objLoginInfo);
                CatService objServicio = new CatService();
                objServicio.IdCompany = int.Parse(Session["IdCompania"].ToString());
                objServicio.ServiceNumber = txtNumeroServicio.Text.Trim();
                // The dropdowns hold "-1" in their placeholder item, so an unselected annex or
                // transport mode reaches the business layer as -1.
                objServicio.IdAnnex = int.Parse(cmbAnexo.SelectedValue);
                objServicio.Active = chkActivo.Checked;
                objServicio.Description = txtDescripcionEs.Text;
                objServicio.Culture = cmbLenguaje.SelectedValue;
                objServicio.Classification = int.Parse(cmbClasificacion.SelectedValue);
                objServicio.IdTransportMode = int.Parse(cmbTipoTransporte.SelectedValue);
                objServicio.Name = txtName.Text;

                // An empty hidden id means the form holds a new record. Insert returns the new id,
                // which is kept in the hidden field so the document links below and any later
                // Apply refer to this record and update it.
                if (hiddenIdServicio.Value.Equals(string.Empty))
                {
                    // Inserta en BD
                    int idservice = obj.Insert(objServicio);
                    // Cargamos el ID obtenido de base de datos al hiddenField
                    hiddenIdServicio.Value = idservice.ToString();
                }
                else
                {
                   objServicio.IdCatalog=int.Parse(hiddenIdServicio.Value);
                    obj.Update(objServicio);
                }
                
                // Document links are rebuilt from the check boxes: a PhysicalDelete keyed only on
                // IdService runs first, then one Insert per checked box. The delete must come
                // first, or links from earlier saves would sit beside the new ones.
                RelCatServiceCatDocumentBLL objRelCatServiceCatDocumentsBLL = new RelCatServiceCatDocumentBLL(objLoginInfo);
                RelCatServiceCatDocument objRelCatServiceCatDocuments = new RelCatServiceCatDocument();
                objRelCatServiceCatDocuments.IdService = int.Parse(hiddenIdServicio.Value);
                objRelCatServiceCatDocumentsBLL.PhysicalDelete(objRelCatServiceCatDocuments);

                foreach (ListItem item_doc in chkDocConciliar.Items)
                {
                    if (item_doc.Selected)
                    {
                        // The same relation object is reused for every checked box, so only
                        // IdDocumentType changes between inserts.
                        objRelCatServiceCatDocuments.IdService = int.Parse(hiddenIdServicio.Value);
                        objRelCatServiceCatDocuments.IdDocumentType = int.Parse(item_doc.Value);
                        objRelCatServiceCatDocumentsBLL.Insert(objRelCatServiceCatDocuments);
                    }
                }
                // The selection and page are reset so the refreshed grid opens on page 0 with no
                // stale selected row.
                grdServicios.SelectedIndex = -1;
                grdServicios.CurrentPageIndex = 0;

                // In popup mode the opener window gets a postback with the target 'Servicio' and
                // the trimmed service number, then the popup closes; JavaScriptStringEncode
                // escapes the number so it fits inside the quoted script string.
                if (Request.QueryString["Admon"] != null)
                    ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:window.opener.__doPostBack('Servicio','" + HttpUtility.JavaScriptStringEncode(txtNumeroServicio.Text.Trim()) + "');window.close();</script>"); 

                // The grid is rebuilt from the values now in the form, so the search criteria are
                // the record just saved.
                Buscar(-1, false);
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only this handler passes the message through getSupplyTrackErrorMessage; the
                // other handlers show ex.Message as it is.
                custError.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                custError.IsValid = false;
            }
        }

        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                grdServicios.SelectedIndex = -1;
                grdServicios.CurrentPageIndex = 0;
                Buscar(-1, false);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void grdServicios_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                Seleccionar();
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        protected void grdServicios_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows carry the select link; header, footer and pager rows are skipped.
                // The cast assumes the first column renders a LinkButton as its first control.
                if (e.Item.ItemType == ListItemType.Item ||
                        e.Item.ItemType == ListItemType.AlternatingItem ||
                        e.Item.ItemType == ListItemType.SelectedItem)
                {
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");
                    }
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Paging passes true so Buscar reuses the criteria saved in ViewState, and field edits
        /// made since the last search do not change the rows being paged.
        /// </summary>
        protected void grdServicios_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            try
            {
                grdServicios.SelectedIndex = -1;
                grdServicios.CurrentPageIndex = e.NewPageIndex;
                Buscar(-1, true);
            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion

        #region Utils
        /// <summary>
        /// Three role codes are checked: without 1082 the user is sent to noacceso.aspx, without
        /// 1083 saving is disabled and without 1084 searching is disabled. Each check builds its
        /// own SecurityBLL from the LoginInfo in session.
        /// </summary>
        private void Restricciones()
        {
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1082")) Response.Redirect("noacceso.aspx");
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1083")) btnAplicar.Enabled = false;
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1084")) btnBuscar.Enabled = false;
        }

        /// <summary>
        /// Fills the language, annex, transport-mode and document lists. The annex and transport
        /// lists get a "(------)" item with value "-1" first, and AppendDataBoundItems keeps that
        /// item when DataBind adds the catalog rows. The document list reuses the transport finder,
        /// which only carries the session culture.
        /// </summary>
        private void CargarCatalogos()
        {
            try
            {
                LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = Session["culture"].ToString();
                objLoginInfo.Login = Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                CatLanguageBLL objCatLanguageBLL = new CatLanguageBLL(objLoginInfo);
                CatalogFinder objCatalogFinder = new CatalogFinder();

                //Cargar el tag con las propiedades en uso
                objCatalogFinder.Culture = Session["culture"].ToString();

                cmbLenguaje.DataSource = objCatLanguageBLL.Select(objCatalogFinder);
                cmbLenguaje.DataTextField = "Name";
                cmbLenguaje.DataValueField = "IdCatalog";
                // Languages use the catalog IdCatalog as their value, which is the culture later
                // passed in LoginInfo and CatService.
                cmbLenguaje.DataBind();

                cmbAnexo.Items.Add(new ListItem("(------)", "-1"));
                cmbAnexo.AppendDataBoundItems = true;
                CatAnnexeBLL objCatAnnexeBLL = new CatAnnexeBLL(objLoginInfo);

                cmbAnexo.DataSource = objCatAnnexeBLL.SelectServiceAnnexe();
                cmbAnexo.DataTextField = "Name";
                cmbAnexo.DataValueField = "IdCatalog";
                cmbAnexo.DataBind();

                cmbTipoTransporte.Items.Add(new ListItem("(------)", "-1"));
                cmbTipoTransporte.AppendDataBoundItems = true;
                CatTransportModeBLL objCatTransportModeBLL = new CatTransportModeBLL(objLoginInfo);
                CatalogFinder objCatalogFinderTransporte = new CatalogFinder();
                objCatalogFinderTransporte.Culture = Session["culture"].ToString();
                cmbTipoTransporte.DataSource = objCatTransportModeBLL.Select(objCatalogFinderTransporte);
                cmbTipoTransporte.DataTextField = "Name";
                cmbTipoTransporte.DataValueField = "IdCatalog";
                cmbTipoTransporte.DataBind();

                CatDocumentBLL objCatDocumentBLL = new CatDocumentBLL(objLoginInfo);
                chkDocConciliar.DataSource = objCatDocumentBLL.Select(objCatalogFinderTransporte);
                chkDocConciliar.DataTextField = "Name";
                chkDocConciliar.DataValueField = "IdCatalog";
                chkDocConciliar.DataBind();


            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Resets the edit fields and the hidden id, which makes the next Apply an insert.
        /// chkActivo and cmbLenguaje are left as they are. Setting "-1" relies on the placeholder
        /// items that CargarCatalogos adds, so this must run after the lists are filled.
        /// </summary>
        private void clearfields()
        {
            hiddenIdServicio.Value = string.Empty;
            txtDescripcionEs.Text = string.Empty;
            txtName.Text = string.Empty;
            txtNumeroServicio.Text = string.Empty;
            cmbClasificacion.SelectedValue = "0";
            cmbAnexo.SelectedValue = "-1";
            cmbTipoTransporte.SelectedValue = "-1";
            foreach (ListItem item_doc in chkDocConciliar.Items) item_doc.Selected = false;
        }

        /// <summary>
        /// Binding an empty list clears the rows kept in the grid's ViewState before the grid and
        /// header are hidden.
        /// </summary>
        private void Nuevo()
        {
            clearfields();
            grdServicios.SelectedIndex = -1;
            grdServicios.CurrentPageIndex = 0;
            grdServicios.DataSource = new List<CatService>();
            grdServicios.DataBind();
            lblMensajes.Text = string.Empty;
            grdServicios.Visible = false;
            tblEncabezado.Visible = false;
        }

        /// <summary>
        /// Runs the search and binds the grid. With pageIndexChanged the stored finder is used, and
        /// otherwise a new finder is built from the form. Zero results show the "BusquedaNula"
        /// message and hide the grid. More than 100 results, for example 150, show "AfinarBusqueda"
        /// and return before binding and before saving the finder, so the previous criteria stay in
        /// ViewState. From 1 to 100 results the count is shown and the grid is bound.
        /// </summary>
        private void Buscar(int idServicio, bool pageIndexChanged)
        {
            try
            {

                LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = cmbLenguaje.SelectedValue;
                objLoginInfo.Login = Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                CatalogFinder objCatalogFinder = new CatalogFinder();
                //Realiza la busqueda
                if (pageIndexChanged)
                {
                    objCatalogFinder = (CatalogFinder)(this.ViewState["lastParameters"]);
                }
                else
                {
                    // The service number text is passed as IdCatalogString, and the state of the
                    // active check box goes into Activo.
                    objCatalogFinder.IdCatalogString = txtNumeroServicio.Text;
                    objCatalogFinder.Activo = chkActivo.Checked;
                    objCatalogFinder.IdAnnex = int.Parse(cmbAnexo.SelectedValue.ToString());
                    objCatalogFinder.Description = txtDescripcionEs.Text.Trim();
                    objCatalogFinder.Name = txtName.Text;
                    // -1 means no id filter; any other value adds IdCatalog to the criteria.
                    if (!idServicio.Equals(-1))
                        objCatalogFinder.IdCatalog = idServicio;
                }
                CatServiceBLL objCatServiceBLL = new CatServiceBLL(objLoginInfo);

                IList<CatService> lstServicios = objCatServiceBLL.Select(objCatalogFinder);
                if (lstServicios.Count == 0)
                {
                    lblMensajes.Text = LocRM.GetString("BusquedaNula");
                    grdServicios.Visible = false;
                }
                else
                {
                    if (lstServicios.Count > 100)
                    {
                        grdServicios.Visible = false;
                        tblEncabezado.Visible = false;
                        lblMensajes.Text = LocRM.GetString("AfinarBusqueda");
                        return;
                    }
                    else
                    {
                        lblMensajes.Text = LocRM.GetString("RegistrosEncontrados") + ": " + lstServicios.Count.ToString();
                        tblEncabezado.Visible = true;
                        grdServicios.Visible = true;
                    }
                }
                grdServicios.DataSource = lstServicios;
                grdServicios.DataBind();
                // The finder is saved only after a search that is bound; keeping it in ViewState
                // requires CatalogFinder to be serializable.
                this.ViewState["lastParameters"] = objCatalogFinder;




            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }

        /// <summary>
        /// Copies the selected row into the form by cell position: 1 holds the id, 2 the number, 3
        /// the name, 4 the description, 6 the annex id, 7 the active flag as text that bool.Parse
        /// must accept, and 8 the classification. The full record is then loaded by id to get the
        /// transport mode and documents, which are not grid cells.
        /// </summary>
        private void Seleccionar()
        {
            try
            {
                hiddenIdServicio.Value = grdServicios.SelectedItem.Cells[1].Text;
                txtNumeroServicio.Text = grdServicios.SelectedItem.Cells[2].Text;
                txtName.Text = grdServicios.SelectedItem.Cells[3].Text;
                txtDescripcionEs.Text = grdServicios.SelectedItem.Cells[4].Text;
                cmbAnexo.SelectedValue = grdServicios.SelectedItem.Cells[6].Text;
                chkActivo.Checked = bool.Parse(grdServicios.SelectedItem.Cells[7].Text);
                cmbClasificacion.SelectedValue = grdServicios.SelectedItem.Cells[8].Text;

                LoginInfo objLoginInfo = new LoginInfo();
                objLoginInfo.Culture = cmbLenguaje.SelectedValue;
                objLoginInfo.Login = Session["Login"].ToString();
                objLoginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                CatServiceBLL objCatServiceBLL = new CatServiceBLL(objLoginInfo);
                CatService objCatService = objCatServiceBLL.Select(int.Parse(hiddenIdServicio.Value));

                // Setting a SelectedValue that is not in the list would throw, so an unknown
                // transport mode falls back to the "-1" placeholder.
                if (cmbTipoTransporte.Items.FindByValue(objCatService.IdTransportMode.ToString()) == null)
                    cmbTipoTransporte.SelectedValue = "-1";
                else
                    cmbTipoTransporte.SelectedValue = objCatService.IdTransportMode.ToString();

                // Boxes are only checked here, never cleared; documents that are not in the check
                // list are skipped.
                for (int j = 0; j < objCatService.Documents.Count; j++)
                {
					if (chkDocConciliar.Items.FindByValue(objCatService.Documents[j].IdCatalog.ToString())!=null) chkDocConciliar.Items.FindByValue(objCatService.Documents[j].IdCatalog.ToString()).Selected = true;
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                custError.ErrorMessage = ex.Message;
                custError.IsValid = false;
            }
        }
        #endregion
    }
}
