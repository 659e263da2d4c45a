/*
 * Builds a service purchase invoice from the record whose id arrives in the IdDocumentoTransporte
 * query string, together with a DataTable of chosen services handed over once through
 * Session["Services"]. On the first request Page_Load localizes labels and fills the currency,
 * incoterm, bank and payment combos. Fill_Invoice then asks FacturaCompraBLL.CreateInvoiceFromBL
 * for a draft, which Show_Invoice copies into the controls while keeping the detail objects in
 * ViewState. Search popups post an id back as the event argument, and each btnValidate handler
 * turns that id, or typed text, into hidden-field ids and read-only labels. btnApply_Click reads
 * those hidden fields and the checked grid rows back into a FacturaCompra and inserts it when no
 * matching invoice exists.
 */
namespace SupplyTrack.WEB.Forms
{
    #region Libraries Used
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.Resources;
    using System.Threading;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using AjaxControlToolkit;
    using AjaxControlToolkit.HTMLEditor.ToolbarButton;
    using Brimelor.Shared.Enums;
    using Brimelor.Shared.Objects;
    using Objects;
    using SupplyTrack.BLL;
    using SupplyTrack.Exceptions;
    using SupplyTrack.WEB.Scripts;
    using WebControlsEx;
    #endregion
    public partial class Pag_PurchaseInvoiceOrderServiceBL : SupplyTrackPage
    {
        /// <summary>
        /// Filled only on the first request, from Session["Services"], and kept neither in
        /// ViewState nor in Session afterwards. It is therefore null on every postback, and
        /// Show_Invoice, which loops over its rows, can only work during that first request.
        /// </summary>
        protected DataTable dtServices;
        /// <summary>
        /// Created again on every request in Page_Load, with the resource base name taken from the
        /// "AppStrings" app setting. Every handler that reads localized text relies on Page_Load
        /// having run first in the same request.
        /// </summary>
        protected ResourceManager LocRM;

        #region Properties
        /// <summary>
        /// Detail objects built by Show_Invoice, kept in ViewState so that btnApply_Click can find
        /// them again on a later postback. The getter casts to List, so the stored value must be a
        /// List, and the items must be serializable for ViewState. The property stays null until
        /// Show_Invoice assigns it, and foreach over a null value throws a NullReferenceException.
        /// </summary>
        private IList<FacturaDetalleServicio> Services
        {
            get { return (List<FacturaDetalleServicio>)ViewState["Services"]; }
            set { ViewState["Services"] = value; }
        }

        /// <summary>
        /// Falls back to "-1" only when the query-string key is missing. A present but non-numeric
        /// value makes int.Parse throw FormatException. btnApply_Click attempts an insert only when
        /// this value is greater than zero.
        /// </summary>
        private int IdBL
        {
            get { return int.Parse(Request.QueryString["IdDocumentoTransporte"] ?? "-1"); }
        }
        #endregion

        #region Events

        /// <summary>
        /// Runs on every request. It clears the message labels, sets the thread cultures from the
        /// session, and registers the client functions that open each popup. Only on the first
        /// request does it localize texts, fill the combos and load the invoice. The attachment
        /// script is registered last, after the first-load block, so it uses whatever hdnInvoiceId
        /// holds at that point in the request.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Labels keep their text in ViewState, so without this reset a message from an earlier
            // postback would still show after a later, successful one.
            this.lblExceptions.Text = this.lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = string.Empty;
            // Session["culture"] must already be set, because calling ToString on a missing entry
            // throws. CurrentCulture governs how the decimal.Parse and DateTime.Parse calls in the
            // handlers read numbers and dates, and how the "N3" totals are formatted.
            Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
            Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

            // Helper that returns the JavaScript text registered below. Every block is keyed by
            // its function name, so the IsClientScriptBlockRegistered check keeps a name from
            // being registered twice in one request.
            Script pagescript = new Script();

            // The required-value variant also receives the client id of a hidden field and a
            // localized message. Here the supplier hidden field must hold a value before the order
            // search opens, and the message is shown otherwise; the button client id passed is
            // that of btnValidateOrder, whose handler reads the posted event argument.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchOrder"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchOrder",
                                                       pagescript.OpenPopUpWindowWithRequiredValue("OpenWindowSearchOrder", "Pop_SearchPurchaseOrders.aspx", this.btnValidateOrder.ClientID, this.txtOrder.ClientID, hdnSupplierId.ClientID, LocRM.GetString("NeedSupplierFirst"), 670, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCurrency"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCurrency",
                                                       pagescript.OpenPopUpWindow("OpenWindowSearchCurrency", "Pop_AddCurrencies.aspx", this.btnValidateCurrency.ClientID, 670, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchBank"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchBank",
                                                       pagescript.OpenPopUpWindow("OpenWindowSearchBank", "Pop_AddBanks.aspx", this.btnValidateBank.ClientID, 670, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchIncoterm"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchIncoterm",
                                                       pagescript.OpenPopUpWindow("OpenWindowSearchIncoterm", "Pop_AddIncoterms.aspx", this.btnValidateIncoterm.ClientID, 670, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPayment"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchPayment",
                                                       pagescript.OpenPopUpWindow("OpenWindowSearchPayment", "Pop_AddPaymentTerms.aspx", this.btnValidatePayment.ClientID, 670, 550), true);

            // The contract search is tied to the hidden invoice date field, with the localized
            // "NeedDateFirst" message as its prompt.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchContract",
                                                       pagescript.OpenPopUpWindowWithRequiredValue("OpenWindowSearchContract", "Pop_SearchContract.aspx", this.btnValidateContract.ClientID, this.txtContract.ClientID, this.hdnDateInvoice.ClientID, LocRM.GetString("NeedDateFirst"), 670, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchObservations"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchObservations",
                                                       pagescript.OpenPopUpWindow("OpenWindowSearchObservations", "Pop_AddObservations.aspx", this.btnValidateObservations.ClientID, this.txtObservations.ClientID, 670, 550), true);

            // Unlike the other required-value calls, this one passes a literal English message and
            // appends "&SCM=1" to the button client id argument. It is also tied to the customer
            // location hidden field, not to the supplier.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplierLocation"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchSupplierLocation",
                                                       pagescript.OpenPopUpWindowWithRequiredValue("OpenWindowSearchSupplierLocation", "Pop_SearchSuppliers.aspx", btnValidateSupplierLocation.ClientID + "&SCM=1", txtSupplierLocation.ClientID, hdnCustomerLocationId.ClientID, "You have to select a customer first", 900, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocation"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchDestinationLocation",
                                                       pagescript.OpenPopUpWindow("OpenWindowSearchDestinationLocation", "Pop_SearchLocations.aspx", this.btnValidateDestination.ClientID, this.txtDestinationLocation.ClientID, 900, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomerLocation"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCustomerLocation",
                                                       pagescript.OpenPopUpWindow("OpenWindowSearchCustomerLocation", "Pop_SearchCustomers.aspx", this.btnValidateCustomerLocation.ClientID, this.txtCustomerLocation.ClientID, 900, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrierLocation"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCarrierLocation",
                                                       pagescript.OpenPopUpWindow("OpenWindowSearchCarrierLocation", "Pop_SearchCarriers.aspx", this.btnValidateCarrier.ClientID, this.txtCarrierLocation.ClientID, 700, 550), true);

            // Takes the hidden invoice id as its required value. The prompt reuses the
            // "NeedSupplierFirst" resource string.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddAdvances"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddAdvances",
                                                       pagescript.OpenPopUpWindowWithRequiredValue("OpenWindowAddAdvances", "Pop_AddAdvance.aspx", this.hdnInvoiceId.ClientID, LocRM.GetString("NeedSupplierFirst"), 800, 550), true);

            // The check uses the name without parentheses, while the registration key includes
            // "()".
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddPurchaseInvoiceDetails"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddPurchaseInvoiceDetails()",
                                                       pagescript.OpenPopUpWindow("OpenWindowAddPurchaseInvoiceDetails", "Out_AddPurchaseInvoiceDetails.aspx", 800, 600), true);

            // The URL is handed over as a JavaScript expression rather than a quoted string, so
            // the invoice id is read from hdnInvoiceId in the browser when the function is called,
            // not when the page is rendered.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenPrintInvoice"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenPrintInvoice",
                                                       pagescript.OpenPopUpWindowWithoutQuotes("OpenPrintInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=F&Id='+ document.getElementById('" + this.hdnInvoiceId.ClientID + "').value", 800, 600), true);

            // Built the same way as OpenPrintInvoice and reads the same hidden invoice id at click
            // time; only the Tipo value in the query string differs.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenAuditInvoice"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenAuditInvoice",
                                                       pagescript.OpenPopUpWindowWithoutQuotes("OpenAuditInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=AF&Id='+ document.getElementById('" + this.hdnInvoiceId.ClientID + "').value", 800, 600), true);

            // Registers a popup function without a fixed page address, sized 800 by 600.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenPart"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenPart",
                                                       pagescript.OpenPopUpWindowUnknowUrl("OpenPart", 800, 600), true);

            // Hands the client ids of the invoice, destination, carrier, supplier and customer
            // hidden fields and of the currency combo to the script helper. This block and the
            // next differ only in their function name and in the third argument.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentNew"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenCarrierDocumentNew",
                                                       pagescript.RedirectCarrierDocument("OpenCarrierDocumentNew", true, true, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID, hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentExist"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenCarrierDocumentExist",
                                                       pagescript.RedirectCarrierDocument("OpenCarrierDocumentExist", true, false, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID, hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddDetails"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddDetails",
                    pagescript.OpenPopUpWindow("OpenWindowAddDetails", "Out_AddPurchaseInvoiceDetails.aspx", 800, 600), true);

            // The third argument here is the literal text "grdEditSerialNumbers", not a control's
            // ClientID; the taxes popup below does the same with "grdEditTaxes".
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddSerialNumbers"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddSerialNumbers",
                    pagescript.OpenPopUpWindow("OpenWindowAddSerialNumbers", "Pop_AddSerialNumbers.aspx", "grdEditSerialNumbers", 450, 350), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddTaxes"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddTaxes",
                    pagescript.OpenPopUpWindow("OpenWindowAddTaxes", "Pop_AddTaxes.aspx", "grdEditTaxes", 450, 350), true);

