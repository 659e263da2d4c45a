/*
 * Builds a supplier purchase invoice from records chosen on other screens, then saves it. The
 * source is picked by query string: transport-document rows left in session, one or more
 * prepedimentos, or a global insurance. On the first request Page_Load fills the catalog combos
 * and picks one source. Each Fill_ method gets a prefilled FacturaCompra, keeps its ungrouped
 * service details in ViewState and passes a grouped copy to Show_Invoice. Show_Invoice writes the
 * header into the controls and calls the validate-button handlers to resolve the customer,
 * supplier and destination locations. Those handlers also serve the search popups through the
 * posted event argument, and they keep the chosen ids in hidden fields and session keys.
 * Retentions live in a ViewState list edited through a grid. btnApply_Click checks the form and
 * rebuilds the invoice from the controls and the checked detail rows, then checks the folio,
 * inserts through the matching BLL call and redirects.
 */
namespace SupplyTrack.WEB.Forms
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Web.UI.WebControls;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using SupplyTrack.Exceptions;
    using System.Reflection;
    using System.Threading;
    using Brimelor.Shared.Enums;
    using SupplyTrack.BLL;
    using SupplyTrack.Objects;
    using SupplyTrack.Objects.Util;
    using SupplyTrack.WEB.Scripts;
    using SupplyTrack.WEB.UserControls;
    using System.Configuration;
    using WebControlsEx;
    using System.Resources;
    using System.Globalization;
    using SupplyTrack.Objects.ElectronicInvoicing;

    /// <summary>
    /// Clase que hereda de la página wed base SupplyTrackPage
    /// </summary>
    public class Pag_PurchaseInvoiceFromBL : SupplyTrackPage
    {
        /// <summary>
        /// Server controls declared in the page markup; ASP.NET assigns each field to the control
        /// whose ID matches the field name, so a field renamed without renaming its markup ID stays
        /// null and the first handler that touches it fails.
        /// </summary>
        protected ScriptManager ScriptManager1;
        /// <summary>
        /// Receives the id returned by the insert in btnApply_Click; the print, audit, advances and
        /// carrier-document scripts registered in Page_Load reference it by client id, and the
        /// attach-file popup URL is built from its server value during Page_Load.
        /// </summary>
        protected HiddenField hdnInvoiceId;
        protected HiddenField hdnAuthorize;
        protected HiddenField hdnlblOrders;
        /// <summary>
        /// Supplier id written by Show_Invoice; the supplier search by typed number parses it with
        /// int.Parse as the supplier whose locations are searched, so it must hold a number before
        /// that path runs.
        /// </summary>
        protected HiddenField hdnSameSupplier;
        /// <summary>
        /// Its client id goes to the contract search script as the required value, paired with the
        /// localized NeedDateFirst message.
        /// </summary>
        protected HiddenField hdnDateInvoice;
        /// <summary>
        /// Localized link, unlink, modify and edit captions are written into these hidden fields on
        /// the first request, so the browser side receives them with the page.
        /// </summary>
        protected HiddenField hdnLink;
        protected HiddenField hdnUnlink;
        protected HiddenField hdnModify;
        protected HiddenField hdnEdit;
        protected HtmlGenericControl lblTitulo;
        protected UpdatePanel udpGeneral;
        protected Label lblExceptions;
        protected AjaxControlToolkit.CollapsiblePanelExtender CollapsiblePanelExtender1;
        protected HtmlTable tblInvoiceData;
        protected Image imgExpandInvoiceData;
        protected Panel pnlInvoiceData;
        protected Label lblHeaderMessagesInvoiceData;
        protected Label lblMessages;
        protected Label Label1;
        protected TextBox txtSerie;
        protected RequiredFieldValidator RequiredFieldValidator1;
        protected RegularExpressionValidator RegularExpressionValidator1;
        protected TextBox txtInvoiceNumber;
        protected RequiredFieldValidator requiredtxtInvoiceNumber;
        protected RegularExpressionValidator revInvoiceNumber;
        protected Label lblControlNumber;
        protected TextBox txtControlNumber;
        protected TextBox txtInvoiceDate;
        protected DrameTec.Calendar2.Calendar dteInvoice;
        protected RequiredFieldValidator vldRequieredInvoiceDate;
        protected AjaxControlToolkit.MaskedEditExtender mskInvoiceDate;
        protected AjaxControlToolkit.MaskedEditValidator vldInvoiceDate;
        /// <summary>
        /// Supplier location id; btnValidateOrder_Click may write it as the id followed by ",1",
        /// and the supplier handler takes only the part before the comma, after which Show_Supplier
        /// rewrites it as the plain id.
        /// </summary>
        protected HiddenField hdnSupplierLocationId;
        protected HiddenField hdnSupplierId;
        protected HiddenField hdnCustomerLocationId;
        protected HiddenField hdnCustomerId;
        protected TextBox txtSupplierLocation;
        /// <summary>
        /// Last location number accepted by Show_Supplier; when the supplier handler has nothing to
        /// search, it copies this back into txtSupplierLocation.
        /// </summary>
        protected HiddenField hdnSupplierLocationNumber;
        protected Button btnValidateSupplierLocation;
        protected HtmlInputButton btnOpenSearchSupplierLocation;
        protected Button btnDeleteSupplier;
        protected RequiredFieldValidator rfvSupplierLocation;
        protected TextBox txtCustomerLocation;
        /// <summary>
        /// Last customer location number accepted by Show_Customer, restored into
        /// txtCustomerLocation when the customer handler has nothing to search.
        /// </summary>
        protected HiddenField hdnCustomerLocationNumber;
        protected Button btnValidateCustomerLocation;
        protected HtmlInputButton btnOpenSearchCustomerLocation;
        protected RequiredFieldValidator rfvCustomerLocation;
        protected Label lblInfoSupplierEntityNumber;
        protected Label lblInfoCustomerEntityNumber;
        protected Label lblInfoSupplierName;
        protected Label lblInfoCustomerName;
        protected Label lblInfoSupplierAdress;
        protected Label lblInfoCustomerAdress;
        protected Label lblInfoSupplierCity;
        protected Label lblInfoSupplierZipCode;
        protected Label lblInfoCustomerCity;
        protected Label lblInfoCustomerZipCode;
        protected Label lblInfoSupplierState;
        protected Label lblInfoCustomerState;
        protected Label lblInfoSupplierCountry;
        protected Label lblInfoCustomerCountry;
        protected Label lblInfoSupplierTaxId;
        protected Label lblInfoCustomerTaxId;
        protected Label lblInfoSupplierLocationType;
        protected Label lblInfoCustomerLocationType;
        protected Label lblInfoSupplierLocationAddress;
        protected Label lblInfoCustomerLocationAddress;
        protected Label lblInfoSupplierLocationCity;
        protected Label lblInfoSupplierLocationZipCode;
        protected Label lblInfoCustomerLocationCity;
        protected Label lblInfoCustomerLocationZipCode;
        protected Label lblInfoSupplierLocationState;
        protected Label lblInfoCustomerLocationState;
        protected Label lblInfoSupplierLocationCountry;
        protected Label lblInfoCustomerLocationCountry;
        protected HtmlTable tableCarrierBack;
        /// <summary>
        /// Holds the carrier's entity id, because Show_Carrier writes IdEntidad here;
        /// btnApply_Click sends it as IdTransportista when it is neither empty nor a single space.
        /// </summary>
        protected HiddenField hdnCarrierLocationId;
        protected Label lblDestination;
        protected CheckBox ckbSameAsCustomer;
        /// <summary>
        /// Destination location id; Show_Invoice, btnValidateOrder_Click, the customer handler and
        /// ckbSameAsCustomer_CheckedChanged write it before calling the destination handler, which
        /// then reads it instead of the event argument.
        /// </summary>
        protected HiddenField hdnDestinationLocationId;
        protected HiddenField hdnDestinationId;
        protected Label lblCarrierNumber;
        protected TextBox txtCarrierLocation;
        /// <summary>
        /// Last carrier number accepted by Show_Carrier; every failed carrier lookup copies it back
        /// into txtCarrierLocation.
        /// </summary>
        protected HiddenField hdnCarrierLocationNumber;
        protected Button btnValidateCarrier;
        protected HtmlInputButton btnOpenSearchCarrier;
        protected TextBox txtDestinationLocation;
        /// <summary>
        /// Last destination number accepted by Show_Destination; failed destination lookups put it
        /// back into txtDestinationLocation.
        /// </summary>
        protected HiddenField hdnDestinationLocationNumber;
        protected Button btnValidateDestination;
        protected HtmlInputButton btnSearchDestinationLocation;
        protected RequiredFieldValidator rfvDestinationLocation;
        protected Label lblCarrierName;
        protected Label lblInfoCarrierName;
        protected Label lblInfoDestinationEntityNumber;
        protected Label lblCarrierAddress;
        protected Label lblInfoCarrierAdress;
        protected Label lblInfoDestinationName;
        protected Label lblCarrierCity;
        protected Label lblCarrierZipCode;
        protected Label lblInfoCarrierCity;
        protected Label lblInfoCarrierZipCode;
        protected Label lblInfoDestinationLocationType;
        protected Label lblCarrierState;
        protected Label lblInfoCarrierState;
        protected Label lblInfoDestinationLocationAdress;
        protected Label lblCarrierCountry;
        protected Label lblInfoCarrierCountry;
        protected Label lblInfoDestinationLocationCity;
        protected Label lblInfoDestinationLocationZipCode;
        protected Label lblInfoDestinationLocationState;
        protected Label lblInfoDestinationLocationCountry;
        protected HtmlTableCell tdlblOrder;
        protected Label lblOrder;
        protected HtmlTableCell tdOrder;
        protected TextBox txtOrder;
        /// <summary>
        /// Order id set by btnValidateOrder_Click, which also parses it into
        /// Session["tmpOpenOrders"]; Clean_Controls blanks it.
        /// </summary>
        protected HiddenField hdnOrderId;
        protected Button btnValidateOrder;
        protected HtmlInputButton btnOpenSearchOrder;
        protected SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected DropDownListEx cmbCurrency;
        protected Button btnValidateCurrency;
        protected HtmlInputButton btnOpenSearchCurrency;
        protected CompareValidator vldCurrency;
        protected Label lblPaymentTerms;
        protected DropDownListEx cmbPaymentTerms;
        protected Button btnValidatePayment;
        protected HtmlInputButton btnOpenSearchPayment;
        protected CompareValidator vldPaymentTerms;
        protected Label lblPaymentTermsDescription;
        protected Label lblCurrencyConversion;
        protected TextBox txtCurrencyFactor;
        protected RegularExpressionValidator revCurrencyFactor;
        protected RequiredFieldValidator vldCurrencyFactor;
        protected DropDownListEx cmbIncoterm;
        protected Button btnValidateIncoterm;
        protected HtmlInputButton btnOpenSearchIncoterm;
        protected CompareValidator vldIncoterms;
        protected Label lblUSDExchangeRate;
        protected TextBox txtCurrencyChange;
        protected Label lblExchangeCurrency;
        protected RegularExpressionValidator revCurrencyChange;
        protected RequiredFieldValidator rfvCurrencyChange;
        protected Label lblBank;
        protected HtmlTable tblBank;
        protected DropDownListEx cmbBank;
        protected Button btnValidateBank;
        protected HtmlInputButton btnOpenSearchBank;
        protected Label lblContract;
        protected TextBox txtContract;
        protected Button btnValidateContract;
        protected HtmlInputButton btnSearchContract;
        protected CheckBox chkActive;
        protected TextBox txtObservations;
        protected Button btnValidateObservations;
        protected HtmlInputButton btnSearchObservations;
        protected RegularExpressionValidator vldtxtObservations;
        protected Label lblSubTotal;
        protected Label lblInfoSubTotal;
        protected Label lblInfoTaxes;
        protected Label lblRetention;
        protected Label lblRetentionValue;
        protected HtmlInputButton btnRetentions;
        protected Label lblAdvances;
        protected TextBox txtAdvances;
        protected HtmlInputButton btnAddAdvances;
        protected RequiredFieldValidator vldAdvances;
        protected RegularExpressionValidator revAdvances;
        protected Label lblInfoTotalValue;
        protected Label lblSubTotalUSD;
        protected Label lblInfoSubtotalUSD;
        protected Label lblHeaderMessages;
        protected AjaxControlToolkit.CollapsiblePanelExtender cllPartstails;
        protected HtmlTable tblServicesHeader;
        protected Image Image1;
        protected Panel pnlPartsDetails;
        protected HtmlGenericControl tblServiceDetail;
        protected GridView grdServiceDetails;
        protected Button btnApply;
        protected DrameTec.Window.Dialog dlgRetention;
        protected UpdatePanel updRetentions;
        protected DropDownListEx ddlRetention;
        protected CompareValidator cvRetention;
        protected CustomValidator cuvRepeatedRetention;
        protected TextBox txtAmountRetention;
        protected RequiredFieldValidator rfvAmount;
        protected CompareValidator cvAmount;
        protected Button btnAddRetention;
        protected HtmlTable tblGridDetalle;
        protected GridView grdRetentions;
        protected DrameTec.Flyout2.Flyout Flyout;
        protected Panel Temp;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected Panel pnlPopup;
        /// <summary>
        /// Resource manager for the resource set named by the AppStrings setting; page fields are
        /// not kept between requests, so Page_Load creates it on every request, and any GetString
        /// call made before that point would meet a null field.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Module code passed to every insert call in btnApply_Click: "EC" when ExtraCharges is on,
        /// otherwise "I".
        /// </summary>
        private string Module
        {
            get
            {
                return ExtraCharges ? "EC" : "I";
            }
        }
        /// <summary>
        /// Parsed again on every read from the IdInsurance query value; a missing value gives -1. A
        /// non-numeric value throws FormatException, and the page's catch blocks only handle
        /// SupplyTrackValidationException, so that exception leaves the page.
        /// </summary>
        private int IdInsurance
        {
            get
            {
                return int.Parse(Request.QueryString["IdInsurance"] ?? "-1");
            }
        }

        /// <summary>
        /// Same parsing rules as IdInsurance for idBl; a value above zero makes Page_Load build
        /// from transport documents, and btnApply_Click then calls InsertInvoiceFromBL with this
        /// id.
        /// </summary>
        private int IdBL
        {
            get
            {
                return int.Parse(Request.QueryString["idBl"] ?? "-1");
            }
        }
        /// <summary>
        /// True only when the ExtraCharges query value is exactly "1"; a missing value, "0", "true"
        /// or any other text counts as false.
        /// </summary>
        private bool ExtraCharges
        {
            get
            {
                return (Request.QueryString["ExtraCharges"] ?? "0") == "1";
            }
        }

        /// <summary>
        /// Same parsing rules for idPrepedimento; Page_Load wraps a positive value in a one-element
        /// list, while btnApply_Click passes the single id to its own insert overload.
        /// </summary>
        private int IdPrepedimento
        {
            get
            {
                return int.Parse(Request.QueryString["idPrepedimento"] ?? "-1");
            }
        }

        /// <summary>
        /// Rebuilt from the selectedIds query value on every read. "3,7,9" gives 3, 7 and 9, and
        /// spaces around an entry are accepted by int.Parse. An empty entry, as in "3,,9" or an
        /// empty parameter, throws FormatException. A missing parameter gives an empty list.
        /// </summary>
        private IList<int> LstIdPrepedimento
        {
            get
            {
                IList<int> retValue = new List<int>();
                /* Lista exportable de prepedimentos seleccionados en la grilla */
                if (Request.QueryString["selectedIds"] != null)
                {
                    // Split keeps the order of the query string, so the list keeps the order of
                    // the ids as they were selected.
                    foreach (string s in Request.QueryString["selectedIds"].Split(','))
                        retValue.Add(int.Parse(s));
                }

                return retValue;
            }
        }

        /// <summary>
        /// Same parsing as LstIdPrepedimento, applied to selectedIdsBL; Page_Load uses it only when
        /// no earlier source parameter matched.
        /// </summary>
        private IList<int> LstIdBL
        {
            get
            {
                IList<int> retValue = new List<int>();
                if (Request.QueryString["selectedIdsBL"] != null)
                {
                    foreach (string s in Request.QueryString["selectedIdsBL"].Split(','))
                        retValue.Add(int.Parse(s));
                }

                return retValue;
            }
        }

        /// <summary>
        /// Servicios enviados por fuera de la grilla
        /// </summary>
        private IList<FacturaDetalleServicio> Services
        {
            // Ungrouped service details kept in ViewState so that they survive postbacks. The
            // value is null until a Fill_ method assigns it, and searchIdDetalleFacturaServicio
            // and CommonServices loop over it, so it must be assigned before grdServiceDetails is
            // bound or the checked rows are read.
            get
            {
                return (List<FacturaDetalleServicio>)ViewState["Services"];
            }
            set
            {
                ViewState["Services"] = value;
            }
        }
        /// <summary>
        /// Lista de retenciones asociadas a la factura.
        /// </summary>
        protected IList<RelRetentionInvoice> lstRelRetention
        {
            // On the first read it creates an empty list and stores it, so the getter never
            // returns null, and Add or RemoveAt on the result changes the list held in ViewState.
            get { return (ViewState["LstRetentions"] ?? (ViewState["LstRetentions"] = new List<RelRetentionInvoice>())) as IList<RelRetentionInvoice>; }
            // A null value is stored as an empty list, which keeps the getter's non-null rule
            // true.
            set { ViewState["LstRetentions"] = value ?? new List<RelRetentionInvoice>(); }
        }
        /// <summary>
        /// Obtiene el catalogo de retenciones
        /// </summary>
        /// <returns></returns>
        protected IList<CatRetention> getRetentions()
        {
            // Reads the retention catalog in the logged-in user's culture. A validation error is
            // written to lblExceptions and an empty list is returned, so callers can bind the
            // result without checking for null.
            LoginInfo loginInfo = getLoginInfo();
            CatRetentionBLL retentionBLL = new CatRetentionBLL(loginInfo);
            CatalogFinder retentionFinder = new CatalogFinder();
            IList<CatRetention> retIList = null;
            retentionFinder.Culture = loginInfo.Culture;
            try
            {
                retIList = retentionBLL.Select(retentionFinder);
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
            return retIList ?? new List<CatRetention>();
        }
        /// <summary>
        /// Llena los Dropdown de retenciones
        /// </summary>
        /// <param name="ddl"></param>
        private void Fill_Retentions(DropDownList ddl)
        {
            // Used for the add-form dropdown and for each grid row in edit mode; it clears the
            // items first, so repeated calls on the same dropdown do not duplicate entries.
            IList<CatRetention> lstRetention = getRetentions();
            ddl.Items.Clear();
            ddl.ClearSelection();
            // The placeholder with value "-1" is added first; AppendDataBoundItems keeps it ahead
            // of the catalog items that DataBind appends after it.
            ddl.Items.Add(new ListItem(SupplyTrack.Resources.SupplyTrack.AllItemsCmb, "-1"));
            ddl.AppendDataBoundItems = true;
            // Text comes from each retention's Name and value from its IdCatalog;
            // btnAddRetention_Click and grdRetentions_RowUpdating parse that value back as the
            // retention id.
            ddl.DataTextField = "Name";
            ddl.DataValueField = "IdCatalog";
            ddl.DataSource = lstRetention;
            ddl.DataBind();
        }
        /// <summary>
        /// Obtiene todas las monedas
        /// </summary>
        protected void Fill_Currencies()
        {
            // Culture comes from Session["culture"], which must be set, because ToString on a
            // missing entry throws NullReferenceException. On a validation error the message is
            // shown and the combo is still filled, from the empty list.
            CatCurrencyBLL currencyBLL = new CatCurrencyBLL(SupplyTrackPage.getLoginInfo());
            CatalogFinder currencyFinder = new CatalogFinder();
            currencyFinder.Culture = Session["culture"].ToString();

            IList<CatCurrency> data = new List<CatCurrency>();

            try
            {
                data = currencyBLL.Select(currencyFinder);
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }

            // Llena el combo
            this.cmbCurrency.Fill(data, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb,Resources.SupplyTrack.NoRecords);
        }
        /// <summary>
        /// Obtiene todos los incoterms
        /// </summary>
        protected void Fill_Incoterms()
        {
            // Same pattern as Fill_Currencies, but the placeholder and no-records texts come from
            // LocRM, so this must run after Page_Load has created LocRM.
            CatIncotermBLL catIncotermBLL = new CatIncotermBLL(SupplyTrackPage.getLoginInfo());
            CatalogFinder catIncotermFinder = new CatalogFinder();
            catIncotermFinder.Culture = Session["culture"].ToString();

            IList<CatIncoterm> data = new List<CatIncoterm>();
            try
            {
                data = catIncotermBLL.Select(catIncotermFinder);
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
            // The placeholder and no-records texts are passed to Fill together with the Name and
            // IdCatalog fields.
            cmbIncoterm.Fill(data, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Obtiene todos los bancos
        /// </summary>
        protected void Fill_Banks()
        {
            // Same lookup-and-fill pattern for banks; btnValidateBank_Click calls it again when a
            // posted bank id is not yet among the items.
            CatBankBLL bankBLL = new CatBankBLL(SupplyTrackPage.getLoginInfo());
            CatalogFinder bankFinder = new CatalogFinder();
            bankFinder.Culture = Session["culture"].ToString();

            IList<CatBank> data = new List<CatBank>();

            try
            {
                data = bankBLL.Select(bankFinder);
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
            cmbBank.Fill(data, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Obtiene todas las condiciones de pago
        /// </summary>
        protected void Fill_PaymentTerms()
        {
            // Same pattern for payment conditions; cmbPaymentTerms_SelectedIndexChanged later
            // looks the chosen one up again to show its description.
            CatPaymentConditionBLL paymentConditions = new CatPaymentConditionBLL(SupplyTrackPage.getLoginInfo());
            CatalogFinder paymentConditionsFinder = new CatalogFinder();
            paymentConditionsFinder.Culture = Session["culture"].ToString();

            IList<CatPaymentCondition> data = new List<CatPaymentCondition>();

            try
            {
                data = paymentConditions.Select(paymentConditionsFinder);
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
            cmbPaymentTerms.Fill(data, "Name", "IdCatalog", LocRM.GetString("AllItemsCmb"), LocRM.GetString("NoHayRegistros"));
        }
        /// <summary>
        /// Agrega el filtro para el autocomplete
        /// </summary>
        private void AddFilterToAC()
        {
            // An empty customer id becomes 0 and leaves the autocomplete's filter as it was; a
            // positive id is set as its idFilter. A non-numeric value in hdnCustomerId throws
            // FormatException.
            int _idCompany = int.Parse(hdnCustomerId.Value.Equals(string.Empty) ? "0" : hdnCustomerId.Value);
            if (_idCompany > 0)
            {
                txtAutoCompBuyer.idFilter = _idCompany;
            }
        }
        /// <summary>
        /// Llena un facturaCompra dado su id
        /// </summary>
        protected void Fill_Invoice(int idFactura)
        {
            // Loads a saved invoice by id and shows it. A validation error leaves invoice null, so
            // only the message appears and the controls are left as they were.
            FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
            FacturaCompra invoice = null;

            try
            {
                invoice = purchaseInvoiceBLL.Select(idFactura);
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
            if (invoice != null)
                Show_Invoice(invoice);
        }
        /// <summary>
        /// Llena a partir de una lista de BL
        /// </summary>
        /// <param name="lstIdBL"></param>
        protected void Fill_InvoiceFromBL(IList<int> lstIdBL)
        {
            // Delegates to CreateLogisticBillingFromLogisticOrders, which takes its rows from
            // Session["Services"]; only SupplyTrackValidationException is turned into a message
            // here.
            try
            {
                CreateLogisticBillingFromLogisticOrders();
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Crea la factura a partir de la orden logistica.
        /// </summary>
        /// <param name="idOrdenCompra"></param>
        /// <returns></returns>
        protected FacturaCompra crearFacturaBL(int idOrdenCompra)
        {
            // Builds an unsaved invoice header from a logistic order. It copies the order's
            // currency and purchase flag and the exchange factor to USD. The order's supplier and
            // company become the invoice's supplier and customer, and each side takes its entity's
            // default location.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            OrdenBLL bl = new OrdenBLL(loginInfo);
            Orden ord = bl.Select(idOrdenCompra);
            FacturaCompra fc = new FacturaCompra();
            fc.IdMoneda = ord.IdMoneda;
            // tipo de cambio
            CatalogFinder cf = new CatalogFinder();
            // The USD catalog entry is found by ISO code and the first match is used; the
            // comparison and the rate lookup below both depend on that entry.
            cf.CodigoISO3 = "USD";
            CatCurrencyBLL ccbll = new CatCurrencyBLL(loginInfo);
            IList<CatCurrency> moneda = ccbll.Select(cf);
            // Example: when the order currency is the USD entry, the factor is 1.0. When it is
            // another currency, the first rate found from that currency to USD for the order's
            // company for today is used, or 0.0 if none is found. An order currency of -1 gives
            // 0.0 without a lookup.
            if ((int)moneda[0].IdCatalog == fc.IdMoneda)
                fc.FactorMoneda = 1.0m;
            else
                //no se permite insertar nulo
                if (fc.IdMoneda != -1)
                {
                    TipoCambioBLL tcbll = new TipoCambioBLL(loginInfo);
                    TipoCambioFinder tf = new TipoCambioFinder();
                    // The USD entry's IdCatalog is turned into a string and parsed back to fill
                    // the destination currency of the rate search.
                    tf.IdMonedaDestino = int.Parse(moneda[0].IdCatalog.ToString());
                    tf.IdCompania = ord.IdCompania;
                    tf.IdMonedaOrigen = fc.IdMoneda;
                    tf.FechaInicial = DateTime.Now;
                    tf.FechaFinal = DateTime.Now;
                    IList<TipoCambio> lstTipoCambio = tcbll.Select(tf);
                    // Only the first returned rate is used; a null or empty result leaves the
                    // factor at zero.
                    if (lstTipoCambio != null && lstTipoCambio.Count > 0)
                        fc.FactorMoneda = lstTipoCambio[0].TipoDeCambio;
                    else
                        fc.FactorMoneda = 0.0m;
                }
                else
                    fc.FactorMoneda = 0.0m;
            fc.Activo = true;
            fc.IdProveedor = ord.IdProveedor;
            EntidadBLL ebll = new EntidadBLL(loginInfo);
            // Supplier and customer entities are loaded to read their default locations, so both
            // must exist for the order's ids.
            Entidad prov = ebll.Select(fc.IdProveedor);
            fc.IdCliente = ord.IdCompania;
            Entidad cliente = ebll.Select(fc.IdCliente);
            fc.Compra = ord.Compra;
            fc.IdUbicacionProveedor = prov.IdDefaultLocation;
            fc.IdUbicacionCompania = cliente.IdDefaultLocation;
            // The invoice location and the customer location both take the customer company's
            // default location, and Show_Invoice later resolves them as destination and customer.
            fc.IdUbicacion = fc.IdUbicacionCompania;
            fc.IdUbicacionCliente = fc.IdUbicacionCompania;
            return fc;
        }

        /// <summary>
        /// Llena a partir de la factura de Bl
        /// </summary>
        protected void Fill_InvoiceFromBL(int idBl)
        {
            try
            {
                CreateLogisticBillingFromLogisticOrders();
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }

        /// <summary>
        /// Método que crea una nueva factura sobre la orden del fletero
        /// </summary>
        protected void CreateLogisticBillingFromLogisticOrders()
        {
            // Expects Session["Services"] to hold a DataTable whose rows carry IdOrderDetail,
            // IdDocumentoTransporte and IdOrder. If the entry is missing, the loop's Rows access
            // throws. The entry is removed right after reading, so a later request finds nothing
            // there.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            FacturaCompra purchaseInvoice = null;
            FacturaDetalleServicioBLL invoiceServiceBLL = new FacturaDetalleServicioBLL(loginInfo);
            System.Data.DataTable dtServices = ((System.Data.DataTable)Session["Services"]);
            Session.Remove("Services");
            FacturaOrdenServicioBLL factOrdBLL = new FacturaOrdenServicioBLL(loginInfo);
            IList<FacturaDetalleServicio> lstInvFact = new List<FacturaDetalleServicio>();
            DocumentoTransporteBLL docBLL = new DocumentoTransporteBLL(loginInfo);
            // Item numbers advance by 10 for each row, so three rows give items 10, 20 and 30.
            // btnApply_Click matches the checked grid rows back to these numbers, so they must
            // stay unique within Services.
            int i = 10;
            for (int j = 0; j < dtServices.Rows.Count; j++)
            {

                // Each row's order-detail id gives one service detail, copied field by field from
                // the FacturaOrdenServicio that the BLL returns for that id.
                FacturaOrdenServicio facOrd = factOrdBLL.selectObjectOrderDetail(int.Parse(dtServices.Rows[j]["IdOrderDetail"].ToString()));
                FacturaDetalleServicio servicioTemp = new FacturaDetalleServicio();
                servicioTemp.Item = i;
                servicioTemp.IdServicio = facOrd.IdService;
                servicioTemp.NumeroServicio = facOrd.NumeroParteCompania;
                servicioTemp.Descripcion = facOrd.Description;
                servicioTemp.PrecioUnitario = facOrd.Amount;
                servicioTemp.Cantidad = facOrd.CantidadUMC;
                servicioTemp.Impuesto = facOrd.Tax;
                servicioTemp.Total = facOrd.Total;
                servicioTemp.IdAnexo = facOrd.IdAnexo;

                // Importe and Total both take the order detail's Total, while PrecioUnitario and
                // Cantidad keep the unit amount and quantity.
                servicioTemp.Importe = facOrd.Total;
                servicioTemp.IdCurrency = facOrd.IdCurrency;
                servicioTemp.CurrencyConversion = facOrd.CurrencyConversion;
                servicioTemp.ExchangeRate = facOrd.ExchangeRate;
                servicioTemp.TotalServiceCurrency = facOrd.TotalServCurrency;
                servicioTemp.IdContrato = facOrd.IdContract;
                // IdPartesXOrdenCompra keeps the order-detail id, so each invoice detail stays
                // linked to the order line it came from.
                servicioTemp.IdPartesXOrdenCompra = facOrd.IdOrderDetail;
                IList<DocumentoTransporte> lstDoc = new List<DocumentoTransporte>();
                // Each detail carries only the transport document named in its own row;
                // grdInfo_RowDataBound lists it behind the related-BLs button.
                lstDoc.Add(docBLL.Select(int.Parse(dtServices.Rows[j]["IdDocumentoTransporte"].ToString())));
                servicioTemp.DocumentosTransporte = lstDoc;
                // Own and Domestic are set to false on every detail built from these rows.
                servicioTemp.Own = false;
                servicioTemp.Domestic = false;
                // The header is built only once, from the first row's order, while i is still 10;
                // the orders of later rows do not affect supplier, customer or currency.
                if (i == 10)
                    purchaseInvoice = crearFacturaBL(int.Parse(dtServices.Rows[j]["IdOrder"].ToString()));
            	lstInvFact.Add(servicioTemp);
            	i += 10;
            }
            // With an empty table no header is built, purchaseInvoice stays null, and nothing
            // below changes the page.
            if (purchaseInvoice != null)
                purchaseInvoice.DetallesServicios = lstInvFact;
            // The session table is cleared and disposed once its rows have been copied into
            // details.
            dtServices.Clear();
            dtServices.Dispose();
            if (purchaseInvoice != null)
            {
                // Services must take the ungrouped list before the grouped copy replaces
                // DetallesServicios, because the nested grids bound inside Show_Invoice read
                // Services.
                Services = purchaseInvoice.DetallesServicios;
                purchaseInvoice.DetallesServicios = invoiceServiceBLL.SelectGroupedByService(purchaseInvoice.DetallesServicios);
                Show_Invoice(purchaseInvoice);
            }
        }
        /// <summary>
        /// Llena a partir de un prepedimento
        /// </summary>
        protected void Fill_InvoiceFromPrepedimento(int idPrepedimento)
        {
            // Single-id variant built by the BLL from one prepedimento; Page_Load does not call it
            // and instead wraps a lone idPrepedimento in a list for the list overload.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
            FacturaDetalleServicioBLL invoiceServiceBLL = new FacturaDetalleServicioBLL(loginInfo);
            FacturaCompra purchaseInvoice = null;
            try
            {
                purchaseInvoice = facturaBLL.CreateInvoiceFromPrepedimento(idPrepedimento);
            }
            catch (SupplyTrackValidationException errorWS)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(errorWS.Message);
            }
            // A validation error leaves purchaseInvoice null, so Services and the controls keep
            // their previous state.
            if (purchaseInvoice != null)
            {
                // regla para agrupar servicios
                Services = purchaseInvoice.DetallesServicios;
                purchaseInvoice.DetallesServicios = invoiceServiceBLL.SelectGroupedByService(purchaseInvoice.DetallesServicios);
                Show_Invoice(purchaseInvoice);
            }
        }
        /// <summary>
        /// Llena a partir de una lista de prepedimento
        /// </summary>
        protected void Fill_InvoiceFromPrepedimento(IList<int> lstIdPrepedimento)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
            FacturaDetalleServicioBLL invoiceServiceBLL = new FacturaDetalleServicioBLL(loginInfo);
            FacturaCompra purchaseInvoice = null;
            try
            {

                // Passes the extra-charges flag, the session entity id (-1 when absent) and the
                // session type (empty when absent). Session["IdEntidad"] must hold an int or be
                // missing, since any other type fails the cast.
                purchaseInvoice = facturaBLL.CreateInvoiceFromPrepedimento(lstIdPrepedimento, ExtraCharges, (int?)Session["IdEntidad"] ?? -1, (string)Session["Tipo"] ?? string.Empty);
                
            }
            catch (SupplyTrackValidationException errorWS)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(errorWS.Message);
            }
            if (purchaseInvoice != null)
            {
                // Normal invoices keep the ungrouped details in Services and show a copy grouped
                // by service.
                if (!ExtraCharges)
                {
                    // regla para agrupar servicios
                    Services = purchaseInvoice.DetallesServicios;
                    purchaseInvoice.DetallesServicios = invoiceServiceBLL.SelectGroupedByService(purchaseInvoice.DetallesServicios);
                }
                else
                {
                    // For extra charges both Services and the shown details become one new empty
                    // list, so Show_Invoice hides the service section and btnApply_Click sends no
                    // details.
                    Services = purchaseInvoice.DetallesServicios = new List<FacturaDetalleServicio>();
                }
                Show_Invoice(purchaseInvoice); ;
            }
        }
        /// <summary>
        /// Llena factura a partir de seguro global
        /// </summary>
        private void FillInvoiceFromGlobalInsurance(int idInsurance)
        {
            // Differs from the other builders: grouping and Show_Invoice run inside the try, so a
            // validation error raised while showing the invoice is also caught and shown.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(loginInfo);
            FacturaDetalleServicioBLL invoiceServiceBLL = new FacturaDetalleServicioBLL(loginInfo);
            FacturaCompra purchaseInvoice = null;

            try
            {
                purchaseInvoice = invoiceBLL.CreateInvoiceFromGlobalInsurance(idInsurance);
                if (purchaseInvoice != null)
                {
                    Services = purchaseInvoice.DetallesServicios;
                    purchaseInvoice.DetallesServicios = invoiceServiceBLL.SelectGroupedByService(purchaseInvoice.DetallesServicios);
                    Show_Invoice(purchaseInvoice);
                }
            }
            catch (SupplyTrackValidationException errorWS)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(errorWS.Message);
            }
        }
        /// <summary>
        /// Muestra los datos de la factura
        /// </summary>
        protected void Show_Invoice(FacturaCompra invoice)
        {
            // The customer is resolved before the supplier, because the customer handler enables
            // the supplier input and, when ckbSameAsCustomer is checked, copies the customer
            // location to the destination. Passing the page as sender makes the customer and
            // destination handlers read the hidden field. The supplier handler reads its hidden
            // field only when the posted event argument is missing or empty.
            if (invoice.IdUbicacionCliente > 0)
            {
                hdnCustomerLocationId.Value = invoice.IdUbicacionCliente.ToString();
                btnValidateCustomerLocation_Click1(this, new EventArgs());
            }
            if (invoice.IdUbicacionProveedor > 0)
            {
                hdnSupplierLocationId.Value = invoice.IdUbicacionProveedor.ToString();
                btnValidateSupplierLocation_Click1(this, new EventArgs());
            }
            // The destination lookup runs after the customer, so the invoice's own location
            // replaces any same-as-customer copy made a moment earlier.
            if (invoice.IdUbicacion > 0)
            {
                hdnDestinationLocationId.Value = invoice.IdUbicacion.ToString();
                btnValidateDestination_Click1(this, new EventArgs());
            }
            // The supplier id goes into hdnSameSupplier and Session["tmpSameIdSupplier"]; a later
            // supplier search by typed number parses hdnSameSupplier.
            hdnSameSupplier.Value = invoice.IdProveedor.ToString();
            Session.Add("tmpSameIdSupplier", invoice.IdProveedor);

            // Number, control number and date text are left blank for the user to enter, whatever
            // the source invoice held.
            txtInvoiceDate.Text = txtInvoiceNumber.Text = txtControlNumber.Text = string.Empty;

            // The currency is selected only when it is among the combo's items; it is then looked
            // up for today to build a label such as "1 EUR =" from its ISO code.
            if (cmbCurrency.Items.FindByValue(invoice.IdMoneda.ToString()) != null)
            {
                cmbCurrency.SelectedValue = invoice.IdMoneda.ToString();
                CatCurrencyBLL currencyBLL = new CatCurrencyBLL(SupplyTrackPage.getLoginInfo());
                CatCurrency currency = new CatCurrency();
                currency = currencyBLL.SelectCurrency(invoice.IdMoneda, DateTime.Now);

                if (currency.CodigoISO3 != String.Empty)
                {
                    lblCurrencyConversion.Width = Unit.Pixel(40);
                    txtCurrencyFactor.Width = Unit.Pixel(100);
                    this.lblCurrencyConversion.Text = "1 " + currency.CodigoISO3 + " =";
                }
            }
            
            // Factor and exchange rate are written even when the currency was not found in the
            // combo, so they can belong to no selected currency.
            this.txtCurrencyFactor.Text = invoice.FactorMoneda.ToString();
            this.txtCurrencyChange.Text = invoice.TipoCambio.ToString();

            if (this.cmbPaymentTerms.Items.FindByValue(invoice.IdFormaPago.ToString()) != null)
            {
                this.cmbPaymentTerms.SelectedValue = invoice.IdFormaPago.ToString();
                // The handler is called directly to fill lblPaymentTermsDescription, because
                // setting SelectedValue in code raises no change event.
                this.cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }
            if (this.cmbBank.Items.FindByValue(invoice.IdBanco.ToString()) != null)
                this.cmbBank.Text = invoice.IdBanco.ToString();
            // A fixed incoterm value is selected here, ignoring any incoterm carried by the
            // invoice.
            this.cmbIncoterm.SelectedValue = "1149604";
            if (invoice.Contrato != null)
                this.txtContract.Text = invoice.Contrato;
            if (invoice.Observaciones != null)
                this.txtObservations.Text = invoice.Observaciones;
            this.chkActive.Checked = invoice.Activo;

            IList<User> lstUser = new List<User>();
            UserFinder userFinder = new UserFinder();
            UserBLL userBLL = new UserBLL(SupplyTrackPage.getLoginInfo());

            // The buyer comes from the invoice login. A blank login clears the autocomplete.
            // Otherwise the first user with that login fills both the autocomplete's id (the
            // login) and its text (the name). With no match the autocomplete is left as it was.
            if (String.IsNullOrEmpty(invoice.Login))
            {
                this.txtAutoCompBuyer.Clear();
            }
            else
            {
                userFinder.Login = invoice.Login;
                lstUser = userBLL.SelectByLogin(userFinder);
                if (lstUser.Count > 0)
                {
                    this.txtAutoCompBuyer.valueID = lstUser[0].Login;
                    this.txtAutoCompBuyer.Text = lstUser[0].Name;
                }
            }
            // The carrier is looked up only for a positive carrier id; the carrier inputs stay
            // hidden because Page_Load hides them on every request.
            if (invoice.IdTransportista > 0)
            {
                hdnCarrierLocationId.Value = invoice.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            // Totals and the advance restart at zero with three decimals, "0.000" under an en-US
            // culture. btnApply_Click parses these texts back with decimal.Parse in the same
            // culture, so they must stay numeric text.
            lblInfoTotalValue.Text = txtAdvances.Text = lblRetentionValue.Text = lblInfoTaxes.Text = lblInfoSubTotal.Text = lblInfoSubtotalUSD.Text = 0.ToString("N3");
            // With no details the service section is hidden through its CSS display style, so it
            // is still rendered in the page.
            if (invoice.DetallesServicios.Count > 0)
            {
                grdServiceDetails.DataSource = invoice.DetallesServicios;
                grdServiceDetails.DataBind();
            }
            else
                tblServiceDetail.Style.Add("display", "none");

            // The prefilled invoice's id and date are stored in Session["tmpIdDocument"] and
            // Session["tmpInvoiceDate"]; dteInvoice_DateChanged replaces the date entry when the
            // user picks another day.
            Session["tmpIdDocument"] = invoice.IdFactura;
            Session["tmpInvoiceDate"] = invoice.FechaFactura; 
        }
        /// <summary>
        /// Muestra los datos del proveedor
        /// </summary>
        /// <param name="supplier"></param>
        protected void Show_Supplier(Ubicacion supplier)
        {
            // For a location, the owning entity is loaded and its first match fills the company
            // labels, while the location fills the location labels; the entity must exist. Null
            // clears every supplier field, disables the supplier input and button, and drops
            // Session["tmpIdSupplier"].
            if (supplier != null)
            {
                EntidadBLL entityBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = supplier.IdEntidad;
                Entidad entity = entityBLL.Select(entityFinder)[0];
                lblInfoSupplierEntityNumber.Text = entity.NumeroEntidad;
                lblInfoSupplierName.Text = entity.RazonSocial;
                lblInfoSupplierAdress.Text = entity.Dir1;
                lblInfoSupplierCity.Text = entity.Ciudad;
                lblInfoSupplierZipCode.Text = entity.CP;
                lblInfoSupplierState.Text = entity.Estado;
                lblInfoSupplierCountry.Text = entity.Pais;
                lblInfoSupplierTaxId.Text = entity.RFC;

                txtSupplierLocation.Text = supplier.NumeroUbicacion;
                lblInfoSupplierLocationType.Text = supplier.TipoUbicacion;
                lblInfoSupplierLocationAddress.Text = supplier.Domicilio;
                lblInfoSupplierLocationCity.Text = supplier.Ciudad;
                lblInfoSupplierLocationZipCode.Text = supplier.CP;
                lblInfoSupplierLocationState.Text = supplier.Estado;
                lblInfoSupplierLocationCountry.Text = supplier.Pais;
                // The hidden ids record the accepted supplier; Correct_Fields requires both, and
                // btnApply_Click and validateFolio parse them.
                hdnSupplierLocationId.Value = supplier.IdUbicacion.ToString();
                hdnSupplierId.Value = supplier.IdEntidad.ToString();
                txtSupplierLocation.Enabled = true;
                // The accepted number is kept so that a later empty search can put it back into
                // the box.
                hdnSupplierLocationNumber.Value = txtSupplierLocation.Text;
                btnValidateSupplierLocation.Enabled = true;
            }
            else
            {
                lblInfoSupplierEntityNumber.Text = lblInfoSupplierName.Text = lblInfoSupplierAdress.Text = lblInfoSupplierCity.Text = lblInfoSupplierZipCode.Text = lblInfoSupplierState.Text = lblInfoSupplierCountry.Text = lblInfoSupplierTaxId.Text = 
                txtSupplierLocation.Text = lblInfoSupplierLocationType.Text = lblInfoSupplierLocationAddress.Text = lblInfoSupplierLocationCity.Text = 
                    lblInfoSupplierLocationZipCode.Text = lblInfoSupplierLocationState.Text = lblInfoSupplierLocationCountry.Text =
                    hdnSupplierLocationId.Value = hdnSupplierId.Value = string.Empty;
                // Disabling the input and validate button while no supplier is shown means only
                // the popup can set one until a customer is validated again.
                txtSupplierLocation.Enabled = btnValidateSupplierLocation.Enabled = false;
                Session.Remove("tmpIdSupplier");
            }
        }
        /// <summary>
        /// Muestra los datos del cliente
        /// </summary>
        /// <param name="customer"></param>
        protected void Show_Customer(Ubicacion customer)
        {
            // Same shape as Show_Supplier. It also shows the bank section only when the customer
            // location has Bank set, and it ties the buyer autocomplete to this customer.
            if (customer != null)
            {
                EntidadBLL entityBLL = new EntidadBLL(SupplyTrackPage.getLoginInfo());
                EntidadFinder entityFinder = new EntidadFinder();
                entityFinder.IdEntidad = customer.IdEntidad;
                Entidad entity = entityBLL.Select(entityFinder)[0];
                lblInfoCustomerEntityNumber.Text = entity.NumeroEntidad;
                lblInfoCustomerName.Text = entity.RazonSocial;
                lblInfoCustomerAdress.Text = entity.Dir1;
                lblInfoCustomerCity.Text = entity.Ciudad;
                lblInfoCustomerZipCode.Text = entity.CP;
                lblInfoCustomerState.Text = entity.Estado;
                lblInfoCustomerCountry.Text = entity.Pais;
                lblInfoCustomerTaxId.Text = entity.RFC;

                txtCustomerLocation.Text = customer.NumeroUbicacion;
                lblInfoCustomerLocationType.Text = customer.TipoUbicacion;
                lblInfoCustomerLocationAddress.Text = customer.Domicilio;
                lblInfoCustomerLocationCity.Text = customer.Ciudad;
                lblInfoCustomerLocationZipCode.Text = customer.CP;
                lblInfoCustomerLocationState.Text = customer.Estado;
                lblInfoCustomerLocationCountry.Text = customer.Pais;
                // Both the bank table and its label follow the location's Bank flag, so the bank
                // combo is unavailable for customers without it.
                tblBank.Visible = lblBank.Visible = customer.Bank;
                hdnCustomerLocationId.Value = customer.IdUbicacion.ToString();
                hdnCustomerId.Value = customer.IdEntidad.ToString();
                // hdnCustomerId has just been written, so AddFilterToAC sees the new customer id
                // rather than the previous one.
                this.AddFilterToAC();
                txtAutoCompBuyer.Enabled(true);
                hdnCustomerLocationNumber.Value = txtCustomerLocation.Text;
            }
            else
            {
                // Clearing the customer also disables the buyer autocomplete, while the supplier
                // fields are left as they were.
                lblInfoCustomerEntityNumber.Text = lblInfoCustomerName.Text = lblInfoCustomerAdress.Text = lblInfoCustomerCity.Text = lblInfoCustomerZipCode.Text = lblInfoCustomerState.Text = lblInfoCustomerCountry.Text = lblInfoCustomerTaxId.Text =
                txtCustomerLocation.Text = lblInfoCustomerLocationType.Text = lblInfoCustomerLocationAddress.Text = lblInfoCustomerLocationCity.Text =
                    lblInfoCustomerLocationZipCode.Text = lblInfoCustomerLocationState.Text = lblInfoCustomerLocationCountry.Text =
                    hdnCustomerLocationId.Value = hdnCustomerId.Value = string.Empty;
                txtAutoCompBuyer.Enabled(false);
            }
        }
        /// <summary>
        /// Muestra los datos del transportista
        /// </summary>
        /// <param name="carrier"></param>
        protected void Show_Carrier(Transportista carrier)
        {
            // Stores the carrier's entity id in hdnCarrierLocationId and its number in both the
            // box and hdnCarrierLocationNumber, then fills the address labels; null clears these
            // fields.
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
        /// Muestra los datos del destino
        /// </summary>
        /// <param name="destination"></param>
        protected void Show_Destination(Ubicacion destination)
        {
            // Unlike the supplier and customer views, the entity number and name come straight
            // from the location object, without loading the entity.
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
                // Correct_Fields needs both destination ids, and btnApply_Click sends them as
                // IdEntidadDestino and IdUbicacion.
                hdnDestinationId.Value = destination.IdEntidad.ToString();
                hdnDestinationLocationNumber.Value = txtDestinationLocation.Text;
            }
            else
            {
                lblInfoDestinationEntityNumber.Text = lblInfoDestinationName.Text = txtDestinationLocation.Text = lblInfoDestinationLocationType.Text = lblInfoDestinationLocationAdress.Text = lblInfoDestinationLocationCity.Text = lblInfoDestinationLocationZipCode.Text = lblInfoDestinationLocationState.Text = lblInfoDestinationLocationCountry.Text = hdnDestinationLocationId.Value = hdnDestinationId.Value = hdnDestinationLocationNumber.Value = string.Empty;
            }
        }
        /// <summary>
        /// Limpiar los campos
        /// </summary>
        protected void Clean_Controls()
        {
            // Drops the session keys for the current document, supplier, customer and their
            // locations, then blanks the hidden ids, inputs and info labels, and disables the
            // supplier and buyer inputs until a customer is chosen.
            Session.Remove("tmpIdPurchaseInvoice");
            Session.Remove("tmpIdSupplier");
            Session.Remove("tmpIdCustomer");
            Session.Remove("Authorized");
            Session.Remove("tmpIdDocument");
            Session.Remove("tmpDocumentType");
            Session.Remove("tmpIdLocationSupplier");
            Session.Remove("tmpIdLocationCustomer");
            hdnInvoiceId.Value = hdnOrderId.Value = hdnSupplierLocationId.Value = hdnSupplierId.Value = hdnDestinationLocationId.Value = hdnDestinationId.Value = hdnCustomerLocationId.Value = hdnCustomerId.Value = hdnCarrierLocationId.Value = string.Empty;
            txtSupplierLocation.Text = txtOrder.Text = txtObservations.Text = txtInvoiceNumber.Text = txtInvoiceDate.Text = txtDestinationLocation.Text = txtCustomerLocation.Text = txtCurrencyFactor.Text = txtCurrencyChange.Text = txtControlNumber.Text = txtContract.Text = txtCarrierLocation.Text = string.Empty;
            // Retention and advance restart as three-decimal zero text, while subtotal, USD value,
            // taxes and total restart as plain "0"; decimal.Parse reads both forms as zero.
            lblRetentionValue.Text = txtAdvances.Text = 0.ToString("N3");
            lblInfoSubTotal.Text = lblInfoSubtotalUSD.Text = lblInfoTaxes.Text = lblInfoTotalValue.Text = "0";
            this.txtSupplierLocation.Enabled = false;
            // SelectedIndex -1 clears the selection of all four combos, including the placeholder.
            this.cmbPaymentTerms.SelectedIndex = this.cmbIncoterm.SelectedIndex = this.cmbCurrency.SelectedIndex = this.cmbBank.SelectedIndex = -1;
            this.txtAutoCompBuyer.Clear();
            this.txtAutoCompBuyer.Enabled(false);
            lblInfoCustomerEntityNumber.Text = lblInfoCustomerName.Text = lblInfoCustomerAdress.Text = lblInfoCustomerCity.Text = lblInfoCustomerZipCode.Text = lblInfoCustomerState.Text = lblInfoCustomerCountry.Text = lblInfoCustomerTaxId.Text =
            lblInfoCustomerLocationType.Text = lblInfoCustomerLocationAddress.Text = lblInfoCustomerLocationCity.Text = lblInfoCustomerLocationZipCode.Text = lblInfoCustomerLocationState.Text = lblInfoCustomerLocationCountry.Text =
            lblInfoSupplierEntityNumber.Text = lblInfoSupplierName.Text = lblInfoSupplierAdress.Text = lblInfoSupplierCity.Text = lblInfoSupplierZipCode.Text = lblInfoSupplierState.Text = lblInfoSupplierCountry.Text = lblInfoSupplierTaxId.Text =
            lblInfoSupplierLocationType.Text = lblInfoSupplierLocationAddress.Text = lblInfoSupplierLocationCity.Text = lblInfoSupplierLocationZipCode.Text = lblInfoSupplierLocationState.Text = lblInfoSupplierLocationCountry.Text =
            lblInfoCarrierName.Text = lblInfoCarrierAdress.Text = lblInfoCarrierCity.Text = lblInfoCarrierState.Text = lblInfoCarrierCountry.Text =
                lblInfoDestinationEntityNumber.Text = lblInfoDestinationName.Text = lblInfoDestinationLocationType.Text = lblInfoDestinationLocationAdress.Text = lblInfoDestinationLocationCity.Text = lblInfoDestinationLocationZipCode.Text = lblInfoDestinationLocationState.Text = lblInfoDestinationLocationCountry.Text = 
                lblHeaderMessages.Text = lblExceptions.Text = string.Empty;
            btnValidateSupplierLocation.Enabled = false;
        }
        /// <summary>
        /// Hace la validación de los datos generales de la factura proveedor
        /// </summary>
        protected bool Correct_Fields()
        {
            // Collects one localized line per failed check, each ending in <br/>. For example,
            // with supplier and destination missing, the text is the SupplierRequired line
            // followed by the DestinationRequired line. The same text is copied to
            // lblHeaderMessages, and the result is true only when nothing was collected.
            lblExceptions.Text = string.Empty;
            this.vldInvoiceDate.Validate();
            if (!this.vldInvoiceDate.IsValid)
                lblExceptions.Text = LocRM.GetString("InvoiceDateInvalid") + "<br/>";
            // Supplier, customer and destination each need both their location id and their entity
            // id; either one being empty fails that check.
            if ((this.hdnSupplierLocationId.Value.Equals(string.Empty)) || (this.hdnSupplierId.Value.Equals(string.Empty)))
                lblExceptions.Text += LocRM.GetString("SupplierRequired") + "<br/>";
            if ((this.hdnCustomerLocationId.Value.Equals(string.Empty)) || (hdnCustomerId.Value.Equals(string.Empty)))
                lblExceptions.Text += LocRM.GetString("CustomerRequired") + "<br/>";
            if ((this.hdnDestinationLocationId.Value.Equals(string.Empty)) || (hdnDestinationId.Value.Equals(string.Empty)))
                lblExceptions.Text += LocRM.GetString("DestinationRequired") + "<br/>";
            lblHeaderMessages.Text = lblExceptions.Text;
            if (lblExceptions.Text.Equals(string.Empty))
                return true;
            else
                return false;
        }
        /// <summary>
        /// Evento que se dispara al cargar la página
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                //Valida que el usuario tenga los permisos necesarios para acceder a esta pantalla
                FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo(), 1);
                // Response.Redirect ends the response by throwing, which the catch below does not
                // handle, so nothing else in Page_Load runs for a user without access.
                if (!purchaseInvoiceBLL.CanAccess()) Response.Redirect("~/formas/noacceso.aspx?OcultarMenu=1");

                // All three message labels are cleared at the start of every request, so each
                // postback shows only its own messages.
                this.lblExceptions.Text = this.lblHeaderMessages.Text = this.lblHeaderMessagesInvoiceData.Text = string.Empty;
                /* Internacionalización */
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                // With the session culture also set as CurrentCulture just before, it drives every
                // decimal and date parse in the request, such as the totals in btnApply_Click and
                // the invoice date in the currency and date handlers.
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                // LocRM has to be created here on every request, because every later GetString
                // call, in Page_Load and in the handlers that run after it, depends on it.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Client script blocks are registered on every request, each guarded by its key so
                // it is emitted once in the page. Most take the client id of a validate button
                // whose server handler reads the chosen id from the posted event argument.
                Script script = new Script();
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchOrder"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchOrder", script.OpenPopUpWindowWithRequiredValueWithParams("OpenWindowSearchOrder", "Pop_SearchPurchaseOrders.aspx", btnValidateOrder.ClientID, txtOrder.ClientID, this.hdnSupplierId.ClientID, LocRM.GetString("NeedSupplierFirst"), "&Services=1", 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCurrency"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCurrency", script.OpenPopUpWindow("OpenWindowSearchCurrency", "Pop_AddCurrencies.aspx", btnValidateCurrency.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchBank"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchBank", script.OpenPopUpWindow("OpenWindowSearchBank", "Pop_AddBanks.aspx", btnValidateBank.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchIncoterm"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchIncoterm", script.OpenPopUpWindow("OpenWindowSearchIncoterm", "Pop_AddIncoterms.aspx", btnValidateIncoterm.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPayment"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchPayment", script.OpenPopUpWindow("OpenWindowSearchPayment", "Pop_AddPaymentTerms.aspx", btnValidatePayment.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchContract", script.OpenPopUpWindowWithRequiredValue("OpenWindowSearchContract", "Pop_SearchContract.aspx", btnValidateContract.ClientID, txtContract.ClientID, hdnDateInvoice.ClientID, LocRM.GetString("NeedDateFirst"), 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchObservations"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchObservations", script.OpenPopUpWindow("OpenWindowSearchObservations", "Pop_AddObservations.aspx", btnValidateObservations.ClientID, txtObservations.ClientID, 670, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplierLocation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchSupplierLocation", script.OpenPopUpWindowWithRequiredValue("OpenWindowSearchSupplierLocation", "Pop_SearchSuppliers.aspx", btnValidateSupplierLocation.ClientID + "&SCM=1", txtSupplierLocation.ClientID, hdnCustomerLocationId.ClientID, "You have to select a customer first", 900, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchDestinationLocation", script.OpenPopUpWindow("OpenWindowSearchDestinationLocation", "Pop_SearchLocations.aspx", btnValidateDestination.ClientID, txtDestinationLocation.ClientID, 900, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCustomerLocation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCustomerLocation", script.OpenPopUpWindow("OpenWindowSearchCustomerLocation", "Pop_SearchCustomers.aspx", btnValidateCustomerLocation.ClientID, txtCustomerLocation.ClientID, 900, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchCarrierLocation"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchCarrierLocation", script.OpenPopUpWindow("OpenWindowSearchCarrierLocation", "Pop_SearchCarriers.aspx", btnValidateCarrier.ClientID, txtCarrierLocation.ClientID, 700, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddAdvances"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddAdvances", script.OpenPopUpWindowWithRequiredValue("OpenWindowAddAdvances", "Pop_AddAdvance.aspx", hdnInvoiceId.ClientID, LocRM.GetString("NeedSupplierFirst"), 800, 550), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddPurchaseInvoiceDetails"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddPurchaseInvoiceDetails()", script.OpenPopUpWindow("OpenWindowAddPurchaseInvoiceDetails", "Out_AddPurchaseInvoiceDetails.aspx", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenPrintInvoice"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenPrintInvoice", script.OpenPopUpWindowWithoutQuotes("OpenPrintInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=F&Id='+ document.getElementById('" + this.hdnInvoiceId.ClientID + "').value", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenAuditInvoice"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenAuditInvoice", script.OpenPopUpWindowWithoutQuotes("OpenAuditInvoice", "'../../formas/Impresiondocumentos.aspx?Tipo=AF&Id='+ document.getElementById('" + this.hdnInvoiceId.ClientID + "').value", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenPart"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenPart", script.OpenPopUpWindowUnknowUrl("OpenPart", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentNew"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenCarrierDocumentNew", script.RedirectCarrierDocument("OpenCarrierDocumentNew", true, true, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID, hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenCarrierDocumentExist"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenCarrierDocumentExist", script.RedirectCarrierDocument("OpenCarrierDocumentExist", true, false, hdnInvoiceId.ClientID, hdnDestinationLocationId.ClientID, cmbCurrency.ClientID, hdnCarrierLocationId.ClientID, hdnSupplierId.ClientID, hdnCustomerId.ClientID, hdnCustomerLocationId.ClientID), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddDetails"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddDetails", script.OpenPopUpWindow("OpenWindowAddDetails", "Out_AddPurchaseInvoiceDetails.aspx", 800, 600), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddSerialNumbers"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddSerialNumbers", script.OpenPopUpWindow("OpenWindowAddSerialNumbers", "Pop_AddSerialNumbers.aspx", "grdEditSerialNumbers", 450, 350), true);
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddTaxes"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowAddTaxes", script.OpenPopUpWindow("OpenWindowAddTaxes", "Pop_AddTaxes.aspx", "grdEditTaxes", 450, 350), true);

                // The carrier search and inputs are hidden on every request, so a carrier can only
                // reach hdnCarrierLocationId through Show_Invoice.
                btnOpenSearchCarrier.Style.Add("display", "none");
                tableCarrierBack.Visible = lblCarrierNumber.Visible = txtCarrierLocation.Visible = btnValidateCarrier.Visible = 
                    lblCarrierName.Visible = lblCarrierAddress.Visible = lblCarrierCity.Visible = lblCarrierZipCode.Visible =
                    lblCarrierState.Visible = lblCarrierCountry.Visible = false; ;
                // First request only: captions, validator tooltips, catalogs and the prefilled
                // invoice are set up here. Postbacks rely on ViewState to keep all of these.
                if (!this.Page.IsPostBack)
                {
                    // The title depends on ExtraCharges and is copied into lblTitulo.
                    this.Title = this.ExtraCharges ? SupplyTrack.Resources.SupplyTrack.SCMInvoice_extracharges : LocRM.GetString("FacturasCompraSCM");
                    lblTitulo.InnerHtml = Title;
                    btnOpenSearchCarrier.Visible = txtCarrierLocation.Enabled = btnValidateCarrier.Visible = false;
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
                    hdnlblOrders.Value = LocRM.GetString("Ordenes");
                    hdnLink.Value = LocRM.GetString("Ligar");
                    hdnUnlink.Value = LocRM.GetString("Desligar");
                    hdnModify.Value = LocRM.GetString("Modificar");
                    hdnEdit.Value = LocRM.GetString("Editar");

                    // The exchange-rate label always starts from USD, and the company's currency
                    // code is shown after the box.
                    lblUSDExchangeRate.Text = "1 USD =";
                    lblUSDExchangeRate.Width = Unit.Pixel(40);

                    // The session company's currency from settings decides the code shown next to
                    // the exchange rate. The code treats -1 as no currency configured and shows
                    // CustomerCurrencyNotDefined instead. Session["IdCompania"] must be set and
                    // numeric.
                    int idCompania = int.Parse(Session["IdCompania"].ToString());
                    SettingsBLL sBLL = new SettingsBLL(SupplyTrackPage.getLoginInfo());
                    int idCustomerCurrency = sBLL.SelectIdCurrency(idCompania);

                    if (idCustomerCurrency == -1)
                    {
                        lblExceptions.Text = SupplyTrack.Resources.SupplyTrack.CustomerCurrencyNotDefined;
                    }
                    else
                    {
                        CatCurrencyBLL currencyBLL = new CatCurrencyBLL(SupplyTrackPage.getLoginInfo());
                        CatCurrency currency = new CatCurrency();
                        currency = currencyBLL.SelectCurrency(idCustomerCurrency, DateTime.Now);

                        // The code label and box widths change only when the currency has an ISO
                        // code.
                        if (currency.CodigoISO3 != String.Empty)
                        {
                            lblExchangeCurrency.Text = currency.CodigoISO3;
                            lblExchangeCurrency.Width = Unit.Pixel(25);
                            txtCurrencyChange.Width = Unit.Pixel(100);
                        }
                    }

                    btnDeleteSupplier.Text = LocRM.GetString("ClearSupplier");

                    // Tooltips are set once on the first request; they are kept in ViewState
                    // afterwards.
                    requiredtxtInvoiceNumber.ToolTip = LocRM.GetString("InvoiceNumberRequired");
                    vldRequieredInvoiceDate.ToolTip = LocRM.GetString("InvoiceDateRequired");
                    vldCurrency.ToolTip = LocRM.GetString("CurrencyRequired");
                    vldCurrencyFactor.ToolTip = LocRM.GetString("CurrencyFactorRequired");
                    vldPaymentTerms.ToolTip = LocRM.GetString("PaymentTermsRequired");
                    vldIncoterms.ToolTip = LocRM.GetString("IncotermRequired");
                    vldAdvances.ToolTip = LocRM.GetString("PaymentAdvancesRequired");
                    rfvSupplierLocation.ToolTip = LocRM.GetString("SupplierRequired");
                    rfvDestinationLocation.ToolTip = LocRM.GetString("DestinationRequired");
                    rfvCustomerLocation.ToolTip = LocRM.GetString("CustomerRequired");
                    rfvCurrencyChange.ToolTip = LocRM.GetString("TipoCambioRequerido");
                    // The combos are filled before any source is loaded, because Show_Invoice
                    // selects currency, payment terms and bank only when the value is already
                    // among the items.
                    this.Fill_Currencies();
                    this.Fill_Incoterms();
                    this.Fill_Banks();
                    this.Fill_PaymentTerms();
                    // Only the add-form dropdown is filled here; the grid's edit dropdowns are
                    // filled in grdRetentions_RowDataBound.
                    this.Fill_Retentions(ddlRetention);
                    // The grid is bound to the retention list, which is still empty on the first
                    // request.
                    grdRetentions.DataSource = lstRelRetention;
                    grdRetentions.DataBind();
                    // The calendar defaults to today; btnApply_Click saves its SelectedDate as the
                    // invoice date.
                    this.dteInvoice.SelectedDate = DateTime.Now;
                    // Any supplier id left in session from another page is dropped before the
                    // source is loaded.
                    if (Session["tmpIdSupplier"] != null)
                        Session.Remove("tmpIdSupplier");
                    // Only one source is used: the first that matches in the order idBl,
                    // idPrepedimento, IdInsurance, selectedIds, selectedIdsBL. Example:
                    // ?idPrepedimento=5&selectedIds=1,2 builds from 5 alone.
                    if (this.IdBL > 0)
                        Fill_InvoiceFromBL(this.IdBL);
                    else if (this.IdPrepedimento > 0)
                    {
                        // A lone prepedimento goes through the list overload, so it follows the
                        // same extra-charges and session-entity rules as a multi-selection.
                        IList<int> lstIdPedimento = new List<int>();
                        lstIdPedimento.Add(IdPrepedimento);
                        Fill_InvoiceFromPrepedimento(lstIdPedimento);
                    }
                    else if (this.IdInsurance > 0)
                    {
                        FillInvoiceFromGlobalInsurance(IdInsurance);
                    }
                    else if (this.LstIdPrepedimento.Count > 0)
                        Fill_InvoiceFromPrepedimento(this.LstIdPrepedimento);
                    else if (this.LstIdBL.Count > 0)
                        Fill_InvoiceFromBL(this.LstIdBL);
                }
                // Registered after the first-load block on every request, using the server value
                // of hdnInvoiceId at this point of the request.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenAddImages"))
                    ClientScript.RegisterClientScriptBlock(GetType(), "OpenAddImages", script.OpenPopUpWindow("OpenAddImages", "Pag_AttachFile.aspx?DocType=" + DocumentGeneralType.PURCHASEINVOICE + "&Id=" + hdnInvoiceId.Value, 800, 600), true);
            }
            catch (SupplyTrackValidationException error)
            {
                // Only validation exceptions become a message; any other exception leaves the
                // page.
                this.lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Agrega una retención a la lista
        /// </summary>
        protected void btnAddRetention_Click(object sender, EventArgs e)
        {
            // Page validity includes cuvRepeatedRetention, so a retention already in the list is
            // rejected before anything is added.
            if (!IsValid)
                return;
            LoginInfo loginInfo = getLoginInfo();
            RelRetentionInvoice retentionInvoice = new RelRetentionInvoice();
            CatRetentionBLL retentionBLL = new CatRetentionBLL(loginInfo);

            // The dropdown value is parsed as the retention id, so the placeholder "-1" would be
            // parsed too if the validators let it through.
            retentionInvoice.IdRetention = int.Parse(ddlRetention.SelectedValue);
            // The name is taken from the selected item's text, so the grid can show it without
            // another catalog lookup.
            retentionInvoice.RetentionName = ddlRetention.Items.FindByValue(ddlRetention.SelectedValue).Text;
            // The amount is parsed in the session culture; a text the culture cannot read throws
            // FormatException, which no catch here handles.
            retentionInvoice.Amount = decimal.Parse(txtAmountRetention.Text);
            // Add changes the list held in ViewState, because the getter returns the stored list.
            lstRelRetention.Add(retentionInvoice);
            grdRetentions.DataSource = lstRelRetention;
            grdRetentions.DataBind();

            // The BLL recomputes the total after each change, and it is shown with three decimals.
            lblRetentionValue.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");

            // The form is reset for the next entry: no selection and an amount of three-decimal
            // zero.
            ddlRetention.SelectedIndex = -1;
            txtAmountRetention.Text = Convert.ToDecimal(0).ToString("N3");

        }
        /// <summary>
        /// Valida si la retención esta repetida
        /// </summary>
        protected void cuvRepeatedRetention_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // rowIndex is -1 for the add-form validator; for a copy placed inside a grid row it is
            // that row's index. Both go to isRetentionRepeated with the list and the id. Example:
            // a save of row 2 that keeps its own retention passes rowIndex 2.
            int rowIndex = ((source as CustomValidator) == cuvRepeatedRetention ? -1 : (((source as CustomValidator).NamingContainer) as GridViewRow).RowIndex);
            // args.Value is the validated dropdown's value, parsed as the retention id; the
            // placeholder gives -1.
            int idRetention = int.Parse(args.Value);
            args.IsValid = RelRetentionInvoiceBLL.isRetentionRepeated(lstRelRetention, idRetention, rowIndex) == false;

        }
        /// <summary>
        /// Recarga los combobox de la modificación de retenciones
        /// </summary>
        protected void grdRetentions_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            if (e.Row.RowType == DataControlRowType.DataRow)
            {
                // A bitwise test is used because an edited alternating row has both the Edit and
                // Alternate flags set.
                if ((e.Row.RowState & DataControlRowState.Edit) == DataControlRowState.Edit)
                {
                    DropDownList grdddlRetention = e.Row.FindControl("ddlGrdRetention") as DropDownList;
                    // The edit row's dropdown is filled on each bind and then set to the retention
                    // of the row being edited.
                    Fill_Retentions(grdddlRetention);
                    grdddlRetention.SelectedValue = (e.Row.DataItem as RelRetentionInvoice).IdRetention.ToString();
                }
            }
        }
        /// <summary>
        /// Nuevo modo de edición de la retención
        /// </summary>
        protected void grdRetentions_RowEditing(object sender, GridViewEditEventArgs e)
        {
            try
            {
                // A GridView keeps no data source between postbacks, so every change of state
                // rebinds from lstRelRetention.
                grdRetentions.EditIndex = e.NewEditIndex;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Cancela la edición
        /// </summary>
        protected void grdRetentions_RowCancelingEdit(object sender, GridViewCancelEditEventArgs e)
        {
            try
            {
                // EditIndex -1 leaves edit mode, and the rebind shows all rows read-only again.
                grdRetentions.EditIndex = -1;
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Finaliza la edición de la retención
        /// </summary>
        protected void grdRetentions_RowUpdating(object sender, GridViewUpdateEventArgs e)
        {
            // Validation guards the update, including the repeated-retention check run for this
            // row.
            if (!IsValid)
                return;
                    LoginInfo loginInfo = getLoginInfo();
                    int editIndex = e.RowIndex;
                    try
                    {
                        // The grid row index is used as the list index, which matches because the
                        // grid is bound straight from lstRelRetention in list order.
                        GridViewRow gdvRow = grdRetentions.Rows[editIndex];
                        DropDownList ddlGrdRetention = gdvRow.FindControl("ddlGrdRetention") as DropDownList;
                        lstRelRetention[editIndex].IdRetention = int.Parse(ddlGrdRetention.SelectedValue);
                        lstRelRetention[editIndex].RetentionName = ddlGrdRetention.Items.FindByValue(ddlGrdRetention.SelectedValue).Text;
                        // The amount text is parsed in the session culture; text that is not a
                        // number throws FormatException, which the catch below does not cover.
                        lstRelRetention[editIndex].Amount = decimal.Parse(((TextBox)gdvRow.FindControl("txtGrdAmountRetention")).Text);

                        lblRetentionValue.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");

                        grdRetentions.EditIndex = -1;
                        grdRetentions.DataSource = lstRelRetention;
                        grdRetentions.DataBind();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
                        // Cancel keeps the grid in edit mode while the validation message is
                        // shown.
                        e.Cancel = true;
                    }
        }
        /// <summary>
        /// Elimina la retención
        /// </summary>
        protected void grdRetentions_RowDeleting(object sender, GridViewDeleteEventArgs e)
        {
            try
            {
                // Removes by grid row index, with the same list order as above, then rebinds and
                // recomputes the total.
                lstRelRetention.RemoveAt(e.RowIndex);
                grdRetentions.DataSource = lstRelRetention;
                grdRetentions.DataBind();
                lblRetentionValue.Text = RelRetentionInvoiceBLL.calculateTotalRetentions(lstRelRetention).ToString("N3");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessages.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Calcula el factor de la moneda seleccionada
        /// </summary>
        protected void cmbCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Parses the selected currency id and looks up that currency's factor for the
                // invoice date; the placeholder "-1" is parsed and looked up like any other id.
                int idCurrency = int.Parse(this.cmbCurrency.SelectedValue);
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                CatCurrencyBLL curBLL = new CatCurrencyBLL(loginInfo);
                CatCurrency curFactor = null;
                // An empty or unreadable invoice date falls back to now, so the factor and the
                // exchange rate below are both taken for today.
                DateTime curDate; try { curDate = DateTime.Parse(this.txtInvoiceDate.Text); } catch { curDate = DateTime.Now; }
                try { curFactor = curBLL.SelectCurrency(idCurrency, curDate); }
                catch (SupplyTrackValidationException error)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
                }
                if (curFactor != null)
                {
                    // A currency with an ISO code shows a label such as "1 EUR =" at 40px with a
                    // 100px box. Without a code the label shrinks to 1px and the box grows to
                    // 140px, so the pair keeps roughly the same width (140 against 141).
                    if (curFactor.CodigoISO3 != string.Empty)
                    {
                        lblCurrencyConversion.Width = Unit.Pixel(40);
                        this.txtCurrencyFactor.Width = Unit.Pixel(100);
                        this.lblCurrencyConversion.Text = "1 " + curFactor.CodigoISO3 + " =";
                    }
                    else
                    {
                        lblCurrencyConversion.Width = Unit.Pixel(1);
                        this.txtCurrencyFactor.Width = Unit.Pixel(140);
                        this.lblCurrencyConversion.Text = string.Empty;
                    }
                }

                TipoCambioBLL tcBLL = new TipoCambioBLL(loginInfo);
                // The exchange rate comes from TipoCambioBLL for the same date and does not depend
                // on the chosen currency.
                this.txtCurrencyChange.Text = tcBLL.SelectExchangeRate(curDate).TipoDeCambio.ToString();

                // The factor text is overwritten only when the lookup returned a currency, so a
                // failed lookup keeps the previous factor.
                if (curFactor != null)
                    this.txtCurrencyFactor.Text = curFactor.Factor.ToString();
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Busca la moneda de acuerdo al id obtenido
        /// </summary>
        protected void btnValidateCurrency_Click(object sender, EventArgs e)
        {
            try
            {
                // The search popup posts the chosen id as the event argument; it must be present,
                // since Trim on a missing one throws, and an empty one does nothing. An id not yet
                // among the items makes the catalog reload once before the search is tried again.
                String postEventSourceID = Request.Params[postEventArgumentID].Trim();
                if (postEventSourceID != string.Empty)
                {
                    ListItem item = cmbCurrency.Items.FindByValue(postEventSourceID);
                    if (item == null)
                    {
                        cmbCurrency.Items.Clear();
                        Fill_Currencies();
                        item = cmbCurrency.Items.FindByValue(postEventSourceID);
                    }
                    if (item != null)
                    {
                        this.cmbCurrency.SelectedValue = item.Value;
                        // The change handler is called so that the factor and exchange rate follow
                        // the new currency.
                        this.cmbCurrency_SelectedIndexChanged(sender, e);
                    }
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Busca el banco de acuerdo al id oobtenido
        /// </summary>
        protected void btnValidateBank_Click(object sender, EventArgs e)
        {
            try
            {
                // Same reload-once-and-retry lookup as btnValidateCurrency_Click, with no
                // follow-up handler.
                String postEventSourceID = Request.Params[postEventArgumentID].Trim();
                if (postEventSourceID != string.Empty)
                {
                    ListItem item = cmbBank.Items.FindByValue(postEventSourceID);
                    if (item == null)
                    {
                        cmbBank.Items.Clear();
                        Fill_Banks();
                        item = cmbBank.Items.FindByValue(postEventSourceID);
                    }
                    if (item != null)
                    {
                        this.cmbBank.SelectedValue = item.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Busca el incoterm de acuerdo al id obtenido
        /// </summary>
        protected void btnValidateIncoterm_Click(object sender, EventArgs e)
        {
            try
            {
                // Same reload-once-and-retry lookup for incoterms; an id still missing after the
                // reload leaves the selection unchanged.
                String postEventSourceID = Request.Params[postEventArgumentID].Trim();
                if (postEventSourceID != string.Empty)
                {
                    ListItem item = cmbIncoterm.Items.FindByValue(postEventSourceID);
                    if (item == null)
                    {
                        cmbIncoterm.Items.Clear();
                        Fill_Incoterms();
                        item = cmbIncoterm.Items.FindByValue(postEventSourceID);
                    }
                    if (item != null)
                    {
                        this.cmbIncoterm.SelectedValue = item.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Busca la observación de acuerdo al id obtenido
        /// </summary>
        protected void btnValidateObservations_Click(object sender, EventArgs e)
        {
            try
            {
                // Loads the observation whose id was posted and copies its description into the
                // text box; a non-numeric argument throws FormatException.
                String postEventSourceID = Request.Params[postEventArgumentID].Trim();
                if (postEventSourceID != string.Empty)
                {
                    CatObservationBLL catObservationBLL = new CatObservationBLL(SupplyTrackPage.getLoginInfo());
                    CatObservation catObservation = null;

                    try
                    {
                        catObservation = catObservationBLL.Select(int.Parse(postEventSourceID));
                    }
                    catch (SupplyTrackValidationException valError)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                    }

                    if (catObservation != null)
                        this.txtObservations.Text = catObservation.Description;
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Busca la condición de pago de acuerdo al id obtenido
        /// </summary>
        protected void btnValidatePayment_Click(object sender, EventArgs e)
        {
            try
            {
                // Same reload-once-and-retry lookup used for banks, applied to payment terms.
                String postEventSourceID = Request.Params[postEventArgumentID].Trim();
                if (postEventSourceID != string.Empty)
                {
                    ListItem item = cmbPaymentTerms.Items.FindByValue(postEventSourceID);
                    if (item == null)
                    {
                        cmbPaymentTerms.Items.Clear();
                        Fill_PaymentTerms();
                        item = cmbPaymentTerms.Items.FindByValue(postEventSourceID);
                    }
                    if (item != null)
                    {
                        this.cmbPaymentTerms.SelectedValue = item.Value;
                    }
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Busca el contrato de acuerdo al id obtenido
        /// </summary>
        protected void btnValidateContract_Click(object sender, EventArgs e)
        {
            try
            {
                String postEventSourceID;
                // Uses the typed txtContract text when the event argument is missing or empty;
                // either way the value is parsed as the contract id.
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty))
                    postEventSourceID = Request.Params[postEventArgumentID].Trim();
                else
                    postEventSourceID = txtContract.Text;
                if (postEventSourceID != string.Empty)
                {
                    ContratoBLL catContractBLL = new ContratoBLL(SupplyTrackPage.getLoginInfo());
                    Contrato contract = null;

                    try
                    {
                        contract = catContractBLL.Select(int.Parse(postEventSourceID));
                    }
                    catch (SupplyTrackValidationException valError)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                    }

                    // The contract number replaces the id in the box, so a later typed search
                    // would parse a number rather than an id.
                    if (contract != null)
                        this.txtContract.Text = contract.Numero;
                    
                    IList<User> lstUser = new List<User>();
                    UserFinder userFinder = new UserFinder();
                    UserBLL userBLL = new UserBLL(SupplyTrackPage.getLoginInfo());

                    // Buyer, incoterm, currency and payment terms are copied from the contract.
                    // Each value that is missing from its combo adds a message to
                    // lblHeaderMessages, joined by " / ", and resets that combo to the
                    // placeholder. Example: an unknown incoterm and an unknown currency give the
                    // IncotermNotFound text, " / ", then the CurrencyNotFound text.
                    if (String.IsNullOrEmpty(contract.Comprador))
                    {
                        lblHeaderMessages.Text += ((lblHeaderMessages.Text.Trim() != string.Empty) ? " / " : "") + LocRM.GetString("PurchaserNotFound");
                        this.txtAutoCompBuyer.Clear();
                    }
                    else {
                        userFinder.Login = contract.Comprador;
                        lstUser = userBLL.SelectByLogin(userFinder);
                        // The first user with the contract's buyer login fills the autocomplete's
                        // id and text.
                        if (lstUser.Count > 0)
                        {
                            this.txtAutoCompBuyer.valueID = lstUser[0].Login;
                            this.txtAutoCompBuyer.Text = lstUser[0].Name;
                        }
                    }
                    if (this.cmbIncoterm.Items.FindByValue(contract.IdIncoterm.ToString()) != null)
                    {
                        this.cmbIncoterm.SelectedValue = contract.IdIncoterm.ToString();
                    }
                    else
                    {
                        lblHeaderMessages.Text += ((lblHeaderMessages.Text.Trim() != string.Empty) ? " / " : "") + LocRM.GetString("IncotermNotFound");
                        this.cmbIncoterm.SelectedValue = "-1";
                    }
                    if (this.cmbCurrency.Items.FindByValue(contract.IdMoneda.ToString()) != null)
                    {
                        this.cmbCurrency.SelectedValue = contract.IdMoneda.ToString();
                    }
                    else
                    {
                        lblHeaderMessages.Text += ((lblHeaderMessages.Text.Trim() != string.Empty)?" / ":"") + LocRM.GetString("CurrencyNotFound");
                        this.cmbCurrency.SelectedValue = "-1";
                    } 
                    if (this.cmbPaymentTerms.Items.FindByValue(contract.IdFormaPago.ToString()) != null)
                    {
                        this.cmbPaymentTerms.SelectedValue = contract.IdFormaPago.ToString();
                    }
                    else
                    {
                        lblHeaderMessages.Text += ((lblHeaderMessages.Text.Trim() != string.Empty) ? " / " : "") + LocRM.GetString("PaymentTermsNotFound");
                        this.cmbPaymentTerms.SelectedValue = "-1";
                    }
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Busca la orden de compra de acuerdo al id o al número obtenido
        /// </summary>
        protected void btnValidateOrder_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears both header messages, then finds the order either by the id posted from
                // the search popup or by the typed order number.
                lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = string.Empty;
                String postEventSourceID = string.Empty;
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty))
                    postEventSourceID = Request.Params[postEventArgumentID].Trim();
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                OrdenCompra order = null;

                if (postEventSourceID != string.Empty)
                {
                    OrdenCompraBLL orderBLL = new OrdenCompraBLL(loginInfo);
                    try
                    {
                        order = orderBLL.Select(int.Parse(postEventSourceID));
                    }
                    catch (SupplyTrackValidationException valError)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                    }
                }
                else if (!txtOrder.Text.Equals(string.Empty))
                {
                    FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                    try
                    {
                        // With a supplier already chosen, the number is searched within that
                        // supplier; without one, it is searched across suppliers.
                        if (!hdnSupplierId.Value.Equals(string.Empty))
                            order = purchaseInvoiceBLL.SelectOrder(int.Parse(hdnSupplierId.Value), txtOrder.Text);
                        else
                            order = purchaseInvoiceBLL.SelectOrder(txtOrder.Text);
                        // With no supplier yet, the order's supplier locations decide the next
                        // step: exactly one is applied at once, and several open the location
                        // search for that supplier when the page comes back.
                        if (hdnSupplierId.Value.Equals(string.Empty) && order != null)
                        {
                            UbicacionFinder locationsf = new UbicacionFinder();
                            UbicacionBLL locationsbl = new UbicacionBLL(loginInfo);
                            locationsf.IdEntidadUbicacion = order.IdProveedor;
                            IList<Ubicacion> customerLocations = locationsbl.Select(locationsf);
                            if (customerLocations.Count == 1)
                            {
                                // This branch runs only when no event argument was posted, so the
                                // supplier handler reads this hidden value and keeps the part
                                // before the comma: "345,1" gives "345". Show_Supplier then
                                // rewrites the field without the suffix before it is parsed into
                                // session.
                                hdnSupplierLocationId.Value = customerLocations[0].IdUbicacion.ToString() + ",1";
                                btnValidateSupplierLocation_Click1(sender, e);
                            }
                            else
                            {
                                Script script = new Script();
                                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchDestinationLocationByOrder"))
                                {
                                    // Both are startup scripts, run once the returned page loads:
                                    // the first defines the popup function for the supplier's
                                    // locations and the second calls it.
                                    ClientScript.RegisterStartupScript(GetType(), "OpenWindowSearchDestinationLocationByOrder", script.OpenPopUpWindow("OpenWindowSearchDestinationLocationByOrder", "Pop_SearchLocations.aspx", btnValidateSupplierLocation.ClientID + "&IdEntidadUbicacion="+ order.IdProveedor, txtDestinationLocation.ClientID, 700, 550), true);
                                    ClientScript.RegisterStartupScript(GetType(), "ExecuteFunction", "OpenWindowSearchDestinationLocationByOrder();", true);
                                }
                            }
                        }
                    }
                    catch (SupplyTrackValidationException valError)
                    {
                        lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                    }
                }
                // Customer, incoterm, payment terms, currency, destination and buyer all follow
                // the order; a combo that lacks the order's value goes back to "-1".
                if (order != null)
                {
                    this.hdnCustomerLocationId.Value = order.IdUbicacionCompania.ToString();
                    // The page is passed as sender so the customer handler uses the hidden id set
                    // just before, not the order id that may have been posted.
                    btnValidateCustomerLocation_Click1(this, new EventArgs());
                    if (this.cmbIncoterm.Items.FindByValue(order.IdIncoterm.ToString()) != null)
                        this.cmbIncoterm.SelectedValue = order.IdIncoterm.ToString();
                    else
                        this.cmbIncoterm.SelectedValue = "-1";
                    if (this.cmbPaymentTerms.Items.FindByValue(order.IdFormaPago.ToString()) != null)
                    {
                        this.cmbPaymentTerms.SelectedValue = order.IdFormaPago.ToString();
                        this.cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
                    }
                    else
                        this.cmbPaymentTerms.SelectedValue = "-1";
                    if (this.cmbCurrency.Items.FindByValue(order.IdMoneda.ToString()) != null)
                        this.cmbCurrency.SelectedValue = order.IdMoneda.ToString();
                    else
                        this.cmbCurrency.SelectedValue = "-1";
                    this.hdnDestinationLocationId.Value = order.IdUbicacion.ToString();
                    this.txtOrder.Text = order.NumeroOrden;
                    // The destination is resolved from the order's location, and then the currency
                    // handler refreshes the factor and exchange rate for the selected currency.
                    btnValidateDestination_Click1(this, new EventArgs());
                    this.cmbCurrency_SelectedIndexChanged(this, new EventArgs());

                    IList<User> lstUser = new List<User>();
                    UserFinder userFinder = new UserFinder();
                    UserBLL userBLL = new UserBLL(loginInfo);

                    if (String.IsNullOrEmpty(order.Login))
                    {
                        // A blank login writes PurchaserNotFound into both message labels,
                        // replacing anything written before.
                        lblExceptions.Text = lblHeaderMessages.Text = LocRM.GetString("PurchaserNotFound");
                        this.txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        userFinder.Login = order.Login;
                        lstUser = userBLL.SelectByLogin(userFinder);
                        if (lstUser.Count > 0)
                        {
                            this.txtAutoCompBuyer.valueID = lstUser[0].Login;
                            this.txtAutoCompBuyer.Text = lstUser[0].Name;
                        }
                    }
                    // The order id goes into hdnOrderId and, parsed, into Session["tmpOpenOrders"]
                    // in one statement.
                    Session["tmpOpenOrders"] = int.Parse(hdnOrderId.Value = order.IdOrden.ToString());
                }
                else
                    lblHeaderMessagesInvoiceData.Text = lblHeaderMessages.Text = LocRM.GetString("OrderNotFound");

            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Hace la búsqueda del proveedor de acuerdo al id obtenido
        /// </summary>
        protected void btnValidateSupplierLocation_Click1(object sender, EventArgs e)
        {
            // Finds a supplier location from the posted id, the hidden id or the typed number, and
            // shows it through Show_Supplier. A non-empty event argument wins over
            // hdnSupplierLocationId whoever the sender is. sameSupplier is set to true before any
            // use, so the BLL always receives true.
            bool sameSupplier = false;
            
            try
            {
                String[] postEventSource;
                String postEventSourceID;
                sameSupplier = true;

                if ((object)Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
                {
                    postEventSource = Request.Params[postEventArgumentID].Trim().Split(',');
                }
                else
                    postEventSource = hdnSupplierLocationId.Value.Split(',');

                // Only the part before the first comma is taken as the id: "345,1" gives "345",
                // and a plain "345" stays as it is.
                postEventSourceID = postEventSource[0];
                // The old supplier id is dropped from session first, so a failed lookup leaves no
                // supplier id there.
                if (Session["tmpIdSupplier"] != null)
                    Session.Remove("tmpIdSupplier");


                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                if (postEventSourceID != string.Empty || txtSupplierLocation.Text.Trim() != string.Empty)
                {
                    if (postEventSourceID != string.Empty)
                    {
                        UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        // A lookup by id expects exactly one location. Several matches report
                        // SeveralLocationsWithTheSameNumberFound, and none reports
                        // ProveedorNoEncontrado with the typed text HTML-encoded.
                        ubicacionFinder.IdUbicacion = System.Convert.ToInt32(postEventSourceID);
                        IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
                        try
                        {
                            lstUbicacion = ubicacionBLL.Select(ubicacionFinder);
                        }
                        catch (SupplyTrackValidationException valError)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                        }
                        if (lstUbicacion != null && lstUbicacion.Count == 1)
                        {
                            Show_Supplier(lstUbicacion[0]);
                        }
                        else
                        {
                            if (lstUbicacion != null && lstUbicacion.Count > 1)
                                lblExceptions.Text = SupplyTrack.Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                                lblExceptions.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + Server.HtmlEncode(txtSupplierLocation.Text);
                            return;
                        }
                    }
                    else
                    {
                        //proveedor del mismo proveedor de la factura
                        FacturaCompraBLL factCompraBLL = new FacturaCompraBLL(loginInfo);
                        int idBill = int.Parse(hdnInvoiceId.Value.Equals(string.Empty) ? "-1" : hdnInvoiceId.Value);
                        
                        IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
                        try
                        {
                            // In a search by number, hdnSameSupplier and hdnCustomerId are parsed
                            // here, so both must hold numbers, as written by Show_Invoice and
                            // Show_Customer; otherwise int.Parse throws FormatException.
                            lstUbicacion = factCompraBLL.SelectSupplierSameInvoice(int.Parse(hdnSameSupplier.Value), int.Parse(hdnCustomerId.Value), txtSupplierLocation.Text.Trim(), sameSupplier);
                        }
                        catch (SupplyTrackValidationException valError)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                        }
                        if (lstUbicacion != null && lstUbicacion.Count == 1)
                        {
                            Show_Supplier(lstUbicacion[0]);
                        }
                        else
                        {
                            if (lstUbicacion != null && lstUbicacion.Count > 1)
                                lblExceptions.Text = SupplyTrack.Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                                lblExceptions.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + Server.HtmlEncode(txtSupplierLocation.Text);
                            return;
                        }
                    }
                    // After a successful lookup, the supplier and location ids are stored in
                    // session and earlier messages are cleared; every failure has already returned
                    // before this point.
                    if (!hdnSupplierId.Value.Trim().Equals(string.Empty))
                        Session.Add("tmpIdSupplier", int.Parse(hdnSupplierId.Value));
                    if (!hdnSupplierLocationId.Value.Trim().Equals(string.Empty))
                        Session.Add("tmpIdLocationSupplier", int.Parse(hdnSupplierLocationId.Value));
                    lblExceptions.Text = string.Empty;
                }
                else
                {
                    // With nothing to search, the handler reports not found and puts the last
                    // accepted number back into the box.
                    lblExceptions.Text = LocRM.GetString("ProveedorNoEncontrado") + " " + Server.HtmlEncode(txtSupplierLocation.Text);
                    txtSupplierLocation.Text = hdnSupplierLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Hace la búsqueda del cliente de acuerdo al id obtenido
        /// </summary>
        protected void btnValidateCustomerLocation_Click1(object sender, EventArgs e)
        {
            // Same three-way lookup as the supplier handler, with two differences: the posted
            // event argument is used only when the sender is not the page, and a search by number
            // goes through SelectCustomer with the current supplier id, or -1 when there is none.
            bool sameSupplier = false;
            
            try
            {
                sameSupplier = true;
                String[] postEventSource;
                String postEventSourceID;

                // Show_Invoice and btnValidateOrder_Click pass the page as sender, so they always
                // use hdnCustomerLocationId, even when the postback carried an event argument
                // meant for another control.
                if ((object)Request.Params[postEventArgumentID] != null && !sender.Equals(this))
                    postEventSourceID = Request.Params[postEventArgumentID].Trim();
                else
                    postEventSourceID = hdnCustomerLocationId.Value;


                if (Session["tmpIdCustomer"] != null)
                    Session.Remove("tmpIdCustomer");

                if (postEventSourceID != string.Empty || txtCustomerLocation.Text.Trim() != string.Empty)
                {                    
                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                    UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                    if (postEventSourceID != string.Empty)
                    {
                        UbicacionFinder ubicacionFinder = new UbicacionFinder();
                        ubicacionFinder.IdUbicacion = Convert.ToInt32(postEventSourceID);

                        IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
                        try
                        {
                            lstUbicacion = ubicacionBLL.Select(ubicacionFinder);
                        }
                        catch (SupplyTrackValidationException valError)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                        }

                        // One match is shown, several report duplicates, and none reports the
                        // typed text; each failure returns before the session keys and the
                        // destination copy below.
                        if (lstUbicacion != null && lstUbicacion.Count > 0)
                        {
                            if (lstUbicacion.Count == 1)
                            {
                                Show_Customer(lstUbicacion[0]);
                            }
                            else
                            {
                                lblExceptions.Text = SupplyTrack.Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else
                        {
                            lblExceptions.Text = LocRM.GetString("ClienteNoEncontrado") + " " + Server.HtmlEncode(txtCustomerLocation.Text);
                            return;
                        }
                    }
                    else
                    {
                        FacturaCompraBLL factCompraBLL = new FacturaCompraBLL(loginInfo);

                        IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
                        int idSupplier = !hdnSupplierId.Value.Equals(string.Empty) ? int.Parse(hdnSupplierId.Value) : -1;
                        try
                        {
                            // Matches are searched by the typed customer text, filtered by the
                            // current supplier id, with sameSupplier always true.
                            lstUbicacion = factCompraBLL.SelectCustomer(idSupplier, txtCustomerLocation.Text, sameSupplier);
                        }
                        catch (SupplyTrackValidationException valError)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                        }

                        if (lstUbicacion != null && lstUbicacion.Count == 1)
                        {
                            Show_Customer(lstUbicacion[0]);
                        }
                        else
                        {
                            if (lstUbicacion != null && lstUbicacion.Count > 1)
                                lblExceptions.Text = SupplyTrack.Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                                lblExceptions.Text = LocRM.GetString("ClienteNoEncontrado") + " " + Server.HtmlEncode(txtCustomerLocation.Text);
                            return;
                        }
                    }
                    // A successful lookup clears the message label.
                    lblExceptions.Text = string.Empty;
                }
                else
                {
                    lblExceptions.Text = LocRM.GetString("ClienteNoEncontrado") + " " + Server.HtmlEncode(txtCustomerLocation.Text);
                    txtCustomerLocation.Text = hdnCustomerLocationNumber.Value;
                }
                // The supplier input is enabled only once both customer ids are known, because the
                // supplier search requires a customer.
                if ((!hdnCustomerLocationId.Value.Equals(string.Empty)) && (!hdnCustomerId.Value.Equals(string.Empty)))
                {
                    this.txtSupplierLocation.Enabled = true;
                    this.btnValidateSupplierLocation.Enabled = true;
                }
                // Session keys are refreshed from the hidden fields. The nothing-entered branch
                // also reaches this point and stores whatever the fields still hold.
                if (!hdnCustomerId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdCustomer", int.Parse(hdnCustomerId.Value));
                if (!hdnCustomerLocationId.Value.Trim().Equals(string.Empty))
                    Session.Add("tmpIdLocationCustomer", int.Parse(hdnCustomerLocationId.Value));

                // se revisa si es igual al destino
                if (ckbSameAsCustomer.Checked)
                {
                    // The checkbox is passed as sender so the destination handler reads the hidden
                    // id just copied, not the posted argument.
                    hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                    btnValidateDestination_Click1(ckbSameAsCustomer, e);
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Hace la búsqueda del transportista de acuerdo al id obtenido
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            // Unlike the location handlers, any non-null event argument is used here, even an
            // empty one, and an empty one then leads to the typed-number search. Messages are
            // appended with += rather than replaced.
            try
            {
                String postEventSourceID;
                if ((object)Request.Params[postEventArgumentID] != null)
                    postEventSourceID = Request.Params[postEventArgumentID].Trim();
                else
                    postEventSourceID = hdnCarrierLocationId.Value;
                if (postEventSourceID != string.Empty || txtCarrierLocation.Text.Trim() != string.Empty)
                {                    
                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                    TransportistaBLL transSupplierBLL = new TransportistaBLL(loginInfo);
                    if (postEventSourceID != string.Empty)
                    {
                        Transportista transportSupplier = null;

                        try
                        {
                            // A lookup by id that returns null reports not found and restores the
                            // last accepted number.
                            transportSupplier = transSupplierBLL.Select(Convert.ToInt32(postEventSourceID));
                        }
                        catch (SupplyTrackValidationException valError)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                        }

                        if (transportSupplier != null)
                        {
                            Show_Carrier(transportSupplier);
                        }
                        else
                        {
                            lblExceptions.Text += LocRM.GetString("TransportistaNoEncontrado") + " " + Server.HtmlEncode(txtCarrierLocation.Text);
                            txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        // The typed-number search is limited to the session's company; more than
                        // one carrier with that number is reported as a duplicate.
                        EntidadFinder entityFinder = new EntidadFinder();
                        entityFinder.NumeroEntidad = txtCarrierLocation.Text.Trim();
                        entityFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());

                        IList<Transportista> lstTransport = new List<Transportista>();
                        try
                        {
                            lstTransport = transSupplierBLL.Select(entityFinder);
                        }
                        catch (SupplyTrackValidationException valError)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                        }

                        if (lstTransport != null && lstTransport.Count > 0)
                        {
                            if (lstTransport.Count == 1)
                                Show_Carrier(lstTransport[0]);
                            else
                            {
                                lblExceptions.Text += SupplyTrack.Resources.Errors.SeveralTransportSuppliersWithTheSameNumberFound;
                                txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                                return;
                            }
                        }
                        else
                        {
                            lblExceptions.Text += LocRM.GetString("TransportistaNoEncontrado") + " " + Server.HtmlEncode(txtCarrierLocation.Text);
                            txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                }
                else
                {
                    lblExceptions.Text += LocRM.GetString("TransportistaNoEncontrado") + " " + Server.HtmlEncode(txtCarrierLocation.Text);
                    txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Busca el destino de acuerdo al id obtenido
        /// </summary>
        protected void btnValidateDestination_Click1(object sender, EventArgs e)
        {
            try
            {
                String postEventSourceID;
                // The event argument is ignored when the caller is the page or ckbSameAsCustomer,
                // because those callers have written hdnDestinationLocationId first.
                if ((object)Request.Params[postEventArgumentID] != null && !sender.Equals(this) && sender != ckbSameAsCustomer)
                    postEventSourceID = Request.Params[postEventArgumentID].Trim();
                else
                    postEventSourceID = hdnDestinationLocationId.Value;
                if (postEventSourceID != string.Empty || txtDestinationLocation.Text.Trim() != string.Empty)
                {                    
                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                    UbicacionBLL destinationBLL = new UbicacionBLL(loginInfo);
                    if (postEventSourceID != string.Empty)
                    {
                        UbicacionFinder locationFinder = new UbicacionFinder();
                        locationFinder.IdUbicacion = Convert.ToInt32(postEventSourceID);

                        IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
                        try
                        {
                            lstUbicacion = destinationBLL.Select(locationFinder);
                        }
                        catch (SupplyTrackValidationException valError)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                        }

                        // A lookup by id must return exactly one location; several report
                        // duplicates, and none restores the last accepted number along with the
                        // message.
                        if (lstUbicacion != null && lstUbicacion.Count == 1)
                            Show_Destination(lstUbicacion[0]);
                        else
                        {
                            if (lstUbicacion != null && lstUbicacion.Count > 1)
                                lblExceptions.Text = SupplyTrack.Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                            {
                                lblExceptions.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + Server.HtmlEncode(txtDestinationLocation.Text);
                                txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                            }
                            return;
                        }
                    }
                    else
                    {
                        UbicacionFinder locationFinder = new UbicacionFinder();
                        locationFinder.NumeroUbicacion = txtDestinationLocation.Text.Trim();
                        // The search by number is limited to the session's company id, which must
                        // be set and numeric.
                        locationFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());

                        IList<Ubicacion> lstUbicacion = new List<Ubicacion>();
                        try
                        {
                            lstUbicacion = destinationBLL.Select(locationFinder);
                        }
                        catch (SupplyTrackValidationException valError)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
                        }

                        if (lstUbicacion.Count == 1)
                        {
                            Show_Destination(lstUbicacion[0]);
                        }
                        else
                        {
                            if (lstUbicacion != null && lstUbicacion.Count > 1)
                                lblExceptions.Text = SupplyTrack.Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                            else
                            {
                                lblExceptions.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + Server.HtmlEncode(txtDestinationLocation.Text);
                                txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                            }
                            return;
                        }
                    }
                    // A successful lookup clears earlier messages, including any written by the
                    // customer handler that called it.
                    lblExceptions.Text = string.Empty;
                }
                else
                {
                    // With nothing to search, the not-found message is appended and the last
                    // accepted number is restored.
                    lblExceptions.Text += LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + Server.HtmlEncode(txtDestinationLocation.Text);
                    txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Propiedades de los controles que se muestran en el primer Grid
        /// </summary>
        protected void grdPurchaseInvoiceItems1_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                // For each data item of a DataGrid, turns the order and part links into popup
                // openers and allows unit-price editing only for the role named below. Cell
                // positions are fixed: cell 2 holds lnkOrden, cell 3 lnkParte, cell 10
                // txtPrecioUnitario, and cell 12's text is the order id.
                SecurityBLL securityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:
                    case ListItemType.SelectedItem:
                        LinkButton orderLinkButton = (LinkButton)e.Item.Cells[2].FindControl("lnkOrden");
                        // Example: a cell 12 text of 88 gives
                        // ../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=88, opened in
                        // an 800 by 600 window.
                        string path = "../../formas/OrdenesCompra.aspx?Menu=0&TipoOrden=C&IdOrden=" + e.Item.Cells[12].Text; ;
                        orderLinkButton.Attributes.Add("onClick", "javascript:var w =window.open('" + path + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");

                        LinkButton partLinkButton = (LinkButton)e.Item.Cells[3].FindControl("lnkParte");
                        // The part page is opened by the part number shown as the link's text.
                        string path2 = "../../Formas/Partes.aspx?NumeroParte=" + partLinkButton.Text;
                        partLinkButton.Attributes.Add("onClick", "javascript:var w =window.open('" + path2 + "','','width=800,height=600,top=100,left=100,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes')");
                        TextBox unitPrice = (TextBox)e.Item.Cells[10].FindControl("txtPrecioUnitario");
                        unitPrice.Enabled = securityBLL.IsInRole("1089"); //PERMISO: ACTUALIZAR PRECIOS PROVEEDOR AL AGREGARLOS A LA FACTURA SCM
                        break;
                }
            }
            catch (SupplyTrackValidationException valError)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(valError.Message);
            }
        }
        /// <summary>
        /// Actualiza la tasa de cambio del día seleccionado
        /// </summary>
        protected void dteInvoice_DateChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores the parsed date in session and refreshes the exchange rate for that date.
                // Unlike the currency handler there is no fallback to today: an unreadable date
                // throws FormatException, which this catch does not handle.
                Session["tmpInvoiceDate"] = DateTime.Parse(this.txtInvoiceDate.Text);
                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(SupplyTrackPage.getLoginInfo());
                this.txtCurrencyChange.Text = tipoCambioBLL.SelectExchangeRate(DateTime.Parse(this.txtInvoiceDate.Text)).TipoDeCambio.ToString();
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Limpia los campos del proveedor
        /// </summary>
        protected void btnDeletesupplier_Click(object sender, EventArgs e)
        {
            try
            {

                // Clearing goes through Show_Supplier(null), which also disables the supplier
                // input and drops the supplier id from session.
                this.Show_Supplier(null);
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Muestra la descripción de la condición de pago seleccionada
        /// </summary>
        protected void cmbPaymentTerms_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Looks the selected payment condition up by id in the session culture and shows
                // its required quantity and period description joined by a space. With no match
                // the previous text stays, and the placeholder "-1" is looked up like any other
                // id.
                CatPaymentConditionBLL pcBLL = new CatPaymentConditionBLL(SupplyTrackPage.getLoginInfo());
                CatalogFinder cf = new CatalogFinder();
                cf.Culture = Session["culture"].ToString();
                cf.IdCatalog = int.Parse(cmbPaymentTerms.SelectedValue);
                IList<CatPaymentCondition> lstPaymentTerms = new List<CatPaymentCondition>();
                lstPaymentTerms = pcBLL.Select(cf);
                if (lstPaymentTerms.Count > 0)
                    this.lblPaymentTermsDescription.Text = lstPaymentTerms[0].RequiredQuantity + " " + lstPaymentTerms[0].PeriodDescription;
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// busqueda de servicios
        /// </summary>
        /// <param name="idDetalleFacturaServicio"></param>
        /// <returns></returns>
        private FacturaDetalleServicio searchIdDetalleFacturaServicio(int idDetalleFacturaServicio)
        {
            // Finds the ungrouped detail whose Item number (10, 20, …) matches the number in the
            // grid's lblItem. With no match it returns a new empty detail instead of null.
            foreach (FacturaDetalleServicio fds in Services)
                if (fds.Item == idDetalleFacturaServicio)
                    return fds;
            return new FacturaDetalleServicio();
        }
        private IList<FacturaDetalleServicio> CommonServices(int idService)
        {
            // Collects every ungrouped detail with the given service id, in Services order;
            // grdServiceDetails_RowDataBound binds this list to the nested grid under each grouped
            // service row.
            IList<FacturaDetalleServicio> fidList = new List<FacturaDetalleServicio>();
            foreach (FacturaDetalleServicio fds in Services)
                if (fds.IdServicio == idService)
                    fidList.Add(fds);
            return fidList;
        }
        protected void calculateRetentionsTotal()
        {
            // Sums the retention amounts here and shows three decimals: 1.5 and 2.25 give "3.750"
            // under an en-US culture. The retention handlers use
            // RelRetentionInvoiceBLL.calculateTotalRetentions instead.
            decimal sumRetention = new decimal(00);
            foreach (RelRetentionInvoice relRetention in lstRelRetention)
            {
                sumRetention += relRetention.Amount;
            }
            this.lblRetentionValue.Text = sumRetention.ToString("N3");
        }
        /// <summary>
        /// guarda la factura
        /// </summary>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            // Three checks run before anything is saved: the page validators, Correct_Fields for
            // the location ids, and validateFolio for series and folio. Each failure returns with
            // its messages shown.
            if (!IsValid)
                return;
            bool result = false;
            try
            {
                // The last saved invoice id is dropped from session before a new save is tried.
                Session.Remove("tmpIdPurchaseInvoice");
                if (!Correct_Fields())
                    return;
                CultureInfo ci = CultureInfo.CreateSpecificCulture(System.Threading.Thread.CurrentThread.CurrentCulture.Name);
                FacturaCompra invoice = new FacturaCompra();
                FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());

                IList<FacturaDetalleServicio> lstServicios;
                // Extra charges, company and fixed type are set first; the company comes from
                // Session["IdCompania"], which must be numeric.
                invoice.ExtraCharges = ExtraCharges;
                invoice.IdCompania = int.Parse(Session["IdCompania"].ToString());
                //Esto es para facturas de proveedor
                invoice.Tipo = 'S';
                invoice.NumeroFactura = txtInvoiceNumber.Text;
                invoice.NoControl = txtControlNumber.Text;
                // The invoice date is the calendar's SelectedDate, not the text box that
                // Show_Invoice blanks.
                invoice.FechaFactura = this.dteInvoice.SelectedDate;
                // Combo values are parsed as ints, so each required combo must have a numeric
                // selected value.
                invoice.IdMoneda = int.Parse(this.cmbCurrency.SelectedValue);
                invoice.FactorMoneda = decimal.Parse(this.txtCurrencyFactor.Text);
                // The exchange rate is set only when its box is not empty and not a single space;
                // otherwise the invoice's TipoCambio is left unset.
                if (!this.txtCurrencyChange.Text.Equals(String.Empty) && !this.txtCurrencyChange.Text.Equals(" "))
                    invoice.TipoCambio = decimal.Parse(this.txtCurrencyChange.Text);
                invoice.IdFormaPago = int.Parse(this.cmbPaymentTerms.SelectedValue);
                // The bank is optional in the same way and is left unset when no value is
                // selected.
                if (!this.cmbBank.SelectedValue.Equals(string.Empty) && !this.cmbBank.SelectedValue.Equals(" "))
                    invoice.IdBanco = int.Parse(this.cmbBank.SelectedValue);
                invoice.Contrato = this.txtContract.Text;

                // The buyer login is saved only when the autocomplete has text and a selected id
                // that is neither empty nor "0"; anything else saves an empty login.
                invoice.Login = (!String.IsNullOrEmpty(this.txtAutoCompBuyer.Text) && this.txtAutoCompBuyer.valueID != "0" && !String.IsNullOrEmpty(this.txtAutoCompBuyer.valueID)) ? this.txtAutoCompBuyer.valueID : String.Empty;
                invoice.IdIncoterm = int.Parse(this.cmbIncoterm.SelectedValue);
                invoice.Observaciones = this.txtObservations.Text;
                invoice.Activo = this.chkActive.Checked;
                invoice.ModoCreacion = 'F';
                // The location and entity ids are parsed from the hidden fields; Correct_Fields
                // has already checked that they are not empty.
                invoice.IdCliente = int.Parse(this.hdnCustomerId.Value);
                invoice.IdUbicacionCliente = int.Parse(hdnCustomerLocationId.Value);
                invoice.IdProveedor = int.Parse(hdnSupplierId.Value);
                invoice.IdUbicacionProveedor = int.Parse(hdnSupplierLocationId.Value);
                if (!this.hdnCarrierLocationId.Value.Equals(String.Empty) && !hdnCarrierLocationId.Value.Equals(" "))
                    invoice.IdTransportista = int.Parse(hdnCarrierLocationId.Value);
                invoice.IdEntidadDestino = int.Parse(hdnDestinationId.Value);
                invoice.IdUbicacion = int.Parse(hdnDestinationLocationId.Value);

                // Totals are read back from the label and box texts. They were written as N3 text
                // in the session culture, which decimal.Parse accepts in that culture, group
                // separators included.
                invoice.ValorDolar = decimal.Parse(this.lblInfoSubtotalUSD.Text);
                invoice.Subtotal = decimal.Parse(this.lblInfoSubTotal.Text);
                invoice.Impuestos = decimal.Parse(this.lblInfoTaxes.Text);
                // The ViewState retention list goes with the invoice as it stands after all grid
                // edits.
                invoice.LstRetentions = lstRelRetention;
                invoice.Anticipos = decimal.Parse(txtAdvances.Text);

                invoice.Total = decimal.Parse(lblInfoTotalValue.Text);
                // Session["Login"] must be set, since ToString on a missing entry throws.
                invoice.Elaboro = Session["Login"].ToString();
                invoice.Serie = txtSerie.Text;
                // validateFolio needs Serie, NumeroFactura and FechaFactura, so it runs after they
                // are set and before the details are gathered.
                if (!validateFolio(invoice))
                    return;
                lstServicios = new List<FacturaDetalleServicio>();
                // Details come from the nested grids: each grouped row holds a grdInfo grid, and
                // only its checked rows become details. Example: a group with items 10 and 20
                // where only 20 is checked sends item 20 alone.
                foreach (GridViewRow gvrows in this.grdServiceDetails.Rows)
                {
                    GridView gvInfo = gvrows.FindControl("grdInfo") as GridView;
                    foreach (GridViewRow gvInfoRow in gvInfo.Rows)
                    {
                        CheckBox chk = gvInfoRow.FindControl("chkSelected") as CheckBox;
                        if (chk.Checked)
                        {
                            // The checked row's lblItem number finds the stored detail, which then
                            // takes the row's comments, quantity and price and the invoice's
                            // currency, factor and rate.
                            FacturaDetalleServicio servicio = searchIdDetalleFacturaServicio(int.Parse((gvInfoRow.FindControl("lblItem") as Label).Text));
                            TextBox comments = gvInfoRow.FindControl("txtComments") as TextBox; servicio.Observaciones = comments.Text.Trim();
                            // Quantity and price are parsed in the session culture; text that is
                            // not a number throws FormatException, which the outer catch does not
                            // handle.
                            TextBox cantidad = gvInfoRow.FindControl("txtQuantity") as TextBox; servicio.Cantidad = decimal.Parse(cantidad.Text.Trim());
                            TextBox precio = gvInfoRow.FindControl("txtUnitaryPrice") as TextBox; servicio.PrecioUnitario = decimal.Parse(precio.Text.Trim());
                            servicio.IdCurrency = invoice.IdMoneda;
                            servicio.CurrencyConversion = invoice.FactorMoneda;
                            servicio.ExchangeRate = invoice.TipoCambio;
                            servicio.IdDetalleFacturaServicio = -1;
                            servicio.Item = int.Parse((gvInfoRow.FindControl("lblItem") as Label).Text);
                            // Insurance invoices take the service id from the parent group's
                            // hidden field; a value that cannot be parsed gives 0.
                            if (this.IdInsurance > 0)
                            {
                                int ids;
                                int.TryParse((gvrows.FindControl("hdnIdService") as HiddenField).Value, out ids);
                                servicio.IdServicio = ids;
                            }
                            lstServicios.Add(servicio);
                        }
                    }
                }
                // The assembled details replace whatever DetallesServicios held; with extra
                // charges this list is usually empty.
                invoice.DetallesServicios = lstServicios;
                try
                {
                    string pathXslt = Server.MapPath("~/Recursos/Plantillas/NotificacionFacturaCompra.xslt");
                    string[] formatoReport = new string[] { Server.MapPath("~/Reportes/Facturas/FacturaDefault_es.rpt"), Server.MapPath("~/Reportes/Facturas/FacturaDefault_en.rpt") };
                    string[] outputFile = new string[] { Server.MapPath("../../Reportes/Temp/FC" + invoice.NumeroFactura + ".pdf") };
                    int result2 = -1;
                    // The insert follows the query string, but unlike Page_Load these checks are
                    // independent: when several parameters are present, each matching insert runs
                    // and hdnInvoiceId keeps the result of the last one. With none, the id stays
                    // -1.
                    if (this.IdBL > 0)
                    {
                        result2 = invoiceBLL.InsertInvoiceFromBL(invoice, this.IdBL, this.Module, false);
                    }
                    if (IdPrepedimento > 0)
                        result2 = invoiceBLL.InsertInvoiceFromPrepedimento(invoice, this.IdPrepedimento, this.Module);
                    if (LstIdPrepedimento.Count > 0)
                        result2 = invoiceBLL.InsertInvoiceFromPrepedimento(invoice, this.Module);
                    // The multi-BL and multi-prepedimento inserts receive only the invoice and the
                    // module code.
                    if (LstIdBL.Count > 0)
                        result2 = invoiceBLL.InsertInvoiceFromBL(invoice, this.Module);
                    if (IdInsurance > 0)
                        result2 = invoiceBLL.InsertInvoiceFromGlobalInsurance(invoice, IdInsurance, this.Module);
                    this.hdnInvoiceId.Value = result2.ToString();
                    result = true;
                }
                catch (SupplyTrackValidationException error)
                {
                    // A failed insert keeps the user on the page with the BLL message and skips
                    // the redirect.
                    result = false;
                    this.lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
                }
                // On success the new id goes to Session["tmpIdPurchaseInvoice"] and a saved-OK
                // message to Session["tmpOrderException"]. The user is then sent to
                // Pag_AddPurchaseInvoice with SCM=1, or with SCM=2 for extra charges.
                if (result)
                {
                    // Guarded because int.Parse of an empty id would throw.
                    if (!this.hdnInvoiceId.Value.Equals(string.Empty) && !this.hdnInvoiceId.Value.Equals(" "))
                        Session["tmpIdPurchaseInvoice"] = int.Parse(this.hdnInvoiceId.Value);
                    Session["tmpCreateOrderSuccess"] = false;
                    Session["tmpOrderException"] = LocRM.GetString("GUARDADOOK");

                    if (!this.ExtraCharges)
                        Response.Redirect("Pag_AddPurchaseInvoice.aspx?SCM=1");
                    else
                    {
                        string url = "Pag_AddPurchaseInvoice.aspx?SCM=2";
                        // Example: selectedIds=3,7 leads to
                        // Pag_AddPurchaseInvoice.aspx?SCM=2&selectedIdPedimentos=3,7.
                        if (Request.QueryString["selectedIds"] != null)
                        {
                            url += "&selectedIdPedimentos=" + Request.QueryString["selectedIds"];
                        }
                        // Redirect with endResponse true ends the request, so nothing after it
                        // runs.
                        Response.Redirect(url, true);
                    }
                }
            }
            catch (SupplyTrackValidationException error)
            {
                this.lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Validación de la serie y el folio
        /// </summary>
        /// <param name="invoice"></param>
        /// <returns></returns>
        protected bool validateFolio(FacturaCompra invoice)
        {
            // Checks the series and folio against the folio ranges configured for the supplier and
            // the session company, and shows a browser alert through mensaje for national
            // suppliers. It returns true only when retVal ends at 0.
            FoliosCFD folioCFD = new FoliosCFD();
            // The supplier entity id is parsed from hdnSupplierId, which Correct_Fields has
            // already checked is not empty.
            folioCFD.IdEntidad = int.Parse(hdnSupplierId.Value);
            folioCFD.IdCompany = int.Parse(Session["IdCompania"].ToString());
            FoliosCFDBLL folioCFDString = new FoliosCFDBLL();
            IList<FoliosCFD> folioCFdDetalle = folioCFDString.SelectFoliosCFD(folioCFD);
            int retVal = 0;//0 sin error, 1 folio fuera de rango, 2 serie invalida, 3 vigencia vencida
            bool valido = false;
            // A supplier counts as national when its location and the destination location share a
            // country, as IsSupplierNational computes.
            bool supNational = IsSupplierNational();
            if (folioCFdDetalle.Count > 0)
            {
                // Ranges are tried in order. A range gives code 3 when the invoice date is after
                // its Vigencia, code 2 when the series differs, and code 1 when the number is
                // outside InitialFolio to FinalFolio. A full match ends the loop by pushing i past
                // the count.
                for (int i = 0; i < folioCFdDetalle.Count; i++)
                {
                    if (invoice.FechaFactura <= folioCFdDetalle[i].Vigencia)
                    {
                        string serie = folioCFdDetalle[i].Serie;
                        // Only the first space-separated word of the stored series is compared, so
                        // a stored "A MAIN" matches an invoice series of "A".
                        string[] serie1 = serie.Split(' ');
                        if (invoice.Serie == serie1[0])
                        {
                            // The invoice number must be numeric here, because Convert.ToInt32
                            // throws FormatException otherwise. Example: 150 passes a range of 100
                            // to 200.
                            if (Convert.ToInt32(invoice.NumeroFactura) >= folioCFdDetalle[i].InitialFolio && Convert.ToInt32(invoice.NumeroFactura) <= folioCFdDetalle[i].FinalFolio)
                            {
                                valido = true;
                                i = folioCFdDetalle.Count + 1;
                            }
                            else
                            {
                                retVal = 1;
                            }
                        }
                        else
                        {
                            retVal = 2;
                        }
                    }
                    else
                    {
                        retVal = 3;
                    }
                }
                // For a supplier that is not national, valido becomes true whatever the ranges
                // gave; only retVal decides the result.
                if (!supNational)
                {
                    valido = true;
                }
            }

            else
            {
                // With no ranges configured, a national supplier gets the NoFolios alert but
                // retVal stays 0, so the save goes on; a foreign supplier passes without an alert.
                if (supNational)
                {
                    string noFoliosConfigurados = Resources.SupplyTrack.NoFolios;
                    System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "MessageAlert", "javascript:mensaje('" + noFoliosConfigurados + "');", true);
                    retVal = 0;
                }
                else
                {
                    valido = true;
                }
            }
            // Alerts for codes 1 to 3 are shown only for national suppliers, while the return
            // value depends on retVal alone.
            if (retVal == 1)
            {
                if (supNational)
                {
                    string folioInvalido = Resources.SupplyTrack.InvalidFolio;
                    System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "MessageAlert", "javascript:mensaje('" + folioInvalido + "');", true);
                }
            }
            else if (retVal == 2)
            {
                if (supNational)
                {
                    string serInvalida = Resources.SupplyTrack.InvalidSerie;
                    System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "MessageAlert", "javascript:mensaje('" + serInvalida + "');", true);
                }
            }
            else if (retVal == 3)
            {
                if (supNational)
                {
                    string vigencia = Resources.SupplyTrack.InvalidTerm;
                    System.Web.UI.ScriptManager.RegisterStartupScript(Page, Page.ClientScript.GetType(), "MessageAlert", "javascript:mensaje('" + vigencia + "');", true);
                }
            }
            // Returns true only when retVal is still 0.
            return retVal > 0 ? false : true;
        }
        protected bool IsSupplierNational()
        {
            // Compares the country id of the destination location with that of the supplier
            // location; equal ids give true. Both hidden ids must be numeric. A validation error
            // shows its message and returns false.
            bool retVal = false;
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                UbicacionBLL ubcbll = new UbicacionBLL(loginInfo);
                int paisUbProveedor = int.MinValue;
                int paisUbCompania = int.MinValue;
                paisUbCompania = ubcbll.Select(int.Parse(hdnDestinationLocationId.Value)).IdPais;
                paisUbProveedor = ubcbll.Select(int.Parse(hdnSupplierLocationId.Value)).IdPais;
                if (paisUbCompania != paisUbProveedor)
                    retVal = false;
                else
                    retVal = true;
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
            return retVal;
        }
        #region grdPurchaseInvoiceServiceItems

        /// <summary>
        /// For DataGrid items, hides the import or export form button when the detail has no such
        /// forms. Otherwise it wires a hover script that takes the button and panel client ids, and
        /// binds the nested grid to those forms.
        /// </summary>
        protected void grdPurchaseInvoiceServiceItems1_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            try
            {
                switch (e.Item.ItemType)
                {
                    case ListItemType.Item:
                    case ListItemType.AlternatingItem:

                        FacturaDetalleServicio fds = e.Item.DataItem as FacturaDetalleServicio;
                        if (fds.PedimentosImpo == null || fds.PedimentosImpo.Count == 0)
                            (e.Item.FindControl("btnRelatedImportForms") as Button).Visible = false;
                        else
                        {
                            Button btnRelatedImportForms = (e.Item.FindControl("btnRelatedImportForms") as Button);
                            Panel RelatedImportForms = (e.Item.FindControl("pnlRelatedImportForms") as Panel);
                            GridView dgRelated = (e.Item.FindControl("grdRelatedImportForms") as GridView);
                            btnRelatedImportForms.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedImportForms.ClientID + "," + RelatedImportForms.ClientID + ")");
                            dgRelated.DataSource = fds.PedimentosImpo;
                            dgRelated.DataBind();
                        }
                        if (fds.PedimentosExpo == null || fds.PedimentosExpo.Count == 0)
                            (e.Item.FindControl("btnRelatedExportForms") as Button).Visible = false;
                        else
                        {
                            Button btnRelatedExportForms = (e.Item.FindControl("btnRelatedExportForms") as Button);
                            Panel RelatedExportForms = (e.Item.FindControl("pnlRelatedExportForms") as Panel);
                            GridView dgRelated = (e.Item.FindControl("grdRelatedExportForms") as GridView);
                            btnRelatedExportForms.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedExportForms.ClientID + "," + RelatedExportForms.ClientID + ")");
                            dgRelated.DataSource = fds.PedimentosExpo;
                            dgRelated.DataBind();
                        }

                        break;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// A row with a positive transport-document id opens that document in a named popup,
        /// passing its transport type, and the return false keeps the link from posting back; rows
        /// without an id get a disabled link.
        /// </summary>
        protected void grdRelatedBLs_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    DocumentoTransporte bls = e.Row.DataItem as DocumentoTransporte;
                    if (bls.IdDocumentoTransporte > 0)
                        (e.Row.FindControl("lkbRelatedBL") as LinkButton).OnClientClick = "window.open('../../formas/DocumentoTransporte.aspx?Menu=0&IdDocumentoTransporte=" + bls.IdDocumentoTransporte + "&IdTipoTransporte=" + bls.IdTipoTransporte + "', 'relatedBLWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=970,height=350'); return false;";
                    else
                        (e.Row.FindControl("lkbRelatedBL") as LinkButton).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Same pattern for import forms: a positive IdPrepedimento opens the prepedimento page
        /// with IdTipoOperacion=1 and fields hidden; otherwise the link is disabled.
        /// </summary>
        protected void grdRelatedImportForms_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    PedimentoImpo pedimento = e.Row.DataItem as PedimentoImpo;
                    if (pedimento.IdPrepedimento > 0)
                        (e.Row.FindControl("lkbRelatedImportForm") as LinkButton).OnClientClick = "window.open('../../formas/Prepedimento.aspx?OcultarCampos=1&IdTipoOperacion=1&IdPrepedimento=" + pedimento.IdPrepedimento + "', 'relatedImportFormWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        (e.Row.FindControl("lkbRelatedImportForm") as LinkButton).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        /// <summary>
        /// Same as the import-form binder, with IdTipoOperacion=2 and its own window name.
        /// </summary>
        protected void grdRelatedExportForms_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    PedimentoExpo pedimento = e.Row.DataItem as PedimentoExpo;
                    if (pedimento.IdPrepedimento > 0)
                        (e.Row.FindControl("lkbRelatedExportForm") as LinkButton).OnClientClick = "window.open('../../formas/Prepedimento.aspx?OcultarCampos=1&IdTipoOperacion=2&IdPrepedimento=" + pedimento.IdPrepedimento + "', 'relatedExportFormWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        (e.Row.FindControl("lkbRelatedExportForm") as LinkButton).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// A positive insurance id opens the insurance page read-only as a popup master; otherwise
        /// the link is disabled.
        /// </summary>
        protected void grdRelatedInsurances_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    SupplyTrack.Objects.Insurance insurance = e.Row.DataItem as SupplyTrack.Objects.Insurance;
                    if (insurance.IdInsurance > 0)
                        (e.Row.FindControl("lkbRelatedInsurance") as LinkButton).OnClientClick = "window.open('Pag_AddInsurance.aspx?MasterType=pop&ReadOnly=1&InsuranceKey=" + insurance.IdInsurance + "', 'relatedInsuranceWindow', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=960,height=350'); return false;";
                    else
                        (e.Row.FindControl("lkbRelatedInsurance") as LinkButton).Enabled = false;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }


        /// <summary>
        /// Each grouped service row reads its service id from lblIdService and binds grdInfo to all
        /// ungrouped details of that service taken from Services; this is why Services must be set
        /// before the outer grid binds.
        /// </summary>
        protected void grdServiceDetails_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    Label idService = e.Row.FindControl("lblIdService") as Label;
                    IList<FacturaDetalleServicio> lstFacturaDetalleServicio = CommonServices(int.Parse(idService.Text));
                    GridView gvInfo = e.Row.FindControl("grdInfo") as GridView;
                    gvInfo.DataSource = lstFacturaDetalleServicio;
                    gvInfo.DataBind();
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Adds the generated column header to header cell 4 only when the grid has rows, since an
        /// empty GridView normally has no HeaderRow.
        /// </summary>
        protected void grdServiceDetails_PreRender(object sender, EventArgs e)
        {
            try
            {
                if (grdServiceDetails.Rows.Count > 0)
                {
                    grdServiceDetails.HeaderRow.Cells[4].Controls.Add(generateHeader());
                    grdServiceDetails.HeaderRow.Cells[4].Attributes.Add("padding", "0px");
                    grdServiceDetails.HeaderRow.Cells[4].Attributes.Add("margin", "0px");
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Fills one ungrouped detail row. The unit price is prefilled, except for insurance
        /// invoices where the box starts empty. Then there is one related-documents button per kind
        /// (BLs, import forms, export forms, insurances). Each button is hidden when its list is
        /// null or empty, and otherwise gets a hover script and a bound nested grid.
        /// </summary>
        protected void grdInfo_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    FacturaDetalleServicio fds = e.Row.DataItem as FacturaDetalleServicio;
                    // IdInsurance is parsed from the query string on every row, so a missing value
                    // (-1) means the price is prefilled.
                    if (IdInsurance <= 0)
                        (e.Row.FindControl("txtUnitaryPrice") as TextBox).Text = fds.PrecioUnitario.ToString();
                    else
                    {
                        (e.Row.FindControl("txtUnitaryPrice") as TextBox).Text = string.Empty;
                    }
                    if (fds.DocumentosTransporte == null || fds.DocumentosTransporte.Count == 0)
                        (e.Row.FindControl("btnRelatedBLs") as Button).Visible = false;
                    else
                    {
                        Button btnRelatedBLs = (e.Row.FindControl("btnRelatedBLs") as Button);
                        Panel pnlRelatedBLs = (e.Row.FindControl("pnlRelatedBLs") as Panel);
                        GridView gvRelatedBLs = (e.Row.FindControl("grdRelatedBLs") as GridView);
                        btnRelatedBLs.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedBLs.ClientID + "," + pnlRelatedBLs.ClientID + ")");
                        gvRelatedBLs.DataSource = fds.DocumentosTransporte;
                        gvRelatedBLs.DataBind();
                    }
                    if (fds.PedimentosImpo == null || fds.PedimentosImpo.Count == 0)
                        (e.Row.FindControl("btnRelatedImportForms") as Button).Visible = false;
                    else
                    {
                        Button btnRelatedImportForms = (e.Row.FindControl("btnRelatedImportForms") as Button);
                        Panel pnlRelatedImportForms = (e.Row.FindControl("pnlRelatedImportForms") as Panel);
                        GridView gvRelatedImportForms = (e.Row.FindControl("grdRelatedImportForms") as GridView);
                        btnRelatedImportForms.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedImportForms.ClientID + "," + pnlRelatedImportForms.ClientID + ")");
                        gvRelatedImportForms.DataSource = fds.PedimentosImpo;
                        gvRelatedImportForms.DataBind();
                    }
                    if (fds.PedimentosExpo == null || fds.PedimentosExpo.Count == 0)
                        (e.Row.FindControl("btnRelatedExportForms") as Button).Visible = false;
                    else
                    {
                        Button btnRelatedExportForms = (e.Row.FindControl("btnRelatedExportForms") as Button);
                        Panel pnlRelatedExportForms = (e.Row.FindControl("pnlRelatedExportForms") as Panel);
                        GridView gvRelatedExportForms = (e.Row.FindControl("grdRelatedExportForms") as GridView);
                        btnRelatedExportForms.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedExportForms.ClientID + "," + pnlRelatedExportForms.ClientID + ")");
                        gvRelatedExportForms.DataSource = fds.PedimentosExpo;
                        gvRelatedExportForms.DataBind();
                    }
                    if (fds.LstInsurace == null || fds.LstInsurace.Count == 0)
                        (e.Row.FindControl("btnRelatedInsurances") as Button).Visible = false;
                    else
                    {
                        Button btnRelatedInsurances = (e.Row.FindControl("btnRelatedInsurances") as Button);
                        Panel pnlRelatedInsurances = (e.Row.FindControl("pnlRelatedInsurances") as Panel);
                        GridView gvRelatedInsurances = (e.Row.FindControl("grdRelatedInsurances") as GridView);
                        btnRelatedInsurances.Attributes.Add("onmouseover", "cambia_hover(" + btnRelatedInsurances.ClientID + "," + pnlRelatedInsurances.ClientID + ")");
                        gvRelatedInsurances.DataSource = fds.LstInsurace; 
                        gvRelatedInsurances.DataBind();
                    }
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }
        #endregion
        /// <summary>
        /// When checked with a positive customer location id, the destination takes that location
        /// and is resolved with the checkbox as sender. The destination box, validate button and
        /// search button stay disabled while it is checked and are enabled again when it is
        /// unchecked; unchecking does not clear the copied destination.
        /// </summary>
        protected void ckbSameAsCustomer_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                int cliId;
                // TryParse keeps an empty or non-numeric customer location from throwing; such a
                // value skips the copy and only toggles the inputs.
                if (ckbSameAsCustomer.Checked && int.TryParse(hdnCustomerLocationId.Value, out cliId) && cliId > 0)
                {
                    hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                    btnValidateDestination_Click1(sender, e);
                }
                txtDestinationLocation.Enabled = !ckbSameAsCustomer.Checked;
                btnValidateDestination.Enabled = !ckbSameAsCustomer.Checked;
                btnSearchDestinationLocation.Disabled = ckbSameAsCustomer.Checked;

            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }           
        }
        /// <summary>
        /// Lists the service catalog for the user's company and culture, filtered by annex type; a
        /// validation error is shown and an empty list is returned.
        /// </summary>
        private IList<CatService> getServices(string annexType)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CatServiceBLL serviceBLL = new CatServiceBLL(loginInfo);
            CatalogFinder serviceFinder = new CatalogFinder();
            IList<CatService> retList = null;
            try
            {
                serviceFinder.IdCompany = loginInfo.IdCompany;
                serviceFinder.Culture = loginInfo.Culture;
                serviceFinder.AnnexType = annexType;
                retList = serviceBLL.Select(serviceFinder);
            }
            catch (SupplyTrackValidationException error)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(error.Message);
            }
            return retList ?? new List<CatService>();
        }

        /// <summary>
        /// Builds the nested column header. The first row is added with no cells. The second row
        /// has five cells: comments 200px, quantity 120px, unit price 120px, related-to 75px and
        /// select 50px. Their widths add up to the table's 565px.
        /// </summary>
        private Table generateHeader()
        {
            Table table = new Table();
            table.CssClass = "headerTable";
            table.Attributes.Add("border", "1");
            table.CellSpacing = 0;
            table.Width = new Unit(565, UnitType.Pixel);
            TableRow tableRow = new TableRow();
            TableCell tableCell = new TableCell();
            table.Rows.Add(tableRow);

            tableRow = new TableRow();
            for (int i = 0; i < 5; i++)
            {
                tableCell = new TableCell();
                // Every cell starts with a white right border; the last case clears that color so
                // the final column shows the table's own border.
                tableCell.Style.Add("border-right-color", "#FFFFFF");
                switch (i)
                {
                    case 0:
                        tableCell.Text = SupplyTrack.Resources.SupplyTrack.Comments;
                        tableCell.Width = new Unit(200, UnitType.Pixel);
                        break;
                    case 1:
                        tableCell.Text = SupplyTrack.Resources.SupplyTrack.Quantity;
                        tableCell.Width = new Unit(120, UnitType.Pixel);
                        break;
                    case 2:
                        tableCell.Text = SupplyTrack.Resources.SupplyTrack.UnitaryPrice;
                        tableCell.Width = new Unit(120, UnitType.Pixel);
                        break;
                    case 3:
                        tableCell.Text = SupplyTrack.Resources.SupplyTrack.RelatedTo;
                        tableCell.Width = new Unit(75, UnitType.Pixel);
                        break;
                    case 4:
                        tableCell.Text = SupplyTrack.Resources.SupplyTrack.Select;
                        tableCell.Width = new Unit(50, UnitType.Pixel);
                        tableCell.Style.Add("border-right-color", "");
                        break;
                }
                tableRow.Cells.Add(tableCell);
            }
            table.Rows.Add(tableRow);
            return table;
        }
    }
}
