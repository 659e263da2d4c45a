/*
 * Attaches a cargo release, with chosen rows of its details, to a purchase or sale invoice as a
 * service detail. On first load it reads the invoice named by IdInvoice, choosing FacturaCompraBLL
 * or FacturaVentaBLL by whether a Sale query key is present. It copies the invoice's parties,
 * currency and exchange data into the shared ServiceDetailCommonControl common, and it decides
 * whether the service is domestic. The user searches cargo releases by location, invoice,
 * transport document and number, and the update command on the details grid loads a release's
 * details. Adding inserts the service detail, recalculates the invoice, and then either closes the
 * popup or reloads it, telling the opener to update in both cases.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.WEB.UserControls;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// The cargo release/details popup.
    /// </summary>
    public partial class Pop_ServiceDetailCargoReleaseDetail : SupplyTrackPage
    {
        #region Attributes

        /// <summary>
        /// Gets or sets the module that invoked the popup.
        /// </summary>
        protected string Module
        {
            get
            {
                return ViewState["Module"] as string ?? "I";
            }
            set
            {
                ViewState["Module"] = value;
            }
        }

        #endregion

        #region Methods

        #region Private

        /// <summary>
        /// Fills the grid of Cargo releases.
        /// </summary>
        private void loadGridCargoRelease()
        {
            LoginInfo Li = getLoginInfo();
            CargoReleaseFinder CargoReleaseFinder = new CargoReleaseFinder();
            CargoReleaseBLL cargoReleaseLogic = new CargoReleaseBLL(Li);
            IList<CargoRelease> CargoReleasesList = new List<CargoRelease>();

            // The criteria come from the location, invoice and transport document search controls
            // and the number box, with text values trimmed, and the search is scoped to the
            // logged-in company and login.
            CargoReleaseFinder.IdLocation = slLocation.ObjectId;
            CargoReleaseFinder.InvoiceNumber = siInvoice.ReferenceNumber.Trim();
            CargoReleaseFinder.TrackingNumber = sblBL.ReferenceNumber.Trim();
            CargoReleaseFinder.Number = txtCargoReleaseNumber.Text.Trim();
            CargoReleaseFinder.IdCompany = Li.IdCompany;
            CargoReleaseFinder.Login = Li.Login;

            try
            {
                // The result is bound straight into grdCargoReleases with the session culture; a
                // validation failure shows its message in lblMessage instead.
                CargoReleasesList = cargoReleaseLogic.Select(CargoReleaseFinder);
                FillObjects.FillOboutGrid(grdCargoReleases, CargoReleasesList, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills the grid of Cargo release details.
        /// </summary>
        /// <param name="idCargoRelease">The cargo release ID.</param>
        private void loadGridCargoReleaseDetails(int idCargoRelease)
        {
            LoginInfo Li = getLoginInfo();
            CargoReleaseDetailFinder CargoReleaseDetailFinder = new CargoReleaseDetailFinder();
            CargoReleaseDetailsBLL cargoReleaseDetailLogic = new CargoReleaseDetailsBLL(Li);
            IList<CargoReleaseDetails> CargoReleaseDetailsList = new List<CargoReleaseDetails>();

            CargoReleaseDetailFinder.IdCargoRelease = idCargoRelease;
            // Details are always requested split by invoice; addServiceDetail later reads
            // IdInvoiceDetail from whichever of these rows are selected.
            CargoReleaseDetailFinder.DisaggregateByInvoice = true;
            CargoReleaseDetailFinder.Culture = Li.Culture;

            try
            {
                CargoReleaseDetailsList = cargoReleaseDetailLogic.Select(CargoReleaseDetailFinder);
                FillObjects.FillOboutGrid(grdCargoReleaseDetails, CargoReleaseDetailsList, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Fill the screen with data.
        /// </summary>
        /// <param name="sender">Calling object.</param>
        /// <param name="e">Event arguments.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request so a message from an earlier postback does not linger.
            lblMessage.Text = string.Empty;

            if (!IsPostBack)
            {
                // Both grids are bound to empty lists first so they render with no rows until a
                // search is made.
                FillObjects.FillOboutGrid(grdCargoReleases, new List<CargoRelease>(), Session["culture"].ToString());
                FillObjects.FillOboutGrid(grdCargoReleaseDetails, new List<CargoReleaseDetails>(), Session["culture"].ToString());


                if (Request.QueryString["IdInvoice"] != null)
                {
                    int IdInvoice;
                    // A non-numeric IdInvoice leaves the value at 0, which is passed to Select
                    // unchanged.
                    int.TryParse(Request.QueryString["IdInvoice"].ToString(), out IdInvoice);
                    // Both branches assign this, so it stays -1 only if the invoice select throws
                    // first.
                    int IdCompaniaLocation = -1;
                    try
                    {
                        LoginInfo Li = getLoginInfo();

                        common.preLoadCurrency();
                        common.ImageType = "CR+TPS";

                        // No Sale key means a purchase invoice; the two branches copy the same
                        // fields from their own invoice types into common.
                        if (Request.QueryString["Sale"] == null)
                        {
                            SupplyTrack.BLL.FacturaCompraBLL InvoiceBLL = new SupplyTrack.BLL.FacturaCompraBLL(Li);
                            SupplyTrack.Objects.FacturaCompra Invoice = InvoiceBLL.Select(IdInvoice);
                            common.IdInvoice = Invoice.IdFactura;
                            common.IdLocationSupplier = Invoice.IdUbicacionProveedor;
                            common.IdLocationCustomer = Invoice.IdUbicacionCliente;
                            common.IdSupplier = Invoice.IdProveedor;
                            common.IdCustomer = Invoice.IdCliente;
                            common.IdCurrency = Invoice.IdMoneda;
                            common.CurrencyConversion = Invoice.FactorMoneda;
                            common.ExchangeRate = Invoice.TipoCambio;
                            this.hdnInvoiceDate.Value = Invoice.FechaFactura.ToString();
                            IdCompaniaLocation = Invoice.IdUbicacionCompania;
                            // Invoices with extra charges set the module to EC, all others to I.
                            Module = Invoice.ExtraCharges ? "EC" : "I";
                        }
                        else
                        {
                            SupplyTrack.BLL.FacturaVentaBLL InvoiceBLL = new SupplyTrack.BLL.FacturaVentaBLL(Li);
                            SupplyTrack.Objects.FacturaVenta Invoice = InvoiceBLL.Select(IdInvoice);
                            common.IdInvoice = Invoice.IdFactura;
                            common.IdLocationSupplier = Invoice.IdUbicacionProveedor;
                            common.IdLocationCustomer = Invoice.IdUbicacionCliente;
                            common.IdSupplier = Invoice.IdProveedor;
                            common.IdCustomer = Invoice.IdCliente;
                            common.IdCurrency = Invoice.IdMoneda;
                            common.CurrencyConversion = Invoice.FactorMoneda;
                            common.ExchangeRate = Invoice.TipoCambio;
                            this.hdnInvoiceDate.Value = Invoice.FechaFactura.ToString();
                            IdCompaniaLocation = Invoice.IdUbicacionCompania;
                            Module = Invoice.ExtraCharges ? "EC" : "I";
                        }

                        common.showTPS = true;

                        // Obtiene el IdPais del ID de ubicacion de compañia y del proveedor.
                        UbicacionBLL UbicacionBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());
                        common.IdCountryCia = UbicacionBLL.Select(IdCompaniaLocation).IdPais;

                        common.IdCountrySup = UbicacionBLL.Select(common.IdLocationSupplier).IdPais;

                        // Domestic when the company location and the supplier location share a
                        // country id: ids 3 and 3 give true, 3 and 8 give false. addServiceDetail
                        // copies this into the detail's Domestic flag.
                        common.IsNational = (common.IdCountryCia == common.IdCountrySup);
                    }
                    catch (Exception ex)
                    {
                        // Any exception is caught here, not only validation ones, so a failed
                        // invoice or location lookup leaves whatever was already copied into
                        // common and only shows the message.
                        lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Search the cargo release.
        /// </summary>
        /// <param name="sender">Calling object.</param>
        /// <param name="e">Event arguments.</param>
        protected void btnSearch_Click(object sender, EventArgs e)
        {
            // Each search rebuilds the cargo release grid from the current values of the search
            // controls.
            loadGridCargoRelease();
        }

        /// <summary>
        /// Adds a new cargo release type Service Detail in the invoice of purchase.
        /// </summary>
        /// <param name="sender">Calling object.</param>
        /// <param name="e">Event arguments.</param>
        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Both add buttons share this handler; only btnAddAndClose closes the window, while
            // btnAddAndClearFields, or any other sender, reloads the popup.
            addServiceDetail(sender == btnAddAndClose);
        }

        /// <summary>
        /// Creates the service detail based in the selected record.
        /// </summary>
        /// <param name="closeWindow">if true, the popup is destroyed after creating the detail.</param>
        private void addServiceDetail(bool closeWindow)
        {
            // Nothing is inserted, and no message is shown, unless a cargo release row is
            // selected, the loaded invoice has a positive id and the row's IdCargoRelease parses
            // to a positive number.
            if (grdCargoReleases.SelectedRecords != null && grdCargoReleases.SelectedRecords.Count > 0)
            {
                if (common.IdInvoice > 0)
                {
                    Int32 idCargoRelease;
                    // Only the first selected cargo release is used, even if the grid returns
                    // several.
                    if (Int32.TryParse(((Hashtable)grdCargoReleases.SelectedRecords[0])["IdCargoRelease"].ToString(), out idCargoRelease) && idCargoRelease > 0)
                    {
                        try
                        {
                            // Item, service, annex, price, quantity, comments, own and taxes are
                            // read from common as it stands on this postback; currency, exchange
                            // rate, conversion and the domestic flag were set there from the
                            // invoice in Page_Load.
                            InvoiceServiceDetail invoiceServiceDetail = new InvoiceServiceDetail();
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

                            invoiceServiceDetail.IdCurrency = common.IdCurrency;
                            invoiceServiceDetail.ExchangeRate = common.ExchangeRate;
                            invoiceServiceDetail.CurrencyConversion = common.CurrencyConversion;

                            // Detail selection is optional; with no selected detail rows the list
                            // stays empty and is passed as such.
                            IList<FacturaDetalle> details = new List<FacturaDetalle>();

                            if (grdCargoReleaseDetails.SelectedRecords != null)
                            {
                                foreach (Hashtable ht in grdCargoReleaseDetails.SelectedRecords)
                                {
                                    FacturaDetalle id = new FacturaDetalle();
                                    id.IdDetalleFactura = int.Parse(ht["IdInvoiceDetail"].ToString());

                                    // Each row yields a new object holding only IdDetalleFactura,
                                    // and Contains skips one the list already holds as
                                    // FacturaDetalle's equality defines it.
                                    if (!details.Contains(id))
                                        details.Add(id);
                                }
                            }


                            LoginInfo Li = getLoginInfo();
                            InvoiceServiceDetailBLL invoiceServiceDetailLogic = new InvoiceServiceDetailBLL(Li);
                            // Besides the detail and the chosen release, the insert receives the
                            // TPS invoices and images held by common, the selected detail lines
                            // and the Module value.
                            invoiceServiceDetailLogic.InsertCargoReleaseDetail(invoiceServiceDetail, idCargoRelease, common.TPSInvoices, common.Images, details,Module);

                            // Totals are recalculated right after the insert, using the same Sale
                            // switch as Page_Load: purchase invoices go through CalculateInvoice
                            // and sale invoices through PublicCalculateInvoice, each on a freshly
                            // selected copy.
                            if (Request.QueryString["Sale"] == null)
                            {
                                SupplyTrack.BLL.FacturaCompraBLL InvoiceBLL = new SupplyTrack.BLL.FacturaCompraBLL(Li);
                                InvoiceBLL.CalculateInvoice(InvoiceBLL.Select(invoiceServiceDetail.IdInvoice));
                            }
                            else
                            {
                                BLL.FacturaVentaBLL InvoiceBLL = new SupplyTrack.BLL.FacturaVentaBLL(Li);
                                InvoiceBLL.PublicCalculateInvoice(InvoiceBLL.Select(invoiceServiceDetail.IdInvoice));
                            }
                           

                            // Scripts are registered on udpApply so they run after its partial
                            // postback. Both call window.opener.Update, then either close the
                            // popup or reload its own URL, which clears the fields.
                            if (closeWindow)
                                ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "close", "window.close(); window.opener.Update();", true);
                            else
                            {
                                ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "refresh", "location.href='" + HttpUtility.JavaScriptStringEncode(this.Page.Request.Url.ToString()) +"'; window.opener.Update();", true);                                
                            }

                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            // A validation failure in the insert or the recalculation keeps the
                            // window open and shows the message; other exception types are not
                            // caught here.
                            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the grid of Cargo release details.
        /// </summary>
        /// <param name="sender">Calling object.</param>
        /// <param name="e">Event arguments</param>
        protected void grdCargoReleaseDetails_UpdateCommand(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                int idCargoRelease;
                // Reads IdCargoRelease from the record of the update command and loads its details
                // only for a positive parsed id; anything else leaves the detail grid as it was.
                if (int.TryParse(e.Record["IdCargoRelease"].ToString(), out idCargoRelease) && idCargoRelease > 0)
                    loadGridCargoReleaseDetails(idCargoRelease);
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Shows the not-found text when the location search finds nothing, else the exception's
        /// message; a found location with no exception writes nothing.
        /// </summary>
        protected void slLocation_Validated(object sender, SupplyTrackSearchControlEventArgs<Ubicacion> e)
        {
            try
            {
                if (!e.ObjectFound || e.Exception != null)
                {
                    if (!e.ObjectFound)
                        lblMessage.Text = Resources.Errors.LocationNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same rule for the invoice search: not found takes precedence over an exception, and
        /// success writes nothing.
        /// </summary>
        protected void siInvoice_Validated(object sender, SupplyTrackSearchControlEventArgs<Factura> e)
        {
            try
            {
                if (!e.ObjectFound || e.Exception != null)
                {
                    if (!e.ObjectFound)
                        lblMessage.Text = Resources.Errors.InvoiceNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Same rule for the transport document search, with TransportDocumentNotFound as the
        /// not-found text.
        /// </summary>
        protected void sblBL_Validated(object sender, SupplyTrackSearchControlEventArgs<DocumentoTransporte> e)
        {
            try
            {
                if (!e.ObjectFound || e.Exception != null)
                {
                    if (!e.ObjectFound)
                        lblMessage.Text = Resources.Errors.TransportDocumentNotFound;
                    else
                        lblMessage.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
        #endregion
    }
}