            // A CSS display:none style still renders the button in the markup. Setting Visible to
            // false, as on the next line, leaves a control out of the output entirely.
            this.btnOpenSearchCarrier.Style.Add("display", "none");
            // The carrier block is hidden on every request. Show_Invoice still calls
            // btnValidateCarrier_Click, so the carrier hidden id and labels get filled even though
            // they are not rendered.
            tableCarrierBack.Visible = lblCarrierNumber.Visible = txtCarrierLocation.Visible = btnValidateCarrier.Visible = lblCarrierName.Visible = lblCarrierAddress.Visible = lblCarrierCity.Visible = lblCarrierZipCode.Visible = lblCarrierState.Visible = lblCarrierCountry.Visible = false;

            if (!IsPostBack)
            {
                // Parsed without a fallback, unlike the IdBL property: a missing or non-numeric
                // query value throws here on the first request.
                int idBl = int.Parse(Request.QueryString["IdDocumentoTransporte"]);

                // Read once and removed, so the handoff works for a single request. If the key is
                // absent, dtServices is null, and Show_Invoice dereferences it whenever
                // CreateInvoiceFromBL returns an invoice.
                dtServices = (DataTable)Session["Services"];
                Session.Remove("Services");

                Title = LocRM.GetString("FacturasCompraSCM");
                lblTitulo.InnerHtml = Title;

                lblBank.Text = LocRM.GetString("Banco");
                lblDestination.Text = LocRM.GetString("DestinationLocation");
                lblOrder.Text = LocRM.GetString("Orden");
                lblPaymentTerms.Text = LocRM.GetString("CondicionesPago");
                lblContract.Text = LocRM.GetString("Contrato");
                lblControlNumber.Text = LocRM.GetString("NumeroControl");
                lblSubTotalUSD.Text = LocRM.GetString("ValorDolares");
                lblSubTotal.Text = LocRM.GetString("SubTotal");
                lblRetention.Text = LocRM.GetString("Retentions");
                lblAdvances.Text = LocRM.GetString("Anticipo");

                // Localized words placed in hidden fields, so that client-side script can use them
                // without a postback.
                hdnlblOrders.Value = LocRM.GetString("Ordenes");
                hdnLink.Value = LocRM.GetString("Ligar");
                hdnUnlink.Value = LocRM.GetString("Desligar");
                hdnModify.Value = LocRM.GetString("Modificar");
                hdnEdit.Value = LocRM.GetString("Editar");

                // The label text is fixed to USD. The company currency code shown beside the
                // exchange-rate box comes from the lookup below.
                lblUSDExchangeRate.Text = "1 USD =";
                lblUSDExchangeRate.Width = Unit.Pixel(40);
                int idCompany = int.Parse(Session["IdCompania"].ToString());
                SettingsBLL bll = new SettingsBLL(getLoginInfo());
                // A result of -1 means the company has no currency configured. The error is shown,
                // and the ISO label is left as it is.
                int id = bll.SelectIdCurrency(idCompany);
                if (id == -1)
                {
                    lblExceptions.Text = Resources.SupplyTrack.CustomerCurrencyNotDefined;
                }
                else
                {
                    CatCurrencyBLL bllcurrency = new CatCurrencyBLL(getLoginInfo());
                    CatCurrency cat = new CatCurrency();
                    cat = bllcurrency.SelectCurrency(id, DateTime.Now);
                    // The code label and the box widths change only when the currency record has a
                    // non-empty ISO3 code.
                    if (cat.CodigoISO3 != string.Empty)
                    {
                        this.lblExchangeCurrency.Text = cat.CodigoISO3;
                        this.lblExchangeCurrency.Width = Unit.Pixel(25);
                        this.txtCurrencyChange.Width = Unit.Pixel(100);
                    }
                }

                this.btnDeleteSupplier.Text = LocRM.GetString("ClearSupplier");
                this.requiredtxtInvoiceNumber.ToolTip = LocRM.GetString("InvoiceNumberRequired");
                this.vldRequieredInvoiceDate.ToolTip = LocRM.GetString("InvoiceDateRequired");
                this.vldCurrency.ToolTip = LocRM.GetString("CurrencyRequired");
                this.vldCurrencyFactor.ToolTip = LocRM.GetString("CurrencyFactorRequired");
                this.vldPaymentTerms.ToolTip = LocRM.GetString("PaymentTermsRequired");
                this.vldIncoterms.ToolTip = LocRM.GetString("IncotermRequired");
                this.vldAdvances.ToolTip = LocRM.GetString("PaymentAdvancesRequired");
                this.rfvSupplierLocation.ToolTip = LocRM.GetString("SupplierRequired");
                this.rfvDestinationLocation.ToolTip = LocRM.GetString("DestinationRequired");
                this.rfvCustomerLocation.ToolTip = LocRM.GetString("CustomerRequired");
                this.rfvCurrencyChange.ToolTip = LocRM.GetString("TipoCambioRequerido");

                // The combos must be filled before Fill_Invoice runs, because Show_Invoice selects
                // values with FindByValue and, for the incoterm, with a direct SelectedValue
                // assignment that needs the item to exist.
                Fill_Currencies();
                Fill_Incoterms();
                Fill_Banks();
                Fill_PaymentTerms();

                // The date picker defaults to today. Show_Invoice clears the separate
                // txtInvoiceDate text box, which the currency handler later parses.
                dteInvoice.SelectedDate = DateTime.Now;

                Fill_Invoice(idBl);
            }

            // Outside the first-load block, so it is registered on every request. Concatenating
            // the enum into the string uses its name, and the Id part is the current hdnInvoiceId
            // value, which is empty until btnApply_Click writes it.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenAddImages"))
                ClientScript.RegisterClientScriptBlock(GetType(), "OpenAddImages",
                    pagescript.OpenPopUpWindow("OpenAddImages", "Pag_AttachFile.aspx?DocType=" + DocumentGeneralType.Invoice + "&Id=" + hdnInvoiceId.Value, 800, 600), true);
        }

