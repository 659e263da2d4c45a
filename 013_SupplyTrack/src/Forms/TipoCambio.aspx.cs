/*
 * Web form for maintaining exchange rates between two currencies, either as an official rate or as
 * a rate tied to the session's company. Page_Load sets the session culture, checks roles,
 * localizes the texts and fills both currency lists. The buttons then call clsCatalogos to search,
 * save or delete rates. CargarGrid caches the last shown result table in ViewState so paging can
 * rebind without querying again, while ViewState["IdTipoCambio"] holds the rate being edited and
 * is passed to the save and delete calls. Selecting a grid row copies its cells back into the
 * fields, and LimpiarControles resets the fields, the selection and that id together.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Configuration;
using System.Text;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using MELTEMEX.SupplyTrack.Clases;

namespace SupplyTrack.Formas
{
    /// <summary>
    /// Inherits getSupplyTrackErrorMessage and getLoginInfo from SupplyTrackPage; every handler
    /// below routes SupplyTrackValidationException through them into the custom validator cust.
    /// </summary>
    public class TipoCambio : SupplyTrackPage
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        /// <summary>
        /// Recreated in every Page_Load from the AppStrings setting, so it is set before control
        /// events run on postbacks; ItemDataBound still checks it for null.
        /// </summary>
        protected System.Resources.ResourceManager LocRM;

        #region Controls

        protected System.Web.UI.ScriptManager scriptManager1;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button btnClearFields;
        protected System.Web.UI.UpdatePanel udpFields;
        protected System.Web.UI.WebControls.DropDownList cboMonedaOrigen;
        protected System.Web.UI.WebControls.CompareValidator compMonedaOrigen ;
        protected System.Web.UI.WebControls.DropDownList cboMonedaDestino;
        protected System.Web.UI.WebControls.CompareValidator compMonedaDestino;
        protected System.Web.UI.WebControls.TextBox txtFechaInicial;
        protected DrameTec.Calendar2.Calendar calFechaInicial;
        protected AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqFechaInicial;
        protected System.Web.UI.WebControls.CompareValidator compFechaInicial;
        protected AjaxControlToolkit.MaskedEditValidator mevDate;
        protected System.Web.UI.WebControls.TextBox txtFechaFinal;
        protected DrameTec.Calendar2.Calendar calFechaFinal;
        protected AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected System.Web.UI.WebControls.CompareValidator compFechaFinal;
        protected System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidatorFechaFinal;
        protected AjaxControlToolkit.MaskedEditValidator mevEndDate; 
        protected System.Web.UI.WebControls.TextBox txtTipoCambio;
        protected System.Web.UI.WebControls.RequiredFieldValidator reqTipoCambio;
        protected System.Web.UI.WebControls.CompareValidator compTipoCambio;
        protected System.Web.UI.WebControls.RadioButton rdbOficial;
        protected System.Web.UI.WebControls.RadioButton rdbCompania;
        protected System.Web.UI.UpdatePanel udpMessages;
        protected System.Web.UI.WebControls.ValidationSummary ValidationSummary;
        protected System.Web.UI.WebControls.CustomValidator cust;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnEliminar;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.UpdatePanel udpGrid;
        protected System.Web.UI.WebControls.Label lblResultado;
        protected System.Web.UI.HtmlControls.HtmlGenericControl EncabezadoGrid;
        protected System.Web.UI.WebControls.DataGrid grdTipoCambio;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
      
        #endregion

        #region "Events"

        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // The culture is set on every request, not only the first, because it drives
                // Convert.ToDateTime, float.Parse and the resource lookups in later postback
                // handlers; CreateSpecificCulture turns a neutral name such as "es" into a
                // specific culture such as "es-ES", which formatting needs.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);

                // The base name of the string resources comes from the AppStrings application
                // setting and is looked up in this assembly.
                LocRM = new ResourceManager((ConfigurationSettings.AppSettings["AppStrings"]), Assembly.GetExecutingAssembly());
                if (!IsPostBack)
                {
                    // Without the first role code the user is sent away; Response.Redirect with
                    // one argument ends the response, so nothing below it runs for that user.
                    if (!new SecurityBLL((LoginInfo) Session["objLoginInfo"]).IsInRole("965"))
                        Response.Redirect("noacceso.aspx");
                    // Each of the three buttons is enabled by its own role code, and a new
                    // SecurityBLL is built for each check from the login stored in the session.
                    btnAplicar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("966");
                    btnEliminar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1603");
                    btnBuscar.Enabled = new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("967");
                    
                    #region "Referencias a LocRM"
                    //Titulo del IFrame
                    rdbOficial.Text = LocRM.GetString("Oficial");
                    rdbCompania.Text  =LocRM.GetString("Compania");
                    //Validadciones                                           
                    compMonedaOrigen.ToolTip = LocRM.GetString("reqRequerido1");
                    compMonedaOrigen.ErrorMessage = LocRM.GetString("reqRequerido");
                    compMonedaDestino.ToolTip = LocRM.GetString("reqRequido1");
                    compMonedaDestino.ErrorMessage = LocRM.GetString("reqRequido");
                    reqTipoCambio.ToolTip = LocRM.GetString("reqRequerido1");
                    reqTipoCambio.ErrorMessage = LocRM.GetString("reqRequerido");
                    compTipoCambio.ToolTip = LocRM.GetString("regIncorrecto");
                    compTipoCambio.ErrorMessage = LocRM.GetString("regIncorrecto");
                    reqFechaInicial.ToolTip = LocRM.GetString("reqRequerido1");
                    reqFechaInicial.ErrorMessage = LocRM.GetString("reqRequerido");
                    compFechaInicial.ToolTip = LocRM.GetString("regIncorrecto");
                    compFechaInicial.ErrorMessage = LocRM.GetString("regIncorrecto");
                    // The end-date comparison takes its text from the Errors resource class
                    // instead of LocRM.
                    compFechaFinal.ToolTip = Resources.Errors.BLL231;
                    compFechaFinal.ErrorMessage = Resources.Errors.BLL231;
                    //Botones
                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnEliminar.Text = LocRM.GetString("Eliminar");
                    btnBuscar.Text = LocRM.GetString("Buscar");
                    //Botones del grid
                    grdTipoCambio.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    //Encabezados del grid
                    grdTipoCambio.Columns[2].HeaderText = LocRM.GetString("De");
                    // Columns 1 and 3 get no header here; they carry the currency ids that
                    // grdTipoCambio_SelectedIndexChanged reads back.
                    grdTipoCambio.Columns[4].HeaderText = LocRM.GetString("A");
                    grdTipoCambio.Columns[5].HeaderText = LocRM.GetString("FechaInicial");
                    grdTipoCambio.Columns[6].HeaderText = LocRM.GetString("FechaFinal");
                    grdTipoCambio.Columns[7].HeaderText = LocRM.GetString("TipoCambio");
                    #endregion

                    #region "Combo"
                    DataView dv;
                    // Both currency lists are bound from the same catalog view, which CargarCombo
                    // sorts by Nombre, and both start on the placeholder "-1".
                    dv = clsCatalogos.ConsultaCatalogo(ApplicationSettings.ConnectionString, Int32.MinValue, 2, true, Session["culture"].ToString()).Tables[0].DefaultView;                     
                    CargarCombo(cboMonedaOrigen, dv, "Nombre", "IdCatalogo", "Nombre", "-1");
                    CargarCombo(cboMonedaDestino, dv, "Nombre", "IdCatalogo", "Nombre", "-1");
                    #endregion

                //Inicializar los viewstate
                    this.ViewState.Add("tblTipoCambio", null);
                    this.ViewState.Add("IdTipoCambio", null);

                    // The grid header and the delete button stay hidden until a search shows rows
                    // or a rate is selected or saved.
                    EncabezadoGrid.Visible = false;
                    btnEliminar.Visible = false;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught; its message becomes the error
                // text of cust, which is marked invalid so it shows like a failed validation, and
                // any other exception propagates.
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            // Grid event handlers are attached before base.OnInit, so they are wired for the rest
            // of the page life cycle.
            base.OnInit(e);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grdTipoCambio.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.grdTipoCambio_PageIndexChanged);
            this.grdTipoCambio.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.grdTipoCambio_ItemDataBound);
        }

        #region "Métodos"
        /// <summary>
        /// Binds the list to the view sorted by strSort, appends the placeholder, then selects
        /// strSelectedValue when it exists or the placeholder otherwise; sorting changes the shared
        /// view, so a later binding of the same view sees the same order.
        /// </summary>
        private void CargarCombo(DropDownList cbo, DataView dv, string strSort, string strValue, string strText, string strSelectedValue)
        {
            try
            {
                dv.Sort = strSort;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
                // Added after DataBind because DataBind rebuilds the item list, so the placeholder
                // ends up as the last item.
                cbo.Items.Add(new ListItem("(------)", "-1"));

                // Example: with strSelectedValue "-1" the placeholder itself is found and
                // selected; an id absent from the catalog also falls back to "-1".
                if (cbo.Items.FindByValue(strSelectedValue) == null)
                    cbo.SelectedValue = "-1";
                else
                    cbo.SelectedValue = strSelectedValue;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Resets both currencies to the placeholder, empties the rate and date boxes, clears the
        /// grid selection and the edited id, and hides delete, so after this call the delete button
        /// is never visible without an id.
        /// </summary>
        private void LimpiarControles()
        {
            cboMonedaOrigen.SelectedValue = "-1";
            cboMonedaDestino.SelectedValue = "-1";
            txtTipoCambio.Text = string.Empty;

            txtFechaInicial.Text = string.Empty;
            // new DateTime(0) equals DateTime.MinValue, the same value TryParse gives for empty
            // text, so udpFields_Load finds no mismatch on the next postback.
            calFechaInicial.SelectedDate = new DateTime(0);

            txtFechaFinal.Text = string.Empty;
            calFechaFinal.SelectedDate = new DateTime(0);

            btnEliminar.Visible = false;

            grdTipoCambio.SelectedIndex = -1;
            
            this.ViewState["IdTipoCambio"] = null;

            // The result count is kept while the grid is shown; btnNuevo hides the grid first so
            // that this line also clears the label.
            if (!grdTipoCambio.Visible)
                lblResultado.Text = string.Empty;
        }

        /// <summary>
        /// Builds the filter from the form and queries rates; empty date boxes are sent as empty
        /// strings, and the currency ids are sent as selected, including the placeholder "-1".
        /// </summary>
        private void CargarGrid()
        {
			//Método que carga el Grid de acuerdo al filtro del usuario
         try
            {
                String strConn = ApplicationSettings.ConnectionString;
                String strFechaInicial = string.Empty;
                String strFechaFinal = string.Empty;


                
                // Dates are parsed with the session culture set in Page_Load and sent as eight
                // digits ordered year, month, day; text that does not parse throws
                // FormatException, which this catch does not handle.
                if (txtFechaInicial.Text != string.Empty)
                    strFechaInicial  = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
                if (txtFechaFinal.Text != string.Empty)
                    strFechaFinal = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");

                // Int32.MinValue is sent whenever the company option is unchecked, which covers
                // the official option; otherwise the session company id is parsed and sent.
                Int32 IdCompania = Int32.MinValue;
                if (rdbCompania.Checked)
                    IdCompania = Int32.Parse( Session["IdCompania"].ToString());
            
                DataTable Tabla = clsCatalogos.ConsultarTipoCambio(strConn, int.Parse(cboMonedaOrigen.SelectedValue), int.Parse(cboMonedaDestino.SelectedValue), strFechaInicial, strFechaFinal,Session["culture"].ToString(),IdCompania).Tables[0];

                // Zero rows shows the empty-search message and hides grid and header; the table
                // cached in ViewState keeps its earlier value.
                if (Tabla.Rows.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula"); 
                    grdTipoCambio.Visible = false;
                    EncabezadoGrid.Visible = false;
                }
                else
                {
                    // More than 100 rows hides the grid and asks for a narrower search: 101 rows
                    // shows nothing, while exactly 100 rows shows the grid with the label text
                    // followed by ": 100".
                    if (Tabla.Rows.Count > 100)	//Limite de registros alcanzado
                    {
                        grdTipoCambio.Visible = false;
                        EncabezadoGrid.Visible = false;
                        lblResultado.Text = LocRM.GetString("AfinarBusqueda");
                    }
                    else
                    {                       
                        lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + Tabla.Rows.Count.ToString();
                        EncabezadoGrid.Visible = true;
                        grdTipoCambio.Visible = true;
                        grdTipoCambio.DataSource = Tabla;
                        grdTipoCambio.DataBind();

                        // The table is cached only when the grid is shown, so paging rebinds the
                        // same rows without running the query again.
                        this.ViewState["tblTipoCambio"] = Tabla;
                    }
                }
                
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        #endregion

        #region "Handlers"
     

        /// <summary>
        /// Hiding the grid before LimpiarControles makes that method clear the result label as
        /// well.
        /// </summary>
        protected void btnNuevo_Click(object sender, System.EventArgs e)
        {
            try
            {
                EncabezadoGrid.Visible = false;
                grdTipoCambio.Visible = false;
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Saves the form as a rate, refreshes invoices with the rate in effect now, then either
        /// reloads the grid or patches the selected row in place.
        /// </summary>
        protected void btnAplicar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Stops when any validator on the page has failed, so the parsing below only sees
                // input that passed validation.
                if (!Page.IsValid)
                    return;

                string strConn = ApplicationSettings.ConnectionString;
                int intIdTipoCambio = Int32.MinValue;
                string strFechaInicial = string.Empty;
                string strFechaFinal = string.Empty;
                //14.03.2013 añadido compañia
                Int32 IdCompania = Int32.MinValue;

                if (rdbCompania.Checked)
                    IdCompania = Int32.Parse(Session["IdCompania"].ToString());

                // A null id leaves Int32.MinValue, so the save call gets Int32.MinValue for a rate
                // not yet stored and the stored id otherwise.
                if (this.ViewState["IdTipoCambio"] != null)
                    intIdTipoCambio = int.Parse(this.ViewState["IdTipoCambio"].ToString());
                
                if (txtFechaInicial.Text != string.Empty)
                    strFechaInicial = Convert.ToDateTime(txtFechaInicial.Text).ToString("yyyyMMdd");
                if (txtFechaFinal.Text != string.Empty)
                    strFechaFinal = Convert.ToDateTime(txtFechaFinal.Text).ToString("yyyyMMdd");

                // float.Parse uses the thread culture, so the decimal separator follows the
                // session culture; the call returns the rate id, or -1, which is handled below.
                intIdTipoCambio = clsCatalogos.AplicarTipoCambio(strConn, intIdTipoCambio, int.Parse(cboMonedaOrigen.SelectedValue), int.Parse(cboMonedaDestino.SelectedValue), float.Parse(txtTipoCambio.Text), strFechaInicial, strFechaFinal,IdCompania);

                //Se agrega busqueda del tipo de cambio vigente del día
                TipoCambioBLL TipoCambioBLL = new TipoCambioBLL(getLoginInfo());
                // Looks up the rate in effect at the current date and time and, when one exists
                // with a value above zero, passes its company, dates and currencies to the invoice
                // update; this runs before the -1 check, so it also runs when the save returned
                // -1.
                SupplyTrack.Objects.TipoCambio objTipoCambio = TipoCambioBLL.SelectExchangeRate(DateTime.Now);
                if (objTipoCambio !=null && objTipoCambio.TipoDeCambio>0)
                {
                    clsCatalogos.ActualizarFacturasTipoCambio(strConn, objTipoCambio.IdCompania, objTipoCambio.TipoDeCambio, objTipoCambio.FechaInicial.ToString(), objTipoCambio.FechaFinal.ToString(), objTipoCambio.IdMonedaOrigen, objTipoCambio.IdMonedaDestino);
                }
                //  << Fin del Cambio


                if (intIdTipoCambio == -1)
                {
                    // A -1 from the save shows the validity-period message and returns, leaving
                    // the id in ViewState and the grid unchanged.
                    cust.ErrorMessage = LocRM.GetString("errVigenciaTipoCambio");
                    cust.IsValid = false;
                    return;
                }

                // Storing the returned id makes the next save and a delete act on this rate.
                this.ViewState["IdTipoCambio"] = intIdTipoCambio;
 
                // With no row selected, the grid is reloaded with the current filters and delete
                // is shown; with a row selected, its cells are overwritten without a query, and
                // the cached table is not changed, so paging later shows the values from the last
                // search.
                if (grdTipoCambio.SelectedIndex == -1)
                {
                    CargarGrid();
                    btnEliminar.Visible = true;
                }
                else
                {                        
                    // Cells 1 and 3 hold currency ids, 2 and 4 their names, 5 and 6 the dates as
                    // typed, 7 the rate and 8 the company id, which is Int32.MinValue as text for
                    // an official rate.
                    grdTipoCambio.SelectedItem.Cells[1].Text = cboMonedaOrigen.SelectedValue;
                    grdTipoCambio.SelectedItem.Cells[2].Text = cboMonedaOrigen.SelectedItem.Text;
                    grdTipoCambio.SelectedItem.Cells[3].Text = cboMonedaDestino.SelectedValue;
                    grdTipoCambio.SelectedItem.Cells[4].Text = cboMonedaDestino.SelectedItem.Text;
                    grdTipoCambio.SelectedItem.Cells[5].Text = txtFechaInicial.Text;
                    grdTipoCambio.SelectedItem.Cells[6].Text = txtFechaFinal.Text;  
                    grdTipoCambio.SelectedItem.Cells[7].Text = txtTipoCambio.Text;
                    //16.03.2013 añadido compañia
                    grdTipoCambio.SelectedItem.Cells[8].Text = IdCompania.ToString();
                    
                }                        
                // The result count is cleared after every save that was not rejected.
                lblResultado.Text = string.Empty;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Needs an id in ViewState; the delete button is only made visible after an id is set.
        /// LimpiarControles runs before CargarGrid, so the grid reloads with both currencies on the
        /// placeholder and both dates empty.
        /// </summary>
        protected void btnEliminar_Click(object sender, System.EventArgs e)
        {
            try
            {
                clsCatalogos.EliminarTipoCambio(ApplicationSettings.ConnectionString, int.Parse( this.ViewState["IdTipoCambio"].ToString()));
                LimpiarControles();
                CargarGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void btnBuscar_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Returns to the first page and drops the selection, so a page index or row from
                // the earlier result is not carried into the new one.
                grdTipoCambio.CurrentPageIndex = 0;
                grdTipoCambio.SelectedIndex = -1;
                CargarGrid();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Reads the selected row's record id from DataKeys and makes it the edited id; a currency
        /// id in cell 1 or 3 that is missing from its list falls back to the placeholder.
        /// </summary>
        protected void grdTipoCambio_SelectedIndexChanged(object sender, System.EventArgs e)
        {
         try
            {
                DateTime DatFecha;
                int intIdTipoCambio = int.Parse(grdTipoCambio.DataKeys[grdTipoCambio.SelectedIndex].ToString());
                this.ViewState["IdTipoCambio"] = intIdTipoCambio;
                //cargar los campos

                if (cboMonedaOrigen.Items.FindByValue(grdTipoCambio.SelectedItem.Cells[1].Text) == null)
                    cboMonedaOrigen.SelectedValue = "-1";
                else 
                    cboMonedaOrigen.SelectedValue = grdTipoCambio.SelectedItem.Cells[1].Text;
                
                if (cboMonedaDestino.Items.FindByValue(grdTipoCambio.SelectedItem.Cells[3].Text) == null)
                    cboMonedaDestino.SelectedValue = "-1";
                else 
                    cboMonedaDestino.SelectedValue = grdTipoCambio.SelectedItem.Cells[3].Text;

                // The cell text goes through HtmlDecode before reaching the box; a date that
                // TryParse rejects sets the calendar to DateTime.MinValue.
                txtFechaInicial.Text = Server.HtmlDecode(grdTipoCambio.SelectedItem.Cells[5].Text);
                DateTime.TryParse(txtFechaInicial.Text, out DatFecha);
                calFechaInicial.SelectedDate = DatFecha;

                txtFechaFinal.Text = Server.HtmlDecode(grdTipoCambio.SelectedItem.Cells[6].Text);
                DateTime.TryParse(txtFechaFinal.Text, out DatFecha);
                calFechaFinal.SelectedDate = DatFecha;

                // The rate text from cell 7 is copied back as shown in the grid.
                txtTipoCambio.Text = Server.HtmlDecode(grdTipoCambio.SelectedItem.Cells[7].Text);

                // A selected row always has an id stored above, so delete can be offered.
                btnEliminar.Visible = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Clears fields and selection, then rebinds the requested page from the table cached by
        /// CargarGrid; no query runs, so the rows are those of the last search that showed the
        /// grid.
        /// </summary>
        private void grdTipoCambio_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            try
            {
                LimpiarControles();
    
                grdTipoCambio.CurrentPageIndex = e.NewPageIndex;
 
                DataTable dat = ((DataTable)this.ViewState["tblTipoCambio"]);
                grdTipoCambio.DataSource = dat; 
                grdTipoCambio.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// For data rows, including the selected row, sets the localized text of the LinkButton
        /// that the select column renders as the first control of cell 0; header, footer and pager
        /// rows are skipped.
        /// </summary>
        private void grdTipoCambio_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
         try
            {
                if (e.Item.ItemType == ListItemType.Item
                    || e.Item.ItemType == ListItemType.AlternatingItem
                    || e.Item.ItemType == ListItemType.SelectedItem) 
                {
                    //Título de los Botones
                    if (LocRM != null)
                    {
                        ((LinkButton)e.Item.Cells[0].Controls[0]).Text = LocRM.GetString("Seleccionar");  

                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        #region "Handlers UpdatePanels"
        /// <summary>
        /// On postbacks keeps each calendar in step with its text box: text that parses sets that
        /// date, empty or unparsable text sets DateTime.MinValue, and the calendar is only assigned
        /// when the value differs.
        /// </summary>
        protected void udpFields_Load(object sender, EventArgs e)
        {
            try
            {
                if (IsPostBack)
                {
                    DateTime dFecha;

                    DateTime.TryParse(txtFechaInicial.Text, out dFecha);
                    if (dFecha != calFechaInicial.SelectedDate)
                        calFechaInicial.SelectedDate = dFecha;

                    DateTime.TryParse(txtFechaFinal.Text, out dFecha);
                    if (dFecha != calFechaFinal.SelectedDate)
                        calFechaFinal.SelectedDate = dFecha;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void udpGrid_Load(object sender, EventArgs e)
        {
            try
            {
                // Registered on every load of the grid panel, including partial postbacks, so the
                // client function Formato runs after each refresh; the key updateGrid keeps it to
                // one registration per response.
                ScriptManager.RegisterStartupScript(sender as Control, this.GetType(), "updateGrid", "Formato();", true); 
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        #endregion
        protected void grdTipoCambio_ItemCreated(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
        {
            try
            {
                // Pager rows get their ColumnSpan written out as an explicit colspan attribute;
                // the Cells.Count check guards the index.
                if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
                {
                    e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }       

        /// <summary>
        /// Unlike btnNuevo it leaves the grid as it is, so the result label stays while the grid is
        /// shown.
        /// </summary>
        protected void btnClearFields_Click(object sender, System.EventArgs e)
        {
            try
            {
                LimpiarControles();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        #endregion
        #endregion
    }
}
