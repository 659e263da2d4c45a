/*
 * Adds service lines to a purchase invoice kept in session and attaches taxes and four kinds of
 * reference documents to each line. Page_Load checks the login and three session keys, localizes
 * labels and grid headers, and on first load fills the tax, item and transport-type controls. The
 * service and contract pickers post back through hidden buttons whose event argument carries the
 * chosen id, filling hidden fields that grdPurchaseInvoiceItems_update parses into a new detail.
 * The per-line editors share the detail id through hdnIdInvoiceDetail and four Session keys, which
 * a load button or a grid Bind callback sets before add or delete callbacks read them.
 */
using System;
using System.Threading;
using System.Collections.Generic;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Obout.Ajax.UI.TreeView;
using Obout.Grid;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;
using SupplyTrack.Exceptions;
using System.Reflection;
using SupplyTrack.WEB.Scripts;
using System.Resources;
using Obout.Ajax.UI.HTMLEditor.ToolbarButton;

namespace SupplyTrack.WEB.Forms
{
    public partial class Out_AddPurchaseInvoiceServiceDetails : SupplyTrackPage
    {
        /// <summary>
        /// Resource lookup for localized texts. Page_Load rebuilds it on each request, several grid
        /// callbacks rebuild it again before they use it, and grdPurchaseInvoiceItems_RowDataBound
        /// reads it for button captions.
        /// </summary>
        protected ResourceManager LocRM;

        /// <summary>
        /// Constant module code, passed unchanged to InsertServicesDetail and to every
        /// InsertDocumentForReconcile call on this page.
        /// </summary>
        protected string Module { get { return "I"; } }

        /// <summary>
        /// Refills grdSupplierTaxes with the taxes that apply between a supplier location and a
        /// customer location for the invoice stored under tmpIdPurchaseInvoice. It is called on
        /// first load and whenever a picked service passes ValidateTaxs, and both callers pass the
        /// tmpIdLocationSupplier and tmpIdLocationCustomer session values.
        /// </summary>
        protected void FillGridTax(int IdLocationSupplier, int IdLocationCustomer)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                // Most methods here build LoginInfo from the same three session values: culture,
                // login and company id. A missing key throws a null reference and a non-numeric
                // IdCompania throws FormatException, and both propagate past the validation-only
                // catch.
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                IList<Tax> list = null;

                Factura Invoice = new Factura();
                FacturaBLL FacturaBLL = new FacturaBLL(loginInfo);
                // The invoice object returned by FacturaCongelado is handed to SelectLocationTaxs
                // together with both location ids, so the tax list depends on that invoice as well
                // as on the two locations.
                Invoice = FacturaBLL.FacturaCongelado(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));

