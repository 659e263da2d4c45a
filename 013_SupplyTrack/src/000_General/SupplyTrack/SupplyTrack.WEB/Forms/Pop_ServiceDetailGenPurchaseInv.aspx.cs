/*
 * Runs a popup page that adds a service detail line to an invoice and lets the user attach
 * purchase invoices to that line. The invoice is a purchase invoice, or a sale invoice when the
 * query string has a "Sale" key. On first load it reads the invoice and copies its ids, currency
 * data and extra-charges flag into the shared `common` user control. The attached purchase
 * invoices live as a JSON list in hdnPurchaseInvoices: ssInvoice_Validated adds to it, and
 * addServiceDetail reads it back for the BLL insert, recalculates the invoice and refreshes the
 * opener window.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using System.Threading;
using System.Globalization;
using System.Resources;
using System.Reflection;
using System.Web.Script.Serialization;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailGenPurchaseInv : SupplyTrackPage
    {
        /// <summary>
        /// Kept in ViewState because Page_Load sets it only on the first request, and later
        /// postbacks still need it for Module and the search filter; it reads false until set.
        /// </summary>
        protected bool ExtraChargesInvoice
        {
            get
            {
                return (bool)(ViewState["ExtraChargesInvoice"] ?? false);
            }
            set
            {
                ViewState["ExtraChargesInvoice"] = value;
            }
        }
        protected string Module
        {
            get
            {
                // "EC" for extra-charges invoices, otherwise "I"; addServiceDetail passes this to
                // insertServiceDetailPurchaseInvoice.
                return ExtraChargesInvoice ? "EC" : "I";
            }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            // Invoice data is loaded once; postbacks rely on what the common control and ViewState
            // kept from this first request.
            if (!IsPostBack)
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                int idInvoice;
                int idCia = -1;
                // IdInvoice must be in the query string; a non-numeric value leaves idInvoice at
                // 0.
                Int32.TryParse(Request.QueryString["IdInvoice"].ToString(), out idInvoice);
                common.preLoadCurrency();

                // Any "Sale" key, whatever its value, selects the sale invoice; addServiceDetail
                // repeats this test to choose which BLL recalculates totals.
                if (Request.QueryString["Sale"] == null)
                {
                    FacturaCompra invoice = (new BLL.FacturaCompraBLL(loginInfo)).Select(idInvoice);
                    common.IdInvoice = invoice.IdFactura;
                    common.IdLocationSupplier = invoice.IdUbicacionProveedor;
                    common.IdLocationCustomer = invoice.IdUbicacionCliente;
                    common.IdCurrency = invoice.IdMoneda;
                    common.CurrencyConversion = invoice.FactorMoneda;
                    common.ExchangeRate = invoice.TipoCambio;
                    idCia = invoice.IdUbicacionCompania;
                    ExtraChargesInvoice = invoice.ExtraCharges;
                }
                else
                {
                    FacturaVenta facturaVenta = (new BLL.FacturaVentaBLL(loginInfo)).Select(idInvoice);
                    common.IdInvoice = facturaVenta.IdFactura;
                    common.IdLocationSupplier = facturaVenta.IdUbicacionProveedor;
                    common.IdLocationCustomer = facturaVenta.IdUbicacionCliente;
                    common.IdCurrency = facturaVenta.IdMoneda;
                    common.CurrencyConversion = facturaVenta.FactorMoneda;
                    common.ExchangeRate = facturaVenta.TipoCambio;
                    idCia = facturaVenta.IdUbicacionCompania;
                    ExtraChargesInvoice = facturaVenta.ExtraCharges;
                }

                BLL.UbicacionBLL ubicacionBLL = new BLL.UbicacionBLL(loginInfo);
                // Compares the country of the company location with the country of the supplier
                // location. Matching country ids make the invoice national, which later becomes
                // serviceDetail.Domestic.
                common.IdCountryCia = ubicacionBLL.Select(idCia).IdPais;
                common.IdCountrySup = ubicacionBLL.Select(common.IdLocationSupplier).IdPais;
                common.IsNational = common.IdCountryCia == common.IdCountrySup;
                common.ImageType = "FAC+TPS";
                JavaScriptSerializer ser = new JavaScriptSerializer();
                // The attached-invoice list starts as an empty JSON array, so every later
                // Deserialize call has valid input.
                hdnPurchaseInvoices.Value = ser.Serialize(new List<FacturaCompra>());

                FacturaFinder finder = new FacturaFinder();
                finder.Culture = loginInfo.Culture;
                finder.IdCompania = loginInfo.IdCompany;
                finder.NumeroRegistros = int.Parse(ConfigurationSettings.AppSettings["lastDays"]);

                grdPIToRelate.DataSource = new List<FacturaCompra>();
                grdPIToRelate.DataBind();

                // Limits the search control to the logged-in company; the IsNotInvoicedAlone
                // filter is added only for invoices without extra charges.
                ssInvoice.FilterParameters["IdCompania"] = SupplyTrackPage.getLoginInfo().IdCompany;
                if (!ExtraChargesInvoice)
                    ssInvoice.FilterParameters["IsNotInvoicedAlone"] = true;

                Objects.Others.FillObjects.FillOboutGrid(grdPIToRelate, new List<Factura>(), SupplyTrackPage.getLoginInfo().Culture);
            }
        }

        /// <summary>
        /// Turns an exception into user text. Messages starting with "BLL" are looked up in the
        /// Errors resources. Messages starting with "1BLL" fail that test, so they go to the else
        /// branch, which takes the thread cultures from the session "culture" value and reads the
        /// resource set named by the AppStrings setting. Any other message gets a generic support
        /// text.
        /// </summary>
        private static String handleError(Exception ex)
        {
            string result;
            if (ex.Message.StartsWith("BLL"))
                result = Resources.Errors.ResourceManager.GetString(ex.Message);
            else
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)System.Web.HttpContext.Current.Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)System.Web.HttpContext.Current.Session["culture"]);
                ResourceManager resManager = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                result = ex.Message.StartsWith("1BLL") ? resManager.GetString(ex.Message) : "An exception happened. Contact Support";
            }
            return result;
        }

        /// <summary>
        /// Linear search by IdFactura, used so the same purchase invoice is not attached twice.
        /// </summary>
        private bool SearchPerId(IList<FacturaCompra> lst, int id)
        {
            foreach (FacturaCompra fac in lst)
                if (fac.IdFactura == id) return true;
            return false;
        }

        /// <summary>
        /// Acts only when the grid record carries an "Add" value.
        /// </summary>
        protected void grdPIToRelate_update(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            if (e.Record["Add"] != null)
            {
                JavaScriptSerializer ser = new JavaScriptSerializer();
                IList<FacturaCompra> invoices = ser.Deserialize<List<FacturaCompra>>(hdnPurchaseInvoices.Value);
                try
                {
                    int id = -1;
                    // TryParse overwrites the -1, so a non-numeric value searches for id 0.
                    int.TryParse(e.Record["Add"].ToString(), out id);

                    if (!SearchPerId(invoices, id))
                    {
                        LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                        FacturaFinder finder = new FacturaFinder();
                        finder.Culture = loginInfo.Culture;
                        finder.IdFactura = id;
                        finder.ConDetalleServicio = false;
                        // Takes the first match of a lookup without service details; the code
                        // assumes the finder returns at least one invoice.
                        FacturaCompra invoice = (new BLL.FacturaCompraBLL(loginInfo)).Select(finder)[0];

                        invoices.Add(invoice);
                    }

                    grdPIToRelate.DataSource = invoices;
                    grdPIToRelate.DataBind();

                }
                catch (SupplyTrackValidationException ex)
                {
                    throw ex;
                }

                // Reached after a successful add. The list goes back to the grid callback as an
                // exception message, "lst&=" followed by the JSON list.
                throw new Exception("lst&=" + ser.Serialize(invoices));
            }
        }

        /// <summary>
        /// Removes the invoice whose IdFactura matches the grid record. If none matches, invoice
        /// stays null, Remove returns false and the list is unchanged. The result is then returned
        /// through a "lst&amp;=" exception, as in the update handler.
        /// </summary>
        protected void grdPIToRelate_delete(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            JavaScriptSerializer ser = new JavaScriptSerializer();
            IList<FacturaCompra> invoices = ser.Deserialize<List<FacturaCompra>>(hdnPurchaseInvoices.Value);
            try
            {
                FacturaCompra invoice = null;

                foreach (FacturaCompra inv in invoices)
                {
                    if (inv.IdFactura == int.Parse(e.Record["IdFactura"].ToString()))
                    {
                        invoice = inv;
                        break;
                    }
                }
                invoices.Remove(invoice);

                grdPIToRelate.DataSource = invoices;
                grdPIToRelate.DataBind();

            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }

            throw new Exception("lst&=" + ser.Serialize(invoices));
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Both buttons share this handler; only btnAddAndClose closes the popup afterwards.
            addServiceDetail((sender == btnAddAndClose));
        }
        private void addServiceDetail(bool closeWindow)
        {
            try
            {
                // Without a loaded invoice id, nothing is saved and no message is shown.
                if (common.IdInvoice > 0)
                {
                    InvoiceServiceDetail serviceDetail = new InvoiceServiceDetail();
                    serviceDetail.IdInvoice = common.IdInvoice;
                    serviceDetail.Item = common.Item;
                    serviceDetail.IdService = common.IdService;
                    serviceDetail.IdAnnex = common.IdAnnex;
                    serviceDetail.UnitaryPrice = common.UnitaryPrice;
                    serviceDetail.Quantity = common.Quantity;
                    serviceDetail.Comments = common.Comments;
                    // Lines added here have no contract (-1), no buyer and position 0 in the
                    // document.
                    serviceDetail.IdContract = -1;
                    serviceDetail.Buyer = string.Empty;
                    serviceDetail.IdServiceInDocument = 0;
                    serviceDetail.Own = common.IsOwn;
                    serviceDetail.Domestic = common.IsNational;
                    serviceDetail.Taxes = common.Taxes;
                    serviceDetail.IdCurrency = common.IdCurrency;
                    serviceDetail.CurrencyConversion = common.CurrencyConversion;
                    serviceDetail.ExchangeRate = common.ExchangeRate;
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    // The attached purchase invoices come from the hidden field as the user left
                    // it.
                    serviceDetail.PurchaseInvoices = ser.Deserialize<List<FacturaCompra>>(hdnPurchaseInvoices.Value);

                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                    BLL.InvoiceServiceDetailBLL invoiceServiceDetailBLL = new BLL.InvoiceServiceDetailBLL(loginInfo);
                    invoiceServiceDetailBLL.insertServiceDetailPurchaseInvoice(serviceDetail, common.TPSInvoices, common.Images, Module);

                    // Totals are recalculated after the insert so the invoice reflects the new
                    // line. The same query-string test picks the purchase or sale BLL.
                    if (Request.QueryString["Sale"] == null)
                        new BLL.FacturaCompraBLL(loginInfo).CalculateInvoice(new BLL.FacturaCompraBLL(loginInfo).Select(serviceDetail.IdInvoice));
                    else
                        new BLL.FacturaVentaBLL(loginInfo).PublicCalculateInvoice(new BLL.FacturaVentaBLL(loginInfo).Select(serviceDetail.IdInvoice));

                    // Scripts are registered on udpApply so they run after its partial postback.
                    // Both refresh the opener; one closes the popup, the other reloads this URL
                    // for an empty form.
                    if (closeWindow)
                        ScriptManager.RegisterStartupScript(udpApply, GetType(), "close", "window.close(); window.opener.Update();", true);
                    else
                        ScriptManager.RegisterStartupScript(udpApply, GetType(), "refresh", " window.opener.Update(); location.href='" + this.Page.Request.Url + "';", true);
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                // Only validation errors are shown in the label; other exceptions propagate.
                lblMessage.Text = getSupplyTrackErrorMessage(exc.Message);
            }
        }

        /// <summary>
        /// Fires after the invoice search control validates its input.
        /// </summary>
        protected void ssInvoice_Validated(object sender, UserControls.SupplyTrackSearchControlEventArgs<Factura> e)
        {
            try
            {
                // When an invoice is found without error, it joins the list once by IdFactura. The
                // grid, the hidden JSON list and the count field are then rewritten together, and
                // the search box is cleared.
                if (e.Exception == null && e.ObjectFound)
                {
                    JavaScriptSerializer ser = new JavaScriptSerializer();
                    IList<FacturaCompra> invoices = ser.Deserialize<List<FacturaCompra>>(hdnPurchaseInvoices.Value);
                    try
                    {
                        if (!SearchPerId(invoices, e.SupplyTrackObject.IdFactura))
                        {
                            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                            FacturaFinder finder = new FacturaFinder();
                            finder.Culture = loginInfo.Culture;
                            finder.IdFactura = e.SupplyTrackObject.IdFactura;
                            finder.ConDetalleServicio = false;
                            FacturaCompra invoice = (new BLL.FacturaCompraBLL(loginInfo)).Select(finder)[0];

                            invoices.Add(invoice);
                        }

                        Objects.Others.FillObjects.FillOboutGrid(grdPIToRelate, invoices, SupplyTrackPage.getLoginInfo().Culture);
                        hdnPurchaseInvoices.Value = ser.Serialize(invoices);
                        hdnPurchaseInvoicesCount.Value = invoices.Count.ToString();
                        ssInvoice.Clear();
                    }
                    catch (Exception ex)
                    {
                        // Any failure here becomes a plain Exception carrying handleError text.
                        // The outer catch only handles SupplyTrackValidationException, so this one
                        // propagates.
                        throw new Exception(handleError(ex));
                    }
                }
                else
                {
                    // Not found takes precedence, so the InvoiceNotFound text shows even if an
                    // exception was also reported.
                    if (!e.ObjectFound)
                        lblMessage.Text = Resources.Errors.InvoiceNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exc.Message);
            }
        }
    }
}
