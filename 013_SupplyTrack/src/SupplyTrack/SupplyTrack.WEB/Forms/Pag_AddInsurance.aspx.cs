/*
 * Runs the page for viewing, creating, editing and deleting one insurance record, keeping its id,
 * service invoice id, delete permission and an invoice search filter in ViewState between
 * postbacks. On the first request it checks roles, fills the currency and incoterm lists, binds
 * both invoice grids to empty lists and, when an insurance id comes from ViewState or the query
 * string, loads that record into the form. Type "G" switches the form into a mode with coverage
 * restrictions and two grids, covered and not covered invoices. The not covered grid is filled by
 * a filter built from the record's dates, invoice type and incoterms. Saving inserts or updates
 * through InsuranceBLL, and the add and remove buttons move invoices between the grids by changing
 * their insurance id and reloading both.
 */
using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Logic.Objects;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.Resources;
using System.Data;
using SupplyTrack.WEB.Scripts;




namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddInsurance : SupplyTrackPage
    {


        /// <summary>
        /// The master page can only be swapped in PreInit, so popup mode has to be decided here.
        /// The comparison with "True" is exact and case-sensitive, so any other value keeps the
        /// default master.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            //Registro el uso de MasterPage opcional para una ventana popup
            if (Request.QueryString["Pop"] != null && Request.QueryString["Pop"] == "True")
                this.Page.MasterPageFile = "~/WEB/Masters/pop_MasterDefault.Master";
        }


        /// <summary>
        /// ID de la factura de servicios asociada al seguro global que se está editando o creando
        /// </summary>
        public Int32 IdServiceInvoice
        {
            // Returns -1 until a value has been stored in ViewState.
            get { return (Int32)(ViewState["IdServiceInvoice"] ?? -1); }
            set { ViewState["IdServiceInvoice"] = value; }
        }

        /// <summary>
        /// ID del seguro que se visualiza o edita o -1 si es un nuevo seguro
        /// </summary>
        public Int32 IdInsurance
        {
            get
            {
                // If ViewState has no value, the id comes from the "InsuranceKey" query parameter,
                // and a missing or non-numeric value leaves 0. Any value of 0 or below is returned
                // as -1: "12" gives 12, "abc" gives -1. Once the setter has run, the ViewState
                // value takes precedence over the query string.
                int idInsurance;
                if (ViewState["IdInsurance"] == null)
                    int.TryParse(Request.QueryString["InsuranceKey"], out idInsurance);
                else
                    idInsurance = (int)ViewState["IdInsurance"];

                return idInsurance > 0 ? idInsurance : -1;
            }
            set { ViewState["IdInsurance"] = value; }
        }

        public bool UserCanDelete
        {
            // Stays false until setSecuritySettings stores the result of the delete role check.
            get { return (bool)(ViewState["UserCanDelete"] ?? false); }
            set { ViewState["UserCanDelete"] = value; }
        }
        protected FacturaFinder NotCoveredInvoicesFinder
        {
            // The getter creates and stores a filter on first access and the setter replaces null
            // with a new one, so callers never receive null. Because the filter lives in
            // ViewState, the one built by createNotCoveredInvoicesFinder is reused by later add
            // and remove postbacks.
            get { return (FacturaFinder)(ViewState["NotCoveredInvoicesFinder"] ?? (ViewState["NotCoveredInvoicesFinder"] = new FacturaFinder())); }
            set { ViewState["NotCoveredInvoicesFinder"] = value ?? new FacturaFinder(); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // The error label is cleared on every request, postbacks included; all other setup
            // runs only on the first request.
            try
            {
                // Reset
                this.LabelError.Text = string.Empty;

                if (!IsPostBack)
                {
                    // 1.- carga de permisos del menu
                    this.setSecuritySettings();

                    // 2.- Carga combos
                    this.Fill_Currencies();
                    this.loadIncoterms();

                    // Binding empty lists first lets both grids render even when no insurance is
                    // loaded or the load fails.
                    FillObjects.FillOboutGrid(this.grdCoveredInvoices, new List<Factura>(), getLoginInfo().Culture);
                    FillObjects.FillOboutGrid(this.grdNotCoveredInvoices, new List<Factura>(), getLoginInfo().Culture);

                    // 3.- Carga el proceso si se encontro.
                    if (IdInsurance > 0)
                        loadInsurance(IdInsurance);

                    // 4.- Valida si se debe mostrar o no los controles
                    if (ReadOnly || (Request.QueryString["Pop"] != null && Request.QueryString["Pop"] == "True"))
                    {
                        // This runs after loadInsurance, which may have shown btnDelete, so
                        // read-only and popup modes still end with the edit and delete controls
                        // hidden.
                        btnValidateSupplier.Enabled = false;
                        btnOpenSearchSupplier.Disabled = true;
                        calendarDateTo.Enabled = false;
                        calendarDateFrom.Enabled = false;
                        btnApply.Visible = false;
                        btnDelete.Visible = false;
                        btnRemoveFromCoverage.Visible = false;
                        btnAddToCoverage.Visible = false;
                    }
                }
            }
            catch (SupplyTrackValidationException error)
            {
                // Only validation exceptions are caught here, and their message is shown in the
                // label; other exceptions propagate.
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        private void loadIncoterms()
        {
            // Fills the incoterm checkbox list in the login culture. This must run before
            // loadInsurance, because setSelectedIncoterms can only tick items that already exist.
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                BLL.CatIncotermBLL catIncotermBLL = new BLL.CatIncotermBLL(loginInfo);
                IList<CatIncoterm> lstIncoterms;

                CatalogFinder catFinder = new CatalogFinder();
                catFinder.Culture = loginInfo.Culture;

                lstIncoterms = catIncotermBLL.Select(catFinder);

                this.cklIncoterms.DataSource = lstIncoterms;
                this.cklIncoterms.DataBind();
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }


        /// <summary>        
        /// Establece los permisos asociados a las operaciones de la factura
        /// </summary>
        private void setSecuritySettings()
        {
            BLL.SecurityBLL securityBLL = new BLL.SecurityBLL(getLoginInfo());
            try
            {
                // Response.Redirect with endResponse true stops the request, so code below only
                // runs for users who hold that role.
                if (!securityBLL.IsInRole("1169"))
                    Response.Redirect("~/formas/noacceso.aspx", true);

                btnSearch.Visible = securityBLL.IsInRole("1169");
                // The same role check decides whether both the apply button and the new button are
                // shown.
                btnApply.Visible = btnNew.Visible = securityBLL.IsInRole("1168");

                // Saved so that loadInsurance and ButtonSave_Click can show the delete button
                // later without checking the role again.
                UserCanDelete = securityBLL.IsInRole("1170");
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Función que carga los datos de las monedas
        /// </summary>
        protected void Fill_Currencies()
        {
            try
            {
                BLL.CatCurrencyBLL objCurrencyBLL = new BLL.CatCurrencyBLL(getLoginInfo());

                CatalogFinder finder = new CatalogFinder();
                // The culture is read from the session entry here, while loadIncoterms uses the
                // culture from the login info.
                finder.Culture = Session["culture"].ToString();

                IList<CatCurrency> lst = new List<CatCurrency>();

                lst = objCurrencyBLL.Select(finder);

                DropDownListCurrency.DataSource = lst;
                DropDownListCurrency.DataBind();
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }

        }

        protected void loadInsurance(int idInsurance)
        {
            try
            {
                // Copies a stored insurance into the form, then fills the global coverage section
                // and the purchase invoice section.
                BLL.InsuranceBLL processBLL = new BLL.InsuranceBLL(getLoginInfo());

                // 1.- Carga de los datos
                SupplyTrack.Objects.Insurance p = processBLL.Select(idInsurance);

                // 2.- Asigna los valores a la pagina
                TextBoxInsuranceNumber.Text = p.InsuranceNumber;
                TextBoxInsuranceDescription.Text = p.Description;

                // The supplier id is written to the hidden field before the handler is called
                // directly. On a first request there is no post event argument, so the handler
                // resolves the supplier by this id and fills its number and name.
                hdnIdInsuranceSupplier.Value = p.IdInsuranceSupplier.ToString();
                btnValidateSupplier_Click(btnValidateSupplier, new EventArgs());

                calendarDateFrom.SelectedDate = System.Convert.ToDateTime(p.StartValidityDate);
                calendarDateTo.SelectedDate = System.Convert.ToDateTime(p.EndValidityDate);

                // Percentage takes precedence: if both values are positive, "P" is selected. If
                // neither is positive, the amount box stays empty and the radio selection is not
                // changed.
                if (p.Percentage > 0)
                {
                    TextBoxAmount.Text = string.Format("{0:D}", p.Percentage.ToString());
                    rdlAmountType.SelectedValue = "P";
                }
                else if (p.Quantity > 0)
                {
                    TextBoxAmount.Text = string.Format("{0:D}", p.Quantity.ToString());
                    rdlAmountType.SelectedValue = "Q";
                }

                TextBoxMinimum.Text = p.Minimum.ToString();
                if (p.IdCurrency > 0)
                    DropDownListCurrency.SelectedValue = p.IdCurrency.ToString();

                // The type is only selected when the dropdown contains that value, because
                // assigning a value that is not in the list to SelectedValue throws.
                if (!string.IsNullOrEmpty(p.InsuranceType) && DropDownListInsuranceType.Items.FindByValue(p.InsuranceType) != null)
                    DropDownListInsuranceType.SelectedValue = p.InsuranceType;

                if (p.InsuranceType == "G")
                {
                    // Called after the amount type was set, so a global insurance always ends up
                    // showing "Q" with the radio disabled.
                    enableControlsForGlobalInsurances(true);

                    // Load ID ServiceInvoice
                    IdServiceInvoice = p.IdServiceInvoice;

                    // Coverage restrictions
                    rblMaterialsInvoiceNationality.SelectedValue = p.MaterialsInvoiceNationality;
                    rblMaterialsInvoiceType.SelectedValue = p.MaterialsInvoiceType;
                    setSelectedIncoterms(p.LstIncoterm);

                    // Covered invoices
                    loadCoveredInvoices(this.IdInsurance);
                    
                    // Set the not covered invoices finder
                    createNotCoveredInvoicesFinder(p);

                    // Not Covered invoices
                    loadNotCoveredInvoices();

                    // Other stuff
                    divInvoices.Style.Remove("display");
                }

                // Storing the id in ViewState keeps later postbacks independent of the query
                // string.
                this.IdInsurance = idInsurance;

                this.btnDelete.Visible = UserCanDelete;

                #region "Factura de Compra"

                // Looks up purchase invoices with the SCM flag that are linked to this insurance.
                // If any exist their grid is shown; otherwise the create button is configured,
                // which depends on IdInsurance having been set just above.
                FacturaFinder finder = new FacturaFinder();

                finder.SCM = true;
                finder.IdInsurance = p.IdInsurance;
                IList<FacturaCompra> lst = new BLL.FacturaCompraBLL(getLoginInfo()).Select(finder);

                if (lst != null && lst.Count > 0)
                {
                    this.btnSCMInvoice.Visible = true;
                    this.grdSCMInvoice.DataSource = lst;
                    this.grdSCMInvoice.DataBind();
                }
                else
                    setCreateSCMButtonProperties();

                #endregion "Factura de Compra"


            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        private void loadCoveredInvoices(int idInsurance)
        {
            // Fetches only invoices assigned to the given insurance within the user's company.
            LoginInfo loginInfo = getLoginInfo();
            BLL.FacturaBLL facturaBLL = new BLL.FacturaBLL(loginInfo);
            FacturaFinder finderFactura = new FacturaFinder();
            IList<Factura> lstFacturas = null;

            try
            {
                finderFactura.IdInsurance = idInsurance;
                finderFactura.IdCompania = loginInfo.IdCompany;
                finderFactura.SelectInvoiceOnly = true;
                lstFacturas = facturaBLL.Select(finderFactura);
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
            finally
            {
                // The grid is bound in finally, so it is refreshed even when the query fails; in
                // that case it receives null.
                FillObjects.FillOboutGrid(this.grdCoveredInvoices, lstFacturas, loginInfo.Culture);
            }
        }

        private void loadNotCoveredInvoices()
        {
            LoginInfo loginInfo = getLoginInfo();
            BLL.FacturaBLL facturaBLL = new BLL.FacturaBLL(loginInfo);
            FacturaFinder finderFactura = new FacturaFinder();
            IList<Factura> lstFacturas = null;

            try
            {
                // Uses the filter stored in ViewState. If createNotCoveredInvoicesFinder has not
                // run in this page's lifetime, the filter is a new default one.
                lstFacturas = facturaBLL.Select(NotCoveredInvoicesFinder);
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
            finally
            {
                FillObjects.FillOboutGrid(this.grdNotCoveredInvoices, lstFacturas, loginInfo.Culture);
            }
        }

        protected void createNotCoveredInvoicesFinder(Insurance insurance)
        {
            // Rebuilds the shared filter from the insurance. IdInsurance 0 selects invoices that
            // are not assigned, which matches the 0 that btnRemoveFromCoverage_Click writes. The
            // date range comes from the validity dates, and Purchase is true only when the
            // materials invoice type is "P".
            NotCoveredInvoicesFinder.IdCompania = getLoginInfo().IdCompany;
            NotCoveredInvoicesFinder.SelectInvoiceOnly = true;
            NotCoveredInvoicesFinder.IdInsurance = 0;
            NotCoveredInvoicesFinder.Tipo = 'F';
            NotCoveredInvoicesFinder.IndicadorEstado = "F";
            NotCoveredInvoicesFinder.FechaInicial = insurance.StartValidityDate;
            NotCoveredInvoicesFinder.FechaFinal = insurance.EndValidityDate;
            NotCoveredInvoicesFinder.Purchase = insurance.MaterialsInvoiceType == "P";
            NotCoveredInvoicesFinder.LstIdIncoterm = string.Empty;
            // Joins the incoterm ids with commas, so the insurance's LstIncoterm must not be null.
            // For ids 3 and 7 the string becomes "3,7," and the trim below makes it "3,7"; an
            // empty list leaves "".
            insurance.LstIncoterm.ForEach(ixI => NotCoveredInvoicesFinder.LstIdIncoterm += ixI.IdIncoterm + ",");

            if (NotCoveredInvoicesFinder.LstIdIncoterm.EndsWith(","))
                NotCoveredInvoicesFinder.LstIdIncoterm = NotCoveredInvoicesFinder.LstIdIncoterm.Substring(0, NotCoveredInvoicesFinder.LstIdIncoterm.Length - 1);
        }

        protected void grdInvoices_RowDataBound(object sender, Obout.Grid.GridRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == Obout.Grid.GridRowType.DataRow)
                {
                    // The link is looked up in cell 1, and the row's data item is read as a
                    // DataRowView whose "IdFactura" column must be an integer.
                    System.Web.UI.WebControls.LinkButton lnkbutton = e.Row.Cells[1].FindControl("lkbInvoiceNumber") as System.Web.UI.WebControls.LinkButton;
                    lnkbutton.OnClientClick = Script.InvoicePopUpLink(int.Parse((e.Row.DataItem as DataRowView)["IdFactura"].ToString()));
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        private void setSelectedIncoterms(List<IncotermXInsurance> list)
        {
            // Only ticks matching items and never clears earlier ticks; ids that are not in the
            // list are skipped and a null list does nothing.
            if (list != null)
                foreach (IncotermXInsurance ixI in list)
                {
                    System.Web.UI.WebControls.ListItem li = cklIncoterms.Items.FindByValue(ixI.IdIncoterm.ToString());
                    if (li != null)
                        li.Selected = true;
                }
        }

        private void enableControlsForGlobalInsurances(bool enable)
        {
            // Global mode forces the amount type to "Q", hides the percentage coverage row and the
            // minimum, turns on the nationality and type validators and makes currency required.
            // The invoice panel is only shown for a saved insurance.
            if (enable)
            {
                rdlAmountType.SelectedValue = "Q";
                rdlAmountType.Enabled = false;

                // Controls with Visible set to false are not rendered at all, while divInvoices is
                // hidden with CSS display, so its grids stay in the markup.
                trCoverage.Visible = false;
                divGlobalCoverage.Visible = true;
                rfvMaterialsInvoiceNationality.Enabled = true;
                rfvMaterialsInvoiceType.Enabled = true;
                if (this.IdInsurance > 0)
                    divInvoices.Style.Remove("display");

                lblMinimum.Visible = false;
                // Hiding the minimum box makes ButtonSave_Click store a minimum of 0 for global
                // insurances.
                TextBoxMinimum.Visible = false;

                cmvCurrency.Enabled = true;
                DropDownListCurrency.CssClass = "dropdown RequiredField";
            }
            else
            {
                rdlAmountType.Enabled = true;
                // In normal mode the coverage row appears only for percentage amounts and currency
                // is required only for quantity amounts, the same rules
                // rdlAmountType_SelectedIndexChanged applies.
                trCoverage.Visible = rdlAmountType.SelectedValue == "P";
                divGlobalCoverage.Visible = false;
                rfvMaterialsInvoiceNationality.Enabled = false;
                rfvMaterialsInvoiceType.Enabled = false;
                divInvoices.Style["display"] = "none";

                lblMinimum.Visible = true;
                TextBoxMinimum.Visible = true;

                cmvCurrency.Enabled = rdlAmountType.SelectedValue == "Q";
                DropDownListCurrency.CssClass = rdlAmountType.SelectedValue == "Q" ? "dropdown RequiredField" : "dropdown";
            }
        }

        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                // 1.- Crea el filtro de entidades
                EntidadFinder finder = new EntidadFinder();
                finder.IdCompania = loginInfo.IdCompany;
                finder.Culture = loginInfo.Culture;
                finder.TipoEntidad = "S";

                // 1.1.- Verifica si se selecciono desde otra pagina.
                if (this.Request.Params[postEventArgumentID] != null
                    && !this.Request.Params[postEventArgumentID].Equals(string.Empty)
                    && this.Request.Params[postEventArgumentID] != "Details")
                {
                    // The argument is comma-separated with the id first: "15,Name,Trade" sets
                    // IdEntidad to 15.
                    string[] param = Request.Params[postEventArgumentID].Trim().Split(',');

                    // param[0]: ID Entidad
                    // param[1]: Rason Social
                    // param[2]: Nombre Comercial
                    // El campo param[3] se filtra del lado del query string
                    //  y se evalua en la cadean de texto al inicio del metodo Load de la Pag_Entidad
                    // param[3]: Identificador de Forwarder que se invoca esta página

                    finder.IdEntidad = Convert.ToInt32(param[0]);
                }
                else
                {
                    if (hdnIdInsuranceSupplier.Value != "-1" && hdnIdInsuranceSupplier.Value != string.Empty)
                        finder.IdEntidad = int.Parse(hdnIdInsuranceSupplier.Value);
                    else
                        finder.NumeroEntidad = TextBoxSupplier.Text; ;
                }

                IList<Entidad> list = null;
                BLL.EntidadBLL objectBLL = new BLL.EntidadBLL(loginInfo);
                list = objectBLL.Select(finder);

                // Only an exact single match fills the number, name and hidden id.
                if (list.Count == 1)
                {
                    TextBoxSupplier.Text = list[0].NumeroEntidad;
                    lblSupplierName.Text = list[0].RazonSocial;
                    hdnIdInsuranceSupplier.Value = list[0].IdEntidad.ToString();
                }
                else
                {
                    // With no unique match, the fields are reset only when the supplier text box
                    // is empty; typed text with no match is left as it was.
                    if (TextBoxSupplier.Text == string.Empty)
                    {
                        TextBoxSupplier.Text = lblSupplierName.Text = string.Empty;
                        hdnIdInsuranceSupplier.Value = "-1";
                    }
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            // Stops when any page validator has failed.
            if (!IsValid)
                return;
            try
            {
                // 1.- Guarda los datos
                SupplyTrack.Objects.Insurance ins = new SupplyTrack.Objects.Insurance();

                if (TextBoxInsuranceDescription.Text.Length > 0)
                    ins.Description = TextBoxInsuranceDescription.Text;

                DateTime validateDate;

                // Dates are parsed from the text boxes; text that cannot be parsed leaves the date
                // unset on the new object.
                if (DateTime.TryParse(TextBoxDateFrom.Text, out validateDate))
                    ins.StartValidityDate = validateDate;

                if (DateTime.TryParse(TextBoxDateTo.Text, out validateDate))
                    ins.EndValidityDate = validateDate;

                // A missing or non-positive supplier id throws a validation exception, which the
                // catch below shows as a message.
                if (int.TryParse(hdnIdInsuranceSupplier.Value, out var id) && id > 0)
                    ins.IdInsuranceSupplier = id;
                else
                    throw new SupplyTrackValidationException(Errors.InsuranceSupplierRequired);

                ins.InsuranceNumber = TextBoxInsuranceNumber.Text;

                decimal dec;
                // Amount text that cannot be parsed leaves 0, which is stored as the percentage or
                // the quantity depending on the radio selection.
                decimal.TryParse(TextBoxAmount.Text, out dec);

                if (rdlAmountType.SelectedValue == "P")
                    ins.Percentage = dec;
                else if (rdlAmountType.SelectedValue == "Q")
                    ins.Quantity = dec;


                // The minimum is only read while its box is visible, so global insurances always
                // save 0.
                if (TextBoxMinimum.Visible && decimal.TryParse(TextBoxMinimum.Text, out var p) )
                    ins.Minimum = p;
                else
                    ins.Minimum = 0;


                // An empty, non-numeric or non-positive currency selection is saved as -1.
                if (int.TryParse(DropDownListCurrency.SelectedValue, out var cur) && cur > 0)
                    ins.IdCurrency = cur;
                else
                    ins.IdCurrency = -1;

                ins.InsuranceType = DropDownListInsuranceType.SelectedValue;
                if (ins.InsuranceType == "G")
                {
                    ins.IdServiceInvoice = IdServiceInvoice;
                    ins.LstIncoterm = getSelectedIncoterms();
                    ins.MaterialsInvoiceNationality = rblMaterialsInvoiceNationality.SelectedValue;
                    ins.MaterialsInvoiceType = rblMaterialsInvoiceType.SelectedValue;                    
                }
                else
                {
                    // For non-global types the service invoice id is cleared both on the object
                    // and in ViewState.
                    ins.IdServiceInvoice = -1;
                    IdServiceInvoice = -1;
                }
                // The coverage dropdown value must be the text "True" or "False" for bool.Parse to
                // succeed.
                ins.IncludeServices = bool.Parse(ddlCoverage.SelectedValue);

                ins.IdCompany = getLoginInfo().IdCompany;
                BLL.InsuranceBLL insuranceBLL = new BLL.InsuranceBLL(getLoginInfo());

                // No positive id means a new record. The new id is read back from the object
                // passed to Insert and kept in ViewState, and the covered grid is reloaded for it.
                if (!(this.IdInsurance > 0))
                {
                    insuranceBLL.Insert(ins);
                    IdInsurance = ins.IdInsurance;

                    btnDelete.Visible = UserCanDelete;
                    loadCoveredInvoices(IdInsurance);
                }
                else
                {
                    ins.IdInsurance = IdInsurance;
                    insuranceBLL.Update(ins);
                }

                if (ins.InsuranceType == "G")
                {
                    // The filter is rebuilt from the values just saved, so edited dates, invoice
                    // type or incoterms take effect in the not covered grid.
                    createNotCoveredInvoicesFinder(ins);
                    loadNotCoveredInvoices();
                    divInvoices.Style.Remove("display");
                }
                else
                {
                    divInvoices.Style["display"] = "none";
                }
                // Runs after IdInsurance is set, so a newly inserted global insurance gets its
                // create button.
                setCreateSCMButtonProperties();
            }
            catch (SupplyTrackValidationException error)
            {
                string message;
                string errorCode = error.Message;
                message = this.getSupplyTrackErrorMessage(errorCode);
                // For these two codes the text after the first dash is inserted into the
                // "@incoterm" placeholder. For "BLL315-XYZ" the message for "BLL315" is used with
                // "XYZ" in place of the placeholder; with no dash, or a dash as the last
                // character, the message for the whole code stays.
                if (errorCode.Contains("BLL315") || errorCode.Contains("BLL324"))
                {
                    int indexDash = errorCode.IndexOf('-');
                    if (indexDash >= 0 && indexDash + 1 < errorCode.Length)
                    {
                        string incotermDescription = errorCode.Substring(indexDash + 1);
                        if (errorCode.Contains("BLL315"))
                            message = this.getSupplyTrackErrorMessage("BLL315");
                        else
                            message = this.getSupplyTrackErrorMessage("BLL324");
                        message = message.Replace("@incoterm", incotermDescription);
                    }
                }
                this.LabelError.Text = message;
            }
        }

        private List<IncotermXInsurance> getSelectedIncoterms()
        {
            // Builds a list with one entry per ticked checkbox, holding only the incoterm id
            // parsed from the item value; with nothing ticked it returns an empty list.
            List<IncotermXInsurance> list = new List<IncotermXInsurance>();
            foreach (ListItem li in cklIncoterms.Items)
            {
                if (li.Selected)
                    list.Add(new IncotermXInsurance { IdIncoterm = int.Parse(li.Value) });
            }
            return list;
        }

        protected void grdSCMInvoice_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    // Each row's data item is a FacturaCompra, and its id plus the application
                    // root URL build the popup link.
                    FacturaCompra fc = e.Row.DataItem as FacturaCompra;
                    LinkButton lnkbutton = (LinkButton)e.Row.FindControl("lkbInvoice");
                    lnkbutton.OnClientClick = Script.SCMInvoicePopUpLink(fc.IdFactura, ResolveUrl("~"));
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        protected void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                BLL.InsuranceBLL objectInsuranceBLL = new BLL.InsuranceBLL(getLoginInfo());

                // The record is deleted physically. The page then redirects to itself without a
                // query string, so it reopens as an empty new-insurance form.
                objectInsuranceBLL.PhysicalDelete(this.IdInsurance);

                Response.Redirect("~/WEB/Forms/Pag_AddInsurance.aspx", true);
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        protected void DropDownListInsuranceType_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                // Re-applies the control layout for the chosen type without reloading any data.
                enableControlsForGlobalInsurances(DropDownListInsuranceType.SelectedValue == "G");
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        protected void rdlAmountType_SelectedIndexChanged(Object sender, EventArgs e)
        {
            try
            {
                // The percentage coverage row is only shown for percentage amounts on non-global
                // types.
                if (rdlAmountType.SelectedValue == "P" && DropDownListInsuranceType.SelectedValue != "G")
                {
                    trCoverage.Visible = true;
                }
                else
                    trCoverage.Visible = false;

                // Quantity amounts need a currency, so both the currency validator and the
                // required style follow the "Q" selection.
                if (rdlAmountType.SelectedValue == "Q")
                {
                    cmvCurrency.Enabled = true;
                    DropDownListCurrency.CssClass = "dropdown RequiredField";
                }
                else
                {
                    cmvCurrency.Enabled = false;
                    DropDownListCurrency.CssClass = "dropdown";
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        protected void setCreateSCMButtonProperties()
        {
            // The create button is only shown for a saved global insurance when the page is not
            // read-only. Its client click navigates to the purchase invoice page with the
            // insurance id in the query string.
            if (DropDownListInsuranceType.SelectedValue == "G" && IdInsurance > 0 && !ReadOnly)
            {
                btnCreateSCMInvoice.Attributes["onclick"] = "location.href = 'Pag_PurchaseInvoiceFromBL.aspx?IdInsurance=" + IdInsurance + "'";
                btnCreateSCMInvoice.Visible = true;
            }
            else
            {
                btnCreateSCMInvoice.Attributes["onclick"] = string.Empty;
                btnCreateSCMInvoice.Visible = false;
            }
        }

        protected void btnRemoveFromCoverage_Click(Object sender, EventArgs e)
        {
            try
            {
                BLL.FacturaBLL facturaBLL = new BLL.FacturaBLL(getLoginInfo());
                // The post event argument is a comma-separated list of invoice ids with at most
                // one trailing comma removed: "4,9," becomes "4,9". An empty argument does
                // nothing.
                string lstIdFactura = Request.Params[postEventArgumentID] ?? string.Empty; ;

                if (lstIdFactura.EndsWith(","))
                    lstIdFactura = lstIdFactura.Substring(0, lstIdFactura.Length - 1);

                if (lstIdFactura != string.Empty)
                {
                    // Setting the insurance id to 0 removes coverage, which moves these invoices
                    // into the not covered grid's filter. Both grids are reloaded to show the
                    // result.
                    facturaBLL.UpdateInvoicesInsuranceCoverage(lstIdFactura, 0);
                    loadCoveredInvoices(this.IdInsurance);
                    loadNotCoveredInvoices();
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }

        protected void btnAddToCoverage_Click(Object sender, EventArgs e)
        {
            try
            {                
                BLL.FacturaBLL facturaBLL = new BLL.FacturaBLL(getLoginInfo());
                string lstIdFactura = Request.Params[postEventArgumentID] ?? string.Empty; ;

                if (lstIdFactura.EndsWith(","))
                    lstIdFactura = lstIdFactura.Substring(0, lstIdFactura.Length - 1);

                if (lstIdFactura != string.Empty)
                {
                    // Assigns the listed invoices to the current insurance. The argument is parsed
                    // the same way as in btnRemoveFromCoverage_Click, and both grids are reloaded
                    // afterwards.
                    facturaBLL.UpdateInvoicesInsuranceCoverage(lstIdFactura, this.IdInsurance);
                    loadCoveredInvoices(this.IdInsurance);
                    loadNotCoveredInvoices();
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.LabelError.Text = this.getSupplyTrackErrorMessage(error.Message);
            }
        }
    }

}
