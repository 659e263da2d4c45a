/*
 * Runs an ASP.NET Web Forms page that searches, creates and updates patent records (number,
 * country, active flag) and manages what hangs off one patent: its aduana links, a
 * send-to-custom-broker setting and three consecutive-number ranges (SAAIM3, AvisoTraslado,
 * ArchivoPago). On the first request Page_Load localizes the controls, checks roles and fills the
 * country list. On every request it also answers two postback signals. Search results are kept in
 * ViewState, so paging rebinds without querying again. Selecting a row copies it into the edit
 * controls, and Seleccionar then loads the dependent aduanas, broker setting and range values. The
 * hidden field txtIdPatente holds the current patent id and ties the page together: Apply updates
 * when it is positive and inserts otherwise, and the range dialogs and aduana deletion act only
 * when it parses, while LimpiarControles empties it and hides every dependent control.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.Formas
{
    public partial class Patentes1 : SupplyTrackPage
    {
        protected HtmlTableCell tdExaminar;
        protected HtmlTableCell tdMenu;
        protected CompareValidator CompareValidator1;
        protected System.Web.UI.WebControls.Image Image1;
        protected System.Web.UI.WebControls.Image Image2;
        protected System.Web.UI.WebControls.Image Image3;
        protected System.Web.UI.WebControls.Image Image4;
        protected HtmlTable tblEncabezado2;
        protected HtmlTable tblEncabezado1;
        protected TextBox TextBox1;
        /// <summary>
        /// Resource manager for localized text, recreated at the start of every Page_Load from the
        /// assembly resources named by the AppStrings setting, so that CargarGrid and ItemDataBound
        /// can read it later in the same request.
        /// </summary>
        protected ResourceManager LocRM;

        #region 1. General
        /// <summary>
        /// Paginacion Codigo   Actionpath:Catalogos/Patentes1.aspx
        /// Last update:20180223
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Both thread cultures come from the session value, so number formatting and the
            // GetString lookups below follow the user's language; this has to run before LocRM is
            // used.
            Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((String)Session["culture"]);// 1033 20230330
            Thread.CurrentThread.CurrentUICulture = new CultureInfo((String)Session["culture"]);
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
            try
            {
                DataView dvTemp;
                String strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                if (!IsPostBack)
                {
                    // Validator texts, grid headers and button captions are set only on the first
                    // request and are expected to carry over through ViewState on postbacks.
                    reqNumero.ErrorMessage = LocRM.GetString("reqRequerido");
                    reqNumero.ToolTip = LocRM.GetString("reqRequerido1");
                    compNumero.ErrorMessage = LocRM.GetString("regIncorrecto");
                    compNumero.ToolTip = LocRM.GetString("reqRequerido1");

                    compPais.ErrorMessage = LocRM.GetString("reqRequerido");
                    compPais.ToolTip = LocRM.GetString("reqRequerido1");

                    grdAduanas.Columns[0].HeaderText = LocRM.GetString("Pais");
                    grdAduanas.Columns[1].HeaderText = LocRM.GetString("Clave");
                    grdAduanas.Columns[2].HeaderText = LocRM.GetString("Nombre");
                    grdAduanas.Columns[3].HeaderText = LocRM.GetString("Eliminar");

                    // The aduana table, its buttons and the delete button stay hidden until a
                    // patent is selected or saved.
                    tblAduanas.Visible = false;
                    btnAduanas.Visible = false;
                    lblAduanas.Visible = false;
                    btnDelete.Visible = false;

                    grdPatentes.Columns[0].HeaderText = LocRM.GetString("Seleccionar");
                    grdPatentes.Columns[2].HeaderText = LocRM.GetString("Pais");
                    grdPatentes.Columns[3].HeaderText = LocRM.GetString("Numero");

                    btnDelete.Text = Resources.SupplyTrack.Delete;

                    btnAplicar.Text = LocRM.GetString("Aplicar");
                    btnBuscar.Text = LocRM.GetString("Buscar");

                    // Without role 1564 the user can still search, but Apply and New are disabled;
                    // without role 1563 the request is redirected to the no-access page with the
                    // menu hidden, which ends the page before the country list loads.
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1564") == false) // Nuevo
                    {
                        btnAplicar.Enabled = false;
                        btnNuevo.Enabled = false; // 1033 20230330
                    }

                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1563") == false) // Consultar
                        Response.Redirect("noacceso.aspx?OcultarMenu=1");


                    // Country list: catalog rows in the session culture, sorted by name, with the
                    // -1 placeholder selected.
                    dvTemp = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboPais, dvTemp, "Nombre asc", "IdCatalogo", "Nombre", "-1");

                    // Orden keeps the last sort expression and dtPatentes the last search result;
                    // both are reset here and are filled later by the sort handler and by
                    // CargarGrid.
                    ViewState.Add("Orden", String.Empty);
                    ViewState.Add("dtPatentes", null);

                    lblResultado.Text = String.Empty;

                    // With a Numero query value the page searches by that number and selects the
                    // first hit, which loads its aduanas and settings; otherwise the grid loads
                    // with the form's initial filter values.
                    if (Request.QueryString["Numero"] != null)
                    {
                        txtNumero.Text = Request.QueryString["Numero"].ToString().Trim();
                        Buscar();
                        if (grdPatentes.Items.Count > 0)
                        {
                            // SelectedIndex must be set before Seleccionar, because Seleccionar
                            // reads the key and cells of the selected row.
                            grdPatentes.SelectedIndex = 0;
                            Seleccionar();
                        }
                    }
                    else CargarGrid();
                }

                // Checked on every request, the first one included: a postback raised with the
                // event source CargarAduanas reloads the aduana grid for the id in txtIdPatente,
                // and Int32.Parse throws if that field is empty or not numeric.
                if (Request.Params[postEventSourceID] == "CargarAduanas")// SupplyTrack_V3_Mejoras1 Error en aduanas el código se repite
                    CargarAduanas(Int32.Parse(txtIdPatente.Value));

                // A non-empty txtIdCatalogo asks for the country list to be rebuilt and that id
                // selected when it is present; clearing the field afterwards makes the refresh
                // happen once instead of on every later postback.
                if (txtIdCatalogo.Value != String.Empty)
                {
                    dvTemp = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(strConexion, Int32.MinValue, 1, true, Session["culture"].ToString()).Tables[0].DefaultView;
                    CargarCombo(cboPais, dvTemp, "Nombre asc", "IdCatalogo", "Nombre", "-1");
                    if (cboPais.Items.FindByValue(txtIdCatalogo.Value) != null)
                        cboPais.SelectedValue = txtIdCatalogo.Value;
                    txtIdCatalogo.Value = String.Empty;
                }
                // The repeated-number message is hidden on each load, so it shows only in the
                // response where ValidatePatentNumber sets it during Apply.
                lblMensaje.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                // Business validation errors surface through the cust validator; other exception
                // types are not caught here and leave Page_Load.
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Attaches the paging, sort and item-bound handlers to grdPatentes on every request,
            // before base.OnInit runs.
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Descripcion:Inicializacion
        /// </summary>           
        private void InitializeComponent()
        {
            this.grdPatentes.PageIndexChanged += new DataGridPageChangedEventHandler(this.grdPatentes_PageIndexChanged);
            this.grdPatentes.SortCommand += new DataGridSortCommandEventHandler(this.grdPatentes_SortCommand);
            this.grdPatentes.ItemDataBound += new DataGridItemEventHandler(this.grdPatentes_ItemDataBound);
        }

        /// <summary>
        /// Descripcion: Cargar combo
        /// </summary>
        private void CargarCombo(DropDownList cbo, DataView dv, String strSort, String strValue, String strText, String strSelectedValue)
        {
            try
            {
                // Binds the view sorted by strSort and then appends the (------) item with value
                // -1 after the bound rows, so the placeholder ends up last in the list.
                // strSelectedValue is chosen when a matching item exists and -1 otherwise; both
                // callers pass "-1", which always selects the placeholder.
                dv.Sort = strSort;
                cbo.DataValueField = strValue;
                cbo.DataTextField = strText;
                cbo.DataSource = dv;
                cbo.DataBind();
                cbo.Items.Add(new ListItem("(------)", "-1"));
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
        /// Descripcion: Limpiar combo
        /// </summary>
        private void LimpiarCombo(DropDownList cbo)
        {
            try
            {
                // Leaves the list holding only the -1 placeholder, and selects it.
                cbo.Items.Clear();
                cbo.Items.Add(new ListItem("(------)", "-1"));
                cbo.SelectedValue = "-1";
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        protected void grdPatentes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Runs when a row's select link is clicked, after the grid has set SelectedIndex
                // to that row.
                Seleccionar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }
        /// <summary>
        /// Descripcion: Mostrar datos en los controles
        /// </summary>
        private void Seleccionar()
        {
            // Needs a valid grdPatentes.SelectedIndex. The row's data key becomes the current
            // patent id, cell 3 gives the number, and cell 1 gives the country id, which falls
            // back to -1 when that country is not in the list.
            txtIdPatente.Value = grdPatentes.DataKeys[grdPatentes.SelectedIndex].ToString();
            txtNumero.Text = grdPatentes.SelectedItem.Cells[3].Text;
            if (cboPais.Items.FindByValue(grdPatentes.SelectedItem.Cells[1].Text) == null)
                cboPais.SelectedValue = "-1";
            else
                cboPais.SelectedValue = grdPatentes.SelectedItem.Cells[1].Text;

            // Dependent data loads in this order: aduanas, then the send-to-broker checkbox, then
            // the three range buttons and their stored values; each step reads the id just written
            // to txtIdPatente.
            CargarAduanas(Int32.Parse(txtIdPatente.Value));

            btnAduanas.Visible = true;
            lblAduanas.Visible = true;

            //ConfiguracionChbSTCB
            ConfiguracionChbSTCB(Int32.Parse(txtIdPatente.Value));

            //SAAIM3 Consecutivos
            lblConsecutiveNumbersSAAIM3.Visible = true;
            btnConsecutiveNumbersSAAIM3.Visible = true;

            lblConsecutiveNumbersAvisoTraslado.Visible = true;
            btnConsecutiveNumbersAvisoTraslado.Visible = true;

            lblConsecutiveNumberArchivoPago.Visible = true;
            btnConsecutiveNumberArchivoPago.Visible = true;


            // Prefills the range text boxes so the stored values are already in place when a
            // dialog opens.
            FillConseutiveNumberStarEnd();
        }

        /// <summary>
        /// Descripcion: Cambio de pagina
        /// </summary>
        private void grdPatentes_PageIndexChanged(object source, DataGridPageChangedEventArgs e)
        {
            // Clears the selection and the edit fields first, since a selected index would point
            // to a different row on the new page. The list stored by the last CargarGrid is
            // rebound without a new query, so the pages show that search even if the filter fields
            // have changed since.
            LimpiarControles();
            grdPatentes.CurrentPageIndex = e.NewPageIndex;

            IList<PatentXEntity> dtPatentes = ViewState["dtPatentes"] as IList<PatentXEntity>; // 1033 20230330

            grdPatentes.DataSource = dtPatentes;
            grdPatentes.DataBind();
        }

        /// <summary>
        /// Descripcion: Ordenar datos
        /// </summary>
        private void grdPatentes_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            // Clears the selection, then rebinds the stored results ordered by the clicked
            // column's sort expression and keeps that expression in Orden.
            LimpiarControles();
            DataView dv = new DataView((DataTable)ViewState["dtPatentes"]);
            dv.Sort = e.SortExpression;
            ViewState["Orden"] = e.SortExpression;
            grdPatentes.DataSource = dv;
            grdPatentes.DataBind();
        }
        #endregion

        #region 2. Mantenimiento
        /// <summary>
        /// Descripcion: Nuevo
        /// </summary>
        protected void btnNuevo_Click(object sender, EventArgs e)
        {
            // Hiding the results table first makes LimpiarControles also clear lblResultado. The
            // result is an empty form whose blank id makes the next Apply insert.
            tblPatentes.Visible = false;
            LimpiarControles();
        }

        /// <summary>
        /// Descripcion: Limpiar controles
        /// </summary>
        private void LimpiarControles()
        {
            // Resets the form to "no patent": empty number and id, no grid selection, Activo
            // checked again, and every control that depends on a selected patent hidden. Because
            // chkActivo also serves as the Active filter in CargarGrid, the next search after
            // clearing looks for active patents.
            txtNumero.Text = String.Empty;
            tblAduanas.Visible = false;
            btnAduanas.Visible = false;
            lblAduanas.Visible = false;
            btnDelete.Visible = false;
            chkActivo.Checked = true;
            // A SelectedIndex of -1 makes the next Apply reload the grid instead of patching a
            // row.
            grdPatentes.SelectedIndex = -1;
            // An empty id makes Apply insert a new record, and it stops the range dialogs and
            // aduana deletion from acting.
            txtIdPatente.Value = String.Empty;
            if (!tblPatentes.Visible)//SupplyTrack_V3_Mejoras5 - Siempre que el boton nuevo no sea clickeado
                                     //quiere decir que hay resultados de la busqueda por lo que este label debe persistir para mostralo.
                lblResultado.Text = String.Empty;

            //ConfiguracionChbSTCB
            lblSendToCustomBroker.Visible = false;
            // The broker checkbox and its label reappear only through ConfiguracionChbSTCB for a
            // positive id.
            chkSendToCustomBroker.Visible = false;
            lblMensaje.Visible = false;

            // The range labels and buttons reappear through Seleccionar.
            lblConsecutiveNumbersSAAIM3.Visible = false;
            btnConsecutiveNumbersSAAIM3.Visible = false;
            lblConsecutiveNumbersAvisoTraslado.Visible = false;
            btnConsecutiveNumbersAvisoTraslado.Visible = false;

            lblConsecutiveNumberArchivoPago.Visible = false;
            btnConsecutiveNumberArchivoPago.Visible = false;
        }

        /// <summary>
        /// Descripcion: Eliminar
        /// </summary>
        protected void btnDelete_Click(object sender, EventArgs e)
        {
            String strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
            Int32 intIdPatente = Int32.MinValue;
            String strAduanas = String.Empty;

            // Does nothing without a current patent. Each aduana row whose chkEliminar is present
            // and checked adds its data key to a comma list: with keys 4 and 9 checked the loop
            // builds "4,9," and the trailing comma is then cut to leave "4,9".
            if (txtIdPatente.Value != String.Empty)
            {
                intIdPatente = Int32.Parse(txtIdPatente.Value);
                foreach (DataGridItem DataItem in grdAduanas.Items)
                {
                    CheckBox Chk = (CheckBox)DataItem.Cells[3].FindControl("chkEliminar");
                    if (Chk != null && Chk.Checked)
                        strAduanas = strAduanas + grdAduanas.DataKeys[DataItem.ItemIndex].ToString() + ",";
                }
                if (strAduanas.Length > 0) strAduanas = strAduanas.Substring(0, strAduanas.Length - 1);
                // With no box checked the list stays empty and no delete is sent. Otherwise the
                // aduana grid is reloaded, so removed rows disappear and the delete button hides
                // if none remain.
                if (strAduanas.Length > 0)
                {
                    MELTEMEX.SupplyTrack.Clases.clsEntidad.EliminarAduanasXPatente(strConexion, intIdPatente, strAduanas);
                    CargarAduanas(intIdPatente);
                }
            }
        }

        /// <summary>
        /// Descripcion: Aplicar
        /// </summary>
        protected void btnAplicar_Click(object sender, EventArgs e)
        {
            try
            {
                // Int32.MinValue marks a new patent when txtIdPatente is empty.
                Int32 intIdPatente = Int32.MinValue;

                if (txtIdPatente.Value != String.Empty)
                {
                    intIdPatente = Int32.Parse(txtIdPatente.Value);
                }

                //Validating for repeated patent number
                ValidatePatentNumber(intIdPatente);

                // ValidatePatentNumber marks cust invalid when the number belongs to another
                // patent, and Page.IsValid also reflects the page validators; in either case
                // nothing is saved.
                if (!Page.IsValid) return;

                String strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                PatentXEntityBLL PatentBLL = new PatentXEntityBLL(getLoginInfo());
                PatentXEntity Patent = new PatentXEntity();

                Patent.IdPatent = intIdPatente;
                Patent.Number = txtNumero.Text.Trim();
                // The selected country value is parsed as the country id, so the placeholder
                // yields -1.
                Patent.IdCountry = Int32.Parse(cboPais.SelectedValue);
                Patent.Active = chkActivo.Checked;

                // A positive id updates the existing record. Otherwise Insert returns the new id,
                // which is written back to txtIdPatente so that a second Apply updates instead of
                // inserting again.
                if (intIdPatente > 0)
                {
                    PatentBLL.Update(Patent);
                }
                else
                {
                    intIdPatente = PatentBLL.Insert(Patent);
                }
                txtIdPatente.Value = intIdPatente.ToString();

                // With no row selected, as for a new patent, the grid is reloaded using the
                // current fields as filters so the saved record can appear. With a selection, that
                // row's cells are patched in place, with cell 4 getting True or False, and no new
                // query is made.
                if (grdPatentes.SelectedIndex == -1)
                {
                    CargarGrid();
                }
                else
                {
                    grdPatentes.SelectedItem.Cells[1].Text = cboPais.SelectedValue;
                    grdPatentes.SelectedItem.Cells[2].Text = cboPais.SelectedItem.Text;
                    grdPatentes.SelectedItem.Cells[3].Text = txtNumero.Text;
                    grdPatentes.SelectedItem.Cells[4].Text = chkActivo.Checked.ToString();
                }

                // After a save the aduana controls are shown, and the delete button follows
                // whether the aduana grid currently has rows.
                btnAduanas.Visible = true;
                lblAduanas.Visible = true;
                if (grdAduanas.Items.Count > 0)
                    btnDelete.Visible = true;
                else
                    btnDelete.Visible = false;

                lblResultado.Text = String.Empty;

                // When the page was opened with ActCatalogo, a startup script posts back to the
                // opening window with event target Patentes and the saved id as its argument, then
                // closes this window.
                if (Request.QueryString["ActCatalogo"] != null)
                    ClientScript.RegisterStartupScript(GetType(), "me", "<script>javascript:window.opener.__doPostBack('Patentes','" + intIdPatente + "');window.close();</script>");

                // The broker setting is saved only while the checkbox is visible, which
                // ConfiguracionChbSTCB turns on for a positive id and LimpiarControles turns off.
                // Every settings record returned for the patent takes the checkbox state: records
                // without a positive IdPatenteSettings are inserted, the others are updated, and
                // an empty result saves nothing.
                if (chkSendToCustomBroker.Visible)
                {
                    LoginInfo objLoginInfo = getLoginInfo();
                    PatenteSettingsBLL PatenteSettingsBLL = new PatenteSettingsBLL(objLoginInfo);
                    PatenteSettings Puente = new PatenteSettings();

                    Puente.IdPatente = intIdPatente;

                    IList<PatenteSettings> PatentCollection = PatenteSettingsBLL.SelectPatenteSettingsByIdPatente(intIdPatente);
                    foreach (PatenteSettings Settings in PatentCollection)
                    {
                        if (Settings.IdPatenteSettings <= 0)
                        {
                            Settings.Active = chkSendToCustomBroker.Checked;
                            PatenteSettingsBLL.Insert(Settings);
                        }
                        else
                        {
                            Settings.Active = chkSendToCustomBroker.Checked;
                            PatenteSettingsBLL.Update(Settings);
                        }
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

        #region 3. Búsqueda y visualización de datos
        /// <summary>
        /// Descripcion: Buscar
        /// </summary>
        protected void btnBuscar_Click(object sender, EventArgs e)
        {
            try
            {
                Buscar();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Descripcion: Buscar
        /// </summary>
        private void Buscar()
        {
            // A new search starts on page 0 with no selection, so an index left over from earlier
            // results cannot point past the new list.
            grdPatentes.CurrentPageIndex = 0;
            grdPatentes.SelectedIndex = -1;
            CargarGrid();
        }

        /// <summary>
        /// Descripccion: Cargar grid de datos
        /// </summary>
        private void CargarGrid()
        {
            try
            {
                // Builds the finder from the form: the trimmed number only when one is typed, the
                // country only when it is not the -1 placeholder, plus the user's culture, and
                // always the Active flag from chkActivo.
                PatentXEntityBLL PatentBLL = new PatentXEntityBLL((SupplyTrackPage.getLoginInfo()));
                PatentXEntityFinder PatentFinder = new PatentXEntityFinder();

                if (txtNumero.Text != String.Empty) PatentFinder.Number = txtNumero.Text.Trim();
                if (!cboPais.SelectedValue.Equals("-1")) PatentFinder.IdCountry = Int32.Parse(cboPais.SelectedValue);
                PatentFinder.Culture = SupplyTrackPage.getLoginInfo().Culture;

                PatentFinder.Active = chkActivo.Checked;

                IList<PatentXEntity> Patents = PatentBLL.SeleccionarPatente(PatentFinder);
                // The result list is kept in ViewState for paging, so its items must be
                // serializable for ViewState to save them.
                ViewState["dtPatentes"] = Patents;


                // For example, three matches give lblResultado the localized RegistrosEncontrados
                // text followed by ": 3" and show the table, while zero matches show BusquedaNula
                // and hide the table.
                if (Patents.Count == 0)
                {
                    lblResultado.Text = LocRM.GetString("BusquedaNula");
                    tblPatentes.Visible = false;
                }
                else
                {
                    lblResultado.Text = LocRM.GetString("RegistrosEncontrados") + ": " + Patents.Count.ToString();
                    tblPatentes.Visible = true;
                }

                grdPatentes.DataSource = Patents;
                grdPatentes.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        /// <summary>
        /// Descripccion: Se usa para modificar los valores que no van a mostrarse en el grid
        /// </summary>        
        private void grdPatentes_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Only data rows (normal, alternating and selected) get their select link in cell 0
            // relabelled with the localized Seleccionar, and the cast expects the first control of
            // that cell to be a LinkButton. The step is skipped when LocRM has not been created
            // yet in this request.
            if (e.Item.ItemType == ListItemType.Item || e.Item.ItemType == ListItemType.AlternatingItem || e.Item.ItemType == ListItemType.SelectedItem)
            {
                if (LocRM != null)
                {
                    LinkButton myButton = (LinkButton)e.Item.Cells[0].Controls[0];
                    myButton.Text = LocRM.GetString("Seleccionar");
                }
            }
        }
        #endregion

        #region 4. Sección para otras tablas
        /// <summary>
        /// Método que recibe el valor del tipo de patente, obtiene la descripción por medio del BLL, y la regresa el nombre desplegar en la lista correspondiente
        /// </summary>
        /// <param name="tipo">Tipo de patente</param>
        /// <returns>Descripción correspondiente al tipo de patente específico</returns>
        public String DescripcionTipo(object tipo)
        {
            // Turns a type code into its description. The value is rendered as text and parsed as
            // an int, and text that is not numeric returns an empty string. For a code such as 2,
            // active types in the user's culture with Code 2 are queried and the first Description
            // is returned, or "" when none match.
            PatenteType objPatenteType = new PatenteType();
            PatenteTypeBLL PateTypeBLL = new PatenteTypeBLL(SupplyTrackPage.getLoginInfo());

            objPatenteType.Culture = SupplyTrackPage.getLoginInfo().Culture;
            objPatenteType.Active = true;

            int code;
            if (int.TryParse(tipo.ToString(), out code))
            {
                objPatenteType.Code = code;
                IList<PatenteType> colTypes = PateTypeBLL.Select(objPatenteType);

                if (colTypes.Count > 0)
                {
                    return colTypes[0].Description;
                }
            }

            return "";
        }

        /// <summary>
        /// Descripcion: Cargar grid de aduanas
        /// </summary>
        private void CargarAduanas(Int32 idPatente)
        {
            try
            {
                String strConexion = SupplyTrack.Tools.ApplicationSettings.ConnectionString;

                // Queries the aduana rows for the patent in the session culture and binds them.
                // The table and the delete button are visible only when at least one row comes
                // back, so a patent with no aduanas shows neither.
                DataTable dtAduanas = MELTEMEX.SupplyTrack.Clases.clsEntidad.AduanasXPatenteConsulta(
                    strConexion,
                    idPatente,
                    Session["culture"].ToString()).Tables[0];

                grdAduanas.DataSource = dtAduanas;
                grdAduanas.DataBind();

                tblAduanas.Visible = dtAduanas.Rows.Count > 0;
                if (dtAduanas.Rows.Count > 0)
                    btnDelete.Visible = true;
                else
                    btnDelete.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                cust.ErrorMessage = getSupplyTrackErrorMessage(ex.Message);
                cust.IsValid = false;
            }
        }

        #endregion

        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            // Same reset as New, except that the results table stays visible, so lblResultado
            // keeps its count.
            LimpiarControles();
        }

        protected void grdPatentes_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            // For the pager row, writes the cell's ColumnSpan out as an explicit colspan
            // attribute.
            if (e.Item.ItemType == ListItemType.Pager && e.Item.Cells.Count > 0)
            {
                e.Item.Cells[0].Attributes.Add("colspan", e.Item.Cells[0].ColumnSpan.ToString());
            }
        }

        public void ValidatePatentNumber(Int32 IdPatente)
        {
            // Searches with only Number set on the finder and checks just the first result. For
            // example, when editing id 7 with number 3210, a first hit with id 12 shows the red
            // RepeatedPatentNumber message and sets cust invalid, while a hit with id 7 passes.
            // For a new patent IdPatente is Int32.MinValue, so any hit with a positive id fails.
            PatentXEntityBLL PatentsBLL = new PatentXEntityBLL((SupplyTrackPage.getLoginInfo()));
            PatentXEntityFinder PatentsFinder = new PatentXEntityFinder();

            PatentsFinder.Number = txtNumero.Text.Trim();

            Int32 intIdPatent;
            IList<PatentXEntity> Patents = PatentsBLL.SeleccionarPatente(PatentsFinder);
            if (Patents.Count > 0)
            {
                intIdPatent = Patents[0].IdPatent;

                if (intIdPatent > 0 && (intIdPatent != Convert.ToInt32(IdPatente)))
                {
                    lblMensaje.Text = Resources.SupplyTrack.RepeatedPatentNumber;
                    lblMensaje.ForeColor = System.Drawing.Color.Red;
                    lblMensaje.Visible = true;
                    PatentsFinder.Update = false;
                    cust.IsValid = false;
                }
            }

        }

        private void ConfiguracionChbSTCB(Int32 p_IdPatente)
        {
            // For a positive id, shows the broker checkbox and sets it from the Active flag of the
            // first settings record. When no record exists the checkbox keeps whatever state it
            // already had, and ids of zero or below change nothing.
            if (p_IdPatente > 0)
            {
                LoginInfo objLoginInfo = getLoginInfo();
                PatenteSettingsBLL PatenteSettingsBLL = new PatenteSettingsBLL(objLoginInfo);
                PatenteSettings Puente = new PatenteSettings();

                Puente.IdPatente = p_IdPatente;

                lblSendToCustomBroker.Visible = true;
                chkSendToCustomBroker.Visible = true;


                IList<PatenteSettings> PatentCollection = PatenteSettingsBLL.Select(Puente);

                if (PatentCollection != null && PatentCollection.Count > 0)
                {
                    if (PatentCollection[0].Active)
                    {
                        chkSendToCustomBroker.Checked = true;
                    }
                    else
                    {
                        chkSendToCustomBroker.Checked = false;
                    }
                }
            }
        }

        #region SAAIM3 Consecutivos

        protected void btnConsecutiveNumbersSAAIM3_OnClick(object sender, EventArgs e)
        {
            // Shows the dialog, reloads the stored range values over any unsaved text, and clears
            // both the SAAIM3 and AvisoTraslado error labels.
            dlgRangeConsecutiveNumbersSAAIM3.VisibleOnLoad = true;
            FillConseutiveNumberStarEnd();
            lblErrorMessageSAAIM3.Text = string.Empty;
            lblErrorMessageAvisoTraslado.Text = string.Empty;
        }

        protected void btnCancelConsecutiveNumbersSAAIM3_OnClick(object sender, EventArgs e)
        {
            // Hides the dialog and drops its error text; typed values remain until the next fill.
            dlgRangeConsecutiveNumbersSAAIM3.VisibleOnLoad = false;
            lblErrorMessageSAAIM3.Text = string.Empty;
        }


        protected void btnAcceptConsecutiveNumbersSAAIM3_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Without a numeric txtIdPatente nothing is saved and the dialog still closes.
                lblErrorMessageSAAIM3.Text = string.Empty;
                int idPatente;
                if (int.TryParse(txtIdPatente.Value, out idPatente))
                {
                    ConsecutiveNumberXPatentSAAIm3BLL consecutiveBll = new ConsecutiveNumberXPatentSAAIm3BLL(SupplyTrackPage.getLoginInfo());
                    ConsecutiveNumberXPatentSAAIm3 consecutive = new ConsecutiveNumberXPatentSAAIm3();

                    consecutive.IdPatente = idPatente;

                    int consecutiveInitial;
                    // Each bound follows the same rule: blank text means no bound (null), and a
                    // non-negative integer is stored. A negative one throws with the
                    // ConsecutiveNumberGreaterThan message, and text that does not parse leaves
                    // the property unassigned without an error.
                    if (txtConsecutivoInicialSAAIM3.Text.Trim() == "")
                        consecutive.ConsecutiveNumberStarting = null;
                    else
                    {
                        if (int.TryParse(txtConsecutivoInicialSAAIM3.Text, out consecutiveInitial))
                        {
                            if (consecutiveInitial >= 0)
                            {
                                consecutive.ConsecutiveNumberStarting = consecutiveInitial;
                            }
                            else
                            {
                                throw new Exception(Resources.Errors.ConsecutiveNumberGreaterThan);
                            }
                        }
                    }

                    int consecutiveFinal;
                    if (txtConsecutivoFinalSAAIM3.Text.Trim() == "")
                        consecutive.ConsecutiveNumberEnding = null;
                    else
                    {
                        if (int.TryParse(txtConsecutivoFinalSAAIM3.Text, out consecutiveFinal))
                        {
                            if (consecutiveFinal >= 0)
                            {
                                consecutive.ConsecutiveNumberEnding = consecutiveFinal;
                            }
                            else
                            {
                                throw new Exception(Resources.Errors.ConsecutiveNumberGreaterThan);
                            }
                        }
                    }

                    // When both bounds are present, the ending must be strictly greater: a start
                    // of 100 with an end of 100 throws ConsecutiveEndingNumberGreaterThan, while
                    // an end of 101 passes. A missing bound skips the check.
                    if (consecutive.ConsecutiveNumberEnding != null)
                    {
                        if (consecutive.ConsecutiveNumberStarting != null)
                            if (consecutive.ConsecutiveNumberEnding <= consecutive.ConsecutiveNumberStarting)
                            {
                                throw new Exception(Resources.Errors.ConsecutiveEndingNumberGreaterThan);
                            }
                    }

                    // An existing record with a positive id is updated. Otherwise a new one is
                    // inserted only when txtNumero parses as an integer, for example "3210"
                    // becomes PatentNumber 3210; a number that is not numeric inserts nothing, yet
                    // the dialog still closes.
                    IList<ConsecutiveNumberXPatentSAAIm3> ConsecutiveNumberViewCollection = consecutiveBll.SelectConsecutiveNumberSAAIM3ByIdPatente(idPatente);

                    if (ConsecutiveNumberViewCollection != null && ConsecutiveNumberViewCollection.Count > 0 && ConsecutiveNumberViewCollection[0].IdConsecutiveNumberXPatentSAAIm3 > 0)
                    {
                        consecutiveBll.UpdateConsecutiveNumberXSAAIM3(consecutive);
                    }
                    else
                    {
                        int idPatentNumber;
                        if (int.TryParse(txtNumero.Text, out idPatentNumber))
                        {
                            consecutive.PatentNumber = idPatentNumber;
                            consecutiveBll.Insert(consecutive);
                        }
                    }
                }

                dlgRangeConsecutiveNumbersSAAIM3.VisibleOnLoad = false;
            }
            catch (Exception ex)
            {
                // Any exception, from validation or from data access, shows its message in the
                // dialog and skips the line that hides the dialog.
                lblErrorMessageSAAIM3.Text = ex.Message;
            }
        }




        protected void btnConsecutiveNumbersAvisoTraslado_OnClick(object sender, EventArgs e)
        {
            // Unlike the SAAIM3 button, this one does not clear the error labels, so an earlier
            // AvisoTraslado message can still show.
            dlgRangeConsecutiveNumbersAvisoTraslado.VisibleOnLoad = true;
            FillConseutiveNumberStarEnd();
        }

        protected void btnCancelConsecutiveNumbersAvisoTraslado_OnClick(object sender, EventArgs e)
        {
            dlgRangeConsecutiveNumbersAvisoTraslado.VisibleOnLoad = false;
            lblErrorMessageAvisoTraslado.Text = string.Empty;
        }

        protected void btnAcceptConsecutiveNumbersAvisoTraslado_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Uses the same parsing, ordering and update-or-insert rules as the SAAIM3 dialog,
                // applied to the AvisoTraslado record, and updates through the start/end update
                // call.
                lblErrorMessageAvisoTraslado.Text = string.Empty;
                int idPatente;
                if (int.TryParse(txtIdPatente.Value, out idPatente))
                {
                    ConsecutiveNumberXMovementNoticeBLL consecutiveBLL = new ConsecutiveNumberXMovementNoticeBLL(SupplyTrackPage.getLoginInfo());
                    ConsecutiveNumberXMovementNotice consecutive = new ConsecutiveNumberXMovementNotice();

                    consecutive.IdPatente = idPatente;

                    int consecutiveInitial;
                    if (txtConsecutivoInicialAvisoTraslado.Text.Trim() == "")
                        consecutive.ConsecutiveNumberStarting = null;
                    else
                    {
                        if (int.TryParse(txtConsecutivoInicialAvisoTraslado.Text, out consecutiveInitial))
                        {
                            if (consecutiveInitial >= 0)
                            {
                                consecutive.ConsecutiveNumberStarting = consecutiveInitial;
                            }
                            else
                            {
                                throw new Exception(Resources.Errors.ConsecutiveNumberGreaterThan);
                            }
                        }
                    }

                    int consecutiveFinal;
                    if (txtConsecutivoFinalAvisoTraslado.Text.Trim() == "")
                        consecutive.ConsecutiveNumberEnding = null;
                    else
                    {
                        if (int.TryParse(txtConsecutivoFinalAvisoTraslado.Text, out consecutiveFinal))
                        {
                            if (consecutiveFinal >= 0)
                            {
                                consecutive.ConsecutiveNumberEnding = consecutiveFinal;
                            }
                            else
                            {
                                throw new Exception(Resources.Errors.ConsecutiveNumberGreaterThan);
                            }
                        }
                    }

                    if (consecutive.ConsecutiveNumberEnding != null)
                    {
                        if (consecutive.ConsecutiveNumberStarting != null)
                            if (consecutive.ConsecutiveNumberEnding <= consecutive.ConsecutiveNumberStarting)
                            {
                                throw new Exception(Resources.Errors.ConsecutiveEndingNumberGreaterThan);
                            }
                    }

                    // The existing-record test looks only at the first returned record's
                    // IdConsecutiveNumberXMovementNotice.
                    IList<ConsecutiveNumberXMovementNotice> ConsecutiveNumberMovementNoticeCollection = consecutiveBLL.SelectConsecutiveNumberMovementNoticeByIdPatente(idPatente);

                    if (ConsecutiveNumberMovementNoticeCollection != null && ConsecutiveNumberMovementNoticeCollection.Count > 0 && ConsecutiveNumberMovementNoticeCollection[0].IdConsecutiveNumberXMovementNotice > 0)
                    {
                        consecutiveBLL.UpdateConsecutiveNumberXMovementNoticeStarEnd(consecutive);
                    }
                    else
                    {
                        int idPatentNumber;
                        if (int.TryParse(txtNumero.Text, out idPatentNumber))
                        {
                            consecutive.PatentNumber = idPatentNumber;
                            consecutiveBLL.Insert(consecutive);
                        }
                    }
                }

                dlgRangeConsecutiveNumbersAvisoTraslado.VisibleOnLoad = false;
            }
            catch (Exception ex)
            {
                // On any exception the message stays in the dialog and the hiding line is skipped.
                lblErrorMessageAvisoTraslado.Text = ex.Message;
            }
        }



        protected void btnConsecutiveNumberArchivoPago_OnClick(object sender, EventArgs e)
        {
            // Unlike the SAAIM3 button, this one leaves the error labels untouched.
            dlgRangeConsecutiveNumbersArchivoPago.VisibleOnLoad = true;
            FillConseutiveNumberStarEnd();
        }

        protected void btnCancelConsecutiveNumbersArchivoPago_OnClick(object sender, EventArgs e)
        {
            dlgRangeConsecutiveNumbersArchivoPago.VisibleOnLoad = false;
            lblErrorMessageArchivoPago.Text = string.Empty;
        }

        protected void btnAcceptConsecutiveNumbersArchivoPago_OnClick(object sender, EventArgs e)
        {
            try
            {
                // Same rules again for the ArchivoPago record, with its own insert call used when
                // no record with a positive id exists.
                lblErrorMessageArchivoPago.Text = string.Empty;
                int idPatente;
                if (int.TryParse(txtIdPatente.Value, out idPatente))
                {
                    ConsecutiveNumberXPaymentRequisitionBLL consecutiveBLL = new ConsecutiveNumberXPaymentRequisitionBLL(SupplyTrackPage.getLoginInfo());
                    ConsecutiveNumberXPaymentRequisition consecutive = new ConsecutiveNumberXPaymentRequisition();

                    consecutive.IdPatente = idPatente;

                    int consecutiveInitial;
                    if (txtConsecutivoInicialArchivoPago.Text.Trim() == "")
                        consecutive.ConsecutiveNumberStarting = null;
                    else
                    {
                        if (int.TryParse(txtConsecutivoInicialArchivoPago.Text, out consecutiveInitial))
                        {
                            if (consecutiveInitial >= 0)
                            {
                                consecutive.ConsecutiveNumberStarting = consecutiveInitial;
                            }
                            else
                            {
                                throw new Exception(Resources.Errors.ConsecutiveNumberGreaterThan);
                            }
                        }
                    }

                    int consecutiveFinal;
                    if (txtConsecutivoFinalArchivoPago.Text.Trim() == "")
                        consecutive.ConsecutiveNumberEnding = null;
                    else
                    {
                        if (int.TryParse(txtConsecutivoFinalArchivoPago.Text, out consecutiveFinal))
                        {
                            if (consecutiveFinal >= 0)
                            {
                                consecutive.ConsecutiveNumberEnding = consecutiveFinal;
                            }
                            else
                            {
                                throw new Exception(Resources.Errors.ConsecutiveNumberGreaterThan);
                            }
                        }
                    }

                    if (consecutive.ConsecutiveNumberEnding != null)
                    {
                        if (consecutive.ConsecutiveNumberStarting != null)
                            if (consecutive.ConsecutiveNumberEnding <= consecutive.ConsecutiveNumberStarting)
                            {
                                throw new Exception(Resources.Errors.ConsecutiveEndingNumberGreaterThan);
                            }
                    }

                    IList<ConsecutiveNumberXPaymentRequisition> ConsecutiveNumberMovementNoticeCollection = consecutiveBLL.SelectConsecutiveNumberArchivoPagoByIdPatente(idPatente);

                    if (ConsecutiveNumberMovementNoticeCollection != null && ConsecutiveNumberMovementNoticeCollection.Count > 0 && ConsecutiveNumberMovementNoticeCollection[0].IdConsecutiveNumberXPaymentRequisition > 0)
                    {
                        consecutiveBLL.UpdateConsecutiveNumberXArchivoPagoStarEnd(consecutive);
                    }
                    else
                    {
                        int idPatentNumber;
                        if (int.TryParse(txtNumero.Text, out idPatentNumber))
                        {
                            consecutive.PatentNumber = idPatentNumber;
                            consecutiveBLL.InsertConsecutiveNumberArchivoPago(consecutive);
                        }
                    }
                }
                dlgRangeConsecutiveNumbersArchivoPago.VisibleOnLoad = false;
            }
            catch (Exception ex)
            {
                lblErrorMessageArchivoPago.Text = ex.Message;
            }
        }


        private void FillConseutiveNumberStarEnd()
        {
            int idPatente;
            // Reads the SAAIM3, AvisoTraslado and ArchivoPago records for the current id and
            // copies the first of each into its pair of text boxes, showing null bounds as empty.
            // A kind with no record leaves its boxes unchanged, and without a numeric id nothing
            // is read.
            if (int.TryParse(txtIdPatente.Value, out idPatente))
            {
                ConsecutiveNumberXPatentSAAIm3BLL consecutiveBll = new ConsecutiveNumberXPatentSAAIm3BLL(SupplyTrackPage.getLoginInfo());
                IList<ConsecutiveNumberXPatentSAAIm3> ConsecutiveNumberSAAIM3ViewCollection = consecutiveBll.SelectConsecutiveNumberSAAIM3ByIdPatente(idPatente);
                if (ConsecutiveNumberSAAIM3ViewCollection != null && ConsecutiveNumberSAAIM3ViewCollection.Count > 0)
                {
                    txtConsecutivoInicialSAAIM3.Text = ConsecutiveNumberSAAIM3ViewCollection[0].ConsecutiveNumberStarting == null ? "" : ConsecutiveNumberSAAIM3ViewCollection[0].ConsecutiveNumberStarting.ToString();
                    txtConsecutivoFinalSAAIM3.Text = ConsecutiveNumberSAAIM3ViewCollection[0].ConsecutiveNumberEnding == null ? "" : ConsecutiveNumberSAAIM3ViewCollection[0].ConsecutiveNumberEnding.ToString();
                }

                ConsecutiveNumberXMovementNoticeBLL movementNoticeBll = new ConsecutiveNumberXMovementNoticeBLL(SupplyTrackPage.getLoginInfo());
                IList<ConsecutiveNumberXMovementNotice> ConsecutiveNumberMovementNoticeCollection = movementNoticeBll.SelectConsecutiveNumberMovementNoticeByIdPatente(idPatente);
                if (ConsecutiveNumberMovementNoticeCollection != null && ConsecutiveNumberMovementNoticeCollection.Count > 0)
                {
                    txtConsecutivoInicialAvisoTraslado.Text = ConsecutiveNumberMovementNoticeCollection[0].ConsecutiveNumberStarting == null ? "" : ConsecutiveNumberMovementNoticeCollection[0].ConsecutiveNumberStarting.ToString();
                    txtConsecutivoFinalAvisoTraslado.Text = ConsecutiveNumberMovementNoticeCollection[0].ConsecutiveNumberEnding == null ? "" : ConsecutiveNumberMovementNoticeCollection[0].ConsecutiveNumberEnding.ToString();
                }

                ConsecutiveNumberXPaymentRequisitionBLL archivoPagoBLL = new ConsecutiveNumberXPaymentRequisitionBLL(SupplyTrackPage.getLoginInfo());
                IList<ConsecutiveNumberXPaymentRequisition> ConsecutiveNumberMovementNoticeCollection2 = archivoPagoBLL.SelectConsecutiveNumberArchivoPagoByIdPatente(idPatente);
                if (ConsecutiveNumberMovementNoticeCollection2 != null && ConsecutiveNumberMovementNoticeCollection2.Count > 0)
                {
                    txtConsecutivoInicialArchivoPago.Text = ConsecutiveNumberMovementNoticeCollection2[0].ConsecutiveNumberStarting == null ? "" : ConsecutiveNumberMovementNoticeCollection2[0].ConsecutiveNumberStarting.ToString();
                    txtConsecutivoFinalArchivoPago.Text = ConsecutiveNumberMovementNoticeCollection2[0].ConsecutiveNumberEnding == null ? "" : ConsecutiveNumberMovementNoticeCollection2[0].ConsecutiveNumberEnding.ToString();
                }
            }
        }
        #endregion
    }
}
