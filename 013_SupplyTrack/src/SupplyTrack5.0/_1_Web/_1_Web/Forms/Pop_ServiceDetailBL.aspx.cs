/*
 * Adds a service detail tied to BL documents to an invoice: a purchase invoice by default, or a
 * sale invoice when the Sale query key is present. The first load copies the invoice's currency
 * and locations into the shared common control and sets the national flag. It then stores a
 * document type in session and configures the ssBL search. An extra-charges invoice collects
 * several BLs in a grid whose list lives as JSON in hdnBLsToRelate, instead of one searched BL.
 * The add buttons insert the detail, recalculate the invoice and script the opener refresh. The
 * web methods serve client calls and read the session values set at load.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Services;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects.Others;
using Obout.Grid;
using Brimelor.Shared;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailBL : SupplyTrackPage
    {
        /// <summary>
        /// Kept in ViewState so the invoice mode survives postbacks; it reads as false until
        /// Page_Load sets it.
        /// </summary>
        protected bool ExtraChargesInvoice
        {
            get { return (bool)(ViewState["ExtraChargesInvoice"] ?? false); }
            set { ViewState["ExtraChargesInvoice"] = value; }
        }

        /// <summary>
        /// Module code passed to insertBLDetail: "EC" for extra-charges invoices, "I" otherwise.
        /// </summary>
        protected string Module
        {
            get { return ExtraChargesInvoice ? "EC" : "I"; }
        }

        /// <summary>
        /// Every get deserializes a fresh list from the hidden field. Changes to a fetched list
        /// therefore persist only after it is assigned back through the setter. If deserialization
        /// yields null, the getter writes an empty list back, so the field then holds the JSON of
        /// an empty list.
        /// </summary>
        protected List<DocumentoTransporte> BLsToRelate
        {
            get { return new System.Web.Script.Serialization.JavaScriptSerializer().Deserialize<List<DocumentoTransporte>>(hdnBLsToRelate.Value) ?? (BLsToRelate = new List<DocumentoTransporte>()); }
            set { hdnBLsToRelate.Value = new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(value); }
        }
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                try
                {
                    Page.Title = Resources.SupplyTrack.ServiceDetail;

                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

                    int idInvoice;
                    // A non-numeric IdInvoice leaves idInvoice at 0, because TryParse's failure
                    // result is ignored.
                    int.TryParse(Request.QueryString["IdInvoice"].ToString(), out idInvoice);

                    int idCompania = -1;

                    common.preLoadCurrency();

                    // Both branches copy the same fields, but from the purchase or sale invoice
                    // type depending on whether the Sale key is present.
                    if (Request.QueryString["Sale"] == null)
                    {
                        FacturaCompra invoice = new FacturaCompraBLL(loginInfo).Select(idInvoice);

                        common.IdInvoice = invoice.IdFactura;
                        common.IdLocationSupplier = invoice.IdUbicacionProveedor;
                        common.IdLocationCustomer = invoice.IdUbicacionCliente;
                        idCompania = invoice.IdUbicacionCompania;
                        common.IdCurrency = invoice.IdMoneda;
                        common.CurrencyConversion = invoice.FactorMoneda;
                        common.ExchangeRate = invoice.TipoCambio;
                        ExtraChargesInvoice = invoice.ExtraCharges;
                    }
                    else
                    {
                        FacturaVenta invoice = new FacturaVentaBLL(loginInfo).Select(idInvoice);

                        common.IdInvoice = invoice.IdFactura;
                        common.IdLocationSupplier = invoice.IdUbicacionProveedor;
                        common.IdLocationCustomer = invoice.IdUbicacionCliente;
                        idCompania = invoice.IdUbicacionCompania;
                        common.IdCurrency = invoice.IdMoneda;
                        common.CurrencyConversion = invoice.FactorMoneda;
                        common.ExchangeRate = invoice.TipoCambio;
                        ExtraChargesInvoice = invoice.ExtraCharges;
                    }

                    UbicacionBLL ubicacion = new UbicacionBLL(loginInfo);
                    common.IdCountryCia = ubicacion.Select(idCompania).IdPais;
                    common.IdCountrySup = ubicacion.Select(common.IdLocationSupplier).IdPais;

                    // The detail counts as national when the company location and the supplier
                    // location are in the same country. The flag is later saved as Domestic on the
                    // detail.
                    common.IsNational = common.IdCountryCia == common.IdCountrySup;

                    // Must run before any linkedImage call, because it stores the session document
                    // type that linkedImage reads.
                    Get_DocumentType();

                    ssBL.FilterParameters["IdCompania"] = SupplyTrackPage.getLoginInfo().IdCompany;
                    ssBL.FilterParameters["Activo"] = true;
                    if (!ExtraChargesInvoice)
                    {
                        ssBL.FilterParameters["PackingList"] = false;
                        // A user whose session Tipo is "T" sees only BLs for their own IdEntidad
                        // carrier; other users get -1.
                        ssBL.FilterParameters["IdTransportista"] = (Session["Tipo"].ToString() == "T" ? int.Parse(Session["IdEntidad"].ToString()) : -1);
                        ssBL.FilterParameters["NoRelacionadosFull"] = true;
                        ssBL.FilterParameters["Surcharges"] = false;
                    }
                    else
                    {
                        // In extra-charges mode the single-BL search is hidden and the BL list
                        // table is shown with an empty grid. cvBL is disabled, so Page.IsValid in
                        // btnAdd_Click no longer depends on it.
                        ssBL.Display = UserControls.SupplyTrackSearchControlDisplayType.None;
                        tblBLsToRelate.Visible = true;
                        FillObjects.FillOboutGrid(grdBLsToRelate, new List<Pedimento>(), SupplyTrackPage.getLoginInfo().Culture);
                        cvBL.Enabled = false;
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Maps an exception message to display text. A message starting with "BLL" is looked up in
        /// the Errors resources. A message starting with "1BLL" sets the thread cultures from the
        /// session and is looked up in the AppStrings resources. Any other message gets a generic
        /// support text; for example, "1BLLX" takes the second path because it does not start with
        /// "BLL".
        /// </summary>
        private static string handleError(Exception ex)
        {
            string strResult;

            if (ex.Message.StartsWith("BLL"))
                strResult = Resources.Errors.ResourceManager.GetString(ex.Message);
            else
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture((string)(System.Web.HttpContext.Current.Session["culture"]));
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo((string)(System.Web.HttpContext.Current.Session["culture"]));
                System.Resources.ResourceManager rm = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                strResult = ex.Message.StartsWith("1BLL") ? rm.GetString(ex.Message) : "An exception happened. Contact Support";
            }
            return strResult;
        }
        /// <summary>
        /// Callable from the client as a page method, and also called directly by ssBL_Validated to
        /// prefill the unit price. The total is the BL's collect plus prepaid amounts.
        /// </summary>
        [WebMethod]
        public static decimal getBLTotal(int idBL)
        {
            try
            {
                DocumentoTransporte document = new DocumentoTransporteBLL(SupplyTrackPage.getLoginInfo()).Select(idBL);
                return document.TotalCollect + document.TotalPrepaid;
            }
            catch (SupplyTrackValidationException ex)
            {
                throw (ex);
            }
        }
        private void Get_DocumentType()
        {
            CatalogFinder search = new CatalogFinder();
            search.Type = "BL+TPS";
            search.Culture = Session["culture"].ToString();
            search.IdCompany = int.Parse(Session["IdCompania"].ToString());

            System.Collections.Generic.IList<CatDocumentImage> Documents_Type = new List<CatDocumentImage>();
            try
            {
                Documents_Type = new CatDocumentImageBLL(SupplyTrackPage.getLoginInfo()).Select(search);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
            // The document type is stored only when the catalog returns exactly one match;
            // otherwise any earlier session value stays in place.
            if (Documents_Type.Count == 1) Session["tmpDocumentType"] = Documents_Type[0].IdCatalog;

            Session.Remove("tmpIdDocument");
        }

        /// <summary>
        /// Reports whether any image of the session's document type is attached to the BL. When
        /// idBL is 0 or less, IdGeneric is left unset. When the session has no tmpDocumentType, -1
        /// is used as the type.
        /// </summary>
        [WebMethod]
        public static bool linkedImage(int idBL)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            CatImageBLL documentBLL = new CatImageBLL(loginInfo);

            CatalogFinder search = new CatalogFinder();
            search.Culture = loginInfo.Culture;
            search.IdCompany = loginInfo.IdCompany;

            if (idBL > 0)
                search.IdGeneric = idBL;

            search.IdType = int.Parse((System.Web.HttpContext.Current.Session["tmpDocumentType"] ?? "-1").ToString());

            System.Collections.Generic.IList<CatImage> result;

            try { result = documentBLL.Select(search); }
            catch (SupplyTrackValidationException ex) { throw (ex); }

            return result.Count > 0;
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid)
                return;

            try
            {
                // Closes the window only when the sender is btnAddAndClose; any other sender
                // leaves the page open.
                addServiceDetail(sender == btnAddAndClose);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        /// <summary>
        /// Does nothing unless the common control holds an invoice id above 0. The contract, buyer
        /// and in-document service id are fixed at -1, empty and 0.
        /// </summary>
        private void addServiceDetail(bool closeWindow)
        {

            if (common.IdInvoice > 0)
            {
                InvoiceServiceDetail invoiceServiceDetail = new InvoiceServiceDetail();
                invoiceServiceDetail.IdInvoice = common.IdInvoice;
                invoiceServiceDetail.Item = common.Item;
                invoiceServiceDetail.IdService = common.IdService;
                invoiceServiceDetail.IdAnnex = common.IdAnnex;
                invoiceServiceDetail.UnitaryPrice = common.UnitaryPrice;
                invoiceServiceDetail.Quantity = common.Quantity;
                invoiceServiceDetail.Comments = common.Comments;
                invoiceServiceDetail.IdContract = -1;
                invoiceServiceDetail.Buyer = String.Empty;
                invoiceServiceDetail.IdServiceInDocument = 0;
                invoiceServiceDetail.Own = common.IsOwn;
                invoiceServiceDetail.Domestic = common.IsNational;
                invoiceServiceDetail.Taxes = common.Taxes;

                invoiceServiceDetail.IdCurrency = common.IdCurrency;
                invoiceServiceDetail.CurrencyConversion = common.CurrencyConversion;
                invoiceServiceDetail.ExchangeRate = common.ExchangeRate;
           
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                InvoiceServiceDetailBLL invoiceServiceDetailBLL = new InvoiceServiceDetailBLL(loginInfo);

                // A normal invoice links the single BL found by ssBL. An extra-charges invoice
                // links every BL in the hidden-field list.
                if (!ExtraChargesInvoice)
                    invoiceServiceDetailBLL.insertBLDetail(invoiceServiceDetail, ssBL.ObjectId, common.TPSInvoices, Module);
                else
                    invoiceServiceDetailBLL.insertBLDetail(invoiceServiceDetail, BLsToRelate, common.TPSInvoices, Module);

                // The invoice is read again after the insert, so its recalculation includes the
                // new detail.
                if (Request.QueryString["Sale"] == null)
                    new FacturaCompraBLL(loginInfo).CalculateInvoice(new FacturaCompraBLL(loginInfo).Select(invoiceServiceDetail.IdInvoice));
                else
                    new FacturaVentaBLL(loginInfo).PublicCalculateInvoice(new FacturaVentaBLL(loginInfo).Select(invoiceServiceDetail.IdInvoice));

                // Either closes the popup and calls the opener's Update, or calls Update and then
                // reloads this same URL. The URL is JavaScript-encoded because it sits inside a
                // single-quoted script string.
                if (closeWindow)
                    ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "close", "window.close(); window.opener.Update();", true);
                else
                    ScriptManager.RegisterStartupScript(udpApply, this.GetType(), "refresh", "window.opener.Update(); location.href='" + HttpUtility.JavaScriptStringEncode(Page.Request.Url.ToString()) + "';", true);
            }
        }

        protected void ssBL_Validated(object sender, UserControls.SupplyTrackSearchControlEventArgs<DocumentoTransporte> e)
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
                        // In single-BL mode the BL id goes to the hidden field and its total
                        // becomes the unit price. The icon shows when the document is related to
                        // another invoice of the same supplier.
                        if (!ExtraChargesInvoice)
                        {
                            hdnIdDocumentoTransporte.Value = e.SupplyTrackObject.IdDocumentoTransporte.ToString();
                            common.UnitaryPrice = getBLTotal(e.SupplyTrackObject.IdDocumentoTransporte);
                            imgDocumentRelatedToAnotherInvoice.Visible = new FacturaBLL(SupplyTrackPage.getLoginInfo()).isDocumentRelatedToAnotherInvoiceOfTheSameSupplier(e.SupplyTrackObject.IdDocumentoTransporte, 3, common.IdInvoice);
                        }
                        else
                        {
                            // Adds the BL only if its id is not already in the list, clears its
                            // Img before storing, rebinds the grid and writes the list back to the
                            // hidden field. ssBL is cleared in every case so the next BL can be
                            // searched.
                            var BLs = BLsToRelate;

                            if (!BLs.Exists(d => d.IdDocumentoTransporte == e.SupplyTrackObject.IdDocumentoTransporte))
                            {
                                e.SupplyTrackObject.Img = string.Empty;
                                BLs.Add(e.SupplyTrackObject);
                                FillObjects.FillOboutGrid(grdBLsToRelate, BLs, SupplyTrackPage.getLoginInfo().Culture);
                                BLsToRelate = BLs;
                            }
                            ssBL.Clear();
                        }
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

        protected void ssBL_Cleared(object sender, EventArgs e)
        {
            imgDocumentRelatedToAnotherInvoice.Visible = false;
        }

        /// <summary>
        /// When the record carries an Add id, the matching BL is loaded and appended unless that id
        /// is already listed, and the grid is rebound. The method always ends by throwing an
        /// exception whose message is "lst&amp;=" followed by the JSON of the list. The hidden
        /// field is not written here.
        /// </summary>
        protected void grdBLsToRelate_update(object sender, GridRecordEventArgs e)
        {
            if (e.Record["Add"] != null)
            {
                System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
                var BLs = BLsToRelate;

                try
                {
                    int idBL;
                    LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                    bool enter = false;
                    int.TryParse(e.Record["Add"].ToString(), out idBL);

                    foreach (DocumentoTransporte blTmp in BLs)
                        if (blTmp.IdDocumentoTransporte == idBL)
                            enter = true;

                    if (!enter)
                    {
                        DocumentoTransporteFinder Search = new DocumentoTransporteFinder();
                        Search.Culture = loginInfo.Culture;
                        Search.IdDocumentoTransporte = int.Parse(e.Record["Add"].ToString());

                        DocumentoTransporte BL = new DocumentoTransporteBLL(loginInfo).Select(Search)[0];
                        BL.Img = string.Empty;
                        if (!BLs.Contains(BL))
                            BLs.Add(BL);
                    }
                    FillObjects.FillOboutGrid(grdBLsToRelate, BLs, loginInfo.Culture);
                }
                catch (SupplyTrackValidationException ex) { throw (ex); }

                throw new Exception("lst&=" + serializer.Serialize(BLs));
            }
        }

        /// <summary>
        /// Removes the listed BL whose id matches the record; if several match, the last one found
        /// is removed. When none matches, List.Remove(null) changes nothing. Like the update
        /// handler, it rebinds the grid and ends by throwing an exception whose message is
        /// "lst&amp;=" plus the list's JSON.
        /// </summary>
        protected void grdBLsToRelate_delete(object sender, GridRecordEventArgs e)
        {
            System.Web.Script.Serialization.JavaScriptSerializer serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            var BLs = BLsToRelate;

            try
            {
                DocumentoTransporte index = null;
                foreach (DocumentoTransporte bl in BLs)
                {
                    if (bl.IdDocumentoTransporte == int.Parse(e.Record["IdDocumentoTransporte"].ToString()))
                        index = bl;
                }

                BLs.Remove(index);

                FillObjects.FillOboutGrid(grdBLsToRelate, BLs, SupplyTrackPage.getLoginInfo().Culture);
            }
            catch (SupplyTrackValidationException ex) { throw (ex); }

            throw new Exception("lst&=" + serializer.Serialize(BLs));
        }
    }
}
