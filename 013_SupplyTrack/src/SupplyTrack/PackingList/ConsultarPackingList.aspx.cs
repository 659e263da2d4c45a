/*
 * Searches transport documents by many filters and shows them in a paged, sortable DataGrid whose
 * guide links are rewritten to open PackingList.aspx. Page_Load sets the session culture, loads
 * localized strings, checks roles and fills the filter combos, and it runs a search at once when
 * the query string carries Tipo or IdCargoRelease. Buscar resolves the typed entity, sets which
 * grid columns show for the current area, calls Consultar to build the query and caches the result
 * in ViewState. The paging and sorting handlers read that cached result back. The hidden
 * txtAreaVisible value controls the column layout, the page size and whether templates are queried
 * instead of documents.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using MELTEMEX.SupplyTrack.Clases;
using System.Globalization;

namespace SupplyTrack.Formas
{
	/// <summary>
	/// Este modulo consulta y despliega en una grid la siguente informacion:
	/// - NumeroGuia
	/// - Embarcador
	/// - Origen
	/// - Destino
	/// - Fecha Salida
	/// - ETA
	/// - Numero de Partes
	/// - Transportista
	/// - Estatus	
	/// </summary>
	public class ConsultarPackingList : SupplyTrackPage
	{
        #region CONTROLES

        protected System.Web.UI.HtmlControls.HtmlForm CDocumentoTransporte;
        protected System.Web.UI.ScriptManager scriptManager1;

        // ÁREAS VISIBLES
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        /// <summary>
        /// Transport-type list that lnkCreate uses to build the PackingList.aspx link; the value
        /// "-1" means nothing has been chosen yet.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cmbTiposDocumentoN;
        protected System.Web.UI.WebControls.Button btnLinkCargoRelease;
        
        protected System.Web.UI.WebControls.LinkButton lnkCreate;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultar2;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevoPlantilla2;
        protected System.Web.UI.WebControls.Button btnNueva;

        // ÁREA SECUNDARIA
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblExplicacion;
        /// <summary>
        /// Together with radMaster, this decides in Consultar whether the search is by guide
        /// number, by master number or by the full filter set; when neither is checked, the full
        /// filters are used.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputRadioButton radGuia;
        protected System.Web.UI.HtmlControls.HtmlInputRadioButton radMaster;
        protected System.Web.UI.HtmlControls.HtmlInputText txtNumeroGuia;
        protected System.Web.UI.HtmlControls.HtmlInputText txtNumeroMaster;
        protected System.Web.UI.WebControls.DropDownList cmbTiposTransporte;
        protected System.Web.UI.WebControls.DropDownList cmbTiposOperacion;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblTipoEntidadE;
        protected System.Web.UI.WebControls.RadioButtonList radTiposEntidadesE;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDesplegarEntidadE;
        /// <summary>
        /// Holds the numeric id of the entity shown in txtEntidad. Buscar sets it to "-1" when
        /// txtEntidad is empty, and Consultar parses it with int.Parse, so it must hold an integer
        /// before a filter search runs.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdProveedorCliente;
        protected System.Web.UI.HtmlControls.HtmlInputText txtEntidad;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnEntidades;
        protected System.Web.UI.WebControls.DropDownList cmbProveedoresTrans;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblParte;
        protected System.Web.UI.WebControls.TextBox txtParte;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div1;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblFactura;
        protected System.Web.UI.WebControls.TextBox txtFactura;

        protected System.Web.UI.WebControls.TextBox txtSerieInvoice;

        protected System.Web.UI.WebControls.TextBox txtInvoiceDate;
        protected DrameTec.Calendar2.Calendar calInvoiceDate;
        protected AjaxControlToolkit.MaskedEditExtender meeInvoiceDate;
        protected AjaxControlToolkit.MaskedEditValidator mevInvoiceDate;

        /// <summary>
        /// Filled for each transport type by cmbTiposTransporte_SelectedIndexChanged; Consultar
        /// parses its value with int.Parse, so every item needs an integer value.
        /// </summary>
        protected System.Web.UI.WebControls.DropDownList cmbEquipos;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div2;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblEstatus;
        protected System.Web.UI.WebControls.DropDownList cmbEstatus;
        protected System.Web.UI.HtmlControls.HtmlInputText txtOrigen;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnOrigen;
        protected System.Web.UI.HtmlControls.HtmlInputText txtDestino;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnDestino;
        protected System.Web.UI.HtmlControls.HtmlInputText txtOrden;
        protected System.Web.UI.WebControls.TextBox txtReleaseNumber;
        protected System.Web.UI.WebControls.TextBox txtFecSalidaIni;
        protected DrameTec.Calendar2.Calendar CalendarFecSalidaIni;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected System.Web.UI.WebControls.TextBox txtFecSalidaFin;
        protected DrameTec.Calendar2.Calendar cldFecSalidaFin;
        protected AjaxControlToolkit.MaskedEditExtender meeDate;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected System.Web.UI.WebControls.TextBox txtFecETAIni;
        protected DrameTec.Calendar2.Calendar CalendarFecETAIni;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;
        protected System.Web.UI.WebControls.TextBox txtFecETAFin;
        protected DrameTec.Calendar2.Calendar CalendarFecETAFin;
        protected AjaxControlToolkit.MaskedEditExtender MaskedEditExtender3;
        protected AjaxControlToolkit.MaskedEditValidator MaskedEditValidator3;
        protected System.Web.UI.WebControls.CheckBox cheActivo;
        protected System.Web.UI.WebControls.CheckBox cheArribanHoy;
        /// <summary>
        /// Ids picked through the OrigenesDestinos lookup wired in Page_Load. btnNueva resets both
        /// to "-1", and Consultar parses them with int.Parse.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdOrigen;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtIdDestino;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo2;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.UpdatePanel UpdatePanel1;

        // DESPLEGADO DE LA GRID
        protected System.Web.UI.WebControls.Label lblMensaje;
        /// <summary>
        /// Column indexes are fixed throughout this page: 0 to 14 get headers in Page_Load, 15 and
        /// 16 take the equipment and UMC, 17 holds the document id, 18 is the template link, 19 is
        /// the packing column and 20 the master number.
        /// </summary>
        protected System.Web.UI.WebControls.DataGrid grdDocumentos;
        protected System.Web.UI.WebControls.CustomValidator custError;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        /// <summary>
        /// Selects the working area. AreasTrabajo writes "1" for Opcion=Nuevo and "2" for any other
        /// Opcion. The value "3" switches Buscar to the template layout, Consultar to
        /// ConsultarPlantillas, paging to a fresh query and ItemDataBound to equipment lookups for
        /// each row.
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtAreaVisible;
        // Guarda si la consulta se hizo por Guia o por documento		
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtTipoConsulta;

        // MENSAJES A MOSTRAR
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtConectando;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtProcesando;

        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        protected System.Web.UI.WebControls.ValidationSummary valError;

        /// <summary>
        /// Controles con etiqueta [[Area2]]
        /// </summary>
        protected System.Web.UI.HtmlControls.HtmlTable Table3;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnConsultar;
        protected System.Web.UI.WebControls.DropDownList cmbCarriers;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnNuevoPlantilla;
        protected System.Web.UI.HtmlControls.HtmlInputButton ButtonNuevo;
        protected System.Web.UI.HtmlControls.HtmlInputButton ButtonConsultar;
        protected System.Web.UI.HtmlControls.HtmlInputButton ButtonNuevoPlantilla;
        								
        /// <summary>
        /// Controles con etiqueta [[Area3]]
        /// </summary>
        protected System.Web.UI.WebControls.Label lblTitulo;

        #region LOCALIZACION

        /// <summary>
        /// Built again on every request in Page_Load. Every localized string on this page comes
        /// from it, including those read by event handlers and ItemDataBound, so it must exist
        /// before any of them run.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #endregion

        #endregion


        #region METODOS DE LOS EVENTOS
        /// <summary>
        /// Metodo para inicializar el estado del formulario
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
			// Only SupplyTrackValidationException is caught here; any other exception, such as one
			// from a missing Session key, leaves the method.
			try
			{
                #region LOCALIZACION

                // Le asigna la cultura que contiene la Session
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                // Obtiene el manejador de recursos con las cadenas de texto en el lenguaje seleccionado
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                // These resets also run on postbacks, so a message or process text from an earlier
                // request does not linger.
                txtConectando.Value = LocRM.GetString("ConectandoEspere");
                lblProceso.InnerHtml = string.Empty;
                lblMensaje.Text = string.Empty;

                #endregion

                if (!IsPostBack)
                {
                    // Runs first so that a user without the required role is redirected before any
                    // catalog load or search query.
                    Restricciones();
                    ///Carga la fecha actual en Fecha Salida Hasta
                    txtFecSalidaFin.Text = DateTime.Now.ToShortDateString();

                    #region LOCALIZACION

                    lnkCreate.Text = LocRM.GetString("Continuar");
                    btnLinkCargoRelease.Text = LocRM.GetString("LinkToCargoRelease");

                    // Both wait messages are written on the first request; txtConectando is also
                    // refreshed on every request above.
                    txtConectando.Value = LocRM.GetString("ConectandoEspere");
                    txtProcesando.Value = LocRM.GetString("ProcesandoEspere");

                    btnNuevoPlantilla2.Value = LocRM.GetString("NuevoDPlantilla");
                    lblExplicacion.InnerText = LocRM.GetString("BuscaDocumentoTransporte");
                    btnConsultar2.Value = LocRM.GetString("Consultar");

                    // Client-side lookup for the origin. When the origin box has text, it calls
                    // OrigenesDestinos with the typed port, the selected transport type and the
                    // names of the hidden id field and text box to fill; otherwise it shows the
                    // localized missing-parameter alert.
                    btnOrigen.Attributes.Add("onclick","if (txtOrigen.value !='') OrigenesDestinos('Puerto=' + txtOrigen.value + '&amp;TipoTransporte=' + cmbTiposTransporte.value + '&amp;ctlDestino=txtIdOrigen&amp;ctlNombreCompleto=txtOrigen'); else alert('" + LocRM.GetString("FaltaParametroConsulta") + "');");
                    // Same lookup for the destination, writing the result into txtIdDestino and
                    // txtDestino.
                    btnDestino.Attributes.Add("onclick","if (txtDestino.value !='') OrigenesDestinos('Puerto=' + txtDestino.value + '&amp;TipoTransporte=' + cmbTiposTransporte.value + '&amp;ctlDestino=txtIdDestino&amp;ctlNombreCompleto=txtDestino'); else alert('" + LocRM.GetString("FaltaParametroConsulta") + "');");

                    cheActivo.Text = LocRM.GetString("Activo");
                    cheArribanHoy.Text = LocRM.GetString("ArribanHoy");
                    btnNuevo2.Value = LocRM.GetString("Nuevo");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    lblParte.InnerText = LocRM.GetString("Parte") + ":";
                    lblFactura.InnerText = "  " + LocRM.GetString("Factura") + ":";
                    lblEstatus.InnerText = LocRM.GetString("Estatus") + ":";

                    // TITULOS DE LAS COLUMNAS DE LA GRID                    
                    grdDocumentos.Columns[0].HeaderText = LocRM.GetString("Transporte");
                    // Headers are assigned by fixed column index, so the grid's column order must
                    // stay as the code expects. Indexes 15 to 17 and 19 get no header here;
                    // ItemDataBound fills 15 and 16 and reads 17.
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
                    // Column 20 takes its header from the strongly typed resource class rather
                    // than from LocRM.
                    grdDocumentos.Columns[20].HeaderText = Resources.SupplyTrack.BLMasterNumber.ToString();

                    #endregion

                    // Order matters here. AreasTrabajo sets the area that Buscar reads. The
                    // catalogs and entity types must also exist before ConsultaPorDefault or
                    // ConsultaCargoRelease select values in them.
                    AreasTrabajo();
                    DesplegarCatalogos();
                    DesplegarTiposEntidades();
                    // This works because DesplegarTiposEntidades always adds the "P" item first,
                    // whatever the session type.
                    radTiposEntidadesE.SelectedValue = "P";
                    lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text; 

                    // Hides the cargo-release link when the page is opened with an IdFactura key.
                    if (Request.QueryString["IdFactura"] != null)
                        btnLinkCargoRelease.Visible = false;

                    // A Tipo key starts a preset search; ConsultaPorDefault then also needs the
                    // IdProveedor and IdCliente keys in the query string.
                    if (Request.QueryString["Tipo"] != null)
                        ConsultaPorDefault();

                    // CARGO RELEASE
                    if (Request.QueryString["IdCargoRelease"] != null)
                    {
                        ConsultaCargoRelease();
                        btnLinkCargoRelease.Visible = false;
                    }
                    
                    // Seeds an empty sort expression so the paging handler can call ToString on
                    // ViewState["Orden"] before any sort has been chosen.
                    this.ViewState.Add("Orden", string.Empty);
                    this.ViewState.Add("dsDocumentos", null);					
                }

                //Verifica si se mando a llamar la pagina desde la pantalla de entidades
                if (Request.Params[this.postEventSourceID] == "ConsultarEntidad1")
                {
                    //Verifica si se mando a llamar la pagina desde la pantalla de entidades
                    txtIdProveedorCliente.Value = Request.Params[this.postEventArgumentID].ToString();//Id del Master;
                    ConsultarEntidad();
                }

                // Runs on every request. For session types "P" and "L" the entity filter is locked
                // to the logged-in entity: the picker button is hidden and the text box is
                // disabled. Session["Tipo"] must be set, because ToString on a missing key throws.
                if (Session["Tipo"].ToString() == "P" || Session["Tipo"].ToString() == "L")
                {
                    btnEntidades.Visible = false;
                    txtIdProveedorCliente.Value = Session["IdEntidad"].ToString().Trim();
                    ConsultarEntidad();
                    txtEntidad.Disabled = true;
                }

                // In packing mode the status filter is forced to "1" (the EnTransito item added by
                // DesplegarCatalogos) and locked, and column 19 is shown. This is applied on every
                // request, so a postback cannot change it.
                if (Request.QueryString["Empaquetar"] != null)
                {
                    cmbEstatus.SelectedValue = "1";
                    cmbEstatus.Enabled = false;
                    grdDocumentos.Columns[19].Visible = true;
                }

                // QueryString keys are case-insensitive, so this repeats the IdCargoRelease check
                // from the first request on every postback.
                if (Request.QueryString["idCargoRelease"] != null)
                    btnLinkCargoRelease.Visible = false;

                // Opens the cargo-release search page in a popup window on the client.
                btnLinkCargoRelease.Attributes.Add("onclick", "javascript:my_window=window.open('../web/forms/Pag_SearchCargoRelease.aspx?MasterType=pop',null,'width=900,height=500,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');my_window.focus();");

                // A postback with event source "CargoRelease" sends the user to
                // ConsultarDocumentoTransporte.aspx in new mode, passing the event argument as
                // idCargoRelease.
                if (Request.Params[this.postEventSourceID] == "CargoRelease") Response.Redirect("ConsultarDocumentoTransporte.aspx?Opcion=Nuevo&idCargoRelease=" + Request.Params[this.postEventArgumentID]);
                
			}
			catch (SupplyTrackValidationException exc)
			{
				// Marks the custom validator invalid so the validation summary shows the message,
				// then sends the user to the login page if the session has lost IdCompania.
				this.custError.IsValid = false;
				this.custError.ErrorMessage = exc.Message;
				VerificarSesion();
			}
		}
		
		protected void cmbTiposDocumentoN_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // All filtering, validation and binding happen in Buscar; only validation
                // exceptions are shown to the user.
                Buscar();
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
                VerificarSesion();
            }
        }

        protected void btnNueva_Click(object sender, System.EventArgs e)
        {
        	try
        	{
				// Restores the defaults set on the first request: today as the upper departure and
				// ETA bounds, open lower bounds, no entity, origin or destination, every combo on
				// "-1" and Activo checked. The grid is hidden rather than queried again.
				txtFecETAFin.Text = DateTime.Now.ToShortDateString();
                txtFecETAIni.Text = string.Empty;
                txtFecSalidaFin.Text = DateTime.Now.ToShortDateString();
                txtFecSalidaIni.Text = string.Empty;

				// new DateTime(0) is DateTime.MinValue; it is used here to clear each calendar's
				// selection.
				CalendarFecSalidaIni.SelectedDate = new DateTime(0);				
				cldFecSalidaFin.SelectedDate = new DateTime(0);
				CalendarFecETAIni.SelectedDate = new DateTime(0);
				CalendarFecETAFin.SelectedDate = new DateTime(0);

                txtEntidad.Value = string.Empty;
                txtIdProveedorCliente.Value = string.Empty;
                grdDocumentos.CurrentPageIndex = 0;
                txtDestino.Value = string.Empty;
                cheArribanHoy.Checked = false;
                // The origin and destination ids go back to "-1" rather than to empty, because
                // Consultar parses them as integers.
                txtIdDestino.Value = "-1";
                txtIdOrigen.Value = "-1";
                txtNumeroGuia.Value = string.Empty;
                txtOrigen.Value = string.Empty;
                txtParte.Text = string.Empty;
                txtFactura.Text = string.Empty;

                // These direct SelectedValue assignments rely on "-1" being in both lists, which
                // DesplegarCatalogos and LlenarCombo provide; setting a value that is not in the
                // list throws.
                cmbEquipos.SelectedValue = "-1";
                cmbEstatus.SelectedValue = "-1";
                // BuscarEnCombo is used for the lists whose content comes from the database; it
                // falls back to the "-1" item when the value is not found.
                BuscarEnCombo(cmbProveedoresTrans, "-1");
                BuscarEnCombo(cmbTiposTransporte, "-1");
                grdDocumentos.Visible = false;
                BuscarEnCombo(cmbTiposOperacion, "-1");
                cheActivo.Checked = true;

                txtNumeroMaster.Value = string.Empty;


                txtSerieInvoice.Text = string.Empty;
                calInvoiceDate.SelectedDate = new DateTime(0);
                txtInvoiceDate.Text= string.Empty;
			}
			catch (SupplyTrackValidationException exc)
			{
				this.custError.IsValid = false;
				this.custError.ErrorMessage = exc.Message;
			}
        }
		
		private void cmbProveedores_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        	
        }

        private void grdDocumentos_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                // The new page index must be set before DataBind; otherwise the grid renders the
                // old page.
                this.grdDocumentos.CurrentPageIndex = e.NewPageIndex;
                DataView vwDocumentos;
                // Outside area "3" the dataset cached by Buscar in ViewState is reused; in area
                // "3" the query runs again through Consultar. If ViewState holds no dataset, the
                // cast gives null and reading Tables throws.
                if (txtAreaVisible.Value.Trim() != "3")
                    vwDocumentos = new DataView(((DataSet)this.ViewState["dsDocumentos"]).Tables[0]);
                else vwDocumentos = new DataView(this.Consultar().Tables[0]);
                // The last sort expression chosen in SortCommand is applied again, so paging keeps
                // the current order.
                vwDocumentos.Sort = this.ViewState["Orden"].ToString();
                this.grdDocumentos.DataSource = vwDocumentos;
                this.grdDocumentos.DataBind();
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
            }
        }

        private void grdDocumentos_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            try
            {
                // Sorting always works on the cached dataset. The expression is saved so that
                // later page changes keep it, and the grid's current page index stays as it is.
                DataView vwDocumentos = new DataView(((DataSet)this.ViewState["dsDocumentos"]).Tables[0]);
                vwDocumentos.Sort = e.SortExpression;
                this.ViewState["Orden"] = e.SortExpression;
                this.grdDocumentos.DataSource = vwDocumentos;
                this.grdDocumentos.DataBind();
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
            }
        }

        protected void cmbTiposTransporte_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Reloads the equipment list for the chosen transport type, passing 13 as a fixed
                // catalog argument and the session culture. The placeholder value "-1" is parsed
                // like any other value and passed on.
                DataTable dtbEquipos = clsCatalogos.Consultar(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue), 13, true, Session["culture"].ToString()).Tables[0];
                // LlenarCombo appends a "-1" item and selects it, so the equipment filter resets
                // whenever the transport type changes.
                LlenarCombo(cmbEquipos, dtbEquipos, "Nombre", "IdCatalogo", true);
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
            }
        }

        protected void radTiposEntidadesE_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps the entity label in step with the chosen entity type.
                lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text;
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
            }
        }

        private void grdDocumentos_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Only data rows are handled; header, footer and pager items pass through
                // untouched.
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                        // CONSULTAR LOS EQUIPOS DEL DOCUMENTO SI NO SE ESTÁ EN LA AREA DE CONSULTA DE LA FORMA
                        // POR QUE SE MUESTRA LA COLUMNA DE EQUIPO.
                        if (txtAreaVisible.Value.Trim() == "3")
                        {
                            // Cell 17 must hold the document id as plain text; int.Parse throws if
                            // it is empty or not numeric. One query runs for each row, and only
                            // the first equipment row fills the Equipo and UMC cells, 15 and 16.
                            DataTable tblEquipos = clsDocumentoTransporte.ConsultarEquiposXDocumento(ApplicationSettings.ConnectionString, int.Parse(e.Item.Cells[17].Text.Trim())).Tables[0];
                            if (tblEquipos.Rows.Count > 0)
                            {
                                e.Item.Cells[15].Text = tblEquipos.Rows[0]["Equipo"].ToString().Trim();
                                e.Item.Cells[16].Text = tblEquipos.Rows[0]["UMC"].ToString().Trim();
                            }
                        }

                        /// Obtiene el ultimo ícono en Eventos
                        System.Web.UI.WebControls.HyperLink h = (System.Web.UI.WebControls.HyperLink)e.Item.Cells[18].Controls[0];
                        // Cells 18 and 1 must each hold a HyperLink as their first control, or the
                        // cast throws InvalidCastException.
                        System.Web.UI.WebControls.HyperLink hlnkLink = (System.Web.UI.WebControls.HyperLink)e.Item.Cells[1].Controls[0];

                        /// Asigna la URL y el titulo que debe aparecer cuando se pone el mouse encima del ícono
                        h.Text = LocRM.GetString("Seleccionar");
                        // The guide link is pointed at PackingList.aspx instead of
                        // DocumentoTransporte.aspx, keeping the rest of its URL and query string.
                        hlnkLink.NavigateUrl = hlnkLink.NavigateUrl.Replace("DocumentoTransporte.aspx", "PackingList.aspx");

                        // CARGO RELEASE
                        if (Request.QueryString["IdCargoRelease"] != null)
                        {
                            // The cargo-release id is appended with "&", which assumes both URLs
                            // already carry a query string.
                            h.NavigateUrl = h.NavigateUrl + "&IdCargoRelease=" + Request.QueryString["IdCargoRelease"].ToString();
                            hlnkLink.NavigateUrl = hlnkLink.NavigateUrl + "&IdCargoRelease=" + Request.QueryString["IdCargoRelease"].ToString();
                        }

                        break;
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
            }
        }

        protected void btnEntidades_ServerClick(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the Entidades.aspx popup filtered by the selected entity type and, when
                // text was typed, by that entity number. Funcion=ConsultarEntidad1 matches the
                // event source that Page_Load watches for.
                string strNumeroEntidad = string.Empty;
                if (!txtEntidad.Value.Equals(string.Empty))
                    strNumeroEntidad = "&NumeroEntidad=" + txtEntidad.Value;
                //Abre la ventana en la forma de Entidades         
                ClientScript.RegisterStartupScript(this.GetType(), "me", "<script>javascript:var w =window.open('Entidades.aspx?Funcion=ConsultarEntidad1&OcultarCampos=Si&CtlRetorno=&Tipo=" + radTiposEntidadesE.SelectedValue + strNumeroEntidad + "',null,'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')</script>");
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
            }
        }

        protected void grdDocumentos_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Selecting a grid row goes to Empaquetar.aspx. Response.Redirect ends the request
                // with ThreadAbortException, which this catch does not handle.
                Response.Redirect("Empaquetar.aspx");
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
            }
        }

        protected void btnLinkCargoRelease_Click(object sender, EventArgs e)
        {

        }

        protected void lnkCreate_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens until a transport type other than the "-1" placeholder is
                // chosen.
                if (!cmbTiposDocumentoN.SelectedValue.Equals("-1"))
                {
                    // Si viene de la pantalla Cargo Release va a pasar el idCargoRelease para crear packing list pre-llenado
                    string strParametros = "PackingList.aspx?IdTipoTransporte=" + cmbTiposDocumentoN.SelectedValue;
                    // para CargoRelease
                    if (Request.QueryString["IdFactura"] != null)
                        strParametros = strParametros + "&" + Request.QueryString.ToString();
                    // para CargoRelease
                    if (Request.QueryString["IdCargoRelease"] != null)
                        strParametros = strParametros + "&" + Request.QueryString.ToString();
                    // When the page came from an invoice or a cargo release, the whole current
                    // query string was appended above, so PackingList.aspx receives the same keys,
                    // such as IdFactura or IdCargoRelease.
                    Response.Redirect(strParametros);
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
            }
        }

        #endregion


        #region METODOS AUXILIARES EN EL CODE BEHIND

        private void ConsultarEntidad()
        {
            try
            {
                // Looks up the entity by the numeric id in txtIdProveedorCliente and shows its
                // NumeroEntidad. An id that is not numeric makes int.Parse throw, and an unknown
                // id leaves Rows empty so that Rows[0] throws; neither exception is caught here.
                DataTable dtbEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(this.txtIdProveedorCliente.Value), Session["culture"].ToString()).Tables[0];
                this.txtEntidad.Value = dtbEntidad.Rows[0]["NumeroEntidad"].ToString();
            }
            catch (SupplyTrackValidationException exc)
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = exc.Message;
                VerificarSesion();
            }
        }

        private void ConsultaCargoRelease()
        {
            // The cargo-release id comes straight from the query string. The dataset is expected
            // to hold at least four tables, with the entity in table 0 and the carrier in table 3.
            DataSet dsDatos = clsDocumentoTransporte.ConsultarDatosBLCargoRelease(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCargoRelease"]));

            if (dsDatos.Tables[0].Rows.Count > 0)
            {
                // Setting the entity-type radio needs the returned TipoEntidad to match one of the
                // items added by DesplegarTiposEntidades.
                this.radTiposEntidadesE.SelectedValue = dsDatos.Tables[0].Rows[0]["TipoEntidad"].ToString();
                this.txtIdProveedorCliente.Value = dsDatos.Tables[0].Rows[0]["IdEntidad"].ToString();
                this.txtEntidad.Value = dsDatos.Tables[0].Rows[0]["NumeroEntidad"].ToString();
            }
            if (dsDatos.Tables[3].Rows.Count > 0)
                cmbProveedoresTrans.SelectedValue = dsDatos.Tables[3].Rows[0]["IdTransportista"].ToString();
            
            // Limits the search to status "1", shows up to 100 rows on one page without sorting
            // and then runs the search.
            BuscarEnCombo(cmbEstatus, "1"); 
            // Busca por Cargo Release
            grdDocumentos.PageSize = 100;
            grdDocumentos.AllowSorting = false;
            Buscar();
        }

        /// <summary>
        /// Consulta por default (Vienen de ejecutivo)
        /// </summary>
        private void ConsultaPorDefault()
        {
            if (Request.QueryString["IdTransportista"] != null)
                BuscarEnCombo(cmbProveedoresTrans, Request.QueryString["IdTransportista"].ToString().Trim());
            BuscarEnCombo(cmbEstatus, "1");

            //Owner, revisa que tipo de operacion es, si es Venta cambia la entidad
            //de proveedor a cliente.
            if (Request.QueryString["Tipo"].ToString().Trim() == "Venta")
            {
                this.radTiposEntidadesE.SelectedValue = "C";
            }

            //fin owner            
            txtIdProveedorCliente.Value = Request.QueryString["IdProveedor"].ToString().Trim();
            // The IdProveedor key fills the entity filter and its displayed number.
            ConsultarEntidad();

            // Both lookups parse ids from the query string and take IdPais from the first row;
            // comparing the two countries picks the operation type.
            string idPaisProv = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdProveedor"].ToString().Trim()), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();
            string idPaisCli = clsEntidad.Consultar(ApplicationSettings.ConnectionString, int.Parse(Request.QueryString["IdCliente"].ToString().Trim()), Session["culture"].ToString()).Tables[0].Rows[0]["IdPais"].ToString();

            // Worked cases: type "P" with different countries selects "1" (Importacion) and with
            // the same country "3" (CompraNacional); type "C" with different countries selects "2"
            // (Exportacion) and with the same country "4" (VentaNacional). Because BuscarEnCombo
            // falls back to "-1", a value not in the list means all operations.
            if (this.radTiposEntidadesE.SelectedValue == "P")
            {
                if (idPaisProv != idPaisCli)
                    BuscarEnCombo(cmbTiposOperacion, "1");
                else BuscarEnCombo(cmbTiposOperacion, "3");
            }
            if (this.radTiposEntidadesE.SelectedValue == "C")
            {
                if (idPaisProv != idPaisCli)
                    BuscarEnCombo(cmbTiposOperacion, "2");
                else BuscarEnCombo(cmbTiposOperacion, "4");
            }



            // A preset search shows everything on one page of up to 100 rows, which matches the
            // 100-row cap in Buscar, and sorting is turned off.
            grdDocumentos.PageSize = 100;
            grdDocumentos.AllowSorting = false;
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
                DataTable dtbEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString, RadioL.SelectedValue, int.Parse(Session["IdCompania"].ToString()), true).Tables[0];
                LlenarCombo(Combo, dtbEntidad, "RazonSocial", "IdEntidad", true);
            }

            lblTipoEntidadE.InnerText = radTiposEntidadesE.SelectedItem.Text;
        }

        private void DesplegarTiposEntidades()
        {
            // The "P" item is always added first; for a session of type "P" it is the only choice,
            // so that user can search by that entity type only.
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
        /// Adds the item by its text, then sets the value on the last item, which is the one just
        /// added.
        /// </summary>
        private void AgregarItemRadL(System.Web.UI.WebControls.RadioButtonList RadL, string Texto, string Valor)
        {
            RadL.Items.Add(Texto);
            RadL.Items[RadL.Items.Count - 1].Value = Valor;
        }

        private void AreasTrabajo()
        {
            // Without an Opcion key, the hidden field keeps the value it already has.
            if (Request.QueryString["Opcion"] != null)
            {
                if (Request.QueryString["Opcion"].ToString() == "Nuevo")
                    txtAreaVisible.Value = "1";
                else txtAreaVisible.Value = "2";
            }
        }      
        
        private void DesplegarCatalogos()
        {
            // Fixed lists: status "-1" for all, "1" in transit and "2" received; operation types
            // "1" to "5", with "-1" for all. The "-1" entries are selected by default and are what
            // btnNueva restores.
            AgregarItem(cmbEstatus, "(" + LocRM.GetString("Todos") + ")", "-1", true);
            AgregarItem(cmbEstatus, LocRM.GetString("EnTransito"), "1", false);
			AgregarItem(cmbEstatus, LocRM.GetString("Recibidos"), "2", false);
            AgregarItem(cmbTiposOperacion, "(" + LocRM.GetString("Todas") + ")", "-1", true);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("Importacion"), "1", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("Exportacion"), "2", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("CompraNacional"), "3", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("VentaNacional"), "4", false);
            AgregarItem(cmbTiposOperacion, LocRM.GetString("CambioUbicacion"), "5", false);

            // One call returns the catalogs: table 0 feeds both transport-type lists and table 2
            // feeds the carriers.
            DataSet dsCatalogos = clsDocumentoTransporte.PantallaConsultaDT(ApplicationSettings.ConnectionString, Convert.ToInt32(Session["IdCompania"]), Convert.ToInt32(Session["IdEntidad"]), Session["culture"].ToString());
            
			DataTable dtbTiposTransporte = dsCatalogos.Tables[0];
            LlenarCombo(cmbTiposDocumentoN, dtbTiposTransporte, "Nombre", "IdCatalogo", true);
            LlenarCombo(cmbTiposTransporte, dtbTiposTransporte, "Nombre", "IdCatalogo", true);

            // A session of type "T" sees only its own entity in the carrier list, with no "-1"
            // item. BuscarEnCombo then finds a single item, so it leaves that item selected.
            if (Session["Tipo"].ToString() == "T")
            {
                cmbProveedoresTrans.Items.Add(Session["Entidad"].ToString());
                cmbProveedoresTrans.Items[0].Value = Session["IdEntidad"].ToString();
                cmbProveedoresTrans.SelectedIndex = 0;
            }
            else
            {
                DataTable dtbProveedoresTrans = dsCatalogos.Tables[2];
                LlenarCombo(cmbProveedoresTrans, dtbProveedoresTrans, "RazonSocial", "IdTransportista", true);
            }

            // The equipment list starts with only the "(---)" placeholder until a transport type
            // is chosen.
            AgregarItem(cmbEquipos, "(---)", "-1", true);
            DataTable dtbEquipos = dsCatalogos.Tables[3];
        }

        private void AgregarItem(DropDownList Combo, string Texto, string Valor, bool Seleccionar)
        {
            // Setting SelectedValue replaces any earlier selection, so the last item added with
            // Seleccionar set to true is the one selected.
            Combo.Items.Add(Texto);
            Combo.Items[Combo.Items.Count - 1].Value = Valor;
            if (Seleccionar)
                Combo.SelectedValue = Valor;
        }

        private void Buscar()
        {
            // Restores the radio selection from txtTipoConsulta, "G" for guide and "M" for master;
            // any other value leaves both radios as they were posted.
            if (txtTipoConsulta.Value.Equals("G"))
            {
                radGuia.Checked = true;
            }
            if (txtTipoConsulta.Value.Equals("M"))
            {
                radMaster.Checked = true;
            }        
        
            // Area "2" shows the guide, date, ETA, RTA and totals with pages of 10 rows. Area "3"
            // swaps them for Equipo, UMC and the template column with pages of 100. Any other area
            // keeps the current layout.
            if (txtAreaVisible.Value == "2")
            {
                grdDocumentos.Columns[1].Visible = true;        // Número Guía
                grdDocumentos.Columns[4].Visible = true;        // Fecha
                grdDocumentos.Columns[9].Visible = true;        // ETA
                grdDocumentos.Columns[10].Visible = true;       // RTA
                grdDocumentos.Columns[13].Visible = true;       // Total Collect
                grdDocumentos.Columns[14].Visible = true;       // Total Prepaid

                grdDocumentos.Columns[15].Visible = false;      // Equipo
                grdDocumentos.Columns[16].Visible = false;      // UMC
                grdDocumentos.Columns[18].Visible = false;      // Columna para usar plantilla
                grdDocumentos.PageSize = 10;
            }

            if (txtAreaVisible.Value == "3")
            {
                grdDocumentos.Columns[1].Visible = false;       //      Número Guía
                grdDocumentos.Columns[4].Visible = false;       //      Fecha
                grdDocumentos.Columns[9].Visible = false;       //      ETA
                grdDocumentos.Columns[10].Visible = false;      //      RTA
                grdDocumentos.Columns[13].Visible = false;      //      Total Collect
                grdDocumentos.Columns[14].Visible = false;      //      Total Prepaid

                grdDocumentos.Columns[15].Visible = true;       //      Equipo
                grdDocumentos.Columns[16].Visible = true;       //      UMC
                grdDocumentos.Columns[18].Visible = true;       //      Columna para usar plantilla
                grdDocumentos.PageSize = 100;
            }

            // When an entity number has been typed, it is looked up again here, so a number typed
            // without using the picker still yields its id.
            if (txtEntidad.Value.ToString().Equals(string.Empty) == false)
            {
                // blnRestriccion becomes true when the user holds the role code tied to the chosen
                // entity type: "983" for "P", "985" for "T", "986" for "A" and "982" for "L".
                // Types "C" and "M" never set it. The flag is passed to the entity query.
                bool blnRestriccion = false;
                switch (this.radTiposEntidadesE.SelectedValue)
                {
                    case "P":
                        if (new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("983")) blnRestriccion = true;
                        break;
                    case "T":
                        if (new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("985")) blnRestriccion = true;
                        break;
                    case "A":
                        if (new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("986")) blnRestriccion = true;
                        break;
                    case "L":
                        if (new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("982")) blnRestriccion = true;
                        break;	

                }
				
				DataTable dtbEntidad = clsEntidad.Consultar(ApplicationSettings.ConnectionString,this.txtEntidad.Value.Trim(),
							 "","",this.radTiposEntidadesE.SelectedValue ,
							int.Parse(Session["IdCompania"].ToString()),
							true,"",Session["culture"].ToString(),blnRestriccion,
							int.Parse(Session["IdEntidad"].ToString()),false,true,
							true,true).Tables[0];
				
				// An unknown entity stops the search with a localized error, and the query does
				// not run.
				if (dtbEntidad.Rows.Count == 0)
				{
					custError.ErrorMessage = LocRM.GetString("EntidadNoExiste");
					custError.IsValid = false;
					return;
				}

                // The column is read as "IDENTIDAD"; a DataTable column lookup by name falls back
                // to a case-insensitive match when there is no exact one.
                txtIdProveedorCliente.Value = dtbEntidad.Rows[0]["IDENTIDAD"].ToString();
            }
            else
            {
                txtIdProveedorCliente.Value = "-1";
            }

            // Guide mode needs a guide number; without one, the grid is hidden and the localized
            // missing-parameter message is shown.
            if (radGuia.Checked && txtNumeroGuia.Value.Trim().Equals(string.Empty))
            {
                this.custError.IsValid = false;
                this.custError.ErrorMessage = LocRM.GetString("FaltaParametroConsulta");
                grdDocumentos.Visible = false;

            }
            else
            {
                // Every new search goes back to the first page.
                grdDocumentos.CurrentPageIndex = 0;
				DataSet dtsDocumentos = Consultar();
				// The tables are renamed so the relations below can refer to them by name, so
				// Consultar must return at least three tables.
				dtsDocumentos.Tables[0].TableName = "DocumentosTransporte";
				dtsDocumentos.Tables[1].TableName = "Embarcadores";
				dtsDocumentos.Tables[2].TableName = "Receptores";
				// Links each document to its shippers and receivers by IdDocumentoTransporte. The
				// false argument creates no constraints, so child rows without a matching document
				// are allowed. DataRowView.CreateChildView in GetChildView navigates these
				// relations by name.
				dtsDocumentos.Relations.Add(new DataRelation("EmbarcadoresXDocumentoTransporte",dtsDocumentos.Tables["DocumentosTransporte"].Columns["IdDocumentoTransporte"],
							dtsDocumentos.Tables["Embarcadores"].Columns["IdDocumentoTransporte"], false));
				dtsDocumentos.Relations.Add(new DataRelation("ReceptoresXDocumentoTransporte",dtsDocumentos.Tables["DocumentosTransporte"].Columns["IdDocumentoTransporte"],
							dtsDocumentos.Tables["Receptores"].Columns["IdDocumentoTransporte"], false));
				
				DataTable dtbDocumentos = dtsDocumentos.Tables["DocumentosTransporte"];
                if (dtbDocumentos.Rows.Count > 0)
                {
                    // More than 100 matches hides the grid and asks for a narrower search instead
                    // of binding; 1 to 100 rows are cached and bound. For example, 150 rows shows
                    // only the AfinarBusqueda message.
                    if (dtbDocumentos.Rows.Count > 100)
                    {
                        this.lblMensaje.Text = LocRM.GetString("AfinarBusqueda");
                        grdDocumentos.Visible = false;
                    }
                    else
                    {
                        grdDocumentos.Visible = true;
                        // The whole dataset, relations included, is stored in ViewState so paging
                        // and sorting can bind again without a new query.
                        this.ViewState["dsDocumentos"] = dtsDocumentos;
                        grdDocumentos.DataSource = dtsDocumentos.Tables["DocumentosTransporte"];
                        grdDocumentos.DataBind();
                        lblMensaje.Text = LocRM.GetString("RegistrosEncontrados") + ": " + dtbDocumentos.Rows.Count.ToString();
                    }
                }
                else
                {
                    grdDocumentos.Visible = false;
                    lblMensaje.Text = LocRM.GetString("BusquedaNula");
                }
            }
		}
		
		private DataSet Consultar()
		{
			DataSet dsDocumentos;
			DateTime dtTemp;
			string strFechaSalidaIni = string.Empty;
			string strFechaSalidaFin = string.Empty;
			string strFechaETAIni = string.Empty;
			string strFechaETAFin = string.Empty;


            // The invoice series and date are optional. An empty date box passes null, while text
            // in the box must parse under the current culture or DateTime.Parse throws.
            string strSerieInvoice = this.txtSerieInvoice.Text.Trim();
            DateTime? nInvoiceDateFilter = null;

            if (this.txtInvoiceDate.Text != string.Empty)
                nInvoiceDateFilter = DateTime.Parse(this.txtInvoiceDate.Text);


			//Si el usuario logueado es un lC o una entidad proveedora, solamente
            //obtiene los documentos de este, de lo contrario no.
            int nIdTransportista = -1;
            // Session type "T" limits the query to the logged-in entity as carrier, and type "P"
            // limits it to that entity as the client user; every other type passes -1 for both.
            int nIdClienteUsuario = -1;
			if(this.Session["Tipo"].ToString() == "T")
			{
				nIdTransportista = int.Parse(Session["IdEntidad"].ToString());
			}
			else if(this.Session["Tipo"].ToString() == "P")
			{
				nIdClienteUsuario = int.Parse(Session["IdEntidad"].ToString());
			}

			// Each date box with text is parsed with the current culture and written again as
			// yyyyMMdd, so the query receives text that does not depend on culture; an empty box
			// passes an empty string, meaning no bound.
			if (!txtFecSalidaIni.Text.Trim().Equals(string.Empty))
			{
				dtTemp = Convert.ToDateTime(txtFecSalidaIni.Text.Trim());
				strFechaSalidaIni = dtTemp.ToString("yyyyMMdd");
			}
			if (!txtFecSalidaFin.Text.Trim().Equals(string.Empty))
			{
				dtTemp = Convert.ToDateTime(txtFecSalidaFin.Text.Trim());
				strFechaSalidaFin = dtTemp.ToString("yyyyMMdd");
			}

			if (!txtFecETAIni.Text.Trim().Equals(string.Empty))
			{
				dtTemp = Convert.ToDateTime(txtFecETAIni.Text.Trim());
				strFechaETAIni = dtTemp.ToString("yyyyMMdd");
			}
			if (!txtFecETAFin.Text.Trim().Equals(string.Empty))
			{
				dtTemp = Convert.ToDateTime(txtFecETAFin.Text.Trim());
				strFechaETAFin = dtTemp.ToString("yyyyMMdd");
			}
				
			// Guide mode takes precedence over master mode, and both ignore every other filter
			// except the session restrictions.
			if (this.radGuia.Checked)
				dsDocumentos = clsDocumentoTransporte.Consultar(ApplicationSettings.ConnectionString,txtNumeroGuia.Value.Trim(),
				    Session["culture"].ToString(),int.Parse(Session["IdCompania"].ToString()),nIdTransportista, nIdClienteUsuario);		
            else if (this.radMaster.Checked)
            {
                dsDocumentos = clsDocumentoTransporte.ConsultarMaster(ApplicationSettings.ConnectionString, txtNumeroMaster.Value.Trim(),
                    Session["culture"].ToString(), int.Parse(Session["IdCompania"].ToString()), nIdTransportista, nIdClienteUsuario);
            }
            else
            {
                // The filter search passes every combo value and hidden id through int.Parse, so
                // each must hold an integer, with -1 as the placeholder. Area "3" calls
                // ConsultarPlantillas with the same filters but without the invoice series, the
                // invoice date and the trailing flag and string.
                if (txtAreaVisible.Value.Trim() != "3")
                    dsDocumentos = clsDocumentoTransporte.Consultar(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue),
                        int.Parse(txtIdProveedorCliente.Value), -1, int.Parse(cmbProveedoresTrans.SelectedValue),
                        int.Parse(txtIdOrigen.Value), int.Parse(txtIdDestino.Value), txtParte.Text.Trim(), cheArribanHoy.Checked,
                        int.Parse(cmbEstatus.SelectedValue), Session["culture"].ToString(), int.Parse(cmbEquipos.SelectedValue),
                        int.Parse(cmbTiposOperacion.SelectedValue), txtFactura.Text.Trim(), cheActivo.Checked, -1,
                        int.Parse(Session["IdCompania"].ToString()), txtOrden.Value, txtReleaseNumber.Text.Trim(), strFechaSalidaIni, strFechaSalidaFin,
                        strFechaETAIni, strFechaETAFin, false, strSerieInvoice, nInvoiceDateFilter, String.Empty);
                else dsDocumentos = clsDocumentoTransporte.ConsultarPlantillas(ApplicationSettings.ConnectionString, int.Parse(cmbTiposTransporte.SelectedValue),
                    int.Parse(txtIdProveedorCliente.Value), -1, int.Parse(cmbProveedoresTrans.SelectedValue),
                    int.Parse(txtIdOrigen.Value), int.Parse(txtIdDestino.Value), txtParte.Text.Trim(), cheArribanHoy.Checked,
                    int.Parse(cmbEstatus.SelectedValue), Session["culture"].ToString(), int.Parse(cmbEquipos.SelectedValue),
                    int.Parse(cmbTiposOperacion.SelectedValue), txtFactura.Text.Trim(), cheActivo.Checked, -1,
                    int.Parse(Session["IdCompania"].ToString()), txtOrden.Value, txtReleaseNumber.Text.Trim(), strFechaSalidaIni, strFechaSalidaFin,
                    strFechaETAIni, strFechaETAFin);
            }
				return dsDocumentos;
				
		}


        /// <summary>
        /// DataBind replaces the items with the table rows. When AgregarItem is true, a placeholder
        /// with value "-1" is appended last and selected; it reads "(------)", or the localized
        /// NoRegistros text for an empty table.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                string strTitulo = "(------)";
                if (tblTabla.Rows.Count == 0)
                    strTitulo = "(" + LocRM.GetString("NoRegistros") + ")";
                Combo.Items.Add(strTitulo);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// With more than one item, the list first falls back to "-1", then a linear search selects
        /// the first item whose value matches. For items "-1", "5", "7" and Valor "7", index 2 is
        /// chosen; for Valor "9" the "-1" item stays selected. Setting "-1" throws if the list has
        /// several items but none with that value.
        /// </summary>
        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            if (Combo.Items.Count > 1)
                Combo.SelectedValue = "-1";
            for (int I = 0; I <= Combo.Items.Count - 1; I++)
            {
                if (Combo.Items[I].Value == Valor)
                {
                    Combo.SelectedIndex = I;
                    return;
                }
            }
        }

        private void VerificarSesion()
        {
            // Called after validation errors: a missing IdCompania is treated as an expired
            // session, and the user is sent to the login page.
            if (Session["IdCompania"] == null)
                Response.Redirect("../Login.aspx?Evento=SesionExpirada");
        }

        private void Restricciones()
        {
            // Role "1086" is required to see the page at all. Without "803" the new-document
            // controls are disabled, and without "804" the search button is disabled.
            if (!new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("1086"))
                Response.Redirect("noacceso.aspx");
            if (!new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("803"))
            {
                this.btnNuevo2.Disabled = true;
                this.btnNuevoPlantilla2.Disabled = true;
                this.cmbTiposDocumentoN.Enabled = false;
            }
            if (!new SecurityBLL((SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"]).IsInRole("804"))
                this.btnBuscar.Enabled = false;
        }

        /// <summary>
        /// Returns the child rows of a bound DataRowView through a named relation, such as
        /// EmbarcadoresXDocumentoTransporte. A null item gives null, and an item that is not a
        /// DataRowView throws InvalidCastException.
        /// </summary>
        protected DataView GetChildView(object dataItem, string relation)
        {
            // Returns the view for the related records contained in the object.
            DataRowView row = (DataRowView)dataItem;

            if (row != null)
                return row.CreateChildView(relation);
            else return null;
        }

        #endregion

        #region Web Form Designer generated code
        /// <summary>
        /// Wires the grid's paging, sorting and item-bound handlers before base.OnInit, so they are
        /// attached before any of those events can fire.
        /// </summary>
        override protected void OnInit(EventArgs e)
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
            this.grdDocumentos.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdDocumentos_PageIndexChanged);
            this.grdDocumentos.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.grdDocumentos_SortCommand);
            this.grdDocumentos.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdDocumentos_ItemDataBound);
        }
		#endregion

    }
}
