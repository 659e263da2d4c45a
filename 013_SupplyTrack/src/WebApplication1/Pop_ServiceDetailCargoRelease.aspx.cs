/*
 * Popup that adds one service detail, linked to a set of cargo releases, to a purchase invoice or,
 * when the query string has Sale, to a sales invoice. On first load it copies the invoice's
 * parties, currency and exchange data into the shared common control, decides whether the service
 * is national and stores the module code in ViewState. The user searches cargo releases and
 * collects selected ids, which reach the server as a comma-separated hidden value and through the
 * selected grid's update command. Adding inserts the detail with those ids, recalculates the
 * invoice, then closes or reloads the popup and refreshes the opener.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.WEB.UserControls;
using Obout.Grid;
using SupplyTrack.Objects.Others;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailCargoRelease : SupplyTrackPage
    {
        /// <summary>
        /// Module code kept in ViewState so it survives postbacks; it defaults to "I" until
        /// Page_Load sets "EC" for extra-charge invoices, and addServiceDetail passes it to
        /// InsertCargoReleaseDetail.
        /// </summary>
        protected string Module
        {
            get { return ((ViewState["Module"] ?? "I")).ToString(); }
            set { ViewState["Module"] = value; }
        }


        #region Metodos de Interfaz

        /// <summary>
        /// Runs the search for btnSearch: each filter comes from a search control or text box,
        /// trimmed, and company and login come from the current login.
        /// </summary>
        private void loadGridCargoRelease()
        {
            LoginInfo popUpLogin = SupplyTrackPage.getLoginInfo();
            CargoReleaseFinder cargoFinder = new CargoReleaseFinder();
            CargoReleaseBLL cargoBll = new CargoReleaseBLL(popUpLogin);
            IList<CargoRelease> cargoList = new List<CargoRelease>();


            cargoFinder.IdLocation = slLocation.ObjectId;
            cargoFinder.InvoiceNumber = siInvoice.ReferenceNumber.Trim();
            cargoFinder.TrackingNumber = sblBL.ReferenceNumber.Trim();
            cargoFinder.Number = txtCargoReleaseNumber.Text.Trim();
            cargoFinder.IdCompany = popUpLogin.IdCompany;
            cargoFinder.Login = popUpLogin.Login;

            try
            {
                // A validation failure shows its message and leaves the grid as it was, because
                // the bind is skipped.
                cargoList = cargoBll.Select(cargoFinder);
                FillObjects.FillOboutGrid(grdCargoReleases, cargoList, Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException exp)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exp.Message);
            }
        }

        /// <summary>
        /// Rebinds the selected-items grid from an id list held in LstCargoReleaseIds; validation
        /// failures propagate to the caller instead of appearing in lblMessage.
        /// </summary>
        private void loadGridSelected(string selectedIds)
        {
            LoginInfo popUpLogin = SupplyTrackPage.getLoginInfo();
            CargoReleaseFinder cargoFinder = new CargoReleaseFinder();
            CargoReleaseBLL cargoBll = new CargoReleaseBLL(popUpLogin);
            IList<CargoRelease> cargoList = new List<CargoRelease>();

            cargoFinder.LstCargoReleaseIds = selectedIds;

            try
            {
                cargoList = cargoBll.Select(cargoFinder);
                FillObjects.FillOboutGrid(grdSelectedCargoReleases, cargoList, Session["culture"].ToString());

            }
            catch (SupplyTrackValidationException exp)
            {
                throw exp;
            }
        }

        #endregion


        #region Events Page

        protected void Page_Load(Object sender, EventArgs e)
        {
            // Invoice data is loaded only on the first request; later postbacks rely on the common
            // control's own state.
            if (!IsPostBack)
            {
                // Both grids are bound to empty lists so they render with no rows before any
                // search or selection.
                FillObjects.FillOboutGrid(grdCargoReleases, new List<CargoRelease>(), Session["culture"].ToString());
                FillObjects.FillOboutGrid(grdSelectedCargoReleases, new List<CargoRelease>(), Session["culture"].ToString());

                if (Request.QueryString["IdInvoice"] != null)
                {
                    int id;

                    // A value that fails to parse leaves id at 0, and the invoice is then looked
                    // up with 0.
                    int.TryParse(Request.QueryString["IdInvoice"].ToString(), out id);

                    // Stays -1 only if the invoice lookup below throws, in which case the catch
                    // reports the error and the country lookups are skipped.
                    int idInvoiceCompany = -1;

                    try
                    {
                        LoginInfo popUpLogin = SupplyTrackPage.getLoginInfo();
                        common.preLoadCurrency();
                        common.ImageType = "CR+TPS";

                        // The Sale query key chooses the purchase or sales invoice here, in
                        // addServiceDetail for recalculation, and nowhere else.
                        if (Request.QueryString["Sale"] == null)
                        {
                            FacturaCompra invoice = new FacturaCompraBLL(popUpLogin).Select(id);

                            common.IdInvoice = invoice.IdFactura;
                            common.IdLocationSupplier = invoice.IdUbicacionProveedor;
                            common.IdLocationCustomer = invoice.IdUbicacionCliente;
                            common.IdSupplier = invoice.IdProveedor;
                            common.IdCustomer = invoice.IdCliente;
                            common.IdCurrency = invoice.IdMoneda;
                            common.CurrencyConversion = invoice.FactorMoneda;
                            common.ExchangeRate = invoice.TipoCambio;
                            hdnInvoiceDate.Value = invoice.FechaFactura.ToString();

                            idInvoiceCompany = invoice.IdUbicacionCompania;

                            // Extra-charge invoices give "EC", all others "I".
                            Module = invoice.ExtraCharges ? "EC" : "I";
                        }
                        else
                        {
                            FacturaVenta invoice = new FacturaVentaBLL(popUpLogin).Select(id);

                            common.IdInvoice = invoice.IdFactura;
                            common.IdLocationSupplier = invoice.IdUbicacionProveedor;
                            common.IdLocationCustomer = invoice.IdUbicacionCliente;
                            common.IdSupplier = invoice.IdProveedor;
                            common.IdCustomer = invoice.IdCliente;
                            common.IdCurrency = invoice.IdMoneda;
                            common.CurrencyConversion = invoice.FactorMoneda;
                            common.ExchangeRate = invoice.TipoCambio;
                            hdnInvoiceDate.Value = invoice.FechaFactura.ToString();

                            idInvoiceCompany = invoice.IdUbicacionCompania;

                            Module = invoice.ExtraCharges ? "EC" : "I";
                        }
                    

                        common.showTPS = true;

                        UbicacionBLL locationBLL = new UbicacionBLL(SupplyTrackPage.getLoginInfo());

                        // The detail counts as national when the company location and the supplier
                        // location are in the same country; for example, country ids 5 and 5 give
                        // true, and 5 and 7 give false.
                        common.IdCountryCia = locationBLL.Select(idInvoiceCompany).IdPais;
                        common.IdCountrySup = locationBLL.Select(common.IdLocationSupplier).IdPais;
                        common.IsNational = common.IdCountryCia == common.IdCountrySup;
                    }
                    catch (Exception exp)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(exp.Message);
                    }

                }
            }
        }

        protected void btnSearch_Click(Object sender, EventArgs e)
        {
            loadGridCargoRelease();
        }

        protected void btnAdd_Click(Object sender, EventArgs e)
        {
            // Only btnAddAndClose closes the popup after adding; any other sender keeps it open
            // and reloads it.
            addServiceDetail(sender == btnAddAndClose);
        }

        private void addServiceDetail(bool closeWindow)
        {
            int id;
            InvoiceServiceDetail service;
            LoginInfo popUpLogin;
            InvoiceServiceDetailBLL serviceBLL;
            IList<CargoRelease> cargoList = new List<CargoRelease>();
            CargoRelease cargoInfo;

            // The add runs only when at least one id is held, the field is not the "-1"
            // placeholder, and an invoice was loaded (IdInvoice > 0); otherwise the click does
            // nothing.
            if (hdnSelectedCargoReleases.Value.Trim() != string.Empty
                && hdnSelectedCargoReleases.Value.Trim() != "-1"
                && common.IdInvoice > 0)
            {
                try
                {
                    // Example: "12,,0,abc,7" splits into 12, 0, abc and 7 once the empty entry is
                    // removed; the loop below drops 0 (not positive) and abc (not numeric),
                    // leaving releases 12 and 7.
                    string[] cargoReleaseIds = hdnSelectedCargoReleases.Value.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    service = new InvoiceServiceDetail();

                    // Every field of the detail is copied from the common control, which holds the
                    // user's service entries and the invoice data loaded in Page_Load.
                    service.IdInvoice = common.IdInvoice;
                    service.Item = common.Item;
                    service.IdService = common.IdService;
                    service.IdAnnex = common.IdAnnex;
                    service.UnitaryPrice = common.UnitaryPrice;
                    service.Quantity = common.Quantity;
                    service.Comments = common.Comments;
                    service.Own = common.IsOwn;
                    service.Domestic = common.IsNational;
                    service.Taxes = common.Taxes;
                    service.IdCurrency = common.IdCurrency;
                    service.ExchangeRate = common.ExchangeRate;
                    service.CurrencyConversion = common.CurrencyConversion;

                    foreach (string cargoReleaseIdStr in cargoReleaseIds)
                    {
                        if (int.TryParse(cargoReleaseIdStr, out id))
                        {
                            if (id > 0)
                            {
                                cargoInfo = new CargoRelease();
                                cargoInfo.IdCargoRelease = id;

                                cargoList.Add(cargoInfo);
                            }
                        }
                    }
                    popUpLogin = SupplyTrackPage.getLoginInfo();
                    serviceBLL = new InvoiceServiceDetailBLL(popUpLogin);
                    // The detail, its cargo releases, the common control's TPS invoices and
                    // images, and the module code are inserted together.
                    serviceBLL.InsertCargoReleaseDetail(service, cargoList, common.TPSInvoices, common.Images, Module);

                    // After the insert the invoice is reloaded and recalculated through the BLL
                    // that matches its type, so its totals include the new detail.
                    if (Request.QueryString["Sale"] == null)
                    {
                        FacturaCompraBLL invoiceBLL = new FacturaCompraBLL(popUpLogin);
                        invoiceBLL.CalculateInvoice(invoiceBLL.Select(service.IdInvoice));
                    }
                    else
                    {
                        FacturaVentaBLL invoiceBLL = new FacturaVentaBLL(popUpLogin);
                        invoiceBLL.PublicCalculateInvoice(invoiceBLL.Select(service.IdInvoice));
                        
                    }


                    // Closing calls window.opener.Update() so the parent shows the new line. The
                    // other branch reloads the same URL, query string included, so Page_Load runs
                    // fresh with IsPostBack false, reloads the invoice and clears the entered
                    // fields.
                    if (closeWindow)
                        ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "close", "window.close(); window.opener.Update();", true);
                    else
                        ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "refresh", "location.href='" + HttpUtility.JavaScriptStringEncode(this.Page.Request.Url.ToString()) + "'; window.opener.Update();", true);
                }
                catch (SupplyTrackValidationException exp)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(exp.Message);
                }
            }
        }
        #endregion

        protected void grdSelectedCargoReleases_UpdateCommand(object sender, GridRecordEventArgs e)
        {
            // The record's Selected field carries the id list; a blank or missing value leaves the
            // selected grid unchanged.
            if (e.Record["Selected"] != null && e.Record["Selected"].ToString().Trim() != string.Empty)
                loadGridSelected(e.Record["Selected"].ToString().Trim());
        }

        #region Eventos Controles
        /// <summary>
        /// Reports a location lookup that found nothing, or that raised an error, in lblMessage; a
        /// successful lookup changes nothing on the page.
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
            catch (SupplyTrackValidationException exp)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exp.Message);
            }
        }

        /// <summary>
        /// Reports an invoice lookup that found nothing, or that raised an error; not-found takes
        /// priority over the exception message.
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
            catch (SupplyTrackValidationException exp)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exp.Message);
            }
        }


        /// <summary>
        /// Reports a transport-document lookup that found nothing, or that raised an error, by the
        /// same rule as the other search controls.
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
            catch (SupplyTrackValidationException exp)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(exp.Message);
            }
        }
        #endregion
    }
}
