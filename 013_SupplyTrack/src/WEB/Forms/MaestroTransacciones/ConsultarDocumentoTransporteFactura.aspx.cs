/*
 * Searches DocumentoTransporte records by filters and shows them in the paged, sortable
 * grdDocumentos, from which the user builds a selection list in grdSelectedBLs to open
 * order-service details. Page_Load localizes the page, and on the first request it checks roles,
 * fills the catalogs and may start a search from the query string. Buscar resolves the entity,
 * calls Consultar to choose one of four data-layer queries and caches the result DataSet in
 * ViewState under "dsDocumentos", so paging and sorting rebind without querying again. ViewState
 * "Orden" carries the last sort to paging, and lstBLs keeps the selected records across postbacks.
 * Session values "Tipo", "IdEntidad", "IdCompania" and "culture" narrow the filters and lock some
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using System.Xml.Serialization;
using SupplyTrack.Objects;
using System.Configuration;
using System.Resources;
using System.Threading;
using System.Globalization;
using System.Reflection;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Formas
{
    public partial class ConsultarDocumentoTransporteFactura : SupplyTrackPage
    {

        /// <summary>
        /// Created anew in Page_Load on every request, before any handler runs; it is not kept
        /// between requests.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Selected records kept across postbacks in ViewState; the objects must be serializable
        /// for ViewState to persist them.
        /// </summary>
        protected IList<SupplyTrack.Objects.DocumentoTransporte> lstBLs
        {
            get
            {
                // Add and Remove persist only because this returns the list instance stored in
                // ViewState; when nothing is stored, the fresh empty list returned here is not
                // saved. Page_Load assigns the property on the first request so that later reads
                // get the stored instance.
                return ((IList<SupplyTrack.Objects.DocumentoTransporte>)this.ViewState["lstBLs"]) ?? new List<SupplyTrack.Objects.DocumentoTransporte>();
            }
            set
            {
                // Null is replaced with an empty list, so after any assignment the getter returns
                // a stored list.
                this.ViewState["lstBLs"] = value ?? new List<SupplyTrack.Objects.DocumentoTransporte>();
            }
        }

        #region Page_Load & Controles

        /// <summary>
        /// Runs on every request in a fixed order: culture, resources and message reset; one-time
        /// setup on the first request; then popup callbacks, locks based on the session type,
        /// packaging mode, the cargo-release link and its redirect. Only
        /// SupplyTrackValidationException is caught here; any other exception propagates.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // Everything below parses dates and reads resources in this culture; Consultar
                // converts the typed dates with it. A missing "culture" session value makes
                // ToString throw before the catch can apply.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());

                // The resource base name comes from the "AppStrings" app setting and is looked up
                // in the executing assembly.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                txtConectando.Value = LocRM.GetString("ConectandoEspere");

                // Label text persists in ViewState, so both labels are cleared here to show only
                // the messages this request produces.
                lblProceso.InnerHtml = string.Empty;
                lblMensaje.Text      = string.Empty;

                if (!IsPostBack)
                {
                    // Runs before any setup because a missing role redirects to noacceso.aspx,
                    // which ends the request.
                    Restricciones();

                    lblTitulo.Text      = LocRM.GetString("ShipmentEntryAndTracking");
                    ButtonNuevo.Value   = LocRM.GetString("Nuevo");
                    ButtonConsultar.Value = LocRM.GetString("Consultar");
                    ButtonNuevoPlantilla.Value = LocRM.GetString("NuevoDPlantilla");
                    lnkCreate.Text = LocRM.GetString("Continuar");
                    btnLinkCargoRelease.Text = LocRM.GetString("LinkToCargoRelease");
                    txtConectando.Value = LocRM.GetString("ConectandoEspere");
                    txtProcesando.Value = LocRM.GetString("ProcesandoEspere");

                    btnNuevoPlantilla2.Value = LocRM.GetString("NuevoDPlantilla");
                    lblExplicacion.InnerText = LocRM.GetString("ExplicacionNuevoDPlantilla");

                    // Client-side handler that passes the typed port and the selected transport
                    // type to OrigenesDestinos; ctlDestino and ctlNombreCompleto name the fields
                    // it fills. With an empty text box it shows the localized message instead.
                    btnOrigen.Attributes.Add("onclick", "if (txtOrigen.value !='') OrigenesDestinos('Puerto=' + txtOrigen.value + '&amp;TipoTransporte=' + cmbTiposTransporte.value + '&amp;ctlDestino=txtIdOrigen&amp;ctlNombreCompleto=txtOrigen'); else alert('" + LocRM.GetString("FaltaParametroConsulta") + "');");
                    btnDestino.Attributes.Add("onclick", "if (txtDestino.value !='') OrigenesDestinos('Puerto=' + txtDestino.value + '&amp;TipoTransporte=' + cmbTiposTransporte.value + '&amp;ctlDestino=txtIdDestino&amp;ctlNombreCompleto=txtDestino'); else alert('" + LocRM.GetString("FaltaParametroConsulta") + "');");

                    cheActivo.Text = LocRM.GetString("Activo");
                    cheArribanHoy.Text = LocRM.GetString("ArribanHoy");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    lblParte.InnerText = LocRM.GetString("Parte") + ":";
                    lblFactura.InnerText = "  " + LocRM.GetString("Factura") + ":";
                    lblEstatus.InnerText = LocRM.GetString("Estatus") + ":";
                    // These indexes follow the column order declared in the page markup; Buscar
                    // (1, 4, 9, 10, 13–16, 18), grdDocumentos_ItemDataBound (15–18, 20) and the
                    // packaging mode (19) use the same indexes, so reordering the markup columns
                    // means updating all of them.
                    grdDocumentos.Columns[0].HeaderText = LocRM.GetString("Transporte");
                    grdDocumentos.Columns[1].HeaderText = LocRM.GetString("Guia");
                    grdDocumentos.Columns[2].HeaderText = LocRM.GetString("Embarcador");
                    grdDocumentos.Columns[3].HeaderText = LocRM.GetString("Operacion");
                    grdDocumentos.Columns[4].HeaderText = LocRM.GetString("Fecha");
                    grdDocumentos.Columns[5].HeaderText = LocRM.GetString("Transportista");
                    grdDocumentos.Columns[6].HeaderText = LocRM.GetString("Carrier");
                    grdDocumentos.Columns[7].HeaderText = LocRM.GetString("Origen");
                    grdDocumentos.Columns[8].HeaderText = LocRM.GetString("Destino");
                    grdDocumentos.Columns[9].HeaderText = LocRM.GetString("ETA");
                    grdDocumentos.Columns[10].HeaderText = LocRM.GetString("RTA");
                    grdDocumentos.Columns[11].HeaderText = LocRM.GetString("UbicacionDestino");
                    grdDocumentos.Columns[12].HeaderText = LocRM.GetString("Receptor");
                    grdDocumentos.Columns[13].HeaderText = LocRM.GetString("TotalCollect");
                    grdDocumentos.Columns[14].HeaderText = LocRM.GetString("TotalPrepaid");
                    grdDocumentos.Columns[18].HeaderText = LocRM.GetString("SeleccionarPlantilla");
                    // This header comes from the typed resource class rather than LocRM.
                    grdDocumentos.Columns[21].HeaderText = Resources.SupplyTrack.BLMasterNumber;

                    // grdSelectedBLs has its own column order; column 2 is the operation code that
                    // grdSelectedBLs_RowDataBound turns into text.
                    grdSelectedBLs.Columns[0].HeaderText = LocRM.GetString("Transporte");
                    grdSelectedBLs.Columns[1].HeaderText = LocRM.GetString("Guia");
                    grdSelectedBLs.Columns[2].HeaderText = LocRM.GetString("Operacion");
                    grdSelectedBLs.Columns[3].HeaderText = LocRM.GetString("Fecha");
                    grdSelectedBLs.Columns[4].HeaderText = LocRM.GetString("Carrier");
                    grdSelectedBLs.Columns[5].HeaderText = LocRM.GetString("Origen");
                    grdSelectedBLs.Columns[6].HeaderText = LocRM.GetString("Destino");
                    grdSelectedBLs.Columns[7].HeaderText = LocRM.GetString("ETA");
                    grdSelectedBLs.Columns[8].HeaderText = LocRM.GetString("RTA");
                    grdSelectedBLs.Columns[9].HeaderText = LocRM.GetString("UbicacionDestino");
                    grdSelectedBLs.Columns[10].HeaderText = LocRM.GetString("TotalCollect");
                    grdSelectedBLs.Columns[11].HeaderText = LocRM.GetString("TotalPrepaid");

                    // DesplegarTiposEntidades must run before the next line, because setting
                    // SelectedValue to a value missing from the list throws.
                    DesplegarCatalogos();
                    DesplegarTiposEntidades();

                    // "P" is the first item DesplegarTiposEntidades adds for every session type,
                    // so this selection always exists.
                    radTiposEntidadesE.SelectedValue = "P";
                    lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text;

                    // Only the end of the departure range is preset; Consultar sends an empty
                    // string for each blank date.
                    txtFecSalidaFin.Text = DateTime.Now.ToShortDateString();

                    if (Request.QueryString["IdFactura"] != null)
                        btnLinkCargoRelease.Visible = false;

                    // ConsultaPorDefault also reads "IdProveedor" and "IdCliente" from the query
                    // string, so a link carrying "Tipo" must carry both.
                    if (Request.QueryString["Tipo"] != null)
                        ConsultaPorDefault();

                    if (Request.QueryString["IdCargoRelease"] != null)
                    {
                        // Prefills entity, carrier and status from the cargo release and runs the
                        // search at once. QueryString keys are case-insensitive, so this also
                        // matches the "idCargoRelease" check further down.
                        ConsultaCargoRelease();
                        btnLinkCargoRelease.Visible = false;
                    }

                    //Guardando un valor en ViewState
                    this.ViewState.Add("Orden", string.Empty);
                    // Sets an empty sort and a null DataSet; paging and sorting read
                    // "dsDocumentos", which Buscar fills when it binds results.
                    this.ViewState.Add("dsDocumentos", null);

                    // Assigning through the property stores the list in ViewState, which later Add
                    // and Remove calls depend on.
                    lstBLs = new List<SupplyTrack.Objects.DocumentoTransporte>();
                    grdSelectedBLs.DataSource = lstBLs;
                    grdSelectedBLs.DataBind();
                }

                // Entidades.aspx is opened with Funcion=ConsultarEntidad1 (see
                // btnEntidades_Click); its postback uses that event target and sends the chosen
                // entity id as the event argument.
                if ((Request.Params[postEventSourceID] == "ConsultarEntidad1"))
                {
                    txtIdProveedorCliente.Value = Request.Params[postEventArgumentID].ToString();
                    ConsultarEntidad();
                }

                // For these session types the entity filter is the user's own entity on every
                // request, overriding any value from the popup or from the query string, and the
                // entity controls are locked.
                if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "L" || Session["Tipo"].ToString() == "2")
                {
                    btnEntidades.Visible = false;
                    txtIdProveedorCliente.Value = Session["IdEntidad"].ToString().Trim();
                    ConsultarEntidad();
                    txtEntidad.Disabled = true;
                }

                //-- VALIDA SI LA PANTALLA ES PARA AGREGAR EQUIPOS --
                if (Request.QueryString["Empaquetar"] != null)
                {
                    // "1" is the status added with the "EnTransito" label in DesplegarCatalogos;
                    // the status is fixed and grid column 19 is shown while "Empaquetar" is in the
                    // query string.
                    cmbEstatus.SelectedValue = "1";
                    cmbEstatus.Enabled = false;
                    grdDocumentos.Columns[19].Visible = true;
                }

                if (Request.QueryString["idCargoRelease"] != null)
                    btnLinkCargoRelease.Visible = false;

                // Opens the cargo-release search popup; the popup is expected to post back with
                // the "CargoRelease" target handled below.
                btnLinkCargoRelease.Attributes.Add("onclick", "javascript:my_window=window.open('../web/forms/Pag_SearchCargoRelease.aspx?MasterType=pop',null,'width=900,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");

                // The event argument becomes idCargoRelease on a new-document URL, and
                // Response.Redirect ends the current request.
                if (Request.Params[postEventSourceID] == "CargoRelease")
                    Response.Redirect("ConsultarDocumentoTransporte.aspx?Opcion=Nuevo&idCargoRelease=" + Request.Params[postEventArgumentID]);

            }
            catch (SupplyTrackValidationException excValidacion)
            {
                // The message is shown through the custom validator; VerificarSesion then
                // redirects to login if the session lost "IdCompania".
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
                VerificarSesion();
            }
        }

        private void cmbTiposDocumentoN_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Validation messages raised inside Buscar are shown through custError below.
                Buscar();
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
                VerificarSesion();
            }
        }

        /// <summary>
        /// Resets every filter to its default, hides the grid and leaves "dsDocumentos" as it was.
        /// </summary>
        private void btnNueva_Click(object sender, System.EventArgs e)
        {
            try
            {
                                                            
                // Both range ends are set to today and both starts are cleared, so the next search
                // is bounded only by today.
                txtFecETAFin.Text           = DateTime.Now.ToShortDateString();
                txtFecETAIni.Text           = string.Empty;
                txtFecSalidaFin.Text        = DateTime.Now.ToShortDateString();
                txtFecSalidaIni.Text        = string.Empty;
                txtEntidad.Value            = string.Empty;
                txtIdProveedorCliente.Value = string.Empty;
                grdDocumentos.CurrentPageIndex = 0;

                txtDestino.Value        = string.Empty;
                cheArribanHoy.Checked   = false;
                // "-1" is the no-selection value used throughout; Consultar parses these hidden
                // fields as integers, so they must stay numeric.
                txtIdDestino.Value      = "-1";
                txtIdOrigen.Value       = "-1";
                txtNumeroGuia.Value     = string.Empty;
                txtOrigen.Value         = string.Empty;
                txtParte.Text           = string.Empty;
                txtFactura.Text         = string.Empty;

                // Both combos hold a "-1" item from DesplegarCatalogos or LlenarCombo, so these
                // assignments do not throw.
                cmbEquipos.SelectedValue = "-1";
                cmbEstatus.SelectedValue = "-1";
                
                // BuscarEnCombo leaves a single-item combo untouched, so the carrier combo of a
                // session of type "T", which has no "-1" item, keeps that session's entity.
                BuscarEnCombo(cmbProveedoresTrans, "-1");
                BuscarEnCombo(cmbTiposTransporte, "-1");
                grdDocumentos.Visible = false;
                BuscarEnCombo(cmbTiposOperacion, "-1");
                cheActivo.Checked = true;
                txtNumeroMaster.Value = string.Empty;
               
                
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        private void cmbProveedores_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {               
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        /// <summary>
        /// Rebinds from the DataSet cached by Buscar without querying again, so it needs a search
        /// that bound results earlier on this page.
        /// </summary>
        private void grdDocumentos_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                grdDocumentos.CurrentPageIndex = e.NewPageIndex;
                DataView dv = new DataView(((DataSet)this.ViewState["dsDocumentos"]).Tables[0]);
                // Reapplies the last sort from grdDocumentos_SortCommand so that page order
                // matches what the user sorted; an empty string means no sort.
                dv.Sort = this.ViewState["Orden"].ToString();
                grdDocumentos.DataSource = dv;
                grdDocumentos.DataBind();
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        /// <summary>
        /// Sorts the cached table in memory and stores the expression for later paging; the current
        /// page index is kept.
        /// </summary>
        private void grdDocumentos_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                DataView dv = new DataView(((DataSet)this.ViewState["dsDocumentos"]).Tables[0]);
                dv.Sort = e.SortExpression;
                this.ViewState["Orden"] = e.SortExpression;
                grdDocumentos.DataSource = dv;
                grdDocumentos.DataBind();
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        private void cmbTiposTransporte_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Refills the equipment combo for the chosen transport type; LlenarCombo appends
                // and selects the "-1" item, so a previous equipment choice is dropped.
                DataTable tblTabla = MELTEMEX.SupplyTrack.Clases.clsCatalogos.Consultar(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue), 13, true, Session["culture"].ToString()).Tables[0];
                LlenarCombo(cmbEquipos, tblTabla, "Nombre", "IdCatalogo", true);

                
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        private void radTiposEntidadesE_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps the label in step with the chosen entity type, including on partial
                // postbacks.
                lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text;
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        /// <summary>
        /// Decorates each data row as it is bound; header, footer and pager items fall through the
        /// switch unchanged.
        /// </summary>
        private void grdDocumentos_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                switch (e.Item.ItemType)
                {
                    case System.Web.UI.WebControls.ListItemType.Item:
                    case System.Web.UI.WebControls.ListItemType.AlternatingItem:

                        DataTable tblTabla;

                        // Hidden field value "3" is the same one for which Buscar shows columns
                        // 15, 16 and 18 and for which Consultar queries ConsultarPlantillas.
                        if (txtAreaVisible.Value.Trim() == "3")
                        {
                            // Issues one query per bound row, using the id held as text in cell
                            // 17; only the first equipment row is shown in cells 15 and 16.
                            tblTabla = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarEquiposXDocumento(ApplicationSettings.ConnectionString, int.Parse(e.Item.Cells[17].Text.Trim())).Tables[0];
                            if (tblTabla.Rows.Count > 0)
                            {
                                e.Item.Cells[15].Text = tblTabla.Rows[0]["Equipo"].ToString().Trim();
                                e.Item.Cells[16].Text = tblTabla.Rows[0]["UMC"].ToString().Trim();
                            }
                        }

                        // The as-cast yields null when cell 18 holds no HyperLink, and such rows
                        // are skipped.
                        System.Web.UI.WebControls.HyperLink hlkTemp = e.Item.Cells[18].Controls[0] as System.Web.UI.WebControls.HyperLink;

                        if (hlkTemp != null)
                        {
                            hlkTemp.Text = LocRM.GetString("Seleccionar");

                            if (Request.QueryString["IdFactura"] != null)
                            {
                                // Carries IdFactura and IdCargoRelease on to the selected page so
                                // that it keeps the invoice or cargo-release context.
                                hlkTemp.NavigateUrl = hlkTemp.NavigateUrl + "&IdFactura=" + Request.QueryString["IdFactura"].ToString();
                            }

                            if (Request.QueryString["IdCargoRelease"] != null)
                            {
                                hlkTemp.NavigateUrl = hlkTemp.NavigateUrl + "&IdCargoRelease=" + Request.QueryString["IdCargoRelease"].ToString();
                            }

                        }

                        // The first column of the bound row is taken as the document id that is
                        // sent to the popup.
                        var IdDocumentoTransporte = ((System.Data.DataRowView)(e.Item.DataItem)).Row.ItemArray[0].ToString();
                        var lkb = (System.Web.UI.WebControls.LinkButton)e.Item.Cells[20].FindControl("lkbCreateInvoice");

                        // SCM=2 adds ExtraCharges=1 to the popup URL; btnCreateFromBLs_Click
                        // follows the same rule when it chooses a script function.
                        if (Request.QueryString["SCM"] == "2")
                        {
                            lkb.Attributes.Add("onclick", "window.open('../Web/Forms/Pop_DetailsOrderService.aspx?IdDocumentoTransporte=" + IdDocumentoTransporte + "&ExtraCharges=1','DetailsOrderService','width=800,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                        }
                        else
                        {
                            lkb.Attributes.Add("onclick", "window.open('../Web/Forms/Pop_DetailsOrderService.aspx?IdDocumentoTransporte=" + IdDocumentoTransporte + "','DetailsOrderService','width=800,height=300,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                        }

                        
                        break;
                }
            }
            catch(SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        /// <summary>
        /// Opens the entity search popup through a startup script registered on the update panel,
        /// so it also works on partial postbacks; the chosen entity comes back through the
        /// ConsultarEntidad1 branch in Page_Load.
        /// </summary>
        private void btnEntidades_Click(object sender, System.EventArgs e)
        {
            try
            {
                string strNumeroEntidad = string.Empty;

                // The typed number is passed on only when present so that the popup can open
                // already filtered.
                if (!txtEntidad.Value.Equals(string.Empty))
                    strNumeroEntidad = "&NumeroEntidad=" + txtEntidad.Value;

                System.Web.UI.ScriptManager.RegisterStartupScript(udpEntidades, GetType(), "Entidades", "var w =window.open('Entidades.aspx?Funcion=" + "ConsultarEntidad1" + "&OcultarCampos=Si&CtlRetorno=" + "&Tipo=" + radTiposEntidadesE.SelectedValue + strNumeroEntidad + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        private void grdDocumentos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Response.Redirect ends the request, so nothing after this runs.
                Response.Redirect("Empaquetar.aspx");
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        #endregion

        #region  Métodos

        /// <summary>
        /// Resolves the hidden entity id into the entity number shown in txtEntidad. A non-numeric
        /// id or an empty result throws an exception that is not caught here.
        /// </summary>
        private void ConsultarEntidad()
        {
            try
            {
                DataTable tblTabla = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(txtIdProveedorCliente.Value), Session["culture"].ToString()).Tables[0];
                txtEntidad.Value = tblTabla.Rows[0]["NumeroEntidad"].ToString();
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
                VerificarSesion();
            }
        }

        private void ConsultaCargoRelease()
        {

            // The result is read from table 0 for entity data and from table 3 for the carrier, so
            // the query must return at least four tables.
            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarDatosBLCargoRelease(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCargoRelease"]));

            if (ds.Tables[0].Rows.Count > 0)
            {
                // The entity type must be one of the radio items DesplegarTiposEntidades added for
                // this session, or setting SelectedValue throws.
                radTiposEntidadesE.SelectedValue = ds.Tables[0].Rows[0]["TipoEntidad"].ToString();
                txtIdProveedorCliente.Value = ds.Tables[0].Rows[0]["IdEntidad"].ToString();
                txtEntidad.Value = ds.Tables[0].Rows[0]["NumeroEntidad"].ToString();
            }

            if (ds.Tables[3].Rows.Count > 0)
                cmbProveedoresTrans.SelectedValue = ds.Tables[3].Rows[0]["IdTransportista"].ToString();

            BuscarEnCombo(cmbEstatus, "1");

            // Buscar sets PageSize again when the hidden area field is "2" or "3", so this 100
            // holds only for other values.
            grdDocumentos.PageSize = 100;
            grdDocumentos.AllowSorting = false;
            Buscar();

        }

        /// <summary>
        /// Prepares a search from query string values: carrier, provider, client and "Tipo".
        /// IdProveedor and IdCliente must be numeric ids of existing entities, otherwise the parse
        /// or the row lookup throws.
        /// </summary>
        private void ConsultaPorDefault()
        {
            if (Request.QueryString["IdTransportista"] != null)
                BuscarEnCombo(cmbProveedoresTrans, Request.QueryString["IdTransportista"].ToString().Trim());

            BuscarEnCombo(cmbEstatus, "1");

            // Only "Venta" switches the entity type to "C"; any other value keeps the "P" selected
            // earlier in Page_Load.
            if (Request.QueryString["Tipo"].ToString().Trim() == "Venta")
            {
                radTiposEntidadesE.SelectedValue = "C";
            }
            txtIdProveedorCliente.Value = Request.QueryString["IdProveedor"].ToString().Trim();
            ConsultarEntidad();

            // Country ids of provider and client decide the operation type below, and only their
            // equality is checked.
            string paisOrigen = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdProveedor"].ToString().Trim()), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();
            string paisDestino = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCliente"].ToString().Trim()), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();

            // Example: for "P", different countries select "1" (the "Importacion" item) and equal
            // countries select "3" ("CompraNacional"); for "C" they give "2" ("Exportacion") and
            // "4" ("VentaNacional").
            if (radTiposEntidadesE.SelectedValue == "P")
            {
                if (paisOrigen != paisDestino)
                    BuscarEnCombo(cmbTiposOperacion, "1");
                else
                    BuscarEnCombo(cmbTiposOperacion, "3");
            }

            if (radTiposEntidadesE.SelectedValue == "C")
            {
                if (paisOrigen != paisDestino)
                    BuscarEnCombo(cmbTiposOperacion, "2");
                else
                    BuscarEnCombo(cmbTiposOperacion, "4");
            }

            grdDocumentos.PageSize = 100;
            grdDocumentos.AllowSorting = false;
            // Buscar sees the entity number that ConsultarEntidad has just placed in txtEntidad
            // and looks it up again.
            Buscar();
        }

        private void ConsultarEntidades(System.Web.UI.WebControls.DropDownList Combo, System.Web.UI.WebControls.RadioButtonList RadioL)
        {
            if (Session["Tipo"].ToString() == "P")
            {
                Combo.Items.Clear();
                Combo.Items.Add(Session["Entidad"].ToString());
                Combo.Items[0].Value = Session["IdEntidad"].ToString();
                Combo.SelectedIndex = 0;
            }
            else
            {
                DataTable tblTabla = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, RadioL.SelectedValue, int.Parse(Session["IdCompania"].ToString()), true).Tables[0];
                LlenarCombo(Combo, tblTabla, "RazonSocial", "IdEntidad", true);
            }

            lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text;
        }

        /// <summary>
        /// Fills the entity-type radio list, always with "P" first; a session of type "P" gets only
        /// that item, and every other session gets six items in fixed order.
        /// </summary>
        private void DesplegarTiposEntidades()
        {
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Proveedor"), "P");

            if (Session["Tipo"].ToString() == "P")
                return;

            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Compania"), "C");
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Transportista"), "T");
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Cliente"), "L");
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("AgenteAduanal"), "A");
            AgregarItemRadL(radTiposEntidadesE, LocRM.GetString("Almacen"), "M");
        }

        /// <summary>
        /// Items.Add(string) gives the new item a value equal to its text, so the value of the last
        /// item is overwritten with the code.
        /// </summary>
        private void AgregarItemRadL(System.Web.UI.WebControls.RadioButtonList RadL, string Texto, string Valor)
        {
            RadL.Items.Add(Texto);
            RadL.Items[RadL.Items.Count - 1].Value = Valor;
        }

        private void AreasTrabajo()
        {
            if (Request.QueryString["Opcion"] != null)
            {
                if (Request.QueryString["Opcion"].ToString() == "Nuevo")
                    txtAreaVisible.Value = "1";
                else
                    txtAreaVisible.Value = "2";
            }
        }

        /// <summary>
        /// Fills the filter combos on the first request; each static list starts with a "-1" item
        /// that is selected. One PantallaConsultaDT call supplies table 0 for both the
        /// document-type and the transport-type combos, and table 2 for carriers.
        /// </summary>
        private void DesplegarCatalogos()
        {
            AgregarItem(cmbEstatus, "(" + LocRM.GetString("Todos") + ")", "-1", true);
            AgregarItem(cmbEstatus, LocRM.GetString("EnTransito"), "1", false);
            AgregarItem(cmbEstatus, LocRM.GetString("Recibidos"), "2", false);

            AgregarItem(cmbTiposOperacion, "(" + LocRM.GetString("Todas") + ")", "-1", true);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("Importacion"), "1", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("Exportacion"), "2", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("CompraNacional"), "3", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("VentaNacional"), "4", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("CambioUbicacion"), "5", false);

            DataSet ds = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.PantallaConsultaDT(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), Convert.ToInt32(Session["IdEntidad"]), Session["culture"].ToString());
            DataTable tblTabla;

            tblTabla = ds.Tables[0];
            LlenarCombo(cmbTiposDocumentoN, tblTabla, "Nombre", "IdCatalogo", true);
            LlenarCombo(cmbTiposTransporte, tblTabla, "Nombre", "IdCatalogo", true);

            // A transport-type session sees only its own entity as carrier, with no "-1" item, so
            // that filter cannot be cleared.
            if (Session["Tipo"].ToString() == "T")
            {
                cmbProveedoresTrans.Items.Add(Session["Entidad"].ToString());
                cmbProveedoresTrans.Items[0].Value = Session["IdEntidad"].ToString();
                cmbProveedoresTrans.SelectedIndex = 0;
            }
            else
            {
                tblTabla = ds.Tables[2];
                LlenarCombo(cmbProveedoresTrans, tblTabla, "RazonSocial", "IdTransportista", true);
            }

            // Stays as the only equipment item until a transport type is chosen and
            // cmbTiposTransporte_SelectedIndexChanged refills the combo.
            AgregarItem(cmbEquipos, "(---)", "-1", true);

            tblTabla = ds.Tables[3];

        }

        /// <summary>
        /// Appends an item with the given code; with Seleccionar true it becomes the selected item.
        /// </summary>
        private void AgregarItem(System.Web.UI.WebControls.DropDownList Combo, string Texto, string Valor, bool Seleccionar)
        {
            Combo.Items.Add(Texto);
            Combo.Items[Combo.Items.Count - 1].Value = Valor;

            if (Seleccionar)
                Combo.SelectedValue = Valor;
        }

        /// <summary>
        /// Runs a search: syncs the query-mode radios, lays out the columns for the visible area,
        /// resolves the entity number to an id, checks guide mode, then queries and binds. Results
        /// of 1 to 100 rows, with the first row not invoiced, are cached and shown; any other
        /// result hides the grid with a message.
        /// </summary>
        private void Buscar()
        {
            // The hidden field can only turn a radio on; it never clears one, and other values
            // leave both radios as posted.
            if (txtTipoConsulta.Value.Equals("G"))
            {
                radGuia.Checked = true;
            }
            if (txtTipoConsulta.Value.Equals("M"))
            {
                radMaster.Checked = true;
            }
            // Areas "2" and "3" show mutually exclusive column sets and page sizes of 10 and 100;
            // other values leave the grid layout as it was.
            if (txtAreaVisible.Value == "2")
            {
                grdDocumentos.Columns[1].Visible = true;
                grdDocumentos.Columns[4].Visible = true;
                grdDocumentos.Columns[9].Visible = true;
                grdDocumentos.Columns[10].Visible = true;
                grdDocumentos.Columns[13].Visible = true;
                grdDocumentos.Columns[14].Visible = true;
                grdDocumentos.Columns[15].Visible = false;
                grdDocumentos.Columns[16].Visible = false;
                grdDocumentos.Columns[18].Visible = false;
                grdDocumentos.PageSize = 10;
            }
            if (txtAreaVisible.Value == "3")
            {
                grdDocumentos.Columns[1].Visible = false;
                grdDocumentos.Columns[4].Visible = false;
                grdDocumentos.Columns[9].Visible = false;
                grdDocumentos.Columns[10].Visible = false;
                grdDocumentos.Columns[13].Visible = false;
                grdDocumentos.Columns[14].Visible = false;
                grdDocumentos.Columns[15].Visible = true;
                grdDocumentos.Columns[16].Visible = true;
                grdDocumentos.Columns[18].Visible = true;
                grdDocumentos.PageSize = 100;
            }

            // Each entity type is paired with its own role code; when the user holds it, the
            // lookup runs with datosConfiden true. Types with no case, such as "C" and "M", always
            // use false.
            if (!txtEntidad.Value.ToString().Equals(string.Empty))
            {
                Boolean datosConfiden = false;
                switch (radTiposEntidadesE.SelectedValue)
                {
                    case "P":
                        if (new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("983"))
                            datosConfiden = true;
                        break;
                    case "T":
                        if (new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("985"))
                            datosConfiden = true;
                        break;
                    case "A":
                        if (new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("986"))
                            datosConfiden = true;
                        break;
                    case "L":
                        if (new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("982"))
                            datosConfiden = true;
                        break;
                }

                // The entity is looked up by the typed number, and the first match supplies the id
                // used as filter.
                DataTable tblTabla = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, txtEntidad.Value.Trim(), "", "", radTiposEntidadesE.SelectedValue, int.Parse(Session["IdCompania"].ToString()), true, "", Session["culture"].ToString(), datosConfiden, int.Parse(Session["IdEntidad"].ToString()), false, true, true, true).Tables[0];

                // With no match the method returns before querying, so the grid and the cache keep
                // their previous state.
                if (tblTabla.Rows.Count == 0)
                {
                    custError.ErrorMessage = LocRM.GetString("EntidadNoExiste");
                    custError.IsValid = false;
                    return;
                }
                else
                {
                    txtIdProveedorCliente.Value = tblTabla.Rows[0]["IDENTIDAD"].ToString();
                }


            }
            else
            {
                // An empty entity field becomes "-1", which Consultar passes through like the
                // other "-1" selections.
                txtIdProveedorCliente.Value = "-1";
            }

            // Guide mode needs a guide number; master mode has no such check here.
            if (radGuia.Checked && txtNumeroGuia.Value.Trim().Equals(string.Empty))
            {
                custError.IsValid = false;
                custError.ErrorMessage = LocRM.GetString("FaltaParametroConsulta");
                grdDocumentos.Visible = false;
            }
            else
            {
                // Reset before binding because a page index left over from a larger result set
                // could be out of range for the new data, which the DataGrid rejects.
                grdDocumentos.CurrentPageIndex = 0;
                DataSet ds = Consultar();
                // The query must return at least three tables; the names set here are used by the
                // relations below and by GetChildView callers.
                ds.Tables[0].TableName = "DocumentosTransporte";
                ds.Tables[1].TableName = "Embarcadores";
                ds.Tables[2].TableName = "Receptores";

                DataTable tblTabla = ds.Tables["DocumentosTransporte"];

                if (tblTabla.Rows.Count > 0)
                {
                    // Example: 101 rows ask the user to refine the search and hide the grid, while
                    // exactly 100 rows are shown.
                    if (tblTabla.Rows.Count > 100)
                    {
                        lblMensaje.Text = LocRM.GetString("AfinarBusqueda");
                        grdDocumentos.DataSource = null;
                        grdDocumentos.DataBind();
                        grdDocumentos.Visible = false;
                    }
                    else
                    {
                        // Only the first row's "Invoiced" flag is checked, and when it is true the
                        // whole result is hidden. The cast needs a boolean value in that column.
                        if ((bool)tblTabla.Rows[0]["Invoiced"])
                        {
                            lblMensaje.Text = Resources.Errors.InvoicedBL;
                            grdDocumentos.DataSource = null;
                            grdDocumentos.DataBind();
                            grdDocumentos.Visible = false;
                        }
                        else
                        {
                            // createConstraints is false, so no unique or foreign-key constraints
                            // are added and child rows without a parent do not throw.
                            ds.Relations.Add(new DataRelation("EmbarcadoresXDocumentoTransporte", ds.Tables["DocumentosTransporte"].Columns["IdDocumentoTransporte"], ds.Tables["Embarcadores"].Columns["IdDocumentoTransporte"], false));
                            ds.Relations.Add(new DataRelation("ReceptoresXDocumentoTransporte", ds.Tables["DocumentosTransporte"].Columns["IdDocumentoTransporte"], ds.Tables["Receptores"].Columns["IdDocumentoTransporte"], false));

                            grdDocumentos.Visible = true;
                            // The whole DataSet, relations included, goes into ViewState; paging
                            // and sorting reuse it instead of querying again.
                            this.ViewState["dsDocumentos"] = ds;
                            grdDocumentos.DataSource = ds.Tables["DocumentosTransporte"];
                            grdDocumentos.DataBind();
                            lblMensaje.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblTabla.Rows.Count.ToString();
                        }
                    }
                }
                else
                {
                    grdDocumentos.Visible = false;
                    lblMensaje.Text = LocRM.GetString("BusquedaNula");
                }
            }
        }

        /// <summary>
        /// Builds the query from the form and the session and returns the raw DataSet; Buscar names
        /// and checks its tables.
        /// </summary>
        private DataSet Consultar()
        {
            DataSet ds;

            DateTime dtmTemp;
            string strFecSalInicio = string.Empty;
            string strFecSalFinal = string.Empty;
            string strFecArriInicio = string.Empty;
            string strFecArriFinal = string.Empty;

            // Typed dates are parsed with the thread culture set in Page_Load and sent as
            // eight-digit year, month, day strings; blank fields send an empty string. Text that
            // does not parse throws FormatException.
            if (!txtFecSalidaIni.Text.Trim().Equals(string.Empty))
            {
                dtmTemp = Convert.ToDateTime(txtFecSalidaIni.Text.Trim());
                strFecSalInicio = dtmTemp.ToString("yyyyMMdd");
            }

            if (!txtFecSalidaFin.Text.Trim().Equals(string.Empty))
            {
                dtmTemp = Convert.ToDateTime(txtFecSalidaFin.Text.Trim());
                strFecSalFinal = dtmTemp.ToString("yyyyMMdd");
            }

            if (!txtFecETAIni.Text.Trim().Equals(string.Empty))
            {
                dtmTemp = Convert.ToDateTime(txtFecETAIni.Text.Trim());
                strFecArriInicio = dtmTemp.ToString("yyyyMMdd");
            }

            if (!txtFecETAFin.Text.Trim().Equals(string.Empty))
            {
                dtmTemp = Convert.ToDateTime(txtFecETAFin.Text.Trim());
                strFecArriFinal = dtmTemp.ToString("yyyyMMdd");
            }

            int intIdTransportista = -1;
            int intIdCliente = -1;

            // A session of type "T" is limited to its own carrier id and one of type "P" to its
            // own id as client; other types send -1 for both. Only the guide and master queries
            // receive these two values.
            if (Session["Tipo"].ToString() == "T")
            {
                intIdTransportista = int.Parse(Session["IdEntidad"].ToString());
            }
            else if (Session["Tipo"].ToString() == "P")
            {
                intIdCliente = int.Parse(Session["IdEntidad"].ToString());
            }
            // Guide mode wins over master mode, and both ignore all other filters.
            if (radGuia.Checked)
                ds = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.Consultar(ApplicationSettings.ConnectionString, txtNumeroGuia.Value.Trim(), Session["culture"].ToString(), int.Parse(Session["IdCompania"].ToString()), intIdTransportista, intIdCliente);
            else if (radMaster.Checked)
            {
                ds = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarMaster(ApplicationSettings.ConnectionString, txtNumeroMaster.Value.Trim(), Session["culture"].ToString(), int.Parse(Session["IdCompania"].ToString()),intIdTransportista,intIdCliente);
            }
            else
            {
                
                // In area "3" ConsultarPlantillas gets the same filters; otherwise Consultar gets
                // them plus four trailing fixed arguments. Every combo and hidden id is parsed
                // with int.Parse, so each must hold an integer such as the "-1" default.
                if (txtAreaVisible.Value.Trim() != "3")
                    ds = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.Consultar(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue), int.Parse(txtIdProveedorCliente.Value),
                    -1, int.Parse(cmbProveedoresTrans.SelectedValue), int.Parse(txtIdOrigen.Value), int.Parse(txtIdDestino.Value), txtParte.Text.Trim(), cheArribanHoy.Checked, int.Parse(cmbEstatus.SelectedValue),
                    Session["culture"].ToString(), int.Parse(cmbEquipos.SelectedValue), int.Parse(cmbTiposOperacion.SelectedValue), txtFactura.Text.Trim(), cheActivo.Checked, -1, int.Parse(Session["IdCompania"].ToString()),
                    txtOrden.Value, txtReleaseNumber.Text.Trim(), strFecSalInicio, strFecSalFinal, strFecArriInicio, strFecArriFinal, true, string.Empty, null, string.Empty);
                else
                    ds = MELTEMEX.SupplyTrack.Clases.clsDocumentoTransporte.ConsultarPlantillas(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue), int.Parse(txtIdProveedorCliente.Value),
                    -1, int.Parse(cmbProveedoresTrans.SelectedValue), int.Parse(txtIdOrigen.Value), int.Parse(txtIdDestino.Value), txtParte.Text.Trim(), cheArribanHoy.Checked, int.Parse(cmbEstatus.SelectedValue),
                    Session["culture"].ToString(), int.Parse(cmbEquipos.SelectedValue), int.Parse(cmbTiposOperacion.SelectedValue), txtFactura.Text.Trim(), cheActivo.Checked, -1, int.Parse(Session["IdCompania"].ToString()),
                    txtOrden.Value, txtReleaseNumber.Text.Trim(), strFecSalInicio, strFecSalFinal, strFecArriInicio, strFecArriFinal);
            }

            return ds;
        }

        /// <summary>
        /// Binds the combo and, when asked, appends a "-1" item at the end and selects it. Example:
        /// a table of 3 rows gives 4 items with the placeholder last; an empty table gives only the
        /// localized "no records" placeholder.
        /// </summary>
        private void LlenarCombo(System.Web.UI.WebControls.DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();

            if (AgregarItem)
            {
                string strValorSeleccione = "(------)";
                if (tblTabla.Rows.Count == 0)
                    strValorSeleccione = "(" + LocRM.GetString("NoRegistros") + ")";

                Combo.Items.Add(strValorSeleccione);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        public void BuscarEnCombo(System.Web.UI.WebControls.DropDownList Combo, string Valor)
        {
            // Resets to "-1" before searching, so a value that is not found leaves the "-1" item
            // selected; combos with one item or none are not reset.
            if (Combo.Items.Count > 1)
                Combo.SelectedValue = "-1";

            // Same as intItem < Combo.Items.Count, so an empty combo runs no iteration; the first
            // match wins and ends the method.
            for (int intItem = 0; !(intItem > Combo.Items.Count - 1); intItem++)
            {
                if (Combo.Items[intItem].Value == Valor)
                {
                    Combo.SelectedIndex = intItem;
                    return;
                }
            }
        }

        /// <summary>
        /// A missing "IdCompania" is treated as an expired session and sends the user to the login
        /// page.
        /// </summary>
        private void VerificarSesion()
        {
            if (Session["IdCompania"] == null)
                Response.Redirect("../Login.aspx?Evento=SesionExpirada");
        }

        /// <summary>
        /// Applies four role checks, each through a new SecurityBLL built from the session's
        /// LoginInfo. Without the first role the user is redirected and the request ends; the
        /// others disable the creation controls, the search button and the cargo-release link.
        /// </summary>
        private void Restricciones()
        {
            if (!new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("784"))
                Response.Redirect("noacceso.aspx");

            if (!new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("803"))
            {
                ButtonNuevo.Disabled = true;
                btnNuevo2.Visible = false;
                ButtonNuevoPlantilla.Disabled = true;
                btnNuevoPlantilla2.Disabled = true;
                cmbTiposDocumentoN.Enabled = false;
            }

            if (!new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("804"))
                btnBuscar.Enabled = false;

            if (!new SupplyTrack.BLL.SecurityBLL((Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1085"))
                btnLinkCargoRelease.Enabled = false;
        }

        /// <summary>
        /// Returns the child rows of a bound row through a named relation, such as the two that
        /// Buscar adds; being protected, it can be called from binding expressions in the markup.
        /// </summary>
        protected System.Data.DataView GetChildView(object dataItem, string relation)
        {

            //Gets the underlying row that the parent item is bound to.
            System.Data.DataRowView row = (System.Data.DataRowView)dataItem;

            // A null data item gives null instead of a view; a data item that is not a DataRowView
            // makes the cast throw.
            if (row != null)
            {
                //Use the CreateChildView method passing in the name of the DataRelation
                return row.CreateChildView(relation);
            }

            return null;
        }

        /// <summary>
        /// Turns an operation code into the same label used by cmbTiposOperacion; for example "2"
        /// gives the "Exportacion" text, and unknown codes give an empty string.
        /// </summary>
        private string GetOperation(string operation)
        {
            switch (operation)
            {
                case "1": return LocRM.GetString("Importacion");
                case "2": return LocRM.GetString("Exportacion");
                case "3": return LocRM.GetString("CompraNacional");
                case "4": return LocRM.GetString("VentaNacional");
                case "5": return LocRM.GetString("CambioUbicacion");
                default: return string.Empty;
            }
        }

        

        protected void btnLinkCargoRelease_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Does nothing until a document type is chosen. The incoming query string is appended
        /// whole so that the invoice or cargo-release context reaches DocumentoTransporte.aspx.
        /// </summary>
        protected void lnkCreate_Click(object sender, EventArgs e)
        {
            try
            {
                if (!cmbTiposDocumentoN.SelectedValue.Equals("-1"))
                {
                    string strUrl = "DocumentoTransporte.aspx?IdTipoTransporte=" + cmbTiposDocumentoN.SelectedValue;

                    if (Request.QueryString["IdFactura"] != null)
                        strUrl = strUrl + "&" + Request.QueryString.ToString();

                    if (Request.QueryString["IdCargoRelease"] != null)
                        strUrl = strUrl + "&" + Request.QueryString.ToString();

                    Response.Redirect(strUrl);
                }
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        #endregion Métodos



        #region Web Form Designer generated code

        /// <summary>
        /// Wires the event handlers, Page_Load included, before base.OnInit, so they are attached
        /// before any of those events can fire.
        /// </summary>
        override protected void OnInit(System.EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
        
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.cmbTiposDocumentoN.SelectedIndexChanged += new System.EventHandler(this.cmbTiposDocumentoN_SelectedIndexChanged);
            this.cmbTiposTransporte.SelectedIndexChanged += new System.EventHandler(this.cmbTiposTransporte_SelectedIndexChanged);
            this.radTiposEntidadesE.SelectedIndexChanged += new System.EventHandler(this.radTiposEntidadesE_SelectedIndexChanged);
            this.btnNueva.Click += new System.EventHandler(this.btnNueva_Click);
            this.btnBuscar.Click += new System.EventHandler(this.btnBuscar_Click);
            this.grdDocumentos.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdDocumentos_PageIndexChanged);
            this.grdDocumentos.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdDocumentos_SortCommand);
            this.grdDocumentos.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDocumentos_ItemDataBound);
            this.grdDocumentos.SelectedIndexChanged += new System.EventHandler(this.grdDocumentos_SelectedIndexChanged);
            this.btnEntidades.Click += new System.EventHandler(this.btnEntidades_Click);
            this.Load += new System.EventHandler(this.Page_Load);
        }
        #endregion

        /// <summary>
        /// Removes the clicked record from the selection by the id in the row's lblIdBL label; then
        /// the grid is rebound and the create button is hidden when the list becomes empty.
        /// </summary>
        protected void grdSelectedBLs_RowDeleting(object sender, System.Web.UI.WebControls.GridViewDeleteEventArgs e)
        {
            try
            {
                int SelectedId = int.Parse(((System.Web.UI.WebControls.Label)grdSelectedBLs.Rows[e.RowIndex].FindControl("lblIdBL")).Text);
                // The loop breaks right after Remove because continuing to enumerate a modified
                // list throws; only the first record with that id is removed.
                foreach(SupplyTrack.Objects.DocumentoTransporte obj in lstBLs)
                    if( obj.IdDocumentoTransporte == SelectedId)
                    {
                        lstBLs.Remove(obj);
                        break;
                    }

                btnCreateFromBLs.Visible = lstBLs.Count > 0;
                grdSelectedBLs.DataSource = lstBLs;
                grdSelectedBLs.DataBind();
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        /// <summary>
        /// Handles "AddSCM": loads the record whose id is in the command argument and adds it to
        /// the selection unless a record with that id is already there. A non-numeric argument
        /// parses as 0, and an empty Select result makes the index throw.
        /// </summary>
        protected void grdDocumentos_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            try
            {
                if (e.CommandName == "AddSCM")
                {
                    int idDocumentoTransporte;
                    LoginInfo loginfo = SupplyTrackPage.getLoginInfo();

                    int.TryParse(e.CommandArgument.ToString(),out idDocumentoTransporte);

                    DocumentoTransporteFinder finder = new DocumentoTransporteFinder();
                    finder.IdDocumentoTransporte = idDocumentoTransporte;

                    SupplyTrack.Objects.DocumentoTransporte newDT = new SupplyTrack.BLL.DocumentoTransporteBLL(loginfo).Select(finder)[0];

                    if (lstBLs.Count > 0)
                    {
                        foreach (SupplyTrack.Objects.DocumentoTransporte obj in lstBLs)
                            if (obj.IdDocumentoTransporte == newDT.IdDocumentoTransporte)
                                return;
                    }
                    lstBLs.Add(newDT);

                    btnCreateFromBLs.Visible = lstBLs.Count > 0;
                    grdSelectedBLs.DataSource = lstBLs;
                    grdSelectedBLs.DataBind();
                }



            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        /// <summary>
        /// Passes the selected ids to a client function as one comma-separated string; for example
        /// records 5 and 9 give "5,9".
        /// </summary>
        protected void btnCreateFromBLs_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstBLs.Count > 0)
                {
                    string ids = string.Empty;

                    foreach (SupplyTrack.Objects.DocumentoTransporte obj in lstBLs)
                        if (!ids.Contains(obj.IdDocumentoTransporte.ToString()))
                            ids += obj.IdDocumentoTransporte.ToString() + ",";

                    // Strips the trailing comma; the first id is always appended because the
                    // string starts empty, so Length is at least 2 here.
                    ids = ids.Substring(0, ids.Length - 1);

                    // SCM=2 calls the extra-charges function, matching the popup URL choice in
                    // grdDocumentos_ItemDataBound.
                    if (Request.QueryString["SCM"] == "2")
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "OrdersService", "javascript:OpenDetailsOrderServicesExtraCharges('" + ids + "');", true);
                    }
                    else
                    {
                        System.Web.UI.ScriptManager.RegisterStartupScript(this.Page, this.Page.ClientScript.GetType(), "OrdersService", "javascript:OpenDetailsOrderServices('" + ids + "');", true);
                    }
                }
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }

        protected void grdSelectedBLs_RowDataBound(object sender, System.Web.UI.WebControls.GridViewRowEventArgs e)
        {
            try
            {
                // Only data rows hold an operation code in cell 2, so header and footer rows are
                // skipped.
                if (e.Row.RowType == System.Web.UI.WebControls.DataControlRowType.DataRow)
                {
                    e.Row.Cells[2].Text = GetOperation( e.Row.Cells[2].Text);

                }
            }
            catch (SupplyTrackValidationException excValidacion)
            {
                custError.IsValid = false;
                custError.ErrorMessage = excValidacion.Message;
            }
        }



    }
}
