/*
 * Maintains a company's catalog of authorized tariff codes, with a form for one record and a grid
 * of matching records. Load checks a role, fills the country and unit lists, and when the page
 * comes back from the tariff lookup it restores the form from the query string. Apply inserts or
 * updates depending on whether hdnIdFraccionAutorizada holds -1 or a record id, and it accepts
 * only codes starting with 9802. Search criteria are copied into hidden fields by
 * guardarDatosBusqueda and read back by loadGridFraccionAutorizada, so searching, saving and
 * paging all reuse the last saved criteria. A Mexico country switches code entry from the text box
 * to a label filled by the tariff lookup.
 */
using System;
using System.Data;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Configuration;

namespace SupplyTrack.WEB.Forms
{

    public class Pag_CatalogoRegla8va : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected Label lblAuthorization8Rule;
        protected Button btnNew;
        protected Button btnClearFields;
        protected UpdatePanel udpForm;
        protected Label lblAuthorizationNumber;
        protected TextBox txtAuthorizationNumber;
        protected RequiredFieldValidator reqtxtAuthorizationNumber;
        protected Label lblStartDate;
        protected TextBox txtStartDate;
        protected DrameTec.Calendar2.Calendar CalendarFromDate;
        protected AjaxControlToolkit.MaskedEditExtender mmeFromDate;
        protected AjaxControlToolkit.MaskedEditValidator mevFromDate;
        protected RequiredFieldValidator reqtxtStartDate;
        protected Label lblCountry;
        protected DropDownList ddlCountry;
        protected CompareValidator cmpCountry;
        protected Label lblEndDate;
        protected TextBox txtEndDate;
        protected DrameTec.Calendar2.Calendar CalendarEndDate;
        protected AjaxControlToolkit.MaskedEditExtender mmeToDate;
        protected AjaxControlToolkit.MaskedEditValidator mevToDate;
        protected RequiredFieldValidator reqtxtEndDate;
        protected Label lblHTSCode;
        protected TextBox txtHTSCode;
        protected Label lblHTSCodeValue;
        protected HtmlAnchor lnkFraccion;
        protected HtmlInputButton btnTarifa;
        protected RequiredFieldValidator reqtxtHTSCode;
        protected Label lblCUM;
        protected DropDownList ddlCUM;
        protected CompareValidator comCUM;
        protected Label lblQuantity;
        protected TextBox txtQuantity;
        protected RegularExpressionValidator RegQuantity;
        protected RequiredFieldValidator reqtxtQuantity;
        protected Label lblDollarValue;
        protected TextBox txtDollarValue;
        protected RegularExpressionValidator RegtxtDollarValue;
        protected RequiredFieldValidator reqtxtDollarValue;
        protected Label LblDescripcion;
        protected TextBox TxtDescripcion;
        protected RequiredFieldValidator RqdDescripcion;
        protected HiddenField hdnIdFraccionAutorizada;
        protected HiddenField hdnNumeroAutorizacion;
        protected HiddenField hdnFechaInicio;
        protected HiddenField hdnFechaFin;
        protected HiddenField hdnIdFraccion;
        protected HiddenField hdnFraccion;
        protected HiddenField hdnCantidad;
        protected HiddenField hdnIdUMC;
        protected HiddenField hdnIdCountry;
        protected HiddenField hdnValorDolaresFactura;
        protected HiddenField hdnDescFraccion;
        protected HiddenField hdnDescription;
        protected Label lblError;
        protected Button btnApply;
        protected Button btnSearch;
        protected UpdatePanel udpGrid;
        protected HtmlTableRow Tr1;
        protected GridView grdFraccionAutorizada;
        protected DrameTec.Window.Dialog dlgDelete;
        protected Button btnCancelDelete;
        protected Button btnAcceptDelete;

        # region Events
        /// <summary>
        /// Handles the Load event of the Page control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The login comes from session. A missing role redirects away, and the one-argument
            // Response.Redirect ends the request, so nothing below runs for that user.
            SupplyTrack.BLL.SecurityBLL _securityBLL = new SecurityBLL((LoginInfo)Session["objLoginInfo"]);
            if (!_securityBLL.IsInRole("1581"))
                Response.Redirect("~/formas/noacceso.aspx");

