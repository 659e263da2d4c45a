/*
 * Fills the company settings form: some methods bind lookup lists and grids from business-layer
 * queries, and the Load...Values methods copy one Settings object into the controls of each
 * section, doing nothing when it is null. Each method fetches the login info itself and builds its
 * own business objects from it, and catalog queries take their culture from Session["culture"].
 * Stored ids for locations, entities, suppliers and users are turned into display text by extra
 * lookups, each done only when the id is set. Several loaders select values in lists that
 * Fill_Currencies binds, so it has to run before them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CompanySettings : SupplyTrackPage
    {

        /// <summary>
        /// Binds the cost center list for the logged-in company and then refreshes the cost center
        /// grid, so one call keeps the list and the grid in step.
        /// </summary>
        private void CargarComboCostCenter()
        {
            SupplyTrack.Objects.LoginInfo objLogin = getLoginInfo();
            SupplyTrack.BLL.CostCenterBLL objCostCenterBLL = new SupplyTrack.BLL.CostCenterBLL(objLogin);
            SupplyTrack.Objects.CostCenterFinder objCostCenterFinder = new SupplyTrack.Objects.CostCenterFinder();

            // The finder is limited to the login's company, so the list offers only that company's
            // cost centers.
            objCostCenterFinder.IdCompany = objLogin.IdCompany;

            IList<SupplyTrack.Objects.CostCenter> result = objCostCenterBLL.Select(objCostCenterFinder);
            // Binding is skipped on an empty result; the placeholder below is still added, so the
            // list then holds only "----".
            if (result.Count > 0)
            {
                // Items show CostCenterNumber but carry IdCostCenter as their value, so the
                // selected value is the id, not the number the user sees.
                ddlCostCenter.DataSource = result;
                ddlCostCenter.DataTextField = "CostCenterNumber";
                ddlCostCenter.DataValueField = "IdCostCenter";
                ddlCostCenter.DataBind();
            }
            // The placeholder goes in after DataBind so the bind does not drop it; its value is
            // "0", not the "-1" used by the other placeholders on this page, so code reading this
            // list must treat 0 as no selection.
            ddlCostCenter.Items.Insert(0, new ListItem("----", "0"));

            LoadGridCostCenter();
        }

        /// <summary>
        /// Binds the grid of cost center settings per fiscal year; no finder is passed, so the only
        /// context the query gets is the login object handed to the business object's constructor.
        /// </summary>
        private void LoadGridCostCenter()
        {
            SupplyTrack.Objects.LoginInfo objLogin = getLoginInfo();
            SupplyTrack.BLL.CostCenterXFiscalYearBLL objCostCenterXFiscalYearBLL = new SupplyTrack.BLL.CostCenterXFiscalYearBLL(objLogin);
            IList<SupplyTrack.Objects.CostCenterXFiscalYear> result = objCostCenterXFiscalYearBLL.SelectCostCenterSettingsByCompany();
            grdCostCenter.DataSource = result;
            grdCostCenter.DataBind();
        }



        /// <summary>
        /// Fills the invoice limit month list with localized short names from LocRM whose values
        /// are the calendar month numbers 1 to 12, the same numbers CargarDiasXMes switches on. The
        /// day list gets only its placeholder here; its days are added once a month is picked.
        /// </summary>
        private void CargarCombosLimiteFactura()
        {
            // "-1" marks no month; it still parses as an integer, which the change handler relies
            // on.
            ddlLimitMonth.Items.Insert(0, new ListItem("----", "-1"));
            ddlLimitMonth.Items.Insert(1, new ListItem(LocRM.GetString("ShortJanuary"), "1"));
            ddlLimitMonth.Items.Insert(2, new ListItem(LocRM.GetString("ShortFebruary"), "2"));
            ddlLimitMonth.Items.Insert(3, new ListItem(LocRM.GetString("ShortMarch"), "3"));
            ddlLimitMonth.Items.Insert(4, new ListItem(LocRM.GetString("ShortApril"), "4"));
            ddlLimitMonth.Items.Insert(5, new ListItem(LocRM.GetString("ShortMay"), "5"));
            ddlLimitMonth.Items.Insert(6, new ListItem(LocRM.GetString("ShortJune"), "6"));
            ddlLimitMonth.Items.Insert(7, new ListItem(LocRM.GetString("ShortJuly"), "7"));
            ddlLimitMonth.Items.Insert(8, new ListItem(LocRM.GetString("ShortAugust"), "8"));
            ddlLimitMonth.Items.Insert(9, new ListItem(LocRM.GetString("ShortSeptember"), "9"));
            ddlLimitMonth.Items.Insert(10, new ListItem(LocRM.GetString("ShortOctober"), "10"));
            ddlLimitMonth.Items.Insert(11, new ListItem(LocRM.GetString("ShortNovember"), "11"));
            ddlLimitMonth.Items.Insert(12, new ListItem(LocRM.GetString("ShortDecember"), "12"));

            ddlLimitDay.Items.Insert(0, new ListItem("----", "-1"));
        }

        /// <summary>
        /// Rebuilds the day list for the chosen month. Every value in the month list is a numeric
        /// string, so int.Parse does not fail on them; picking the "----" item passes -1, which
        /// matches no case and leaves only the day placeholder.
        /// </summary>
        protected void ddlLimitMonth_IndexChanged(object sender, EventArgs e)
        {
            CargarDiasXMes(int.Parse(ddlLimitMonth.SelectedValue));
        }

        /// <summary>
        /// Replaces the day list with a placeholder plus one item per day of month mes, numbered 1
        /// to 30, 31 or 28.
        /// </summary>
        private void CargarDiasXMes(int mes)
        {
            // Clearing first keeps the days of an earlier month from piling up when the user
            // switches months.
            ddlLimitDay.Items.Clear();
            ddlLimitDay.Items.Insert(0, new ListItem("----", "-1"));

            // No year is taken into account, so month 2 always gives 28 days; any value outside 1
            // to 12 falls through every case and adds no days.
            switch (mes)
            {
                case 4:
                case 6:
                case 9:
                case 11:
                    for (int i = 1; i <= 30; i++)
                    {
                        // Index i equals the current item count (placeholder plus i-1 days), so
                        // each Insert appends; for month 4 the list ends with 31 items, "----"
                        // followed by 1 to 30.
                        ddlLimitDay.Items.Insert(i, new ListItem(i.ToString(), i.ToString()));
                    }
                    break;
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    for (int i = 1; i <= 31; i++)
                    {
                        ddlLimitDay.Items.Insert(i, new ListItem(i.ToString(), i.ToString()));
                    }
                    break;
                case 2:
                    for (int i = 1; i <= 28; i++)
                    {
                        ddlLimitDay.Items.Insert(i, new ListItem(i.ToString(), i.ToString()));
                    }
                    break;
            }
        }

        /// <summary>
        /// Loads the currency catalog once and binds the same list to five currency drop-downs,
        /// each showing Name with IdCatalog as its value, then rebinds the tolerances grid.
        /// LoadInvoiceValues and LoadNorthboundValues select stored ids in these lists, so they
        /// depend on this method having run first.
        /// </summary>
        protected void Fill_Currencies()
        {
            SupplyTrack.Objects.LoginInfo objLogin = getLoginInfo();
            SupplyTrack.BLL.CatCurrencyBLL objCatCurrencyBLL = new SupplyTrack.BLL.CatCurrencyBLL(objLogin);
            SupplyTrack.Objects.CatalogFinder objCurrencyFinder = new SupplyTrack.Objects.CatalogFinder();

            // ToString on Session["culture"] throws a NullReferenceException if the session holds
            // no culture, so the culture must be in the session before this runs.
            objCurrencyFinder.Culture = Session["culture"].ToString();

            IList<SupplyTrack.Objects.CatCurrency> result = new List<SupplyTrack.Objects.CatCurrency>();
            // One query result feeds all five lists, so they always offer the same currencies in
            // the same order.
            ddlCurrency.DataSource = result = objCatCurrencyBLL.Select(objCurrencyFinder);
            ddlCurrencyInvoice.DataSource = result;
            ddlIdCurrencyCustomForm.DataSource = result;
            ddlExchangeRateCurrency.DataSource = result;
            ddlIdCurrencyNorthbound.DataSource = result;
            ddlCurrency.DataTextField = ddlCurrencyInvoice.DataTextField = ddlIdCurrencyCustomForm.DataTextField = ddlExchangeRateCurrency.DataTextField = ddlIdCurrencyNorthbound.DataTextField = "Name";
            ddlCurrency.DataValueField = ddlCurrencyInvoice.DataValueField = ddlIdCurrencyCustomForm.DataValueField = ddlExchangeRateCurrency.DataValueField = ddlIdCurrencyNorthbound.DataValueField = "IdCatalog";
            ddlCurrency.DataBind();
            ddlCurrencyInvoice.DataBind();
            ddlExchangeRateCurrency.DataBind();
            ddlIdCurrencyNorthbound.DataBind();
            ddlIdCurrencyCustomForm.DataBind();

            // Four of the five lists get a "-1" placeholder after binding; ddlIdCurrencyCustomForm
            // gets none, so its first item is the first currency returned.
            ddlCurrency.Items.Insert(0, new ListItem("----", "-1"));
            ddlCurrencyInvoice.Items.Insert(0, new ListItem("----", "-1"));
            ddlExchangeRateCurrency.Items.Insert(0, new ListItem("----", "-1"));
            ddlIdCurrencyNorthbound.Items.Insert(0, new ListItem("----", "-1"));

            loadGridTolerances();
        }

        /// <summary>
        /// Binds the tolerances grid from the business object's per-company query; it is called at
        /// the end of Fill_Currencies, so the grid is refreshed whenever the currency lists are.
        /// </summary>
        protected void loadGridTolerances()
        {
            SupplyTrack.Objects.LoginInfo objLogin = getLoginInfo();
            SupplyTrack.BLL.TolerancePriceBLL objToleranceCatalogBLL = new SupplyTrack.BLL.TolerancePriceBLL(objLogin);
            SupplyTrack.Objects.TolerancePrice objToleranceCatalog = new SupplyTrack.Objects.TolerancePrice();

            objToleranceCatalog.IdCompany = objLogin.IdCompany;

            IList<SupplyTrack.Objects.TolerancePrice> result = objToleranceCatalogBLL.SelectToleranceByCompany();
            grdTolerances.DataSource = result;
            grdTolerances.DataBind();
        }

        /// <summary>
        /// Copies the Mainx30 section of the settings into its text boxes and check boxes as they
        /// stand, with no lookups or conversions; a null settings object leaves every control
        /// unchanged.
        /// </summary>
        private void LoadMainx30Values(SupplyTrack.Objects.Settings objSettings)
        {
            if (objSettings != null)
            {
                SupplyTrack.BLL.EntidadBLL objEntidadBLL = new SupplyTrack.BLL.EntidadBLL(getLoginInfo());
                SupplyTrack.Objects.Entidad objEntidad = null;

                txtAmainx30.Text = objSettings.AMainx30;
                txtHeaderData.Text = objSettings.HeaderData;
                txtFooterData.Text = objSettings.FooterData;
                txtPersonInChargeShipment.Text = objSettings.PersonInChargeShipment;

                txtIRS.Text = objSettings.IRS;
                txtSenderCodeExp.Text = objSettings.SenderCodeExp;
                txtSenderCodeImp.Text = objSettings.SenderCodeImp;
                txtPasswordImp.Text = objSettings.PasswordImp;
                txtPasswordExp.Text = objSettings.PasswordExp;
                txtClientCodeImp.Text = objSettings.ClientCodeImp;
                txtClientCodeExp.Text = objSettings.ClientCodeExp;
                txtSHIP_MANF_ID_IMP.Text = objSettings.SHIP_MANF_ID_IMP;
                txtSHIP_MANF_ID_EXP.Text = objSettings.SHIP_MANF_ID_EXP;
                txtClientCodeImp.Text = objSettings.ClientCodeImp;
                txtSoftwareCode.Text = objSettings.SoftwareCode;
                txtCertifiedCompanyCode.Text = objSettings.CertifiedCompanyCode;
                txtFTP_URL_DownloadMAINX30.Text = objSettings.FTP_URL_DownloadMAINX30;
                txtFTP_URL_UploadMAINX30.Text = objSettings.FTP_URL_UploadMAINX30;
                ckbDownloadUseSFTP_MAINX30.Checked = objSettings.DownloadUseSFTP_MAINX30;
                ckbUploadUseFTP_MAINX30.Checked = objSettings.UploadUseFTP_MAINX30;
                txtFTPUserMAINX30.Text = objSettings.FTPUserMAINX30;
                txtFTPPasswordMAINX30.Text = objSettings.FTPPasswordMAINX30;

                txtWordReferenceEntryNumber.Text = objSettings.WordReferenceEntryNumber;
                txtWordReferenceInvoiceNumber.Text = objSettings.WordReferenceInvoiceNumber;
                txtWordReferenceITN.Text = objSettings.WordReferenceITN;
                txtITNResponseFileExtension.Text = objSettings.ITNResponseFileExtension;
            }
        }

        /// <summary>
        /// Binds the payment terms and incoterm lists from the session culture's catalogs, then
        /// selects stored values and fills the rest of the invoice section from the settings. Only
        /// SupplyTrackValidationException is caught, and any other exception leaves this method.
        /// </summary>
        private void LoadInvoiceValues(SupplyTrack.Objects.Settings objSettings)
        {
            if (objSettings != null)
            {

                try
                {

                    SupplyTrack.Objects.LoginInfo objLogin = getLoginInfo();

                    SupplyTrack.BLL.CatPaymentConditionBLL objPaymentTermsBLL = new SupplyTrack.BLL.CatPaymentConditionBLL(objLogin);
                    SupplyTrack.Objects.CatalogFinder objCatalogFinder = new SupplyTrack.Objects.CatalogFinder();

                    objCatalogFinder.Culture = Session["culture"].ToString();

                    IList<SupplyTrack.Objects.CatPaymentCondition> result = new List<SupplyTrack.Objects.CatPaymentCondition>();
                    // The "-1" placeholder goes in after DataBind and the stored id is selected
                    // only after that, so a stored id of -1 selects the placeholder.
                    ddlPaymentTerms.DataSource = result = objPaymentTermsBLL.Select(objCatalogFinder);
                    ddlPaymentTerms.DataTextField = "Description";
                    ddlPaymentTerms.DataValueField = "IdCatalog";
                    ddlPaymentTerms.DataBind();
                    ddlPaymentTerms.Items.Insert(0, new ListItem("----", "-1"));
                    ddlPaymentTerms.SelectedValue = objSettings.IdPaymentTerms.ToString();


                    SupplyTrack.BLL.CatIncotermBLL objIncotermBLL = new SupplyTrack.BLL.CatIncotermBLL(objLogin);
                    SupplyTrack.Objects.CatalogFinder objIncotermFinder = new SupplyTrack.Objects.CatalogFinder();

                    objIncotermFinder.Culture = Session["culture"].ToString();

                    IList<SupplyTrack.Objects.CatIncoterm> resultIncoterm = new List<SupplyTrack.Objects.CatIncoterm>();
                    ddlIdIncoterm.DataSource = resultIncoterm = objIncotermBLL.Select(objIncotermFinder);
                    ddlIdIncoterm.DataTextField = "Name";
                    ddlIdIncoterm.DataValueField = "IdCatalog";
                    ddlIdIncoterm.DataBind();
                    ddlIdIncoterm.Items.Insert(0, new ListItem("----", "-1"));
                    ddlIdIncoterm.SelectedValue = objSettings.IdIncoterm.ToString();

                    // These two lists are bound in Fill_Currencies, not here, so that method must
                    // have run for the stored currency ids to be found among their items.
                    ddlExchangeRateCurrency.SelectedValue = objSettings.ExchangeRateCurrency.ToString();
                    ddlCurrencyInvoice.SelectedValue = objSettings.IdCurrency.ToString();
                    chkHideMXNCurrency.Checked = objSettings.HideMXNCurrency;
                    chkShowBehalfTo.Checked = objSettings.ShowBehalfInvoice;
                    chkIsUsingSTTASPartMasterInterface.Checked = objSettings.IsUsingSTTASPartMasterInterface;

                    ddlSTTASMasterInterfaceCulture.SelectedValue = objSettings.STTASMasterInterfaceCulture;

                    // Selects the item whose value equals the stored value's string form and
                    // clears all others, so at most one item ends selected and none if nothing
                    // matches; with a stored value of 2, only the item with value "2" is selected.
                    foreach (var item in rdbInvoiceDeliveryIndicadorEstado.Items)
                    {
                        ListItem li = (ListItem)item;

                        if (li.Value == objSettings.InvoiceDeliveryIndicadorEstado.ToString())
                        {
                            li.Selected = true;
                        }
                        else
                        {
                            li.Selected = false;
                        }
                    }

                    // Same matching as the loop above, applied to the delivery status list.
                    foreach (var item in rdbInvoiceDeliveryStatus.Items)
                    {
                        ListItem li = (ListItem)item;

                        if (li.Value == objSettings.InvoiceDeliveryStatus.ToString())
                        {
                            li.Selected = true;
                        }
                        else
                        {
                            li.Selected = false;
                        }
                    }

                    chkAutoGenerateInvoiceType.Checked = objSettings.AutoGenerateInvoiceType;

                    // The carrier is looked up only for a set, positive id; null, zero or a
                    // negative id leaves the box untouched, as does an id the lookup does not
                    // find.
                    if (objSettings.DefaultCarrier.HasValue && objSettings.DefaultCarrier.Value > 0)
                    {
                        SupplyTrack.BLL.EntidadBLL objEntidadBLL = new SupplyTrack.BLL.EntidadBLL(objLogin);
                        SupplyTrack.Objects.Entidad objEntidad = objEntidadBLL.Select(objSettings.DefaultCarrier.Value);
                        if (objEntidad != null)
                        {
                            // Shown as "RazonSocial / NumeroEntidad" while valueID keeps the id,
                            // so the text is only a label and the id is what the control holds as
                            // its value.
                            txtDefaultCarrierInvoice.Text = objEntidad.RazonSocial + " / " + objEntidad.NumeroEntidad;
                            txtDefaultCarrierInvoice.valueID = objSettings.DefaultCarrier.Value.ToString();
                            txtDefaultCarrierInvoice.Refresh();
                        }
                    }

                    chkEnableCOVEByDetail.Checked = objSettings.EnableCOVEByDetail;

                    // These two lists are selected directly by value, not through the loops used
                    // above.
                    rdlInvoiceDMLStateIndicator.SelectedValue = objSettings.InvoiceLayoutStatusIndicator.ToString();
                    rdlInvoiceDMLStatus.SelectedValue = objSettings.InvoiceLayoutStatus.ToString();
                    // An empty or null material type leaves the list on its current selection
                    // instead of selecting an empty value.
                    if (!string.IsNullOrEmpty(objSettings.MaterialType)) rdlMaterialType.SelectedValue = objSettings.MaterialType.ToString();

                    chkCalculateWeightBulks.Checked = objSettings.CalculateWeightBulks;
                    rblShowWeightAs.SelectedValue = objSettings.ShowWeightAs.ToString();
                    txtPrecisionNetWeight.Text = objSettings.PrecisionNetWeight.ToString();
                    txtToleranceNetWeight.Text = objSettings.ToleranceNetWeight.ToString();

                    chkZeroUnitaryPrice.Checked = objSettings.AllowZeroUnitaryPrice;
                    chkDisplayCOOColumn.Checked = objSettings.DisplayCOO;
                    chkDisplayItemCategoryColumn.Checked = objSettings.DisplayItemCategory;

                    cbGetPartNumber.Checked = objSettings.GetPartNumberFromCompanyBH;

                    chkIgnoreAuthorizeInvoices.Checked = objSettings.IgnoreAuthorizeInvoices;
                    txtInvoicePrefix.Text = objSettings.InvoicePrefix;
                    ckbAllowInvoiceDetailsNotLinkedToReleaseEvent.Checked = objSettings.AllowInvoiceDetailsNotLinkedToReleaseEvent;
                    ckbAllowInsertEmptyRelease.Checked = objSettings.AllowInsertEmptyRelease;
                    ckbInvoiceCreatePrePackingList.Checked = objSettings.InvoiceCreatePrePackingList;
                    txtPrefijoReleaseBase.Text = objSettings.PrefijoReleaseBase;
                    ckbCreatePackingListOnInvoice.Checked = objSettings.CreatePackingListOnInvoice;
                    ckbAutoCreateInvoiceOfOrder.Checked = objSettings.AutoCreateInvoiceOfOrder;
                    ckbAddPartXSupplierInvoice.Checked = objSettings.AddPartXSupplierInvoice;
                    ckbValidateSupplierCustomerMiscelaneousInvoice.Checked = objSettings.ValidateSupplierCustomerMiscelaneousInvoice;
                    chkCalculateAmout.Checked = objSettings.CalculateAmountDelivery;
                }
                catch (SupplyTrackValidationException ex)
                {
                    // Settings applied before the failing step keep their new values and the later
                    // ones are left as they were; the message is passed through
                    // getSupplyTrackErrorMessage before it is shown.
                    lblError.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Fills the northbound section: selects the stored currency, copies its flags, resolves
        /// the default customer location, port location and customer order ids to labels, and looks
        /// up the default seller by login.
        /// </summary>
        private void LoadNorthboundValues(SupplyTrack.Objects.Settings objSettings)
        {
            if (objSettings != null)
            {
                SupplyTrack.Objects.LoginInfo objLogin = getLoginInfo();
                SupplyTrack.BLL.UbicacionBLL objUbicacionBLL = new SupplyTrack.BLL.UbicacionBLL(objLogin);
                SupplyTrack.BLL.EntidadBLL objEntidadBLL = new SupplyTrack.BLL.EntidadBLL(objLogin);
                SupplyTrack.Objects.Ubicacion objUbicacion = null;
                SupplyTrack.Objects.Entidad objEntidad = new SupplyTrack.Objects.Entidad();


                // ddlIdCurrencyNorthbound is bound in Fill_Currencies, which has to run first.
                ddlIdCurrencyNorthbound.SelectedValue = objSettings.IdCurrencyNorthbound.ToString();
                chkSetOriginalDestination.Checked = objSettings.SetOriginalDestination;
                chkUSMEXSalesInvoiceDefault.Checked = objSettings.USMEXSalesInvoiceDefault;
                chkFullSalesInvoiceFormatDefault.Checked = objSettings.FullSalesInvoiceFormatDefault;
                chkAuthorizeAutomaticallySalesInvoicesIgnoreException.Checked = objSettings.AuthorizeAutomaticallySalesInvoicesIgnoreException;

                // Each lookup runs only for a positive id and fills its box only when a record
                // comes back; otherwise the box keeps whatever it had.
                if (objSettings.IdCustomerLocationDefault > 0)
                {
                    objUbicacion = objUbicacionBLL.Select(objSettings.IdCustomerLocationDefault);
                    if (objUbicacion != null)
                    {
                        txtCustomerLocationDefault.Text = objUbicacion.RazonSocial + " / " + objUbicacion.NumeroUbicacion;
                        txtCustomerLocationDefault.valueID = objSettings.IdCustomerLocationDefault.ToString();
                        txtCustomerLocationDefault.Refresh();
                    }
                    objUbicacion = null;
                }

                if (objSettings.IdPortLocationSalesInvoiceDefault > 0)
                {
                    objUbicacion = objUbicacionBLL.Select(objSettings.IdPortLocationSalesInvoiceDefault);
                    if (objUbicacion != null)
                    {
                        txtIdPortLocationSalesInvoiceDefault.Text = objUbicacion.RazonSocial + " / " + objUbicacion.NumeroUbicacion;
                        txtIdPortLocationSalesInvoiceDefault.valueID = objSettings.IdPortLocationSalesInvoiceDefault.ToString();
                        txtIdPortLocationSalesInvoiceDefault.Refresh();
                    }
                }

                if (objSettings.IdDefaultCustomerOrder > 0)
                {
                    objEntidad = objEntidadBLL.Select(objSettings.IdDefaultCustomerOrder);
                    if (objEntidad != null)
                    {
                        // This label puts NumeroEntidad first, the reverse of the carrier and
                        // location labels, and valueID comes from the fetched record's IdEntidad
                        // rather than from the stored setting.
                        txtIdDefaultCustomerOrder.Text = objEntidad.NumeroEntidad + " / " + objEntidad.RazonSocial;
                        txtIdDefaultCustomerOrder.valueID = objEntidad.IdEntidad.ToString();
                        txtIdDefaultCustomerOrder.Refresh();
                    }
                }

                IList<SupplyTrack.Objects.User> result = new List<SupplyTrack.Objects.User>();
                SupplyTrack.Objects.UserFinder objUserFinder = new SupplyTrack.Objects.UserFinder();
                SupplyTrack.BLL.UserBLL objUserBLL = new SupplyTrack.BLL.UserBLL(objLogin);

                // An empty seller login clears the autocomplete box; a login that matches no user
                // leaves it unchanged, and with several matches the first one is used.
                if (string.IsNullOrEmpty(objSettings.DefaultSeller))
                {
                    txtAutoCompSeller.Clear();
                }
                else
                {
                    objUserFinder.Login = objSettings.DefaultSeller;
                    result = objUserBLL.SelectByLogin(objUserFinder);
                    if (result.Count > 0)
                    {
                        // valueID holds the login and Text the user's name, so the value kept for
                        // the setting stays a login.
                        txtAutoCompSeller.valueID = result[0].Login;
                        txtAutoCompSeller.Text = result[0].Name;
                    }
                }

                chkShowDialogCreatePrePackingSalesInvoices.Checked = objSettings.ShowDialogCreatePrePackingSalesInvoices;
                chkValidationSICustomBrokerLocation.Checked = objSettings.ValidationSICustomBrokerLocation;
                chkShowAutogenerateSaleInvoiceNumberLite.Checked = objSettings.ShowAutogenerateSaleInvoiceNumberLite;
                chkAutogenerateSaleInvoiceNumberLite.Checked = objSettings.AutogenerateSaleInvoiceNumberLite;
                ckbTemporarySaleInvoice.Checked = objSettings.TemporarySaleInvoice;
                ckbCreateWSSalesInvoiceOpen.Checked = objSettings.CreateWSSalesInvoiceOpen;
                ckbUpdateSaleInvoiceItem.Checked = objSettings.UpdateSaleInvoiceItem;
                chkShowDialogtoUpdateHTSCodeSale.Checked = objSettings.ShowDialogtoUpdateHTSCodeSale;
                chkValidationSICustomBrokerLocation.Checked = objSettings.ValidationSICustomBrokerLocation;
                chkGenerarFormatoMXVenta.Checked = objSettings.GenerarFormatoMXVenta;
                chkGenerarFormatoVirtualVenta.Checked = objSettings.GenerarFormatoVirtualVenta;
                chkGenerarListaEmpaqueVenta.Checked = objSettings.GenerarListaEmpaqueVenta;
            }
        }

        /// <summary>
        /// Fills the southbound section in the same pattern as the northbound one: flags are copied
        /// directly, the supplier, cross-dock and port location ids and the cross-dock customer id
        /// are resolved to labels, the default buyer is looked up by login, and the default
        /// supplier order is resolved through the supplier business object.
        /// </summary>
        private void LoadSouthboundValues(SupplyTrack.Objects.Settings objSettings)
        {
            if (objSettings != null)
            {
                SupplyTrack.Objects.LoginInfo objLogin = getLoginInfo();
                SupplyTrack.BLL.UbicacionBLL objUbicacionBLL = new SupplyTrack.BLL.UbicacionBLL(objLogin);
                SupplyTrack.Objects.Ubicacion objUbicacion = null;
                // objEntidad holds the entity business object; the entity records it returns go
                // into objEntidadCB.
                SupplyTrack.BLL.EntidadBLL objEntidad = new SupplyTrack.BLL.EntidadBLL(objLogin);
                SupplyTrack.Objects.Entidad objEntidadCB = null;
                SupplyTrack.BLL.ProveedorBLL objProveedorBLL = new SupplyTrack.BLL.ProveedorBLL(objLogin);
                SupplyTrack.Objects.Proveedor objProveedor = new SupplyTrack.Objects.Proveedor();

                chkShowDialogFolios.Checked = objSettings.ShowDialogFolios;
                chkShowDialogLoadFile.Checked = objSettings.ShowDialogLoadFile;
                txtPackagePercentWeight.Text = objSettings.PackagePercentWeight.ToString();
                chkUSMEXPurchaseInvoiceDefault.Checked = objSettings.USMEXPurchaseInvoiceDefault;
                chkFullPurchaseInvoiceFormatDefault.Checked = objSettings.FullPurchaseInvoiceFormatDefault;
                chkAuthorizeAutomaticallyPurchasesInvoicesIgnoreException.Checked = objSettings.AuthorizeAutomaticallyPurchasesInvoicesIgnoreException;

                // Same guard as the other lookups: a positive id and a found record are both
                // needed before the box is filled, and the label is "RazonSocial /
                // NumeroUbicacion".
                if (objSettings.IdSupplierLocationDefault > 0)
                {
                    objUbicacion = objUbicacionBLL.Select(objSettings.IdSupplierLocationDefault);
                    if (objUbicacion != null)
                    {
                        txtIdSupplierLocationDefault.Text = objUbicacion.RazonSocial + " / " + objUbicacion.NumeroUbicacion;
                        txtIdSupplierLocationDefault.valueID = objSettings.IdSupplierLocationDefault.ToString();
                        txtIdSupplierLocationDefault.Refresh();
                    }
                    objUbicacion = null;
                }

                if (objSettings.UbicacionDefaultCrossDock > 0)
                {
                    objUbicacion = objUbicacionBLL.Select(objSettings.UbicacionDefaultCrossDock);
                    if (objUbicacion != null)
                    {
                        txtUbicacionDefaultCrossDock.Text = objUbicacion.RazonSocial + " / " + objUbicacion.NumeroUbicacion;
                        txtUbicacionDefaultCrossDock.valueID = objSettings.UbicacionDefaultCrossDock.ToString();
                        txtUbicacionDefaultCrossDock.Refresh();
                    }
                    objUbicacion = null;
                }

                if (objSettings.IdPortLocationPurchaseInvoiceDefault > 0)
                {
                    objUbicacion = objUbicacionBLL.Select(objSettings.IdPortLocationPurchaseInvoiceDefault);
                    if (objUbicacion != null)
                    {
                        txtIdPortLocationPurchaseInvoiceDefault.Text = objUbicacion.RazonSocial + " / " + objUbicacion.NumeroUbicacion;
                        txtIdPortLocationPurchaseInvoiceDefault.valueID = objSettings.IdPortLocationPurchaseInvoiceDefault.ToString();
                        txtIdPortLocationPurchaseInvoiceDefault.Refresh();
                    }
                    objUbicacion = null;
                }

                if (objSettings.CrossDockCustomer > 0)
                {
                    objEntidadCB = objEntidad.Select(objSettings.CrossDockCustomer);
                    if (objEntidadCB != null)
                    {
                        txtCrossDockCustomer.Text = objEntidadCB.RazonSocial + " / " + objEntidadCB.NumeroEntidad;
                        txtCrossDockCustomer.valueID = objSettings.CrossDockCustomer.ToString();
                        txtCrossDockCustomer.Refresh();
                    }
                    objEntidadCB = null;
                }

                SupplyTrack.BLL.FacturaCompraBLL objFacturaCompraBLL = new SupplyTrack.BLL.FacturaCompraBLL(objLogin);

                IList<SupplyTrack.Objects.User> result = new List<SupplyTrack.Objects.User>();
                SupplyTrack.Objects.UserFinder objUserFinder = new SupplyTrack.Objects.UserFinder();
                SupplyTrack.BLL.UserBLL objUserBLL = new SupplyTrack.BLL.UserBLL(objLogin);

                // Same rule as for the seller: an empty login clears the box, an unmatched login
                // leaves it as it was, and the first match wins.
                if (string.IsNullOrEmpty(objSettings.DefaultBuyer))
                {
                    txtAutoCompBuyer.Clear();
                }
                else
                {
                    objUserFinder.Login = objSettings.DefaultBuyer;
                    result = objUserBLL.SelectByLogin(objUserFinder);
                    if (result.Count > 0)
                    {
                        txtAutoCompBuyer.valueID = result[0].Login;
                        txtAutoCompBuyer.Text = result[0].Name;
                    }
                }

                chkPOShipToCompany.Checked = objSettings.POShipToCompany;

                // A null cancellation time leaves the text box as it was rather than blanking it.
                if (objSettings.EventCancellationTime.HasValue) txtEventCancellationTime.Text = objSettings.EventCancellationTime.Value.ToString();

                // Resolved through ProveedorBLL and labelled "NumeroEntidad / RazonSocial";
                // valueID keeps the stored id.
                if (objSettings.IdDefaultSupplierOrder > 0)
                {
                    objProveedor = objProveedorBLL.Select(objSettings.IdDefaultSupplierOrder);
                    if (objProveedor != null)
                    {
                        txtIdDefaultSupplierOrder.Text = objProveedor.NumeroEntidad + " / " + objProveedor.RazonSocial;
                        txtIdDefaultSupplierOrder.valueID = objSettings.IdDefaultSupplierOrder.ToString();
                        txtIdDefaultSupplierOrder.Refresh();
                    }
                }

                chkShowDialogCreatePrePackingPurchasesInvoices.Checked = objSettings.ShowDialogCreatePrePackingPurchasesInvoices;
                chkValidationPICustomBrokerLocation.Checked = objSettings.ValidationPICustomBrokerLocation;
                chkShowAutogeneratePurchaseInvoiceNumberLite.Checked = objSettings.ShowAutogeneratePurchaseInvoiceNumberLite;
                chkAutogeneratePurchaseInvoiceNumberLite.Checked = objSettings.AutogeneratePurchaseInvoiceNumberLite;
                ckbCreateAutoPurchaseInvoiceClosed.Checked = objSettings.CreateAutoPurchaseInvoiceClosed;
                ckbUpdatePurchaseInvoiceItem.Checked = objSettings.UpdatePurchaseInvoiceItem;
                chkShowDialogtoUpdateHTSCodePurchase.Checked = objSettings.ShowDialogtoUpdateHTSCodePurchase;
                chkGenerarFormatoMXCompra.Checked = objSettings.GenerarFormatoMXCompra;
                chkGenerarFormatoVirtualCompra.Checked = objSettings.GenerarFormatoVirtualCompra;
                chkGenerarListaEmpaqueCompra.Checked = objSettings.GenerarListaEmpaqueCompra;
            }
        }


        /// <summary>
        /// Copies the shipping notice flags and the two order status value texts straight from the
        /// settings; nothing happens on null.
        /// </summary>
        private void LoadShippingNoticeValues(SupplyTrack.Objects.Settings objSettings)
        {
            if (objSettings != null)
            {
                chkValidateProgramManagerModel.Checked = objSettings.ValidateProgramManagerModel;
                txtShippedOrderStatusValues.Text = objSettings.ShippedOrderStatusValues;
                txtNotShippedOrderStatusValues.Text = objSettings.NotShippedOrderStatusValues;
                ckbCreateInvoiceShippingNotice.Checked = objSettings.CreateInvoiceShippingNotice;
                ckbShippingAllowConfirmQty.Checked = objSettings.ShippingAllowConfirmQty;
                ckbTransmitSalesOrderToShippingNotice.Checked = objSettings.TransmitSalesOrderToShippingNotice;
                ckbCreateConsumptionInShippingNotice.Checked = objSettings.CreateConsumptionInShippingNotice;
                ckbEnableShippingNotice.Checked = objSettings.EnableShippingNotice;
            }
        }

        /// <summary>
        /// Shows the DUNS and EIN values from the settings; a null settings object leaves both
        /// boxes unchanged.
        /// </summary>
        private void LoadAESValues(SupplyTrack.Objects.Settings objSettings)
        {
            if (objSettings != null)
            {
                txtDUNS.Text = objSettings.DUNS;
                txtEIN.Text = objSettings.EIN;
            }
        }

        /// <summary>
        /// Copies the COVE section's texts and flags from the settings. Several check box names
        /// differ from the properties they take, for example chkAutomaticallyGenerateCOVEXML takes
        /// GenerateCOVEXML and chkAcknowledgmentCOVE takes AttachCOVEAcknowledgment, so match
        /// controls to settings by the assignments.
        /// </summary>
        private void LoadCOVEValues(SupplyTrack.Objects.Settings objSettings)
        {
            if (objSettings != null)
            {
                txtRFCqueryCOVE.Text = objSettings.RFCqueryCOVE;
                txtInvoiceTypeCOVE.Text = objSettings.InvoiceTypeCOVE;
                chkAutomaticallyGenerateCOVEXML.Checked = objSettings.GenerateCOVEXML;
                chkAutomaticallyDeleteCOVEXML.Checked = objSettings.DeleteCOVEXML;
                chkAcknowledgmentCOVE.Checked = objSettings.AttachCOVEAcknowledgment;
                chkDeleteAckCOVE.Checked = objSettings.DeleteCOVEAcknowledgment;
                chkAttachCOVEInfo.Checked = objSettings.AttachCOVEInfo;
                chkDeleteCOVEInfo.Checked = objSettings.DeleteCOVEInfo;
                txtNameRFCqueryCOVE.Text = objSettings.NameQueryCOVE;
                ckbSimulateResponseForCOVE.Checked = objSettings.SimulateResponseForCOVE;
                ckbContingencia.Checked = objSettings.Contingencia;
            }
        }
    }
}
