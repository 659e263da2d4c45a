/*
 * Backs a pop-up page that adds one detail line to a TPS invoice. On first load it checks the
 * TPSID query value, keeps the supplier and customer locations in hidden fields, and binds the tax
 * grid from those locations and the invoice read back through FacturaCongelado. The Add button
 * validates the IDs, prices the line as quantity times unit price, sums the checked taxes, inserts
 * the detail, then copies each checked tax as a new tax record and links it to the detail. Static
 * web methods serve client-side lookups of services, annexes and contracts, and the grid's update
 * handler either rebinds taxes or inserts an invoice service detail and recalculates the purchase
 * invoice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Configuration;
using System.Web.Security;
using System.Web.Services;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Obout.Grid;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.WEB;
using SupplyTrack.WEB.Scripts;
using SupplyTrack.WEB.Util;
using SupplyTrack.WEB.UserControls;
using System.Reflection;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Page whose hidden fields carry state between the first load and the postbacks, so the Add
    /// button and grid handlers depend on Page_Load having filled them.
    /// </summary>
    public class Pop_TPSInvoiceDetail : SupplyTrackPage
    {
        protected ScriptManager ScriptManager1;
        protected HiddenField hdnIdInvoice;
        /// <summary>
        /// Holds the supplier location ID, or the text "Manual" when the TPS invoice has no
        /// supplier location; both tax lookups branch on this value.
        /// </summary>
        protected HiddenField hdnIdLocationSupplier;
        protected HiddenField hdnIdLocationCustomer;
        protected HiddenField hdnIdSupplier;
        protected HiddenField hdnIdCustomer;
        protected HiddenField hdnInvoiceDate;
        /// <summary>
        /// Set from the TPSID query value on a successful first load and checked by validateFields
        /// before ButtonAdd_Click converts it.
        /// </summary>
        protected HiddenField HiddenFieldTPSID;
        /// <summary>
        /// Set to "True" only after the detail and all of its tax links have been inserted.
        /// </summary>
        protected HiddenField HiddenFieldCerrar;
        protected Label lblMessage;
        protected TextBox txtItem;
        protected RegularExpressionValidator revItem;
        protected TextBox txtQuantity;
        protected RequiredFieldValidator RequiredFieldValidatorQuantity;
        protected RegularExpressionValidator revQuantity;
        protected TextBox txtServiceNumber;
        protected HiddenField hdnIdService;
        protected TextBox txtUnitPrice;
        protected RequiredFieldValidator RequiredFieldValidatorUnitPrice;
        protected RegularExpressionValidator revUnitaryPrice;
        protected HiddenField hdnIdAnnex;
        protected HtmlInputRadioButton rdbNational;
        protected HtmlInputRadioButton rdbInternational;
        protected HtmlInputRadioButton rdbOwn;
        protected HtmlInputRadioButton rdbThird;
        protected TextBox txtComments;
        protected Label lblInfoAnnexDescription;
        protected Label lblInfoServiceDescripcion;
        protected HtmlGenericControl divContract;
        protected TextBox txtAddContract;
        protected HiddenField hdnAddIdContract;
        protected SupplyTrackAutocompleteAdd txtAutoCompBuyer;
        protected Grid grdTaxes;
        protected GridTemplate SelectTax;
        protected GridTemplate RateNormalView;
        protected GridTemplate TaxOverTaxNormalView;
        protected Button ButtonAdd;
        protected UpdatePanel udpAuxiliar;
        protected Button btnValidateService;
        protected Button btnContract;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Cleared on every request, so a message shows only for the request that set it.
            lblMessage.Text = "";
            if (!IsPostBack)
            {
                Script s = new Script();

                // Each script block is registered once per page type and key, which keeps
                // postbacks from registering it again.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchService"))
                {
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchService", s.OpenPopUpWindow("OpenWindowSearchService", "Pop_SearchServices.aspx",
                        btnValidateService.ClientID, txtServiceNumber.ClientID,
                        670, 550), true);
                }
                if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchContract"))
                {
                    // The contract search URL gets a val parameter: the value query string if
                    // present, otherwise today's date as a short date string in the current
                    // culture.
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchContract", 
                        s.OpenPopUpWindow("OpenWindowSearchContract", "Pop_SearchContract.aspx", 
                        btnContract.ClientID + "&val=" + (Request.QueryString["value"] == null ? DateTime.Now.ToShortDateString() : Request.QueryString["value"].ToString()), 
                        txtAddContract.ClientID, 670, 550), true);
                }

                // A non-numeric TPSID makes Convert.ToInt32 throw here, which nothing in Page_Load
                // catches; zero or a negative number falls to the Bad TPS ID branch.
                if (Request.QueryString["TPSID"] != null && Convert.ToInt32(Request.QueryString["TPSID"]) > 0)
                {
                    //First validate invoice
                    TPSInvoiceBLL bll = new TPSInvoiceBLL(SupplyTrackPage.getLoginInfo());
                    TPSInvoice objTPSInvoice = bll.Select(Convert.ToInt32(Request.QueryString["TPSID"]));
                    if(objTPSInvoice == null)
                    {
                        lblMessage.Text = "TPS ID does not bring anything, please check";
                        ButtonAdd.Enabled = false;
                        // Returns before the hidden fields and grid are filled, so the page stays
                        // without taxes and with Add disabled.
                        return;
                    }

                    if (objTPSInvoice.IdProveedorUbicacion > 0)
                    {
                        hdnIdLocationSupplier.Value = objTPSInvoice.IdProveedorUbicacion.ToString();
                        // Stored in session as well as the hidden field, and only when the
                        // location is positive.
                        Session["tmpIdSupplier"] = objTPSInvoice.IdProveedorUbicacion;
                    }
                    else
                    {
                        // No supplier location means no contract can be searched, so the contract
                        // section is hidden.
                        hdnIdLocationSupplier.Value = "Manual";
                        divContract.Visible = false;
                    }

                    hdnIdLocationCustomer.Value = objTPSInvoice.IdClienteUbicacion.ToString();
                    FacturaCompraBLL facturaBLL = new FacturaCompraBLL(SupplyTrackPage.getLoginInfo());
                    int idProveedorBusqTax;
                    // In the Manual case the customer location stands in as the supplier side of
                    // the tax lookup; for example supplier "Manual" and customer 7 query taxes for
                    // 7 and 7.
                    if (hdnIdLocationSupplier.Value != null && hdnIdLocationSupplier.Value == "Manual")
                        idProveedorBusqTax = Convert.ToInt32(hdnIdLocationCustomer.Value);
                    else
                        idProveedorBusqTax = Convert.ToInt32(hdnIdLocationSupplier.Value);

                    int idClienteBusquedTax = Convert.ToInt32(hdnIdLocationCustomer.Value);

                    Factura nueFact = new Factura();
                    FacturaBLL bllFact = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    // The invoice ID comes from hdnIdInvoice, not from the TPS invoice, and the
                    // returned Factura is passed to the tax lookup.
                    nueFact = bllFact.FacturaCongelado(Convert.ToInt32(hdnIdInvoice.Value));

                    grdTaxes.DataSource = facturaBLL.SelectLocationTaxs(idProveedorBusqTax, idClienteBusquedTax, nueFact);
                    grdTaxes.DataBind();

                    HiddenFieldTPSID.Value = Request.QueryString["TPSID"];
                }
                else
                {
                    lblMessage.Text = "Bad TPS ID";
                    ButtonAdd.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Handles the error.
        /// </summary>
        /// <param name="ex">Exception</param>
        private static string handleError(Exception ex)
        {
            // Chooses a message source by prefix: "BLL…" keys read the Errors resource; "1BLL…"
            // keys, which do not start with "BLL", read the resource named by the AppStrings
            // setting; anything else gives a generic support message.
            string detailMessage;
            if (ex.Message.StartsWith("BLL"))
            {
                detailMessage = Resources.Errors.ResourceManager.GetString(ex.Message);
            }
            else
            {
                //The current thread is set to the session culture.
                Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)HttpContext.Current.Session["culture"]);
                // The culture must be set before the resource lookup so GetString picks the
                // session language; Session["culture"] has to hold a culture name or these
                // constructors throw.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)HttpContext.Current.Session["culture"]);
                ResourceManager rmVal = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());
                detailMessage = ex.Message.StartsWith("1BLL") ? rmVal.GetString(ex.Message) : "An exception happened. Contact Support";
            }
            return detailMessage;
        }

        #region Webmethods

        [WebMethod]
        public static CatService validateService(String txtService, int idService)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.CatServiceBLL oCatServiceBLL = new SupplyTrack.BLL.CatServiceBLL(loginInfo);
            CatalogFinder oCatalogFinder = new CatalogFinder();
            // A negative idService means search by the typed text; zero or more searches by ID.
            if (idService < 0)
                oCatalogFinder.IdCatalogString = txtService;
            else
                oCatalogFinder.IdCatalog = idService;
            IList<CatService> services = null;
            try
            {
                services = oCatServiceBLL.Select(oCatalogFinder);
                // Only the first match is returned, and null when nothing matches.
                return services.Count > 0 ? services[0] : null;
            }
            catch (SupplyTrackValidationException stx)
            {
                // Validation exceptions are passed on to the calling client script.
                throw stx;
            }
        }
        
        [WebMethod]
        public static IList<CatAnnexe> getAnnexes(String annexType)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.CatAnnexeBLL oCatAnnexeBLL = new SupplyTrack.BLL.CatAnnexeBLL(loginInfo);
            CatalogFinder oCatalogFinder = new CatalogFinder();
            // Annexes are filtered by type and by the caller's culture from the login info.
            oCatalogFinder.AnnexType = annexType;
            oCatalogFinder.Culture = loginInfo.Culture;
            try
            {
                return oCatAnnexeBLL.Select(oCatalogFinder);
            }
            catch (SupplyTrackValidationException stx)
            {
                throw stx;
            }
        }

        [WebMethod]
        public static Contrato validateContract(String txtContract, int idContract, DateTime invoiceDate, int idSupplier)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            ContratoBLL oContBLL = new ContratoBLL(loginInfo);
            ContratoFinder oContFinder = new ContratoFinder();
            // As with services, a negative idContract searches by contract number and any other
            // value by ID.
            if (idContract < 0)
                oContFinder.Numero = txtContract;
            else
                oContFinder.IdContrato = idContract;
            var provider = new CultureInfo(loginInfo.Culture);
            IList<Contrato> contracts = new List<Contrato>();
            // The invoice date and supplier ID always narrow the contract search, whichever key
            // was chosen.
            oContFinder.Fecha = invoiceDate;
            oContFinder.IdEntidad = idSupplier;
            Pop_TPSInvoiceDetail puWindowContract = new Pop_TPSInvoiceDetail();

            try
            {
                contracts = oContBLL.Select(oContFinder);
                if (contracts.Count > 0)
                {
                    IList<User> buyerList = new List<User>();

                    UserFinder buyerFinder = new UserFinder();
                    UserBLL buyerBLL = new UserBLL(loginInfo);

                    // The buyer lookup reads the first contract's buyer login; an empty login
                    // clears the autocomplete on the local page instance, and a match sets its ID
                    // to the login and its text to the name.
                    if (String.IsNullOrEmpty(contracts[0].Comprador))
                    {
                        puWindowContract.txtAutoCompBuyer.Clear();
                    }
                    else
                    {
                        buyerFinder.Login = contracts[0].Comprador;
                        buyerList = buyerBLL.SelectByLogin(buyerFinder);
                        if (buyerList.Count > 0)
                        {
                            puWindowContract.txtAutoCompBuyer.valueID = buyerList[0].Login;
                            puWindowContract.txtAutoCompBuyer.Text = buyerList[0].Name;
                        }

                    }
                    // Only the first contract is returned, and null when none matched; the buyer
                    // lookup does not change the return value.
                    return contracts[0];
                }
                else
                    return null;
            }
            catch (SupplyTrackValidationException stx)
            {
                throw stx;
            }
        }

        #endregion

        protected void grdTaxes_update(object sender, GridRecordEventArgs e)
        {
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            SupplyTrack.BLL.FacturaCompraBLL oFacturaCompraBLL = new SupplyTrack.BLL.FacturaCompraBLL(loginInfo);
            // The grid record's ItemType selects the action; any other value does nothing.
            switch (e.Record["ItemType"].ToString())
            {
                case "Update":
                    try
                    {
                        // Repeats the Page_Load tax lookup, Manual substitution included, so the
                        // grid shows the same taxes after an update.
                        if (Request.QueryString["TPSID"] != null)
                        {
                            int idProveedorBusqTax;
                            if (hdnIdLocationSupplier.Value != null && hdnIdLocationSupplier.Value == "Manual")
                                idProveedorBusqTax = Convert.ToInt32(hdnIdLocationCustomer.Value);
                            else
                                idProveedorBusqTax = Convert.ToInt32(hdnIdLocationSupplier.Value);

                            int idClienteBusquedTax = Convert.ToInt32(hdnIdLocationCustomer.Value);

                            Factura nueFact = new Factura();
                            FacturaBLL bllFact = new FacturaBLL(loginInfo);
                            nueFact = bllFact.FacturaCongelado(Convert.ToInt32(hdnIdInvoice.Value));

                            grdTaxes.DataSource = oFacturaCompraBLL.SelectLocationTaxs(idProveedorBusqTax, idClienteBusquedTax, nueFact);
                            grdTaxes.DataBind();
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure is rethrown as a plain exception whose message comes from
                        // handleError.
                        throw new Exception(handleError(ex));
                    }
                    break;
                case "Add":
                    try
                    {

                        // A missing or unparsable invoice ID parses to 0, which skips the insert
                        // entirely.
                        Int32.TryParse(hdnIdInvoice.Value, out int TempInt);
                        if (TempInt != 0)
                        {
                            SupplyTrack.Objects.InvoiceServiceDetail oInvoiceServiceDetail = new InvoiceServiceDetail();
                            oInvoiceServiceDetail.IdInvoice = TempInt;

                            // TempInt is reused for each field, and failed parses leave 0, so
                            // blank item, service, annex or contract values are saved as 0; failed
                            // decimal parses save 0 too.
                            Int32.TryParse(txtItem.Text, out TempInt);
                            oInvoiceServiceDetail.Item = TempInt;

                            Int32.TryParse(hdnIdService.Value, out TempInt);
                            oInvoiceServiceDetail.IdService = TempInt;

                            Decimal.TryParse(txtUnitPrice.Text, out decimal TempDec);
                            oInvoiceServiceDetail.UnitaryPrice = TempDec;

                            Decimal.TryParse(txtQuantity.Text, out TempDec);
                            oInvoiceServiceDetail.Quantity = TempDec;


                            oInvoiceServiceDetail.Comments = txtComments.Text;

                            Int32.TryParse(hdnIdAnnex.Value, out TempInt);
                            oInvoiceServiceDetail.IdAnnex = TempInt;

                            Int32.TryParse(hdnAddIdContract.Value, out TempInt);
                            oInvoiceServiceDetail.IdContract = TempInt;

                            // The buyer is saved only when the text and ID are both non-empty and
                            // the ID is not "0"; otherwise an empty string.
                            oInvoiceServiceDetail.Buyer = (!String.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" && !String.IsNullOrEmpty(txtAutoCompBuyer.valueID)) ? txtAutoCompBuyer.valueID : String.Empty;

                            String[] beatStr = { "|" };
                            // The Taxes field is a pipe-delimited list in groups of five: ID,
                            // name, rate, tax-over-tax flag and initial effective date. Empty
                            // entries are dropped, so each field must be non-empty to keep groups
                            // aligned, and the count must be a multiple of five or indexing past
                            // the end throws.
                            String[] valores = e.Record["Taxes"].ToString().Split(beatStr, StringSplitOptions.RemoveEmptyEntries);
                            if (valores.Length > 0)
                            {
                                IFormatProvider provider = new System.Globalization.CultureInfo(Session["culture"].ToString());
                                IList<Tax> listTaxes = new List<Tax>();
                                for (int i = 0; i < valores.Length; i = i + 5)
                                {
                                    if (valores[i].ToString().Trim() != "")
                                    {
                                        SupplyTrack.Objects.Tax objTaxtmp = new SupplyTrack.Objects.Tax();
                                        // Commas are removed before parsing, so "1,234" becomes
                                        // 1234.
                                        objTaxtmp.IdTax = int.Parse(valores[i].ToString().Replace(",", "").Trim());//Número ID
                                        objTaxtmp.Name = valores[i + 1].ToString();
                                        Decimal.TryParse(valores[i + 2].ToString().Trim(), out decimal impuestoTemp);
                                        objTaxtmp.Rate = impuestoTemp;
                                        objTaxtmp.TaxOverTax = bool.Parse(valores[i + 3].ToString().Trim());
                                        // The date is parsed with the session culture, so its
                                        // format must match that culture.
                                        objTaxtmp.InitialEffectiveDate = DateTime.Parse(valores[i + 4].ToString().Trim(), provider);
                                        listTaxes.Add(objTaxtmp);
                                    }
                                }
                                oInvoiceServiceDetail.Taxes = listTaxes;
                            }
                            InvoiceServiceDetailBLL bll = new InvoiceServiceDetailBLL(loginInfo);
                            bll.insertManually(oInvoiceServiceDetail);
                            // After the insert the purchase invoice is read again and recalculated
                            // so its totals include the new line.
                            oFacturaCompraBLL.CalculateInvoice(oFacturaCompraBLL.Select(oInvoiceServiceDetail.IdInvoice));
                        }

                    }
                    catch (SupplyTrackValidationException stx)
                    {
                        throw stx;
                    }
                    // Every path through Add that does not throw a validation exception ends by
                    // throwing an exception with the message "window.close()", which also ends
                    // this switch section.
                    throw new Exception("window.close()");
                default:
                    break;
            }


        }

        protected void btnValidateService_Click(object sender, EventArgs e)
        {
            // Trims the posted event argument and inserts it as-is as the argument of a
            // ValidateService call run after the partial update of udpAuxiliar; this button's
            // client ID was passed to the service search pop-up in Page_Load.
            ScriptManager.RegisterStartupScript(udpAuxiliar, this.GetType(), "ServiceValitationPopUp", "ValidateService(" + Request.Params[postEventArgumentID].Trim() + ");", true);
        }

        protected void btnContract_Click(object sender, EventArgs e)
        {
            // Same pattern as the service button, calling ValidateContract with the posted event
            // argument.
            ScriptManager.RegisterStartupScript(udpAuxiliar, this.GetType(), "ContractValitationPopUp", "ValidateContract(" + Request.Params[postEventArgumentID].Trim() + ");", true);
        }

        protected void ButtonAdd_Click(object sender, EventArgs e)
        {
            try
            {
                // Only the TPS and service IDs are checked; the annex and contract fields,
                // quantity and unit price are converted directly below, so empty or non-numeric
                // values throw there, and only validation exceptions are caught.
                if (!validateFields())
                    return;
                TPSInvoiceDetail objTPSInvoiceDetail = new TPSInvoiceDetail();
                objTPSInvoiceDetail.IdTPSInvoice = Convert.ToInt32(HiddenFieldTPSID.Value);
                objTPSInvoiceDetail.IdServicio = Convert.ToInt32(hdnIdService.Value);
                Int32.TryParse(txtItem.Text, out int TempInt);
                objTPSInvoiceDetail.Item = TempInt;
                objTPSInvoiceDetail.IdAnexo = Convert.ToInt32(hdnIdAnnex.Value);
                objTPSInvoiceDetail.IdContrato = Convert.ToInt32(hdnAddIdContract.Value);
                objTPSInvoiceDetail.Cantidad = Convert.ToDecimal(txtQuantity.Text);
                objTPSInvoiceDetail.PrecioUnitario = Convert.ToDecimal(txtUnitPrice.Text);
                objTPSInvoiceDetail.Comentarios = txtComments.Text;
                // The line total is quantity times unit price; for example 3 × 10.50 gives 31.50.
                decimal total = Convert.ToDecimal(objTPSInvoiceDetail.Cantidad * objTPSInvoiceDetail.PrecioUnitario);
                objTPSInvoiceDetail.Total = total;

                //Insert TPS Invoice Detail taxes
                List<Objects.RelTPSInvoiceDetailTaxes> listRelTPSInvoiceDetailTaxes = new List<RelTPSInvoiceDetailTaxes>();
                List<Tax> listTax = new List<Tax>();

                decimal IvaAcumulado = 0;

                // Only rows whose chkSelectTax box is checked count. Each amount is rate percent
                // of the line total: rate 16 on 31.50 gives 5.04, and the amounts are summed into
                // the detail's tax. Every tax uses the base total, whatever its TaxOverTax flag.
                foreach (GridRow row in grdTaxes.Rows)
                {
                    if (((CheckBox)row.Cells[1].FindControl("chkSelectTax")).Checked)
                    {
                        RelTPSInvoiceDetailTaxes objRelTPSInvoiceDetailTaxes = new RelTPSInvoiceDetailTaxes();
                        objRelTPSInvoiceDetailTaxes.IdTax = Convert.ToInt32(row.ToHashtable()["IdTax"]);
                        // The detail ID is not known yet; it is filled in after the detail insert
                        // succeeds.
                        objRelTPSInvoiceDetailTaxes.IdTPSInvoiceDetail = 0;
                        objRelTPSInvoiceDetailTaxes.Activo = true;
                        objRelTPSInvoiceDetailTaxes.Importe = Convert.ToDecimal(row.ToHashtable()["Rate"]) * 0.01M * Convert.ToDecimal(total);
                        IvaAcumulado = IvaAcumulado + objRelTPSInvoiceDetailTaxes.Importe;

                        // A copy of the grid row's tax, marked active and not a template, is kept
                        // so it can be inserted as a new tax record later.
                        Tax newTax = new Tax();
                        newTax.Active = true;
                        newTax.FinalEffectiveDate = DateTime.Parse(row.ToHashtable()["FinalEffectiveDate"].ToString());
                        newTax.InitialEffectiveDate = DateTime.Parse(row.ToHashtable()["InitialEffectiveDate"].ToString()); ;
                        newTax.Name = row.ToHashtable()["Name"].ToString();
                        newTax.Rate = Convert.ToDecimal(row.ToHashtable()["Rate"]);
                        newTax.Rounding = Convert.ToBoolean(row.ToHashtable()["Rounding"]);
                        newTax.TaxOverTax = Convert.ToBoolean(row.ToHashtable()["TaxOverTax"]);
                        newTax.Template = false;
                        newTax.IdTax = Convert.ToInt32(row.ToHashtable()["IdTax"]);
                        listTax.Add(newTax);

                        listRelTPSInvoiceDetailTaxes.Add(objRelTPSInvoiceDetailTaxes);
                    }
                }

                objTPSInvoiceDetail.Impuesto = IvaAcumulado;

                objTPSInvoiceDetail.IdComprador = (!String.IsNullOrEmpty(txtAutoCompBuyer.Text) && txtAutoCompBuyer.valueID != "0" && !String.IsNullOrEmpty(txtAutoCompBuyer.valueID)) ? txtAutoCompBuyer.valueID : String.Empty;

                TPSInvoiceDetailBLL tpsInvDeBLL = new TPSInvoiceDetailBLL(SupplyTrackPage.getLoginInfo());
                // The detail is inserted first because each tax link needs its ID.
                int tpsInvDeID = tpsInvDeBLL.Insert(objTPSInvoiceDetail);

                if (tpsInvDeID > 0)
                {

                    RelTPSInvoiceDetailTaxesBLL resultado = new RelTPSInvoiceDetailTaxesBLL(SupplyTrackPage.getLoginInfo());
                    int resultadoTaxes = 0;
                    foreach (RelTPSInvoiceDetailTaxes invD in listRelTPSInvoiceDetailTaxes)
                    {
                        TaxBLL taxBLL = new TaxBLL(SupplyTrackPage.getLoginInfo());
                        Tax objTaxTmpSearch = new Tax();
                        // Finds the copied tax with the same ID; if two checked rows share an ID,
                        // both links use the first copy.
                        foreach (Tax taxTmp in listTax)
                        {
                            if (taxTmp.IdTax == invD.IdTax)
                            {
                                objTaxTmpSearch = taxTmp;
                                break;
                            }
                        }
                        // The copied tax becomes a new tax record, and the link points to that new
                        // ID, not to the grid's original tax.
                        resultadoTaxes = taxBLL.Insert(objTaxTmpSearch);
                        if (resultadoTaxes > 0)
                            invD.IdTax = resultadoTaxes;
                        else
                        {
                            lblMessage.Text = "Tax was not created";
                            // Stops at the first tax that fails to insert; the detail and any
                            // links saved before it stay in place, and HiddenFieldCerrar is not
                            // set.
                            return;
                        }

                        invD.IdTPSInvoiceDetail = tpsInvDeID;
                        resultado.Insert(invD);
                    }
                    HiddenFieldCerrar.Value = "True";
                }
                else
                {
                    lblMessage.Text = "TPS Invoice Detail was not inserted";
                }
            }
            catch (SupplyTrackValidationException stx)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(stx.Message);
            }
        }

        private Boolean validateFields()
        {
            // The pattern allows one to ten digits with no leading zero: "42" passes, "0" and
            // "007" fail. Ten-digit values above Int32.MaxValue still pass, and the later
            // Convert.ToInt32 then throws OverflowException.
            if (!Regex.IsMatch(HiddenFieldTPSID.Value, @"^[1-9]\d{0,9}$"))
            {
                lblMessage.Text = "TPS ID Format Incorrect";
                return false;
            }
            else
            {
                // The service ID is checked only once the TPS ID has passed, so at most one
                // message is shown.
                if (!Regex.IsMatch(hdnIdService.Value, @"^[1-9]\d{0,9}$"))
                {
                    lblMessage.Text = "Service ID Format Incorrect";
                    return false;
                }
            }
            return true;
        }        
    }
}
