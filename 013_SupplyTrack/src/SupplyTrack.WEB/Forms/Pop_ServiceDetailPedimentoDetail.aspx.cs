/*
 * A popup page adds a service detail tied to a contribution of a selected pedimento. On the first
 * load it fills the currency list, loads the invoice named by the IdInvoice query key into hidden
 * fields and currency boxes, and records in ViewState whether the invoice is international and
 * which module it belongs to. Choosing a pedimento in ssPedimento stores its id and operation type
 * and fills the contribution list through getContributions. grdTaxes_update serves two grid
 * commands: "Update" rebinds the applicable taxes, and "Add…" saves the detail, recalculates the
 * invoice and reports the outcome by throwing an exception whose message is a token. State passes
 * between requests through the ViewState properties and the hidden fields.
 */
#region

#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.UserControls;

#endregion

#endregion

using System.Configuration;
using System.Reflection;
using System.Threading;

#region

using SupplyTrack.Exceptions;
using System.Web.Services;

#endregion

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Summary description for Pop_ServiceDetailPedimentoDetail.
    /// </summary>
    public partial class Pop_ServiceDetailPedimentoDetail : SupplyTrackPage
    {
        #region Protected Properties

        //Invoice international or not.
        protected bool InternationalService
        {
            // Unboxing fails if the key is missing, so Page_Load must set this on the first
            // request before any postback reads it.
            get { return (bool) ViewState["InternationalService"]; }
            set { ViewState["InternationalService"] = value; }
        }

        //Pedimento Operation Type
        protected int OperationType
        {
            // -1 until ssPedimento_Validated stores the selected pedimento's TipoOperacion.
            get { return (int?) ViewState["OperationType"] ?? -1; }
            set { ViewState["OperationType"] = value; }
        }

        //Extra Charges
        protected string Module
        {
            // "I" by default, or "EC" when the loaded invoice has ExtraCharges. It is passed to
            // insertPedimentoDetail.
            get { return (string) ViewState["Module"] ?? "I"; }
            set { ViewState["Module"] = value; }
        }

        #endregion

        #region Protected Metods

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.Title = Resources.SupplyTrack.ServiceDetail;

                //Id Invoice
                int idInvoice;
                // The IdInvoice key must be present for ToString. A non-numeric value leaves
                // idInvoice at 0.
                int.TryParse(Request.QueryString["IdInvoice"].ToString(), out idInvoice);

                try
                {
                    // The currency items must exist before SelectedValue is assigned below, so
                    // that the invoice's currency id can be matched.
                    preLoadCurrency();

                    //Get invoice information                    
                    if (Request.QueryString["Sale"] == null)
                    {
                        //Purchase Invoice                        
                        FacturaCompra purchaseInvoice = new FacturaCompraBLL(getLoginInfo()).Select(idInvoice);
                        hdnIdInvoice.Value = purchaseInvoice.IdFactura.ToString();
                        hdnIdLocationSupplier.Value = purchaseInvoice.IdUbicacionProveedor.ToString();
                        hdnIdLocationCustomer.Value = purchaseInvoice.IdUbicacionCliente.ToString();
                        hdnIdSupplier.Value = purchaseInvoice.IdProveedor.ToString();
                        //Currency and conversion values
                        ddlCurrency.SelectedValue = purchaseInvoice.IdMoneda.ToString();
                        // "N5" writes five decimals with group separators in the current culture,
                        // for example 1234.5 becomes "1,234.50000". decimal.Parse in the Add
                        // branch reads it back, because its default number style allows thousands
                        // separators.
                        txtCurrencyConversion.Text = purchaseInvoice.FactorMoneda.ToString("N5");
                        txtExchangeRate.Text = purchaseInvoice.TipoCambio.ToString("N5");
                        Module = purchaseInvoice.ExtraCharges ? "EC" : "I";
                    }
                    else
                    {
                        //Sale Invoice
                        FacturaVenta saleInvoice = new FacturaVentaBLL(getLoginInfo()).Select(idInvoice);
                        hdnIdInvoice.Value = saleInvoice.IdFactura.ToString();
                        hdnIdLocationSupplier.Value = saleInvoice.IdUbicacionProveedor.ToString();
                        hdnIdLocationCustomer.Value = saleInvoice.IdUbicacionCliente.ToString();
                        hdnIdSupplier.Value = saleInvoice.IdProveedor.ToString();
                        //Currency and conversion values
                        ddlCurrency.SelectedValue = saleInvoice.IdMoneda.ToString();
                        txtCurrencyConversion.Text = saleInvoice.FactorMoneda.ToString("N5");
                        txtExchangeRate.Text = saleInvoice.TipoCambio.ToString("N5");
                        Module = saleInvoice.ExtraCharges ? "EC" : "I";
                    }
                }
                catch (Exception ex)
                {
                    // After the message, the method still goes on to compute InternationalService
                    // and set the search filters.
                    lblMessage.Text = handleError(ex);
                }

                InvoiceServiceDetailBLL invoiceServiceDetailBLL = new InvoiceServiceDetailBLL(getLoginInfo());
                InternationalService = invoiceServiceDetailBLL.InternationalService(idInvoice);

                //Parameters for pedimento & contribution searchs.
                ssPedimento.FilterParameters["IdCompania"] = getLoginInfo().IdCompany;
                ssPedimento.FilterParameters["Autorizado"] = true;
                // The pedimento search uses the invoice's supplier as its filter, so hdnIdSupplier
                // must have been filled by the invoice load above.
                ssPedimento.FilterParameters["IdEntidadDespacho"] = int.Parse(hdnIdSupplier.Value);
                ssPedimento.FilterParameters["NoRelacionados"] = true;

                //Add no records item to contribution combo
                ddlContributions.Items.Add(new ListItem(Resources.SupplyTrack.NoRecords, "-1"));
            }
        }

        /// <summary>
        /// Maps an exception to display text in the same way as the popup for manual service
        /// details. "BLL…" is looked up in Resources.Errors. "1BLL…" is looked up in the resource
        /// file from the AppStrings setting, after the thread culture is set from the session.
        /// Anything else gets fixed generic text.
        /// </summary>
        private static string handleError(Exception ex)
        {
            string messageError;

            if (ex.Message.StartsWith("BLL"))
                messageError = Resources.Errors.ResourceManager.GetString(ex.Message);
            else
            {
                //Set culture from Session, including regional settings.
                Thread.CurrentThread.CurrentCulture =
                    CultureInfo.CreateSpecificCulture((string) HttpContext.Current.Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string) HttpContext.Current.Session["culture"]);
                var rm = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                                             Assembly.GetExecutingAssembly());

                messageError = ex.Message.StartsWith("1BLL") ? rm.GetString(ex.Message) : "An exception happened. Contact Support";
            }

            return messageError;
        }

        /// <summary>
        /// for preload the currency and conversion 
        /// </summary>
        private void preLoadCurrency()
        {
            var login = getLoginInfo();
            //Prepopulating currency drop down
            var bllCurrency = new CatCurrencyBLL(login);            
            var catFinder = new CatalogFinder {Culture = login.Culture};
            var currencies = bllCurrency.Select(catFinder);
            
            // The "-1" entry comes first; then each currency, fetched in the user's culture, is
            // added with its IdCatalog as the value.
            ddlCurrency.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            foreach (var currency in currencies)
                ddlCurrency.Items.Add(new ListItem(currency.Name, currency.IdCatalog.ToString()));
        }

        //Grid Taxes
        protected void grdTaxes_update(object sender, GridRecordEventArgs e)
        {
            // The record's ItemType acts as the command. "AddAndClose" also sets closeWindow, and
            // any value starting with "Add" is reduced to "Add", so all add variants share one
            // branch. For example, "AddAndClose" gives command "Add" with closeWindow true.
            try
            {
                LoginInfo login = getLoginInfo();

                var bllFacturaCompra = new FacturaCompraBLL(login);
                var bllFacturaVenta = new FacturaVentaBLL(login);

                bool closeWindow;
                string command = e.Record["ItemType"].ToString();
                closeWindow = command == "AddAndClose";
                if (command.StartsWith("Add")) command = "Add";


                switch (command)
                {
                    case "Update":
                        #region Update

                        //Validate Location Supplier
                        int idLocationSupplier;
                        // An empty or non-numeric hidden value leaves the location id at 0.
                        int.TryParse(hdnIdLocationSupplier.Value, out idLocationSupplier);
                        //Validate Location Customer
                        int idLocationCustomer;
                        int.TryParse(hdnIdLocationCustomer.Value, out idLocationCustomer);

                        //Bind all taxes
                        try
                        {
                            Factura fac = new Factura();
                            FacturaBLL facturaBLL = new FacturaBLL(login);
                            
                            //Check Freeze Rate
                            fac = facturaBLL.FacturaCongelado(int.Parse(Request.QueryString["IdInvoice"].ToString()));

                            // Taxes come from the supplier and customer locations together with
                            // the invoice returned by FacturaCongelado. The BLL type used follows
                            // the Sale key.
                            grdTaxes.DataSource = Request.QueryString["Sale"] == null
                                                      ? bllFacturaCompra.SelectLocationTaxs(idLocationSupplier,
                                                                                            idLocationCustomer,fac)
                                                      : bllFacturaVenta.SelectLocationTaxs(idLocationSupplier,
                                                                                           idLocationCustomer,fac);
                            grdTaxes.DataBind();
                        }
                        catch (Exception ex)
                        {
                            handleError(ex);
                        }

                        #endregion
                        break;
                    case "Add":
                        #region Add

                        try
                        {
                            int idInvoice;
                            int.TryParse(hdnIdInvoice.Value, out idInvoice);

                            // 0 means hdnIdInvoice was empty or not numeric. Then nothing is
                            // inserted, but the token exception below is still thrown.
                            if (idInvoice != 0) //Insert invoice service detail.
                            {
                                //Set InvoiceServiceDetail Attributes.
                                var invoiceServiceDetail = new InvoiceServiceDetail();
                                invoiceServiceDetail.IdInvoice = idInvoice;

                                // Each TryParse leaves 0 when its text is not a valid number, so
                                // an empty item, service, price, quantity or annex is saved as 0.
                                int readData;
                                int.TryParse(txtItem.Text, out readData);
                                invoiceServiceDetail.Item = readData;
                                int.TryParse(hdnIdService.Value, out readData);
                                invoiceServiceDetail.IdService = readData;
                                decimal fData;
                                decimal.TryParse(txtUnitPrice.Text, out fData);
                                invoiceServiceDetail.UnitaryPrice = fData;
                                decimal.TryParse(txtQuantity.Text, out fData);
                                invoiceServiceDetail.Quantity = fData;
                                invoiceServiceDetail.Comments = txtComments.Text;
                                int.TryParse(hdnIdAnnex.Value, out readData);
                                invoiceServiceDetail.IdAnnex = readData;
                                invoiceServiceDetail.IdServiceInPedimento = int.Parse(hdnIdContribution.Value);
                                invoiceServiceDetail.Own = true;
                                // Domestic is the opposite of the InternationalService flag stored
                                // on the first load.
                                invoiceServiceDetail.Domestic = !InternationalService;
                                invoiceServiceDetail.IdCurrency = int.Parse(ddlCurrency.SelectedValue);
                                //Currency fields
                                invoiceServiceDetail.CurrencyConversion = decimal.Parse(txtCurrencyConversion.Text);
                                
                                invoiceServiceDetail.ExchangeRate = decimal.Parse(txtExchangeRate.Text);
                                
                                //Parse Taxes
                                string[] taxSeparators = {"|"};
                                // Taxes is a "|"-separated list with five fields per tax: id,
                                // name, rate, tax-over-tax flag and initial effective date. For
                                // example, "3|X|16|False|" followed by a date gives IdTax 3, Rate
                                // 16 and TaxOverTax false.
                                string[] taxs = e.Record["Taxes"].ToString().Split(taxSeparators,
                                                                                   StringSplitOptions.
                                                                                       RemoveEmptyEntries);

                                if (taxs.Length > 0)
                                {
                                    // The effective date is parsed with the session's culture, so
                                    // its day and month order follows that culture.
                                    var culDetail = new CultureInfo(Session["culture"].ToString());

                                    IList<Tax> lstTax = new List<Tax>();
                                    for (int x = 0; x < taxs.Length; x += 5)
                                    {
                                        // A group whose id is blank is skipped. Commas are removed
                                        // from the id before parsing, so "1,003" becomes 1003.
                                        if (taxs[x].ToString().Trim() != string.Empty)
                                        {
                                            var tax = new Tax();
                                            tax.IdTax = int.Parse(taxs[x].ToString().Replace(",", "").Trim());
                                            tax.Name = taxs[x + 1].ToString();
                                            tax.Rate = decimal.Parse(taxs[x + 2].ToString().Trim());
                                            tax.TaxOverTax = bool.Parse(taxs[x + 3].ToString().Trim());
                                            tax.InitialEffectiveDate = DateTime.Parse(taxs[x + 4].ToString().Trim(),
                                                                                      culDetail);

                                            lstTax.Add(tax);
                                        }
                                    }

                                    invoiceServiceDetail.Taxes = lstTax;
                                }

                                //Insert invoice service detail
                                InvoiceServiceDetailBLL invoiceServiceDetailBll = new InvoiceServiceDetailBLL(login);
                                // OperationType and hdnIdPedimento come from the last
                                // ssPedimento_Validated call, and Module comes from the invoice
                                // loaded on the first request.
                                invoiceServiceDetailBll.insertPedimentoDetail(invoiceServiceDetail, OperationType,
                                                                              int.Parse(hdnIdPedimento.Value),
                                                                              new List<TPSInvoice>(), -1, -1, 0, Module);

                                if (Request.QueryString["Sale"] == null)
                                    bllFacturaCompra.CalculateInvoice(
                                        bllFacturaCompra.Select(invoiceServiceDetail.IdInvoice));
                                else
                                    bllFacturaVenta.PublicCalculateInvoice(
                                        bllFacturaVenta.Select(invoiceServiceDetail.IdInvoice));
                            }
                        }
                        catch (Exception ex)
                        {
                            // Any failure in the add step is rethrown as a plain Exception that
                            // carries the text from handleError.
                            throw new Exception(handleError(ex));
                        }

                        #endregion

                        // The end of a save is reported by throwing: "window.close()" for
                        // AddAndClose and "refreshWindow" otherwise. These throws are outside the
                        // inner try, so they are not rewrapped, and the outer catch lets them pass
                        // because it handles only validation exceptions.
                        if (closeWindow) //Close window if this is AddAndClose
                            throw new Exception("window.close()");
                        else
                            throw new Exception("refreshWindow");
                } 
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Web method that ssPedimento_Validated also calls on the server. A zero or negative
        /// idPedimento returns an empty list without querying. Otherwise it returns that
        /// pedimento's contributions that have a service and are marked IsNotSCMRelated, in the
        /// user's culture.
        /// </summary>
        [WebMethod]
        public static IList<PedimentoContribution> getContributions(int idPedimento)
        {
            var login = getLoginInfo();

            PedimentoContributionBLL pedimentoContributionBLL = new PedimentoContributionBLL(login);
            PedimentoContributionFinder pedimentoContributionFinder = new PedimentoContributionFinder();

            pedimentoContributionFinder.Culture = login.Culture;
            pedimentoContributionFinder.IdPedimento = idPedimento;
            pedimentoContributionFinder.IsNotSCMRelated = true;
            pedimentoContributionFinder.WithService = true;

            try
            {
                return (idPedimento > 0)
                           ? pedimentoContributionBLL.Select(pedimentoContributionFinder)
                           : new List<PedimentoContribution>();
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        [WebMethod]
        public static PedimentoContribution getContribution(int idContribution)
        {
            var login = getLoginInfo();

            PedimentoContributionBLL pedimentoContributionBLL = new PedimentoContributionBLL(login);
            PedimentoContributionFinder pedimentoContributionFinder = new PedimentoContributionFinder();

            pedimentoContributionFinder.IdPedimentoContribution = idContribution;
            pedimentoContributionFinder.WithService = true;

            try
            {
                // A positive id returns the first match. If nothing matches, indexing [0] throws,
                // and the general catch below turns it into the generic message. A zero or
                // negative id returns an empty PedimentoContribution.
                return (idContribution > 0)
                           ? pedimentoContributionBLL.Select(pedimentoContributionFinder)[0]
                           : new PedimentoContribution();
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                throw new Exception(handleError(ex));
            }
        }

        /// <summary>
        /// An exception reported by the search control is shown as a message. A found pedimento
        /// stores its id and TipoOperacion, rebinds the contribution list with a "-1" entry first,
        /// clears the message, and shows the marker image when FacturaBLL reports that the document
        /// is related to another invoice of the same supplier. If no pedimento is found, a
        /// not-found message is shown.
        /// </summary>
        protected void ssPedimento_Validated(object sender, SupplyTrackSearchControlEventArgs<Pedimento> e)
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
                        hdnIdPedimento.Value = e.SupplyTrackObject.IdPrepedimento.ToString();
                        OperationType = e.SupplyTrackObject.TipoOperacion;

                        ddlContributions.Items.Clear();
                        ddlContributions.DataValueField = "IdPedimentoContribution";
                        ddlContributions.DataTextField = "FullDescription";
                        ddlContributions.DataSource = getContributions(e.SupplyTrackObject.IdPrepedimento);
                        ddlContributions.DataBind();
                        ddlContributions.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));

                        lblMessage.Text = string.Empty;
                        int idFactura;
                        int.TryParse(hdnIdInvoice.Value, out idFactura);
                        imgDocumentRelatedToAnotherInvoice.Visible = new FacturaBLL(getLoginInfo()).isDocumentRelatedToAnotherInvoiceOfTheSameSupplier(
                            e.SupplyTrackObject.IdPrepedimento, OperationType, idFactura);
                    }
                    else
                    {
                        lblMessage.Text = Resources.Errors.PedimentNotFound;
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        protected void ssPedimento_Cleared(object sender, EventArgs e)
        {
            // Puts the contribution list back in its first-load state, with a single "-1"
            // no-records entry, and hides the marker image.
            ddlContributions.Items.Clear();
            ddlContributions.Items.Add(new ListItem(Resources.SupplyTrack.NoRecords, "-1"));
            imgDocumentRelatedToAnotherInvoice.Visible = false;
        }
        #endregion
    }
}
