/*
 * Drives a company settings page: on the first request it fetches the company's Settings record
 * once through SettingsBLL and hands that same object to a series of section loaders that fill the
 * controls, while each Apply button reads one section's controls back into a fresh Settings or
 * Entidad object and sends it to the matching business-layer update. Dropdowns are bound from
 * catalog lists turned into DataTables by ConvertToDataTable and LlenarCombo, which appends a
 * "(---)" entry whose value "-1" stands for no choice and is stored as -1. The price tolerance and
 * fiscal closing grids follow an edit cycle: selecting a row copies it into the editors, Apply
 * saves the editors and then deletes every row whose cbDelete box is checked, rebinds the grid and
 * clears the editors. Only SupplyTrackValidationException is caught, and its message goes to
 * lblError.
 */
using System;
using System.Data;
using System.Web.UI.WebControls;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Resources;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanySettings : SupplyTrackPage
    {
        #region Events

        #region Page Load
        /// <summary>
        /// This event is raised when the page is load
        /// </summary>
        /// <param name="sender">Object that sends this event</param>
        /// <param name="e">Event arguments</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is caught here, and its message is passed
            // through getSupplyTrackErrorMessage before being shown; any other exception leaves
            // the handler.
            try
            {
                // The resource manager is rebuilt on every request, postbacks included, because it
                // is assigned before the IsPostBack test; the base name of the resource set comes
                // from the "AppStrings" application setting.
                LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // All loading is skipped on postback, so the controls keep the values the user
                // posted and view state restores the bound lists; reloading here would overwrite
                // edits before the Apply handlers read them.
                if(! IsPostBack )
                {
                    LoadPermissions();
                    CargarCombosLimiteFactura();
                    CargarComboCostCenter();
                    CargarDefaultsDMLInvoice();
                    LoadDropDownDischargeScenario();
                    LoadChkAttachmentMerchandise();
                    LoadData();
                    Fill_Currencies();

                    //Setting
                    CargarDdlComentarioIdentificadoresXPedimento();

                    // A single Settings instance for the logged-in company feeds every Load* call
                    // below, so each section shows values from the same read.
                    Settings objSettings = new Settings();
                    SettingsBLL bllSettings = new SettingsBLL(getLoginInfo());
                    objSettings = bllSettings.SelectCompany(getLoginInfo().IdCompany);

                    //CARGA MAINx30
                    LoadMainx30Values(objSettings);

                    //CARGA FACTURA
                    LoadInvoiceValues(objSettings);

                    //CARGA NORTHBOUND
                    LoadNorthboundValues(objSettings);

                    //CARGA SOUTHBOUND
                    LoadSouthboundValues(objSettings);

                    //CARGA PACKING LIST
                    LoadShippingNoticeValues(objSettings);

                    //CARGA AES
                    LoadAESValues(objSettings);

                    //CARGA COVE
                    LoadCOVEValues(objSettings);

                    //CARGA WAREHOUSE
                    LoadWarehouseValues(objSettings);

                    //CARGA IMPORT/EXPORT FORMAT
                    LoadImportExportFormValues(objSettings);

                    //CARGAR VALORES DE NOTIFICACIONES
                    LoadNotificationsValues(objSettings);
                    LoadMaterialCatalogValues(objSettings);

                    //Certificado de Origen
                    LoadCertificateOriginValues(objSettings);

                    LoadDestinationOriginDefaultValues(objSettings);  //TMEC
                    LoadUsersValues(objSettings);
                    LoadVarianceGeneratesConsumption(objSettings);

                    //USA SHIPMENT
                    LoadUSAShipmentValues(objSettings);

                    //MOVEMENT NOTICE
                    LoadMovementNoticeValues(objSettings);

                    // Configuración Remesas
                    LoadEnumerateRemesasAutomatically(objSettings);

                    //embargue
                    LoadDischargeScenarioValues(objSettings);
                    LoadConfiguracionDescargaManual(objSettings);

                    // The section captions are the singular resource strings with "s" appended;
                    // the Southbound section is captioned as purchases and the Northbound one as
                    // sales.
                    lblSouthbound.Text = Resources.SupplyTrack.Purchase + "s";
                    lblNorthbound.Text = Resources.SupplyTrack.Sale + "s";

                    LoadAllowToExplode(objSettings);
                    LoadDMLFacturaPedimentoA24(objSettings);

                    //attachment manager configs
                    LoadAttachmentManager(objSettings);

                    //Obtiene las plantillas para facturas tanto de venta como de compra
                    LoadInvoiceTemplatesDDLPurchase(objSettings);
                    LoadInvoiceTemplatesDDLSale(objSettings);
                    cargaConfiguracionDefaultInvoice();

                    //Configuracion catalogo
                    LoadCatalogSection(objSettings);
                    //Configuracion hitos
                    LoadMilestoneSection(objSettings);
                    //Configuracion lista de materiales
                    LoadBillOfMaterialsSection(objSettings);
                    //Configuracion ordenes
                    LoadOrdersSection(objSettings);
                    //Configuracion embarques
                    LoadReleasesSection(objSettings);
                    //Configuracion pedimentos
                    LoadTransportDocumentSection(objSettings);
                    //Configuracion de entidades
                    LoadEntitiesSection(objSettings);
                    //Configuracion MRP
                    LoadEnterpriseResourcePlanningSection(objSettings);

                    // The loaders from here to the end of the block take their data from their own
                    // sources, or only the company ID, instead of reading from the shared
                    // objSettings fields.
                    CargarInvoicesFees();

                    cargaReport();
                    //ITN no hace falta hacer un load porque ya se ocupo antes
                    CargarXMLITNConfiguracion();
                    CargarXMLITNRBSConfiguracion();

                    CargarEntradaPuerto(objSettings.IdCompany);
                    LoadDocumentType();
                    LoadCargoOrderValues(objSettings);

                    CargarDMLInvoiceSeccion(objSettings);

                    CargarVMContingencia(objSettings);
                    CargarDuplicarPedimentos(objSettings);

                }
            }catch(SupplyTrackValidationException ex)
            {
                lblError.Text = getSupplyTrackErrorMessage( ex.Message );
            }
        }
        #endregion

        
        #region LoadUSAShipmentValues
        /// <summary>
        /// Fills the twelve US shipment default dropdowns (entry, arrival, destination, lading
        /// port, invoice type and entry type, each for import and export) and then selects the
        /// company's saved IDs, then fills the two consignee boxes and the text fields.
        /// </summary>
        public void LoadUSAShipmentValues(Settings objSettings)
        {
            LoginInfo objLogin = getLoginInfo();

            // The four catalogs are each read once and reused, so the six port dropdowns all share
            // one port table and each other pair shares its own table.
            CountryPortCodeBLL bll = new CountryPortCodeBLL(objLogin);
            LadingPortBLL bllLadingPort = new LadingPortBLL(objLogin);
            InvoiceTypeBLL bllInvoiceType = new InvoiceTypeBLL(objLogin);
            EntryTypeBLL bllEntryType = new EntryTypeBLL(objLogin);

            var bllEntidad = new EntidadBLL(objLogin);
            Entidad objEntidad = null;

            // The invoice type and entry type queries take a filter object that carries the user's
            // culture, so the Code_Desc text is shown in the logged-in language.
            InvoiceType objInvoiceType = new InvoiceType();
            objInvoiceType.Culture = objLogin.Culture;

            EntryType objEntryType = new EntryType();

            objEntryType.Culture = objLogin.Culture;

            DataTable dtblCountries = ConvertToDataTable<CountryPortCode>(bll.SelectPortList());
            DataTable dtblLadingPorts = ConvertToDataTable<LadingPort>(bllLadingPort.SelectLadingPort());
            DataTable dtblInvoiceTypes = ConvertToDataTable<InvoiceType>(bllInvoiceType.SelectInvoiceType(objInvoiceType));
            DataTable dtblEntryTypes = ConvertToDataTable<EntryType>(bllEntryType.SelectEntryType(objEntryType));

            // LlenarCombo leaves each list ending in "(---)" with value "-1" selected; the saved
            // ID assigned below replaces that selection, so a company with no saved default keeps
            // showing "(---)" only if its stored value is -1.
            LlenarCombo(ddlDefaultEntryPortIMP, dtblCountries, "CodeCity", "IdCountryPortCode", true);
            LlenarCombo(ddlDefaultEntryPortEXP, dtblCountries, "CodeCity", "IdCountryPortCode", true);
            LlenarCombo(ddlDefaultArrivalPortIMP, dtblCountries, "CodeCity", "IdCountryPortCode", true);
            LlenarCombo(ddlDefaultArrivalPortEXP, dtblCountries, "CodeCity", "IdCountryPortCode", true);
            LlenarCombo(ddlDefaultLadingPortIMP, dtblLadingPorts, "PortCodeName", "IdPortLading", true);
            LlenarCombo(ddlDefaultLadingPortEXP, dtblLadingPorts, "PortCodeName", "IdPortLading", true);
            LlenarCombo(ddlDefaultInvoiceTypeIMP, dtblInvoiceTypes, "Code_Desc", "IdInvoiceType", true);
            LlenarCombo(ddlDefaultInvoiceTypeEXP, dtblInvoiceTypes, "Code_Desc", "IdInvoiceType", true);
            LlenarCombo(ddlDefaultDestinationPortIMP, dtblCountries, "CodeCity", "IdCountryPortCode", true);
            LlenarCombo(ddlDefaultDestinationPortEXP, dtblCountries, "CodeCity", "IdCountryPortCode", true);
            LlenarCombo(ddlDefaultEntryTypeIMP, dtblEntryTypes, "Code_Desc", "IdEntryType", true);
            LlenarCombo(ddlDefaultEntryTypeEXP, dtblEntryTypes, "Code_Desc", "IdEntryType", true);

            // DropDownList.SelectedValue throws ArgumentOutOfRangeException when the value is not
            // among the bound items, so each saved ID must be -1 or an ID present in the catalog
            // just loaded.
            ddlDefaultEntryPortIMP.SelectedValue = objSettings.IdDefaultPortEntryCodeImp.ToString();
            ddlDefaultEntryPortEXP.SelectedValue = objSettings.IdDefaultPortEntryCodeExp.ToString();
            ddlDefaultArrivalPortIMP.SelectedValue = objSettings.IdDefaultPortArrivalCodeImp.ToString();
            ddlDefaultArrivalPortEXP.SelectedValue = objSettings.IdDefaultPortArrivalCodeExp.ToString();
            ddlDefaultLadingPortIMP.SelectedValue = objSettings.IdDefaultPortLadingImp.ToString();
            ddlDefaultLadingPortEXP.SelectedValue = objSettings.IdDefaultPortLadingExp.ToString();
            ddlDefaultInvoiceTypeIMP.SelectedValue = objSettings.IdDefaultInvoiceTypeImp.ToString();
            ddlDefaultInvoiceTypeEXP.SelectedValue = objSettings.IdDefaultInvoiceTypeExp.ToString();
            ddlDefaultDestinationPortIMP.SelectedValue = objSettings.IdDefaultPortDestinationImp.ToString();
            ddlDefaultDestinationPortEXP.SelectedValue = objSettings.IdDefaultPortDestinationExp.ToString();
            ddlDefaultEntryTypeIMP.SelectedValue = objSettings.IdDefaultEntryTypeImp.ToString();
            ddlDefaultEntryTypeEXP.SelectedValue = objSettings.IdDefaultEntryTypeExp.ToString();

            // A consignee is looked up only for an ID above zero; for zero or less, and when the
            // lookup returns null, the autocomplete box is left untouched.
            if (objSettings.ConsigneeIdEntidad_Exp > 0)
            {
                objEntidad = bllEntidad.Select(objSettings.ConsigneeIdEntidad_Exp);

                if (objEntidad != null)
                {

                    // The export box shows name then number, while the import box below shows
                    // number then name; valueID holds the entity ID that btnApplyUSAShipmen_Click
                    // reads back.
                    txtConsigneeIdEntidad_Exp.Text = objEntidad.RazonSocial + " / " + objEntidad.NumeroEntidad;
                    txtConsigneeIdEntidad_Exp.valueID = objSettings.ConsigneeIdEntidad_Exp.ToString();
                    txtConsigneeIdEntidad_Exp.Refresh();

                }

                objEntidad = null;
            }

            if (objSettings.ConsigneeIdEntidad_Imp > 0)
            {
                objEntidad = bllEntidad.Select(objSettings.ConsigneeIdEntidad_Imp);

                if (objEntidad != null)
                {
                    txtConsigneeIdEntidad_Imp.Text = objEntidad.NumeroEntidad + " / " + objEntidad.RazonSocial;
                    txtConsigneeIdEntidad_Imp.valueID = objSettings.ConsigneeIdEntidad_Imp.ToString();
                    txtConsigneeIdEntidad_Imp.Refresh();
                }
            }

            txtPersonInChargeIMP.Text = objSettings.PersonInChargeIMP;
            txtPersonInChargeEXP.Text = objSettings.PersonInChargeEXP;
            // PreparerSCAC is shown through ToString, and btnApplyUSAShipmen_Click converts the
            // text back with Convert.ToInt32.
            txtPreparerSCAC.Text = objSettings.PreparerSCAC.ToString();
        }
        #endregion

        #region ConvertToDataTable
        /// <summary>
        /// Builds a DataTable with one column per property that TypeDescriptor reports for T and
        /// one row per list item, so typed object lists can be bound by column name in LlenarCombo.
        /// </summary>
        public DataTable ConvertToDataTable<T>(System.Collections.Generic.IList<T> data)
        {
            // Properties are read from the static type T, not from each item's runtime type, so
            // every row has the same columns.
            System.ComponentModel.PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(typeof(T));

            DataTable dt = new DataTable();

            // DataColumn cannot hold a Nullable<T> type, so an int? property becomes an Int32
            // column; for a type with int Id and int? Code the table gets two Int32 columns.
            foreach (System.ComponentModel.PropertyDescriptor prop in properties)
                dt.Columns.Add(prop.Name, Nullable.GetUnderlyingType(prop.PropertyType) ?? prop.PropertyType);

            // An empty list yields a table with its columns and no rows; a null list throws when
            // the foreach begins.
            foreach (T item in data)
            {
                DataRow row = dt.NewRow();

                // Null property values are stored as DBNull.Value, which the DataTable requires
                // for missing values; in the Id/Code example an item with Code null gives a row
                // whose Code cell is DBNull.
                foreach (System.ComponentModel.PropertyDescriptor prop in properties)
                    row[prop.Name] = prop.GetValue(item) ?? DBNull.Value;

                dt.Rows.Add(row);
            }

            return dt;
        }
        #endregion

        /// <summary>
        /// Binds a DropDownList to a DataTable by text and value column names and, when AgregarItem
        /// is true, appends a "(---)" item valued "-1" and selects it.
        /// </summary>
        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, String strTexto, String strValor, bool AgregarItem)
        {
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            Combo.DataSource = tblTabla;
            // DataBind replaces any earlier items, so calling this again on the same list does not
            // stack up duplicate rows or placeholders.
            Combo.DataBind();

            // The placeholder is added after binding, so it is the last item: a table of three
            // ports gives four items, the fourth being "(---)" with value "-1".
            if (AgregarItem)
            {
                Combo.Items.Add("(---)");
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        #region Records Tolerance Price Events

        #region Page Index Changing
        /// <summary>
        /// Event that occurs when the page changes
        /// </summary>
        /// <param name="sender">Object that sends this event</param>
        /// <param name="e">Event arguments</param>
        protected void grdTolerances_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // Paging changes only the index; the grid must be bound again through
            // loadGridTolerances for the new page to show.
            grdTolerances.PageIndex = e.NewPageIndex;
            loadGridTolerances();
        }
        #endregion

        #region Selected Index Changed
        /// <summary>
        /// Occurs when the user select a rows
        /// </summary>
        /// <param name="sender">Object that sends this event</param>
        /// <param name="e">Event arguments</param>
        protected void grdTolerances_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the selected tolerance row into the editors: the tolerance comes from the
            // third cell's text and the currency ID from the row's lblIdCurrency label.
            GridViewRow objGrdRow = grdTolerances.SelectedRow;
            txtPriceTolerance.Text = objGrdRow.Cells[2].Text;
            Label lblIdCurrency1 = (Label) objGrdRow.FindControl("lblIdCurrency");
            // If the row has no lblIdCurrency label the currency dropdown keeps its current
            // choice; if it has one, its text must match an item in ddlCurrency.
            if (lblIdCurrency1 != null)
            ddlCurrency.SelectedValue = lblIdCurrency1.Text;
        }
        #endregion

        #endregion

        #region generic Grid Events

        #region Page Index Changing
        /// <summary>
        /// Event that occurs when the page changes
        /// </summary>
        /// <param name="sender">Object that sends this event</param>
        /// <param name="e">Event arguments</param>
        protected void grdCostCenter_PageIndexChanging(Object sender, GridViewPageEventArgs e)
        {
            // As with the tolerance grid, the cost center grid is bound again after setting the
            // page index.
            grdCostCenter.PageIndex = e.NewPageIndex;
            LoadGridCostCenter();
        }
        #endregion

        #region Selected Index Changed
        /// <summary>
        /// Occurs when the user select a rows
        /// </summary>
        /// <param name="sender">Object that sends this event</param>
        /// <param name="e">Event arguments</param>
        protected void grdCostCenter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Copies the selected cost center row into the month, day and cost center dropdowns.
            GridViewRow objGrdRow = grdCostCenter.SelectedRow;

            ddlLimitMonth.SelectedValue = objGrdRow.Cells[2].Text;
            // The day list depends on the month, so it is rebuilt from the month just chosen
            // before the day is selected; doing it the other way round would look for the day in
            // the previous month's list. The month cell text must parse as an integer.
            CargarDiasXMes(Int32.Parse(ddlLimitMonth.SelectedValue));
            ddlLimitDay.SelectedValue = objGrdRow.Cells[3].Text;

            
            // The cost center ID comes from a label in the row, not from a visible cell; without
            // that label the cost center dropdown keeps its current value.
            Label lblIdCostCenter1 = (Label) objGrdRow.FindControl("lblIdCostCenter");
            if (lblIdCostCenter1 != null)
            ddlCostCenter.SelectedValue = lblIdCostCenter1.Text;
        }
        #endregion

        #endregion

        #endregion

        #region functions

        #region btnApplyTolerences
        /// <summary>
        /// Saves the edited tolerance, deletes every checked row, rebinds the grid, writes the
        /// currency and price tolerance to the company settings, and clears the editors, in that
        /// order.
        /// </summary>
        protected void btnApplyTolerances_Click(object sender, EventArgs e)
        {
            // Saving happens only when a currency other than the "-1" placeholder is chosen and
            // the tolerance box is not empty; decimal.Parse throws FormatException for text that
            // is not a number, and this handler has no try block.
            if (ddlCurrency.SelectedValue != "-1" && txtPriceTolerance.Text != string.Empty)
            {
                InsertUpdatePriceTolerances(int.Parse(ddlCurrency.SelectedValue), decimal.Parse(txtPriceTolerance.Text));

            }

            LoginInfo objLogin = getLoginInfo();

            // One TolerancePrice object is reused for every deletion: its company stays fixed and
            // only IdCurrency changes, so a row is identified by company plus currency.
            TolerancePriceDAL bllTolerPrice = new TolerancePriceDAL();
            TolerancePrice objTolerPrice = new TolerancePrice();
            objTolerPrice.IdCompany = objLogin.IdCompany;

            foreach (GridViewRow objGrdRow in grdTolerances.Rows)
            {
                // Every row is expected to contain a cbDelete checkbox; the cast result is used
                // without a null test.
                CheckBox cbDelete = (CheckBox)objGrdRow.FindControl("cbDelete");

                if (cbDelete.Checked == true)
                {
                    Label lblIdCurrency1 = (Label)objGrdRow.FindControl("lblIdCurrency");
                    if (lblIdCurrency1 != null)
                    {
                        objTolerPrice.IdCurrency = Int32.Parse(lblIdCurrency1.Text);
                        bllTolerPrice.DeleteTolerance(objTolerPrice);
                    }
                }
            }

            // The grid is rebound after both the save and the deletions, so it shows their
            // combined result.
            loadGridTolerances();

            #region Update db - company settings 
            // The same editors also feed the company record: its IdEntidad is the logged-in
            // company's ID.
            EntidadBLL bllComSettings = new EntidadBLL(objLogin);
            Entidad objCompSettings = new Entidad();
            objCompSettings.IdEntidad = objLogin.IdCompany; 

            // This runs before the editors are cleared, so it still sees the chosen currency; with
            // the "-1" placeholder neither tolerance nor currency is set on objCompSettings.
            if (Int32.Parse(ddlCurrency.SelectedValue) > 0)
            {
                // A blank box or a single space leaves ToleranciaPrecio at the default of a new
                // Entidad.
                if (!txtPriceTolerance.Text.Equals(string.Empty) && !txtPriceTolerance.Text.Equals(" "))
                    objCompSettings.ToleranciaPrecio = decimal.Parse(txtPriceTolerance.Text);
                objCompSettings.IdCurrency = Int32.Parse(ddlCurrency.SelectedValue);
            }
            
            // A non-blank hdnIdCompany marks an existing company settings record to update; a
            // blank value, or a single space, leads to an insert instead.
            if (!hdnIdCompany.Value.Equals(string.Empty) && !hdnIdCompany.Value.Equals(" "))
                bllComSettings.UpdateCompanySettingsCurrency(objCompSettings);
            else
                bllComSettings.InsertCompanySettings(objCompSettings);
            #endregion

            // Clearing the editors returns the form to the "new tolerance" state that
            // btnNewTolerances_Click also sets.
            txtPriceTolerance.Text = string.Empty;
            ddlCurrency.SelectedValue = "-1";
        }
        #endregion

        #region btnNewTolerances
        /// <summary>
        /// Resets the tolerance editors without touching the database or the grid.
        /// </summary>
        protected void btnNewTolerances_Click(object sender, EventArgs e)
        {
            txtPriceTolerance.Text = string.Empty;
            ddlCurrency.SelectedValue = "-1";
        }
        #endregion

        #region btnApplyFiscalClosing
        /// <summary>
        /// Saves the edited fiscal closing entry, deletes every checked row, rebinds the grid and
        /// resets the three editors.
        /// </summary>
        protected void btnApplyFiscalClosing_Click(object sender, EventArgs e)
        {
            // The unselected value tested for the cost center is "0", while month and day use
            // "-1"; all three must hold a real choice before anything is saved.
            if (ddlCostCenter.SelectedValue != "0" && ddlLimitMonth.SelectedValue != "-1" && ddlLimitDay.SelectedValue != "-1")
            {
                InsertUpdateCostCenterSettings();
            }

            // Each checked row is deleted by its cost center ID alone, read from the row's
            // lblIdCostCenter label; rows without that label are skipped.
            CostCenterXFiscalYearDAL bllCostCenter = new CostCenterXFiscalYearDAL();
            foreach (GridViewRow objGrdRow in grdCostCenter.Rows)
            {
                CheckBox cbDelete = (CheckBox)objGrdRow.FindControl("cbDelete");

                if (cbDelete.Checked == true)
                {
                    Label lblIdCostCenter1 = (Label)objGrdRow.FindControl("lblIdCostCenter");
                    if (lblIdCostCenter1 != null)
                        bllCostCenter.deleteCostCenterXFiscalYear(Int32.Parse(lblIdCostCenter1.Text));
                }
            }

            // The grid is rebound after save and deletions, then the editors go back to their
            // unselected values.
            LoadGridCostCenter();
            ddlCostCenter.SelectedValue = "0";
            ddlLimitMonth.SelectedValue = "-1";
            ddlLimitDay.SelectedValue = "-1";
        }
        #endregion

        #region btnNewFiscalClosing
        /// <summary>
        /// Resets the fiscal closing editors to their unselected values without touching stored
        /// data.
        /// </summary>
        protected void btnNewFiscalClosing_Click(object sender, EventArgs e)
        {
            ddlCostCenter.SelectedValue = "0";
            ddlLimitMonth.SelectedValue = "-1";
            ddlLimitDay.SelectedValue = "-1";
        }
        #endregion

        #region btnApplyQuantity
        /// <summary>
        /// Writes the quantity tolerance to the company record, using the same update-or-insert
        /// choice on hdnIdCompany as the price tolerance.
        /// </summary>
        protected void btnApplyQuantity_Click(object sender, EventArgs e)
        {
            #region Update db - company settings qtytolerance
            LoginInfo objLogin = getLoginInfo();

            EntidadBLL bllComSettings = new EntidadBLL(objLogin);
            Entidad objCompSettings = new Entidad();
            objCompSettings.IdEntidad = objLogin.IdCompany; 
            
            // A blank box or single space leaves ToleranciaCantidad at the default of a new
            // Entidad; other non-numeric text makes decimal.Parse throw FormatException, which is
            // not caught here.
            if (!txtQtyTolerance.Text.Equals(string.Empty) && !txtQtyTolerance.Text.Equals(" "))
                objCompSettings.ToleranciaCantidad = decimal.Parse(txtQtyTolerance.Text);
            
            if (!hdnIdCompany.Value.Equals(string.Empty) && !hdnIdCompany.Value.Equals(" "))
                bllComSettings.UpdateCompanySettingsQtyTolerance(objCompSettings);
            else
                bllComSettings.InsertCompanySettings(objCompSettings);
            #endregion
        }
        #endregion

        #region btnApply
        /// <summary>
        /// Saves the notification settings: the subject prefix, the days of notice before the year
        /// closes, and whether successful web service calls are notified.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo objLogin = getLoginInfo();
                Settings obj = new Settings();
                obj.IdCompany = objLogin.IdCompany;

                SettingsBLL bll = new SettingsBLL(objLogin);

                obj.PreSubjectText = txtPreSubjectText.Text;

                // The days value is set only when the box is not blank or a single space; other
                // non-numeric text makes Int32.Parse throw FormatException, which the catch below
                // does not handle.
                if(! txtDaysNotificationCloseYear.Text.Equals(string.Empty) && ! txtDaysNotificationCloseYear.Text.Equals(" ") )
                obj.DaysNotificationCloseYear = Int32.Parse(txtDaysNotificationCloseYear.Text);

                obj.SendNotificacionWSSuccesful = chkSendSuccessNotification.Checked;
                bll.UpdateNotificationsValues(obj);
            }
            catch (SupplyTrackValidationException ex)
            {
                // Unlike Page_Load, this shows the raw exception message without
                // getSupplyTrackErrorMessage.
                lblError.Text = ex.Message;
            }
        }
        #endregion

        #region btnApplyUSAShipmen
        /// <summary>
        /// Reads the twelve US shipment dropdowns, both consignees, the persons in charge and the
        /// preparer SCAC into a new Settings and saves them through UpdateUSAShipmentValues.
        /// </summary>
        protected void btnApplyUSAShipmen_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo objLogin = getLoginInfo();
                Settings obj = new Settings();
                obj.IdCompany = objLogin.IdCompany;

                SettingsBLL bll = new SettingsBLL(objLogin);

                // Each dropdown value is parsed as it stands, so a list left on "(---)" is saved
                // as -1, the same value that shows "(---)" again when LoadUSAShipmentValues runs.
                obj.IdDefaultPortEntryCodeImp = Int32.Parse(ddlDefaultEntryPortIMP.SelectedValue);
                obj.IdDefaultPortEntryCodeExp = Int32.Parse(ddlDefaultEntryPortEXP.SelectedValue);
                obj.IdDefaultPortArrivalCodeImp = Int32.Parse(ddlDefaultArrivalPortIMP.SelectedValue);
                obj.IdDefaultPortArrivalCodeExp = Int32.Parse(ddlDefaultArrivalPortEXP.SelectedValue);
                obj.IdDefaultPortLadingImp = Int32.Parse(ddlDefaultLadingPortIMP.SelectedValue);
                obj.IdDefaultPortLadingExp = Int32.Parse(ddlDefaultLadingPortEXP.SelectedValue);
                obj.IdDefaultInvoiceTypeImp = Int32.Parse(ddlDefaultInvoiceTypeIMP.SelectedValue);
                obj.IdDefaultInvoiceTypeExp = Int32.Parse(ddlDefaultInvoiceTypeEXP.SelectedValue);
                obj.IdDefaultPortDestinationImp = Int32.Parse(ddlDefaultDestinationPortIMP.SelectedValue);
                obj.IdDefaultPortDestinationExp = Int32.Parse(ddlDefaultDestinationPortEXP.SelectedValue);
                obj.IdDefaultEntryTypeImp = Int32.Parse(ddlDefaultEntryTypeIMP.SelectedValue);
                obj.IdDefaultEntryTypeExp = Int32.Parse(ddlDefaultEntryTypeEXP.SelectedValue);

                // A consignee is set only when the autocomplete holds an ID other than empty or
                // "0"; otherwise the property keeps the default of a new Settings.
                if (!string.IsNullOrEmpty(txtConsigneeIdEntidad_Imp.valueID) && txtConsigneeIdEntidad_Imp.valueID != "0")
                    obj.ConsigneeIdEntidad_Imp = Convert.ToInt32(txtConsigneeIdEntidad_Imp.valueID);
                if (!string.IsNullOrEmpty(txtConsigneeIdEntidad_Exp.valueID) && txtConsigneeIdEntidad_Exp.valueID != "0")
                    obj.ConsigneeIdEntidad_Exp = Convert.ToInt32(txtConsigneeIdEntidad_Exp.valueID);

                // Both person-in-charge names are saved trimmed, so a box holding only spaces is
                // saved as an empty string.
                obj.PersonInChargeIMP = txtPersonInChargeIMP.Text.Trim();
                obj.PersonInChargeEXP = txtPersonInChargeEXP.Text.Trim();

                // Only an empty box skips the preparer SCAC; any other non-numeric text makes
                // Convert.ToInt32 throw FormatException.
                if (!string.IsNullOrEmpty(txtPreparerSCAC.Text))
                    obj.PreparerSCAC = Convert.ToInt32(txtPreparerSCAC.Text);

                bll.UpdateUSAShipmentValues(obj);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = ex.Message;
            }
        }
        #endregion

        #region btnApplyMainx30
        /// <summary>
        /// Saves the MAINX30 section: codes, passwords and identifiers, the FTP locations and
        /// credentials, and the reference words used for entry, invoice and ITN numbers.
        /// </summary>
        protected void btnApplyMainx30_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo objLogin = getLoginInfo();
                Settings obj = new Settings();
                obj.IdCompany = objLogin.IdCompany;

                SettingsBLL bll = new SettingsBLL(objLogin);

                // Each of these fields is set only when its trimmed text is not empty, and then
                // the untrimmed text is stored; a blank box leaves the property at the default of
                // a new Settings.
                if (!string.IsNullOrEmpty(txtAmainx30.Text.Trim()))
                    obj.AMainx30 = txtAmainx30.Text;

                if (!string.IsNullOrEmpty(txtHeaderData.Text.Trim()))
                    obj.HeaderData = txtHeaderData.Text;

                if (!string.IsNullOrEmpty(txtFooterData.Text.Trim()))
                    obj.FooterData = txtFooterData.Text;

                if (!string.IsNullOrEmpty(txtPersonInChargeShipment.Text.Trim()))
                    obj.PersonInChargeShipment = txtPersonInChargeShipment.Text;

                if (!string.IsNullOrEmpty(txtIRS.Text.Trim()))
                    obj.IRS = txtIRS.Text;

                if (!string.IsNullOrEmpty(txtSenderCodeExp.Text.Trim()))
                    obj.SenderCodeExp = txtSenderCodeExp.Text;

                if (!string.IsNullOrEmpty(txtSenderCodeImp.Text.Trim()))
                    obj.SenderCodeImp = txtSenderCodeImp.Text;

                if (!string.IsNullOrEmpty(txtPasswordImp.Text.Trim()))
                    obj.PasswordImp = txtPasswordImp.Text;

                if (!string.IsNullOrEmpty(txtPasswordExp.Text.Trim()))
                    obj.PasswordExp = txtPasswordExp.Text;

                if (!string.IsNullOrEmpty(txtClientCodeImp.Text.Trim()))
                    obj.ClientCodeImp = txtClientCodeImp.Text;

                if (!string.IsNullOrEmpty(txtClientCodeExp.Text.Trim()))
                    obj.ClientCodeExp = txtClientCodeExp.Text;

                if (!string.IsNullOrEmpty(txtSHIP_MANF_ID_IMP.Text.Trim()))
                    obj.SHIP_MANF_ID_IMP = txtSHIP_MANF_ID_IMP.Text;

                if (!string.IsNullOrEmpty(txtSHIP_MANF_ID_EXP.Text.Trim()))
                    obj.SHIP_MANF_ID_EXP = txtSHIP_MANF_ID_EXP.Text;

                if (!string.IsNullOrEmpty(txtSoftwareCode.Text.Trim()))
                    obj.SoftwareCode = txtSoftwareCode.Text;

                if (!string.IsNullOrEmpty(txtCertifiedCompanyCode.Text.Trim()))
                    obj.CertifiedCompanyCode = txtCertifiedCompanyCode.Text;

                // The FTP settings, reference words and ITN response extension are assigned
                // without any blank test, so empty boxes are sent as they are.
                obj.FTP_URL_DownloadMAINX30 = txtFTP_URL_DownloadMAINX30.Text;
                obj.FTP_URL_UploadMAINX30 = txtFTP_URL_UploadMAINX30.Text;
                obj.DownloadUseSFTP_MAINX30 = ckbDownloadUseSFTP_MAINX30.Checked;
                obj.UploadUseFTP_MAINX30 = ckbUploadUseFTP_MAINX30.Checked;
                obj.FTPUserMAINX30 = txtFTPUserMAINX30.Text;
                obj.FTPPasswordMAINX30 = txtFTPPasswordMAINX30.Text;
                obj.WordReferenceEntryNumber = txtWordReferenceEntryNumber.Text;
                obj.WordReferenceInvoiceNumber = txtWordReferenceInvoiceNumber.Text;
                obj.WordReferenceITN = txtWordReferenceITN.Text;            
                obj.ITNResponseFileExtension = txtITNResponseFileExtension.Text;

                bll.UpdateMainx30values(obj);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = ex.Message;
            }
        }
        #endregion

        #region btnApplyInvoice
        /// <summary>
        /// Reads the invoice section into a new Settings and saves it through UpdateInvoiceValues;
        /// numeric fields go through TryParse, so text that does not parse leaves the property at
        /// its default instead of raising an error.
        /// </summary>
        protected void btnApplyInvoice_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo objLogin = getLoginInfo();
                Settings obj = new Settings();
                obj.IdCompany = objLogin.IdCompany;

                SettingsBLL bll = new SettingsBLL(objLogin);

                int idCurrency;
                if (int.TryParse(ddlCurrencyInvoice.SelectedValue, out idCurrency))
                    obj.IdCurrency = idCurrency;

                int idDefaultInvoice;
                // The default carrier comes from the autocomplete's valueID and is set only when
                // it parses to a value above zero.
                if (int.TryParse(txtDefaultCarrierInvoice.valueID, out idDefaultInvoice))
                    if (idDefaultInvoice > 0)
                        obj.DefaultCarrier = idDefaultInvoice;

                int idIncoterm;
                if (int.TryParse(ddlIdIncoterm.SelectedValue, out idIncoterm))
                    obj.IdIncoterm = idIncoterm;

                int idCurrencyRate;
                if (int.TryParse(ddlExchangeRateCurrency.SelectedValue, out idCurrencyRate))
                    obj.ExchangeRateCurrency = idCurrencyRate;

                int idPaymentterms;
                if (int.TryParse(ddlPaymentTerms.SelectedValue, out idPaymentterms))
                    obj.IdPaymentTerms = idPaymentterms;

                obj.HideMXNCurrency = chkHideMXNCurrency.Checked;

                obj.ShowBehalfInvoice = chkShowBehalfTo.Checked;

                obj.EnableCOVEByDetail = chkEnableCOVEByDetail.Checked;

                obj.AutoGenerateInvoiceType = chkAutoGenerateInvoiceType.Checked;

                obj.IsUsingSTTASPartMasterInterface = chkIsUsingSTTASPartMasterInterface.Checked;

                // ListControl.Text returns the selected item's value, so the culture stored is the
                // selected value, not its display text.
                obj.STTASMasterInterfaceCulture = ddlSTTASMasterInterfaceCulture.Text;

                // Convert.ToChar(string) throws FormatException unless the selected value is
                // exactly one character long, so each radio list item value must be a single
                // character.
                obj.InvoiceDeliveryIndicadorEstado = Convert.ToChar(rdbInvoiceDeliveryIndicadorEstado.SelectedValue);

                obj.InvoiceDeliveryStatus = Convert.ToChar(rdbInvoiceDeliveryStatus.SelectedValue);

                //Datos formato
                obj.InvoiceLayoutStatus = rdlInvoiceDMLStatus.SelectedValue[0];
                // These take the first character of the selected value; with no item selected
                // SelectedValue is empty and indexing it throws IndexOutOfRangeException.
                obj.InvoiceLayoutStatusIndicator = rdlInvoiceDMLStateIndicator.SelectedValue[0];                
                obj.MaterialType = rdlMaterialType.SelectedValue;

                obj.CalculateWeightBulks = chkCalculateWeightBulks.Checked;

                obj.ShowWeightAs = rblShowWeightAs.SelectedValue[0];

                // Precision and net weight tolerance stay 0 when their boxes do not parse; for
                // example "2" sets precision to 2 and "abc" leaves 0.
                int pPrecisionNetWeight = 0;
                if (int.TryParse(txtPrecisionNetWeight.Text, out pPrecisionNetWeight))
                    obj.PrecisionNetWeight = pPrecisionNetWeight;

                decimal pToleranceNetWeight = 0;
                if (Decimal.TryParse(txtToleranceNetWeight.Text, out pToleranceNetWeight))
                    obj.ToleranceNetWeight = pToleranceNetWeight;

                obj.AllowZeroUnitaryPrice = chkZeroUnitaryPrice.Checked;

                obj.DisplayCOO = chkDisplayCOOColumn.Checked;

                obj.DisplayItemCategory = chkDisplayItemCategoryColumn.Checked;

                obj.GetPartNumberFromCompanyBH = cbGetPartNumber.Checked;

                obj.IgnoreAuthorizeInvoices = chkIgnoreAuthorizeInvoices.Checked;

                obj.InvoicePrefix = txtInvoicePrefix.Text;

                obj.AllowInvoiceDetailsNotLinkedToReleaseEvent = ckbAllowInvoiceDetailsNotLinkedToReleaseEvent.Checked;

                obj.AllowInsertEmptyRelease = ckbAllowInsertEmptyRelease.Checked;

                obj.InvoiceCreatePrePackingList =  ckbInvoiceCreatePrePackingList.Checked;

                obj.PrefijoReleaseBase = txtPrefijoReleaseBase.Text ;

                // The remaining check boxes are copied one to one into their Boolean settings.
                obj.CreatePackingListOnInvoice = ckbCreatePackingListOnInvoice.Checked;
                obj.AutoCreateInvoiceOfOrder = ckbAutoCreateInvoiceOfOrder.Checked;
                obj.AddPartXSupplierInvoice = ckbAddPartXSupplierInvoice.Checked;
                obj.ValidateSupplierCustomerMiscelaneousInvoice = ckbValidateSupplierCustomerMiscelaneousInvoice.Checked;

                obj.CalculateAmountDelivery = chkCalculateAmout.Checked;

                bll.UpdateInvoiceValues(obj);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = ex.Message;
            }
        }
        #endregion

        #region btnApplyNorthbound
        /// <summary>
        /// Reads the Northbound (sales) section into a new Settings and saves it through
        /// UpdateNorthboundValues.
        /// </summary>
        protected void btnApplyNorthbound_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo objLogin = getLoginInfo();
                Settings obj = new Settings();
                obj.IdCompany = objLogin.IdCompany;

                SettingsBLL bll = new SettingsBLL(objLogin);
                // The default seller is stored as the autocomplete's ID string, or null when the
                // box text is empty or the ID is empty or "0".
                obj.DefaultSeller = string.IsNullOrEmpty(txtAutoCompSeller.Text) || txtAutoCompSeller.valueID == "0" || string.IsNullOrEmpty(txtAutoCompSeller.valueID) ? null : txtAutoCompSeller.valueID;

                // Autocomplete IDs here are set only when they parse to a value above zero;
                // otherwise the property keeps the default of a new Settings.
                int idCustomerLocationDefault = 0;
                if (int.TryParse(txtCustomerLocationDefault.valueID, out idCustomerLocationDefault))
                    if (idCustomerLocationDefault > 0)
                        obj.IdCustomerLocationDefault = idCustomerLocationDefault;

                int idCurrencyNorthbound;
                if (int.TryParse(ddlIdCurrencyNorthbound.SelectedValue, out idCurrencyNorthbound))
                    obj.IdCurrencyNorthbound = idCurrencyNorthbound;

                int idPortLocationSalesInvoiceDefault = 0;
                if (int.TryParse(txtIdPortLocationSalesInvoiceDefault.valueID, out idPortLocationSalesInvoiceDefault))
                    if (idPortLocationSalesInvoiceDefault > 0)
                        obj.IdPortLocationSalesInvoiceDefault = idPortLocationSalesInvoiceDefault;

                //ID default Customer Order
                int idDefaultCustomerOrder = -1;
                // The initial -1 is replaced by TryParse in every case, and the value is set only
                // when it is above zero.
                if (int.TryParse(txtIdDefaultCustomerOrder.valueID, out idDefaultCustomerOrder))
                    if (idDefaultCustomerOrder > 0)
                        obj.IdDefaultCustomerOrder = idDefaultCustomerOrder;

                //Set Original Destination
                obj.SetOriginalDestination = chkSetOriginalDestination.Checked;

                //USMEXSalesInvoiceDefault
                obj.USMEXSalesInvoiceDefault = chkUSMEXSalesInvoiceDefault.Checked;

                //FullSalesInvoiceFormatDefault
                obj.FullSalesInvoiceFormatDefault = chkFullSalesInvoiceFormatDefault.Checked;

                //AuthorizeAutomaticallySalesInvoicesIgnoreException
                obj.AuthorizeAutomaticallySalesInvoicesIgnoreException = chkAuthorizeAutomaticallySalesInvoicesIgnoreException.Checked;

                //ShowDialogCreatePrePackingSalesInvoices
                obj.ShowDialogCreatePrePackingSalesInvoices = chkShowDialogCreatePrePackingSalesInvoices.Checked;

                //Habilita si mostrar o no los pop-up de DataControl si requirio actualizar las fracciones arancelarias
                //al crear una factura de venta
                obj.ShowDialogtoUpdateHTSCodeSale = chkShowDialogtoUpdateHTSCodeSale.Checked;

                //Habilita validacion sobre DC de tipo TransportDocument al subir una factura de venta
                obj.ValidationSICustomBrokerLocation = chkValidationSICustomBrokerLocation.Checked;

                //Id default de la plantilla de facturas de venta config
                obj.IdDefaultInvoiceTemplateSale = Convert.ToInt32(ddlDefaultInvoiceTemplateSale.SelectedValue);

                // The check boxes from here on are copied one to one into their Boolean settings.
                obj.ShowAutogenerateSaleInvoiceNumberLite = chkShowAutogenerateSaleInvoiceNumberLite.Checked;

                obj.AutogenerateSaleInvoiceNumberLite = chkAutogenerateSaleInvoiceNumberLite.Checked;

                // The shipper is saved only when the hidden ID parses and the company text box is
                // not empty; clearing the box therefore clears the shipper even if a stale ID is
                // left in the hidden field: a hidden value of "57" with empty text saves -1.
                int idCompanyShipper;
                if (int.TryParse(hdnIdCompanyShipper.Value, out idCompanyShipper) && (!String.IsNullOrEmpty(txtAutoBehalfCompany.Text)))
                {
                    obj.IdCompanyShipper = idCompanyShipper;
                }
                else
                {
                    obj.IdCompanyShipper = -1;
                }

                // Further check boxes copied one to one, with no checks between them.
                obj.TemporarySaleInvoice = ckbTemporarySaleInvoice.Checked;
                obj.CreateWSSalesInvoiceOpen = ckbCreateWSSalesInvoiceOpen.Checked;
                obj.UpdateSaleInvoiceItem = ckbUpdateSaleInvoiceItem.Checked;

                obj.GenerarListaEmpaqueVenta = chkGenerarListaEmpaqueVenta.Checked;
                obj.GenerarFormatoVirtualVenta = chkGenerarFormatoVirtualVenta.Checked;
                obj.GenerarFormatoMXVenta = chkGenerarFormatoMXVenta.Checked;

                // One call saves every Northbound field set above; validation errors from it come
                // back as SupplyTrackValidationException and are shown in lblError.
                bll.UpdateNorthboundValues(obj);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblError.Text = ex.Message;
            }
        }
        #endregion

        #endregion
    }
}
