/*
 * Part of the purchase-invoice page class. These members prepare a blank invoice form, either from
 * default locations or from a customs record found through query-string values. They lock or
 * unlock the header controls by invoice state, check that supplier, customer and destination are
 * chosen, and keep the retention list in grdRetentions in step with lstRelRetention. Business
 * objects are built per call from the login info. Most of their validation exceptions are caught
 * and shown in lblExceptions. State carries across postbacks through hidden fields (hdnInvoiceId,
 * hdnDateInvoice, the location and entity ids), session keys such as tmpIdCustomer and
 * tmpDocumentType, and lstRelRetention, which each retention handler rebinds after a change.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.Security;
using System.Collections.Generic;
using System.Text;
using Obout.Ajax.UI.TreeView;
using Obout.Grid;
using Obout.ComboBox;
using Obout.Ajax.UI.HTMLEditor;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Security;
using WebChart;
using WebGauge;
namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        /// <summary>
        /// Passing true locks the header: almost every input, combo, validate button and search
        /// button gets the inverse of the flag. Calling it also sets isAutorized and isInvoiceClose
        /// to true whatever the flag is. The role check near the end can disable buyer, payment,
        /// incoterm and currency controls even when the flag is false, so that block must stay
        /// after the generic toggling for its false values to win.
        /// </summary>
        protected void Deactivate_Controls_Closed(bool deactivate)
        {
            txtCarrierLocation.Enabled = !deactivate;
            txtContract.Enabled = !deactivate;
            txtControlNumber.Enabled = !deactivate;
            txtCurrencyChange.Enabled = !deactivate;
            txtCurrencyFactor.Enabled = !deactivate;
            txtCustomerLocation.Enabled = !deactivate;
            txtDestinationLocation.Enabled = !deactivate;
            txtInvoiceDate.Enabled = !deactivate;
            txtInvoiceNumber.Enabled = !deactivate;
            txtAutoBehalfCompany.Enabled = !deactivate;
            txtAutoDeliverTo.Enabled = !deactivate;
            txbNumeroAuditoria.Enabled = !deactivate;
            txtSerie.Enabled = !deactivate;
            txtObservations.Enabled = !deactivate;
            txtOrder.Enabled = !deactivate;
            txtSupplierLocation.Enabled = !deactivate;
            txtSupplierLocation.Enabled = !deactivate;
            txtAdvances.Enabled = !deactivate;
            txtAutoBehalfCompany.Enabled = !deactivate;
            // The four invoice-type radio buttons are disabled for either flag value, so the type
            // cannot be switched here once this runs.
            rdbFiscalInvoice.Enabled = false;
            rdbTemporaryInvoice.Enabled = false;
            rbdTransitType.Enabled = false;
            rdbMiscelaneous.Enabled = false;
            cmbBank.Enabled = !deactivate;
            cmbCurrency.Enabled = !deactivate;
            cmbIncoterm.Enabled = !deactivate;
            cmbPaymentTerms.Enabled = !deactivate;
            txtEstimatePayment.Enabled = !deactivate;
            CalendarEstimatePayment.Enabled = !deactivate;
            txtAutoCompBuyer.Enabled(!deactivate);
            btnAddRetention.Visible = !deactivate;
            tblAddRetentionControls.Visible = !deactivate;
            trRetentionMessage.Visible = !deactivate;
            btnValidateBank.Enabled = !deactivate;
            btnValidateCarrier.Enabled = !deactivate;
            btnValidateContract.Enabled = !deactivate;
            btnValidateCurrency.Enabled = !deactivate;
            btnValidateCustomerLocation.Enabled = !deactivate;
            btnValidateDestination.Enabled = !deactivate;
            btnValidateIncoterm.Enabled = !deactivate;
            btnValidateObservations.Enabled = !deactivate;
            btnValidateOrder.Enabled = !deactivate;
            btnValidatePayment.Enabled = !deactivate;
            btnValidateSupplierLocation.Enabled = !deactivate;
            btnAply.Enabled = !deactivate;
            chkState.Enabled = !deactivate;
            chkCity.Enabled = !deactivate;
            btnOpenSearchBank.Disabled = deactivate;
            btnOpenSearchCarrier.Disabled = deactivate;
            btnOpenSearchCurrency.Disabled = deactivate;
            btnOpenSearchCustomerLocation.Disabled = deactivate;
            btnOpenSearchIncoterm.Disabled = deactivate;
            btnOpenSearchOrder.Disabled = deactivate;
            btnOpenSearchPayment.Disabled = deactivate;
            btnOpenSearchSupplierLocation.Disabled = deactivate;
            btnSearchContract.Disabled = deactivate;
            btnSearchObservations.Disabled = deactivate;
            btnSearchDestinationLocation.Disabled = deactivate;
            dteInvoice.Enabled = !deactivate;
            btnAddDetailsFromOrderDetails.Enabled = !deactivate;
            btnSameInvoiceNew.Visible = !deactivate;
            btnAddNewItem.Enabled = !deactivate;
            // Carrier-document button visibility is inverted by invoice status. While the status
            // label reads PendingShipping, the buttons appear only when the form is being locked
            // (deactivate true). Otherwise they appear only when it is unlocked. In both cases the
            // matching role must be held. For example, deactivate true, status PendingShipping and
            // role 1346 held makes btnCarrierDocumentNew visible, but btnCarrierDocumentExist
            // stays hidden unless role 1347 is held too.
            if (lblInvoiceStatus.Text == LocRM.GetString("PendingShipping"))
            {
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1346")) btnCarrierDocumentNew.Visible = deactivate;
                else btnCarrierDocumentNew.Visible = false;
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1347")) btnCarrierDocumentExist.Visible = deactivate;
                else btnCarrierDocumentExist.Visible = false;
            }
            else
            {
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1346")) btnCarrierDocumentNew.Visible = !deactivate;
                else btnCarrierDocumentNew.Visible = false;
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1347")) btnCarrierDocumentExist.Visible = !deactivate;
                else btnCarrierDocumentExist.Visible = false;
            }
            isAutorized = true;
            isInvoiceClose = true;
            ddlInvoiceType.Enabled = !deactivate;
            ckbSameAsCustomer.Enabled = !deactivate;
            // Columns 3 and 4 of the retention grid are hidden while locked, so rows cannot be
            // edited or removed.
            grdRetentions.Columns[3].Visible = !deactivate;
            grdRetentions.Columns[4].Visible = !deactivate;
            // The role required depends on SCM: 1091 when SCM is false, 1093 when it is true.
            // Without that role, the commercial terms stay read-only and btnMainx30 is shown, even
            // on an unlocked form.
            if ((!SCM && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1091")) ||
                (SCM && !new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1093")))
            {
                txtAutoCompBuyer.Enabled(false);
                cmbPaymentTerms.Enabled = false;
                txtEstimatePayment.Enabled = false;
                CalendarEstimatePayment.Enabled = false;
                cmbIncoterm.Enabled = false;
                cmbCurrency.Enabled = false;
                txtCurrencyChange.Enabled = false;
                txtCurrencyFactor.Enabled = false;
                btnOpenSearchCurrency.Disabled = true;
                btnOpenSearchPayment.Disabled = true;
                btnOpenSearchIncoterm.Disabled = true;
                btnMainx30.Visible = true;
            }
            // These location edit buttons and customs/weight totals come after the role block and
            // follow only the flag.
            btnEditSupplierLocation.Enabled = !deactivate;
            btnEditCompanyShipperLocation.Enabled = !deactivate;
            btnEditCarrierLocation.Enabled = !deactivate;
            txtEmbalajes.Enabled = !deactivate;
            txtFlete.Enabled = !deactivate;
            txtOtros.Enabled = !deactivate;
            txtPesoBrutoTotal.Enabled = !deactivate;
            txtPesoNetoTotal.Enabled = !deactivate;
            txtSeguros.Enabled = !deactivate;
            txtValorSeguros.Enabled = !deactivate;
        }
        /// <summary>
        /// Each party needs both its location id and its entity id hidden field filled; a missing
        /// half counts as missing. Messages build up with &lt;br/&gt; separators and are copied to
        /// the header label, so both labels show the same text. Example: no supplier and no
        /// destination gives two lines and returns false; all six fields set leaves the labels
        /// empty and returns true.
        /// </summary>
        protected bool Correct_Fields()
        {
            lblMessages.Text = string.Empty;
            if (hdnSupplierLocationId.Value.Equals(string.Empty) || hdnSupplierId.Value.Equals(string.Empty))
                lblMessages.Text += LocRM.GetString("SupplierRequired") + "<br/>";
            if (hdnCustomerLocationId.Value.Equals(string.Empty) || hdnCustomerId.Value.Equals(string.Empty))
                lblMessages.Text += LocRM.GetString("CustomerRequired") + "<br/>";
            if (hdnDestinationLocationId.Value.Equals(string.Empty) || hdnDestinationId.Value.Equals(string.Empty))
                lblMessages.Text += LocRM.GetString("DestinationRequired") + "<br/>";
            lblHeaderMessages.Text = lblMessages.Text;
            return lblMessages.Text.Equals(string.Empty);
        }
        /// <summary>
        /// Sets up a blank purchase invoice. It loads default customer and supplier locations,
        /// today's date and exchange rate, and an empty items grid. It then hides the actions that
        /// only make sense once an invoice exists.
        /// </summary>
        protected void New_Invoice()
        {
            try
            {
                LoginInfo li = getLoginInfo();
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
                Ubicacion customerDefault = null;
                Ubicacion supplierDefault = null;

                // SCM is copied into a local so the supplier default lookup and the incoterm
                // preset below use the same value.
                bool isSCM = false;
                if (SCM) isSCM = true;
                // Each default lookup has its own try, so if the customer lookup fails the
                // supplier default is still loaded and shown.
                try
                {
                    customerDefault = facturaCompraBLL.SelectCustomerDefault();
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
                }
                try
                {
                    supplierDefault = facturaCompraBLL.SelectSupplierDefault(isSCM);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
                }
                if (customerDefault != null)
                {
                    Show_Customer(customerDefault);
                    // The chosen defaults are also kept in session as temporary ids, next to what
                    // Show_Customer puts in the form.
                    Session.Add("tmpIdCustomer", customerDefault.IdEntidad);
                    Session.Add("tmpIdLocationCustomer", customerDefault.IdUbicacion);
                }
                if (supplierDefault != null)
                {
                    Show_Supplier(supplierDefault);
                    Session.Add("tmpIdSupplier", supplierDefault.IdEntidad);
                    Session.Add("tmpIdLocationSupplier", supplierDefault.IdUbicacion);
                }
                else
                {
                    //Si no existe la ubicacion default la clase de proveedor, se habilitan los controles necesario
                    btnValidateSupplierLocation.Enabled = true;
                    btnOpenSearchSupplierLocation.Disabled = false;
                    txtSupplierLocation.Enabled = true;
                }
                dteInvoice.SelectedDate = DateTime.Now;

                // The browser is asked whether to load the last invoice. This is skipped when a
                // canceled invoice id is in session, or when the request already carries the
                // LastInvoice=load marker, which prevents a repeat prompt after the redirect. An
                // SCM value in the query string is kept on the redirect URL.
                if (Session["IdCanceledInvoice"] == null && Request.QueryString[LAST_INVOICE] != LOAD)
                {
                    string querystring = string.Empty;

                    if (Request.QueryString["SCM"] == null)
                        querystring = "?LastInvoice=load";
                    else
                        querystring = "?LastInvoice=load&SCM="+
                            Request.QueryString["SCM"].ToString();

                    // The confirm script is registered on udpGeneral, so it also runs after a
                    // partial postback; accepting it reloads this page's path with the built query
                    // string.
                    ScriptManager.RegisterStartupScript(
                        udpGeneral,
                        GetType(),
                        "ConfirmaUltimo",
                        "if(confirm('" + Resources.SupplyTrack.ConfirmLastInvoice +
                        "'))window.location='" + HttpContext.Current.Request.Url.AbsolutePath + querystring + "';",
                        true);
                }
                // hdnDateInvoice, dteInvoice and txtInvoiceDate all start at today so that client
                // script and server code see the same invoice date.
                hdnDateInvoice.Value = DateTime.Now.ToShortDateString();

                // The grid is bound to an empty list so it renders with no item rows, formatted
                // for the session culture.
                FillObjects.FillOboutGrid(grdPurchaseInvoiceItems,
                    new List<FacturaDetalleCompra>(),
                    Session["culture"].ToString());

                //Actualizamos el tipo de cambio
                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(li);
                TipoCambio tipoCambio = tipoCambioBLL.SelectExchangeRate(DateTime.Now);

                // The rate is shown with four decimals; for example, a rate of 17.5 displays as
                // 17.5000 in a culture that uses a period.
                txtCurrencyChange.Text = tipoCambio.TipoDeCambio.ToString("N4");

                // The warning icon shows whenever the rate is not flagged as current, and that
                // includes a Current value of null.
                if ((tipoCambio.Current.HasValue && tipoCambio.Current.Value) )
                {
                    imgWarningCurrency.Visible = false;
                }
                else
                {
                    imgWarningCurrency.Visible = true;
                }


                btnAddDetailsFromOrderDetails.Visible = false;
                btnAddNewItem.Visible = false;
                // For SCM, the incoterm combo is preset by matching the item text to the
                // NotApplyIncotermValue setting and selecting that item's value.
                if (isSCM)
                {
                    cmbIncoterm.SelectedValue = cmbIncoterm.Items.FindByText(
                        new SettingsBLL(getLoginInfo()).SelectColumnValueFromSettinsByColumnNameString(
                        "NotApplyIncotermValue").StringResult
                        ).Value;
                }
                // These actions need a saved invoice. Some are hidden on the server, and others
                // are hidden with inline styles so they are still rendered but take no space.
                btnSameInvoiceNew.Visible = false;
                btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");
                btnCarrierDocumentNew.Visible = false;
                btnCarrierDocumentExist.Visible = false;
                btnSendNotification.Visible = false;
                btnAttachedFiles.Style.Add("Visibility", "hidden");
                btnAttachedFiles.Style.Add("width", "0px");
                btnPrint.Style.Add("Visibility", "hidden");
                btnPrint.Style.Add("width", "0px");
                btnAudit.Style.Add("Visibility", "hidden");
                btnAudit.Style.Add("width", "0px");
                btnAuthorizeReject.Style.Add("display", "none");
                btnAuthorizeReject.Style.Add("width", "0px");
                btnMainx30.Visible = false;
                txtInvoiceDate.Text = DateTime.Now.ToShortDateString();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Builds a new invoice from a customs record. Patente, Pedimento, CustomSection and
        /// InvoiceNumber from the query string form the search, and a missing key becomes an empty
        /// string. The form is filled from the first invoice returned.
        /// </summary>
        protected void New_InvoiceFromGLOSA()
        {
            try
            {
                LoginInfo li = getLoginInfo();
                string dateInvoice = string.Empty;

                SATPedimentoBLL satPedimentoBLL = new SATPedimentoBLL(li);
                SATPedimentoFinder satPedimentoFinder = new SATPedimentoFinder();
                satPedimentoFinder.Patente = Request.QueryString["Patente"] != null ?
                    Request.QueryString["Patente"].ToString() : string.Empty;
                satPedimentoFinder.Numero = Request.QueryString["Pedimento"] != null ?
                    Request.QueryString["Pedimento"].ToString() : string.Empty;
                satPedimentoFinder.Aduana = Request.QueryString["CustomSection"] != null ?
                    Request.QueryString["CustomSection"].ToString() : string.Empty;
                satPedimentoFinder.NumeroFactura = Request.QueryString["InvoiceNumber"] != null ?
                    Request.QueryString["InvoiceNumber"].ToString() : string.Empty;
                satPedimentoFinder.ClaveTipoOperacion = "1"; //Importación
                IList<FacturaCompra> invoices = satPedimentoBLL.SelectInvoicesFromSAT(satPedimentoFinder);

                // Only the first result is used; any further matches are ignored.
                FacturaCompra factura = invoices[0];
                if (factura != null)
                {
                    txtInvoiceNumber.Text = factura.NumeroFactura.ToString();
                    if (factura.FechaFactura.HasValue)
                    {
                        // The record's invoice date goes into the text box, the hidden date field
                        // and the calendar, so all three agree. When the record has no date, none
                        // of them is set here.
                        txtInvoiceDate.Text = dateInvoice = factura.FechaFactura.Value.ToShortDateString();
                        hdnDateInvoice.Value = dateInvoice;
                        dteInvoice.SelectedDate = factura.FechaFactura.Value;
                    }
                    if (factura.IdUbicacionProveedor > 0)
                    {
                        hdnSupplierLocationId.Value = factura.IdUbicacionProveedor.ToString();
                        // The supplier location is loaded by calling the validate button's click
                        // handler directly, as if the user had clicked it after entering the id.
                        btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());
                    }
                    // The incoterm combo is matched against the record's IdFormaPago, and the
                    // currency combo against IdMoneda. Each is changed only when an item with that
                    // value exists, so unknown ids leave the current selection.
                    if (cmbIncoterm.Items.FindByValue(factura.IdFormaPago.ToString()) != null)
                    {
                        cmbIncoterm.SelectedValue = factura.IdFormaPago.ToString();
                    }
                    if(cmbCurrency.Items.FindByValue(factura.IdMoneda.ToString()) != null)
                        cmbCurrency.SelectedValue = factura.IdMoneda.ToString();
                    Ubicacion customerDefault = null;
                    UbicacionBLL ubicacionBLL = new UbicacionBLL(li);
                    try {
                        // A non-empty IdUbicacionPedimento in the query string selects the
                        // customer location directly; otherwise the company's default customer
                        // location is used.
                        if (Request.QueryString["IdUbicacionPedimento"] != null
                            && Request.QueryString["IdUbicacionPedimento"].ToString() != string.Empty) {
                            customerDefault = ubicacionBLL.Select(int.Parse(Request.QueryString["IdUbicacionPedimento"].ToString()));
                        }
                        else {
                            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
                            customerDefault = facturaCompraBLL.SelectCustomerDefault();
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
                    }
                    if (customerDefault != null)
                    {
                        Show_Customer(customerDefault);
                        Session.Add("tmpIdCustomer", customerDefault.IdEntidad);
                        Session.Add("tmpIdLocationCustomer", customerDefault.IdUbicacion);
                    }
                    // From here on it repeats the setup in New_Invoice: an empty grid, today's
                    // exchange rate and the warning icon, and hidden post-save actions.
                    FillObjects.FillOboutGrid(grdPurchaseInvoiceItems,
                        new List<FacturaDetalleCompra>(),
                        Session["culture"].ToString());
                    //Actualizamos el tipo de cambio
                    TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(li);
                    TipoCambio tipoCambio = tipoCambioBLL.SelectExchangeRate(DateTime.Now);

                    txtCurrencyChange.Text = tipoCambio.TipoDeCambio.ToString("N4");
                    
                    if ((tipoCambio.Current.HasValue && tipoCambio.Current.Value))
                    {
                        imgWarningCurrency.Visible = false;
                    }
                    else
                    {
                        imgWarningCurrency.Visible = true;
                    }
                    btnAddDetailsFromOrderDetails.Visible = false;
                    btnAddNewItem.Visible = false;
                    btnSameInvoiceNew.Visible = false;
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Visibility, "hidden");
                    btnCreateOrder.Style.Add(HtmlTextWriterStyle.Display, "none");
                    btnCarrierDocumentNew.Visible = false;
                    btnCarrierDocumentExist.Visible = false;
                    btnSendNotification.Visible = false;
                    btnAttachedFiles.Style.Add("Visibility", "hidden");
                    btnAttachedFiles.Style.Add("width", "0px");
                    btnPrint.Style.Add("Visibility", "hidden");
                    btnPrint.Style.Add("width", "0px");
                    btnAudit.Style.Add("Visibility", "hidden");
                    btnAudit.Style.Add("width", "0px");
                    btnAuthorizeReject.Style.Add("display", "none");
                    btnAuthorizeReject.Style.Add("width", "0px");
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Finds the document-image catalog entry for purchase invoices and keeps its id in
        /// session. The type key is the class name "FacturaCompra", as returned by GetType().Name.
        /// </summary>
        protected void Get_DocumentType()
        {
            LoginInfo li = getLoginInfo();
            CatDocumentImageBLL catDocumentImageBLL = new CatDocumentImageBLL(li);
            CatalogFinder finder = new CatalogFinder();
            finder.Type = new FacturaCompra().GetType().Name;
            finder.Culture = Session["culture"].ToString();
            // The company comes from session unless IdPedMultilocation is in the query string. In
            // that case the company of the multi-location entity tied to that id and this invoice
            // is used.
            finder.IdCompany = int.Parse(Session["IdCompania"].ToString());
            if (Request.QueryString["IdPedMultilocation"] != null)
            {
                FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
                finder.IdCompany = facturaBLL.GetMultiLocationEntityIdCompany(int.Parse(Request.QueryString["IdPedMultilocation"]), this.IdInvoice);
            }
            IList<CatDocumentImage> list = new  List<CatDocumentImage>();
            try
            {
                list = catDocumentImageBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }

            // The session value is written only when exactly one catalog entry matches. With zero
            // or several matches, any earlier tmpDocumentType stays as it was.
            if (list.Count == 1) Session["tmpDocumentType"] = list[0].IdCatalog;
        }
        /// <summary>
        /// Works out which record id a grid row refers to from its type and finds that type's
        /// document-image catalog. It shows the row's attached-files button only when images exist
        /// for that id. Types not listed keep the parameter at -1.
        /// </summary>
        protected void SetAttachedFilesButtonProperties(GridRow row, string type)
        {
            int parameter = -1;
            DataRowView rowView = row.DataItem as DataRowView;
            switch (type)
            {
                case "BL+TPS":
                    // For transport documents and both customs types, the id comes from the first
                    // element of the row's list; the list must hold at least one item.
                    parameter = ((IList<DocumentoTransporte>)(rowView["DocumentosTransporte"]))[0].IdDocumentoTransporte;
                    break;
                case "PIMPO":
                    parameter = ((IList<PedimentoImpo>)(rowView["PedimentosImpo"]))[0].IdPrepedimento;
                    // Import and export customs rows share one catalog, so the type is rewritten
                    // to PED+TPS before the catalog lookup below.
                    type = "PED+TPS";
                    break;
                case "PEXPO":
                    parameter = ((IList<PedimentoExpo>)(rowView["PedimentosExpo"]))[0].IdPrepedimento;
                    type = "PED+TPS";
                    break;
                case "FAC+TPS":
                case "WH+TPS":
                case "CR+TPS":
                    parameter = int.Parse(rowView["IdDetalleFacturaServicio"].ToString());
                    break;
                default:
                    break;
            }
            CatDocumentImageBLL catDocumentImageBLL = new CatDocumentImageBLL(getLoginInfo());
            CatalogFinder finder = new CatalogFinder();
            finder.Type = type;
            finder.Culture = getLoginInfo().Culture;
            IList<CatDocumentImage> catDocumentImageList = new List<CatDocumentImage>();
            try
            {
                catDocumentImageList = catDocumentImageBLL.Select(finder);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }

            // Only the first matching catalog entry is used, and its id plus the row parameter
            // drive the image search.
            if (catDocumentImageList.Count > 0)
            {
                CatImageBLL catImageBLL = new CatImageBLL(getLoginInfo());
                finder = new CatalogFinder();
                finder.IdGeneric = parameter;
                finder.IdType = int.Parse(catDocumentImageList[0].IdCatalog.ToString());
                finder.Culture = getLoginInfo().Culture;
                IList<CatImage> list = new List<CatImage>();
                try
                {
                    list = catImageBLL.Select(finder);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
                }
                if (list.Count > 0)
                {
                    // The button is looked up in cell 14. Example: type FAC+TPS,
                    // IdDetalleFacturaServicio 57 and catalog id 3 give onclick
                    // openWindowImages(57,3).
                    HtmlInputButton btnAttachedFilesItem = (HtmlInputButton) row.Cells[14].FindControl("btnAttachedFiles");
                    btnAttachedFilesItem.Attributes.Add("onclick", "openWindowImages(" + parameter.ToString() + "," + catDocumentImageList[0].IdCatalog.ToString() + ")");
                    btnAttachedFilesItem.Visible = true;
                }
            }
        }
        /// <summary>
        /// Looks up the exchange rate for the date typed in the header, but only once the invoice
        /// has been saved (hdnInvoiceId is set). The rate is kept only when the date lies within
        /// the rate's start and end dates, both ends included; otherwise the rate field is cleared.
        /// </summary>
        public void InvoiceChangeDate(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(hdnInvoiceId.Value)) return;
            LoginInfo li = getLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
            FacturaCompra facturaCompra = null;
            try
            {
                facturaCompra = facturaCompraBLL.Select(int.Parse(hdnInvoiceId.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = ExceptionMessage = getSupplyTrackErrorMessage(ex.Message);
            }
            TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(li);
            // The text box is parsed with Convert.ToDateTime, which uses the current culture, so
            // the date must be in the format that culture expects.
            TipoCambio tipoCambio = tipoCambioBLL.SelectExchangeRate(
                Convert.ToDateTime(txtInvoiceDate.Text));

            if (tipoCambio.FechaFinal.HasValue &&
                DateTime.Compare(Convert.ToDateTime(txtInvoiceDate.Text), tipoCambio.FechaFinal.Value) <= 0 &&
                DateTime.Compare(Convert.ToDateTime(txtInvoiceDate.Text), tipoCambio.FechaInicial.Value) >= 0)
            {
                imgWarningCurrency.Visible = false;
                txtCurrencyChange.Text = tipoCambio.TipoDeCambio.ToString("N4");
            }
            else
            {
                imgWarningCurrency.Visible = false;
                txtCurrencyChange.Text = string.Empty;
            }
        }

        /// <summary>
        /// Adds a retention to the in-memory list and recomputes the invoice totals. It needs a
        /// saved invoice, because hdnInvoiceId is parsed for the item details. IsValid covers
        /// cuvRepeatedRetention, so a duplicate retention stops here before anything is added.
        /// </summary>
        protected void btnAddRetention_Click(object sender, EventArgs e)
        {
            if (!IsValid) return;
            LoginInfo li = getLoginInfo();
            RelRetentionInvoice relRetentionInvoice = new RelRetentionInvoice();
            CatRetentionBLL catRetentionBLL = new CatRetentionBLL(li);
            relRetentionInvoice.IdInvoice = IdInvoice;
            relRetentionInvoice.IdRetention = int.Parse(ddlRetention.SelectedValue);
            relRetentionInvoice.RetentionName = ddlRetention.Items.FindByValue(ddlRetention.SelectedValue).Text;            
            relRetentionInvoice.Amount = decimal.Parse(txtAmountRetention.Text);
            // The list is the grid's only data source, so the grid is rebound right after the
            // append for the new row to show.
            lstRelRetention.Add(relRetentionInvoice);
            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();
            // The inputs are reset for the next entry; the amount returns to zero with three
            // decimals.
            ddlRetention.SelectedIndex = -1;
            txtAmountRetention.Text = Convert.ToDecimal(0).ToString("N3");

            FacturaBLL facturaBLL = new FacturaBLL(getLoginInfo());
            Factura invoice = new Factura();
            // Stored invoice values are reloaded, but the retention total is replaced with the sum
            // of the current list, so totals include retentions not yet saved.
            invoice = facturaBLL.SelectValoresFacturas(IdInvoice);
            //Se manda llamar el metedo que calcula las retenciones totales de la factura
            invoice.Retenciones = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention);

            IList<FacturaDetalleCompra> invoicePurchaseDetails = new List<FacturaDetalleCompra>();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(li);
            invoicePurchaseDetails = facturaCompraBLL.SelectPartsDetails(int.Parse(hdnInvoiceId.Value));
            // Item totals are recalculated from the saved part details before CargaTotales shows
            // the combined figures.
            calculateInvoiceItemsTotals(invoicePurchaseDetails);

            CargaTotales(invoice);
        }

        /// <summary>
        /// Copies the typed date into the hidden field and the calendar control so that all three
        /// date holders match after a manual edit.
        /// </summary>
        protected void SincronizarFecha(object sender, EventArgs e) 
        {
            hdnDateInvoice.Value = txtInvoiceDate.Text;
            dteInvoice.SelectedDate = Convert.ToDateTime(txtInvoiceDate.Text);
        }

        protected void cuvRepeatedRetention_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // The validator beside the add controls uses row index -1. A validator inside a grid
            // row passes that row's index, and the list, the index and the selected retention id
            // in args.Value all go to isRetentionRepeated.
            int rowIndex = source as CustomValidator == cuvRepeatedRetention ? -1 :
                ((source as CustomValidator).NamingContainer as GridViewRow).RowIndex;
            int idRetention = int.Parse( args.Value);

            args.IsValid = !RelRetentionInvoiceBLL.isRetentionRepeated(
                    lstRelRetention, idRetention, rowIndex);
        }

        protected void grdRetentions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // The dropdown exists only in the edit template, so it is filled and preset only
                // for the row in edit mode. The items must be filled before SelectedValue is set,
                // or the row's retention id would not match any item.
                if ((e.Row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                {
                    DropDownList ddlGridRetentions = (e.Row.FindControl("ddlGrdRetention") as DropDownList);
                    Fill_Retentions(ddlGridRetentions);
                    ddlGridRetentions.SelectedValue =
                        (e.Row.DataItem as RelRetentionInvoice).IdRetention.ToString();
                }
            }
        }

        protected void grdRetentions_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // Setting EditIndex alone does not redraw the grid; rebinding from lstRelRetention
                // puts the chosen row into edit mode.
                grdRetentions.EditIndex = e.NewEditIndex;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void grdRetentions_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // EditIndex -1 takes every row out of edit mode, and the rebind shows the list
                // without any pending changes.
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text =  getSupplyTrackErrorMessage(ex.Message);
            }
        }
    }
}
