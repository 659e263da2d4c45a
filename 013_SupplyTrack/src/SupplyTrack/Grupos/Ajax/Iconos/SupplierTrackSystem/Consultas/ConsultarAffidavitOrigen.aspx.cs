/*
 * Runs a search page for affidavits of origin that filters by an entity, a reference and an
 * optional date range, then shows the matches in a grid whose rows open AffidavitOrigen.aspx.
 * Page_Load sets the thread culture from the session and loads the resource strings on every
 * request. On the first load it also checks roles, localizes labels and headers, and may fix the
 * entity from the query string or the user's profile. The hidden txtIdEntidad field carries the
 * chosen entity id between requests, with "-1" meaning none. It is filled from the profile, from
 * the export/import radio list, or from the Entidades.aspx popup, which posts back with the source
 * "ConsultarEntidad1". btnBuscar_Click calls Buscar, which calls ConsultarCertificadOrigen to run
 * the query and then decides how to show the result.
 */
#region "Librerias"
using System;
using System.Data;
using System.Configuration;
using System.Reflection;
using System.Resources;
using System.Collections;
using System.Net.Mail;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using Brimelor.Shared;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Collections.Generic;
using Brimelor.Shared.Objects;
using System.Threading;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using SupplyTrack.Exceptions;
#endregion

namespace SupplyTrack.Formas
{
    public partial class ConsultarAffidavitOrigen : SupplyTrackPage
    {
        #region "  Eventos Page "

        /// <summary>
        /// Hooks the item-bound handlers of the two data grids before base.OnInit, so they are
        /// attached before any binding in the page life cycle.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
            grdProductores.ItemDataBound += new DataGridItemEventHandler(grdProductores_ItemDataBound);
            grdDetalleCertificado.ItemDataBound += new DataGridItemEventHandler(grdDetalleCertificado_ItemDataBound);
        }

