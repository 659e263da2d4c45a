/*
 * Popup page that adds a service detail line to an invoice: a purchase invoice, or a sales invoice
 * when the query string carries "Sale". It can also link that line to detail lines of another
 * purchase invoice picked through the search control. On first load the page fills the shared
 * common control with the invoice's location, currency and national flag, and resets the selection
 * list. The selection list is JSON held in hdnPurchaseInvoices. ssInvoice_Validated fills the grid
 * and that hidden field; the grid update and delete handlers rebuild the list and hand it back as
 * the text of a thrown exception. The add buttons re-read the chosen lines from the store, insert
 * the detail, recalculate the invoice total, and then close or reload the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Resources;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Web.Script.Serialization;
using SupplyTrack.WEB.UserControls;
using System.Threading;
using Obout.Grid;

namespace SupplyTrack.WEB.Forms
{
    public class Pop_ServiceDetailPurchaseInvDet : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected UpdatePanel udpMessage;
        protected Label lblMessage;
        protected ServiceDetailCommonControl common;
        protected UpdatePanel udpInvoice;
        protected SupplyTrackSearchInvoice ssInvoice;
        protected Image imgDocumentRelatedToAnotherInvoice;
        protected UpdatePanel udpInvoices;
        protected Grid grdPIParts;
        protected GridTemplate tmpDeleteInvoiceDetail;
        protected HiddenField hdnPurchaseInvoices;
        protected HiddenField hdnPurchaseInvoicesCount;
        protected TextBox txtPurchaseInvoicesCount;
        protected CustomValidator cusPurchaseInvoicesCount;
        protected UpdatePanel udpApply;
        protected Button btnAddAndClose;
        protected Button btnAddAndClearFields;

        /// <summary>
        /// Kept in ViewState so it survives postbacks; returns false whenever the key was never
        /// set.
        /// </summary>
        protected bool ExtraChargesInvoice
        {
            get { return (bool)(ViewState["ExtraChargesInvoice"] ?? false); }
            set { ViewState["ExtraChargesInvoice"] = value; }
        }

        /// <summary>
        /// "EC" for extra-charges invoices, otherwise "I"; the value is passed to
        /// insertServiceDetailPurchaseInvoice.
        /// </summary>
        protected string Module { get { return ExtraChargesInvoice ? "EC" : "I"; } }

        /// <summary>
        /// All setup runs only on the first request, so postbacks keep the values already stored in
        /// the common control and in the hidden field.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                LoginInfo login = getLoginInfo();

                int invoicePayCharge;
                // The query string must contain IdInvoice, or ToString on the missing value
                // throws. A non-numeric value leaves invoicePayCharge at 0, which is then passed
                // to Select.
                int.TryParse(Request.QueryString["IdInvoice"].ToString(), out invoicePayCharge);
                // Both branches below overwrite this placeholder with the invoice's company
                // location.
                int companyUbication = -1;

                common.preLoadCurrency();

                // Asignando la jerarquía de la factura pago cargo
                if (Request.QueryString["Sale"] == null)
                {
                    // Purchase branch, taken when "Sale" is absent. The sales branch copies the
                    // same fields from a FacturaVenta.
                    FacturaCompra PayCharge = new FacturaCompraBLL(login).Select(invoicePayCharge);
                    common.IdInvoice = PayCharge.IdFactura;
                    common.IdLocationSupplier = PayCharge.IdUbicacionProveedor;
                    common.IdLocationCustomer = PayCharge.IdUbicacionCliente;
                    common.IdCurrency = PayCharge.IdMoneda;
                    common.CurrencyConversion = PayCharge.FactorMoneda;
                    common.ExchangeRate = PayCharge.TipoCambio;
                    companyUbication = PayCharge.IdUbicacionCompania;
                    ExtraChargesInvoice = PayCharge.ExtraCharges;
                }
                else
                {
                    // Any value of "Sale", even an empty one, selects the sales invoice path. The
                    // same test chooses the recalculation call in addServiceDetail.
                    FacturaVenta PayCharge = new FacturaVentaBLL(login).Select(invoicePayCharge);
                    common.IdInvoice = PayCharge.IdFactura;
                    common.IdLocationSupplier = PayCharge.IdUbicacionProveedor;
                    common.IdLocationCustomer = PayCharge.IdUbicacionCliente;
                    common.IdCurrency = PayCharge.IdMoneda;
                    common.CurrencyConversion = PayCharge.FactorMoneda;
                    common.ExchangeRate = PayCharge.TipoCambio;
                    companyUbication = PayCharge.IdUbicacionCompania;
                    ExtraChargesInvoice = PayCharge.ExtraCharges;
                }

                // Verificando que proveedor y compañía sean nacionales
                UbicacionBLL ubicationBLL = new UbicacionBLL(login);
                common.IdCountryCia = ubicationBLL.Select(companyUbication).IdPais;
                common.IdCountrySup = ubicationBLL.Select(common.IdLocationSupplier).IdPais;
                // National means the company's country equals the supplier's. For example, company
                // country 1 and supplier country 1 give true, while 1 and 2 give false.
                common.IsNational = common.IdCountryCia == common.IdCountrySup;

                common.ImageType = "FAC+TPS";

                // Reiniciando detalle de factura
                JavaScriptSerializer oSerializer = new JavaScriptSerializer();
                // Resets the selection to an empty JSON list, so later handlers deserialize an
                // empty list instead of a stale selection.
                hdnPurchaseInvoices.Value =
                    oSerializer.Serialize(new List<FacturaDetalle>());

                // Restricts the invoice search to the logged-in user's company.
                ssInvoice.FilterParameters["IdCompania"] = SupplyTrackPage.getLoginInfo().IdCompany;

                // Extra-charges invoices may pick any invoice; otherwise only invoices not yet
                // fully invoiced are offered.
                if (!ExtraChargesInvoice)
                    ssInvoice.FilterParameters["IsNotInvoicedFull"] = true;

                // Cargando grid de los detalles de la factura
                SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdPIParts, new List<FacturaDetalleCompra>(), SupplyTrackPage.getLoginInfo().Culture);
            }
        }

        /// <summary>
        /// Maps an exception to display text. Messages starting with "BLL" are resource keys in
        /// Errors. Messages starting with "1BLL" are looked up in the resource set named by the
        /// AppStrings setting, after the thread culture is set from the session. Any other message
        /// becomes a generic support notice. Because "1BLL" does not start with "BLL", the two key
        /// families never collide.
        /// </summary>
        private static string handleError(Exception ex)
        {
            string message;
            if (ex.Message.StartsWith("BLL"))
                message = Errors.ResourceManager.GetString(ex.Message);
            else
            {
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)System.Web.HttpContext.Current.Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)System.Web.HttpContext.Current.Session["culture"]);
                System.Resources.ResourceManager myManager = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                message = ex.Message.StartsWith("1BLL") ? myManager.GetString(ex.Message) : "An exception happened. Contact Support";
            }

            return message;
        }

        /// <summary>
        /// Acts only when the record carries "Add". If "Add" is not numeric, TryParse replaces the
        /// initial -1 with 0. The handler loads that invoice's details that are not yet invoiced
        /// and rebinds the grid.
        /// </summary>
        protected void grdPIParts_update(object sender, GridRecordEventArgs e)
        {
            if (e.Record["Add"] != null)
            {
                JavaScriptSerializer oSerializer = new JavaScriptSerializer();
                IList<FacturaDetalleCompra> lstFacturaDetalle =
                    oSerializer.Deserialize<List<FacturaDetalleCompra>>(hdnPurchaseInvoices.Value);

                try
                {
                    int idFactura = -1;

                    int.TryParse(e.Record["Add"].ToString(), out idFactura);
                    LoginInfo login = getLoginInfo();

                    FacturaDetalleFinder fdFinder = new FacturaDetalleFinder();
                    fdFinder.Culture = login.Culture;
                    fdFinder.IdFactura = idFactura;
                    fdFinder.IsNotInvoiced = true; //Esta propiedad hace que no muestre las invoices cuadradas

                    grdPIParts.DataSource = lstFacturaDetalle = new FacturaDetalleCompraBLL(login).Select(fdFinder);
                    grdPIParts.DataBind();
                }
                catch (SupplyTrackValidationException vex)
                {
                    throw vex;
                }

                // Whenever "Add" is set, this handler never returns normally. The new list reaches
                // the caller as an exception message made of "lst&=" followed by the list's JSON.
                throw new Exception(string.Concat("lst&=", oSerializer.Serialize(lstFacturaDetalle)));
            }
        }

        /// <summary>
        /// Removes the first posted detail whose IdDetalleFactura equals the record's id. If none
        /// matches, detail stays null, Remove changes nothing, and the list is sent back unchanged.
        /// </summary>
        protected void grdPIParts_delete(object sender, GridRecordEventArgs e)
        {
            JavaScriptSerializer oSerializer = new JavaScriptSerializer();
            IList<FacturaDetalleCompra> lstPurchaseInvoices =
                oSerializer.Deserialize<List<FacturaDetalleCompra>>(hdnPurchaseInvoices.Value);

            try
            {
                FacturaDetalleCompra detail = null;
                foreach (FacturaDetalleCompra it in lstPurchaseInvoices)
                {
                    // The record id is parsed once per item. An empty list therefore never parses
                    // it, while a non-numeric id on a non-empty list throws a FormatException.
                    if (it.IdDetalleFactura == int.Parse(e.Record["IdDetalleFactura"].ToString()))
                    {
                        detail = it;
                        break;
                    }
                }

                lstPurchaseInvoices.Remove(detail);

                grdPIParts.DataSource = lstPurchaseInvoices;
                grdPIParts.DataBind();
            }
            catch (SupplyTrackValidationException vex)
            {
                throw vex;
            }

            // Returns the remaining list in the same "lst&=" exception form as the update handler.
            throw new Exception(string.Concat("lst&=", oSerializer.Serialize(lstPurchaseInvoices)));
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // The clicked button decides the outcome: btnAddAndClose closes the popup, and any
            // other sender clears the form by reloading it.
            addServiceDetail(sender == btnAddAndClose);
        }

        /// <summary>
        /// Does nothing unless the common control holds an invoice id greater than 0. Only
        /// validation exceptions are caught and shown; any other exception propagates.
        /// </summary>
        private void addServiceDetail(bool closeWindow)
        {
            try
            {
                if (common.IdInvoice > 0)
                {
                    LoginInfo login = getLoginInfo();

                    // Creando instancia de Invoice Service Detail
                    InvoiceServiceDetail invSerDet = new InvoiceServiceDetail();
                    invSerDet.IdInvoice = common.IdInvoice;
                    invSerDet.Item = common.Item;
                    invSerDet.IdService = common.IdService;
                    invSerDet.IdAnnex = common.IdAnnex;
                    invSerDet.UnitaryPrice = common.UnitaryPrice;
                    invSerDet.Quantity = common.Quantity;
                    invSerDet.Comments = common.Comments;
                    // New details are always saved with no contract (-1) and an empty buyer.
                    invSerDet.IdContract = -1;
                    invSerDet.Buyer = string.Empty;

                    // Si ahora estoy añadiendo un nuevo detalle a la orden de servicio
                    invSerDet.IdServiceInDocument = 0;

                    invSerDet.Own = common.IsOwn;
                    invSerDet.Domestic = common.IsNational;
                    invSerDet.Taxes = common.Taxes;
                    invSerDet.IdCurrency = common.IdCurrency;
                    invSerDet.CurrencyConversion = common.CurrencyConversion;
                    invSerDet.ExchangeRate = common.ExchangeRate;

                    JavaScriptSerializer oSerializer = new JavaScriptSerializer();

                    IList<FacturaDetalleCompra> lstPurchaseInvoices =
                        oSerializer.Deserialize<List<FacturaDetalleCompra>>(hdnPurchaseInvoices.Value);

                    // Discards everything the client posted except the detail ids. The stored
                    // details of the first item's invoice are re-read, and only those with
                    // selected ids are kept. For example, posted ids {5, 7} and stored 5, 6, 7
                    // leave 5 and 7; an id from another invoice is dropped.
                    if (lstPurchaseInvoices.Count > 0)
                    {
                        // Tomando los detalles seleccionados tal como están guardados en la factura
                        FacturaDetalleFinder fdFinder = new FacturaDetalleFinder();
                        fdFinder.Culture = login.Culture;
                        fdFinder.IdFactura = lstPurchaseInvoices[0].IdFactura;

                        IEnumerable<FacturaDetalleCompra> storedDetails = new FacturaDetalleCompraBLL(login).Select(fdFinder);
                        HashSet<int> selectedDetails = new HashSet<int>(lstPurchaseInvoices.Select(d => d.IdDetalleFactura));
                        lstPurchaseInvoices = storedDetails.Where(d => selectedDetails.Contains(d.IdDetalleFactura)).ToList();
                    }

                    // Checked again because the filtering above can leave the list empty.
                    if (lstPurchaseInvoices.Count > 0)
                    {
                        // Llenando Invoices seleccionados, para agregar la relación a invoice y servDet.
                        FacturaFinder ff = new FacturaFinder();
                        ff.IdFactura = lstPurchaseInvoices[0].IdFactura;
                        ff.ConDetalleServicio = false;

                        // Asignando la factura..
                        invSerDet.PurchaseInvoices = new FacturaCompraBLL(login).Select(ff);

                        // The selected lines are attached only to the first invoice that Select
                        // returns.
                        if (invSerDet.PurchaseInvoices.Count > 0)
                            invSerDet.PurchaseInvoices[0].Detalles = lstPurchaseInvoices;
                    }

                    InvoiceServiceDetailBLL invSerDetBLL = new InvoiceServiceDetailBLL(login);
                    // The insert must come before the total is recalculated. The invoice is then
                    // reloaded and recalculated through the purchase or sales logic, using the
                    // same "Sale" test as Page_Load, so the total includes the new line.
                    invSerDetBLL.insertServiceDetailPurchaseInvoice(invSerDet, common.TPSInvoices, common.Images, Module);

                    //Actualizando total de la factura
                    if (Request.QueryString["Sale"] == null)
                        new FacturaCompraBLL(login).CalculateInvoice(
                            new FacturaCompraBLL(login).Select(invSerDet.IdInvoice));
                    else
                        new FacturaVentaBLL(login).PublicCalculateInvoice(
                            new FacturaVentaBLL(login).Select(invSerDet.IdInvoice));

                    // Closing calls the opener's Update and shuts the popup. Otherwise the opener
                    // refreshes and the page reloads its own URL, which runs the first-load setup
                    // again and clears the fields. Registering on udpApply lets the script run
                    // after a partial postback.
                    if (closeWindow)
                        ScriptManager.RegisterStartupScript(udpApply, GetType(), "close", "window.close(); window.opener.Update();", true);
                    else
                        ScriptManager.RegisterStartupScript(udpApply, GetType(), "refresh", " window.opener.Update(); location.href='" + Page.Request.Url + "';", true);
                }
            }
            catch (SupplyTrackValidationException vex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(vex.Message);
            }
        }

        /// <summary>
        /// Runs after the search control resolves an invoice. Unlike the grid update handler, it
        /// loads all of the invoice's purchase details with no "not invoiced" filter. It then
        /// stores the JSON list and its count in the hidden fields, and shows the image when the
        /// invoice is linked to another invoice of the same supplier.
        /// </summary>
        protected void ssInvoice_Validated(object sender, SupplyTrackSearchControlEventArgs<Factura> e)
        {
            try
            {
                if (e.Exception == null && e.ObjectFound)
                {
                    JavaScriptSerializer oSerializer = new JavaScriptSerializer();

                    IList<FacturaDetalleCompra> lstFacturaDetalle =
                        oSerializer.Deserialize<List<FacturaDetalleCompra>>(hdnPurchaseInvoices.Value);

                    try
                    {
                        LoginInfo login = getLoginInfo();

                        FacturaDetalleFinder fdFinder = new FacturaDetalleFinder();
                        fdFinder.Culture = login.Culture;
                        fdFinder.IdFactura = e.SupplyTrackObject.IdFactura;

                        grdPIParts.DataSource = lstFacturaDetalle = new FacturaDetalleCompraBLL(login).Select(fdFinder);
                        grdPIParts.DataBind();

                        SupplyTrack.Objects.Others.FillObjects.FillOboutGrid(grdPIParts, lstFacturaDetalle, SupplyTrackPage.getLoginInfo().Culture);

                        hdnPurchaseInvoices.Value =
                            oSerializer.Serialize(lstFacturaDetalle);

                        hdnPurchaseInvoicesCount.Value = lstFacturaDetalle.Count.ToString();

                        imgDocumentRelatedToAnotherInvoice.Visible = new FacturaBLL(getLoginInfo()).isDocumentRelatedToAnotherInvoiceOfTheSameSupplier(e.SupplyTrackObject.IdFactura, (int)DocumentBLO.TipoDocumento.ServiceOrder, common.IdInvoice);
                    }
                    catch (Exception ex)
                    {
                        // Rethrows as a plain Exception carrying handleError's text. This is not a
                        // SupplyTrackValidationException, so the outer catch does not handle it
                        // and it propagates.
                        throw new Exception(handleError(ex));
                    }
                }
                else
                {
                    // A missing object takes priority: when ObjectFound is false, InvoiceNotFound
                    // is shown even if an exception is also set.
                    if (!e.ObjectFound)
                        lblMessage.Text = Errors.InvoiceNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (SupplyTrackValidationException vex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(vex.Message);
            }
        }

        /// <summary>
        /// Only hides the related-invoice image; the grid and the hidden selection list keep their
        /// last values.
        /// </summary>
        protected void ssInvoice_Cleared(object sender, EventArgs e)
        {
            imgDocumentRelatedToAnotherInvoice.Visible = false;
        }
    }
}
