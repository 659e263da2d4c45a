/*
 * Popup page that adds a service line tied to a transport document to an invoice, or refreshes the
 * invoice's location tax grid. On the first request Page_Load loads the invoice, through
 * FacturaCompraBLL when the Sale query parameter is absent and through FacturaVentaBLL otherwise.
 * It copies the invoice's ids, currency, conversion factor and exchange rate into hidden fields
 * and controls, and stores Module and InternationalService in ViewState. Resolving a document in
 * ssBL fills the Services list from getServices, and clearing ssBL restores the placeholder item.
 * The grid update event either rebinds the taxes or saves an InvoiceServiceDetail built from those
 * fields and a pipe-delimited tax string, then recalculates the invoice and reports the outcome by
 * throwing an exception whose message names the client action.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using Obout.Grid;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Models;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailBLDetail : SupplyTrackPage
    {
        // .................................................................................................
        // Protected Properties                                                                         ...
        // .................................................................................................

        protected string Module
        {
            // Returns "I" when nothing is stored; Page_Load stores "EC" for invoices flagged
            // ExtraCharges, and the value is handed to insertBLDetail on every add.
            get { return (string)(ViewState["Module"] ?? "I"); }
            set { ViewState["Module"] = value; }
        }

        /// <summary>
        /// Only Page_Load on the first request stores this value, and reading it before that
        /// unboxes a missing entry and throws. The Add path saves its negation as Domestic.
        /// </summary>
        protected bool InternationalService
        {
            get { return (bool)ViewState["InternationalService"]; }
            set { ViewState["InternationalService"] = value; }
        }
      
        // .................................................................................................
        // Protected Methods                                                                            ...
        // .................................................................................................

        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks skip all of this setup; the invoice data lives on in the hidden fields,
            // ViewState and control state.
            if (!IsPostBack)
            {
                Page.Title = Resources.SupplyTrack.ServiceDetail;

                try
                {
                    // Obtener IdInvoice
                    int idInvoice;
                    // A non-numeric IdInvoice leaves idInvoice at 0, and that 0 is what Select and
                    // InternationalService receive.
                    int.TryParse(Request.QueryString["IdInvoice"].ToString(), out idInvoice);
                    // This runs before the invoice's currency is selected below, so the id is
                    // already one of the items; setting SelectedValue on a populated DropDownList
                    // to a value it lacks throws.
                    preLoadCurrency();


                    // Any Sale value, even an empty one, selects the FacturaVentaBLL branch; both
                    // branches copy the same set of fields.
                    if (Request.QueryString["Sale"] == null)
                    {
                        FacturaCompraBLL clsfacturaCompra = new FacturaCompraBLL(getLoginInfo());
                        FacturaCompra facturaCompra = clsfacturaCompra.Select(idInvoice);

                        hdnIdInvoice.Value = facturaCompra.IdFactura.ToString();
                        hdnIdLocationSupplier.Value = facturaCompra.IdUbicacionProveedor.ToString();
                        hdnIdLocationCustomer.Value = facturaCompra.IdUbicacionCliente.ToString();
                        ddlCurrency.SelectedValue = facturaCompra.IdMoneda.ToString();
                        // N5 gives five decimals with the current culture's group separator, e.g.
                        // 1234.5 becomes 1,234.50000 under en-US; grdTaxes_update parses these
                        // texts back with decimal.Parse.
                        txtCurrencyConversion.Text = facturaCompra.FactorMoneda.ToString("N5");
                        txtExchangeRate.Text = facturaCompra.TipoCambio.ToString("N5");

                        Module = facturaCompra.ExtraCharges ? "EC" : "I";

                    }
                    else
                    {
                        FacturaVentaBLL clsfacturaCompra = new FacturaVentaBLL(getLoginInfo());
                        FacturaVenta facturaCompra = clsfacturaCompra.Select(idInvoice);

                        hdnIdInvoice.Value = facturaCompra.IdFactura.ToString();
                        hdnIdLocationSupplier.Value = facturaCompra.IdUbicacionProveedor.ToString();
                        hdnIdLocationCustomer.Value = facturaCompra.IdUbicacionCliente.ToString();
                        ddlCurrency.SelectedValue = facturaCompra.IdMoneda.ToString();
                        txtCurrencyConversion.Text = facturaCompra.FactorMoneda.ToString("N5");
                        txtExchangeRate.Text = facturaCompra.TipoCambio.ToString("N5");

                        Module = facturaCompra.ExtraCharges ? "EC" : "I";
                    }

                    InvoiceServiceDetailBLL clsisd = new InvoiceServiceDetailBLL(getLoginInfo());
                    // The result decides the Domestic flag of every detail added from this page.
                    InternationalService = clsisd.InternationalService(idInvoice);


                    // Searh control for BL
                    ssBL.FilterParameters["IdCompania"] = getLoginInfo().IdCompany;
                    ssBL.FilterParameters["PackingList"] = true;
                    ssBL.FilterParameters["Activo"] = true;
                    // Users whose session Tipo is "T" see only documents of the carrier id held in
                    // Session IdEntidad, which must then be an integer; everyone else gets -1 for
                    // this filter.
                    ssBL.FilterParameters["IdTransportista"] = Session["Tipo"].ToString() == "T" ? int.Parse(Session["IdEntidad"].ToString()) : -1;
                    ssBL.FilterParameters["NoRelacionados"] = true;
                    ssBL.FilterParameters["Surcharges"] = true;
                    ssBL.FilterParameters["PaymentType"] = "C"; // Credit

                    // Preload empty services
                    Services.Items.Add(new ListItem(Resources.SupplyTrack.NoRecords, "-1"));
                }
                catch (SupplyTrackValidationException ex)
                {
                    // Only SupplyTrackValidationException ends up in lblMessage; any other
                    // exception propagates.
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }

            }
        }

        /// <summary>
        /// Messages starting with BLL are looked up in Resources.Errors. Otherwise the thread
        /// culture is set from Session culture, messages starting with 1BLL are looked up in the
        /// resource set named by the AppStrings setting, and anything else gets a fixed support
        /// message.
        /// </summary>
        private static string handleError(Exception ex)
        {
            string returnString;

            if (ex.Message.StartsWith("BLL"))
                returnString = Resources.Errors.ResourceManager.GetString(ex.Message);
            else
            {
                // Switching both thread cultures makes the ResourceManager lookup below return
                // strings in the session's language; the change persists on the thread for the
                // rest of the request.
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)HttpContext.Current.Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)HttpContext.Current.Session["culture"]);
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());

                returnString = ex.Message.StartsWith("1BLL") ? rm.GetString(ex.Message) : "An exception happened. Contact Support";
            }
            return returnString;

        }

        /// <summary>
        /// Adds a "-1" entry first, then one item per currency in the login culture, with IdCatalog
        /// as the value.
        /// </summary>
        private void preLoadCurrency()
        {
            LoginInfo loginInfo = getLoginInfo();
            CatCurrencyBLL clsCatalog = new CatCurrencyBLL(loginInfo);
            CatalogFinder finder = new CatalogFinder();
            finder.Culture = loginInfo.Culture;

            IList<CatCurrency> currencies = clsCatalog.Select(finder);

            ddlCurrency.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

            foreach (CatCurrency item in currencies)
                ddlCurrency.Items.Add(new ListItem(item.Name, item.IdCatalog.ToString()));
        }

        // .................................................................................................
        // Protected Web Services                                                                       ...
        // .................................................................................................

        // Obtener los servicios del documento de transporte
        [WebMethod]
        public static IList<CargoExtra> getServices(int idBL)
        {
            // getLoginInfo is reached from a static method here, so it works without a page
            // instance.
            LoginInfo loginInfo = getLoginInfo();
            CargoExtraFinder finder = new CargoExtraFinder();
            finder.IdDocumentoTransporte = idBL;
            finder.Culture = loginInfo.Culture;
            finder.TransportType = "C";  // CARGO
            finder.IsNotSCMRelated = true;
            try
            {
                // An idBL of -1 returns an empty list without calling CargoExtraBLL; any other id
                // is searched as cargo type "C" with IsNotSCMRelated set, in the login culture.
                return finder.IdDocumentoTransporte != -1 ? new CargoExtraBLL(loginInfo).Select(finder) : new List<CargoExtra>();
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        // Obtener el anexo del servicio seleccionado
        [WebMethod]
        public static CargoExtra getAnnex(int idService)
        {
            try
            {
                CargoExtraBLL clsCargoExtra = new CargoExtraBLL(getLoginInfo());
                // As a static WebMethod this lookup of one CargoExtra by id runs as a page method,
                // without a page instance.
                return clsCargoExtra.Select(idService);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        // .................................................................................................
        // Events                                                                                       ...
        // .................................................................................................

        protected void grdTaxes_update(object sender, GridRecordEventArgs e)
        {
            LoginInfo loginInfo = getLoginInfo();
            FacturaCompraBLL clsInvoice = new FacturaCompraBLL(loginInfo);
            FacturaVentaBLL clsInvoiceV = new FacturaVentaBLL(loginInfo);
            bool valido;

            // ItemType carries the command. "AddAndClose" sets valido, and every value starting
            // with "Add" is folded into "Add", so other Add-prefixed commands save without
            // closing.
            string cmd = e.Record["ItemType"].ToString();
            valido = cmd == "AddAndClose";
            if (cmd.StartsWith("Add"))
                cmd = "Add";

            // Only Update and Add do work; any other command returns without throwing, so the
            // client gets no close or refresh message.
            switch (cmd)
            {
                case "Update":
                    int idLocationSupplier, idLocationCustomer;
                    int.TryParse(hdnIdLocationSupplier.Value, out idLocationSupplier);
                    int.TryParse(hdnIdLocationCustomer.Value, out idLocationCustomer);

                    //select location taxs
                    try
                    {
                        Factura factura = new Factura();
                        FacturaBLL clsfactura = new FacturaBLL(loginInfo);
                        // The IdInvoice query string is read again here instead of hdnIdInvoice.
                        // FacturaCongelado's result goes to SelectLocationTaxs with the two
                        // location ids, which are 0 when the hidden fields don't parse.
                        factura = clsfactura.FacturaCongelado(int.Parse(Request.QueryString["IdInvoice"].ToString()));
                        grdTaxes.DataSource = Request.QueryString["Sale"] == null ? clsInvoice.SelectLocationTaxs(idLocationSupplier, idLocationCustomer, factura) : clsInvoiceV.SelectLocationTaxs(idLocationSupplier, idLocationCustomer, factura);
                        grdTaxes.DataBind();
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw new SupplyTrackValidationException(ex.Message);
                    }
                    // Update returns directly and skips the close or refresh signal at the end.
                    return;
                case "Add":
                    try
                    {
                        int idInvoice;
                        int.TryParse(hdnIdInvoice.Value, out idInvoice);

                        // If hdnIdInvoice is empty or 0, nothing is saved, but control still falls
                        // through to the close or refresh signal.
                        if (idInvoice != 0)
                        {
                            InvoiceServiceDetail objInvoiceServiceDetail = new InvoiceServiceDetail();

                            objInvoiceServiceDetail.IdInvoice = idInvoice;
                            // From here idInvoice is reused as scratch for the item, service,
                            // annex, surcharge and document ids, so later code must take the
                            // invoice id from objInvoiceServiceDetail.IdInvoice, as the
                            // recalculation does.
                            int.TryParse(txtItem.Text, out idInvoice);
                            objInvoiceServiceDetail.Item = idInvoice;
                            int.TryParse(hdnIdService.Value, out idInvoice);
                            objInvoiceServiceDetail.IdService = idInvoice;
                            decimal precio;
                            // precio is reused the same way for quantity; text that doesn't parse
                            // yields 0 for either value.
                            decimal.TryParse(txtUnitPrice.Text, out precio);
                            objInvoiceServiceDetail.UnitaryPrice = precio;
                            decimal.TryParse(txtQuantity.Text, out precio);
                            objInvoiceServiceDetail.Quantity = precio;
                            objInvoiceServiceDetail.Comments = txtComments.Text;
                            int.TryParse(hdnIdAnnex.Value, out idInvoice);
                            objInvoiceServiceDetail.IdAnnex = idInvoice;
                            objInvoiceServiceDetail.IdContract = -1;
                            objInvoiceServiceDetail.Buyer = string.Empty;
                            int.TryParse(hdnIdSurcharge.Value, out idInvoice);
                            objInvoiceServiceDetail.IdServiceInDocument = idInvoice;
                            objInvoiceServiceDetail.Own = true;
                            objInvoiceServiceDetail.Domestic = !InternationalService;
                            // Unlike the TryParse calls above, these three parses throw on bad
                            // input, such as an empty conversion or exchange rate text.
                            objInvoiceServiceDetail.IdCurrency = int.Parse(ddlCurrency.SelectedValue);
                            objInvoiceServiceDetail.CurrencyConversion = decimal.Parse(txtCurrencyConversion.Text);
                            objInvoiceServiceDetail.ExchangeRate = decimal.Parse(txtExchangeRate.Text);

                            string[] delimeters = new string[1] { "|" };
                            // Taxes is a flat pipe-delimited list with five fields per tax: id,
                            // name, rate, tax-over-tax flag and initial effective date.
                            // RemoveEmptyEntries drops empty fields, so every field must be
                            // non-empty or later fields shift into the wrong slots.
                            string[] taxesWithSequence = e.Record["Taxes"].ToString().Split(delimeters, StringSplitOptions.RemoveEmptyEntries);
                            if (taxesWithSequence.Length > 0)
                            {
                                // Dates are parsed with the session culture, while the rate below
                                // uses the thread culture.
                                System.IFormatProvider culture = new System.Globalization.CultureInfo(Session["culture"].ToString());

                                // Fill Taxes
                                IList<Tax> taxes = new List<Tax>();
                                // The loop steps by five, so ten tokens give i = 0 and i = 5, i.e.
                                // two taxes. The token count must be a multiple of five or i + 4
                                // runs past the array.
                                for (int i = 0; i < taxesWithSequence.Length; i += 5)
                                {
                                    if (taxesWithSequence[i].ToString().Trim() != string.Empty)
                                    {
                                        Tax addTax = new Tax();
                                        // Commas are stripped, so an id rendered as 1,234 parses
                                        // as 1234.
                                        addTax.IdTax = int.Parse(taxesWithSequence[i].ToString().Replace(",", "").Trim());
                                        addTax.Name = taxesWithSequence[i + 1].ToString();
                                        addTax.Rate = decimal.Parse(taxesWithSequence[i + 2].ToString().Trim());
                                        addTax.TaxOverTax = bool.Parse(taxesWithSequence[i + 3].ToString().Trim());
                                        addTax.InitialEffectiveDate = DateTime.Parse(taxesWithSequence[i + 4].ToString().Trim(), culture);
                                        taxes.Add(addTax);
                                    }
                                }
                                objInvoiceServiceDetail.Taxes = taxes;
                            }

                            InvoiceServiceDetailBLL clsInvoiceDetail = new InvoiceServiceDetailBLL(loginInfo);
                            int.TryParse(hdnIdDocumentoTransporte.Value, out idInvoice);

                            // The document id comes from hdnIdDocumentoTransporte, set by
                            // ssBL_Validated, and is 0 if no document was chosen; an empty
                            // TPSInvoice list and Module are passed along.
                            clsInvoiceDetail.insertBLDetail(objInvoiceServiceDetail, idInvoice, (IList<TPSInvoice>)new List<TPSInvoice>(), Module);
                            // The same Sale switch as in Page_Load picks the recalculation:
                            // CalculateInvoice through FacturaCompraBLL or PublicCalculateInvoice
                            // through FacturaVentaBLL, each on a freshly selected invoice.
                            if (Request.QueryString["Sale"] == null)
                                clsInvoice.CalculateInvoice(clsInvoice.Select(objInvoiceServiceDetail.IdInvoice));
                            else
                            {
                                clsInvoiceV.PublicCalculateInvoice(clsInvoiceV.Select(objInvoiceServiceDetail.IdInvoice));
                            }
                        }
                    }
                    catch (SupplyTrackValidationException ex)
                    {
                        throw ex;
                    }
                    break;
                default:
                    return;
                    
            }
            // The outcome reaches the client only as an exception message: "window.close()" after
            // AddAndClose and "refreshWindow" after any other add.
            if (valido)
                throw new Exception("window.close()");
            else
                throw new Exception("refreshWindow");

            
        }

        /// <summary>
        /// An error goes to lblMessage and a miss shows BLNotFound. A hit stores the document id,
        /// rebinds Services, sets the related-invoice icon and clears the message.
        /// </summary>
        protected void ssBL_Validated(object sender, SupplyTrackSearchControlEventArgs<DocumentoTransporte> e)
        {
            try
            {


                if (e.Exception != null)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);

                }
                else
                {
                    if (e.ObjectFound)
                    {
                        hdnIdDocumentoTransporte.Value = e.SupplyTrackObject.IdDocumentoTransporte.ToString();

                        // Preload Services
                        Services.Items.Clear();
                        Services.DataValueField = "IdCargoExtraDocumento";
                        Services.DataTextField = "ServiceDescription";
                        // Items take IdCargoExtraDocumento as the value and ServiceDescription as
                        // the text; the "-1" entry is inserted after binding so it stays first.
                        Services.DataSource = getServices(e.SupplyTrackObject.IdDocumentoTransporte);
                        Services.DataBind();
                        Services.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

                        // Visibility icon Paid
                        int idInvoice;
                        int.TryParse(hdnIdInvoice.Value, out idInvoice);
                        // The icon shows when isDocumentRelatedToAnotherInvoiceOfTheSameSupplier
                        // reports true for this document, document type B and the current invoice
                        // id.
                        imgDocumentRelatedToAnotherInvoice.Visible = new FacturaBLL(getLoginInfo()).isDocumentRelatedToAnotherInvoiceOfTheSameSupplier(e.SupplyTrackObject.IdDocumentoTransporte, (int)InvoiceDocType.B, idInvoice);
                        lblMessage.Text = string.Empty;
                    }
                    else
                    {
                        lblMessage.Text = Resources.Errors.BLNotFound;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Restores the single placeholder that Page_Load creates and hides the icon;
        /// hdnIdDocumentoTransporte keeps its last value.
        /// </summary>
        protected void ssBL_Cleared(object sender, EventArgs e)
        {
            imgDocumentRelatedToAnotherInvoice.Visible = false;
            Services.Items.Clear();
            Services.Items.Add(new ListItem( Resources.SupplyTrack.NoRecords, "-1"));
        }
    }
}