        protected void Page_Load(object sender, EventArgs e)
        {

            try
            {
                // A specific culture is built for CurrentCulture, which drives date and number
                // parsing such as Convert.ToDateTime in ConsultarCertificadOrigen, while the UI
                // culture picks the resource strings; a missing Session["culture"] throws here.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(Session["culture"].ToString());
                // LocRM is rebuilt on every request, postbacks included, because the event
                // handlers that run after Page_Load (Buscar, btnCerrarDetalle_Click) read strings
                // from it.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());            

                if (!IsPostBack)
                {
                    
                    // Runs first so a user without access is redirected before any data is loaded;
                    // Response.Redirect ends the response, so the rest of Page_Load does not run
                    // for that user.
                    Restricciones();
                    

                    // An IdProveedor query value fixes the entity and disables both ways of
                    // choosing another; checkSupplierProfile runs later and overrides it with the
                    // session entity when the user type is "P".
                    if (Request.QueryString["IdProveedor"] != null)
                    {
                        txtIdEntidad.Value = Request.QueryString["IdProveedor"].ToString();
                        ConsultarDatosEntidad();
                        txtEntidad.Disabled = true;
                        btnDetalleProveedor.Enabled = false;
                        lnkProveedores.Enabled = false;
                        
                    }

                    // The result table, the detail section and the producers section all start
                    // hidden and are shown only by a search or by opening a detail.
                    tblCertificadoOrigen.Visible = false;
                    divDetalleCertificado.Visible = false;
                    divProductores.Visible = false;
                    lblFechaInicial.Text = LocRM.GetString("FechaInicial") + ":";
                    lblFechaFinal.Text = LocRM.GetString("FechaFinal") + ":";

                    comFechas.ErrorMessage = LocRM.GetString("regIncorrecto");
                    comFechas.ToolTip = LocRM.GetString("regIncorrecto");

                    btnBuscar.Text = LocRM.GetString("Buscar");
                    btnEliminarDetalle.Text = LocRM.GetString("Eliminar");
                    btnVerTodos.Text = LocRM.GetString("VerTodos");
                    btnCerrarDetalle.Text = LocRM.GetString("Cerrar");

                    // Headers are set by column position, so reordering the grid columns in markup
                    // means these indexes must change too; column 0 keeps its markup header.
                    grdAffidOrigen.Columns[1].HeaderText = LocRM.GetString("Seleccionar");
                    grdAffidOrigen.Columns[2].HeaderText = LocRM.GetString("Referencia");
                    grdAffidOrigen.Columns[3].HeaderText = LocRM.GetString("Exportador");
                    grdAffidOrigen.Columns[4].HeaderText = LocRM.GetString("FechaInicial");
                    grdAffidOrigen.Columns[5].HeaderText = LocRM.GetString("FechaFinal");
                    ViewState.Add("Orden", string.Empty);
                    ViewState.Add("tblCertificadOrigen", null);
                    //---Inicializando columnas------
                    lblDetalleCertificado.Text = LocRM.GetString("DetalleCertificado");

                    // Column 12 is the delete column whose chkEliminar check boxes
                    // btnEliminarDetalle_Click reads by the same index.
                    grdDetalleCertificado.Columns[0].HeaderText = LocRM.GetString("Factura");
                    grdDetalleCertificado.Columns[1].HeaderText = LocRM.GetString("PartePlanta");
                    grdDetalleCertificado.Columns[2].HeaderText = LocRM.GetString("ParteProv");
                    grdDetalleCertificado.Columns[3].HeaderText = LocRM.GetString("Descripcion");
                    grdDetalleCertificado.Columns[4].HeaderText = LocRM.GetString("Cant");
                    grdDetalleCertificado.Columns[5].HeaderText = LocRM.GetString("UMC");
                    grdDetalleCertificado.Columns[6].HeaderText = LocRM.GetString("Fraccion");
                    grdDetalleCertificado.Columns[7].HeaderText = LocRM.GetString("CriterioPreferen");
                    grdDetalleCertificado.Columns[8].HeaderText = LocRM.GetString("Productor");
                    grdDetalleCertificado.Columns[9].HeaderText = LocRM.GetString("MetodoCosteo");
                    grdDetalleCertificado.Columns[10].HeaderText = LocRM.GetString("PaisOrigen");
                    grdDetalleCertificado.Columns[11].HeaderText = LocRM.GetString("OtrasInstancias");
                    grdDetalleCertificado.Columns[12].HeaderText = LocRM.GetString("Eliminar");

                    ViewState.Add("OrdenDetalle", string.Empty);
                    ViewState.Add("tblDetalleCertificado", null);

                    
                    string Cadena = ApplicationSettings.ConnectionString;

                    string Cultura = Session["culture"].ToString();
                    //------QueryStrings------

                    if (Request.QueryString["CtlRetorno"] != null) //Si envía una página "padre"(El BL que solicitó desde la página, esta no mostrará el menú)
                    {
                        // Hides the page header and resizes the window when the page is opened
                        // from another page; the script key "resize" keeps it from being emitted
                        // twice in one response.
                        Encabezado.Visible = false;
                        ClientScript.RegisterStartupScript(this.GetType(), "resize",
                        "<script>javascript:window.resizeTo(800,600);window.moveTo(50,50);</script>");
                    }

                    if (Request.QueryString["Referencia"] != null)
                    {
                    }
                    checkSupplierProfile();
                    // Binds an empty list so the results grid is bound on first render even before
                    // any search has run.
                    grdAffidOrigen.DataSource = new List<AffidavitOrigin>();
                    grdAffidOrigen.DataBind();

                    // Stores the enum member's name, not its number, in the hidden field for use
                    // by the page's client side.
                    txtEnumAffidavit.Value = Brimelor.Shared.Enums.DocumentGeneralType.AffidavitOrigen.ToString();
                }

                // Checked on every request, not only postbacks; reloading the detail grid needs a
                // numeric id in txtIdCertificadoOrigen, or Convert.ToInt32 throws.
                if (Request.Params[postEventSourceID] == "CargarDetalleCO")
                    ConsultaGridDetalle();

                if (Request.Params[postEventSourceID] == "ConsultarEntidad1")
                {
                    // The popup posts back the chosen entity id as the event argument; it is
                    // stored before ConsultarDatosEntidad so that method reads the new value.
                    txtIdEntidad.Value = Request.Params[postEventArgumentID].ToString();
                    ConsultarDatosEntidad();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Marking the custom validator invalid shows the validation message in the page's
                // validation summary; only SupplyTrackValidationException is caught, so other
                // exceptions propagate.
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Extraer datosdesde el modal de entidades
        /// </summary>
        private void ConsultarDatosEntidad()
        {
            // A blank id skips the lookup; the "-1" placeholder is not blank, so it still goes
            // through int.Parse and the query.
            if (txtIdEntidad.Value.Trim() != "")
            {
                string Cadena = ApplicationSettings.ConnectionString;
                DataTable tblProveedor = new DataTable();
                // Looks up the entity with the type code "P", scoped to the session company, and
                // uses the first table of the returned set.
                tblProveedor = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarDatosEntidad(Cadena, "P", int.Parse(txtIdEntidad.Value.ToString()), Convert.ToInt32(Session["IdCompania"])).Tables[0];
                if (tblProveedor.Rows.Count > 0)
                {
                    txtEntidad.Value = tblProveedor.Rows[0]["NumeroEntidad"].ToString();
                    string NoEntidad = tblProveedor.Rows[0]["NumeroCorporativo"].ToString();
                    string IdDireccion = tblProveedor.Rows[0]["Dir1"].ToString();
                    lblRazonSocialExportador.Text = tblProveedor.Rows[0]["RazonSocial"].ToString();
                    // DesplegarDatosEntidad queries the entity again and overwrites the number,
                    // name, address labels and txtIdEntidad from that second result.
                    DesplegarDatosEntidad(int.Parse(txtIdEntidad.Value.ToString()));
                }
            }
        }

        /// <summary>
        /// Extraer los datos de la compañía
        /// </summary>
        private void ConsultarDatosCompania()
        {
            // Same flow as ConsultarDatosEntidad but with the type code "C";
            // rbtnTipoAffidavit_SelectedIndexChanged calls it after putting the company id into
            // txtIdEntidad.
            if (txtIdEntidad.Value.Trim() != "")
            {
                string Cadena = ApplicationSettings.ConnectionString;
                DataTable tblCompania = new DataTable();
                tblCompania = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarDatosEntidad(Cadena, "C", int.Parse(txtIdEntidad.Value.ToString()), Convert.ToInt32(Session["IdCompania"])).Tables[0];
                if (tblCompania.Rows.Count > 0)
                {
                    txtEntidad.Value = tblCompania.Rows[0]["NumeroEntidad"].ToString();
                    string NoEntidad = tblCompania.Rows[0]["NumeroCorporativo"].ToString();
                    string IdDireccion = tblCompania.Rows[0]["Dir1"].ToString();
                    lblRazonSocialExportador.Text = tblCompania.Rows[0]["RazonSocial"].ToString();
                    DesplegarDatosEntidad(int.Parse(txtIdEntidad.Value.ToString()));
                }
            }
        }
       
        /// <summary>
        /// Datos del proveedor
        /// </summary>
        /// <param name="IdEntidad"></param>
        private void DesplegarDatosEntidad(int IdEntidad)
        {
            // Any id below 1 clears every exporter label and resets the hidden id to the "-1"
            // placeholder instead of querying.
            if (IdEntidad < 1)
            { //Si no hay un proveedor asignado
                txtEntidad.Value = string.Empty;
                lblRFCExportador.Text = string.Empty;
                lblDomicilioExportador.Text = string.Empty;
                lblCiudadExportador.Text = string.Empty;
                lblCPExportador.Text = string.Empty;
                lblEstadoExportador.Text = string.Empty;
                lblPaisExportador.Text = string.Empty;
                txtIdEntidad.Value = "-1";
            }
            else
            { //Si ya hay un proveedor asignado

                DataTable dtEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];
                // Assumes the query returns at least one row; an id with no matching entity makes
                // Rows[0] throw.
                DataRow Rowproveedor = dtEntidad.Rows[0];
                txtEntidad.Value = Rowproveedor["NumeroEntidad"].ToString();
                lblRazonSocialExportador.Text = Rowproveedor["RazonSocial"].ToString();
                lblRFCExportador.Text = Rowproveedor["RFC"].ToString();
                lblDomicilioExportador.Text = Rowproveedor["Dir1"].ToString();
                lblCiudadExportador.Text = Rowproveedor["Ciudad"].ToString();
                lblCPExportador.Text = Rowproveedor["CP"].ToString();
                lblEstadoExportador.Text = Rowproveedor["Estado"].ToString();
                lblPaisExportador.Text = Rowproveedor["Pais"].ToString();
                // Writes back the id from the database row, so the hidden field always ends up
                // holding the id as stored.
                txtIdEntidad.Value = Rowproveedor["IdEntidad"].ToString();
            }
        }

        /// <summary>
        /// Si el usuario es proveedor, cargarle el ID del proveedor en la matriz de certificados de origen
        /// </summary>
        private void checkSupplierProfile()
        {
            // The session entity id is parsed before the type check, so every user, supplier or
            // not, needs a numeric Session["IdEntidad"] to load this page.
            int IdProveedor = int.Parse(Session["IdEntidad"].ToString());
            // For supplier users the search is tied to their own entity and the entity picker is
            // disabled.
            if (Session["Tipo"].ToString() == "P")
            {
                txtIdEntidad.Value = IdProveedor.ToString();
                ConsultarDatosEntidad();
                btnDetalleProveedor.Enabled = false;
                lnkProveedores.Enabled = false;
            }
        }




        /// <summary>
        /// Hace la búsqueda de affidavits de origen
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                // Errors raised while searching are shown through the custom validator instead of
                // failing the request.
                Buscar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        protected void cmbPaisImportacion_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        private void grdDetalleCertificado_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Only the footer row holds the entry text boxes; they are prefilled from the
                // Factura and Parte query values when present.
                if (e.Item.ItemType == ListItemType.Footer)
                {
                    TextBox txtFactura = (TextBox)e.Item.Cells[0].FindControl("txtFactura");
                    TextBox txtNumParte = (TextBox)e.Item.Cells[1].FindControl("txtNumParte");
                    if (Request.QueryString["Factura"] != null)
                        txtFactura.Text = Request.QueryString["Factura"];
                    if (Request.QueryString["Parte"] != null)
                        txtNumParte.Text = Request.QueryString["Parte"];
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Ocultar el detalle 
        /// </summary>
        protected void btnCerrarDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                divDetalleCertificado.Visible = false;
                lblMensajes2.Text = string.Empty;
                lblMensajes2.Visible = true;

                lblDetalleCertificado.Text = LocRM.GetString("DetalleCertificadOrigen");
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }



        /// <summary>
        /// Eliminar los registros seleccionados en el detalle
        /// </summary>
        protected void btnEliminarDetalle_Click(object sender, EventArgs e)
        {
            try
            {
                string IdsDetalle = string.Empty;
                // Collects the data key of each checked row, each followed by a comma, into one
                // string for the delete call.
                foreach (DataGridItem dgItem in grdDetalleCertificado.Items)
	            {
                    if (((CheckBox)dgItem.Cells[12].FindControl("chkEliminar")).Checked)
                    {
                        IdsDetalle += grdDetalleCertificado.DataKeys[dgItem.ItemIndex].ToString() + ",";
                    }
	            }
                if (IdsDetalle.Length > 0)
                    IdsDetalle.Substring(0, IdsDetalle.Length - 1);
                
                // Nothing is deleted and the grid is not reloaded when no row is checked.
                if (IdsDetalle.Length > 0)
                {
                    string Cadena = ApplicationSettings.ConnectionString;
                    MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.CertificadOrigenEliminarDetalle(Cadena, IdsDetalle);
                    // Rebinds the detail grid from the database so deleted rows disappear from the
                    // view.
                    ConsultaGridDetalle();
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// nueva funcion 29/08/2011
        /// Colorear el producto encabezado del detalle
        /// </summary>
        private void grdProductores_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // Header and footer rows are skipped; only data rows are checked for the header
                // marker.
                if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem)
                {
                    // A row whose second cell reads "Encabezado" is a country header made by
                    // EncabezadoProductores; its first cell is hidden and the third cell spans
                    // three columns in bold to show the country name as a group title.
                    if (e.Item.Cells[1].Text == "Encabezado")
                    {
                        e.Item.Cells[0].Visible = false;
                        e.Item.Cells[2].Attributes.Add("align", "Left");
                        e.Item.Cells[2].Font.Bold = true;
                        e.Item.Cells[2].ColumnSpan = 3;
                        e.Item.ForeColor = System.Drawing.Color.FromName("#1f4f73");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }
        #endregion

        #region "Metodos"
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            // The "(------)" placeholder with value "-1" is appended after the bound rows, not at
            // the top, and is selected; Items.Add sets its value to the text, so the value is then
            // replaced with "-1".
            if (AgregarItem)
            {
                Combo.Items.Add("(------)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Same as the DropDownList overload, for an HTML select, where selection is set through
        /// Value.
        /// </summary>
        private void LlenarCombo(HtmlSelect Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                Combo.Items.Add("(------)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.Value = "-1";
            }
        }

        private void LimpiarCampos()
        {
            txtInitialDate.Text = string.Empty;
            txtFinalDate.Text = string.Empty;
            txtReferencia.Value = string.Empty;
            txtIdCertificadoOrigen.Value = string.Empty;
            // Binds an empty table with the four column names the producers grid reads, so its
            // bound columns still find their fields after clearing.
            DataTable dt = new DataTable();
            dt.Columns.Add("IdEntidad");
            dt.Columns.Add("Pais");
            dt.Columns.Add("RazonSocial");
            dt.Columns.Add("Seleccionado");
            grdProductores.DataSource = dt;
            grdProductores.DataBind();
            divProductores.Visible = false;
        }

        /// <summary>
        /// Consultar los certificados de origen
        /// </summary>
        /// <returns></returns>
        private IList<SupplyTrack.Objects.AffidavitOrigin> ConsultarCertificadOrigen()
        {
            int IdCompany = Convert.ToInt32(Session["IdCompania"]);
            // A non-numeric hidden id makes int.Parse throw; the "-1" placeholder parses and is
            // sent as the entity filter.
            int IdOriginEntity = int.Parse(txtIdEntidad.Value);
            string Reference = txtReferencia.Value;
            
            string dtFechaInicial = string.Empty;

            LoginInfo objLogin = getLoginInfo();
            AffidavitOriginBLL bllAffidOrigin = new AffidavitOriginBLL(objLogin);
            AffidavitOriginFinder affidOriginFinder = new AffidavitOriginFinder();
            IList<AffidavitOrigin> lstAffidOrigin = new List<AffidavitOrigin>();

            // Dates are parsed with the thread culture, rewritten as year/month/day and parsed
            // back, so any time part is dropped; for example, "15/03/2024" under a day-first
            // culture becomes 15 March 2024 at midnight.
            if (txtInitialDate.Text != string.Empty)
                dtFechaInicial = Convert.ToDateTime(txtInitialDate.Text).ToString("yyyy/MM/dd");

            string dtFechaFinal = string.Empty;
            if (txtFinalDate.Text != string.Empty)
                dtFechaFinal = Convert.ToDateTime(txtFinalDate.Text).ToString("yyyy/MM/dd");

            string sCulture = Session["culture"].ToString();

            affidOriginFinder.Reference = Reference;

            // Empty date boxes leave StartDate and EndDate unset on the finder, so that side of
            // the range is not sent.
            if (dtFechaInicial.Trim() != string.Empty)
                affidOriginFinder.StartDate = DateTime.Parse(dtFechaInicial);
            if (dtFechaFinal.Trim() != string.Empty)
                affidOriginFinder.EndDate = DateTime.Parse(dtFechaFinal);
            affidOriginFinder.IdOriginEntity = IdOriginEntity;
            affidOriginFinder.IdCompany = IdCompany;
            // The BLL method depends on whether the entity is the company itself; for example,
            // company 12 with entity 12 uses Select, and company 12 with entity 40 uses
            // SelectAffidavitOriginNotCIA.
            if (IdCompany == IdOriginEntity)
                lstAffidOrigin = bllAffidOrigin.Select(affidOriginFinder);
            else
                lstAffidOrigin = bllAffidOrigin.SelectAffidavitOriginNotCIA(affidOriginFinder);
            return lstAffidOrigin;
        }

        /// <summary>
        /// Efectuar la búsqueda de acorde de los filtros
        /// </summary>
        private void Buscar()
        {
            IList<AffidavitOrigin> tblBusqueda = new List<AffidavitOrigin>();

            tblBusqueda = ConsultarCertificadOrigen();
            // Three outcomes: no rows shows the empty-search message; 1 to 150 rows binds the grid
            // and shows the count; more than 150 hides the results and asks for narrower filters,
            // so 150 rows are shown and 151 are not.
            if (tblBusqueda.Count > 0)
            {
                if (tblBusqueda.Count > 150)
                {

                    divDetalleCertificado.Visible = false;
                    tblCertificadoOrigen.Visible = false;
                    lblMensajes2.Text = LocRM.GetString("AfinarBusqueda");
                }
                else
                {
                    lblMensajes2.Text = LocRM.GetString("RegistrosEncontrados") + ": " + tblBusqueda.Count.ToString();
                    tblCertificadoOrigen.Visible = true;
                  
                    grdAffidOrigen.DataSource = tblBusqueda;
                    grdAffidOrigen.DataBind();

                    // Any open certificate detail is hidden whenever a new result is shown.
                    divDetalleCertificado.Visible = false;
                }
            }
            else
            {
                divDetalleCertificado.Visible = false;
                tblCertificadoOrigen.Visible = false;
                lblMensajes2.Text = LocRM.GetString("BusquedaNula");

            }
        }

        public void BuscarEnCombo(DropDownList Combo, string Valor)
        {
            // Selects the first item whose value matches; with no match, the current selection is
            // left unchanged.
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    break;
                }
            }
        }

        public void BuscarEnCombo(HtmlSelect Combo, string Valor)
        {
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Value == Valor)
                {
                    Combo.SelectedIndex = i;
                    break;
                }
            }
        }

        public void BuscarEnComboXTexto(DropDownList Combo, string Texto)
        {
            // Relies on a "-1" item, such as the placeholder LlenarCombo adds, to fall back on
            // when no item text matches; the first text match then replaces that selection.
            Combo.SelectedValue = "-1";
            for (int i = 0; i <= Combo.Items.Count - 1; i++)
            {
                if (Combo.Items[i].Text == Texto)
                {
                    Combo.SelectedIndex = i;
                    break;
                }
            }
        }

        private void SeleccionaExportacion()
        {
            DataTable dtResultado;

            string Cadena = ApplicationSettings.ConnectionString;
            dtResultado = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarDatosEntidad(Cadena, "C", Convert.ToInt32(Session["IdCompania"].ToString()), Convert.ToInt32(Session["IdCompania"].ToString())).Tables[0];
            dtResultado = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Cadena, Convert.ToInt32(dtResultado.Rows[0]["IdPais"]), 1, true, Session["culture"].ToString()).Tables[0];

            int iIdProveedor = int.MinValue;
            // A PC query value takes precedence over the session; an empty PC leaves the
            // int.MinValue marker, meaning no entity. Only when PC is absent does a session user
            // of type "L" supply the entity.
            if (Request.QueryString["PC"] != null)
            {
                if (!Request.QueryString["PC"].ToString().Equals(string.Empty))
                    iIdProveedor = int.Parse(Request.QueryString["PC"]);
            }
            else
            {
                if (Session["Tipo"].ToString() == "L")
                    iIdProveedor = int.Parse(Session["IdEntidad"].ToString());
            }
            if (iIdProveedor != int.MinValue)
            {
                int IdPais = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPaisdEntidad(Cadena, iIdProveedor);
                dtResultado = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Cadena, IdPais, 1, true, Session["culture"].ToString()).Tables[0];
                dtResultado = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(Cadena, iIdProveedor, Session["culture"].ToString()).Tables[0];
            }
            else
            {
                LlenarImportador();

            }

            // The third detail column is relabelled for the export view; SeleccionaImportacion
            // sets it back to the supplier label.
            grdDetalleCertificado.Columns[2].HeaderText = LocRM.GetString("ParteCliente");
        }



        private void SeleccionaImportacion()
        {

            DataTable dtResultado;
            string Cadena = ApplicationSettings.ConnectionString;
            string Cultura = Session["culture"].ToString();

            dtResultado = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarDatosEntidad(Cadena, "C", Convert.ToInt32(Session["IdCompania"].ToString()), Convert.ToInt32(Session["IdCompania"].ToString())).Tables[0];
            dtResultado = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Cadena, Convert.ToInt32(dtResultado.Rows[0]["IdPais"]), 1, true, Session["culture"].ToString()).Tables[0];

            // Same selection as in SeleccionaExportacion, except that the session fallback applies
            // to users of type "P".
            int iIdProveedor = int.MinValue;
            if (Request.QueryString["PC"] != null)
            {
                if (Request.QueryString["PC"].Length > 0)
                    iIdProveedor = int.Parse(Request.QueryString["PC"]);
            }
            else
            {
                if (Session["Tipo"].ToString() == "P")
                    iIdProveedor = int.Parse(Session["IdEntidad"].ToString());
            }
            if (iIdProveedor != int.MinValue)
            {
                int IdPais = MELTEMEX.SupplyTrack.Clases.clsEntidad.ConsultarPaisdEntidad(Cadena, iIdProveedor);
                dtResultado = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(Cadena, IdPais, 1, true, Session["culture"].ToString()).Tables[0];
                dtResultado = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(Cadena, iIdProveedor, Cultura).Tables[0];
            }
            grdDetalleCertificado.Columns[2].HeaderText = LocRM.GetString("ParteProv");
        }