        /// <summary>
        /// Only SupplyTrackValidationException from CreateInvoiceFromBL is caught and shown;
        /// invoice then stays null and nothing is displayed. Any other exception leaves the method.
        /// </summary>
        protected void Fill_Invoice(int idBl)
        {
            LoginInfo loginInfo = getLoginInfo();
            FacturaCompraBLL bll = new FacturaCompraBLL(loginInfo);
            FacturaDetalleServicioBLL bllDetailsService = new FacturaDetalleServicioBLL(loginInfo);
            FacturaCompra invoice = null;

            try
            {
                invoice = bll.CreateInvoiceFromBL(idBl);
            }
            catch (SupplyTrackValidationException ax)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ax.Message);
            }

            if (invoice != null)
            {
                Show_Invoice(invoice);
            }
        }

        /// <summary>
        /// Copies a draft invoice into the controls. Because sender is the page itself, the
        /// validate handlers called here read the hidden fields rather than a posted event
        /// argument. The customer is resolved before the destination, because the customer handler
        /// copies its own location into the destination when "same as customer" is checked; the
        /// destination handler then runs again with the invoice's own IdUbicacion.
        /// </summary>
        protected void Show_Invoice(FacturaCompra invoice)
        {
            if (invoice.IdUbicacionCliente > 0)
            {
                hdnCustomerLocationId.Value = invoice.IdUbicacionCliente.ToString();
                btnValidateCustomerLocation_Click1(this, new EventArgs());
            }

            if (invoice.IdUbicacionProveedor > 0)
            {
                hdnSupplierLocationId.Value = invoice.IdUbicacionProveedor.ToString();
                // The supplier handler does not test sender. It falls back to the hidden field
                // only because no event argument is posted on the first request.
                btnValidateSupplierLocation_Click1(this, new EventArgs());
            }

            if (invoice.IdUbicacion > 0)
            {
                hdnDestinationLocationId.Value = invoice.IdUbicacion.ToString();
                btnValidateDestination_Click1(this, new EventArgs());
            }

            // hdnSameSupplier feeds SelectSupplierSameInvoice when a supplier number is typed
            // later. That call parses it with int.Parse, so this value must remain numeric.
            hdnSameSupplier.Value = invoice.IdProveedor.ToString();

            Session.Add("tmpSameIdSupplier", invoice.IdProveedor);

            // The date text, control number and invoice number are cleared, so the user has to
            // type them; the draft's invoice number is not shown.
            txtInvoiceDate.Text = txtControlNumber.Text = txtInvoiceNumber.Text = string.Empty;

            // When the draft currency is missing from the list, the combo keeps its previous
            // selection and the conversion label is not rewritten.
            if (cmbCurrency.Items.FindByValue(invoice.IdMoneda.ToString()) != null)
            {
                cmbCurrency.SelectedValue = invoice.IdMoneda.ToString();

                CatCurrencyBLL bllCurrency = new CatCurrencyBLL(getLoginInfo());
                CatCurrency catCurrency = new CatCurrency();
                catCurrency = bllCurrency.SelectCurrency(invoice.IdMoneda, DateTime.Now);
                if (catCurrency.CodigoISO3 != string.Empty)
                {
                    this.lblCurrencyConversion.Width = Unit.Pixel(40);
                    this.txtCurrencyFactor.Width = Unit.Pixel(100);
                    this.lblCurrencyConversion.Text = "1 " + catCurrency.CodigoISO3 + " =";
                }
            }

            // Both values are formatted with the current culture. btnApply_Click parses them back
            // with decimal.Parse under the same culture, so the round trip matches, for example
            // 17.5 to "17.5" and back under en-US.
            txtCurrencyFactor.Text = invoice.FactorMoneda.ToString();
            txtCurrencyChange.Text = invoice.TipoCambio.ToString();

            if (cmbPaymentTerms.Items.FindByValue(invoice.IdFormaPago.ToString()) != null)
            {
                cmbPaymentTerms.SelectedValue = invoice.IdFormaPago.ToString();
                // Calling the handler directly updates the payment description label, which a
                // change to SelectedValue made in code does not do on its own.
                cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }

            // Setting ListControl.Text selects the item whose value equals the given text, just as
            // SelectedValue does.
            if (cmbBank.Items.FindByValue(invoice.IdBanco.ToString()) != null)
                cmbBank.Text = invoice.IdBanco.ToString();

            // The incoterm is set to a fixed value whatever the draft holds. Assigning a
            // SelectedValue that is missing from the items throws ArgumentOutOfRangeException.
            cmbIncoterm.SelectedValue = "1149604";

            if (invoice.Contrato != null)
                txtContract.Text = invoice.Contrato;
            if (invoice.Observaciones != null)
                txtObservations.Text = invoice.Observaciones;

            chkActive.Checked = invoice.Activo;

            IList<User> users = new List<User>();
            UserFinder userFinder = new UserFinder();
            UserBLL userBLL = new UserBLL(getLoginInfo());

            // An empty login clears the buyer box. Otherwise the first user found for that login
            // is shown, and when none is found the box keeps what it had.
            if (string.IsNullOrEmpty(invoice.Login))
            {
                txtAutoCompBuyer.Clear();
            }
            else
            {
                userFinder.Login = invoice.Login;
                users = userBLL.SelectByLogin(userFinder);
                if (users.Count > 0)
                {
                    txtAutoCompBuyer.valueID= users[0].Login;
                    txtAutoCompBuyer.Text = users[0].Name;
                }
            }

            // A carrier is resolved only for a positive id. The handler reads hdnCarrierLocationId
            // because no event argument is posted on the first request.
            if (invoice.IdTransportista > 0)
            {
                hdnCarrierLocationId.Value = invoice.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            // All totals start at zero, formatted as "N3", which gives "0.000" under en-US.
            // btnApply_Click parses these texts back with decimal.Parse.
            lblInfoTotalValue.Text = lblInfoSubtotalUSD.Text = lblInfoSubTotal.Text = lblInfoTaxes.Text = lblRetentionValue.Text = txtAdvances.Text = 0.ToString("N3");

            LoginInfo login = getLoginInfo();
            FacturaDetalleServicioBLL bllFDS = new FacturaDetalleServicioBLL(login);
            IList<FacturaDetalleServicio> list = new List<FacturaDetalleServicio>();
            FacturaDetalleServicio invoiceDetail = new FacturaDetalleServicio();
            // Each row of the handed-over table supplies an order-detail id and a charge-document
            // id. The detail object itself is loaded from the business layer, and the charge id is
            // then copied onto it.
            for (int index = 0; index < dtServices.Rows.Count; index++)
            {
                int idDetallePartesxOrden = int.Parse(dtServices.Rows[index]["IdOrderDetail"].ToString());
                string culture = string.Empty;
                // Only "en-US" and "es-MX" are mapped, to "en" and "es". Any other login culture
                // leaves the two-letter culture empty.
                switch (login.Culture)
                {
                    case "en-US":
                        culture = "en";
                        break;
                    case "es-MX":
                        culture = "es";
                        break;
                }
                invoiceDetail = new FacturaDetalleServicio { Culture = culture };
                invoiceDetail.IdPartesXOrdenCompra = idDetallePartesxOrden;
                // The object passed in carries only the culture and the order-detail id, and
                // serves as the lookup criteria; the returned object replaces it before the
                // charge-document id is set.
                invoiceDetail = bllFDS.SelectObjectDetalleServicioxOrdenDetalle(invoiceDetail);
                int currentIdDocument = int.Parse(dtServices.Rows[index]["IdDocumentCharge"].ToString());
                invoiceDetail.IdChargeDocument = currentIdDocument;
                list.Add(invoiceDetail);
            }
            // The same list is both stored in ViewState and bound to the grid. btnApply_Click
            // later matches grid rows back to these objects through their Item value.
            Services = list;
            grdServiceDetails.DataSource = list;
            grdServiceDetails.DataBind();

            // Stored in Session for use outside this class; nothing here reads these keys back.
            Session["tmpIdDocument"] = invoice.IdFactura;
            Session["tmpInvoiceDate"] = invoice.FechaFactura;
        }
        #endregion

        #region Controls Events
        /// <summary>
        /// Resolves a purchase order either from an id posted by the search popup or from the
        /// number typed in txtOrder, and then copies its customer, incoterm, payment terms,
        /// currency, destination and buyer into the form. When the number is typed and no supplier
        /// is chosen yet, the supplier is taken from the order: a single location is applied at
        /// once, and several locations open a location popup on the next page load.
        /// </summary>
        protected void btnValidateOrder_Click(object sender, EventArgs e)
        {
            string strID;
            LoginInfo loginInfo;
            OrdenCompra order;
            OrdenCompraBLL bll;
            SupplyTrackValidationException ex;
            try
            {
                lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = string.Empty;
                strID = string.Empty;
                // The event argument takes priority. Only when it is missing or empty is the typed
                // order number used.
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty))
                    strID = Request.Params[postEventArgumentID].Trim();
                loginInfo = getLoginInfo();
                order = null;
                if (strID != string.Empty)
                {
                    bll = new OrdenCompraBLL(loginInfo);
                    try
                    {
                        order = bll.Select(int.Parse(strID));
                    }
                    catch (SupplyTrackValidationException sex1)
                    {
                        ex = sex1;
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
                else
                {
                    if (!txtOrder.Text.Equals(string.Empty))
                    {
                        FacturaCompraBLL invoicecompraBLL = new FacturaCompraBLL(loginInfo);
                        try
                        {
                            // When a supplier is already chosen, the lookup is limited to that
                            // supplier; otherwise the number alone is searched.
                            order = !hdnSupplierId.Value.Equals(string.Empty)
                                           ? invoicecompraBLL.SelectOrder(int.Parse(hdnSupplierId.Value), txtOrder.Text)
                                           : invoicecompraBLL.SelectOrder(txtOrder.Text);

                            if (hdnSupplierId.Value.Equals(string.Empty) && order != null)
                            {
                                UbicacionFinder locationfinder = new UbicacionFinder();
                                UbicacionBLL locationBLL = new UbicacionBLL(loginInfo);
                                locationfinder.IdEntidadUbicacion = order.IdProveedor;
                                IList<Ubicacion> locations = locationBLL.Select(locationfinder);

                                if (locations.Count == 1)
                                {
                                    // The ",1" suffix is dropped again by the supplier handler,
                                    // which splits on the comma and uses the first part. For
                                    // example, "57,1" becomes "57", and Show_Supplier then
                                    // rewrites the hidden field to plain "57", so the later
                                    // int.Parse of that field succeeds.
                                    hdnSupplierLocationId.Value = locations[0].IdUbicacion + ",1";
                                    btnValidateSupplierLocation_Click1(sender, e);
                                }
                                else
                                {
                                    Script pagescript = new Script();
                                    if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocationByOrder"))
                                    {
                                        // Both scripts are startup scripts: the first defines the
                                        // popup function with the order's supplier appended to the
                                        // button id argument, and the second calls it, so the
                                        // popup opens as soon as the returned page loads.
                                        ClientScript.RegisterStartupScript(GetType(), "OpenWindowSearchDestinationLocationByOrder",
                                                                           pagescript.OpenPopUpWindow("OpenWindowSearchDestinationLocationByOrder", "Pop_SearchLocations.aspx", btnValidateSupplierLocation.ClientID + "&IdEntidadUbicacion=" + order.IdProveedor, this.txtDestinationLocation.ClientID, 700, 550), true);
                                        ClientScript.RegisterStartupScript(GetType(), "ExecuteFunction", "OpenWindowSearchDestinationLocationByOrder();", true);
                                    }
                                }
                            }
                        }
                        catch (SupplyTrackValidationException sex2)
                        {
                            ex = sex2;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                }

                if (order != null)
                {
                    // The order's company location becomes the customer location. Passing the page
                    // as sender makes the customer handler read this hidden field and ignore the
                    // posted order id.
                    hdnCustomerLocationId.Value = order.IdUbicacionCompania.ToString();
                    btnValidateCustomerLocation_Click1(this, new EventArgs());
                    // Values missing from a combo select "-1". That assignment throws unless an
                    // item with value "-1" exists in the list.
                    if (cmbIncoterm.Items.FindByValue(order.IdIncoterm.ToString()) != null)
                        cmbIncoterm.SelectedValue = order.IdIncoterm.ToString();
                    else
                        cmbIncoterm.SelectedValue = "-1";
                    if (cmbPaymentTerms.Items.FindByValue(order.IdFormaPago.ToString()) != null)
                    {
                        cmbPaymentTerms.SelectedValue = order.IdFormaPago.ToString();
                        cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
                    }
                    else
                        cmbPaymentTerms.SelectedValue = "-1";

                    if (cmbCurrency.Items.FindByValue(order.IdMoneda.ToString()) != null)
                        cmbCurrency.SelectedValue = order.IdMoneda.ToString();
                    else
                        cmbCurrency.SelectedValue = "-1";


                    // The destination is resolved after the customer. If "same as customer" is
                    // checked, the customer handler first copies the customer location into the
                    // destination, and this assignment then overrides it with the order's own
                    // location.
                    hdnDestinationLocationId.Value = order.IdUbicacion.ToString();
                    txtOrder.Text = order.NumeroOrden;
                    btnValidateDestination_Click1(this, new EventArgs());


                    // Refreshes the conversion label, the currency factor and the exchange rate
                    // for the currency just selected. With "-1" selected, the currency lookup
                    // receives -1.
                    cmbCurrency_SelectedIndexChanged(this, new EventArgs());

                    IList<User> users = new List<User>();
                    UserFinder userFinder = new UserFinder();
                    UserBLL userBLL = new UserBLL(loginInfo);
                    if (string.IsNullOrEmpty(order.Login))
                    {
                        lblExceptions.Text = lblHeaderMessages.Text = LocRM.GetString("PurchaserNotFound");
                        txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        userFinder.Login = order.Login;
                        users = userBLL.SelectByLogin(userFinder);
                        if (users.Count > 0)
                        {
                            txtAutoCompBuyer.valueID= users[0].Login;
                            txtAutoCompBuyer.Text = users[0].Name;
                        }
                    }
                    // One expression sets the hidden order id, the local strID and the Session
                    // value. For example, IdOrden 345 gives "345" in hdnOrderId and the integer
                    // 345 in Session["tmpOpenOrders"].
                    Session["tmpOpenOrders"] = int.Parse((hdnOrderId.Value = strID = order.IdOrden.ToString()));
                }
                else
                {
                    lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = LocRM.GetString("OrderNotFound");
                }
            }
            catch (SupplyTrackValidationException sex3)
            {
                ex = sex3;
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Expects the popup to post a currency id as the event argument; a missing argument makes
        /// Trim throw a NullReferenceException, which the validation catch does not handle. An id
        /// not found in the list triggers a full reload of the list and a second search. An id that
        /// is still missing leaves the selection unchanged.
        /// </summary>
        protected void btnValidateCurrency_Click(object sender, EventArgs e)
        {
            String strID;

            try
            {
                strID = Request.Params[postEventArgumentID].Trim();

                if (strID != string.Empty)
                {
                    ListItem item = cmbCurrency.Items.FindByValue(strID);
                    if (item == null)
                    {
                        cmbCurrency.Items.Clear();
                        Fill_Currencies();
                        item = cmbCurrency.Items.FindByValue(strID);
                    }

                    if (item != null)
                    {
                        cmbCurrency.SelectedValue = item.Value;
                        // Unlike the payment, incoterm and bank handlers, this one also runs the
                        // change handler, so the currency factor and exchange rate follow the new
                        // selection.
                        cmbCurrency_SelectedIndexChanged(sender, e);
                    }
                }
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Looks up the selected payment condition in the session culture and shows its quantity
        /// and period side by side, for example a quantity of 30 followed by its period
        /// description. When nothing is found, the label keeps its old text. SelectedValue must be
        /// numeric for int.Parse.
        /// </summary>
        protected void cmbPaymentTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CatPaymentConditionBLL bllCatPaymentCondition = new CatPaymentConditionBLL(getLoginInfo());
                CatalogFinder finderCatPaymentCondition = new CatalogFinder();
                finderCatPaymentCondition.Culture = Session["culture"].ToString();
                finderCatPaymentCondition.IdCatalog = int.Parse(cmbPaymentTerms.SelectedValue);
                IList<CatPaymentCondition> catPaymentConditions = new List<CatPaymentCondition>();
                catPaymentConditions = bllCatPaymentCondition.Select(finderCatPaymentCondition);
                if (catPaymentConditions.Count > 0)
                    lblPaymentTermsDescription.Text = catPaymentConditions[0].RequiredQuantity + " " + catPaymentConditions[0].PeriodDescription;
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Same pattern as the currency handler: find the posted id in the list, reload the list
        /// once if it is missing, and select it when found. The payment description label is not
        /// refreshed here.
        /// </summary>
        protected void btnValidatePayment_Click(object sender, EventArgs e)
        {
            String strID;

            try
            {
                strID = Request.Params[postEventArgumentID].Trim();

                if (strID != string.Empty)
                {
                    ListItem item = cmbPaymentTerms.Items.FindByValue(strID);
                    if (item == null)
                    {
                        cmbPaymentTerms.Items.Clear();
                        Fill_PaymentTerms();
                        item = cmbPaymentTerms.Items.FindByValue(strID);
                    }

                    if (item != null)
                    {
                        cmbPaymentTerms.SelectedValue = item.Value;
                    }
                }
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Selects the posted incoterm id, reloading the list once when the id is missing. A posted
        /// empty string changes nothing.
        /// </summary>
        protected void btnValidateIncoterm_Click(object sender, EventArgs e)
        {
            String strID;

            try
            {
                strID = Request.Params[postEventArgumentID].Trim();

                if (strID != string.Empty)
                {
                    ListItem item = cmbIncoterm.Items.FindByValue(strID);
                    if (item == null)
                    {
                        cmbIncoterm.Items.Clear();
                        Fill_Incoterms();
                        item = cmbIncoterm.Items.FindByValue(strID);
                    }

                    if (item != null)
                    {
                        cmbIncoterm.SelectedValue = item.Value;
                    }
                }
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Selects the posted bank id in the same find, reload and find-again sequence.
        /// </summary>
        protected void btnValidateBank_Click(object sender, EventArgs e)
        {
            String strID;

            try
            {
                strID = Request.Params[postEventArgumentID].Trim();

                if (strID != string.Empty)
                {
                    ListItem item = cmbBank.Items.FindByValue(strID);
                    if (item == null)
                    {
                        cmbBank.Items.Clear();
                        Fill_Banks();
                        item = cmbBank.Items.FindByValue(strID);
                    }

                    if (item != null)
                    {
                        cmbBank.SelectedValue = item.Value;
                    }
                }
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The contract id comes from the posted event argument or, failing that, from txtContract.
        /// In both cases it must parse as an integer, and the box is then replaced with the
        /// contract's number. Buyer, incoterm, currency and payment terms are then copied from the
        /// contract. Each value that cannot be found adds its own message to lblHeaderMessages.
        /// </summary>
        protected void btnValidateContract_Click(object sender, EventArgs e)
        {
            string strID;
            ContratoBLL bll;
            Contrato contract;
            SupplyTrackValidationException ex;
            try
            {
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty))
                    strID = Request.Params[postEventArgumentID].Trim();
                else
                    strID = txtContract.Text;

                if (strID != string.Empty)
                {
                    bll = new ContratoBLL(getLoginInfo());
                    contract = null;
                    try
                    {
                        contract = bll.Select(int.Parse(strID));
                    }
                    catch (SupplyTrackValidationException sex1)
                    {
                        ex = sex1;
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (contract != null)
                        txtContract.Text = contract.Numero;

                    IList<User> users = new List<User>();
                    UserFinder userFinder = new UserFinder();
                    UserBLL userBLL = new UserBLL(getLoginInfo());

                    if (string.IsNullOrEmpty(contract.Comprador))
                    {
                        // Messages are joined with " / " only when the label already has text. For
                        // example, a missing incoterm and a missing currency give
                        // "IncotermNotFound-text / CurrencyNotFound-text", with the localized
                        // wording in place of each key.
                        lblHeaderMessages.Text = lblHeaderMessages.Text + ((lblHeaderMessages.Text.Trim() != string.Empty) ? " / " : "") + LocRM.GetString("PurchaserNotFound");
                        txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        userFinder.Login = contract.Comprador;
                        users = userBLL.SelectByLogin(userFinder);
                        if (users.Count > 0)
                        {
                            txtAutoCompBuyer.valueID = users[0].Login;
                            txtAutoCompBuyer.Text = users[0].Name;
                        }
                    }

                    if (cmbIncoterm.Items.FindByValue(contract.IdIncoterm.ToString()) != null)
                    {
                        cmbIncoterm.SelectedValue = contract.IdIncoterm.ToString();
                    }
                    else
                    {
                        lblHeaderMessages.Text = lblHeaderMessages.Text + (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("IncotermNotFound");
                        cmbIncoterm.SelectedValue = "-1";
                    }

                    // The currency is selected without calling cmbCurrency_SelectedIndexChanged,
                    // so the factor and exchange rate boxes keep their previous values.
                    if (cmbCurrency.Items.FindByValue(contract.IdMoneda.ToString()) != null)
                    {
                        cmbCurrency.SelectedValue = contract.IdMoneda.ToString();
                    }
                    else
                    {
                        lblHeaderMessages.Text = lblHeaderMessages.Text + (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("CurrencyNotFound");
                        cmbCurrency.SelectedValue = "-1";
                    }

                    if (cmbPaymentTerms.Items.FindByValue(contract.IdFormaPago.ToString()) != null)
                    {
                        cmbPaymentTerms.SelectedValue = contract.IdFormaPago.ToString();
                    }
                    else
                    {
                        lblHeaderMessages.Text = lblHeaderMessages.Text + (lblHeaderMessages.Text.Trim() != string.Empty ? " / " : "") + LocRM.GetString("PaymentTermsNotFound");
                        cmbPaymentTerms.SelectedValue = "-1";
                    }
                }

            }

            catch (SupplyTrackValidationException sex3)
            {
                ex = sex3;
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the observation whose id the popup posted and copies its description into
        /// txtObservations. Empty text in the event argument changes nothing.
        /// </summary>
        protected void btnValidateObservations_Click(object sender, EventArgs e)
        {
            string strID;
            CatObservationBLL bll;
            CatObservation observation;
            SupplyTrackValidationException ex;

            try
            {
                strID = Request.Params[postEventArgumentID].Trim();

                if (strID != string.Empty)
                {
                    bll = new CatObservationBLL(getLoginInfo());
                    observation = null;
                    try
                    {
                        observation = bll.Select(int.Parse(strID));
                    }
                    catch (SupplyTrackValidationException sex1)
                    {
                        ex = sex1;
                        lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                    }

                    if (observation != null)
                        txtObservations.Text = observation.Description;
                }

            }

            catch (SupplyTrackValidationException sex2)
            {
                ex = sex2;
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Resolves the customer location either by id (posted argument or hidden field) or by the
        /// typed location number, shows it through Show_Customer, and then updates the Session keys
        /// and the supplier input. The typed-number path goes through
        /// FacturaCompraBLL.SelectCustomer, scoped to the chosen supplier or to -1 when there is
        /// none. Each failure shows a message and returns before the Session keys are written.
        /// </summary>
        protected void btnValidateCustomerLocation_Click1(object sender, EventArgs e)
        {
            var flagCloseWindow = false;
            string idCustomerLocation;
            LoginInfo loginInfo;
            UbicacionBLL bllLocation;
            UbicacionFinder locationsFinder;
            IList<Ubicacion> customerLocations;
            SupplyTrackValidationException ex;

            try
            {
                flagCloseWindow = false;

                // The flag passed to SelectCustomer is true on every call from this method.
                flagCloseWindow = true;
                // The posted argument is ignored when the page calls this method itself. That
                // keeps an argument meant for another control, such as an order id, from being
                // read as a location id.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    idCustomerLocation = Request.Params[postEventArgumentID].Trim();
                else
                    idCustomerLocation = hdnCustomerLocationId.Value;

                // Removed up front, so a lookup that fails and returns early leaves no customer id
                // in Session.
                if (Session["tmpIdCustomer"] != null)
                    Session.Remove("tmpIdCustomer");

                if (idCustomerLocation != string.Empty || txtCustomerLocation.Text.Trim() != string.Empty)
                {
                    loginInfo = getLoginInfo();
                    bllLocation = new UbicacionBLL(loginInfo);
                    if (idCustomerLocation != string.Empty)
                    {
                        locationsFinder = new UbicacionFinder();
                        locationsFinder.IdUbicacion = Convert.ToInt32(idCustomerLocation);
                        // The list is created before the call, so when Select throws a validation
                        // exception it stays empty. The not-found message below then replaces the
                        // error text.
                        customerLocations = new List<Ubicacion>();
                        try
                        {
                            customerLocations = bllLocation.Select(locationsFinder);
                        }
                        catch (SupplyTrackValidationException sex1)
                        {
                            ex = sex1;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (customerLocations != null && customerLocations.Count > 0)
                        {
                            if (customerLocations.Count == 1)
                            {
                                Show_Customer(customerLocations[0]);
                            }
                            else
                            {
                                // More than one location for one id is reported as an error, and
                                // nothing is shown.
                                lblExceptions.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else
                        {
                            lblExceptions.Text = LocRM.GetString("ClienteNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCustomerLocation.Text);
                            return;
                        }
                    }
                    else
                    {
                        FacturaCompraBLL invoicebll = new FacturaCompraBLL(loginInfo);
                        customerLocations = new List<Ubicacion>();
                        var supplierIdLocalValue = !hdnSupplierId.Value.Equals(string.Empty) ? int.Parse(hdnSupplierId.Value) : -1;
                        try
                        {
                            customerLocations = invoicebll.SelectCustomer(supplierIdLocalValue, txtCustomerLocation.Text, flagCloseWindow);
                        }
                        catch (SupplyTrackValidationException sex2)
                        {
                            ex = sex2;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (customerLocations != null && customerLocations.Count == 1)
                            Show_Customer(customerLocations[0]);
                        else
                        {
                            if (customerLocations != null && customerLocations.Count > 1)
                                lblExceptions.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                            {
                                lblExceptions.Text = LocRM.GetString("ClienteNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCustomerLocation.Text);
                            }
                            return;
                        }
                    }

                    // A successful lookup also clears any exception text set earlier in the same
                    // request.
                    lblExceptions.Text = string.Empty;
                }
                else
                {
                    lblExceptions.Text = LocRM.GetString("ClienteNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCustomerLocation.Text);
                    // hdnCustomerLocationNumber holds the last number Show_Customer accepted, so
                    // the box goes back to the last valid customer.
                    txtCustomerLocation.Text = hdnCustomerLocationNumber.Value;
                }

                // The supplier input is enabled only after both the customer location and the
                // customer entity are known.
                if (!hdnCustomerLocationId.Value.Equals(string.Empty) && !hdnCustomerId.Value.Equals(string.Empty))
                {
                    txtSupplierLocation.Enabled = true;
                    btnValidateSupplierLocation.Enabled = true;
                }
                // HttpSessionState.Add replaces an existing value under the same key, so repeated
                // lookups keep the latest id.
                if (!hdnCustomerId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdCustomer", int.Parse(hdnCustomerId.Value));
                if (!hdnCustomerLocationId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdLocationCustomer", int.Parse(hdnCustomerLocationId.Value));

                // Passing the checkbox as sender makes the destination handler read
                // hdnDestinationLocationId instead of the posted argument.
                if (ckbSameAsCustomer.Checked)
                {
                    hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                    btnValidateDestination_Click1(ckbSameAsCustomer, e);
                }
            }

            catch (SupplyTrackValidationException sex3)
            {
                ex = sex3;
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the supplier location by id, from the posted argument or the hidden field, or
        /// by the typed location number within the supplier and customer already known. The id may
        /// carry a comma suffix such as ",1"; only the part before the first comma is used.
        /// </summary>
        protected void btnValidateSupplierLocation_Click1(Object sender, EventArgs e)
        {
            bool flagCloseWindow;
            string[] data;
            string idSupplierLocation;
            LoginInfo loginInfo;
            UbicacionBLL bllLocation;
            UbicacionFinder locationsFinder;
            IList<Ubicacion> supplierLocations;
            SupplyTrackValidationException ex;

            try
            {
                flagCloseWindow = false;

                flagCloseWindow = true;
                // Unlike the customer handler, this one does not test sender. A non-empty posted
                // argument wins even when another method calls it directly.
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty))
                {
                    data = Request.Params[postEventArgumentID].Trim().Split(',');
                }
                else
                {
                    data = hdnSupplierLocationId.Value.Split(',');
                }

                idSupplierLocation = data[0];

                if (Session["tmpIdSupplier"] != null)
                    Session.Remove("tmpIdSupplier");
                loginInfo = getLoginInfo();

                if (idSupplierLocation != string.Empty || txtSupplierLocation.Text.Trim() != string.Empty)
                {
                    if (idSupplierLocation != string.Empty)
                    {
                        bllLocation = new UbicacionBLL(loginInfo);
                        locationsFinder = new UbicacionFinder();
                        locationsFinder.IdUbicacion = Convert.ToInt32(idSupplierLocation);
                        supplierLocations = new List<Ubicacion>();
                        try
                        {
                            supplierLocations = bllLocation.Select(locationsFinder);
                        }
                        catch (SupplyTrackValidationException sex1)
                        {
                            ex = sex1;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (supplierLocations != null && supplierLocations.Count == 1)
                        {
                            Show_Supplier(supplierLocations[0]);
                        }
                        else
                        {
                            if (supplierLocations != null && supplierLocations.Count > 1)
                                lblExceptions.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                            {
                                lblExceptions.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + HttpUtility.HtmlEncode(txtSupplierLocation.Text);
                            }
                            return;
                        }
                    }
                    else
                    {
                        FacturaCompraBLL invoicecompraBLL = new FacturaCompraBLL(loginInfo);
                        int idFactura = int.Parse(hdnInvoiceId.Value.Equals(string.Empty) ? "-1" : hdnInvoiceId.Value);
                        supplierLocations = new List<Ubicacion>();

                        try
                        {
                            // Both hdnSameSupplier and hdnCustomerId must hold integers here,
                            // otherwise int.Parse throws FormatException, which is not caught.
                            // Show_Invoice sets the first, and Show_Customer sets the second.
                            supplierLocations =
                                invoicecompraBLL.SelectSupplierSameInvoice(int.Parse(hdnSameSupplier.Value),
                                                                           int.Parse(hdnCustomerId.Value),
                                                                           txtSupplierLocation.Text.Trim(),
                                                                           flagCloseWindow);
                        }
                        catch (SupplyTrackValidationException sex2)
                        {
                            ex = sex2;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        // Exactly one match is shown. Several matches or none produce an error
                        // message and return, and the Session keys are left unwritten.
                        if (supplierLocations != null && supplierLocations.Count == 1)
                            Show_Supplier(supplierLocations[0]);
                        else
                        {
                            if (supplierLocations != null && supplierLocations.Count > 1)
                                lblExceptions.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                            {
                                lblExceptions.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + HttpUtility.HtmlEncode(txtSupplierLocation.Text);
                            }
                            return;
                        }
                    }

                    // Runs after Show_Supplier has rewritten hdnSupplierLocationId without the
                    // comma suffix, so the parse of that field succeeds.
                    if (!hdnSupplierId.Value.Trim().Equals(string.Empty))
                        Session.Add("tmpIdSupplier", int.Parse(hdnSupplierId.Value));
                    if (!hdnSupplierLocationId.Value.Trim().Equals(string.Empty))
                        Session.Add("tmpIdLocationSupplier", int.Parse(hdnSupplierLocationId.Value));
                    lblExceptions.Text = string.Empty;
                }
                else
                {
                    lblExceptions.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + HttpUtility.HtmlEncode(txtSupplierLocation.Text);
                    // Restores the last number Show_Supplier accepted.
                    txtSupplierLocation.Text = hdnSupplierLocationNumber.Value;
                }
            }

            catch (SupplyTrackValidationException sex3)
            {
                ex = sex3;
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        protected void btnDeletesupplier_Click(object sender, EventArgs e)
        {
            try
            {
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// When checked and the customer location id is a positive integer, copies it into the
        /// destination and resolves it. The destination inputs are then locked while the box is
        /// checked and unlocked when it is cleared.
        /// </summary>
        protected void ckbSameAsCustomer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int destinationId;
                if (ckbSameAsCustomer.Checked && int.TryParse(hdnCustomerLocationId.Value, out destinationId) && destinationId > 0)
                {
                    hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                    // The checkbox as sender makes the destination handler ignore the posted
                    // argument.
                    btnValidateDestination_Click1(sender, e);
                }
                txtDestinationLocation.Enabled = !ckbSameAsCustomer.Checked;
                btnValidateDestination.Enabled = !ckbSameAsCustomer.Checked;
                // btnSearchDestinationLocation is an HTML control, so it uses the Disabled
                // property instead of Enabled.
                btnSearchDestinationLocation.Disabled = ckbSameAsCustomer.Checked;
            }

            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the carrier by entity id, from the posted argument or the hidden field, or by
        /// the typed entity number within the session company. Messages are appended with += rather
        /// than assigned, so they add to earlier text. Each failure restores the last accepted
        /// carrier number and returns.
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            String strID;
            LoginInfo loginInfo;
            TransportistaBLL bllCarrier;
            Transportista transportista;
            SupplyTrackValidationException ex;

            try
            {
                // Only a missing argument falls back to the hidden field. An empty posted argument
                // gives an empty id, and the typed-number path is taken instead.
                if (Request.Params[postEventArgumentID] != null)
                    strID = Request.Params[postEventArgumentID].Trim();
                else
                    strID = hdnCarrierLocationId.Value;

                if (strID != string.Empty || txtCarrierLocation.Text.Trim() != string.Empty)
                {
                    loginInfo = getLoginInfo();

                    bllCarrier = new TransportistaBLL(loginInfo);
                    if (strID != string.Empty)
                    {
                        transportista = null;
                        try
                        {
                            transportista = bllCarrier.Select(Convert.ToInt32(strID));
                        }
                        catch (SupplyTrackValidationException sex1)
                        {
                            ex = sex1;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                        if (transportista != null)
                            Show_Carrier(transportista);
                        else
                        {
                            lblExceptions.Text += LocRM.GetString("TransportistaNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCarrierLocation.Text);
                            txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        EntidadFinder carriersFinder = new EntidadFinder();
                        carriersFinder.NumeroEntidad = txtCarrierLocation.Text.Trim();
                        // The number search is limited to the company held in
                        // Session["IdCompania"].
                        carriersFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                        IList<Transportista> carrierSuppliers = new List<Transportista>();

                        try
                        {
                            carrierSuppliers = bllCarrier.Select(carriersFinder);
                        }
                        catch (SupplyTrackValidationException sex2)
                        {
                            ex = sex2;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (carrierSuppliers != null && carrierSuppliers.Count > 0)
                        {
                            if (carrierSuppliers.Count == 1)
                                Show_Carrier(carrierSuppliers[0]);
                            else
                            {
                                // Several carriers with the same number are rejected rather than
                                // guessed between.
                                lblExceptions.Text += Resources.Errors.SeveralTransportSuppliersWithTheSameNumberFound;
                                txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                                return;
                            }
                        }
                        else
                        {
                            lblExceptions.Text += LocRM.GetString("TransportistaNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCarrierLocation.Text);
                            txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                }
                else
                {
                    lblExceptions.Text += LocRM.GetString("TransportistaNoEncontrado") + " " + HttpUtility.HtmlEncode(txtCarrierLocation.Text);
                    txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                }
            }

            catch (SupplyTrackValidationException sex3)
            {
                ex = sex3;
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Resolves the destination location by id or by typed number. The posted argument is
        /// ignored when the caller is the page itself or the "same as customer" checkbox, since
        /// those callers put the id into hdnDestinationLocationId first.
        /// </summary>
        protected void btnValidateDestination_Click1(Object sender, EventArgs e)
        {
            string strID;
            LoginInfo loginInfo;
            UbicacionBLL bllLocation;
            UbicacionFinder locationsFinder;
            IList<Ubicacion> destinationLocations;
            SupplyTrackValidationException ex;

            try
            {
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this) && sender != ckbSameAsCustomer)

                    strID = Request.Params[postEventArgumentID].Trim();
                else
                    strID = hdnDestinationLocationId.Value;

                if (strID != string.Empty || txtDestinationLocation.Text.Trim() != string.Empty)
                {
                    loginInfo = getLoginInfo();
                    bllLocation = new UbicacionBLL(loginInfo);
                    if (strID != string.Empty)
                    {
                        locationsFinder = new UbicacionFinder();
                        locationsFinder.IdUbicacion = Convert.ToInt32(strID);
                        destinationLocations = new List<Ubicacion>();
                        try
                        {
                            destinationLocations = bllLocation.Select(locationsFinder);
                        }
                        catch (SupplyTrackValidationException sex1)
                        {
                            ex = sex1;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (destinationLocations != null && destinationLocations.Count == 1)
                            Show_Destination(destinationLocations[0]);
                        else
                        {
                            if (destinationLocations != null && destinationLocations.Count > 1)
                                lblExceptions.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                            {
                                lblExceptions.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + HttpUtility.HtmlEncode(txtDestinationLocation.Text);
                                txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                            }
                            return;
                        }
                    }
                    else
                    {
                        // A typed number is searched within the session company, while an id is
                        // looked up directly.
                        locationsFinder = new UbicacionFinder();
                        locationsFinder.NumeroUbicacion = txtDestinationLocation.Text.Trim();
                        locationsFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        destinationLocations = new List<Ubicacion>();
                        try
                        {
                            destinationLocations = bllLocation.Select(locationsFinder);
                        }
                        catch (SupplyTrackValidationException sex2)
                        {
                            ex = sex2;
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        // The list starts empty before Select, so a validation error leaves a
                        // count of 0, and the not-found message then replaces the error text.
                        if (destinationLocations.Count == 1)
                        {
                            Show_Destination(destinationLocations[0]);
                        }
                        else
                        {
                            if (destinationLocations != null && destinationLocations.Count > 1)
                                lblExceptions.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                            {
                                lblExceptions.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + HttpUtility.HtmlEncode(txtDestinationLocation.Text);
                                txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                            }
                            return;
                        }
                    }
                    // A successful lookup also clears any exception text from earlier steps in the
                    // same request.
                    lblExceptions.Text = string.Empty;
                }
                else
                {
                    // Appended with += here, while the other failures in this method assign the
                    // text.
                    lblExceptions.Text += LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + HttpUtility.HtmlEncode(txtDestinationLocation.Text);
                    txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                }
            }

            catch (SupplyTrackValidationException sex3)
            {
                ex = sex3;
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reloads the selected currency for the invoice date, adjusts the conversion label, and
        /// fills the currency factor and the exchange rate. The exchange rate is taken by date
        /// alone, whatever currency is selected.
        /// </summary>
        protected void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            int idCurrency;
            LoginInfo loginInfo;
            CatCurrencyBLL bllCurrency;
            CatCurrency catCurrency;
            DateTime invoicee;
            DateTime today;
            SupplyTrackValidationException ex;

            try
            {
                idCurrency = int.Parse(cmbCurrency.SelectedValue);
                loginInfo = getLoginInfo();
                bllCurrency = new CatCurrencyBLL(loginInfo);
                catCurrency = null;
                try
                {
                    // Any parse failure, including the empty box left by Show_Invoice, falls back
                    // to the current date and time, for example "" giving DateTime.Now.
                    invoicee = DateTime.Parse(txtInvoiceDate.Text);
                }
                catch
                {
                    invoicee = DateTime.Now;
                }
                today = invoicee;
                try
                {
                    catCurrency = bllCurrency.SelectCurrency(idCurrency, today);
                    if (catCurrency.CodigoISO3 != string.Empty)
                    {
                        this.lblCurrencyConversion.Width = Unit.Pixel(40);
                        this.txtCurrencyFactor.Width = Unit.Pixel(100);
                        this.lblCurrencyConversion.Text = "1 " + catCurrency.CodigoISO3 + " =";
                    }
                    else
                    {
                        // Without an ISO code, the label shrinks to 1 pixel and the factor box
                        // widens to 140 pixels to fill the space.
                        this.lblCurrencyConversion.Width = Unit.Pixel(1);
                        this.txtCurrencyFactor.Width = Unit.Pixel(140);
                        this.lblCurrencyConversion.Text = string.Empty;
                    }
                }
                catch (SupplyTrackValidationException sex)
                {
                    ex = sex;
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                var tipoCambioBLL = new TipoCambioBLL(loginInfo);
                // Runs even when the currency lookup failed. A validation exception from this call
                // is handled by the outer catch.
                txtCurrencyChange.Text = tipoCambioBLL.SelectExchangeRate(invoicee).TipoDeCambio.ToString();
                // The factor is written only when the currency lookup returned an object.
                if (catCurrency != null) txtCurrencyFactor.Text = catCurrency.Factor.ToString();
            }
            catch (SupplyTrackValidationException sex1)
            {
                ex = sex1;
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
        #region OnRowDataBound
        protected void grdServiceDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {

        }
        #endregion       

        /// <summary>
        /// Collects the header fields, the hidden-field ids and the checked service rows into a
        /// FacturaCompra, then inserts it when no matching invoice exists. On success it registers
        /// a script that calls windowClose(). Only SupplyTrackValidationException is caught; a
        /// failure in any int.Parse or decimal.Parse call leaves the handler.
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            bool flagCloseWindow = false;
            System.Globalization.CultureInfo US = System.Globalization.CultureInfo.CreateSpecificCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);

            // Cleared before anything else, so the key is absent after this handler even when
            // saving fails.
            Session.Remove("tmpIdPurchaseInvoice");
            try
            {
                FacturaCompra invoice = new FacturaCompra();
                FacturaCompraBLL invbll = new FacturaCompraBLL(getLoginInfo());

                invoice.IdCompania = int.Parse(Session["IdCompania"].ToString());
                invoice.Tipo = 'S';
                invoice.NumeroFactura = txtInvoiceNumber.Text;
                invoice.NoControl = txtControlNumber.Text;
                invoice.FechaFactura = dteInvoice.SelectedDate;
                invoice.IdMoneda = int.Parse(cmbCurrency.SelectedValue);
                // The factor text must parse under the current culture, as the currency handler
                // wrote it.
                invoice.FactorMoneda = decimal.Parse(txtCurrencyFactor.Text);
                
                // An empty or single-space exchange rate leaves TipoCambio at its default value.
                // The same test guards the bank and carrier ids below.
                if(!txtCurrencyChange.Text.Equals(string.Empty) && !txtCurrencyChange.Text.Equals(" "))
                    invoice.TipoCambio = decimal.Parse(txtCurrencyChange.Text);

                invoice.IdFormaPago = int.Parse(cmbPaymentTerms.SelectedValue);

                if(!cmbBank.SelectedValue.Equals(string.Empty) && !cmbBank.SelectedValue.Equals(" "))
                    invoice.IdBanco = int.Parse(cmbBank.SelectedValue);
                
                invoice.Contrato = txtContract.Text;
                // The login is kept only when the buyer box has text and its valueID is neither
                // empty nor "0"; otherwise an empty string is stored.
                invoice.Login = !(String.IsNullOrEmpty(txtAutoCompBuyer.Text) || txtAutoCompBuyer.valueID == "0" || String.IsNullOrEmpty(txtAutoCompBuyer.valueID)) ? txtAutoCompBuyer.valueID : string.Empty;
                invoice.IdIncoterm = int.Parse(cmbIncoterm.SelectedValue);
                invoice.Observaciones = txtObservations.Text;
                invoice.Activo = chkActive.Checked;
                invoice.ModoCreacion = 'F';
                // These hidden fields are filled by Show_Customer, Show_Supplier and
                // Show_Destination. An empty field makes int.Parse throw.
                invoice.IdCliente = int.Parse(hdnCustomerId.Value);
                invoice.IdUbicacionCliente = int.Parse(hdnCustomerLocationId.Value);
                invoice.IdProveedor = int.Parse(hdnSupplierId.Value);
                invoice.IdUbicacionProveedor = int.Parse(hdnSupplierLocationId.Value);
                
                if (!hdnCarrierLocationId.Value.Equals(string.Empty) && !hdnCarrierLocationId.Value.Equals(" "))
                    invoice.IdTransportista = int.Parse(hdnCarrierLocationId.Value);

                invoice.IdEntidadDestino = int.Parse(hdnDestinationId.Value);
                invoice.IdUbicacion = int.Parse(hdnDestinationLocationId.Value);
                // The totals come from label texts, which keep their values through ViewState, not
                // from a recalculation here.
                invoice.ValorDolar = decimal.Parse(lblInfoSubtotalUSD.Text);
                invoice.Subtotal = decimal.Parse(lblInfoSubTotal.Text);
                invoice.Impuestos = decimal.Parse(lblInfoTaxes.Text);
                invoice.Anticipos = decimal.Parse(txtAdvances.Text);
                invoice.Total = decimal.Parse(lblInfoTotalValue.Text);
                invoice.Elaboro = Session["Login"].ToString();
                invoice.Serie = txtSerie.Text;

                IList<FacturaDetalleServicio> list = new List<FacturaDetalleServicio>();
                // Only rows with chkSelected ticked become details. Each row's lblItem value picks
                // the matching object from Services; for example, item "3" returns the stored
                // detail whose Item is 3.
                foreach (GridViewRow row in grdServiceDetails.Rows)
                {
                    CheckBox chkDetail = (CheckBox)row.FindControl("chkSelected");
                    if (chkDetail.Checked)
                    {   
                        // When no stored detail has that Item, searchIdDetalleFacturaServicio
                        // returns a new empty object, which is then filled from the row.
                        FacturaDetalleServicio invoiceDetail = searchIdDetalleFacturaServicio(int.Parse(((Label)row.FindControl("lblItem")).Text));
                        TextBox txtComments = (TextBox)row.FindControl("txtComments");
                        invoiceDetail.Observaciones = txtComments.Text.Trim();
                        TextBox txtQuantity = (TextBox)row.FindControl("txtQuantity");
                        invoiceDetail.Cantidad = Decimal.Parse(txtQuantity.Text.Trim());
                        TextBox txtUnitPrice = (TextBox)row.FindControl("txtUnitaryPrice");
                        invoiceDetail.PrecioUnitario = Decimal.Parse(txtUnitPrice.Text.Trim());
                        invoiceDetail.IdCurrency = invoice.IdMoneda;
                        invoiceDetail.CurrencyConversion = invoice.FactorMoneda;
                        invoiceDetail.ExchangeRate = invoice.TipoCambio;
                        // -1 marks the detail as new. The currency, factor and exchange rate are
                        // copied from the header, so every detail shares them.
                        invoiceDetail.IdDetalleFacturaServicio = -1;
                        invoiceDetail.Item = int.Parse(((Label)row.FindControl("lblItem")).Text);
                        Label lblIdAnexo = (Label)row.FindControl("lblIdAnexo");
                        invoiceDetail.IdAnexo = int.Parse(lblIdAnexo.Text);
                        Label lblIdChargeDocument = (Label)row.FindControl("lblIdChargeDocument");
                        invoiceDetail.IdChargeDocument = int.Parse(lblIdChargeDocument.Text);
                        list.Add(invoiceDetail);
                    }
                }
                invoice.DetallesServicios = list;

                int idinvoice;
                try
                {
                    string rutaXsltFacturaCompra = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                    string[] listaRuta = { Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"), Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") };
                    string[] rutaPDFFactura = { Server.MapPath("../../Reportes/Temp/FC" + invoice.NumeroFactura + ".pdf") };

                    // An insert is attempted only when the IdBL query value is positive. Otherwise
                    // idinvoice stays -1, "-1" is written to hdnInvoiceId, and the close script
                    // still runs.
                    idinvoice = -1;
                    int idBl = IdBL;
                    if (idBl > 0)
                    {
                        var criterio = new FacturaFinder();
                        criterio = new FacturaFinder();
                        criterio.Folio = invoice.NumeroFactura;
                        criterio.Serie = invoice.Serie;
                        criterio.IdProveedor = invoice.IdProveedor;
                        criterio.Temporary = invoice.Temporary;
                        criterio.TemporaryNumber = txtInvoiceNumber.Text;
                        criterio.IdCompania = invoice.IdCompania;
                        // The duplicate check matches folio, series, supplier, the temporary
                        // settings and company. Only an empty result lets the insert run.
                        if (invbll.InvoiceAlreadyExists(criterio).Count == 0)
                        {
                            idinvoice = invbll.InsertInvoiceServicesBL(invoice, idBl, "EC");
                        }
                        else
                        {
                            // A duplicate leaves the window open and shows the message in
                            // lblMessages instead of lblExceptions.
                            lblMessages.Text = Resources.SupplyTrack.InvoiceAlreadyExists;
                            return;
                        }
                    }
                    hdnInvoiceId.Value = idinvoice.ToString();
                    flagCloseWindow = true;
                }

                catch (SupplyTrackValidationException ex)
                {
                    flagCloseWindow = false;
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }
                if (flagCloseWindow)
                {
                    // ScriptManager.RegisterStartupScript also delivers the script during partial
                    // postbacks, which ClientScript alone does not.
                    ScriptManager.RegisterStartupScript(this, GetType(), "refresh", "windowClose();", true);
                }
            }
            catch(SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #region FillInformationMethods
        /// <summary>
        /// Loads the customer's entity by IdEntidad and takes the first result, so at least one
        /// entity must come back. It fills the entity and location labels and the hidden ids, and
        /// limits the buyer autocomplete to that customer. A null location clears the labels and
        /// hidden ids and disables the buyer box.
        /// </summary>
        protected void Show_Customer(Ubicacion customer)
        {
            if (customer != null)
            {
                EntidadBLL bllEntidad = new EntidadBLL(getLoginInfo());
                EntidadFinder filtroEntidad = new EntidadFinder();
                filtroEntidad.IdEntidad = customer.IdEntidad;
                Entidad entidad = bllEntidad.Select(filtroEntidad)[0];
                lblInfoCustomerEntityNumber.Text = entidad.NumeroEntidad;
                lblInfoCustomerName.Text = entidad.RazonSocial;
                lblInfoCustomerAdress.Text = entidad.Dir1;
                lblInfoCustomerCity.Text = entidad.Ciudad;
                lblInfoCustomerZipCode.Text = entidad.CP;
                lblInfoCustomerState.Text = entidad.Estado;
                lblInfoCustomerCountry.Text = entidad.Pais;
                lblInfoCustomerTaxId.Text = entidad.RFC;
                txtCustomerLocation.Text = customer.NumeroUbicacion;
                lblInfoCustomerLocationType.Text = customer.TipoUbicacion;
                lblInfoCustomerLocationAddress.Text = customer.Domicilio;
                lblInfoCustomerLocationCity.Text = customer.Ciudad;
                lblInfoCustomerLocationZipCode.Text = customer.CP;
                lblInfoCustomerLocationState.Text = customer.Estado;
                lblInfoCustomerLocationCountry.Text = customer.Pais;
                hdnCustomerLocationId.Value = customer.IdUbicacion.ToString();
                hdnCustomerId.Value = customer.IdEntidad.ToString();
                // Must run after hdnCustomerId is set, because AddFilterToAC reads it.
                AddFilterToAC();
                txtAutoCompBuyer.Enabled(true);
                // Remembers the accepted number, so a later failed lookup can put it back into the
                // box.
                hdnCustomerLocationNumber.Value = txtCustomerLocation.Text;
            }
            else
            {
                lblInfoCustomerEntityNumber.Text = lblInfoCustomerName.Text = lblInfoCustomerAdress.Text = lblInfoCustomerCity.Text = lblInfoCustomerZipCode.Text = lblInfoCustomerState.Text = lblInfoCustomerCountry.Text = lblInfoCustomerTaxId.Text = txtCustomerLocation.Text = lblInfoCustomerLocationType.Text = lblInfoCustomerLocationAddress.Text = lblInfoCustomerLocationCity.Text = lblInfoCustomerLocationZipCode.Text = lblInfoCustomerLocationState.Text = lblInfoCustomerLocationCountry.Text = hdnCustomerLocationId.Value = hdnCustomerId.Value = string.Empty;
                txtAutoCompBuyer.Enabled(false);
            }
        }
        /// <summary>
        /// Mirrors Show_Customer for the supplier, and also enables the supplier input. A null
        /// location clears the labels, disables the supplier input and removes tmpIdSupplier from
        /// Session.
        /// </summary>
        protected void Show_Supplier(Ubicacion supplier)
        {
            if (supplier != null)
            {
                EntidadBLL bllEntidad = new EntidadBLL(getLoginInfo());
                EntidadFinder filtroEntidad = new EntidadFinder();
                filtroEntidad.IdEntidad = supplier.IdEntidad;
                Entidad entidad = bllEntidad.Select(filtroEntidad)[0];
                lblInfoSupplierEntityNumber.Text = entidad.NumeroEntidad;
                lblInfoSupplierName.Text = entidad.RazonSocial;
                lblInfoSupplierAdress.Text = entidad.Dir1;
                lblInfoSupplierCity.Text = entidad.Ciudad;
                lblInfoSupplierZipCode.Text = entidad.CP;
                lblInfoSupplierState.Text = entidad.Estado;
                lblInfoSupplierCountry.Text = entidad.Pais;
                lblInfoSupplierTaxId.Text = entidad.RFC;
                txtSupplierLocation.Text = supplier.NumeroUbicacion;
                lblInfoSupplierLocationType.Text = supplier.TipoUbicacion;
                lblInfoSupplierLocationAddress.Text = supplier.Domicilio;
                lblInfoSupplierLocationCity.Text = supplier.Ciudad;
                lblInfoSupplierLocationZipCode.Text = supplier.CP;
                lblInfoSupplierLocationState.Text = supplier.Estado;
                lblInfoSupplierLocationCountry.Text = supplier.Pais;
                hdnSupplierLocationId.Value = supplier.IdUbicacion.ToString();
                hdnSupplierId.Value = supplier.IdEntidad.ToString();
                txtSupplierLocation.Enabled = true;
                hdnSupplierLocationNumber.Value = txtSupplierLocation.Text;
                btnValidateSupplierLocation.Enabled = true;
            }
            else
            {
                lblInfoSupplierEntityNumber.Text = lblInfoSupplierName.Text = lblInfoSupplierAdress.Text = lblInfoSupplierCity.Text = lblInfoSupplierZipCode.Text = lblInfoSupplierState.Text = lblInfoSupplierCountry.Text = lblInfoSupplierTaxId.Text = txtSupplierLocation.Text = lblInfoSupplierLocationType.Text = lblInfoSupplierLocationAddress.Text = lblInfoSupplierLocationCity.Text = lblInfoSupplierLocationZipCode.Text = lblInfoSupplierLocationState.Text = lblInfoSupplierLocationCountry.Text = hdnSupplierLocationId.Value = hdnSupplierId.Value = string.Empty;
                txtSupplierLocation.Enabled = btnValidateSupplierLocation.Enabled = false;
                Session.Remove("tmpIdSupplier");
            }
        }

        /// <summary>
        /// hdnCarrierLocationId stores the carrier's entity id, which btnApply_Click later saves as
        /// IdTransportista.
        /// </summary>
        protected void Show_Carrier(Transportista carrier)
        {
            if (carrier != null)
            {
                hdnCarrierLocationId.Value = carrier.IdEntidad.ToString();
                txtCarrierLocation.Text = carrier.NumeroEntidad;
                lblInfoCarrierName.Text = carrier.RazonSocial;
                lblInfoCarrierAdress.Text = carrier.Dir1;
                lblInfoCarrierCity.Text = carrier.Ciudad;
                lblInfoCarrierZipCode.Text = carrier.CP;
                lblInfoCarrierState.Text = carrier.Estado;
                lblInfoCarrierCountry.Text = carrier.Pais;
                hdnCarrierLocationNumber.Value = txtCarrierLocation.Text;
            }
            else
            {
                hdnCarrierLocationId.Value = txtCarrierLocation.Text = lblInfoCarrierName.Text = lblInfoCarrierAdress.Text = lblInfoCarrierCity.Text = lblInfoCarrierState.Text = lblInfoCarrierCountry.Text = hdnCarrierLocationNumber.Value = string.Empty;
            }
        }

        /// <summary>
        /// Takes the entity number and name straight from the location record, without a separate
        /// entity lookup. It sets hdnDestinationId, which btnApply_Click saves as IdEntidadDestino.
        /// </summary>
        protected void Show_Destination(Ubicacion destination)
        {
            if (destination != null)
            {
                lblInfoDestinationEntityNumber.Text = destination.NumeroEntidad;
                lblInfoDestinationName.Text = destination.RazonSocial;
                txtDestinationLocation.Text = destination.NumeroUbicacion;
                lblInfoDestinationLocationType.Text = destination.TipoUbicacion;
                lblInfoDestinationLocationAdress.Text = destination.Domicilio;
                lblInfoDestinationLocationCity.Text = destination.Ciudad;
                lblInfoDestinationLocationZipCode.Text = destination.CP;
                lblInfoDestinationLocationState.Text = destination.Estado;
                lblInfoDestinationLocationCountry.Text = destination.Pais;
                hdnDestinationLocationId.Value = destination.IdUbicacion.ToString();
                hdnDestinationId.Value = destination.IdEntidad.ToString();
                hdnDestinationLocationNumber.Value = txtDestinationLocation.Text;
            }
            else
            {
                lblInfoDestinationEntityNumber.Text = lblInfoDestinationName.Text = txtDestinationLocation.Text = lblInfoDestinationLocationType.Text = lblInfoDestinationLocationAdress.Text = lblInfoDestinationLocationCity.Text = lblInfoDestinationLocationZipCode.Text = lblInfoDestinationLocationState.Text = lblInfoDestinationLocationCountry.Text = hdnDestinationLocationId.Value = hdnDestinationId.Value = hdnDestinationLocationNumber.Value = string.Empty;
            }
        }


        /// <summary>
        /// An empty customer id is read as 0, and the filter is then left as it was. Only a
        /// positive id replaces it.
        /// </summary>
        private void AddFilterToAC()
        {
            int customer = int.Parse(hdnCustomerId.Value.Equals(string.Empty) ? "0" : hdnCustomerId.Value);
            if (customer > 0)
            {
                txtAutoCompBuyer.idFilter = customer;
            }
        }
        #endregion

        #region Fill_Combos
        /// <summary>
        /// Uses the session culture. On a validation error the list stays empty, and Fill still
        /// runs, which leaves the combo with only its texts from Resources.
        /// </summary>
        protected void Fill_Currencies()
        {
            CatCurrencyBLL bll = new CatCurrencyBLL(getLoginInfo());
            CatalogFinder filtro = new CatalogFinder();
            filtro.Culture = Session["culture"].ToString();
            IList<CatCurrency> currencies = new List<CatCurrency>();
            try
            {
                currencies = bll.Select(filtro);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            cmbCurrency.Fill(currencies, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
        }

        protected void Fill_Incoterms()
        {
            CatIncotermBLL bll = new CatIncotermBLL(getLoginInfo());
            CatalogFinder filtro = new CatalogFinder();

            filtro.Culture = Session["culture"].ToString();

            IList<CatIncoterm> incoterms = new List<CatIncoterm>();

            try
            {
                incoterms = bll.Select(filtro);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // The incoterm, bank and payment combos take their default and empty-list texts from
            // LocRM, while the currency combo uses the Resources class.
            cmbIncoterm.Fill(incoterms, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        protected void Fill_Banks()
        {
            CatBankBLL bll = new CatBankBLL(getLoginInfo());
            CatalogFinder filtro = new CatalogFinder();

            filtro.Culture = Session["culture"].ToString();

            IList<CatBank> banks = new List<CatBank>();

            try
            {
                banks = bll.Select(filtro);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            cmbBank.Fill(banks, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        protected void Fill_PaymentTerms()
        {
            CatPaymentConditionBLL bll = new CatPaymentConditionBLL(getLoginInfo());
            CatalogFinder filtro = new CatalogFinder();

            filtro.Culture = Session["culture"].ToString();

            IList<CatPaymentCondition> paymentterms = new List<CatPaymentCondition>();

            try
            {
                paymentterms = bll.Select(filtro);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // Payment terms are shown by their Description field, while the other catalogs use
            // Name.
            cmbPaymentTerms.Fill(paymentterms, "Description", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }

        /// <summary>
        /// Uses the culture in the login info rather than the session value. A validation error or
        /// a null result gives an empty list, so callers can bind without a null check.
        /// </summary>
        protected IList<CatRetention> getRetentions()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatRetentionBLL bll = new CatRetentionBLL(loginInfo);
            CatalogFinder filter = new CatalogFinder();
            IList<CatRetention> retentions = null;
            filter.Culture = loginInfo.Culture;
            try
            {
                retentions = bll.Select(filter);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return retentions ?? new List<CatRetention>();
        }

        /// <summary>
        /// AppendDataBoundItems keeps the "-1" item added before DataBind, so the catalog rows
        /// follow it rather than replacing it.
        /// </summary>
        private void Fill_Retentions(DropDownList ddl)
        {
            IList<CatRetention> retentions = getRetentions();

            ddl.Items.Clear();
            ddl.ClearSelection();
            ddl.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddl.AppendDataBoundItems = true;
            ddl.DataTextField = "Name";
            ddl.DataValueField = "IdCatalog";
            ddl.DataSource = retentions;
            ddl.DataBind();
        }
        #endregion 

        /// <summary>
        /// Returns the stored details whose IdServicio equals the given id, in their stored order,
        /// or an empty list when none match.
        /// </summary>
        private IList<FacturaDetalleServicio> CommonServices(int idService)
        {
            IList<FacturaDetalleServicio> services = new List<FacturaDetalleServicio>();
            foreach (FacturaDetalleServicio service in Services)
                if (service.IdServicio == idService) services.Add(service);
            return services;
        }

        /// <summary>
        /// Checks the invoice's series and number against the supplier's folio ranges. valid
        /// records the reason for the last failed check: 1 for a number out of range, 2 for another
        /// series, 3 for an expired range. The return value depends only on valid being 0, and the
        /// alert messages are shown only when the supplier and destination share a country.
        /// </summary>
        protected bool validateFolio(FacturaCompra invoice)
        {
            FoliosCFD criteria = new FoliosCFD();
            criteria.IdEntidad = int.Parse(hdnSupplierId.Value);
            criteria.IdCompany = int.Parse(Session["IdCompania"].ToString());
            FoliosCFDBLL foliosBLL = new FoliosCFDBLL();
            IList<FoliosCFD> folios = foliosBLL.SelectFoliosCFD(criteria);
            int valid = 0;
            bool IsValid = false;
            bool IsSupplier = this.IsSupplierNational();

            if (folios.Count > 0)
            {
                for (int i = 0; i < folios.Count; i++)
                {
                    if (invoice.FechaFactura <= folios[i].Vigencia)
                    {
                        // Only the first space-separated token of the stored series is compared;
                        // for example, a stored "A B" matches an invoice series "A".
                        string[] arrSerie = folios[i].Serie.Split(' ');

                        if (invoice.Serie == arrSerie[0])
                        {
                            // Convert.ToInt32 throws FormatException when the invoice number is
                            // not numeric. The range check includes both ends, so 100 through 200
                            // accepts both 100 and 200.
                            if (Convert.ToInt32(invoice.NumeroFactura) >= folios[i].InitialFolio && Convert.ToInt32(invoice.NumeroFactura) <= folios[i].FinalFolio)
                            {
                                // Setting i past the count ends the loop after the first matching
                                // range.
                                IsValid = true; i = folios.Count + 1;
                            }
                            else
                            {
                                valid = 1;
                            }
                        }
                        else
                        {
                            valid = 2;
                        }
                    }
                    else
                    {
                        valid = 3;
                    }
                }
                if (!IsSupplier)
                {
                    IsValid = true;
                }
            }
            else
            {
                if (IsSupplier)
                {
                    string Message = Resources.SupplyTrack.NoFolios;
                    // The message is placed inside single quotes in the call to the client
                    // function mensaje.
                    ScriptManager.RegisterStartupScript(
                        this.Page,
                        this.Page.ClientScript.GetType(),
                        "MessageAlert",
                        "javascript:mensaje('" + Message + "');",
                        true);
                    valid = 0;
                }
                else
                {
                    IsValid = true;
                }
            }

            if (valid == 1)
            {
                if (IsSupplier)
                {
                    string Message = Resources.SupplyTrack.InvalidFolio;
                    ScriptManager.RegisterStartupScript(
                        this.Page,
                        this.Page.ClientScript.GetType(),
                        "MessageAlert",
                        "javascript:mensaje('" + Message + "');",
                        true);
                }
            }
            else if (valid == 2)
            {
                if (IsSupplier)
                {
                    string Message = Resources.SupplyTrack.InvalidSerie;
                    ScriptManager.RegisterStartupScript(
                        this.Page,
                        this.Page.ClientScript.GetType(),
                        "MessageAlert",
                        "javascript:mensaje('" + Message + "');",
                        true);
                }
            }
            else if (valid == 3)
            {
                if (IsSupplier)
                {
                    string Message = Resources.SupplyTrack.InvalidTerm;
                    ScriptManager.RegisterStartupScript(
                        this.Page,
                        this.Page.ClientScript.GetType(),
                        "MessageAlert",
                        "javascript:mensaje('" + Message + "');",
                        true);
                }
            }
            return (valid > 0 ? false : true);
        }

        /// <summary>
        /// Matches on Item, not on a detail id, and returns the first match. A new empty object is
        /// returned when nothing matches.
        /// </summary>
        private FacturaDetalleServicio searchIdDetalleFacturaServicio(int idDetalleFacturaServicio)
        {
            foreach (FacturaDetalleServicio service in Services)
                if (service.Item == idDetalleFacturaServicio) return service;
            return new FacturaDetalleServicio();
        }

        /// <summary>
        /// Returns true when the destination location and the supplier location have the same
        /// country id. A validation exception shows its message and returns false, while a parse
        /// failure on either hidden field throws out of the method.
        /// </summary>
        protected bool IsSupplierNational()
        {
            bool isNational = false;
            try
            {
                UbicacionBLL locationBLL = new UbicacionBLL(getLoginInfo());
                int customerCountryId = int.MinValue;
                int supplierCountryId = int.MinValue;
                customerCountryId = locationBLL.Select(int.Parse(hdnDestinationLocationId.Value)).IdPais;
                supplierCountryId = locationBLL.Select(int.Parse(hdnSupplierLocationId.Value)).IdPais;
                if (customerCountryId != supplierCountryId)
                    isNational = false;
                else isNational = true;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            return isNational;
        }

    }
}
