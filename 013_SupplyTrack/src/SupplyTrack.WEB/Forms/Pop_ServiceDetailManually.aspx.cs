/*
 * A popup page adds a manually entered service detail to an invoice, or creates or updates the one
 * linked to an electronic invoice (CFD) detail. On the first load it reads the invoice chosen by
 * the IdInvoice query key, copies that invoice's ids, currency and rates into the shared `common`
 * control, and works out whether the company and the supplier are in the same country. When
 * IdDetailCFD is given, it also loads that detail into the form. On save, a button handler builds
 * an InvoiceServiceDetail from `common` and the contract and buyer fields, inserts or updates it,
 * recalculates the invoice, links the CFD detail, and registers script that closes or reloads the
 * popup and calls the opener's Update. The `common` control and the hidden fields carry state from
 * the first load into later postbacks.
 */
#region

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Web;
using System.Web.UI;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.WEB.Scripts;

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
    /// Summary description for Pop_ServiceDetailManually.
    /// </summary>
    public partial class Pop_ServiceDetailManually : SupplyTrackPage
    {
        #region Protected Metods

        /// <summary>
        /// All setup runs only on the first request; later postbacks rely on what `common` and the
        /// hidden fields kept from this pass.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.Title = Resources.SupplyTrack.ServiceDetail;

                //Javascript Values
                var jScript = new Script();
                // The script block is registered once per page, under the name
                // OpenWindowSearchContract. Its query tail is btnContract's client id, then
                // "&val=" and the `value` query key, or today's short date when that key is
                // absent. For example, with no `value` key the tail ends in "&val=" plus the
                // current culture's short date. The picked result goes to txtAddContract, and the
                // window is 670 by 550.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract"))
                       ClientScript.RegisterClientScriptBlock(GetType(), "OpenWindowSearchContract", jScript.OpenPopUpWindow
                        ("OpenWindowSearchContract", "Pop_SearchContract.aspx",
                         btnContract.ClientID +
                         "&val=" +
                         (Request.QueryString["value"] == null
                              ? DateTime.Now.ToShortDateString()
                              : Request.QueryString["value"].ToString())
                             , txtAddContract.ClientID, 670, 550),
                        true);

                //Invoice combos.
                if (Request.QueryString["IdInvoice"] != null)
                {
                    int idInvoice;
                    // If IdInvoice is not numeric, TryParse leaves idInvoice at 0, and the Select
                    // calls below still run with 0.
                    int.TryParse(Request.QueryString["IdInvoice"].ToString(), out idInvoice);

                    int idCompany = -1;
                    try
                    {
                        var login = getLoginInfo();
                        common.preLoadCurrency();

                        //Get invoice information                    
                        if (Request.QueryString["Sale"] == null)
                        {
                            //Purchase Invoice                        
                            FacturaCompra purchaseInvoice = new FacturaCompraBLL(login).Select(idInvoice);
                            common.IdInvoice = purchaseInvoice.IdFactura;
                            common.IdLocationSupplier = purchaseInvoice.IdUbicacionProveedor;
                            common.IdLocationCustomer = purchaseInvoice.IdUbicacionCliente;
                            common.IdSupplier = purchaseInvoice.IdProveedor;
                            common.IdCustomer = purchaseInvoice.IdCliente;
                            common.IdCurrency = purchaseInvoice.IdMoneda;
                            common.CurrencyConversion = purchaseInvoice.FactorMoneda;
                            common.ExchangeRate = purchaseInvoice.TipoCambio;
                            hdnInvoiceDate.Value = purchaseInvoice.FechaFactura.ToString();
                            idCompany = purchaseInvoice.IdUbicacionCompania;
                        }
                        else
                        {
                            //Sale Invoice
                            FacturaVenta saleInvoice = new FacturaVentaBLL(login).Select(idInvoice);
                            common.IdInvoice = saleInvoice.IdFactura;
                            common.IdLocationSupplier = saleInvoice.IdUbicacionProveedor;
                            common.IdLocationCustomer = saleInvoice.IdUbicacionCliente;
                            common.IdSupplier = saleInvoice.IdProveedor;
                            common.IdCustomer = saleInvoice.IdCliente;
                            common.IdCurrency = saleInvoice.IdMoneda;
                            common.CurrencyConversion = saleInvoice.FactorMoneda;
                            common.ExchangeRate = saleInvoice.TipoCambio;
                            hdnInvoiceDate.Value = saleInvoice.FechaFactura.ToString();
                            idCompany = saleInvoice.IdUbicacionCompania;
                        }

                        common.showTPS = false;

                        //Get country information
                        UbicacionBLL bllLocation = new UbicacionBLL(login);
                        common.IdCountryCia = bllLocation.Select(idCompany).IdPais;
                        common.IdCountrySup = bllLocation.Select(common.IdLocationSupplier).IdPais;
                        // IsNational is true when the company's location and the supplier's
                        // location have the same IdPais. addServiceDetail later copies it into
                        // Domestic.
                        common.IsNational = common.IdCountryCia == common.IdCountrySup;

                        //check if the supplier and customer are in the same country not match with Ubicacion of the supplier	S260
                        FacturaBLL facturaBLL = new FacturaBLL(new LoginInfo());
                        FacturaFinder facturaFinder = new FacturaFinder();
                        facturaFinder.IdFactura = idInvoice;
                        // The hidden field receives "1" or "0" for client script. The next line
                        // filters the buyer autocomplete by the customer id when there is no Sale
                        // key, and by the supplier id when there is one.
                        hdnSupCustSameCountry.Value = facturaBLL.AreSupplierAndCustomerInSameCountry(facturaFinder) == true ? "1" : "0";
                        //Filter the buyer for supplier/customer.
                        txtAutoCompBuyer.idFilter = HttpContext.Current.Request.QueryString["Sale"] == null ? common.IdCustomer : common.IdSupplier;
                    }
                    catch (Exception ex)
                    {
                        // Any failure inside the block becomes a localized message through
                        // handleError. Fields assigned before the failure keep their values.
                        lblMessage.Text = handleError(ex);
                    }
                }

                // In CFD mode the form is filled from that detail and the add-and-clear button is
                // hidden, so each visit saves once. An Update key also relabels the close button.
                if (Request.QueryString["IdDetailCFD"] != null)
                {
                    loadItemCFD(int.Parse(Request.QueryString["IdDetailCFD"].ToString()));
                    btnAddAndClearFields.Visible = false;
                    if (Request.QueryString["Update"] != null)
                    {
                        btnAddAndClose.Text = Resources.SupplyTrack.Update;
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the text to show for an exception from the prefix of its message. A message
        /// starting "BLL" is looked up in Resources.Errors. Otherwise the thread culture is set
        /// from Session["culture"], and a message starting "1BLL" is looked up in the resource file
        /// named by the AppStrings setting. Any other message gives fixed generic text; for example
        /// "Timeout" gives "An exception happened. Contact Support". "1BLL" does not start with
        /// "BLL", so such messages reach the second branch.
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
                // These culture changes stay on the thread for the rest of the request, not just
                // for this lookup.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string) HttpContext.Current.Session["culture"]);
                ResourceManager rm = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"],
                                                         Assembly.GetExecutingAssembly());

                messageError = ex.Message.StartsWith("1BLL") ? rm.GetString(ex.Message) : "An exception happened. Contact Support";
            }

            return messageError;
        }

        /// <summary>
        /// Static page method. A negative idContract means "search by the typed number", so
        /// txtContract goes into Numero; otherwise the id itself is the key. For example,
        /// idContract -1 searches by txtContract, and idContract 12 searches by id 12. The invoice
        /// date and the supplier narrow the search. The first match is returned, or null when
        /// nothing matches.
        /// </summary>
        [WebMethod]
        public static Contrato validateContract(string txtContract, int idContract, DateTime invoiceDate, int idSupplier)
        {
            var login = getLoginInfo();
            ContratoBLL contratoBLL = new ContratoBLL(login);
            ContratoFinder contratoFinder = new ContratoFinder();
            
            if (idContract < 0)
                contratoFinder.Numero = txtContract;
            else
                contratoFinder.IdContrato = idContract;

            IFormatProvider culDetail = new CultureInfo(login.Culture);
            IList<Contrato> lstContract = new List<Contrato>();
            contratoFinder.Fecha = invoiceDate; 
            contratoFinder.IdEntidad = idSupplier; 

            try
            {
                lstContract = contratoBLL.Select(contratoFinder);
                return lstContract.Count > 0 ? lstContract[0] : null;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }
        //Validate the contract
        protected void btnContract_Click(object sender, EventArgs e)
        {
            // Reads the postback event argument, trimmed, and registers it as the argument of a
            // client ValidateContract call. The call goes through udpAuxiliar so that it runs
            // after the partial postback.
            ScriptManager.RegisterStartupScript(udpAuxiliar, GetType(), "ContractValitationPopUp",
                                                "ValidateContract(" + Request.Params[postEventArgumentID].Trim() + ");", true);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Both add buttons share this handler; the window closes only when the sender is
        /// btnAddAndClose.
        /// </summary>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            addServiceDetail(sender == btnAddAndClose);
        }

        private void addServiceDetail(bool closeWindow)
        {
            try
            {
                // Nothing is saved unless Page_Load loaded an invoice into `common` (IdInvoice
                // above 0).
                if (common.IdInvoice > 0)
                {
                    var invoiceServiceDetail = new InvoiceServiceDetail();
                    invoiceServiceDetail.IdInvoice = common.IdInvoice;
                    invoiceServiceDetail.Item = common.Item;
                    invoiceServiceDetail.IdService = common.IdService;
                    invoiceServiceDetail.IdAnnex = common.IdAnnex;
                    invoiceServiceDetail.UnitaryPrice = common.UnitaryPrice;
                    invoiceServiceDetail.Quantity = common.Quantity;
                    invoiceServiceDetail.Comments = common.Comments;
                    invoiceServiceDetail.Own = common.IsOwn;
                    invoiceServiceDetail.Domestic = common.IsNational;
                    invoiceServiceDetail.Taxes = common.Taxes;
                    invoiceServiceDetail.IdContract = int.Parse(hdnAddIdContract.Value);
                    invoiceServiceDetail.IdContract = int.Parse(txtIdContract.Text);
                    // Buyer is the autocomplete's valueID only when the text is filled and valueID
                    // is neither empty nor "0"; otherwise it is an empty string.
                    invoiceServiceDetail.Buyer = (!String.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" && !String.IsNullOrEmpty(txtAutoCompBuyer.valueID) ? txtAutoCompBuyer.valueID : String.Empty);
                    invoiceServiceDetail.IdCurrency = common.IdCurrency;
                    invoiceServiceDetail.CurrencyConversion = common.CurrencyConversion;
                    invoiceServiceDetail.ExchangeRate = common.ExchangeRate;

                    //Insert service detail to database
                    LoginInfo login = getLoginInfo();
                    InvoiceServiceDetailBLL invoiceServiceDetailBLL = new InvoiceServiceDetailBLL(login);

                    // On insert this becomes the id returned by insertManually. On update it is
                    // taken from the hidden field that loadItemCFD filled. Either way it is the id
                    // linked to the CFD detail below.
                    int idInvoiceDetailService = -1;
                    if (Request.QueryString["Update"] == null)
                    {
                        //Insert a new record
                        idInvoiceDetailService = invoiceServiceDetailBLL.insertManually(invoiceServiceDetail);
                    }
                    else
                    {
                        //Update, to restore
                        invoiceServiceDetail.IdInvoiceServiceDetail = idInvoiceDetailService =
                                                                      int.Parse(hdnIdInvoiceDetailService.Value);
                        invoiceServiceDetailBLL.Update(invoiceServiceDetail);
                    }

                    // The invoice is re-read after the detail is saved, so its recalculation
                    // includes the change. The BLL type used follows the Sale key.
                    if (Request.QueryString["Sale"] == null)
                        new FacturaCompraBLL(login).CalculateInvoice(new FacturaCompraBLL(login).Select(invoiceServiceDetail.IdInvoice));
                    else
                        new FacturaVentaBLL(login).PublicCalculateInvoice(new FacturaVentaBLL(login).Select(invoiceServiceDetail.IdInvoice));

                    // Points the CFD detail at the service detail just saved. In this mode no
                    // script is registered when not closing, since the add-and-clear button is
                    // hidden.
                    if (Request.QueryString["IdDetailCFD"] != null)
                    {
                        InvoiceDetailCFDBLL invoiceDetailCFDBLL = new InvoiceDetailCFDBLL(login);
                        var detailCFD = invoiceDetailCFDBLL.Select(int.Parse(Request.QueryString["IdDetailCFD"]));
                        detailCFD.IdInvoiceDetailService = idInvoiceDetailService;
                        invoiceDetailCFDBLL.Update(detailCFD);

                        // Closes the popup and asks the opener page to refresh through its Update
                        // function.
                        if (closeWindow)
                            ScriptManager.RegisterStartupScript(udpApply, GetType(), "close", "window.close(); window.opener.Update();", true);
                    }
                    else
                    {
                        //service detail manually
                        if (closeWindow)
                            ScriptManager.RegisterStartupScript(udpApply, GetType(), "close", "window.close(); window.opener.Update();", true);
                        else
                            ScriptManager.RegisterStartupScript(udpApply, GetType(), "refresh", "location.href='" + Page.Request.Url + "'; window.opener.Update();", true);
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are caught here; any other exception leaves this
                // method.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        //Service detail from CFD
        private void loadItemCFD(int idDetailCFD)
        {
            // When the CFD detail already points at a service detail (id above 0), this method
            // prepares an update. It stores that id, fills `common`, sets both contract fields,
            // schedules ValidateContract for the stored contract, and shows the saved buyer.
            // Otherwise it only fills `common`.
            var login = getLoginInfo();
            var detailCFDBLL = new InvoiceDetailCFDBLL(login);
            InvoiceDetailCFD detailCFD;

            var invoice = new FacturaCompraBLL(login).Select(int.Parse(Request.QueryString["IdInvoice"]));
            detailCFD = detailCFDBLL.Select(idDetailCFD);

            if (detailCFD.IdInvoiceDetailService > 0)
            {
                hdnIdInvoiceDetailService.Value = detailCFD.IdInvoiceDetailService.ToString();

                common.loadItemCFD(idDetailCFD);
                //Contract number and buyer
                InvoiceServiceDetailBLL isdBLL = new InvoiceServiceDetailBLL(login);
                InvoiceServiceDetail isd = isdBLL.Select(detailCFD.IdInvoiceDetailService);
                hdnAddIdContract.Value = isd.IdContract.ToString();
                txtIdContract.Text = isd.IdContract.ToString();
                ScriptManager.RegisterStartupScript(udpApply, GetType(), "ValContract",
                                  "ValidateContract(" + isd.IdContract.ToString() + ");", true);
                
                //start selection of buyer combo on ajax combo 
                    
                IList<User> lstUser = new List<User>();
                UserFinder fUser = new UserFinder();
                UserBLL bUser = new UserBLL(login);
                if (!string.IsNullOrEmpty(isd.Buyer))
                {
                    fUser.Login = isd.Buyer;
                    // The stored Buyer is a login. The first user with that login gives both the
                    // autocomplete's value and its displayed name.
                    lstUser = bUser.SelectByLogin(fUser);
                    if (lstUser.Count > 0)
                    {
                        txtAutoCompBuyer.valueID = lstUser[0].Login;
                        txtAutoCompBuyer.Text = lstUser[0].Name;
                    }
                }
                else
                {
                    // An empty stored buyer clears the autocomplete, so no buyer is preselected.
                    txtAutoCompBuyer.Clear();
                }
            }
            else
            {
                common.loadItemCFD(idDetailCFD);
            }
        }

        #endregion
    }
}
