/*
 * Adds a service detail line to an invoice and relates TPS invoices to it. On first load Page_Load
 * reads the invoice named by IdInvoice through FacturaCompraBLL, or through FacturaVentaBLL when a
 * Sale parameter is present. It copies the invoice's ids, currency data and ExtraCharges flag into
 * the common control and view state. The related TPS invoices are kept as a JSON list in
 * hdnTPSInvoices. The search handler and the grid update and delete handlers each deserialize that
 * list, change it and rebind the grid. addServiceDetail then reads the list into the detail passed
 * to insertTPS and recalculates the invoice.
 */
using System;
using System.Collections;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System.Resources;
using System.Configuration;
using System.Reflection;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using SupplyTrack.Objects.Others;
using System.Web.Script.Serialization;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ServiceDetailTPSInvoice : SupplyTrackPage
    {
        /// <summary>
        /// Kept in view state so the flag set on first load survives postbacks; it reads false
        /// until it is set.
        /// </summary>
        protected bool ExtraChargesInvoice
        {
            get { return (bool)(ViewState["ExtraChargesInvoice"] ?? false); }
            set { ViewState["ExtraChargesInvoice"] = value; }
        }

        /// <summary>
        /// Module code handed to insertTPS: "EC" for an extra-charges invoice, "I" otherwise.
        /// </summary>
        protected string Module
        {
            get
            {
                return this.ExtraChargesInvoice ? "EC" : "I";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                Page.Title = Resources.SupplyTrack.ServiceDetail;
                try
                {
                    LoginInfo lInfo = getLoginInfo();
                    int iIdInvoice;
                    // IdInvoice must be present, because ToString is called on it before TryParse.
                    // A non-numeric value leaves iIdInvoice at 0.
                    int.TryParse(Request.QueryString["IdInvoice"].ToString(), out iIdInvoice);
                    int iIdCIA = -1;
                    this.common.preLoadCurrency();
                    this.common.showTPS = false;

                    // Without a Sale parameter the invoice comes from FacturaCompraBLL; with one,
                    // from FacturaVentaBLL. Both branches fill the same fields.
                    if (Request.QueryString["Sale"] == null)
                    {
                        SupplyTrack.Objects.FacturaCompra oInvoice = new FacturaCompraBLL(lInfo).Select(iIdInvoice);

                        this.common.IdInvoice = oInvoice.IdFactura;
                        this.common.IdLocationSupplier = oInvoice.IdUbicacionProveedor;
                        this.common.IdLocationCustomer = oInvoice.IdUbicacionCliente;
                        this.common.IdCurrency = oInvoice.IdMoneda;
                        this.common.CurrencyConversion = oInvoice.FactorMoneda;
                        this.common.ExchangeRate = oInvoice.TipoCambio;
                        iIdCIA = oInvoice.IdUbicacionCompania;
                        this.ExtraChargesInvoice = oInvoice.ExtraCharges;
                    }
                    else
                    {
                        SupplyTrack.Objects.FacturaVenta oSaleInvoice = new FacturaVentaBLL(lInfo).Select(iIdInvoice);

                        this.common.IdInvoice = oSaleInvoice.IdFactura;
                        this.common.IdLocationSupplier = oSaleInvoice.IdUbicacionProveedor;
                        this.common.IdLocationCustomer = oSaleInvoice.IdUbicacionCliente;
                        this.common.IdCurrency = oSaleInvoice.IdMoneda;
                        this.common.CurrencyConversion = oSaleInvoice.FactorMoneda;
                        this.common.ExchangeRate = oSaleInvoice.TipoCambio;
                        iIdCIA = oSaleInvoice.IdUbicacionCompania;
                        this.ExtraChargesInvoice = oSaleInvoice.ExtraCharges;
                    }

                    this.common.IsOwn = false;
                    UbicacionBLL locblo = new UbicacionBLL(getLoginInfo());
                    this.common.IdCountryCia = locblo.Select(iIdCIA).IdPais;
                    this.common.IdCountrySup = locblo.Select(common.IdLocationSupplier).IdPais;
                    // National when the company location and the supplier location share a country
                    // id, for example both 5 gives true. The value later sets the detail's
                    // Domestic flag and is the fallback in btnTPSNationality_Click.
                    this.common.IsNational = (this.common.IdCountryCia == this.common.IdCountrySup);

                    TPSInvoiceBLL oBLL = new TPSInvoiceBLL(lInfo);
                    TPSInvoiceFinder oFinder = new TPSInvoiceFinder();
                    oFinder.Culture = lInfo.Culture;

                    // For invoices without extra charges, only TPS invoices that are still
                    // available to relate are sought.
                    if (!this.ExtraChargesInvoice)
                        oFinder.AbailableToRelate = true;

                    JavaScriptSerializer oSerializer = new JavaScriptSerializer();

                    // The shared list starts as an empty JSON array, so every later handler can
                    // deserialize it.
                    this.hdnTPSInvoices.Value = oSerializer.Serialize(new List<TPSInvoice>());

                    // Limits the TPS invoice search to the logged-in company.
                    ssInvoice.FilterParameters["IdCompania"] = SupplyTrackPage.getLoginInfo().IdCompany;

                    // Same availability restriction as above, applied to the search control's
                    // filter.
                    if (!this.ExtraChargesInvoice)
                        ssInvoice.FilterParameters["AbailableToRelate"] = true;

                    // Binds an empty list so the grid renders with no rows until invoices are
                    // related.
                    FillObjects.FillOboutGrid(this.grdRelatedTPSInvoice, new List<TPSInvoice>(), SupplyTrackPage.getLoginInfo().Culture);
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
                }
            }
        }

        /// <summary>
        /// Turns an exception message into display text. A message starting with "BLL" is looked up
        /// in Resources.Errors. A message starting with "1BLL" does not start with "BLL", so it
        /// goes to the else branch: the thread takes the session culture and the key is looked up
        /// in the AppStrings resources. Any other message gets a fixed support text.
        /// </summary>
        private static string handleError(Exception ex)
        {
            string sMessage;
            if (ex.Message.StartsWith("BLL"))
            {
                sMessage = Resources.Errors.ResourceManager.GetString(ex.Message);
            }
            else
            {
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)HttpContext.Current.Session["culture"]);
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)HttpContext.Current.Session["culture"]);
                ResourceManager locRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                if (ex.Message.StartsWith("1BLL"))
                {
                    sMessage = locRM.GetString(ex.Message);
                }
                else
                {
                    sMessage = "An exception happened. Contact Support";
                }
            }
            return sMessage;
        }

        protected void btnAdd_Click(object sender, EventArgs e)
        {
            // Closes the popup only when the sender is btnAddAndClose; any other sender reloads
            // the popup instead.
            addServiceDetail((sender == this.btnAddAndClose));
        }

        private void addServiceDetail(bool closeWindow)
        {
            try
            {
                // Nothing is inserted unless the common control holds a positive invoice id.
                if (common.IdInvoice > 0)
                {
                    SupplyTrack.Objects.InvoiceServiceDetail oServiceDetail = new SupplyTrack.Objects.InvoiceServiceDetail();
                    oServiceDetail.IdInvoice = common.IdInvoice;
                    oServiceDetail.Item = common.Item;
                    oServiceDetail.IdService = common.IdService;
                    oServiceDetail.IdAnnex = common.IdAnnex;
                    oServiceDetail.UnitaryPrice = common.UnitaryPrice;
                    oServiceDetail.Quantity = common.Quantity;
                    oServiceDetail.Comments = common.Comments;
                    // Fixed values: no contract (-1), an empty buyer and a document service id of
                    // 0.
                    oServiceDetail.IdContract = -1;
                    oServiceDetail.Buyer = string.Empty; ;
                    oServiceDetail.IdServiceInDocument = 0;
                    oServiceDetail.Own = common.IsOwn;
                    oServiceDetail.Domestic = common.IsNational;
                    oServiceDetail.Taxes = common.Taxes;
                    oServiceDetail.IdCurrency = common.IdCurrency;
                    oServiceDetail.CurrencyConversion = common.CurrencyConversion;
                    oServiceDetail.ExchangeRate = common.ExchangeRate;

                    JavaScriptSerializer oSerializer = new JavaScriptSerializer();
                    // The related TPS invoices come from the hidden field's JSON, not from the
                    // grid's rows.
                    oServiceDetail.TPSInvoices = oSerializer.Deserialize<List<TPSInvoice>>(this.hdnTPSInvoices.Value);

                    LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
                    InvoiceServiceDetailBLL oBLL = new InvoiceServiceDetailBLL(lInfo);
                    oBLL.insertTPS(oServiceDetail, this.Module);
                    // After the insert, the invoice is selected again from the same BLL branch as
                    // Page_Load. It is then passed to CalculateInvoice or PublicCalculateInvoice.
                    if (Request.QueryString["Sale"] == null)
                        new FacturaCompraBLL(lInfo).CalculateInvoice(new FacturaCompraBLL(lInfo).Select(oServiceDetail.IdInvoice));
                    else
                        new FacturaVentaBLL(lInfo).PublicCalculateInvoice(new FacturaVentaBLL(lInfo).Select(oServiceDetail.IdInvoice));

                    // Both scripts call Update on the opener window. The refresh path reloads the
                    // same URL, so the next request is not a postback and Page_Load reinitializes
                    // the form.
                    if (closeWindow)
                        ScriptManager.RegisterStartupScript(this.udpApply, this.GetType(), "close", "window.close(); window.opener.Update();", true);
                    else
                        ScriptManager.RegisterStartupScript(this.udpApply, this.GetType(), "refresh", "location.href='" + this.Page.Request.Url + "'; window.opener.Update();", true);
                }
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = this.getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Runs only when the record carries an "Add" value, which holds the id of the TPS invoice
        /// to relate.
        /// </summary>
        protected void grdRelatedTPSInvoice_update(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            if (e.Record["Add"] != null)
            {
                JavaScriptSerializer oSerializer = new JavaScriptSerializer();
                IList<TPSInvoice> lstTPSInvoices = oSerializer.Deserialize<List<TPSInvoice>>(this.hdnTPSInvoices.Value);
                try
                {
                    int idTPSInvoice;
                    bool encontrado = false;
                    int.TryParse(e.Record["Add"].ToString(), out idTPSInvoice);

                    // Duplicates are detected by IdTPSInvoice. The later Contains check compares
                    // objects with their own equality.
                    foreach (TPSInvoice item in lstTPSInvoices)
                        if (item.IdTPSInvoice == idTPSInvoice)
                            encontrado = true;

                    if (!encontrado)
                    {
                        LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
                        TPSInvoiceFinder oFinder = new TPSInvoiceFinder();
                        oFinder.Culture = lInfo.Culture;
                        oFinder.IdTPSInvoice = int.Parse(e.Record["Add"].ToString());
                        // Uses the first row returned by Select; an empty result makes the indexer
                        // throw.
                        TPSInvoice oTPSInvoice = new TPSInvoiceBLL(lInfo).Select(oFinder)[0];

                        if (!lstTPSInvoices.Contains(oTPSInvoice))
                            lstTPSInvoices.Add(oTPSInvoice);
                    }

                    // The hidden field is not written here. The updated list leaves this handler
                    // serialized after the "lst&=" prefix in the exception message thrown below.
                    this.grdRelatedTPSInvoice.DataSource = lstTPSInvoices;
                    this.grdRelatedTPSInvoice.DataBind();
                }
                catch (SupplyTrackValidationException ex)
                {
                    throw ex;
                }

                //Without this line the notification is not updated
                throw new Exception("lst&=" + oSerializer.Serialize(lstTPSInvoices));
            }
        }

        /// <summary>
        /// Removes the related TPS invoice whose id matches the record's IdTPSInvoice, then rebinds
        /// the grid.
        /// </summary>
        protected void grdRelatedTPSInvoice_delete(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            JavaScriptSerializer oSerializer = new JavaScriptSerializer();
            IList<TPSInvoice> lstTPSInvoices = oSerializer.Deserialize<List<TPSInvoice>>(this.hdnTPSInvoices.Value);

            try
            {
                TPSInvoice oToRemove = null;
                // If several items share the id, the last match is kept. If none matches,
                // oToRemove stays null and Remove leaves the list unchanged.
                foreach (TPSInvoice item in lstTPSInvoices)
                {
                    if (item.IdTPSInvoice == int.Parse(e.Record["IdTPSInvoice"].ToString()))
                    {
                        oToRemove = item;
                    }
                }

                lstTPSInvoices.Remove(oToRemove);

                // As in the update handler, the hidden field is not written. The list returns to
                // the client only through the exception message below.
                this.grdRelatedTPSInvoice.DataSource = lstTPSInvoices;
                this.grdRelatedTPSInvoice.DataBind();
            }
            catch (SupplyTrackValidationException ex)
            {
                throw ex;
            }

            //Without this line the notification is not updated
            throw new Exception("lst&=" + oSerializer.Serialize(lstTPSInvoices));
        }

        /// <summary>
        /// Classifies the related TPS invoices by nationality and sends a code to the client-side
        /// adjustNationality function.
        /// </summary>
        protected void btnTPSNationality_Click(object sender, EventArgs e)
        {
            int iVal = 0;
            IList<TPSInvoice> lstTPS;
            int relatedNationals = 0;
            int relatedNotNationals = 0;
            int relatedUnspecified = 0;

            JavaScriptSerializer oSerializer = new JavaScriptSerializer();
            lstTPS = oSerializer.Deserialize<List<TPSInvoice>>(this.hdnTPSInvoices.Value);

            // With no related invoices, the page's own IsNational decides, and exactly one counter
            // becomes 1.
            if (lstTPS.Count > 0)
            {
                foreach (TPSInvoice item in lstTPS)
                {
                    if (item.National == null)
                    {
                        relatedUnspecified++;                        
                    }
                    else
                    {
                        if (item.National.Value)
                            relatedNationals++;
                        else
                            relatedNotNationals++;
                    }
                }
            }
            else
            {
                if (!this.common.IsNational)
                    relatedNotNationals++;
                else
                    relatedNationals++;
            }

            //1==Please explain nationality
            //2==All explained are national
            //3==None explained are national
            if (relatedUnspecified > 0 || (relatedNationals > 0 && relatedNotNationals > 0))
                iVal = 1;
            // These checks run in order, and a later match overwrites an earlier one. One national
            // plus one non-national gives 1. Two nationals give 2. An empty list with IsNational
            // false gives 3.
            if (relatedNationals > 0 && relatedNotNationals == 0)
                iVal = 2;
            if (relatedNationals == 0 && relatedNotNationals > 0)
                iVal = 3;

            ScriptManager.RegisterStartupScript(this.udpApply, this.GetType(), "TPSNationality", "adjustNationality(" + iVal.ToString() + ");", true);
        }

        /// <summary>
        /// Relates the TPS invoice chosen in the search control when the search found it without
        /// error.
        /// </summary>
        protected void ssInvoice_Validated(object sender, UserControls.SupplyTrackSearchControlEventArgs<TPSInvoice> e)
        {
            if (e.Exception == null && e.ObjectFound)
            {
                JavaScriptSerializer oSerializer = new JavaScriptSerializer();
                IList<TPSInvoice> lstTPSInvoices = oSerializer.Deserialize<List<TPSInvoice>>(this.hdnTPSInvoices.Value);

                try
                {
                    bool encontrado = false;

                    // Skips the lookup when an item with the same IdTPSInvoice is already in the
                    // list.
                    foreach (TPSInvoice item in lstTPSInvoices)
                        if (item.IdTPSInvoice == e.SupplyTrackObject.IdTPSInvoice)
                            encontrado = true;

                    if (!encontrado)
                    {
                        LoginInfo lInfo = SupplyTrackPage.getLoginInfo();
                        TPSInvoiceFinder oFinder = new TPSInvoiceFinder();
                        oFinder.Culture = lInfo.Culture;
                        oFinder.IdTPSInvoice = e.SupplyTrackObject.IdTPSInvoice;
                        // Reloads the full TPS invoice by id and takes the first row. An empty
                        // result throws and is rewrapped by the catch below.
                        TPSInvoice oTPSInvoice = new TPSInvoiceBLL(lInfo).Select(oFinder)[0];

                        if (!lstTPSInvoices.Contains(oTPSInvoice))
                            lstTPSInvoices.Add(oTPSInvoice);
                    }

                    FillObjects.FillOboutGrid(this.grdRelatedTPSInvoice, lstTPSInvoices, SupplyTrackPage.getLoginInfo().Culture);

                    // Unlike the grid handlers, this path writes the list and its count back to
                    // the hidden fields directly.
                    this.hdnTPSInvoices.Value = oSerializer.Serialize(lstTPSInvoices);
                    this.hdnTPSInvoicesCount.Value = lstTPSInvoices.Count.ToString();

                    // Clears the search control so the next invoice can be looked up.
                    this.ssInvoice.Clear();
                }
                catch (Exception ex)
                {
                    // Any failure is rethrown with the message produced by handleError.
                    throw new Exception(handleError(ex));
                }
            }
            else
            {
                // "Not found" takes precedence: the exception message is shown only when the
                // object was found but an exception was reported.
                if (!e.ObjectFound)
                    lblMessage.Text = Resources.Errors.InvoiceNotFound;
                else
                    lblMessage.Text = this.getSupplyTrackErrorMessage(e.Exception.Message);
            }
        }
    }
}
