/*
 * Handles server events for a purchase-invoice page. The retention grid handlers change
 * lstRelRetention by row index and then rebind grdRetentions from it, so list order and grid row
 * order must stay aligned. updateBtnException gathers milestone exceptions for the detail lines of
 * the invoice and of one ascendant invoice. National and SupplierNationality compare the countries
 * of the supplier and company sides. The btnValidate* handlers take a value posted under
 * postEventArgumentID, find it in a dropdown, refill the list once if it is missing, and select
 * it. Only SupplyTrackValidationException is caught and shown in a label; other exceptions
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Forms.Printings;
using SupplyTrack.WEB.UserControls.PartsReceive;
using SupplyTrack.WEB.UserControls.Switch;
using Brimelor.Shared.Enums;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        /// <summary>
        /// Copies the edited row's dropdown and amount into lstRelRetention at the same index as
        /// the grid row, then recomputes the retention total, formatted to three decimals ("N3").
        /// For a saved invoice it reloads the stored invoice values and overrides their Retenciones
        /// with the in-memory total before calling CargaTotales, so the displayed totals include
        /// edits that are not yet saved.
        /// </summary>
        protected void grdRetentions_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            int rowIndex = e.RowIndex;
            try
            {
                GridViewRow rowRlvRetentionUpdated = grdRetentions.Rows[rowIndex];
                DropDownList ddlGrdRetention = rowRlvRetentionUpdated.FindControl("ddlGrdRetention") as DropDownList;
                // int.Parse and the decimal.Parse below throw FormatException on non-numeric text,
                // such as an empty amount box; the catch below does not handle that exception.
                lstRelRetention[rowIndex].IdRetention = int.Parse(ddlGrdRetention.SelectedValue);
                // FindByValue on the selected value returns the selected item, so its Text becomes
                // the retention's display name.
                lstRelRetention[rowIndex].RetentionName = ddlGrdRetention.Items.FindByValue(ddlGrdRetention.SelectedValue).Text;
                lstRelRetention[rowIndex].Amount = decimal.Parse(((TextBox)rowRlvRetentionUpdated.FindControl("txtGrdAmountRetention")).Text);
                lblRetencionesTotales.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");

                FacturaBLL bllInvoice = new FacturaBLL(getLoginInfo());
                Factura invoice = new Factura();

                // An empty hidden id means no stored invoice exists yet, so only the retention
                // total label is refreshed.
                if (!string.IsNullOrEmpty(hdnInvoiceId.Value))
                {
                    invoice = bllInvoice.SelectValoresFacturas(IdInvoice);
                    // The stored retention figure is replaced by the in-memory total before
                    // CargaTotales receives this invoice.
                    invoice.Retenciones = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention);

                    IList<FacturaDetalleCompra> lstParts = new List<FacturaDetalleCompra>();
                    FacturaCompraBLL bllPart = new FacturaCompraBLL(getLoginInfo());
                    lstParts = bllPart.SelectPartsDetails(Int32.Parse(hdnInvoiceId.Value));

                    // Item totals come from the part details of the saved invoice id. CargaTotales
                    // then receives the invoice that carries the edited retention total.
                    calculateInvoiceItemsTotals(lstParts);
                    CargaTotales(invoice);
                }

                // Setting EditIndex to -1 takes the grid out of edit mode; rebinding then shows
                // the updated list.
                grdRetentions.EditIndex = -1;

                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                // Cancelling the update keeps the row in edit mode, so the user can correct the
                // values that failed validation.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Removes the list entry at the grid row's index and rebinds, so the remaining rows shift
        /// up to match the list. It then asks udpGeneral to update. RemoveAt throws
        /// ArgumentOutOfRangeException for an index past the end of the list, and that exception is
        /// not caught here.
        /// </summary>
        protected void grdRetentions_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                lstRelRetention.RemoveAt(e.RowIndex);
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
                udpGeneral.Update();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// For a saved invoice, asks bllException for milestone exceptions on each detail line. The
        /// document type passed depends on the invoice: Tipo 'S' uses service details under both
        /// FacturaDetalleManual and FacturaDetalleService; otherwise Compra true uses Factura and
        /// Compra false uses FacturaVenta. The same is then done for the ascendant invoice, if one
        /// exists. Any critical exception sets MarkExceptionCritical; otherwise MarkException is
        /// set if anything was found.
        /// </summary>
        private void updateBtnException()
        {
            var loginInfo = getLoginInfo();
            var bllException = new ExceptionTrackBLL(loginInfo);
            var bllInvoice = new FacturaCompraBLL(loginInfo);
            string idDocumentStatus = String.Empty;
            ExceptionTrackFinder finder = new ExceptionTrackFinder();
            IList<ExceptionTrack> lstExceptions = new List<ExceptionTrack>();
            ExceptionTrack Exception = new ExceptionTrack();
            IList<ExceptionTrack> lstAllExceptions = new List<ExceptionTrack>();

            FacturaFinder invoice = new FacturaFinder();
            string idInvoicetatus = string.Empty;
            
            ExceptionTrackFinder exceptionTrackFinder = new ExceptionTrackFinder();
          IList<ExceptionTrack> lstExceptionsTrack = new List<ExceptionTrack>();

            // Both an empty id and "-1" count as "no saved invoice" and hide the exception cell.
            if (hdnInvoiceId.Value != string.Empty && hdnInvoiceId.Value != "-1")
            {
                FacturaCompra factura = null;
                var BLL = new FacturaDetalleBLL(loginInfo);
                FacturaDetalle FacturaDet = new FacturaDetalle();
                IList<FacturaDetalle> lstFacturaDetalle = new List<FacturaDetalle>();
                FacturaDetalleFinder ocDetalleFinder = new FacturaDetalleFinder();
                var BLLService = new FacturaDetalleServicioBLL(loginInfo);
                IList<FacturaDetalleServicio> lstFacturaServiceDetalle = new List<FacturaDetalleServicio>();
                

                factura = bllInvoice.Select(Int32.Parse(hdnInvoiceId.Value));

               
                // Any Tipo other than 'S' reads regular detail lines; 'S' reads service detail
                // lines.
                if (factura.Tipo != 'S')
                {
                    FacturaDet.IdFactura = Int32.Parse(hdnInvoiceId.Value);
                    lstFacturaDetalle = BLL.SelectIdInvoiceDetailbyInvoice(FacturaDet);

                    if (factura.Compra == true)
                    {
                        foreach (FacturaDetalle item in lstFacturaDetalle)
                        {
                            var Invoice = item;
                            lstExceptionsTrack = bllException.GetMilestoneException(DocumentGeneralType.Factura, Invoice.IdDetalleFactura, 0);
                            // Only the first exception returned for each lookup is kept, so each
                            // detail line adds at most one exception per document type.
                            if (lstExceptionsTrack.Count > 0)
                            {
                                Exception = lstExceptionsTrack[0];
                                lstExceptions.Add(Exception);
                            }
                        
                        }
                    }
                    else
                    {
                        foreach (FacturaDetalle item in lstFacturaDetalle)
                        {
                            var Invoice = item;
                            lstExceptionsTrack = bllException.GetMilestoneException(DocumentGeneralType.FacturaVenta, Invoice.IdDetalleFactura, 0);
                            if (lstExceptionsTrack.Count > 0)
                            {
                                Exception = lstExceptionsTrack[0];
                                lstExceptions.Add(Exception);
                            }
                        }
                    }
                }
                else
                {
                    // Each service line is queried twice, once per document type, so one line can
                    // add up to two exceptions.
                    ocDetalleFinder.IdFactura = Int32.Parse(hdnInvoiceId.Value); 
                   
                    lstFacturaServiceDetalle = BLLService.Select(ocDetalleFinder);
                    foreach (FacturaDetalleServicio item in lstFacturaServiceDetalle)
                    {
                        var Invoice = item;

                        lstExceptionsTrack = bllException.GetMilestoneException(DocumentGeneralType.FacturaDetalleManual, Invoice.IdDetalleFacturaServicio, 0);
                        if (lstExceptionsTrack.Count > 0)
                        {
                            Exception = lstExceptionsTrack[0];
                            lstExceptions.Add(Exception);
                        }
                    }
                    foreach (FacturaDetalleServicio item in lstFacturaServiceDetalle)
                    {
                        var Invoice = item;
                        lstExceptionsTrack = bllException.GetMilestoneException(DocumentGeneralType.FacturaDetalleService, Invoice.IdDetalleFacturaServicio, 0);
                        if (lstExceptionsTrack.Count > 0)
                        {
                            Exception = lstExceptionsTrack[0];
                            lstExceptions.Add(Exception);
                        }
                    }
                }

                // The exception cell is shown for any saved invoice. Whether it is marked depends
                // only on the flags set at the end.
                tdException.Style.Add(HtmlTextWriterStyle.Display, "table-cell");
                invoice.IdFactura = Int32.Parse(hdnInvoiceId.Value);
                // A positive id means there is an ascendant invoice. The same collection runs once
                // for it, using its own Tipo and Compra; its own ascendant is not followed.
                var idAscendantInvoice = bllInvoice.SelectAscendantInvoice(invoice);

                if (idAscendantInvoice > 0)
                {
                    FacturaCompra facturaHijo = null;

                    // The returned id is converted to int through its string form.
                    facturaHijo = bllInvoice.Select(Int32.Parse(idAscendantInvoice.ToString()));

                    if (facturaHijo.Tipo != 'S')
                    {
                        FacturaDet.IdFactura = Int32.Parse(idAscendantInvoice.ToString());
                        lstFacturaDetalle = BLL.SelectIdInvoiceDetailbyInvoice(FacturaDet);

                        if (facturaHijo.Compra == true)
                        {
                            foreach (FacturaDetalle item in lstFacturaDetalle)
                            {
                                var Invoice = item;
                                lstExceptionsTrack = bllException.GetMilestoneException(DocumentGeneralType.Factura, Invoice.IdDetalleFactura, 0);
                                if (lstExceptionsTrack.Count > 0)
                                {
                                    Exception = lstExceptionsTrack[0];
                                    lstExceptions.Add(Exception);
                                }

                            }
                        }
                        else
                        {
                            foreach (FacturaDetalle item in lstFacturaDetalle)
                            {
                                var Invoice = item;
                                lstExceptionsTrack = bllException.GetMilestoneException(DocumentGeneralType.FacturaVenta, Invoice.IdDetalleFactura, 0);
                                if (lstExceptionsTrack.Count > 0)
                                {
                                    Exception = lstExceptionsTrack[0];
                                    lstExceptions.Add(Exception);
                                }
                            }
                        }
                    }
                    else
                    {
                        ocDetalleFinder.IdFactura = Int32.Parse(idAscendantInvoice.ToString());

                        lstFacturaServiceDetalle = BLLService.Select(ocDetalleFinder);
                        foreach (FacturaDetalleServicio item in lstFacturaServiceDetalle)
                        {
                            var Invoice = item;

                            lstExceptionsTrack = bllException.GetMilestoneException(DocumentGeneralType.FacturaDetalleManual, Invoice.IdDetalleFacturaServicio, 0);
                            if (lstExceptionsTrack.Count > 0)
                            {
                                Exception = lstExceptionsTrack[0];
                                lstExceptions.Add(Exception);
                            }
                        }
                        foreach (FacturaDetalleServicio item in lstFacturaServiceDetalle)
                        {
                            var Invoice = item;
                            lstExceptionsTrack = bllException.GetMilestoneException(DocumentGeneralType.FacturaDetalleService, Invoice.IdDetalleFacturaServicio, 0);
                            if (lstExceptionsTrack.Count > 0)
                            {
                                Exception = lstExceptionsTrack[0];
                                lstExceptions.Add(Exception);
                            }
                        }
                    }
                }
                // Critical takes precedence. If any of the collected exceptions has Critico true,
                // only MarkExceptionCritical is set. If none are critical, only MarkException is
                // set. If nothing was found, neither flag is touched here.
                if (lstExceptions.Count > 0)
                {
                    var lstCriticalExceptions = lstExceptions.Where(ex => ex.Critico == true);
                    if (lstCriticalExceptions.ToList().Count > 0)
                        exception.MarkExceptionCritical = true;
                    else
                        exception.MarkException = true;
                }
            }
            else
            {
                tdException.Style.Add(HtmlTextWriterStyle.Display, "none");
            }
        }

        /// <summary>
        /// Returns true when the supplier-side and company-side locations resolve to the same
        /// country. A saved invoice supplies IdUbicacion and IdUbicacionProveedor; a new one
        /// supplies the hidden location fields. Both countries start at int.MinValue, so two failed
        /// lookups compare equal and give true. One failed lookup gives false: country 5 against
        /// int.MinValue returns false. A hidden id that cannot be parsed leaves the default true.
        /// </summary>
        protected bool National()
        {
            FacturaCompraBLL bllFacturaCompra = new FacturaCompraBLL(getLoginInfo());
            FacturaCompra facturaCompra = new FacturaCompra();

            UbicacionBLL bllUbicacion = new UbicacionBLL(getLoginInfo());
            Ubicacion ubicacion = new Ubicacion();

            int IdFacturaCompra = int.MinValue;
            int companyCountry = int.MinValue;
            int entityCountry = int.MinValue;
            bool esNacional = true;

            if (hdnInvoiceId.Value != string.Empty && hdnInvoiceId.Value != "-1")
            {
                if (int.TryParse(hdnInvoiceId.Value, out IdFacturaCompra))
                {
                    facturaCompra = bllFacturaCompra.Select(IdFacturaCompra);

                    // If the invoice is not found, both countries stay int.MinValue and the result
                    // below is true.
                    if (facturaCompra != null)
                    {
                        ubicacion = bllUbicacion.Select(facturaCompra.IdUbicacion);
                        if (ubicacion != null) companyCountry = ubicacion.IdPais;
                       
                        ubicacion = bllUbicacion.Select(facturaCompra.IdUbicacionProveedor);
                        if (ubicacion != null) entityCountry = ubicacion.IdPais;
                    }
                    
                    if (entityCountry == companyCountry)
                    {
                        esNacional = true;
                    }
                    else
                    {
                        esNacional = false;
                    }
                }
            }
            else
            {

                // int.Parse throws when either hidden location field is empty or not numeric.
                ubicacion = bllUbicacion.Select(int.Parse(hdnDestinationLocationId.Value));
                if (ubicacion != null) companyCountry = ubicacion.IdPais;

                ubicacion = bllUbicacion.Select(int.Parse(hdnSupplierLocationId.Value));
                if (ubicacion != null) entityCountry = ubicacion.IdPais;

                if (entityCountry == companyCountry)
                {
                    esNacional = true;
                }
                else
                {
                    esNacional = false;
                }
            }

            return esNacional;
        }

        /// <summary>
        /// Loads the invoice with SelectInvoice, and only for an id that parses to a positive
        /// number. It then resolves the company and supplier location countries into locals in the
        /// same way National does.
        /// </summary>
        protected void NoTaxes()
        {
            FacturaCompraBLL bllFacturaCompra = new FacturaCompraBLL(getLoginInfo());
            FacturaCompra facturaCompra = new FacturaCompra();

            UbicacionBLL bllUbicacion = new UbicacionBLL(getLoginInfo());
            Ubicacion ubicacion = new Ubicacion();

             Int32 IdFacturaCompra = Int32.MinValue;
             int companyCountry = Int32.MinValue;
             int entityCountry = Int32.MinValue;
             if (hdnInvoiceId.Value != string.Empty && hdnInvoiceId.Value != "-1")
             {
                 if (int.TryParse(hdnInvoiceId.Value, out IdFacturaCompra))
                 {
                     if (IdFacturaCompra > 0)
                     {
                         facturaCompra = bllFacturaCompra.SelectInvoice(IdFacturaCompra);

                         if (facturaCompra != null)
                         {
                             ubicacion = bllUbicacion.Select(facturaCompra.IdUbicacion);
                             if (ubicacion != null) companyCountry = ubicacion.IdPais;

                             ubicacion = bllUbicacion.Select(facturaCompra.IdUbicacionProveedor);
                             if (ubicacion != null) entityCountry = ubicacion.IdPais;
                         }
                     }
                 }
             }
        }
        
        /// <summary>
        /// Binds the invoice-type catalog for the user's culture and company, showing Name with
        /// Code as the value. When the query string has IdPedMultilocation, the company filter is
        /// replaced by the one GetMultiLocationEntityIdCompany returns for that id and IdInvoice.
        /// Convert.ToInt32 throws if that query value is not numeric.
        /// </summary>
        private void loadInvoiceTypes()
        {
            var loginInfo = getLoginInfo();

            var bll = new CatInvoiceTypeBLL(loginInfo);
            CatalogFinder finder = new CatalogFinder() { Culture = loginInfo.Culture, IdCompany = loginInfo.IdCompany };
if (Request.QueryString["IdPedMultilocation"] != null)
            {
                FacturaBLL invoiceBLL = new FacturaBLL(getLoginInfo());
                
                // The Culture set in the initializer is kept; only IdCompany is overridden.
                finder.IdCompany = invoiceBLL.GetMultiLocationEntityIdCompany(Convert.ToInt32(Request.QueryString["IdPedMultilocation"]), IdInvoice);
            }
            
            
            ddlInvoiceType.DataTextField = "Name";
            ddlInvoiceType.DataValueField = "Code";
                ddlInvoiceType.DataSource = bll.Select(finder);
            ddlInvoiceType.DataBind();


            // Picks the supplier's default type. A code that is not in the list selects "-". A
            // supplier without a default ("-") selects index 1, the second item: with items "-",
            // "A", "B" that is "A". Any other default is selected directly. Each check calls
            // GetSupplier_InvoiceType again, so the entity lookup can run up to three times.
            if (ddlInvoiceType.Items.FindByValue(GetSupplier_InvoiceType()) == null)
                ddlInvoiceType.SelectedValue = "-";
            else if (GetSupplier_InvoiceType() == "-")
                ddlInvoiceType.SelectedIndex = 1;
            else
                ddlInvoiceType.SelectedValue = GetSupplier_InvoiceType();
        }

        /// <summary>
        /// Looks up the entity whose id is in Session["IdEntidad"] and returns the Code of its
        /// IdDefaultInvoiceType catalog entry, or "-" when that id is null. Both lookups take
        /// element [0], so an empty result throws instead of falling back to "-". The second finder
        /// sets only IdCatalog, without the culture or company that loadInvoiceTypes uses.
        /// </summary>
        private string GetSupplier_InvoiceType()
        {
            EntidadBLL bll = new EntidadBLL(getLoginInfo());
            EntidadFinder finder = new EntidadFinder();
            finder.IdEntidad = Int32.Parse(Session["IdEntidad"].ToString());
            IList<Entidad> lstEntidad = bll.SelectentityById(finder);
            if (lstEntidad[0].IdDefaultInvoiceType != null)
            {
                CatInvoiceTypeBLL bll2 = new CatInvoiceTypeBLL(getLoginInfo());
                CatalogFinder finder2 = new CatalogFinder();
                finder2.IdCatalog = lstEntidad[0].IdDefaultInvoiceType;
                IList<CatInvoiceType> lstInvoiceType = bll2.Select(finder2);
                return lstInvoiceType[0].Code;
            }
            return "-";
        }

        /// <summary>
        /// Disables RequiredFieldValidator1 when the supplier's country differs from the country of
        /// the entity in Session["IdCompania"], and enables it when they match. With no supplier
        /// id, the validator keeps its current state.
        /// </summary>
        protected void SupplierNationality()
        {
            if (hdnSupplierId.Value != string.Empty)
            {

                EntidadFinder finder = new EntidadFinder();
                finder.IdEntidad = Convert.ToInt32(hdnSupplierId.Value);
                EntidadBLL bll = new EntidadBLL(getLoginInfo());
                IList<Entidad> lstEntity = bll.SelectentityById(finder);

                Int32 idSupplierCountry = lstEntity[0].IdPais;

                // The same finder is reused by changing only IdEntidad. Convert.ToInt32 turns a
                // missing session value into 0.
                finder.IdEntidad = Convert.ToInt32(Session["IdCompania"]);

                lstEntity = bll.SelectentityById(finder);
                Int32 idCompanyCountry = lstEntity[0].IdPais;

                if (idSupplierCountry != idCompanyCountry)
                {
                    RequiredFieldValidator1.Enabled = false;
                }
                else
                {
                    RequiredFieldValidator1.Enabled = true;
                }
            }
        }
        
        /// <summary>
        /// Copies the entered invoice number, series, date, supplier and destination into the
        /// header labels. The status is only looked up when SCM is false. When SCM is true, or the
        /// status is empty, the status label and its caption are hidden instead.
        /// </summary>
        private void loadGeneralHeaderInformation()
        {
            lblInvoiceNumberHeaderData.InnerText = txtInvoiceNumber.Text;
            lblInvoiceSerieHeaderData.InnerText = txtSerie.Text;
            lblInvoiceDateHeaderData.InnerText = txtInvoiceDate.Text;
            lblSupplierHeaderData.InnerText = lblInfoSupplierName.Text;
            lblDEstinationLocationHeaderData.InnerText = lblInfoDestinationName.Text;
            string k = string.Empty;
            if(!SCM)
            {
                k = SelectStatus();
            }
            if (k.ToString() != string.Empty)
            {
                lblInvoiceStatusHeaderData.InnerText = k;
            }
            else
            {
                lblInvoiceStatusHeaderData.Visible = false;
                lblStatus.Visible = false;
            }
        }
        
        /// <summary>
        /// Reads the posted argument and calls Trim on it directly, so the argument must be present
        /// in the request. An empty value leaves the currency selection unchanged.
        /// </summary>
        protected void btnValidateCurrency_Click(object sender, EventArgs e)
        {
            try
            {
                string valor = Request.Params[postEventArgumentID].Trim();
                if (valor != string.Empty)
                {
                    ListItem selectedListItem = cmbCurrency.Items.FindByValue(valor);

                    // A value not in the current items makes the list be cleared and refilled once
                    // by Fill_Currencies, then searched again. A value still missing after that
                    // leaves the selection unchanged.
                    if (selectedListItem == null)
                    {
                        cmbCurrency.Items.Clear();
                        Fill_Currencies();
                        selectedListItem = cmbCurrency.Items.FindByValue(valor);
                    }

                    if (selectedListItem != null)
                    {
                        cmbCurrency.SelectedValue = selectedListItem.Value;
                        // Unlike the bank, incoterm and payment handlers, this one then runs the
                        // currency change handler directly. That refreshes the factor, currency
                        // labels and totals as if the user had picked the currency.
                        cmbCurrency_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {

                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        
        /// <summary>
        /// Resolves the selected currency as of the invoice date and shows its factor and ISO code
        /// labels. It then loads the exchange rate for today, reloads the stored invoice totals,
        /// and recomputes item totals for a saved invoice. The warning image is shown whenever the
        /// exchange rate is not marked Current.
        /// </summary>
        protected void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                int IdCatCurrency = int.Parse(cmbCurrency.SelectedValue);
                LoginInfo loginInfo = getLoginInfo();

                CatCurrencyBLL bll = new CatCurrencyBLL(loginInfo);
                CatCurrency CatCur = new CatCurrency();

                DateTime _dteInvoice;
                try
                {
                    // Any exception thrown while reading SelectedDate is swallowed, and the
                    // current time is used instead.
                    _dteInvoice = dteInvoice.SelectedDate;
                }
                catch
                {
                    _dteInvoice = DateTime.Now;
                }

                DateTime invoiceDate = _dteInvoice;

                try
                {
                    // If SelectCurrency throws a validation exception, CatCur stays the instance
                    // created above, and the statements after this inner catch still run with it.
                    CatCur = bll.SelectCurrency(IdCatCurrency, invoiceDate);
                    if (CatCur.CodigoISO3 != string.Empty)
                    {
                        lblCurrencyConversion.Width = Unit.Pixel(40);
                        txtCurrencyFactor.Width = Unit.Pixel(100);
                        // A non-empty code shows a prefix such as "1 EUR =" in a 40 px label next
                        // to a 100 px factor box. Without a code, the label shrinks to 1 px and
                        // the box widens to 140 px.
                        lblCurrencyConversion.Text = "1 " + CatCur.CodigoISO3 + " =";
                    }
                    else
                    {
                        lblCurrencyConversion.Width = Unit.Pixel(1);
                        txtCurrencyFactor.Width = Unit.Pixel(140);
                        lblCurrencyConversion.Text = string.Empty;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
                }

                TipoCambioBLL bllExchangeRate = new TipoCambioBLL(loginInfo);
                // The rate is fetched for DateTime.Today, not for the invoice date used for the
                // currency, and is shown with four decimals.
                TipoCambio excRate = bllExchangeRate.SelectExchangeRate(DateTime.Today);
                txtCurrencyChange.Text = excRate.TipoDeCambio.ToString("N4");

                txtCurrencyFactor.Text = CatCur.Factor.ToString();
                lblMonedaSeguros.Text = CatCur.CodigoISO3;
                lblMonedaEmbalajes.Text = CatCur.CodigoISO3;
                lblMonedaOtros.Text = CatCur.CodigoISO3;
                lblMonedaFlete.Text = CatCur.CodigoISO3;
                lblMonedaValorSeguros.Text = CatCur.CodigoISO3;

                FacturaBLL blFactura = new FacturaBLL(getLoginInfo());
                Factura factura = new Factura();
                // IdInvoice is passed here whatever its value. The detail lookup below runs only
                // when IdInvoice is positive, but it takes its id from hdnInvoiceId.
                factura = blFactura.SelectValoresFacturas(IdInvoice);

                CargaTotales(factura);

                IList<FacturaDetalleCompra> lstInvoiceDetails = new List<FacturaDetalleCompra>();
                
                FacturaCompraBLL bllFacturaCompra = new FacturaCompraBLL(getLoginInfo());
                if (IdInvoice > 0)
                {
                    lstInvoiceDetails = bllFacturaCompra.SelectPartsDetails(Int32.Parse(hdnInvoiceId.Value));

                    if (lstInvoiceDetails.Count > 0)
                    {
                        calculateInvoiceItemsTotals(lstInvoiceDetails);
                    }
                }


                if (excRate.Current == true)
                {
                    imgWarningCurrency.Visible = false;
                }
                else
                {
                    imgWarningCurrency.Visible = true;
                }

                txtCurrencyFactor.Text = CatCur.Factor.ToString();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }



        /// <summary>
        /// Same pattern as the currency handler, using Fill_Banks, but it only selects the item and
        /// triggers nothing further.
        /// </summary>
        protected void btnValidateBank_Click(object sender, EventArgs e)
        {
            try
            {
                string valor = Request.Params[postEventArgumentID].Trim();
                if (valor != string.Empty)
                {
                    ListItem selectedListItem = cmbBank.Items.FindByValue(valor);

                    if (selectedListItem == null)
                    {
                        cmbBank.Items.Clear();
                        Fill_Banks();
                        selectedListItem = cmbBank.Items.FindByValue(valor);
                    }

                    if (selectedListItem != null)
                    {
                        cmbBank.SelectedValue = selectedListItem.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void btnOK_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same lookup pattern for incoterms; it refills through Fill_Incoterms and only selects
        /// the item.
        /// </summary>
        protected void btnValidateIncoterm_Click(object sender, EventArgs e)
        {
            try
            {
                string valor = Request.Params[postEventArgumentID].Trim();
                if (valor != string.Empty)
                {
                    ListItem selectedListItem = cmbIncoterm.Items.FindByValue(valor);

                    if (selectedListItem == null)
                    {
                        cmbIncoterm.Items.Clear();
                        Fill_Incoterms();
                        selectedListItem = cmbIncoterm.Items.FindByValue(valor);
                    }

                    if (selectedListItem != null)
                    {
                        cmbIncoterm.SelectedValue = selectedListItem.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Treats the posted value as a catalog observation id and copies that entry's Description
        /// into txtObservations. int.Parse throws FormatException on a non-numeric value, and
        /// neither catch handles that. If Select throws a validation exception, the inner catch
        /// shows it, and the Description of the newly created CatObservation is still written.
        /// </summary>
        protected void btnValidateObservations_Click(object sender, EventArgs e)
        {
            try
            {
                string valor = Request.Params[postEventArgumentID].Trim();

                if (valor != string.Empty)
                {
                    LoginInfo loginInfo = getLoginInfo();
                    CatObservationBLL bll = new CatObservationBLL(loginInfo);
                    CatObservation item = new CatObservation();
                    try
                    {
                        item = bll.Select(int.Parse(valor));
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
                    }
                    txtObservations.Text = item.Description;
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same lookup pattern for payment terms; it refills through Fill_PaymentTerms and only
        /// selects the item.
        /// </summary>
        protected void btnValidatePayment_Click(object sender, EventArgs e)
        {
            try
            {
                string valor = Request.Params[postEventArgumentID].Trim();
                if (valor != string.Empty)
                {
                    ListItem selectedListItem = cmbPaymentTerms.Items.FindByValue(valor);

                    if (selectedListItem == null)
                    {
                        cmbPaymentTerms.Items.Clear();
                        Fill_PaymentTerms();
                        selectedListItem = cmbPaymentTerms.Items.FindByValue(valor);
                    }

                    if (selectedListItem != null)
                    {
                        cmbPaymentTerms.SelectedValue = selectedListItem.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {

                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