                try
                {
                    // A validation failure here is shown in lblMessage and leaves list null, so
                    // the grid is not rebound and keeps the rows it already had.
                    list = facturaBLL.SelectLocationTaxs(IdLocationSupplier, IdLocationCustomer, Invoice);
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                if (list != null) {
                    FillObjects.FillOboutGrid(grdSupplierTaxes, list, Session["culture"].ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Rebinds grdEditTaxes from the Impuestos of one service detail. The tax edit callbacks
        /// call it with hdnIdInvoiceDetail after each insert, update or delete, so the grid shows
        /// what is stored rather than what was typed.
        /// </summary>
        protected void FillGridEditTax(int idInvoiceDetail)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                FacturaDetalleServicio detail = null;
                try
                {
                    detail = facturaBLL.SelectServiceDetail(idInvoiceDetail);
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                if (detail != null)
                {
                    FillObjects.FillOboutGrid(grdEditTaxes, detail.Impuestos, Session["culture"].ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Rebinds grdPurchaseInvoiceItems with the invoice's service details from
        /// SelectServiceDetailsForMaintenance. It is called on first load and after each add or
        /// delete, and a failed query leaves the grid as it was.
        /// </summary>
        protected void FillGridInvoiceItems(int IdInvoice)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                IList<FacturaDetalleServicio> list = null;
                try
                {
                    list = facturaBLL.SelectServiceDetailsForMaintenance(IdInvoice);
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                if (list != null) {
                    FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, list, Session["culture"].ToString());
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads one service detail by the id given and binds its PedimentosImpo list to
        /// grdEditImpoDoc. Callers pass the value kept in IdServiceDetailImpoDoc, which
        /// SelectServiceDetail treats as a service detail id, not an invoice id.
        /// </summary>
        protected void FillGridImpoDoc(int IdInvoice, bool Header)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                FacturaDetalleServicio detail = null;
                try
                {
                    detail = facturaBLL.SelectServiceDetail(IdInvoice);
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                if (detail != null)
                {
                    FillObjects.FillOboutGrid(grdEditImpoDoc, detail.PedimentosImpo, Session["culture"].ToString());

                    // Header is true only from btnLoadImpoDoc_Click, when the window opens for a
                    // line. The grid add, bind and delete callbacks pass false and leave the
                    // labels as they were.
                    if (Header)
                    {
                        lblAddImpoServiceNumber.Text = detail.NumeroServicio;
                        lblAddImpoDescription.Text = detail.Descripcion;
                        lblAddImpoAnnex.Text = detail.Anexo;
                        lblAddImpoContract.Text = detail.Contrato;
                        lblAddImpoPurchaser.Text = detail.Comprador;
                        lblAddImpoQuantity.Text = detail.Cantidad.ToString();
                        lblAddImpoUnitPrice.Text = detail.PrecioUnitario.ToString();
                        // N2 formats with two decimals and group separators in the thread culture
                        // set from the session. For example, 1234.5 becomes 1,234.50 under an
                        // English culture. Quantity and unit price above use default formatting.
                        lblAddImpoTotal.Text = detail.Importe.ToString("N2");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same flow as FillGridImpoDoc but for the PedimentosExpo list and the Expo
        /// labels. Its id comes from IdServiceDetailExpoDoc or from btnLoadExpoDoc_Click.
        /// </summary>
        protected void FillGridExpoDoc(int IdInvoice, bool Header)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                FacturaDetalleServicio detail = null;
                try
                {
                    detail = facturaBLL.SelectServiceDetail(IdInvoice);
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                if (detail != null)
                {
                    FillObjects.FillOboutGrid(grdEditExpoDoc, detail.PedimentosExpo, Session["culture"].ToString());
                    if (Header)
                    {
                        lblAddExpoServiceNumber.Text = detail.NumeroServicio;
                        lblAddExpoDescription.Text = detail.Descripcion;
                        lblAddExpoAnnex.Text = detail.Anexo;
                        lblAddExpoContract.Text = detail.Contrato;
                        lblAddExpoPurchaser.Text = detail.Comprador;
                        lblAddExpoQuantity.Text = detail.Cantidad.ToString();
                        lblAddExpoUnitPrice.Text = detail.PrecioUnitario.ToString();
                        lblAddExpoTotal.Text = detail.Importe.ToString("N2");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same flow for the FacturasCompra list of a service detail, bound to
        /// grdEditInvoiceDoc. The id comes from IdServiceDetailInvoiceDoc or from
        /// btnLoadInvoiceDoc_Click.
        /// </summary>
        protected void FillGridInvoiceDoc(int IdInvoice, bool Header)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                FacturaDetalleServicio detail = null;
                try
                {
                    detail = facturaBLL.SelectServiceDetail(IdInvoice);
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                if (detail != null)
                {
                    FillObjects.FillOboutGrid(grdEditInvoiceDoc, detail.FacturasCompra, Session["culture"].ToString());
                    if (Header)
                    {
                        lblAddInvoiceServiceNumber.Text = detail.NumeroServicio;
                        lblAddInvoiceDescription.Text = detail.Descripcion;
                        lblAddInvoiceAnnex.Text = detail.Anexo;
                        lblAddInvoiceContract.Text = detail.Contrato;
                        lblAddInvoicePurchaser.Text = detail.Comprador;
                        lblAddInvoiceQuantity.Text = detail.Cantidad.ToString();
                        lblAddInvoiceUnitPrice.Text = detail.PrecioUnitario.ToString();
                        lblAddInvoiceTotal.Text = detail.Importe.ToString("N2");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Follows the same flow for the DocumentosTransporte list of a service detail, bound to
        /// grdEditCarrierDoc. The id comes from IdServiceDetailCarrierDoc or from
        /// btnLoadCarrierDoc_Click.
        /// </summary>
        protected void FillGridCarrierDoc(int IdInvoice, bool Header)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                FacturaDetalleServicio detail = null;
                try
                {
                    detail = facturaBLL.SelectServiceDetail(IdInvoice);
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                if (detail != null)
                {
                    FillObjects.FillOboutGrid(grdEditCarrierDoc, detail.DocumentosTransporte, Session["culture"].ToString());
                    if (Header)
                    {
                        lblAddCarrierServiceNumber.Text = detail.NumeroServicio;
                        lblAddCarrierDescription.Text = detail.Descripcion;
                        lblAddCarrierAnnex.Text = detail.Anexo;
                        lblAddCarrierContract.Text = detail.Contrato;
                        lblAddCarrierPurchaser.Text = detail.Comprador;
                        lblAddCarrierQuantity.Text = detail.Cantidad.ToString();
                        lblAddCarrierUnitPrice.Text = detail.PrecioUnitario.ToString();
                        lblAddCarrierTotal.Text = detail.Importe.ToString("N2");
                    }
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs on every request, postbacks included. It guards the session, sets the thread
        /// culture, registers pop-up scripts and localizes labels and headers, then loads data only
        /// on the first request. Supplier location, invoice id and customer location must be in
        /// session and are checked in that order; the first missing one leaves a localized message
        /// and skips all later setup.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // A request with no company in session, or without an authenticated user, drops
                // the whole session, signs out of forms authentication and redirects to the login
                // page. Response.Redirect with one argument ends the response, so the code below
                // does not run for that request.
                if (Session["IdCompania"] == null || !this.Page.User.Identity.IsAuthenticated)
                {
                    Session.RemoveAll();
                    Session.Clear();
                    Session.Abandon();
                    FormsAuthentication.SignOut();
                    Response.Redirect("~/Login.aspx");
                }
                // Both cultures come from the session culture string, so number and date
                // formatting and resource lookups follow the user's language.
                // CreateSpecificCulture turns a neutral name into a specific culture that can
                // format numbers and dates.
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                // The resource base name comes from the AppStrings application setting and is
                // looked up in this assembly. A wrong name shows up only when GetString is first
                // called.
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Cleared at the start of each request so that only messages raised during this
                // request are displayed.
                lblMessage.Text = string.Empty;

                if (Session["tmpIdLocationSupplier"] != null)
                {
                    if (Session["tmpIdPurchaseInvoice"] != null)
                    {
                        if (Session["tmpIdLocationCustomer"] != null)
                        {
                            /**********************************************************************/
                            Script script = new Script();
                            // Each pop-up opener is registered once per key. The search pop-ups
                            // are given the client ids of a hidden validate button and of the text
                            // box it serves, and the matching server handlers read the chosen id
                            // from the postback event argument.
                            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchService"))
                            {
                                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchService", script.OpenPopUpWindow("OpenWindowSearchService", "Pop_SearchServices.aspx", btnValidateServiceServer.ClientID, txtAddServiceNumber.ClientID, 670, 550), true);
                            }
                            // The contract search URL carries the button id followed by &val= and
                            // the page's value query string, or -1 when the query string has no
                            // value. For example, value=7 gives the suffix &val=7.
                            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract"))
                                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchContract", script.OpenPopUpWindow("OpenWindowSearchContract", "Pop_SearchContract.aspx", btnValidateContractServer.ClientID + "&val=" + (Request.QueryString["value"] == null ? "-1" : Request.QueryString["value"].ToString()), txtAddContract.ClientID, 670, 550), true);
                            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddTaxes"))
                            {
                                // The tax and document pop-ups are given the name of the grid they
                                // feed rather than a control client id.
                                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddTaxes", script.OpenPopUpWindow("OpenWindowAddTaxes", "Pop_AddServiceTaxes.aspx", "grdEditTaxes", 450, 350), true);
                            }
                            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddImpoDocReferences"))
                            {
                                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddImpoDocReferences", script.OpenPopUpWindow("OpenWindowAddImpoDocReferences", "Pop_AddImpoReferences.aspx", "grdEditImpoDoc", 800, 550), true);
                            }
                            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddExpoDocReferences"))
                            {
                                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddExpoDocReferences", script.OpenPopUpWindow("OpenWindowAddExpoDocReferences", "Pop_AddExpoReferences.aspx", "grdEditExpoDoc", 1000, 550), true);
                            }
                            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddInvoiceDocReferences"))
                            {
                                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddInvoiceDocReferences", script.OpenPopUpWindow("OpenWindowAddInvoiceDocReferences", "Pop_AddInvoiceReferences.aspx", "grdEditInvoiceDoc", 800, 550), true);
                            }
                            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddCarrierDocReferences"))
                            {
                                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddCarrierDocReferences", script.OpenPopUpWindow("OpenWindowAddCarrierDocReferences", "Pop_AddCarrierReferences.aspx", "grdEditCarrierDoc", 800, 550), true);
                            }

                            /************************************************************************/
                            lblTitle.InnerText = LocRM.GetString("ServicesDetails");
                            // Window titles and captions are set on every request, postbacks
                            // included, from the resource keys shown. A key missing from the
                            // resources makes GetString return null, and the control then shows
                            // nothing.
                            wdwEditInvoiceItem.Title = LocRM.GetString("Taxes");
                            lblwdwEditInvoiceItem.InnerText = LocRM.GetString("Taxes");

                            wdwEditCarrierDoc.Title = LocRM.GetString("TransportDocuments");
                            lblwdwEditCarrierDoc.InnerText = LocRM.GetString("TransportDocuments");

                            wdwEditExpoDoc.Title = LocRM.GetString("ExportDocuments");
                            lblwdwEditExpoDoc.InnerText = LocRM.GetString("ExportDocuments");

                            wdwEditImpoDoc.Title = LocRM.GetString("ImportDocuments");
                            lblwdwEditImpoDoc.InnerText = LocRM.GetString("ImportDocuments");

                            wdwEditInvoiceDoc.Title = LocRM.GetString("PurchaseInvoices");
                            lblwdwEditInvoiceDoc.InnerText = LocRM.GetString("PurchaseInvoices");

                            wdwAddInvoiceItem.Title = LocRM.GetString("ServicesDetails");
                            lblWdwAddInvoiceItem.InnerText = LocRM.GetString("ServicesDetails");


                            lblServiceNumber.Text = LocRM.GetString("ServiceNumber");
                            lblLabelAddInvoiceServiceNumber.Text = LocRM.GetString("ServiceNumber");
                            lblLabelAddImpoServiceNumber.Text = LocRM.GetString("ServiceNumber");
                            lblLabelAddExpoServiceNumber.Text = LocRM.GetString("ServiceNumber");
                            lblLabelAddCarrierServiceNumber.Text = LocRM.GetString("ServiceNumber");


                            // Headers are found by each column's data field, so every data field
                            // named here must exist in the grid's markup. Renaming a bound field
                            // on the page means changing the matching line here.
                            grdEditTaxes.Columns.GetColumnByDataField("Name").HeaderText = LocRM.GetString("Name");
                            grdEditTaxes.Columns.GetColumnByDataField("Rate").HeaderText = LocRM.GetString("Rate");
                            grdEditTaxes.Columns.GetColumnByDataField("TaxOverTax").HeaderText = LocRM.GetString("TaxOverTax");
                            grdEditImpoDoc.Columns.GetColumnByDataField("Referencia").HeaderText = LocRM.GetString("Referencia");
                            grdEditImpoDoc.Columns.GetColumnByDataField("NumeroPedimento").HeaderText = LocRM.GetString("NumeroPedimento");
                            grdEditImpoDoc.Columns.GetColumnByDataField("EntidadDespacho").HeaderText = LocRM.GetString("EntidadDespacho");
                            grdEditImpoDoc.Columns.GetColumnByDataField("FechaPago").HeaderText = LocRM.GetString("FechaPago");
                            grdEditImpoDoc.Columns.GetColumnByDataField("FechaPresentacion").HeaderText = LocRM.GetString("FechaEntrada");
                            grdEditImpoDoc.Columns.GetColumnByDataField("AduanaDespacho").HeaderText = LocRM.GetString("AduanaDespacho");
                            grdEditExpoDoc.Columns.GetColumnByDataField("Referencia").HeaderText = LocRM.GetString("Referencia");
                            grdEditExpoDoc.Columns.GetColumnByDataField("NumeroPedimento").HeaderText = LocRM.GetString("NumeroPedimento");
                            grdEditExpoDoc.Columns.GetColumnByDataField("EntidadDespacho").HeaderText = LocRM.GetString("EntidadDespacho");
                            grdEditExpoDoc.Columns.GetColumnByDataField("FechaPago").HeaderText = LocRM.GetString("FechaPago");
                            grdEditExpoDoc.Columns.GetColumnByDataField("FechaPresentacion").HeaderText = LocRM.GetString("FechaPresentacion");
                            grdEditExpoDoc.Columns.GetColumnByDataField("AduanaDespacho").HeaderText = LocRM.GetString("AduanaDespacho");
                            grdEditInvoiceDoc.Columns.GetColumnByDataField("NumeroFactura").HeaderText = LocRM.GetString("InvoiceNumber");
                            grdEditInvoiceDoc.Columns.GetColumnByDataField("DProveedor").HeaderText = LocRM.GetString("Supplier");
                            grdEditInvoiceDoc.Columns.GetColumnByDataField("DUbicacionProveedor").HeaderText = LocRM.GetString("Location");
                            grdEditInvoiceDoc.Columns.GetColumnByDataField("DUbicacionCliente").HeaderText = LocRM.GetString("Customer");
                            grdEditInvoiceDoc.Columns.GetColumnByDataField("FechaFactura").HeaderText = LocRM.GetString("Date");
                            grdEditInvoiceDoc.Columns.GetColumnByDataField("Total").HeaderText = LocRM.GetString("Total");
                            grdEditCarrierDoc.Columns.GetColumnByDataField("TipoTransporte").HeaderText = LocRM.GetString("TransportMode");
                            grdEditCarrierDoc.Columns.GetColumnByDataField("Guia1").HeaderText = LocRM.GetString("WayBillNumber");
                            grdEditCarrierDoc.Columns.GetColumnByDataField("ProveedorTransporte").HeaderText = LocRM.GetString("TransportSupplier");
                            grdEditCarrierDoc.Columns.GetColumnByDataField("TotalCollect").HeaderText = LocRM.GetString("TotalCollect");
                            grdEditCarrierDoc.Columns.GetColumnByDataField("TotalPrepaid").HeaderText = LocRM.GetString("TotalPrepaid");
                            grdEditCarrierDoc.Columns.GetColumnByDataField("FechaSalida").HeaderText = LocRM.GetString("DepartureDate");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Item").HeaderText = LocRM.GetString("Item");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Anexo").HeaderText = LocRM.GetString("Annex");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("NumeroServicio").HeaderText = LocRM.GetString("ServiceNumber");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Contrato").HeaderText = LocRM.GetString("Contract");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Descripcion").HeaderText = LocRM.GetString("Description");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Cantidad").HeaderText = LocRM.GetString("Quantity");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("PrecioUnitario").HeaderText = LocRM.GetString("PU");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Importe").HeaderText = LocRM.GetString("Value");
                            grdPurchaseInvoiceItems.Columns.GetColumnByDataField("Observaciones").HeaderText = LocRM.GetString("Observaciones");
                            // Runs on every request before the first-load branch, so the buyer
                            // autocomplete is always filtered by the tmpIdCustomer session value.
                            AddFilterToAC();
                            if (!Page.IsPostBack)
                            {

                                // On first load only, the supplier-tax grid and the item grid are
                                // filled from the session ids checked above. Later postbacks
                                // refill them only through the handlers below.
                                FillGridTax(int.Parse(Session["tmpIdLocationSupplier"].ToString()), int.Parse(Session["tmpIdLocationCustomer"].ToString()));

                                FillGridInvoiceItems(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));

                                CatTransportModeBLL transportModeBLL = new CatTransportModeBLL(getLoginInfo());
                                /********Open window maximized************/
                                ClientScript.RegisterStartupScript(GetType(), "Maximize", "window.moveTo(0, 0); window.resizeTo(screen.width, screen.height);", true);
                                // grdBL starts with an empty list; grdBL_update fills it once a
                                // transport type is chosen.
                                FillObjects.FillOboutGrid(grdBL, new List<DocumentoTransporte>(), Session["culture"].ToString());
                                try
                                {

                                    CatalogFinder cf = new CatalogFinder();
                                    cf.Culture = Session["culture"].ToString();
                                    cf.Activo = true;
                                    // Loads only active transport modes in the session culture,
                                    // shown by Name with IdCatalog as the value, plus the shared
                                    // all-items and no-records entries from the resources.
                                    ddlTransportType.Fill(transportModeBLL.Select(cf), "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb, Resources.SupplyTrack.NoRecords);
                                }
                                catch (SupplyTrackValidationException error) { lblMessage.Text = getSupplyTrackErrorMessage(error.Message); }
                            }
                        }
                        else lblMessage.Text = LocRM.GetString("CustomerOnInvoice");
                    }
                    else lblMessage.Text = LocRM.GetString("OpenServiceDetails");
                }
                else lblMessage.Text = LocRM.GetString("SupplierOnInvoice");
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Handles the postback from the service search pop-up, whose event argument carries the
        /// catalog id of the chosen service. When exactly one service matches, it fills the service
        /// fields, refreshes supplier taxes, copies annex data into hidden fields and resets the
        /// four radio buttons. An empty argument only clears the fields.
        /// </summary>
        protected void btnValidateServiceServer_Click(object sender, EventArgs e)
        {
            try
            {

                string IdAValidar = String.Empty;

                // postEventArgumentID is the page's __EVENTARGUMENT form key. A missing key leaves
                // the empty string, and the method then only clears the fields.
                if (Request.Params[postEventArgumentID] != null)
                    IdAValidar = Request.Params[postEventArgumentID].Trim();
                if (IdAValidar != String.Empty)
                {
                    LoginInfo loginInfo = getLoginInfo();
                    //******************************************************
                    CatServiceBLL serviceBLL = new CatServiceBLL(loginInfo);

                    CatalogFinder catalogFinder = new CatalogFinder();
                    // int.Parse expects a numeric argument. Non-numeric text throws
                    // FormatException, which is not a SupplyTrackValidationException and so
                    // escapes the catch below.
                    catalogFinder.IdCatalog = int.Parse(IdAValidar);

                    IList<CatService> list = null;

                    try
                    {
                        list = serviceBLL.Select(catalogFinder);
                    }
                    catch (SupplyTrackValidationException error)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                    }
                    // Zero matches and several matches both take the else branch, which clears the
                    // fields and shows the fixed message text.
                    if (list != null && list.Count == 1)
                    {
                        FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                        // ValidateTaxs is asked about the matched service id. False empties
                        // grdSupplierTaxes; true rebinds it from the two session locations.
                        if (!facturaBLL.ValidateTaxs(int.Parse(list[0].IdCatalog.ToString())))
                        {
                            grdSupplierTaxes.DataSource = null;
                            grdSupplierTaxes.DataBind();
                        }
                        else
                        {
                            FillGridTax(int.Parse(Session["tmpIdLocationSupplier"].ToString()), int.Parse(Session["tmpIdLocationCustomer"].ToString()));

                        }

                        // hdnIdAddService keeps the service id for the later add callback, which
                        // parses it with int.Parse. The text box is overwritten with the catalog's
                        // service number.
                        hdnIdAddService.Value = list[0].IdCatalog.ToString();
                        txtAddServiceNumber.Text = list[0].ServiceNumber;
                        lblInfoServiceDescripcion.Text = list[0].Name;
                        lblErrorService.Text = string.Empty;

                        // Walks the annexes of the service's AnnexType once. Each Clasificacion
                        // fills its own set of hidden name, description and id fields, and unknown
                        // classifications are ignored. When two annexes share a classification,
                        // the later one wins.
                        IList<CatAnnexe> annexList = getAnnexes(list[0].AnnexType);
                        foreach (CatAnnexe annex in annexList)
                        {
                            switch (annex.Clasificacion)
                            {
                                case "PI":
                                    hdnOI.Value = annex.Name;
                                    hdnOIDescription.Value = annex.Description;
                                    hdnIdOI.Value = annex.IdCatalog.ToString();
                                    break;
                                case "PN":
                                    // PN is the only classification that is also shown to the
                                    // user, and the only one copied to hdnIdAnnex, which
                                    // grdPurchaseInvoiceItems_update parses into IdAnexo.
                                    lblInfoAnnexName.Text = hdnON.Value = annex.Name;
                                    lblInfoAnnexDescription.Text = hdnONDescription.Value = annex.Description;
                                    hdnIdAnnex.Value = annex.IdCatalog.ToString();
                                    hdnIdON.Value = annex.IdCatalog.ToString();
                                    break;
                                case "TI":
                                    hdnTI.Value = annex.Name;
                                    hdnTIDescription.Value = annex.Description;
                                    hdnIdTI.Value = annex.IdCatalog.ToString();
                                    break;
                                case "TN":
                                    hdnTN.Value = annex.Name;
                                    hdnTNDescription.Value = annex.Description;
                                    hdnIdTN.Value = annex.IdCatalog.ToString();
                                    break;
                            }
                        }
                        // Each successful match resets the radios to rdbOwn and rdbNational,
                        // whatever was chosen before.
                        rdbOwn.Checked = true;
                        rdbThird.Checked = false;
                        rdbNational.Checked = true;
                        rdbInternational.Checked = false;
                    }
                    else
                    {
                        clearFields();
                        lblErrorService.Text = "Error - Tier:BLL; Location:Out_AddPurchaseInvoiceServiceDetails.aspx.cs; The query return more than 1 record";
                    }

                }
                else { clearFields(); }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Returns the annexes for one annex type in the session culture. A validation failure is
        /// reported in lblMessage and an empty list is returned, so the callers' loops run zero
        /// times.
        /// </summary>
        private IList<CatAnnexe> getAnnexes(string annexType)
        {
            try
            {
                LoginInfo li = getLoginInfo();
                //******************************************************
                CatAnnexeBLL annBLL = new CatAnnexeBLL(li);
                CatalogFinder cf = new CatalogFinder();
                cf.AnnexType = annexType;
                cf.Culture = li.Culture;

                return annBLL.Select(cf);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                return new List<CatAnnexe>();
            }
        }

        /// <summary>
        /// Called when the service argument is empty or no single service matched. Once
        /// hdnIdAddService is empty, the add callback's int.Parse of that field throws
        /// FormatException.
        /// </summary>
        private void clearFields()
        {
            hdnIdAddService.Value = string.Empty;
            txtAddServiceNumber.Text = string.Empty;
            lblInfoServiceDescripcion.Text = string.Empty;
            lblInfoAnnexName.Text = string.Empty;
            lblInfoAnnexDescription.Text = string.Empty;
            lblErrorService.Text = string.Empty;
        }


        /// <summary>
        /// Checks a service number typed into txtAddServiceNumber instead of an id from the pop-up,
        /// querying by IdCatalogString with the trimmed text. On an exactly-one match it does the
        /// same work as btnValidateServiceServer_Click. Otherwise it clears the inputs without a
        /// message, and an empty box also clears the error label.
        /// </summary>
        protected void btnValidateServiceClient_Click(object sender, EventArgs e)
        {

            try
            {
                if (txtAddServiceNumber.Text.Trim() != string.Empty)
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    CatServiceBLL serviceBLL = new CatServiceBLL(loginInfo);

                    CatalogFinder catalogFinder = new CatalogFinder();
                    catalogFinder.IdCatalogString = txtAddServiceNumber.Text.Trim();

                    IList<CatService> list = null;

                    try
                    {
                        list = serviceBLL.Select(catalogFinder);
                    }
                    catch (SupplyTrackValidationException error)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                    }
                    if (list != null && list.Count == 1)
                    {
                        FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                        if (!facturaBLL.ValidateTaxs(int.Parse(list[0].IdCatalog.ToString())))
                        {
                            grdSupplierTaxes.DataSource = null;
                            grdSupplierTaxes.DataBind();
                        }
                        else
                        {
                            FillGridTax(int.Parse(Session["tmpIdLocationSupplier"].ToString()), int.Parse(Session["tmpIdLocationCustomer"].ToString()));

                        }


                        hdnIdAddService.Value = list[0].IdCatalog.ToString();
                        txtAddServiceNumber.Text = list[0].ServiceNumber;
                        lblInfoServiceDescripcion.Text = list[0].Name;

                        IList<CatAnnexe> annexList = getAnnexes(list[0].AnnexType);
                        foreach (CatAnnexe annex in annexList)
                        {
                            switch (annex.Clasificacion)
                            {
                                case "PI":
                                    hdnOI.Value = annex.Name;
                                    hdnOIDescription.Value = annex.Description;
                                    hdnIdOI.Value = annex.IdCatalog.ToString();
                                    break;
                                case "PN":
                                    lblInfoAnnexName.Text = hdnON.Value = annex.Name;
                                    lblInfoAnnexDescription.Text = hdnONDescription.Value = annex.Description;
                                    hdnIdAnnex.Value = annex.IdCatalog.ToString();
                                    hdnIdON.Value = annex.IdCatalog.ToString();
                                    break;
                                case "TI":
                                    hdnTI.Value = annex.Name;
                                    hdnTIDescription.Value = annex.Description;
                                    hdnIdTI.Value = annex.IdCatalog.ToString();
                                    break;
                                case "TN":
                                    hdnTN.Value = annex.Name;
                                    hdnTNDescription.Value = annex.Description;
                                    hdnIdTN.Value = annex.IdCatalog.ToString();
                                    break;
                            }
                        }
                        rdbOwn.Checked = true;
                        rdbThird.Checked = false;
                        rdbNational.Checked = true;
                        rdbInternational.Checked = false;
                        lblErrorService.Text = string.Empty;
                    }
                    else
                    {
                        hdnIdAddService.Value = string.Empty;
                        txtAddServiceNumber.Text = string.Empty;
                        lblInfoServiceDescripcion.Text = string.Empty;
                        lblInfoAnnexName.Text = string.Empty;
                        lblInfoAnnexDescription.Text = string.Empty;

                    }
                }
                else
                {
                    hdnIdAddService.Value = string.Empty;
                    txtAddServiceNumber.Text = string.Empty;
                    lblInfoServiceDescripcion.Text = string.Empty;
                    lblInfoAnnexName.Text = string.Empty;
                    lblInfoAnnexDescription.Text = string.Empty;
                    lblErrorService.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Handles the postback from the contract pop-up, whose event argument carries the contract
        /// id. A found contract sets hdnAddIdContract and the contract number, and when it names a
        /// buyer login, that user is preselected in the buyer autocomplete.
        /// </summary>
        protected void btnValidateContractServer_Click(object sender, EventArgs e)
        {
            try
            {
                string IdAValidar = String.Empty;

                if (Request.Params[postEventArgumentID] != null)
                    IdAValidar = Request.Params[postEventArgumentID].Trim();

                if (IdAValidar != String.Empty)
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    ContratoBLL contratoBLL = new ContratoBLL(loginInfo);
                    Contrato contrato = null;
                    try
                    {
                        // Convert.ToInt32 throws FormatException for non-numeric text, which this
                        // method's validation-only catches do not handle.
                        contrato = contratoBLL.Select(Convert.ToInt32(IdAValidar));
                    }
                    catch (SupplyTrackValidationException Ex2)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(Ex2.Message);
                    }
                    // contrato stays null both when no contract exists and when the query raised a
                    // validation error; both cases clear the contract inputs and the buyer.
                    if (contrato != null)
                    {
                        hdnAddIdContract.Value = IdAValidar;
                        txtAddContract.Text = contrato.Numero;
                        lblErrorContract.Text = string.Empty;
                        FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                        IList<User> userList = new List<User>();
                        try
                        {
                            IList<User> list = new List<User>();
                            UserFinder finder = new UserFinder();
                            UserBLL bll = new UserBLL(loginInfo);

                            // An empty Comprador clears the autocomplete. Otherwise the login is
                            // resolved to users and only the first result's login and name are
                            // shown. When no user matches, the autocomplete is left as it was.
                            if (string.IsNullOrEmpty(contrato.Comprador))
                            {
                              this.txtAutoCompBuyer.Clear();
                            }
                            else
                            {
                              finder.Login = contrato.Comprador;
                              list = bll.SelectByLogin(finder);

                              if (list.Count > 0)
                              {
                                this.txtAutoCompBuyer.valueID = list[0].Login;
                                this.txtAutoCompBuyer.Text = list[0].Name;
                              }
                            }
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                    }
                    else
                    {
                        hdnAddIdContract.Value = string.Empty;
                        txtAddContract.Text = string.Empty;
                        this.txtAutoCompBuyer.Clear();
                        lblErrorContract.Text = string.Empty;
                    }
                }
                else
                {
                    hdnAddIdContract.Value = string.Empty;
                    txtAddContract.Text = string.Empty;
                    this.txtAutoCompBuyer.Clear();
                    lblErrorContract.Text = string.Empty;
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }



        }

        /// <summary>
        /// Resolves a contract number typed in txtAddContract, limited by the invoice date and the
        /// supplier stored in session. Exactly one match fills the hidden contract id, the number
        /// and the buyer, as btnValidateContractServer_Click does. Zero or several matches, or a
        /// failed query, clear the contract and the buyer.
        /// </summary>
        protected void btnValidateContractClient_Click(object sender, EventArgs e)
        {
            try
            {
                if (txtAddContract.Text.Trim() != string.Empty)
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    ContratoBLL contratoBLL = new ContratoBLL(loginInfo);

                    ContratoFinder finder = new ContratoFinder();
                    finder.Numero = txtAddContract.Text.Trim();
                    System.IFormatProvider culture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                    // tmpInvoiceDate is parsed with the session culture, so it must be stored in
                    // the order that culture writes dates. For example, a day-first culture reads
                    // the first number as the day.
                    finder.Fecha = DateTime.Parse(Session["tmpInvoiceDate"].ToString(), culture);
                    // tmpIdSupplier must hold an integer here; the document add callbacks read the
                    // same key.
                    finder.IdEntidad = int.Parse(Session["tmpIdSupplier"].ToString());
                    IList<Contrato> lstContrato = null;

                    try
                    {
                        lstContrato = contratoBLL.Select(finder);
                    }
                    catch (SupplyTrackValidationException Ex2)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(Ex2.Message);
                    }
                    if (lstContrato != null && lstContrato.Count == 1)
                    {
                        hdnAddIdContract.Value = lstContrato[0].IdContrato.ToString();
                        txtAddContract.Text = lstContrato[0].Numero;
                        lblErrorContract.Text = string.Empty;
                        FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);

                        IList<User> userList = new List<User>();


                        IList<User> list = new List<User>();
                        UserFinder userFinder = new UserFinder();
                        UserBLL userBLL = new UserBLL(loginInfo);

                        try
                        {
                          if (string.IsNullOrEmpty(lstContrato[0].Comprador))
                          {
                            this.txtAutoCompBuyer.Clear();
                          }
                          else
                          {
                            userFinder.Login = lstContrato[0].Comprador;
                            list = userBLL.SelectByLogin(userFinder);

                            if (list.Count > 0)
                            {
                              this.txtAutoCompBuyer.valueID = list[0].Login;
                              this.txtAutoCompBuyer.Text = list[0].Name;
                              this.txtAutoCompBuyer.Refresh();
                            }
                          }
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                        }
                    }
                    else
                    {
                        hdnAddIdContract.Value = string.Empty;
                        txtAddContract.Text = string.Empty;
                        lblErrorContract.Text = string.Empty;
                        this.txtAutoCompBuyer.Clear();
                    }
                }
                else
                {
                    hdnAddIdContract.Value = string.Empty;
                    txtAddContract.Text = string.Empty;
                    lblErrorContract.Text = string.Empty;
                    this.txtAutoCompBuyer.Clear();
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Grid insert callback. It builds a new service detail from the add window's inputs and
        /// hidden fields plus the tax list sent in the record, inserts it and rebinds the item
        /// grid. Records whose ItemType is not Add are ignored.
        /// </summary>
        protected void grdPurchaseInvoiceItems_update(object sender, GridRecordEventArgs e)
        {
            try
            {

                if (e.Record["ItemType"].ToString() == "Add")
                {
                    //***********************************************
                    Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                    // Culture and resources are set again before any parsing, so decimal.Parse of
                    // price and quantity follows the session culture. For example, 12,5 parses as
                    // twelve and a half under a comma-decimal culture.
                    Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                    LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                    //***********************************************
                    LoginInfo loginInfo = getLoginInfo();
                    string err = string.Empty;
                    //******************************************************
                    FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                    FacturaDetalleServicio facturaDetalleServicio = new FacturaDetalleServicio();
                    facturaDetalleServicio.IdFactura = int.Parse(Session["tmpIdPurchaseInvoice"].ToString());
                    // A blank item number is sent as -1; any other text must parse as an integer.
                    facturaDetalleServicio.Item = (txtAddItem.Text.Trim() != string.Empty ? int.Parse(txtAddItem.Text.Trim()) : -1);
                    // hdnIdAddService, hdnIdAnnex and hdnIdSurcharge must all hold integers by
                    // now. An empty hidden field makes int.Parse throw FormatException, which
                    // escapes the validation-only catch.
                    facturaDetalleServicio.IdServicio = int.Parse(hdnIdAddService.Value.Trim());
                    facturaDetalleServicio.PrecioUnitario = decimal.Parse(txtAddUnitPrice.Text.Trim());
                    facturaDetalleServicio.Cantidad = decimal.Parse(txtAddQuantity.Text.Trim());
                    facturaDetalleServicio.Observaciones = txtComments.Text.Trim();
                    facturaDetalleServicio.IdAnexo = int.Parse(hdnIdAnnex.Value);
                    facturaDetalleServicio.IdServiceInDocument = int.Parse(hdnIdSurcharge.Value);
                    // The buyer is the autocomplete's valueID only when Text is non-empty and
                    // valueID is neither empty nor 0; otherwise an empty string is stored. For
                    // example, Text set with valueID 0 gives an empty buyer.
                    facturaDetalleServicio.Comprador = (!(string.IsNullOrEmpty(this.txtAutoCompBuyer.Text) || this.txtAutoCompBuyer.valueID == "0" || string.IsNullOrEmpty(this.txtAutoCompBuyer.valueID)) ? this.txtAutoCompBuyer.valueID : string.Empty);
                    // The contract is optional. IdContrato is set only when a contract was
                    // validated into hdnAddIdContract.
                    if (hdnAddIdContract.Value.Trim() != string.Empty)
                    {
                        facturaDetalleServicio.IdContrato = int.Parse(hdnAddIdContract.Value.Trim());
                    }
                    string[] sep = new string[] { "|" };
                    // Taxes arrives as one pipe-separated string. RemoveEmptyEntries drops empty
                    // tokens, so each of the five fields of every tax must be non-empty for the
                    // groups to stay aligned.
                    string[] strRateTax = e.Record["Taxes"].ToString().Split(sep, StringSplitOptions.RemoveEmptyEntries);

                    if (strRateTax.Length > 0)
                    {
                        System.IFormatProvider culture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                        IList<Tax> TaxList = new List<Tax>();
                        // Tokens are read five at a time: id, name, rate, tax-over-tax flag and
                        // effective date. For example, tokens 5, VAT, 16, True and a date text
                        // give one Tax with IdTax 5, Rate 16 and TaxOverTax true. The token count
                        // must be a multiple of five, or the i + 4 index runs past the array.
                        for (int i = 0; i < strRateTax.Length; i += 5)
                        {
                            if (strRateTax[i].ToString().Trim() != string.Empty)
                            {
                                Tax Tax = new Tax();
                                // Commas are removed before the id is parsed, so 1,005 becomes
                                // 1005.
                                Tax.IdTax = int.Parse(strRateTax[i].ToString().Replace(",", "").Trim());
                                Tax.Name = strRateTax[i + 1].ToString();
                                // Rate parses in the thread culture, while the date uses the
                                // explicit culture object. Both come from the same session value.
                                Tax.Rate = decimal.Parse(strRateTax[i + 2].ToString().Trim());
                                Tax.TaxOverTax = bool.Parse(strRateTax[i + 3].ToString().Trim());
                                Tax.InitialEffectiveDate = DateTime.Parse(strRateTax[i + 4].ToString().Trim(), culture);
                                TaxList.Add(Tax);
                            }
                        }
                        facturaDetalleServicio.Impuestos = TaxList;
                    }

                    try
                    {
                        // Inserts the detail together with the hdnIdDocumentoTransporte id and the
                        // module code. A validation error is shown, and the item grid is still
                        // rebound below.
                        facturaBLL.InsertServicesDetail(facturaDetalleServicio, int.Parse(hdnIdDocumentoTransporte.Value), this.Module);
                    }
                    catch (SupplyTrackValidationException error)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                    }

                    FillGridInvoiceItems(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Deletes one service detail of the session invoice by the record's
        /// IdDetalleFacturaServicio. It then restores culture and resources and rebinds the item
        /// grid, whether or not the delete succeeded.
        /// </summary>
        protected void grdPurchaseInvoiceItems_delete(object sender, GridRecordEventArgs e)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                try
                {
                    facturaBLL.PhysicalDeleteServiceDetail(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()), int.Parse(e.Record["IdDetalleFacturaServicio"].ToString()));
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }

                //***********************************************
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                //***********************************************
                FillGridInvoiceItems(int.Parse(Session["tmpIdPurchaseInvoice"].ToString()));


            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Handles both edits and additions in the tax grid of the detail whose id is in
        /// hdnIdInvoiceDetail. A record with no ItemType is an edited row saved through
        /// UpdateServicesDetailTax; ItemType Add carries a pipe-separated list of new taxes.
        /// </summary>
        protected void grdEditTaxes_update(object sender, GridRecordEventArgs e)
        {
            try
            {
                //***********************************************
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                //***********************************************
                if (e.Record["ItemType"] == null)
                {
                    // The null test on ItemType has to come before any ToString on it, because
                    // calling ToString on a missing value throws.
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                    Tax Tax = new Tax();
                    // Fields come straight from the grid record. Rate parses in the session
                    // culture set above, and TaxOverTax must be the text True or False.
                    Tax.IdTax = int.Parse(e.Record["IdTax"].ToString());
                    Tax.Name = e.Record["Name"].ToString();
                    Tax.Rate = decimal.Parse(e.Record["Rate"].ToString());
                    Tax.TaxOverTax = bool.Parse(e.Record["TaxOverTax"].ToString());
                    try
                    {
                        facturaBLL.UpdateServicesDetailTax(Tax, int.Parse(hdnIdInvoiceDetail.Value));
                    }
                    catch (SupplyTrackValidationException error)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                    }

                    // Rebinds from storage so the grid shows the saved values, or the old ones if
                    // the update failed.
                    FillGridEditTax(int.Parse(hdnIdInvoiceDetail.Value));
                }
                else if (e.Record["ItemType"].ToString() == "Add")
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                    string[] sep = new string[] { "|" };



                    // Uses the same five-token layout as grdPurchaseInvoiceItems_update: id, name,
                    // rate, flag and date.
                    string[] strRateTax = e.Record["Taxes"].ToString().Split(sep, StringSplitOptions.RemoveEmptyEntries);
                    if (strRateTax.Length > 0)
                    {
                        System.IFormatProvider culture = new System.Globalization.CultureInfo(Session["culture"].ToString());

                        IList<Tax> TaxList = new List<Tax>();
                        for (int i = 0; i < strRateTax.Length; i += 5)
                        {
                            if (strRateTax[i].ToString().Trim() != string.Empty)
                            {
                                Tax Tax = new Tax();
                                Tax.IdTax = int.Parse(strRateTax[i].ToString().Replace(",", "").Trim());
                                Tax.Name = strRateTax[i + 1].ToString();
                                Tax.Rate = decimal.Parse(strRateTax[i + 2].ToString().Trim());
                                Tax.TaxOverTax = bool.Parse(strRateTax[i + 3].ToString().Trim());
                                Tax.InitialEffectiveDate = DateTime.Parse(strRateTax[i + 4].ToString().Trim(), culture);
                                TaxList.Add(Tax);
                            }
                        }
                        try
                        {
                            // The whole list is inserted first, and then each tax is updated on
                            // the same detail. An error on any call stops the loop, shows its
                            // message and skips the remaining updates.
                            facturaBLL.InsertRelationTaxs(TaxList, int.Parse(hdnIdInvoiceDetail.Value), true);
                            foreach (Tax tax in TaxList)
                                facturaBLL.UpdateServicesDetailTax(tax, int.Parse(hdnIdInvoiceDetail.Value));
                        }
                        catch (SupplyTrackValidationException error)
                        {
                            lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                        }

                        // The refill runs only when the Taxes string produced tokens; an empty
                        // string leaves the grid untouched.
                        FillGridEditTax(int.Parse(hdnIdInvoiceDetail.Value));
                    }

                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Removes one tax, identified by the record's IdTax, from the detail in
        /// hdnIdInvoiceDetail, then rebinds the tax grid whether or not the delete succeeded.
        /// </summary>
        protected void grdEditTaxes_delete(object sender, GridRecordEventArgs e)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                try
                {
                  facturaBLL.PhysicalDeleteRelationTax(int.Parse(hdnIdInvoiceDetail.Value), int.Parse(e.Record["IdTax"].ToString()), 1);
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }

                FillGridEditTax(int.Parse(hdnIdInvoiceDetail.Value));
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the tax editor for one item; the event argument carries the service detail id. The
        /// id is kept in hdnIdInvoiceDetail for the tax grid callbacks and in Session
        /// tmpIdInvoiceDetail, and the read-only labels and the tax grid are filled from the loaded
        /// detail.
        /// </summary>
        protected void btnLoadItemForEdit_Click(object sender, EventArgs e)
        {
            try
            {
                string Valor = string.Empty;

                // A missing or empty event argument leaves Valor empty, and the method then does
                // nothing.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
                    Valor = Request.Params[postEventArgumentID].Trim();

                if (Valor != string.Empty)
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());

                    FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                    FacturaDetalleServicio detail = null;

                    try
                    {
                        detail = purchaseInvoiceBLL.SelectServiceDetail(int.Parse(Valor));
                    }
                    catch (SupplyTrackValidationException error)
                    {
                        lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                    }
                    if (detail != null)
                    {
                        hdnIdInvoiceDetail.Value = detail.IdDetalleFacturaServicio.ToString();
                        Session["tmpIdInvoiceDetail"] = detail.IdDetalleFacturaServicio.ToString();

                        lblEditAnnexName.Text = detail.Anexo;
                        lblEditServiceNumber.Text = detail.NumeroServicio;
                        lblEditDescription.Text = detail.Descripcion;
                        lblEditContract.Text = detail.Contrato;
                        lblEditQuantity.Text = detail.Cantidad.ToString();
                        lblEditUnitPrice.Text = detail.PrecioUnitario.ToString();
                        lblEditPurchaser.Text = detail.Comprador;
                        lblEditSum.Text = detail.Importe.ToString("N2");


                        // Binds directly from the detail just loaded, so no second
                        // SelectServiceDetail call is made through FillGridEditTax.
                        FillObjects.FillOboutGrid(grdEditTaxes, detail.Impuestos, Session["culture"].ToString());
                    }
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Import document grid callback. ItemType Bind records which service detail the grid now
        /// serves. ItemType Add receives newline-separated reference numbers, inserts each one as a
        /// document of type 1 for that detail, then rebinds.
        /// </summary>
        protected void grdEditImpoDoc_update(object sender, GridRecordEventArgs e)
        {
            try
            {
                //***********************************************
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                //***********************************************
                if (e.Record["ItemType"].ToString() == "Add")
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    string message = string.Empty;

                    FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                    string[] sep = new string[] { "\r\n" };
                    // Splitting on CRLF with RemoveEmptyEntries and skipping blank lines means
                    // that, for example, A1, an empty line and a padded B2 produce the references
                    // A1 and B2.
                    string[] strNumbers = e.Record["Numbers"].ToString().Split(sep, StringSplitOptions.RemoveEmptyEntries);

                    if (strNumbers.Length > 0)
                    {
                        for (int i = 0; i < strNumbers.Length; i++)
                        {
                            if (strNumbers[i].ToString().Trim() != string.Empty)
                            {
                                RelFacturaDetalleServicioDocumento newItem = new RelFacturaDetalleServicioDocumento();
                                // Session IdServiceDetailImpoDoc must already have been set by
                                // btnLoadImpoDoc_Click or a Bind callback; otherwise ToString on
                                // the missing value throws.
                                newItem.IdDetalleServicio = int.Parse(Session["IdServiceDetailImpoDoc"].ToString());
                                newItem.IdTipoDocumento = 1;
                                newItem.Referencia = strNumbers[i].ToString().Trim();
                                try
                                {
                                    // Each reference is inserted in its own try, so one rejected
                                    // reference does not stop the rest, and lblMessage keeps only
                                    // the last error. The supplier comes from tmpIdSupplier, and
                                    // -1 is passed where the carrier callback passes a carrier
                                    // type.
                                    purchaseInvoiceBLL.InsertDocumentForReconcile(newItem, int.Parse(Session["tmpIdSupplier"].ToString()), -1, this.Module);
                                }
                                catch (SupplyTrackValidationException error)
                                {
                                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                                }
                            }
                        }
                    }

                    FillGridImpoDoc(int.Parse(Session["IdServiceDetailImpoDoc"].ToString()), false);
                    if (message != string.Empty) throw new SupplyTrackValidationException(message);

                }
                else if (e.Record["ItemType"].ToString() == "Bind")
                {
                    // Bind stores the detail id from the record and rebinds without touching the
                    // header labels.
                    Session["IdServiceDetailImpoDoc"] = e.Record["IdServiceDetail"].ToString();
                    FillGridImpoDoc(int.Parse(e.Record["IdServiceDetail"].ToString()), false);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Deletes the import document link identified by the record's IdPrepedimento and
        /// NumeroPedimento from the detail in IdServiceDetailImpoDoc, then rebinds whether or not
        /// the delete succeeded.
        /// </summary>
        protected void grdEditImpoDoc_delete(object sender, GridRecordEventArgs e)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL facturaBLL = new FacturaCompraBLL(loginInfo);
                try
                {
                  facturaBLL.PhysicalDeleteRelationServicesImpoPediments(int.Parse(Session["IdServiceDetailImpoDoc"].ToString()), int.Parse(e.Record["IdPrepedimento"].ToString()), e.Record["NumeroPedimento"].ToString());
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                // Actualiza Grid
                FillGridImpoDoc(int.Parse(Session["IdServiceDetailImpoDoc"].ToString()), false);

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Opens the import documents window for a line. The event argument is the service detail
        /// id, which is stored in session for later callbacks and used to fill the grid and the
        /// header labels.
        /// </summary>
        protected void btnLoadImpoDoc_Click(object sender, EventArgs e)
        {
            try
            {
                string Valor = string.Empty;

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
                    Valor = Request.Params[postEventArgumentID].Trim();
                if (Valor != string.Empty)
                {
                    Session["IdServiceDetailImpoDoc"] = Valor;
                    FillGridImpoDoc(int.Parse(Valor), true);
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Export counterpart of grdEditImpoDoc_update, with the same Bind and Add handling,
        /// document type 2 and the IdServiceDetailExpoDoc session key.
        /// </summary>
        protected void grdEditExpoDoc_update(object sender, GridRecordEventArgs e)
        {
            try
            {
                //***********************************************
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                //***********************************************
                if (e.Record["ItemType"].ToString() == "Add")
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                    string[] sep = new string[] { "\r\n" };
                    string[] strNumbers = e.Record["Numbers"].ToString().Split(sep, StringSplitOptions.RemoveEmptyEntries);

                    if (strNumbers.Length > 0)
                    {
                        for (int i = 0; i < strNumbers.Length; i++)
                        {
                            if (strNumbers[i].ToString().Trim() != string.Empty)
                            {
                                RelFacturaDetalleServicioDocumento newItem = new RelFacturaDetalleServicioDocumento();
                                newItem.IdDetalleServicio = int.Parse(Session["IdServiceDetailExpoDoc"].ToString());
                                newItem.IdTipoDocumento = 2;
                                newItem.Referencia = strNumbers[i].ToString().Trim();
                                try
                                {
                                    purchaseInvoiceBLL.InsertDocumentForReconcile(newItem, int.Parse(Session["tmpIdSupplier"].ToString()), -1, this.Module);
                                }
                                catch (SupplyTrackValidationException error)
                                {
                                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                                }
                            }
                        }
                    }
                    FillGridExpoDoc(int.Parse(Session["IdServiceDetailExpoDoc"].ToString()), false);
                }
                else if (e.Record["ItemType"].ToString() == "Bind")
                {
                    Session["IdServiceDetailExpoDoc"] = e.Record["IdServiceDetail"].ToString();
                    FillGridExpoDoc(int.Parse(e.Record["IdServiceDetail"].ToString()), false);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Deletes an export document link by IdPrepedimento and NumeroPedimento for the detail in
        /// IdServiceDetailExpoDoc, then rebinds.
        /// </summary>
        protected void grdEditExpoDoc_delete(object sender, GridRecordEventArgs e)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                try
                {
                  purchaseInvoiceBLL.PhysicalDeleteRelationServicesExpoPediments(int.Parse(Session["IdServiceDetailExpoDoc"].ToString()), int.Parse(e.Record["IdPrepedimento"].ToString()), e.Record["NumeroPedimento"].ToString());
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                // Actualiza Grid
                FillGridExpoDoc(int.Parse(Session["IdServiceDetailExpoDoc"].ToString()), false);

            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Stores the event argument as IdServiceDetailExpoDoc and fills the export grid and its
        /// header labels; an empty argument does nothing.
        /// </summary>
        protected void btnLoadExpoDoc_Click(object sender, EventArgs e)
        {
            try
            {
                string Valor = string.Empty;

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
                    Valor = Request.Params[postEventArgumentID].Trim();
                if (Valor != string.Empty)
                {
                    Session["IdServiceDetailExpoDoc"] = Valor;
                    FillGridExpoDoc(int.Parse(Valor), true);
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Purchase-invoice counterpart of the document callbacks, using document type 4 and the
        /// IdServiceDetailInvoiceDoc session key.
        /// </summary>
        protected void grdEditInvoiceDoc_update(object sender, GridRecordEventArgs e)
        {
            try
            {
                //***********************************************
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                //***********************************************
                if (e.Record["ItemType"].ToString() == "Add")
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    string message = string.Empty;

                    FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                    string[] sep = new string[] { "\r\n" };
                    string[] strNumbers = e.Record["Numbers"].ToString().Split(sep, StringSplitOptions.RemoveEmptyEntries);

                    if (strNumbers.Length > 0)
                    {
                        for (int i = 0; i < strNumbers.Length; i++)
                        {
                            if (strNumbers[i].ToString().Trim() != string.Empty)
                            {
                                RelFacturaDetalleServicioDocumento newItem = new RelFacturaDetalleServicioDocumento();
                                newItem.IdDetalleServicio = int.Parse(Session["IdServiceDetailInvoiceDoc"].ToString());
                                newItem.IdTipoDocumento = 4;
                                newItem.Referencia = strNumbers[i].ToString().Trim();
                                try
                                {
                                    purchaseInvoiceBLL.InsertDocumentForReconcile(newItem, int.Parse(Session["tmpIdSupplier"].ToString()), -1, this.Module);
                                }
                                catch (SupplyTrackValidationException error)
                                {
                                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                                }
                            }
                        }
                    }
                    FillGridInvoiceDoc(int.Parse(Session["IdServiceDetailInvoiceDoc"].ToString()), false);
                }
                else if (e.Record["ItemType"].ToString() == "Bind")
                {
                    Session["IdServiceDetailInvoiceDoc"] = e.Record["IdServiceDetail"].ToString();
                    FillGridInvoiceDoc(int.Parse(e.Record["IdServiceDetail"].ToString()), false);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Removes a linked purchase invoice, identified by the record's IdFactura and
        /// NumeroFactura, from the detail in IdServiceDetailInvoiceDoc, then rebinds.
        /// </summary>
        protected void grdEditInvoiceDoc_delete(object sender, GridRecordEventArgs e)
        {
            try
            {
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                try
                {
                  purchaseInvoiceBLL.PhysicalDeleteRelationServicesInvoices(int.Parse(Session["IdServiceDetailInvoiceDoc"].ToString()), int.Parse(e.Record["IdFactura"].ToString()), e.Record["NumeroFactura"].ToString());
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                // Actualiza Grid
                FillGridInvoiceDoc(int.Parse(Session["IdServiceDetailInvoiceDoc"].ToString()), false);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Stores the event argument as IdServiceDetailInvoiceDoc and fills the invoice document
        /// grid and its header labels.
        /// </summary>
        protected void btnLoadInvoiceDoc_Click(object sender, EventArgs e)
        {
            try
            {
                string Valor = string.Empty;

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
                    Valor = Request.Params[postEventArgumentID].Trim();
                if (Valor != string.Empty)
                {
                    Session["IdServiceDetailInvoiceDoc"] = Valor;
                    FillGridInvoiceDoc(int.Parse(Valor), true);
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// Transport document callback using document type 3 and IdServiceDetailCarrierDoc. Unlike
        /// the other document callbacks, it passes the record's CarrierType to
        /// InsertDocumentForReconcile, so Add records must carry an integer CarrierType.
        /// </summary>
        protected void grdEditCarrierDoc_update(object sender, GridRecordEventArgs e)
        {
            try
            {
                //***********************************************
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                //***********************************************
                if (e.Record["ItemType"].ToString() == "Add")
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                    FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                    string[] sep = new string[] { "\r\n" };
                    string[] strNumbers = e.Record["Numbers"].ToString().Split(sep, StringSplitOptions.RemoveEmptyEntries);

                    if (strNumbers.Length > 0)
                    {
                        for (int i = 0; i < strNumbers.Length; i++)
                        {
                            if (strNumbers[i].ToString().Trim() != string.Empty)
                            {
                                RelFacturaDetalleServicioDocumento newItem = new RelFacturaDetalleServicioDocumento();
                                newItem.IdDetalleServicio = int.Parse(Session["IdServiceDetailCarrierDoc"].ToString());
                                newItem.IdTipoDocumento = 3;
                                newItem.Referencia = strNumbers[i].ToString().Trim();
                                try
                                {
                                    purchaseInvoiceBLL.InsertDocumentForReconcile(newItem, int.Parse(Session["tmpIdSupplier"].ToString()), int.Parse(e.Record["CarrierType"].ToString()), this.Module);
                                }
                                catch (SupplyTrackValidationException error)
                                {
                                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                                }
                            }
                        }
                    }
                    FillGridCarrierDoc(int.Parse(Session["IdServiceDetailCarrierDoc"].ToString()), false); }
                else if (e.Record["ItemType"].ToString() == "Bind")
                {
                    Session["IdServiceDetailCarrierDoc"] = e.Record["IdServiceDetail"].ToString();
                    FillGridCarrierDoc(int.Parse(e.Record["IdServiceDetail"].ToString()), false);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Sets culture and resources first, then deletes the transport document link identified by
        /// IdDocumentoTransporte and Guia1 from the detail in IdServiceDetailCarrierDoc, and
        /// rebinds.
        /// </summary>
        protected void grdEditCarrierDoc_delete(object sender, GridRecordEventArgs e)
        {
            try
            {
                //***********************************************
                Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((String)Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((String)Session["culture"]);
                LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                //***********************************************
                //******************************************************
                LoginInfo loginInfo = new LoginInfo();
                loginInfo.Culture = Session["culture"].ToString();
                loginInfo.Login = Session["Login"].ToString();
                loginInfo.IdCompany = int.Parse(Session["IdCompania"].ToString());
                FacturaCompraBLL purchaseInvoiceBLL = new FacturaCompraBLL(loginInfo);
                try
                {
                    purchaseInvoiceBLL.PhysicalDeleteRelationServicesTransportDocuments(int.Parse(Session["IdServiceDetailCarrierDoc"].ToString()), int.Parse(e.Record["IdDocumentoTransporte"].ToString()), e.Record["Guia1"].ToString());
                }
                catch (SupplyTrackValidationException error)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
                }
                // Actualiza Grid
                FillGridCarrierDoc(int.Parse(Session["IdServiceDetailCarrierDoc"].ToString()), false);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Stores the event argument as IdServiceDetailCarrierDoc and fills the transport document
        /// grid and its header labels.
        /// </summary>
        protected void btnLoadCarrierDoc_Click(object sender, EventArgs e)
        {
            try
            {
                string Valor = string.Empty;

                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != string.Empty)
                    Valor = Request.Params[postEventArgumentID].Trim();
                if (Valor != string.Empty)
                {
                    Session["IdServiceDetailCarrierDoc"] = Valor;
                    FillGridCarrierDoc(int.Parse(Valor), true);
                }
            }
            catch (SupplyTrackValidationException error)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(error.Message);
            }
        }

        /// <summary>
        /// For each data row, sets captions on the row's edit buttons from the resources and
        /// enables each button from a boolean column of the row. Document buttons whose list
        /// already has entries are marked with the DataRelatedLink class.
        /// </summary>
        protected void grdPurchaseInvoiceItems_RowDataBound(object sender, GridRowEventArgs e)
        {
            try
            {
                if (e.Row.RowType == GridRowType.DataRow)
                {
                    //***********************************************
                    DataRowView row = e.Row.DataItem as DataRowView;
                    //***********************************************
                    HtmlInputButton button = new HtmlInputButton();

                    // The buttons sit three control levels inside the first cell's template, so
                    // changing the template's nesting breaks this lookup path.
                    button = (HtmlInputButton)e.Row.Cells[0].Controls[0].Controls[0].Controls[0].FindControl("btnEditInvoiceItem");
                    button.Value = LocRM.GetString("Taxes");
                    // A button is enabled only when its cell text equals True exactly. Cell 19
                    // drives the tax button, and cells 15, 16 and 17 drive the import, export and
                    // invoice buttons, so these indexes must follow the grid's column order.
                    button.Disabled = !(e.Row.Cells[19].Text == bool.TrueString);

                    button = (HtmlInputButton)e.Row.Cells[0].Controls[0].Controls[0].Controls[0].FindControl("btnEditImpoDoc");
                    button.Value = LocRM.GetString("Impo");
                    // row is the bound DataRowView, and each document column must hold an IList,
                    // because a null from the as cast would throw on Count.
                    if ((row["PedimentosImpo"] as IList).Count > 0) button.Attributes.Add("class", "DataRelatedLink");
                    button.Disabled = !(e.Row.Cells[15].Text == bool.TrueString);

                    button = (HtmlInputButton)e.Row.Cells[0].Controls[0].Controls[0].Controls[0].FindControl("btnEditExpoDoc");
                    button.Value = LocRM.GetString("Expo");
                    if ((row["PedimentosExpo"] as IList).Count > 0) button.Attributes.Add("class", "DataRelatedLink");
                    button.Disabled = !(e.Row.Cells[16].Text == bool.TrueString);

                    button = (HtmlInputButton)e.Row.Cells[0].Controls[0].Controls[0].Controls[0].FindControl("btnEditInvoiceDoc");
                    button.Value = LocRM.GetString("Invoice");
                    if ((row["FacturasCompra"] as IList).Count > 0) button.Attributes.Add("class", "DataRelatedLink");
                    button.Disabled = !(e.Row.Cells[17].Text == bool.TrueString);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Fills grdBL with the transport documents available for the chosen IdTransportType. When
        /// session Tipo is T the query is limited by IdEntidad; otherwise 0 is passed. A type of -1
        /// shows an empty list, although the query still runs.
        /// </summary>
        protected void grdBL_update(object sender, GridRecordEventArgs e)
        {
            try
            {
                int IdTransportType = int.Parse(e.Record["IdTransportType"].ToString());
                int i = 0;
                i++;
                DocumentoTransporteBLL bl = new DocumentoTransporteBLL(getLoginInfo());
                IList<DocumentoTransporte> BL = new List<DocumentoTransporte>();
                BL = bl.AvailableBLRelate(IdTransportType, Session["Tipo"].ToString() == "T" ? Convert.ToInt32(Session["IdEntidad"].ToString()) : 0);
                FillObjects.FillOboutGrid(grdBL, IdTransportType != -1 ? BL : new List<DocumentoTransporte>(), Session["culture"].ToString());
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Page method called from client script with a transport document id. It returns the extra
        /// charges found in the session culture with IsNotSCMRelated set, or an empty list when the
        /// id is -1. Because it is static, it reads login data from HttpContext.Current.Session
        /// rather than from page members.
        /// </summary>
        [System.Web.Services.WebMethod()]
        public static IList<CargoExtra> getServices(int idBL)
        {
            try
            {
                LoginInfo LI = new LoginInfo();
                LI.Culture = HttpContext.Current.Session["culture"].ToString();
                LI.Login = HttpContext.Current.Session["Login"].ToString();
                LI.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                CargoExtraBLL ceBLL = new CargoExtraBLL(LI);
                CargoExtraFinder CF = new CargoExtraFinder();
                CF.IdDocumentoTransporte = idBL;
                IList<CargoExtra> CEList = new List<CargoExtra>();

                if (CF.IdDocumentoTransporte != -1)
                {
                    CF.Culture = LI.Culture;
                    CF.IsNotSCMRelated = true;
                    CEList = ceBLL.Select(CF);
                }

                return CEList;
            }
            catch (SupplyTrackValidationException sEx)
            {
                // Validation errors propagate to the client caller instead of being shown in
                // lblMessage.
                throw sEx;
            }
        }

        /// <summary>
        /// Page method that returns the extra charge CargoExtraBLL.Select gives for the id, using
        /// the same session-based LoginInfo as getServices.
        /// </summary>
        [System.Web.Services.WebMethod()]
        public static CargoExtra getAnnex(int idService)
        {
            try
            {
                LoginInfo LI = new LoginInfo();
                LI.Culture = HttpContext.Current.Session["culture"].ToString();
                LI.Login = HttpContext.Current.Session["Login"].ToString();
                LI.IdCompany = int.Parse(HttpContext.Current.Session["IdCompania"].ToString());
                CargoExtraBLL ceBLL = new CargoExtraBLL(LI);

                return ceBLL.Select(idService);
            }
            catch (SupplyTrackValidationException sEx)
            {
                throw sEx;
            }
        }

        /// <summary>
        /// Limits the buyer autocomplete to the customer stored in tmpIdCustomer. Page_Load calls
        /// it on every request once the three required session keys are present, so a missing or
        /// non-numeric value throws there.
        /// </summary>
        private void AddFilterToAC()
        {
          this.txtAutoCompBuyer.idFilter = int.Parse(Session["tmpIdCustomer"].ToString());

        }
    }
}