            // Initialization runs only on the first request; postbacks keep list items and
            // selections through view state, and rebinding them would reset the user's choices.
            if (!IsPostBack)
            {
                inicializar();
                if (Request.QueryString["Fraccion"] != null)
                {
                    // Mostrar tarifa cuando se esta regresando de la página para seleccionar la fracción
                    desplegarDatosTarifa();
                }
            }
        }

        /// <summary>
        /// Desplegars the datos tarifa.
        /// </summary>
        public void desplegarDatosTarifa()
        {
            String sConnectionString = ApplicationSettings.ConnectionString;
            LoginInfo loginInfo = getLoginInfo();
            // EstadoPagina holds hex text that decodes to the pipe-joined string built by
            // IrATarifa: authorization number, quantity, start date, end date and dollar value, in
            // that order.
            String strCadenaTarifa = Request.QueryString["EstadoPagina"].ToString();
            ParteBLL parteBLL = new ParteBLL(loginInfo);

            // Convertir el hexadecimal a cadena
            strCadenaTarifa = parteBLL.ConvertHextoAscii(strCadenaTarifa);
            // The five indexes below require at least five pipe-separated parts; a pipe typed
            // inside a field shifts every later value by one position.
            String[] arrDatosTarifa = strCadenaTarifa.Split('|');
            txtAuthorizationNumber.Text = arrDatosTarifa[0];
            txtQuantity.Text = arrDatosTarifa[1];
            txtStartDate.Text = arrDatosTarifa[2];
            txtEndDate.Text = arrDatosTarifa[3];
            txtDollarValue.Text = arrDatosTarifa[4];
            // Returning from the lookup always selects country 193, the same id that
            // grdFraccionAutorizada_RowCommand checks for the label-based mode.
            ddlCountry.SelectedValue = "193";
            String strFraccion = Request.QueryString["Fraccion"].ToString();
            // The label text is HTML-encoded explicitly because Label renders its Text as markup,
            // while the anchor's InnerText setter encodes on its own.
            lblHTSCodeValue.Text = Server.HtmlEncode(strFraccion);
            lnkFraccion.InnerText = strFraccion;
            hdnDescFraccion.Value = Request.QueryString["Descripcion"].ToString();
            // Switches to the label and tariff button and turns off the required validator on the
            // code text box.
            activarControlesTarifa(true);

            // Obtener el ID de la unidad de medida
            if (Request.QueryString["ClaveUnidadMedida"].ToString().Trim() != String.Empty)
            {


                String strUMClave = string.Empty;
                String strClaveUnidadMedida = string.Empty;
                if (Request.QueryString["UnidadMedida"] != null)
                    strUMClave = Request.QueryString["UnidadMedida"].ToString().Trim();
                if (Request.QueryString["ClaveUnidadMedida"] != null)
                    strClaveUnidadMedida = Request.QueryString["ClaveUnidadMedida"].ToString().Trim();

                // Catalog domain 15 is the same domain LoadDropDownCUMS binds to ddlCUM. The first
                // matching row's IdCatalogo is selected only if the list contains it, because
                // setting SelectedValue to a value the list lacks throws.
                DataTable clientesTable = clsCatalogos.Consultar(sConnectionString, 15, "", strUMClave, "", "", "", true).Tables[0];
                if (clientesTable.Rows.Count > 0)
                {
                    String strIdUMC = clientesTable.Rows[0]["IdCatalogo"].ToString().Trim();
                    if (ddlCUM.Items.FindByValue(strIdUMC) != null)
                        ddlCUM.SelectedValue = strIdUMC;

                }
            }
            // The restored form is saved as the search criteria before the grid loads, because the
            // grid reads its filter from the hidden fields.
            guardarDatosBusqueda();
            loadGridFraccionAutorizada();
        }

        # endregion

        # region Methods

        /// <summary>
        /// Inicializars this instance.
        /// </summary>
        public void inicializar()
        {
            // Order matters: activarControlesTarifa reads ddlCountry.SelectedValue, which is -1
            // only after the country list has been bound with its placeholder.
            LoadDropDownCountries();
            LoadDropDownCUMS();
            activarControlesTarifa(false);
        }

        /// <summary>
        /// Loads the drop down countries.
        /// </summary>
        private void LoadDropDownCountries()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(loginInfo);
            CatalogoFinder catalogoFinder = new CatalogoFinder();

            // Domain 1 supplies the entries for the country list; only active entries are
            // requested.
            catalogoFinder.IdDominio = 1;
            catalogoFinder.Activo = true;

            System.Collections.Generic.IList<Catalogo> Countries = new System.Collections.Generic.List<Catalogo>();
            Countries = catalogoBLL.Select(catalogoFinder);

            // The list is emptied and its selection reset before binding, so the placeholder
            // appended below is the only extra item.
            this.ddlCountry.Items.Clear();
            this.ddlCountry.SelectedIndex = -1;
            this.ddlCountry.SelectedValue = null;
            this.ddlCountry.ClearSelection();

            this.ddlCountry.DataSource = Countries;
            // es-MX users see the Nombre column and every other culture sees Name, while the value
            // is always IdCatalogo.
            this.ddlCountry.DataTextField = (loginInfo.Culture == "es-MX") ? "Nombre" : "Name";
            this.ddlCountry.DataValueField = "IdCatalogo";
            this.ddlCountry.DataBind();
            // The (---) item with value -1 is appended after binding and selected. Other handlers
            // compare the country against -1 to mean that no country is chosen.
            this.ddlCountry.Items.Add("(---)");
            this.ddlCountry.Items[this.ddlCountry.Items.Count - 1].Value = "-1";
            this.ddlCountry.SelectedValue = "-1";
        }

        /// <summary>
        /// Loads the drop down CUM.
        /// </summary>
        private void LoadDropDownCUMS()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatalogoBLL catalogoBLL = new CatalogoBLL(loginInfo);
            CatalogoFinder catalogoFinder = new CatalogoFinder();

            catalogoFinder.IdDominio = 15;
            catalogoFinder.Activo = true;

            System.Collections.Generic.IList<Catalogo> Countries = new System.Collections.Generic.List<Catalogo>();
            Countries = catalogoBLL.Select(catalogoFinder);

            // Each description is appended in parentheses to the display text in both languages,
            // e.g. a name A with description B shows as A (B); a blank description leaves the name
            // unchanged.
            for (int i = 0; i < Countries.Count; i++)
            {
                if (Countries[i].Description.Trim().Length > 0)
                    Countries[i].Name = Countries[i].Name + " (" + Countries[i].Description + ")";
                if (Countries[i].Descripcion.Trim().Length > 0)
                    Countries[i].Nombre = Countries[i].Nombre + " (" + Countries[i].Descripcion + ")";
            }
            this.ddlCUM.SelectedIndex = -1;
            this.ddlCUM.SelectedValue = null;
            this.ddlCUM.ClearSelection();
            this.ddlCUM.DataSource = Countries;
            this.ddlCUM.DataTextField = (loginInfo.Culture == "es-MX") ? "Nombre" : "Name";
            this.ddlCUM.DataValueField = "IdCatalogo";
            this.ddlCUM.DataBind();
            // As in the country list, -1 marks that no unit is chosen; LimpiarControles restores
            // it, and obtenerObjetoDeFormulario stores it unchanged.
            this.ddlCUM.Items.Add("(---)");
            this.ddlCUM.Items[this.ddlCUM.Items.Count - 1].Value = "-1";
            this.ddlCUM.SelectedValue = "-1";
        }

        /// <summary>
        /// Handles the RowDataBound event of the grdFraccionAutorizada control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewRowEventArgs"/> instance containing the event data.</param>
        protected void grdFraccionAutorizada_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            GridViewRow row = e.Row;

            if (row.RowType == DataControlRowType.DataRow)
            {
            }
        }

        /// <summary>
        /// Handles the RowCommand event of the grdFraccionAutorizada control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewCommandEventArgs"/> instance containing the event data.</param>
        protected void grdFraccionAutorizada_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            int intIdFraccionAutorizada;
            LoginInfo loginInfo = getLoginInfo();
            FraccionAutorizada objFraccionAutorizada = new FraccionAutorizada();
            FraccionAutorizadaBLL fraccionAutorizadaBLL = new FraccionAutorizadaBLL(loginInfo);

            switch (e.CommandName)
            {
                case "Select":
                    lblError.Text = String.Empty;
                    // CommandArgument carries the record id. Keeping it in hdnIdFraccionAutorizada
                    // makes Apply update this record and the delete dialog target it.
                    intIdFraccionAutorizada = int.Parse(e.CommandArgument.ToString().Trim());
                    hdnIdFraccionAutorizada.Value = intIdFraccionAutorizada.ToString();
                    objFraccionAutorizada = fraccionAutorizadaBLL.Select(intIdFraccionAutorizada);
                    txtAuthorizationNumber.Text = objFraccionAutorizada.NumeroAutorizacion;
                    ddlCountry.SelectedValue = objFraccionAutorizada.IdCountry.ToString();
                    if (objFraccionAutorizada.IdCountry == 193)//Mexico
                    {
                        // For this country the stored code is shown read-only in the label and the
                        // tariff button is hidden, so the code can't be replaced; other countries
                        // show it in the text box.
                        activarControlesTarifa(true);
                        btnTarifa.Visible = false;
                        lblHTSCodeValue.Text = Server.HtmlEncode(objFraccionAutorizada.HTSCode.ToString());
                    }
                    else
                    {
                        activarControlesTarifa(false);
                        txtHTSCode.Text = objFraccionAutorizada.HTSCode.ToString();
                    }


                    txtQuantity.Text = objFraccionAutorizada.Cantidad.ToString();
                    // ToShortDateString formats with the server's current culture.
                    // obtenerObjetoDeFormulario later parses the same text with
                    // Convert.ToDateTime.
                    txtStartDate.Text = objFraccionAutorizada.FechaInicio.Value.ToShortDateString();
                    txtEndDate.Text = objFraccionAutorizada.FechaFin.Value.ToShortDateString();
                    txtDollarValue.Text = objFraccionAutorizada.ValorDolaresFactura.ToString();

                    // The key fields are locked while a record is being edited, so an update keeps
                    // its authorization number, code and country; LimpiarControles turns them back
                    // on.
                    txtAuthorizationNumber.Enabled = false;
                    txtHTSCode.Enabled = false;
                    ddlCountry.Enabled = false;
                    ddlCUM.SelectedValue = objFraccionAutorizada.IdUMC.ToString();
                    TxtDescripcion.Text = objFraccionAutorizada.Descripcion.ToString();
                    

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the PageIndexChanging event of the grdFraccionAutorizada control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Web.UI.WebControls.GridViewPageEventArgs"/> instance containing the event data.</param>
        protected void grdFraccionAutorizada_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // The new page index is set and the grid is rebound from the hidden criteria, so
            // paging keeps the last search even after the form has been edited.
            this.grdFraccionAutorizada.PageIndex = e.NewPageIndex;
            loadGridFraccionAutorizada();
        }

        /// <summary>
        /// Handles the OnClick event of the btnApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnApply_OnClick(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            FraccionAutorizadaBLL fraccionAutorizadaBLL = new FraccionAutorizadaBLL(loginInfo);
            FraccionAutorizada objFraccionAutorizada = new FraccionAutorizada();
            FraccionBLL fraccionBLL = new FraccionBLL(loginInfo);
            Fraccion fraccion = null;
            int idFraccion = -1;
            // With the placeholder selected this parses to -1, and that value is passed on to the
            // code lookup.
            int idCountry = int.Parse(ddlCountry.SelectedValue);
            lblError.Text = "";
            // The code is read from whichever control is visible: the label in tariff mode, the
            // text box otherwise.
            String strFraccionSeleccionada = lblHTSCodeValue.Visible ? lblHTSCodeValue.Text : txtHTSCode.Text;

            // Length > 3 guards Substring(0, 4). For example, 9802.00.80 passes, while 980 and
            // 8471.30 get the DoesNotBelong9802 message.
            if ((strFraccionSeleccionada.Length > 3) && (strFraccionSeleccionada.Substring(0, 4) == "9802"))
            {
                // -1 means no grid row is loaded, so this branch inserts a new record.
                if (hdnIdFraccionAutorizada.Value == "-1")
                {
                    obtenerObjetoDeFormulario(ref objFraccionAutorizada);
                    // The code must exist for the chosen country; a null result leaves idFraccion
                    // at -1, which shows the FraccionReal message.
                    fraccion = fraccionBLL.GetFraccionByFraccionNumber(strFraccionSeleccionada, idCountry);
                    if (fraccion != null)
                    {
                        idFraccion = fraccion.IdFraccion;
                    }

                    if (idFraccion != -1)
                    {
                        objFraccionAutorizada.IdFraccion = idFraccion;
                        // Both duplicate checks must pass before the insert, and either failure
                        // shows the same already-exists message.
                        if (!fraccionAutorizadaBLL.ExisteFraccionAutorizada(objFraccionAutorizada))
                        {
                            if (!fraccionAutorizadaBLL.FraccionAutorizadaConNumAutorizacionIgual(objFraccionAutorizada))
                            {
                                fraccionAutorizadaBLL.Insert(objFraccionAutorizada);
                                // Criteria are saved before the form is cleared; in the reverse
                                // order the grid would reload with empty criteria instead of those
                                // of the new record.
                                guardarDatosBusqueda();
                                LimpiarControles();
                                loadGridFraccionAutorizada();
                            }
                            else
                            {
                                lblError.Text = Resources.SupplyTrack.AuthorizationHTSCodeAlreadyExists;
                            }
                        }
                        else
                        {
                            lblError.Text = Resources.SupplyTrack.AuthorizationHTSCodeAlreadyExists;
                        }
                    }
                    else
                        lblError.Text = Resources.SupplyTrack.FraccionReal;
                }
                else
                {
                    // The update loads the stored record and overlays the form values, so fields
                    // the form doesn't set, such as IdFraccion and IdCountry, keep their stored
                    // values.
                    objFraccionAutorizada = fraccionAutorizadaBLL.Select(Convert.ToInt32(hdnIdFraccionAutorizada.Value));
                    obtenerObjetoDeFormulario(ref objFraccionAutorizada);
                    if (!fraccionAutorizadaBLL.ExisteFraccionAutorizada(objFraccionAutorizada))
                    {
                        fraccionAutorizadaBLL.Update(objFraccionAutorizada);

                        //Actualizamos la información en el grid si el elemento editado esta seleccionado
                        if (grdFraccionAutorizada.SelectedIndex < grdFraccionAutorizada.Rows.Count)
                            if (Convert.ToInt32(grdFraccionAutorizada.DataKeys[grdFraccionAutorizada.SelectedIndex].Values[0]).ToString() == hdnIdFraccionAutorizada.Value)
                            {
                                (grdFraccionAutorizada.SelectedRow.FindControl("grdlblStartDate") as Label).Text = txtStartDate.Text.Trim();
                                (grdFraccionAutorizada.SelectedRow.FindControl("grdlblEndDate") as Label).Text = txtEndDate.Text.Trim();
                                (grdFraccionAutorizada.SelectedRow.FindControl("grdlblCUM") as Label).Text = ddlCUM.SelectedItem.Text.Trim();
                                (grdFraccionAutorizada.SelectedRow.FindControl("grdlblCantidad") as Label).Text = txtQuantity.Text.Trim();
                                (grdFraccionAutorizada.SelectedRow.FindControl("grdlblValue_Dollars") as Label).Text = txtDollarValue.Text.Trim();
                                (grdFraccionAutorizada.SelectedRow.FindControl("grdlblDescription") as Label).Text = TxtDescripcion.Text.ToUpper().TrimEnd().TrimStart();

                            }
                    }
                    else
                    {
                        lblError.Text = Resources.SupplyTrack.AuthorizationHTSCodeAlreadyExists;
                    }

                }
            }
            else
            {
                // {0} in the resource text is replaced with the rejected code.
                lblError.Text = Resources.SupplyTrack.DoesNotBelong9802.Replace("{0}", strFraccionSeleccionada);
            }
        }

        /// <summary>
        /// Obteners the objeto de formulario.
        /// </summary>
        /// <param name="objFraccionAutorizada">The obj fraccion autorizada.</param>
        public void obtenerObjetoDeFormulario(ref FraccionAutorizada objFraccionAutorizada)
        {
            // Form values are written onto the object passed in. Blank quantity and dollar value
            // become 0 and blank dates become null, while text that isn't a number or date makes
            // Convert throw.
            LoginInfo loginInfo = getLoginInfo();


            objFraccionAutorizada.IdCompania = loginInfo.IdCompany;
            objFraccionAutorizada.HTSCode = lblHTSCodeValue.Visible ? lblHTSCodeValue.Text : txtHTSCode.Text;
            objFraccionAutorizada.IdUMC = Convert.ToInt32(ddlCUM.SelectedValue);
            objFraccionAutorizada.NumeroAutorizacion = txtAuthorizationNumber.Text.Trim();
            objFraccionAutorizada.Cantidad = txtQuantity.Text != "" ? Convert.ToDecimal(txtQuantity.Text) : 0;
            objFraccionAutorizada.FechaInicio = txtStartDate.Text != "" ? Convert.ToDateTime(txtStartDate.Text) : (DateTime?)null;
            objFraccionAutorizada.FechaFin = txtEndDate.Text != "" ? Convert.ToDateTime(txtEndDate.Text) : (DateTime?)null;
            objFraccionAutorizada.ValorDolaresFactura = txtDollarValue.Text != "" ? Convert.ToDecimal(txtDollarValue.Text) : 0;
            int idCountry = int.Parse(ddlCountry.SelectedValue);
            // Description is stored upper-cased and trimmed, the same way guardarDatosBusqueda and
            // the grid refresh in Apply treat it.
            objFraccionAutorizada.Descripcion = TxtDescripcion.Text.ToUpper().TrimEnd().TrimStart();
        }

        /// <summary>
        /// Guarda los datos de la búsqueda en el hidden
        /// </summary>
        public void guardarDatosBusqueda()
        {
            // Takes a snapshot of the form in hidden fields. loadGridFraccionAutorizada filters by
            // this snapshot, so the grid follows the last search, insert or tariff return and
            // ignores unsaved edits.
            hdnFraccion.Value = lblHTSCodeValue.Visible ? lblHTSCodeValue.Text : txtHTSCode.Text;
            hdnIdUMC.Value = ddlCUM.SelectedValue;
            hdnNumeroAutorizacion.Value = txtAuthorizationNumber.Text.TrimStart().TrimEnd();
            hdnCantidad.Value = txtQuantity.Text.TrimStart().TrimEnd();
            hdnFechaInicio.Value = txtStartDate.Text.TrimStart().TrimEnd();
            hdnFechaFin.Value = txtEndDate.Text.TrimStart().TrimEnd();
            hdnValorDolaresFactura.Value = txtDollarValue.Text.TrimStart().TrimEnd();
            hdnIdCountry.Value = ddlCountry.SelectedValue;
            hdnDescription.Value = TxtDescripcion.Text.ToUpper().TrimEnd().TrimStart();
        }

        /// <summary>
        /// Obtiene los datos de búsqueda que estan en el hidden
        /// </summary>
        /// <param name="objFraccionAutorizada">The obj fraccion autorizada.</param>
        public void obtenerDatosBusqueda(ref FraccionAutorizada objFraccionAutorizada)
        {
            // Rebuilds a filter object from the hidden snapshot. Blank quantity, value and dates
            // become 0 or null, and the unit and country fields must hold integers, such as -1 for
            // the placeholders.
            LoginInfo loginInfo = getLoginInfo();

            objFraccionAutorizada.IdCompania = loginInfo.IdCompany;
            objFraccionAutorizada.HTSCode = hdnFraccion.Value;
            objFraccionAutorizada.IdUMC = Convert.ToInt32(hdnIdUMC.Value);
            objFraccionAutorizada.NumeroAutorizacion = hdnNumeroAutorizacion.Value;
            objFraccionAutorizada.Cantidad = hdnCantidad.Value != "" ? Convert.ToDecimal(hdnCantidad.Value) : 0;
            objFraccionAutorizada.FechaInicio = hdnFechaInicio.Value != "" ? Convert.ToDateTime(hdnFechaInicio.Value) : (DateTime?)null;
            objFraccionAutorizada.FechaFin = hdnFechaFin.Value != "" ? Convert.ToDateTime(hdnFechaFin.Value) : (DateTime?)null;
            objFraccionAutorizada.ValorDolaresFactura = hdnValorDolaresFactura.Value != "" ? Convert.ToDecimal(hdnValorDolaresFactura.Value) : 0;
            // IdCountry is filled here from the snapshot, while obtenerObjetoDeFormulario leaves
            // it unset.
            objFraccionAutorizada.IdCountry = Convert.ToInt32(hdnIdCountry.Value);
            objFraccionAutorizada.Descripcion = hdnDescription.Value;
        }

        /// <summary>
        /// Handles the OnClick event of the btnSearch control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnSearch_OnClick(object sender, EventArgs e)
        {
            lblError.Text = "";
            String HTSCode = lblHTSCodeValue.Visible ? lblHTSCodeValue.Text : txtHTSCode.Text;
            // An empty code is accepted; any other code needs the same 9802 prefix that Apply
            // requires before the criteria are saved.
            if ((HTSCode == "") || ((HTSCode.Length > 3) && (HTSCode.Substring(0, 4) == "9802")))
            {
                guardarDatosBusqueda();
                loadGridFraccionAutorizada();
            }
            else
            {
                lblError.Text = Resources.SupplyTrack.DoesNotBelong9802.Replace("{0}", HTSCode);
            }
        }

        /// <summary>
        /// Handles the Click event of the btnNew control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            // New and Clear behave identically and only reset the form; neither one touches the
            // grid or the saved criteria.
            LimpiarControles();
        }

        /// <summary>
        /// Handles the Click event of the btnClearFields control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnClearFields_Click(object sender, EventArgs e)
        {
            LimpiarControles();
        }

        /// <summary>
        /// Limpiars the controles.
        /// </summary>
        public void LimpiarControles()
        {
            // Tariff mode is switched off while the old country is still selected, so this call
            // makes the text box visible. The text box is hidden again below once the country is
            // reset.
            activarControlesTarifa(false);
            txtAuthorizationNumber.Enabled = true;
            txtHTSCode.Enabled = true;
            txtHTSCode.Text = "";
            txtAuthorizationNumber.Text = "";
            txtQuantity.Text = "";
            txtStartDate.Text = "";
            txtEndDate.Text = "";
            txtDollarValue.Text = "";
            // MinValue clears both calendars; ClearFields in the export report uses the same
            // value.
            CalendarFromDate.SelectedDate = DateTime.MinValue;
            CalendarEndDate.SelectedDate = DateTime.MinValue;
            ddlCUM.SelectedValue = "-1";
            lblError.Text = "";
            TxtDescripcion.Text = "";

            // Resetting the id to -1 makes the next Apply insert. The hidden search criteria stay
            // unchanged, so the grid keeps its last filter.
            hdnIdFraccionAutorizada.Value = "-1";
            ddlCountry.Enabled = true;
            ddlCountry.SelectedValue = "-1";
            // The code box stays hidden until a country is chosen, and then
            // ddlCountry_SelectedIndexChanged shows it through activarControlesTarifa.
            txtHTSCode.Visible = false;
            lblHTSCodeValue.Text = "";
            hdnDescFraccion.Value = "";
        }
        /// <summary>
        /// Loads the grd fraccion autorizada.
        /// </summary>
        public void loadGridFraccionAutorizada()
        {
            LoginInfo loginInfo = getLoginInfo();
            FraccionAutorizadaBLL fraccionAutorizadaBLL = new FraccionAutorizadaBLL(loginInfo);
            FraccionAutorizada objFraccionAutorizada = new FraccionAutorizada();
            // The filter comes from the hidden snapshot, not from the visible form.
            obtenerDatosBusqueda(ref objFraccionAutorizada);

            System.Collections.Generic.IList<FraccionAutorizada> listaObjFraccionAutorizada = new System.Collections.Generic.List<FraccionAutorizada>();
            listaObjFraccionAutorizada = fraccionAutorizadaBLL.Select(objFraccionAutorizada);
            grdFraccionAutorizada.DataSource = listaObjFraccionAutorizada;
            grdFraccionAutorizada.DataBind();
        }

        /// <summary>
        /// Handles the Click event of the btnAcceptDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void btnAcceptDelete_Click(object sender, EventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            FraccionAutorizadaBLL fraccionAutorizadaBLL = new FraccionAutorizadaBLL(loginInfo);
            // The id is the one stored by the grid's Select command; a value that is not an
            // integer makes int.Parse throw.
            int idFraccionAutorizada = int.Parse(hdnIdFraccionAutorizada.Value);
            fraccionAutorizadaBLL.PhysicalDelete(idFraccionAutorizada);
            // The id is reset before clearing; LimpiarControles sets it to -1 as well.
            hdnIdFraccionAutorizada.Value = "-1";
            LimpiarControles();
            loadGridFraccionAutorizada();
        }

        /// <summary>
        /// Handles the Click event of the btnCancelDelete control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void btnCancelDelete_Click(object sender, EventArgs e)
        {
            // Closes the dialog and resets the id, so a later Apply inserts instead of updating
            // the previously selected record.
            this.dlgDelete.VisibleOnLoad = false;
            hdnIdFraccionAutorizada.Value = "-1";
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the ddlCountry control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs" /> instance containing the event data.</param>
        protected void ddlCountry_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing the placeholder leaves the code controls as they are.
            if (ddlCountry.SelectedValue != "-1")
            {
                // Mexico is matched by display text in either culture: MEXICO or MÉXICO after
                // trimming and upper-casing, or any name ending in MEXICANA.
                if (ddlCountry.SelectedItem.Text.Trim().ToUpper() == "MEXICO" || ddlCountry.SelectedItem.Text.Trim().ToUpper() == "MÉXICO" || ddlCountry.SelectedItem.Text.Trim().ToUpper().EndsWith("MEXICANA"))
                {
                    activarControlesTarifa(true);
                }
                else
                {
                    // For other countries any code shown from an earlier tariff lookup is cleared,
                    // along with the link.
                    activarControlesTarifa(false);
                    lnkFraccion.InnerText = string.Empty;
                    lnkFraccion.HRef = string.Empty;
                    lblHTSCodeValue.Text = string.Empty;
                }
            }
        }

        /// <summary>
        /// Activars the controles tarifa.
        /// </summary>
        /// <param name="band">if set to <c>true</c> [band].</param>
        private void activarControlesTarifa(bool band)
        {
            // The text box changes visibility only when a country is selected; with the
            // placeholder it keeps its current state. The validator, label and button always
            // follow band.
            if (ddlCountry.SelectedValue != "-1")
                txtHTSCode.Visible = !band;
            reqtxtHTSCode.Enabled = !band;
            lblHTSCodeValue.Visible = band;
            btnTarifa.Visible = band;
        }

        /// <summary>
        /// Handles the ServerClick event of the btnTarifa control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        protected void btnTarifa_ServerClick(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is shown in lblError; any other exception
            // propagates out of the handler.
            try
            {
                IrATarifa();
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Irs to tarifa.
        /// </summary>
        private void IrATarifa()
        {
            LoginInfo loginInfo = getLoginInfo();
            ParteBLL parteBLL = new ParteBLL(loginInfo);
            txtHTSCode.Text = string.Empty;
            lnkFraccion.InnerText = string.Empty;
            lnkFraccion.HRef = string.Empty;
            // The fields are joined with pipes in the order desplegarDatosTarifa reads them back
            // by index.
            String strDatosTarifa = txtAuthorizationNumber.Text.Trim() + "|" + txtQuantity.Text.Trim() + "|" + txtStartDate.Text.Trim()
                                    + "|" + txtEndDate.Text.Trim() + "|" + txtDollarValue.Text.Trim();
            // Hex-encoded here; desplegarDatosTarifa reverses this with ConvertHextoAscii before
            // splitting.
            strDatosTarifa = parteBLL.ConvertStringToHexadecimal(strDatosTarifa);
            string strTariff = ConfigurationSettings.AppSettings["Tarifa"];
            string strURL = ConfigurationSettings.AppSettings["DirSitio"];
            string strSector = ConfigurationSettings.AppSettings["Sector"];
        }

        #endregion
    }

}
