/*
 * Drives a form for creating and editing one TPS invoice, with supplier and customer location
 * lookup, currency conversion, a details grid with totals, per-detail taxes and linked purchase
 * invoices. HiddenFieldModoPagina holds the page mode and HiddenFieldIdTPSInvoice holds the
 * invoice id across postbacks: a numeric TPSKey query value puts the page in "U" mode and loads
 * that record, while saving in "N" mode inserts, stores the new id and switches to "U".
 * LoadTPSInvoiceDetails sums the detail rows and passes them to UpdateTotals, which writes
 * formatted totals into labels. An update save then reads its services value back out of
 * labelTotalTotals, so totals must be rendered before saving, the order ButtonRefreshDetails_Click
 * follows. Session values (company, entity, culture, document id and type) are read here and some
 * are written for the attach-file popup.
 */
using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Objects.Others;
using SupplyTrack.BLL;
using SupplyTrack.WEB.Scripts;
using System.Web.Services;
using System.Linq;
using Brimelor.Shared;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddTPSInvoice : SupplyTrackPage
    {
        /// <summary>
        /// The master page can only be swapped in PreInit, so a query value Pop=True switches to
        /// the popup master here, before the page builds its control tree.
        /// </summary>
        protected void Page_PreInit(object sender, EventArgs e)
        {
            if (Request.QueryString["Pop"] != null && Request.QueryString["Pop"] == "True")
                this.Page.MasterPageFile = "~/WEB/Masters/pop_MasterDefault.Master";
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Script builds the client-side functions that open popup windows. The same
                // instance is reused for both registrations below.
                Script script = new Script();
                // Registers the supplier search popup opener once per request. It passes the
                // client ids of the validate-supplier button and the supplier text box so the
                // generated script can reference those two controls.
                if (!this.ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchSupplier"))
                    this.ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchSupplier", script.OpenPopUpWindow("OpenWindowSearchSupplier", "Pop_SearchSuppliers.aspx", this.btnValidateSupplier.ClientID, this.txtSupplierLocation.ClientID, 700, 550), true);

                // Cleared on every request so only errors raised during this request are shown.
                LabelError.Text = "";

                // A control added to the header at run time is not recreated on postback, so the
                // grid stylesheet link is added again on every request.
                HtmlLink hlc = new HtmlLink();
                hlc.Href = "~/WEB/Resources/GridStyle/style.css";
                hlc.Attributes.Add("rel", "stylesheet");
                hlc.Attributes.Add("type", "text/css");
                this.Page.Header.Controls.Add(hlc);

                if (!IsPostBack)
                {
                    // Currencies must be loaded before LoadTPSInvoice runs, because it sets
                    // DropDownListCurrency.SelectedValue and that item has to exist in the list.
                    Fill_Currencies();
                    if (Request.QueryString["TPSKey"] != null)
                    {
                        // Only 1 to 10 digits are accepted. For example, "42" loads invoice 42,
                        // while "abc" or "-3" skips loading, and because TPSKey is present the
                        // new-invoice defaults in the else branch are not applied either.
                        if (Regex.IsMatch(Request.QueryString["TPSKey"], "^\\d{1,10}$"))
                        {
                            // "U" makes later saves call Update with this id rather than Insert.
                            HiddenFieldModoPagina.Value = "U";
                            HiddenFieldIdTPSInvoice.Value = Request.QueryString["TPSKey"];
                            LoadTPSInvoice(Convert.ToInt32(Request.QueryString["TPSKey"]));
                        }
                    }
                    else
                    {
                        // New-invoice defaults. Retentions and advance payment start at "0" so the
                        // conversions in ButtonSave_Click and UpdateTotals have a number to parse,
                        // and details stay hidden because detail rows need a saved invoice id.
                        calendarDate.SelectedDate = DateTime.Now;
                        TextBoxRetentions.Text = "0";
                        TextBoxAdvancePayment.Text = "0";
                        divTPSDetails.Visible = false;
                    }

                    // In popup mode the New and Search buttons are hidden, since both redirect
                    // away from the page.
                    if (Request.QueryString["Pop"] != null && Request.QueryString["Pop"] == "True")
                    {
                        ButtonNew.Visible = false;
                        ButtonSearch.Visible = false;
                    }
                }

                // The attach-file URL embeds whatever HiddenFieldIdTPSInvoice holds when Page_Load
                // runs. Click handlers run later in the same request, so an id assigned by
                // ButtonSave_Click appears in this URL only from the next request.
                if (!ClientScript.IsClientScriptBlockRegistered("OpenAddImages"))
                    ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenAddImages", script.OpenPopUpWindow("OpenAddImages", "Pag_AttachFile.aspx?DocType=" + Brimelor.Shared.Enums.DocumentGeneralType.TPSInvoice + "&Id=" + HiddenFieldIdTPSInvoice.Value, 800, 600), true);
            }
            catch (SupplyTrackValidationException stvEx)
            {
                // Validation messages are turned into display text through the base page and shown
                // in the label instead of failing the request.
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }

        protected void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                // The entity is rebuilt from the form on every save. Values are parsed with the
                // current culture, and only SupplyTrackValidationException is caught below.
                TPSInvoiceBLL tpsInvoiceBll = new TPSInvoiceBLL(getLoginInfo());
                TPSInvoice tpsInvoice = new TPSInvoice();

                tpsInvoice.NumeroFactura = TextBoxInvoiceNumber.Text;
                tpsInvoice.NoControl = TextBoxControlNumber.Text;
                tpsInvoice.FechaFactura = DateTime.Parse(TextBoxDate.Text);
                // hdnIdCustomerLocation is filled by btnValidateCustomer_Click or by
                // UpdateCustomer.
                tpsInvoice.IdClienteUbicacion = Convert.ToInt32(hdnIdCustomerLocation.Value);
                // Company and creating entity come from the session, not from form input.
                tpsInvoice.IdCompania = Convert.ToInt32(Session["idCompania"]);
                tpsInvoice.IdEntidadElaboro = Convert.ToInt32(Session["idEntidad"]);
                tpsInvoice.IdMoneda = Convert.ToInt32(DropDownListCurrency.SelectedValue);
                tpsInvoice.TipoCambio = Convert.ToDecimal(TextBoxCurrencyConversion.Text);
                tpsInvoice.FactorMoneda = Convert.ToDecimal(TextBoxExchangeRate.Text);
                tpsInvoice.Comentarios = TextBoxComments.Text;
                tpsInvoice.Retenciones = Convert.ToDecimal(TextBoxRetentions.Text);
                tpsInvoice.Anticipos = Convert.ToDecimal(TextBoxAdvancePayment.Text);
                // A resolved supplier location is stored by id. Otherwise the id is -1 and the
                // typed text is kept as a free-form supplier name, which LoadTPSInvoice reverses:
                // an id above 0 triggers a lookup, anything else puts ProveedorNombre back in the
                // text box.
                if (hdnIdSupplierLocation.Value != string.Empty && hdnIdSupplierLocation.Value != "-1")
                    tpsInvoice.IdProveedorUbicacion = Convert.ToInt32(hdnIdSupplierLocation.Value);
                else
                {
                    tpsInvoice.IdProveedorUbicacion = -1;
                    tpsInvoice.ProveedorNombre = txtSupplierLocation.Text;
                }

                // The insert path starts ValorServicios at 0 because no details exist yet. It
                // stores the returned id, flips the mode to "U" so the next save updates, shows
                // the details section and sets the same session values LoadTPSInvoice sets for
                // attaching files.
                if (HiddenFieldModoPagina.Value == "N")
                {
                    tpsInvoice.ValorServicios = 0;
                    HiddenFieldIdTPSInvoice.Value = tpsInvoiceBll.Insert(tpsInvoice).ToString();
                    HiddenFieldModoPagina.Value = "U";
                    divTPSDetails.Visible = true;
                    Get_DocumentType();
                    Session["tmpIdDocument"] = HiddenFieldIdTPSInvoice.Value;
                    buttonAttachedFiles.Visible = true;
                }
                else if (HiddenFieldModoPagina.Value == "U")
                {
                    tpsInvoice.IdTPSInvoice = Convert.ToInt32(HiddenFieldIdTPSInvoice.Value);
                    // The services value is parsed from the displayed total by dropping its first
                    // character, the currency symbol added by {0:C}. For example, "$1,234.50"
                    // becomes "1,234.50" and then 1234.50, which relies on labelTotalTotals
                    // already holding a formatted total.
                    tpsInvoice.ValorServicios = Convert.ToDecimal(labelTotalTotals.InnerText.Substring(1));
                    tpsInvoiceBll.Update(tpsInvoice);
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }

        /// <summary>
        /// Page method called from client script as a JSON POST. It is static, so it has no page
        /// instance or controls and gets login info through a static call.
        /// </summary>
        [WebMethod(), System.Web.Script.Services.ScriptMethod(UseHttpGet = false, ResponseFormat = System.Web.Script.Services.ResponseFormat.Json)]
        public static bool DeleteDetail(int idDetail)
        {
            try
            {
                // Ids of 0 or less are rejected without touching storage. A positive id is removed
                // with PhysicalDelete.
                if (idDetail > 0)
                {
                    TPSInvoiceDetailBLL tpsInvoiceDetailBll = new TPSInvoiceDetailBLL(getLoginInfo());
                    tpsInvoiceDetailBll.PhysicalDelete(idDetail);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                // Every exception is turned into false, so the client only ever sees a success
                // flag.
                return false;
            }
        }

        protected void ButtonNew_Click(object sender, EventArgs e)
        {
            // Redirecting without a query string reloads the form as a blank new invoice. Passing
            // true ends the current response.
            Response.Redirect("Pag_AddTPSInvoice.aspx", true);
        }

        protected void ButtonSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("Pag_SearchTPSInvoice.aspx", true);
        }

        /// <summary>
        /// Fills every form field from a stored invoice and then shows its details, totals and
        /// linked purchase invoices.
        /// </summary>
        private void LoadTPSInvoice(int idTPSInvoice)
        {
            TPSInvoiceBLL tpsInvoiceBll = new TPSInvoiceBLL(getLoginInfo());
            TPSInvoice tpsInvoice = tpsInvoiceBll.Select(idTPSInvoice);

            if (tpsInvoice == null)
            {
                // With no matching record the page shows this error, and the fields keep their
                // markup values because the TPSKey branch skipped the defaults.
                LabelError.Text = "Incorrect Key";
            }
            else
            {
                // Written with the default DateTime format, which ButtonSave_Click later reads
                // back with DateTime.Parse.
                TextBoxDate.Text = tpsInvoice.FechaFactura.ToString();
                TextBoxInvoiceNumber.Text = tpsInvoice.NumeroFactura;
                TextBoxControlNumber.Text = tpsInvoice.NoControl;
                // Calling the validate handler directly re-resolves the location and fills the
                // supplier labels. On an initial GET there is no event argument, so that handler
                // takes its hidden-field branch.
                if (tpsInvoice.IdProveedorUbicacion > 0)
                {
                    hdnIdSupplierLocation.Value = tpsInvoice.IdProveedorUbicacion.ToString();
                    btnValidateSupplier_Click(btnValidateSupplier, EventArgs.Empty);
                }
                else
                    txtSupplierLocation.Text = tpsInvoice.ProveedorNombre;
                // The customer is resolved the same way, but there is no else branch, so an id of
                // 0 or less leaves the customer fields empty.
                if (tpsInvoice.IdClienteUbicacion > 0)
                {
                    hdnIdCustomerLocation.Value = tpsInvoice.IdClienteUbicacion.ToString();
                    btnValidateCustomer_Click(btnValidateCustomer, EventArgs.Empty);
                }
                // Setting SelectedValue needs an item with this value, which Fill_Currencies
                // provided earlier in Page_Load.
                DropDownListCurrency.SelectedValue = tpsInvoice.IdMoneda.ToString();
                TextBoxCurrencyConversion.Text = tpsInvoice.TipoCambio.ToString();
                TextBoxExchangeRate.Text = tpsInvoice.FactorMoneda.ToString();
                TextBoxComments.Text = tpsInvoice.Comentarios;
                TextBoxRetentions.Text = tpsInvoice.Retenciones.ToString();
                TextBoxAdvancePayment.Text = tpsInvoice.Anticipos.ToString();
                // Document type and document id are kept in the session for the attach-file popup.
                Get_DocumentType();
                Session["tmpIdDocument"] = idTPSInvoice;
                buttonAttachedFiles.Visible = true;
                // Details load after the currency, conversion, retention and advance fields are
                // set, because UpdateTotals reads those controls.
                LoadTPSInvoiceDetails();
                divTPSDetails.Visible = true;

                // Looks up purchase invoices flagged SCM that point at this invoice. The button
                // and grid appear only when at least one exists.
                FacturaFinder facturaFinder = new FacturaFinder();
                facturaFinder.SCM = true;
                facturaFinder.IdTPSInvoice = tpsInvoice.IdTPSInvoice;
                IList<FacturaCompra> scmInvoiceList = new FacturaCompraBLL(getLoginInfo()).Select(facturaFinder);
                if (scmInvoiceList.Count > 0)
                {
                    btnSCMInvoice.Visible = true;
                    grdSCMInvoice.DataSource = scmInvoiceList;
                    grdSCMInvoice.DataBind();
                }
            }
        }

        /// <summary>
        /// Finds the document image catalog entry of type "TPSInvoice" for the session culture and
        /// company.
        /// </summary>
        private void Get_DocumentType()
        {
            CatalogFinder cat = new CatalogFinder();
            cat.Type = "TPSInvoice";
            cat.Culture = Session["culture"].ToString();
            cat.IdCompany = int.Parse(Session["IdCompania"].ToString());

            IList<CatDocumentImage> lstDocumentImages = new List<CatDocumentImage>();

            // On a validation error the list stays empty, so no document type is stored.
            try
            {
                LoginInfo loginInfo = getLoginInfo();
                CatDocumentImageBLL catDocumentBLL = new CatDocumentImageBLL(loginInfo);
                lstDocumentImages = catDocumentBLL.Select(cat);
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }

            // Only an unambiguous single match is stored. With zero or several matches,
            // Session["tmpDocumentType"] keeps any earlier value.
            if (lstDocumentImages.Count == 1)
            {
                Session["tmpDocumentType"] = lstDocumentImages[0].IdCatalog;
            }
        }

        /// <summary>
        /// Loads the detail rows of the invoice whose id is in HiddenFieldIdTPSInvoice, binds them
        /// to the grid and sums them. For example, rows with Total 100 and 50 and Impuesto 16 and 8
        /// give $150, $24 and $174, then UpdateTotals(150, 24).
        /// </summary>
        private bool LoadTPSInvoiceDetails()
        {
            try
            {
                decimal total = 0;
                decimal taxes = 0;

                TPSInvoiceDetailBLL tpsInvoiceDetailBll = new TPSInvoiceDetailBLL(getLoginInfo());
                TPSInvoiceDetailFinder tpsInvoiceDetailFinder = new TPSInvoiceDetailFinder();
                tpsInvoiceDetailFinder.IdTPSInvoice = Convert.ToInt32(HiddenFieldIdTPSInvoice.Value);
                IList<TPSInvoiceDetail> tpsInvoiceDetailList = tpsInvoiceDetailBll.Select(tpsInvoiceDetailFinder);
                FillObjects.FillOboutGrid(this.gridTPSInvoiceDetails, tpsInvoiceDetailList, Session["culture"].ToString());
                foreach (TPSInvoiceDetail tpsInvoiceDetail in tpsInvoiceDetailList)
                {
                    total += tpsInvoiceDetail.Total;
                    taxes += tpsInvoiceDetail.Impuesto;
                }

                labelAmountDetails.InnerText = string.Format("{0:C}", total);
                labelTaxesDetails.InnerText = string.Format("{0:C}", taxes);
                labelTotalDetails.InnerText = string.Format("{0:C}", total + taxes);
                // Receives the subtotal before taxes. UpdateTotals adds the taxes and the
                // retention and advance adjustments itself.
                UpdateTotals(total, taxes);

                return true;
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
                return false;
            }
        }

        /// <summary>
        /// Shows the owning entity and the address of a supplier location and stores its id. It
        /// returns false for null input or a validation error.
        /// </summary>
        private bool UpdateSupplier(Ubicacion SupplierLocation)
        {
            if (SupplierLocation != null)
            {
                try
                {
                    // Login info is read straight from Session["objLoginInfo"] here, while the
                    // other methods call getLoginInfo.
                    EntidadBLL entidadBLL = new EntidadBLL((LoginInfo)Session["objLoginInfo"]);
                    EntidadFinder entidadFndr = new EntidadFinder();
                    entidadFndr.IdEntidad = SupplierLocation.IdEntidad;
                    Entidad entidad = entidadBLL.Select(entidadFndr)[0];

                    lblNumberSupplier.InnerText = entidad.NumeroEntidad;
                    lblCompanyNameSupplier.InnerText = entidad.RazonSocial;
                    lblTaxIDSupplier.InnerText = entidad.RFC;
                    lblLocationTypeSupplier.InnerText = SupplierLocation.TipoUbicacion;
                    lblAddressSupplier.InnerText = SupplierLocation.Domicilio;
                    // Zip code and city share one label, for example "12345-Springfield".
                    lblCityZipCodeSupplier.InnerText = SupplierLocation.CP + "-" + SupplierLocation.Ciudad;
                    lblStateSupplier.InnerText = SupplierLocation.Estado;
                    lblCountrySupplier.InnerText = SupplierLocation.Pais;
                    // The text box is replaced with the location number and the hidden field with
                    // its id, so a later save stores the id rather than free text.
                    txtSupplierLocation.Text = SupplierLocation.NumeroUbicacion;
                    hdnIdSupplierLocation.Value = SupplierLocation.IdUbicacion.ToString();
                }
                catch (SupplyTrackValidationException stvEx)
                {
                    LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
                    return false;
                }

                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// Customer counterpart of UpdateSupplier. It fills the customer labels and
        /// hdnIdCustomerLocation from the location and its owning entity.
        /// </summary>
        private bool UpdateCustomer(Ubicacion CustomerLocation)
        {
            if (CustomerLocation != null)
            {
                try
                {
                    EntidadBLL entidadBLL = new EntidadBLL(getLoginInfo());
                    EntidadFinder entidadFndr = new EntidadFinder();
                    entidadFndr.IdEntidad = CustomerLocation.IdEntidad;
                    Entidad entidad = entidadBLL.Select(entidadFndr)[0];

                    lblNumberCustomer.InnerText = entidad.NumeroEntidad;
                    lblCompanyNameCustomer.InnerText = entidad.RazonSocial;
                    lblTaxIDCustomer.InnerText = entidad.RFC;
                    lblLocationTypeCustomer.InnerText = CustomerLocation.TipoUbicacion;
                    lblAddressCustomer.InnerText = CustomerLocation.Domicilio;
                    lblCityZipCodeCustomer.InnerText = CustomerLocation.CP + "-" + CustomerLocation.Ciudad;
                    lblStateCustomer.InnerText = CustomerLocation.Estado;
                    lblCountryCustomer.InnerText = CustomerLocation.Pais;
                    txtCustomerLocation.Text = CustomerLocation.NumeroUbicacion;
                    hdnIdCustomerLocation.Value = CustomerLocation.IdUbicacion.ToString();
                }
                catch (SupplyTrackValidationException stvEx)
                {
                    LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
                    return false;
                }

                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Loads the currency catalog for the login culture into the dropdown, along with resource
        /// texts for the all-items and no-records entries.
        /// </summary>
        protected void Fill_Currencies()
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                CatCurrencyBLL catCurrencyBLL = new CatCurrencyBLL(loginInfo);
                CatalogFinder cat = new CatalogFinder();
                cat.Culture = loginInfo.Culture;
                IList<CatCurrency> lstCatCurrencies = new List<CatCurrency>();
                lstCatCurrencies = catCurrencyBLL.Select(cat);
                DropDownListCurrency.Fill(lstCatCurrencies, "Name", "IdCatalog", Resources.SupplyTrack.AllItemsCmb
                    , Resources.SupplyTrack.NoRecords);
            }
            catch (SupplyTrackValidationException stvEx)
            {
                // Rethrown so the caller, Page_Load, shows the message in its own catch.
                throw stvEx;
            }
        }

        /// <summary>
        /// When the selected currency value is "7290" the subtotal is shown unconverted, otherwise
        /// it is multiplied by the conversion text box value. For example, subtotal 150 with factor
        /// 0.05 gives 7.50.
        /// </summary>
        protected void UpdateTotals(decimal subtotal, decimal taxes)
        {
            if (DropDownListCurrency.SelectedValue == "7290")
                labelValueinDollarsTotals.InnerText = string.Format("{0:C}", subtotal);
            else
            {
                decimal conversionFactor = Convert.ToDecimal(TextBoxCurrencyConversion.Text);
                labelValueinDollarsTotals.InnerText = string.Format("{0:C}", subtotal * conversionFactor);
            }
            labelSubtotalTotals.InnerText = string.Format("{0:C}", subtotal);
            labelTaxesTotals.InnerText = string.Format("{0:C}", taxes);
            // Total = subtotal + taxes + retentions - advance payment. For example, 150 + 24 + 10
            // - 20 = 164.
            decimal total = subtotal + taxes;
            // Each adjustment applies only if its text is an unsigned decimal such as "10" or
            // "2.5". Values like "-5" or "1,000" fail the pattern and are silently ignored.
            if (Regex.IsMatch(TextBoxRetentions.Text, "^\\d+(\\.\\d+)?$")) total += Convert.ToDecimal(TextBoxRetentions.Text);
            if (Regex.IsMatch(TextBoxAdvancePayment.Text, "^\\d+(\\.\\d+)?$")) total -= Convert.ToDecimal(TextBoxAdvancePayment.Text);
            labelTotalTotals.InnerText = string.Format("{0:C}", total);
            // Asks the totals update panel to re-render so partial postbacks show the new figures.
            UpdatePanelTotals.Update();
        }

        /// <summary>
        /// Resolves a supplier location from one of three sources, in order: the postback event
        /// argument, the hidden id, or the typed location number. Filter "P" is applied to the
        /// entity type.
        /// </summary>
        protected void btnValidateSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                IList<Ubicacion> supplierLocationList = new List<Ubicacion>();
                ubicacionFinder.Culture = loginInfo.Culture;
                ubicacionFinder.IdCompany = loginInfo.IdCompany;
                ubicacionFinder.TipoEntidad = "P";
                // The event argument is a comma-separated list whose first element is the location
                // id, so "57,abc" selects id 57. The value "Details" is excluded from this branch.
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty) && Request.Params[postEventArgumentID] != "Details" )
                {
                    string[] aux = Request.Params[postEventArgumentID].Trim().Split(new char[] { ',' });
                    ubicacionFinder.IdUbicacion = Convert.ToInt32(aux[0]);
                }
                else if (hdnIdSupplierLocation.Value != "-1" && hdnIdSupplierLocation.Value != string.Empty)
                    ubicacionFinder.IdUbicacion = int.Parse(hdnIdSupplierLocation.Value);
                else
                    ubicacionFinder.NumeroUbicacion = txtSupplierLocation.Text;
                supplierLocationList = ubicacionBLL.Select(ubicacionFinder);
                // Labels update only on exactly one match. Zero or several matches leave the
                // previous supplier shown.
                if (supplierLocationList.Count == 1)
                {
                    hdnIdSupplierLocation.Value = supplierLocationList[0].IdUbicacion.ToString();
                    UpdateSupplier(supplierLocationList[0]);
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }
        /// <summary>
        /// Resolves a customer location. Unless Session["Tipo"] is "C", the search is limited to
        /// locations of the session's own entity.
        /// </summary>
        protected void btnValidateCustomer_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = getLoginInfo();

                UbicacionBLL ubicacionBLL = new UbicacionBLL(loginInfo);
                UbicacionFinder ubicacionFinder = new UbicacionFinder();
                IList<Ubicacion> customerLocationList = new List<Ubicacion>();
                // The unboxing cast needs Session["idEntidad"] to hold an int.
                int idEntidad = (int)Session["idEntidad"];
                ubicacionFinder.Culture = loginInfo.Culture;
                ubicacionFinder.IdCompany = loginInfo.IdCompany;
                if (Session["Tipo"].ToString() != "C")
                    ubicacionFinder.IdEntidadUbicacion = idEntidad;

                // The "FromPopUp" argument and a filled hidden field both resolve by the id in
                // hdnIdCustomerLocation. The typed number is used only when no id is known.
                if (Request.Params[postEventArgumentID] != null && !Request.Params[postEventArgumentID].Equals(string.Empty) && Request.Params[postEventArgumentID] == "FromPopUp")
                    ubicacionFinder.IdUbicacion = Convert.ToInt32(hdnIdCustomerLocation.Value);
                else if (hdnIdCustomerLocation.Value != "-1" && hdnIdCustomerLocation.Value != string.Empty)
                    ubicacionFinder.IdUbicacion = int.Parse(hdnIdCustomerLocation.Value);
                else
                    ubicacionFinder.NumeroUbicacion = txtCustomerLocation.Text;
                customerLocationList = ubicacionBLL.Select(ubicacionFinder);
                // As with suppliers, only a single match updates the customer fields.
                if (customerLocationList.Count == 1)
                {
                    hdnIdCustomerLocation.Value = customerLocationList[0].IdUbicacion.ToString();
                    UpdateCustomer(customerLocationList[0]);
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }

        /// <summary>
        /// Recomputes totals from the details first, then saves. The save reads labelTotalTotals,
        /// so this order keeps the stored services value equal to the new total.
        /// </summary>
        protected void ButtonRefreshDetails_Click(object sender, EventArgs e)
        {
            try
            {
                LoadTPSInvoiceDetails();
                ButtonSave_Click(this.btnSave, new EventArgs());
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }

        /// <summary>
        /// Parses the invoice date, falling back to now on failure, and fills both rate boxes for
        /// the selected currency on that date.
        /// </summary>
        protected void DropDownListCurrency_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                CatCurrencyBLL currencyBLL = new CatCurrencyBLL(getLoginInfo());
                CatCurrency currency = new CatCurrency();
                DateTime date;
                try { date = DateTime.Parse(TextBoxDate.Text); }
                catch { date = DateTime.Now; }
                currency = currencyBLL.SelectCurrency(Convert.ToInt32(DropDownListCurrency.SelectedValue), date);
                TipoCambioBLL exchangeRateBLL = new TipoCambioBLL(getLoginInfo());

                // currency.Factor goes to TextBoxCurrencyConversion, which is saved as TipoCambio
                // and used by UpdateTotals. The dated exchange rate goes to TextBoxExchangeRate,
                // which is saved as FactorMoneda.
                TextBoxCurrencyConversion.Text = currency.Factor.ToString();
                TextBoxExchangeRate.Text = exchangeRateBLL.SelectExchangeRate(date).TipoDeCambio.ToString();
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }

        #region gridTaxes events

        /// <summary>
        /// Writes an edited tax row back as active and non-template, then recalculates the amount
        /// of that tax on the detail whose id is in HiddenIDTPSDetail, using the new rate.
        /// </summary>
        protected void grdTaxes_update(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                // Rows without an IdTax are ignored.
                if (e.Record["IdTax"] != null)
                {
                    TaxBLL taxBll = new TaxBLL(getLoginInfo());
                    Tax tax = new Tax();

                    tax.IdTax = Convert.ToInt32(e.Record["IdTax"]);
                    tax.Active = true;
                    tax.FinalEffectiveDate = DateTime.Parse(e.Record["FinalEffectiveDate"].ToString());
                    tax.InitialEffectiveDate = DateTime.Parse(e.Record["InitialEffectiveDate"].ToString());
                    tax.Name = e.Record["Name"].ToString();
                    tax.Rate = Convert.ToDecimal(e.Record["Rate"]);
                    tax.Rounding = Convert.ToBoolean(e.Record["Rounding"]);
                    tax.Template = false;
                    tax.TaxOverTax = Convert.ToBoolean(e.Record["TaxOverTax"]);

                    taxBll.Update(tax);

                    RelTPSInvoiceDetailTaxesBLL relTPSDetaiTaxBll = new RelTPSInvoiceDetailTaxesBLL(getLoginInfo());
                    // A false result becomes a validation exception, so it reaches the error label
                    // through the catch below.
                    if (!relTPSDetaiTaxBll.UpdateImporte(tax.Rate, Convert.ToInt32(HiddenIDTPSDetail.Value), tax.IdTax))
                        throw new SupplyTrackValidationException("Error al Actualizar el Importe");
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }

        /// <summary>
        /// Removes only the link between the current detail and the tax, and reports failure as a
        /// validation error.
        /// </summary>
        protected void grdTaxes_DeleteCommand(object sender, Obout.Grid.GridRecordEventArgs e)
        {
            try
            {
                RelTPSInvoiceDetailTaxesBLL relTPSDetaiTaxBll = new RelTPSInvoiceDetailTaxesBLL(getLoginInfo());
                if (!relTPSDetaiTaxBll.DeleteRelTPSInvoiceTax(Convert.ToInt32(HiddenIDTPSDetail.Value), Convert.ToInt32(e.Record["IdTax"])))
                    throw new SupplyTrackValidationException("Error al Eliminar el Detalle");
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }

        /// <summary>
        /// Reloads the tax grid for the detail whose id is in HiddenIDTPSDetail, so that field must
        /// hold a numeric id before a rebind.
        /// </summary>
        protected void grdTaxes_Rebind(object sender, EventArgs e)
        {
            try
            {
                int id = Convert.ToInt32(HiddenIDTPSDetail.Value);

                TPSInvoiceDetailBLL tpsDetBll = new TPSInvoiceDetailBLL(getLoginInfo());
                IList<Tax> taxList = tpsDetBll.SelectTaxes(id);

                this.grdTaxes.DataSource = taxList;
                grdTaxes.DataBind();
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }

        #endregion
        #region grdSCMInvoice events
        protected void grdSCMInvoice_RowDataBound(object sender, GridViewRowEventArgs e)
        {
            try
            {
                // Header and footer rows carry no data item, so only data rows get a link.
                if (e.Row.RowType == DataControlRowType.DataRow)
                {
                    FacturaCompra facturaCompra = e.Row.DataItem as FacturaCompra;
                    LinkButton lnkInvoice = (LinkButton)e.Row.FindControl("lkbInvoice");
                    // The link opens that purchase invoice in a popup, built from its IdFactura
                    // and the application root URL.
                    lnkInvoice.OnClientClick = Script.SCMInvoicePopUpLink(facturaCompra.IdFactura, this.ResolveUrl("~"));
                }
            }
            catch (SupplyTrackValidationException stvEx)
            {
                LabelError.Text = getSupplyTrackErrorMessage(stvEx.Message);
            }
        }
        #endregion
    }
}