        private void LlenarImportador()
        {
            DataTable dtResultado;

            string Cadena = ApplicationSettings.ConnectionString;
            dtResultado = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, int.MinValue, 1, true, Session["culture"].ToString()).Tables[0];

        }

        /// <summary>
        /// Builds an HTML table of the entity's data into the given element; the label column gets
        /// PorcentajeFC percent of the width and the value column the rest, so 30 gives 30% and
        /// 70%.
        /// </summary>
        private void DesplegarDatosEntidad(HtmlGenericControl Etiqueta, int IdEntidad, int PorcentajeFC)
        {
            DataTable dtEntidad = MELTEMEX.SupplyTrack.Clases.clsEntidad.Consultar(ApplicationSettings.ConnectionString, IdEntidad, Session["culture"].ToString()).Tables[0];
            string RazonSocial = dtEntidad.Rows[0]["RazonSocial"].ToString();
            string NumeroEntidad = dtEntidad.Rows[0]["NumeroEntidad"].ToString();
            string RFC = dtEntidad.Rows[0]["RFC"].ToString();
            string Dir1 = dtEntidad.Rows[0]["Dir1"].ToString();
            string Dir2 = dtEntidad.Rows[0]["Dir2"].ToString();
            string Telefono1 = dtEntidad.Rows[0]["Telefono1"].ToString();
            string Contacto = dtEntidad.Rows[0]["Contacto"].ToString();
            string pgWeb1 = dtEntidad.Rows[0]["pgWeb1"].ToString();
            string email = dtEntidad.Rows[0]["email"].ToString();
            Etiqueta.InnerHtml = "<table border='0' width='100%' cellspacing=\"0\" celpadding=\"0\">" +
                "<tr><td width='" + PorcentajeFC + "%'><label class=\"labelEtiquetas\">" + LocRM.GetString("RazonSocial") + ":</label></td><td width='" + (100 - PorcentajeFC) + "%'><label class= \"labelDistribution\">" + RazonSocial + "</label></td></tr>" +
                "<tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("Numero") + ":</label></td><td><label class= \"labelDistribution\">" + NumeroEntidad + "</label></td></tr>" +
                "<tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("RFC") + ":</label></td><td><label class= \"labelDistribution\">" + RFC + "</label></td></tr>" +
                "<tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("Domicilio") + ":</label></td><td><label class= \"labelDistribution\">" + Dir1 + "</label></td></tr>" +
                "<tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("DomicilioFiscal") + ":</label></td><td><label class= \"labelDistribution\">" + Dir2 + "</label></td></tr>" +
                "<tr><td><label class=\"labelEtiquetas\">" + LocRM.GetString("Telefono") + ":</label></td><td><label class= \"labelDistribution\">" + Telefono1 + "</label></td> </tr></table>";
        }

        /// <summary>
        /// Switches from the results table to the detail view, titled with the reference typed in
        /// the filter, and loads the detail rows.
        /// </summary>
        private void Detalle()
        {
            lblDetalleCertificado.Text = LocRM.GetString("CertificadoOrigen") + ": " + txtReferencia.Value.Trim();
            lblMensajes2.Visible = false;
            tblCertificadoOrigen.Visible = false;
            divDetalleCertificado.Visible = true;
            ConsultaGridDetalle();
        }

        private void ConsultaGridDetalle()
        {

            // The "see all" button is hidden whenever the detail grid is reloaded.
            btnVerTodos.Visible = false;
            string Cadena = ApplicationSettings.ConnectionString;
            // The detail rows are read for the certificate id held in the hidden field
            // txtIdCertificadoOrigen.
            grdDetalleCertificado.DataSource = MELTEMEX.SupplyTrack.Clases.clsCertificadOrigen.ConsultarDetalles(Cadena, Convert.ToInt32(txtIdCertificadoOrigen.Value.ToString()));
            grdDetalleCertificado.DataBind();
        }


        private SupplyTrack.Objects.Settings getSettingsObject()
        {
            // Queries settings for the logged-in company and returns the first match, or null when
            // the company has none.
            SettingsBLL bll = new SettingsBLL(new LoginInfo());

            Settings objSettings = new Settings();
            IList<Settings> lstSettings = new List<Settings>();
            objSettings.IdCompany = getLoginInfo().IdCompany;

            lstSettings = bll.Select(objSettings);

            return lstSettings.Count > 0 ? lstSettings[0] : null;
        }

        private void Restricciones()
        {
            //Redireccionar a forma de Error si no tiene acceso
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("837"))
            if (Request.QueryString["Menu"] != null && Request.QueryString["Menu"] == "0")
                Response.Redirect("noacceso.aspx?OcultarMenu=1");
            else
                Response.Redirect("noacceso.aspx");
            // A user who has page access but lacks this second role can open the page but cannot
            // run a search.
            if (!new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("847"))//Visualizar
                btnBuscar.Enabled = false;           
        }

        #endregion

        protected void grdAffidOrigen_Select(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                 
                
               // Only the first record of the selection is used; its IdAffidavitOrigin value is
               // passed to the affidavit page, and the redirect ends this response.
               Hashtable row = (Hashtable)e.RecordsCollection[0];
                string swSelIdAffidOrigen = string.Empty;

                swSelIdAffidOrigen = row["IdAffidavitOrigin"].ToString();
                 Response.Redirect("AffidavitOrigen.aspx?IdAffidavitOrigen="+swSelIdAffidOrigen);

            }

            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }

        }
         
        protected void grdAffidOrigen_OnPageIndexChanging(Object sender, System.Web.UI.WebControls.GridViewPageEventArgs e)
        {
            try
            {

                // Paging re-runs the query from the current filter fields instead of reusing the
                // earlier result, so the new page reflects whatever the filters hold now.
                grdAffidOrigen.PageIndex = e.NewPageIndex;
                grdAffidOrigen.DataSource = ConsultarCertificadOrigen();

                grdAffidOrigen.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// Evento deshabiltiado 
        /// </summary>
        protected void btnDetalleProveedor_Click(object sender, EventArgs e)
        {
        }

        protected void lnkProveedores_Click(object sender, EventArgs e)
        {
            try
            {
                string NumeroEntidad = string.Empty;
                // The typed entity number, when present, is passed on so the popup opens already
                // filtered by it.
                if (!txtEntidad.Value.Equals(string.Empty))
                    NumeroEntidad = "&NumeroEntidad=" + txtEntidad.Value;

                // The Funcion=ConsultarEntidad1 parameter matches the postback source that
                // Page_Load checks when the popup returns a choice. The script key is built from
                // the current time so the block is registered again on every click. ScriptManager
                // is used so the script also runs after a partial postback.
                ScriptManager.RegisterClientScriptBlock(this.Page, this.GetType(), DateTime.Now.ToString(), "window.open('Entidades.aspx?Funcion=ConsultarEntidad1&OcultarCampos=Si&CtlRetorno=&Tipo=P" + NumeroEntidad + "','searchEntity','width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
                
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.IsValid = false;
                cusError.ErrorMessage = ex.Message;
            }
        }


        /// <summary>
        /// Inserts a header row before each run of rows with the same Pais, so rows must already be
        /// grouped by country. For [MX, MX, US] the result is [header MX, MX, MX, header US, US].
        /// </summary>
        private void EncabezadoProductores(DataTable dt)
        {
            string pais = string.Empty;
            string paisAnt = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                pais = dt.Rows[i]["Pais"].ToString();
                if (pais != paisAnt)
                {
                    paisAnt = pais;
                    DataRow dtRow = dt.NewRow();
                    // Header rows carry "Encabezado" in Pais, which grdProductores_ItemDataBound
                    // detects, and the country name in RazonSocial; IdEntidad is left empty.
                    dtRow["Seleccionado"] = false;
                    dtRow["Pais"] = "Encabezado";
                    dtRow["RazonSocial"] = pais;
                    dt.Rows.InsertAt(dtRow, i);
                    // Skips past the row just moved down by the insert, so it is not compared
                    // again and gets no second header.
                    i++;
                }
            }

        }

        /// <summary>
        /// Limpiar los filtros y el resultado de la búsqueda
        /// </summary>
        protected void btnCleanFields_Click(object sender, EventArgs e)
        {
            // Only the import view clears the chosen entity; in the export view txtIdEntidad keeps
            // the company id, so a later search still filters by it even though the visible number
            // is cleared below.
            if (rbtnTipoAffidavit.SelectedValue == "Imp")
            {
                txtIdEntidad.Value = "-1";
                txtEntidad.Value = string.Empty;
                lblRazonSocialExportador.Text = string.Empty;
                lblRFCExportador.Text = string.Empty;
                lblDomicilioExportador.Text = string.Empty;
                lblCiudadExportador.Text = string.Empty;
                lblCPExportador.Text = string.Empty;
                lblEstadoExportador.Text = string.Empty;
                lblPaisExportador.Text = string.Empty;
            }
            txtInitialDate.Text = "";
            cldOrderDate.SelectedDate = DateTime.MinValue;
            txtFinalDate.Text = "";
            CalendarFinalDate.SelectedDate = DateTime.MinValue;
            txtReferencia.Value = "";
            txtEntidad.Value = "";
            lblMensajes2.Text = "";
            // Binding null empties the results grid, and the table that holds it is hidden.
            grdAffidOrigen.DataSource = null;
            grdAffidOrigen.DataBind();
            tblCertificadoOrigen.Visible = false;
            lblMensajes2.Text = string.Empty;
        }

        /// <summary>
        /// Cambiar entre affidavits de exportación e importación
        /// </summary>
        protected void rbtnTipoAffidavit_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Clears and hides the previous results first, so results of one affidavit type
                // are never shown under the other.
                tblCertificadoOrigen.Visible = false;
                grdAffidOrigen.DataSource = null;
                grdAffidOrigen.DataBind();
                // Export fixes the entity to the session company and locks the picker; any other
                // value clears the entity back to "-1" and unlocks the picker so an import entity
                // can be chosen.
                if (rbtnTipoAffidavit.SelectedValue.Equals("Exp"))
                {
                    EntidadBLL bllEntidad = new EntidadBLL(getLoginInfo());
                    // The company is looked up through the entity BLL first; when it is not found,
                    // the fields are not filled but the picker is still locked.
                    Entidad objCompania = bllEntidad.Select(int.Parse(Session["IdCompania"].ToString()));
                    if (objCompania != null)
                    {
                        txtEntidad.Value = objCompania.NumeroEntidad;
                        txtIdEntidad.Value = Session["IdCompania"].ToString();
                        ConsultarDatosCompania();
                    }
                    txtEntidad.Disabled = true;
                    btnDetalleProveedor.Enabled = false;
                    lnkProveedores.Enabled = false;
                }
                else
                {
                    txtIdEntidad.Value = "-1";
                    txtEntidad.Value = string.Empty;
                    lblRazonSocialExportador.Text = string.Empty;
                    lblRFCExportador.Text = string.Empty;
                    lblDomicilioExportador.Text = string.Empty;
                    lblCiudadExportador.Text = string.Empty;
                    lblCPExportador.Text = string.Empty;
                    lblEstadoExportador.Text = string.Empty;
                    lblPaisExportador.Text = string.Empty;
                    txtEntidad.Disabled = false;
                    btnDetalleProveedor.Enabled = true;
                    lnkProveedores.Enabled = true;
                }
                lblMensajes2.Text = string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                cusError.ErrorMessage = ex.Message;
                cusError.IsValid = false;
            }
        }
    }


}
