/*
 * Backs a pop-up page that adds or edits one line item of a purchase or sale invoice, choosing the
 * purchase or sale path mostly by whether the Sale query key is present. On the first request
 * Page_Load copies the invoice header into hidden fields and ViewState, seeds empty JSON lists for
 * taxes in hidden fields and for serial numbers in Session["NewSerialNumbersLst"], then fills the
 * form through loadItem, loadItemCFD or FillTaxes; later postbacks re-apply permissions and locks
 * from those stored values. Tax edits build up in the JSON lists and reach the database only when
 * grdTaxes_update receives an AddDetail record, while deleting a stored serial hits the database
 * at once. Several grid handlers report their outcome by throwing an Exception whose message
 * starts with a tag such as grdTaxes_delete&= followed by serialized lists. Static web methods let
 * browser script resolve a typed part or model number into an enriched Parte or Modelo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using Obout.Grid;
using Obout.Ajax.UI.HTMLEditor;
using Resources;
using System.Data;
using System.Web.Services;
using System.Collections;
using SupplyTrack.WEB.Security;
using SupplyTrack.WEB.Controls;
using System.Web.Script.Serialization;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddEditInvoiceItem : SupplyTrackPage
    {
        /// <summary>
        /// Flags an invoice of miscellaneous type. It lives in ViewState so it survives postbacks,
        /// and grdTaxes_update reads it to call ApplyMiscelaneousDetail after a new line is
        /// inserted. It reads false until Page_Load sets it on the first request.
        /// </summary>
        public bool Miscelaneous
        {
            // The null-coalescing default covers reads before any value is stored, so the unboxing
            // cast to bool never receives null.
            get { return (bool)(ViewState["Miscelaneous"] ?? false); }
            set { ViewState["Miscelaneous"] = value; }
        }

        /// <summary>
        /// True when the loaded invoice's ModoCreacion is 'F'. It is kept in ViewState and mirrored
        /// into hdnInvoiceCreatedManually as "F" or "O", so browser-side code can read the same
        /// flag.
        /// </summary>
        public bool InvoiceCreatedManually
        {
            get { return (bool)(ViewState["InvoiceCreatedManually"] ?? false); }
            set { ViewState["InvoiceCreatedManually"] = value; }
        }

        /// <summary>
        /// Page Load method
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LoginInfo loginInfo;
            try
            {
                // Cleared on every request so a message from an earlier postback does not linger;
                // later steps in this method may set it again.
                lblMessage.Text = string.Empty;
                loginInfo = getLoginInfo();
                // Must run before LoadDDL: LoadDDL fills the item category list only while
                // ddlItemCategory is still visible, and this call hides it when the company
                // setting turns it off.
                ShowItemCategory();
                // Runs on every request. LoadDDL itself decides which lists are rebuilt on each
                // postback (package, item category) and which only on the first request (country,
                // units of measure).
                LoadDDL();
                int tmpIdInvoice;
                // Everything in this block runs once per page instance; later postbacks depend on
                // the hidden fields, ViewState properties and Session list that it sets up.
                if (!IsPostBack)
                {
                    // The window title comes from the resource file, so it follows the user's
                    // culture.
                    Title = Resources.SupplyTrack.InvoiceDetail;
                    // A missing IdInvoice or the value -1 skips the whole loading step, which
                    // leaves the hidden fields with whatever values the markup gives them.
                    if (Request.QueryString["IdInvoice"] != null && Request.QueryString["IdInvoice"].ToString() != "-1")
                    {
                        // The TryParse result is ignored, so a non-numeric id leaves tmpIdInvoice
                        // at 0 and that 0 is what the Select calls below receive.
                        int.TryParse(Request.QueryString["IdInvoice"].ToString(), out tmpIdInvoice);
                        try
                        {
                            if (Request.QueryString["IdTipoMaterial"] != null)
                            {
                                // Kept for registerScripts, which appends it to every part and
                                // model search pop-up URL as IdTipoMaterial.
                                hdnIdTipoMaterial.Value = Request.QueryString["IdTipoMaterial"].ToString();
                            }

                            // The mere absence of the Sale key selects the purchase path here; any
                            // value present, even False, selects the sale path.
                            if (Request.QueryString["Sale"] == null)
                            {
                                // Purchase path: the header is read through FacturaCompraBLL with
                                // the current login.
                                FacturaCompraBLL Purchase = new FacturaCompraBLL(getLoginInfo());
                                FacturaCompra Invoice = Purchase.Select(tmpIdInvoice);
                                // The header ids go into hidden fields so later postbacks and
                                // browser script can use them without reloading the invoice;
                                // FillTaxes, loadItemCFD and the search pop-ups all read these
                                // fields.
                                hdnIdInvoice.Value = Invoice.IdFactura.ToString();
                                hdnIdLocationSupplier.Value = Invoice.IdUbicacionProveedor.ToString();
                                hdnIdLocationCustomer.Value = Invoice.IdUbicacionCliente.ToString();
                                hdnIdSupplier.Value = Invoice.IdProveedor.ToString();
                                hdnIdCustomer.Value = Invoice.IdCliente.ToString();
                                // Status and authorization are stored in ViewState-backed
                                // properties so NotEdit can run on every postback with the values
                                // loaded the first time.
                                strStatusInvoice = Invoice.IndicadorEstado;
                                strAuthorizedInvoice = Invoice.Status;

                                // A purchase invoice with status F is treated as authorized
                                // whatever its Status holds, so NotEdit will lock the form; the
                                // sale path below has no such override.
                                if (strStatusInvoice == "F")
                                {
                                    strAuthorizedInvoice = '1';
                                }

                                InvoiceCreatedManually = (Invoice.ModoCreacion == 'F') ? true : false;
                                hdnInvoiceCreatedManually.Value = InvoiceCreatedManually ? "F" : "O";
                                // A null TypeMiscelaneous counts as not miscellaneous.
                                Miscelaneous = Invoice.TypeMiscelaneous.HasValue ? Invoice.TypeMiscelaneous.Value : false;
                                // bool.ToString writes True or False into the hidden field.
                                hdnMiscelaneous.Value = Miscelaneous.ToString();

                                // Only a warning: the page still loads when the supplier has no
                                // miscellaneous parts. The true argument makes
                                // ExistsMaterialMiscelaneousType search purchase parts instead of
                                // sale models.
                                if (Miscelaneous)
                                    if (!ExistsMaterialMiscelaneousType(Invoice.IdProveedor, true))
                                        lblMessage.Text = Resources.SupplyTrack.TheresNotMiscelaneousMaterial;
                            }
                            else
                            {
                                // Sale path: the same header fields are read from the sale
                                // invoice, and the rate and value-added inputs that only sales use
                                // are made visible.
                                FacturaVentaBLL FacturaVentaBLL = new FacturaVentaBLL(getLoginInfo());
                                FacturaVenta Factura = FacturaVentaBLL.Select(tmpIdInvoice);

                                hdnIdInvoice.Value = Factura.IdFactura.ToString();
                                hdnIdLocationSupplier.Value = Factura.IdUbicacionProveedor.ToString();
                                hdnIdLocationCustomer.Value = Factura.IdUbicacionCliente.ToString();
                                hdnIdSupplier.Value = Factura.IdProveedor.ToString();
                                hdnIdCustomer.Value = Factura.IdCliente.ToString();
                                strStatusInvoice = Factura.IndicadorEstado;
                                strAuthorizedInvoice = Factura.Status;
                                txtValueAdded.Visible = true;
                                txtRate.Visible = true;
                                ValueAddOrRate.Visible = true;
                                InvoiceCreatedManually = (Factura.ModoCreacion == 'F') ? true : false;
                                hdnInvoiceCreatedManually.Value = InvoiceCreatedManually ? "F" : "O";
                                Miscelaneous = Factura.TypeMiscelaneous.HasValue ? Factura.TypeMiscelaneous.Value : false;
                                hdnMiscelaneous.Value = Miscelaneous.ToString();

                                // The false argument makes ExistsMaterialMiscelaneousType search
                                // models by customer instead of purchase parts by supplier.
                                if (Miscelaneous)
                                    if (!ExistsMaterialMiscelaneousType(Factura.IdProveedor, false))
                                        lblMessage.Text = Resources.SupplyTrack.TheresNotMiscelaneousMaterial;

                                // Defaults a sale line to the rate option; loadItem later flips
                                // the choice when an existing line has no stored rate.
                                rbl_Rate.Items[0].Selected = true;
                            }

                            // Seeds every JSON list with an empty array, so later Deserialize
                            // calls on these hidden fields and on the Session entry find a valid
                            // list instead of empty text.
                            JavaScriptSerializer jss = new JavaScriptSerializer();
                            hdnDeletedOriginalSerialNumbersLst.Value = jss.Serialize(new List<PartModelSerialNumber>());
                            hdnNewSerialNumbersLst.Value = jss.Serialize(new List<PartModelSerialNumber>());
                            // The serial list lives in Session rather than a hidden field because
                            // server handlers such as SerialNumbers_insert,
                            // grdSerialNumbers_delete and grdTaxes_update read and rewrite it.
                            // Session is shared by all pages of one user session, so two pop-ups
                            // open at once share this key.
                            Session["NewSerialNumbersLst"] = jss.Serialize(new List<PartModelSerialNumber>());
                            // hdnCurrentTaxesLst holds the taxes shown in the grid; the delete,
                            // new and update lists record the changes that grdTaxes_update applies
                            // to the database when the line is saved.
                            hdnCurrentTaxesLst.Value = jss.Serialize(new List<Tax>());
                            hdnDeleteOriginalTaxesLst.Value = jss.Serialize(new List<Tax>());
                            hdnNewTaxesLst.Value = jss.Serialize(new List<Tax>());
                            hdnUpdateTaxesLst.Value = jss.Serialize(new List<Tax>());
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            // A validation failure while loading the header is shown to the user,
                            // and the detail loading below still runs.
                            lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                            UpdatePanelLblMessage.Update();
                        }
                        // Chooses how to fill the form: an existing line by idInvoiceDetail, a
                        // line prefilled from a CFD detail by IdDetailCFD (which wins when both
                        // keys are present), or a new line with the taxes that apply between the
                        // two locations.
                        if (Request.QueryString["idInvoiceDetail"] != null && Request.QueryString["IdDetailCFD"] == null)
                        {
                            // Set here before loadItem; loadItem sets it again from the loaded
                            // record, and NotEdit, the serial handlers and the save path all parse
                            // this field.
                            hdnIdInvoiceDetail.Value = Request.QueryString["idInvoiceDetail"].ToString();
                            loadItem(int.Parse(Request.QueryString["idInvoiceDetail"].ToString()));
                        }
                        else if (Request.QueryString["IdDetailCFD"] != null)
                        {
                            // int.Parse requires IdDetailCFD to be numeric; the validation catch
                            // at the end of the method does not handle a FormatException.
                            loadItemCFD(int.Parse(Request.QueryString["IdDetailCFD"].ToString()));
                        }
                        else
                            FillTaxes(int.Parse(hdnIdLocationSupplier.Value), int.Parse(hdnIdLocationCustomer.Value));
                    }
                    // Browser name and major version are copied into hidden fields on the first
                    // request only.
                    System.Web.HttpBrowserCapabilities browser = Request.Browser;
                    string vIdControl = hdnBrowser.ClientID;
                    hdnBrowser.Value = browser.Browser;
                    hdnBrowserVersion.Value = browser.MajorVersion.ToString();
                }
                // Runs on every request; each script block is registered only if its key is not
                // yet registered, so repeated calls within a request add nothing.
                registerScripts();

                // Without the update key the page is in add mode and none of the permission checks
                // below run.
                if (Request.QueryString["update"] == null)
                {
                }
                else
                {
                    bool tmpUpdate;
                    // An update value that is not a valid Boolean skips both the true and the
                    // false branch.
                    if (Boolean.TryParse(Request.QueryString["update"], out tmpUpdate))
                    {
                        if (tmpUpdate)
                        {
                            // Sale editing: each role code checked here gates one group of inputs,
                            // and a user without it gets that group disabled.
                            if (Request.QueryString["Sale"] != null)
                            {
                                // Role checks use the current login; IsInRole receives the code as
                                // text.
                                SecurityBLL security = new SecurityBLL(getLoginInfo());
                                if (!security.IsInRole("1608"))
                                    txtReferenceNumber.Enabled = false;
                                if (!security.IsInRole("1785"))
                                    cmbUMT.Enabled = false;

                                // Needs hdnIdInvoice to hold a number; it was set on the first
                                // request and returns with the posted form.
                                int IdFactura = int.Parse(hdnIdInvoice.Value);

                                // Without this role every weight input and the show-weight option
                                // are locked together.
                                if (!security.IsInRole("1611"))
                                {
                                    txtNetWeight.Enabled = false;
                                    txtPackagePercentWeight.Enabled = false;
                                    txtWeight.Enabled = false;
                                    rblShowWeight.Enabled = false;
                                }

                                FacturaVenta Factura = null;
                                try
                                {
                                    // A fresh read of the sale invoice so the open status check
                                    // uses current data rather than the ViewState copy.
                                    Factura = new FacturaVentaBLL(getLoginInfo()).Select(IdFactura);
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                                    UpdatePanelLblMessage.Update();
                                }

                                // Factura stays null when the select failed validation, so the
                                // unlock below is skipped.
                                if (Factura != null)
                                {
                                    // Only an open invoice (status O) unlocks the quantities and,
                                    // for sales, the unit price, which loadItem had made
                                    // read-only.
                                    if (Factura.IndicadorEstado == "O")
                                    {
                                        txtCMUQuantity.ReadOnly = false;
                                        txtPMUQuantity.ReadOnly = false;
                                        txtUnitaryPrice.ReadOnly = false;
                                    }
                                }
                            }
                            else
                            {
                                // Purchase editing mirrors the sale branch with its own role
                                // codes; the unit price is not unlocked here.
                                SecurityBLL security = new SecurityBLL(getLoginInfo());
                                if (!security.IsInRole("1607"))
                                    txtReferenceNumber.Enabled = false;
                                if (!security.IsInRole("1784"))
                                    cmbUMT.Enabled = false;

                                int IdFactura = int.Parse(hdnIdInvoice.Value);

                                if (!security.IsInRole("1610"))
                                {
                                    txtNetWeight.Enabled = false;
                                    txtPackagePercentWeight.Enabled = false;
                                    txtWeight.Enabled = false;
                                    rblShowWeight.Enabled = false;
                                }

                                FacturaCompra Factura = null;
                                try
                                {
                                    Factura = new FacturaCompraBLL(getLoginInfo()).Select(IdFactura);
                                }
                                catch (SupplyTrackValidationException ex)
                                {
                                    lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                                    UpdatePanelLblMessage.Update();
                                }

                                if (Factura != null)
                                {
                                    // Same open-status rule as the sale branch, limited to the CMU
                                    // and PMU quantities.
                                    if (Factura.IndicadorEstado == "O")
                                    {
                                        txtCMUQuantity.ReadOnly = false;
                                        txtPMUQuantity.ReadOnly = false;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // In view mode (update=false) the add button is disabled in the
                            // browser. HabilitarCamposCOVE registers a script under the same key
                            // to re-enable it, but only when update is true, so the two never meet
                            // in one request.
                            string disabledBtn = "document.getElementById('btnAddPartModel').disabled = true;";
                            ScriptManager.RegisterStartupScript(this, this.GetType(),
                              "DisabledbtnAddPartModel", disabledBtn, true);
                        }
                    }
                }
                // The serial-number controls are shown on every request; NotEdit and the lock
                // methods below may still disable them.
                TxtSeries.Visible = true;
                grdSerialNumbers.Visible = true;
                ButtonAddSerie.Visible = true;
                ButtonDeleteAllSerie.Visible = true;
                lblSerialNumbersTittle.Visible = true;

                // Runs on every request with the status values saved on the first load, so a
                // finished, authorized invoice stays locked across postbacks.
                NotEdit(strStatusInvoice, strAuthorizedInvoice);
                // Keeps the rate and value-added inputs and their validators in step with the
                // radio choice on every request, the same toggle rbl_Rate_OnSelectedIndexChanged
                // applies when the choice changes.
                if (rbl_Rate.Items[0].Selected)
                {
                    txtRate.Enabled = true;
                    rexpRate.Enabled = true;
                    txtValueAdded.Enabled = false;
                    rexpValueAdded.Enabled = false;
                }
                else
                {
                    txtRate.Enabled = false;
                    rexpRate.Enabled = false;
                    txtValueAdded.Enabled = true;
                    rexpValueAdded.Enabled = true;
                }

                #region Percent Weight

                // A company without a settings row leaves ShowWeightAs as '\0', which takes the
                // else branch and shows the percent-weight row.
                SettingsBLL setBLL = new SettingsBLL(loginInfo);
                char ShowWeightAs = '\0';
                Objects.Settings setObj = setBLL.SelectCompany(loginInfo.IdCompany);

                if (setObj != null)
                {
                    ShowWeightAs = setObj.ShowWeightAs;
                }

                // With 'Q' the show-weight option and the percent row are hidden; any other value
                // resets the show-weight option to 1 on every request, shows the percent row and
                // disables the net-weight input.
                if (ShowWeightAs == 'Q')
                {
                    tdrblshowweight.Visible = false;
                    TrPercentWeight.Visible = false;
                }
                else
                {
                    rblShowWeight.SelectedValue = "1";
                    TrPercentWeight.Visible = true;
                    TrPercentWeight.Disabled = false;
                    txtNetWeight.Enabled = false;
                }
                #endregion

                // Pushes the message panel so any text set above reaches the browser during a
                // partial postback.
                UpdatePanelLblMessage.Update();

                #region Review Modulation Status
                // An invoice reported by IsFacturaModulated gets its customs-related inputs
                // locked; ids of zero or less skip the check.
                if (Request.QueryString["IdInvoice"] != null)
                {
                    FacturaBLL facturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                    // int.Parse throws on a non-numeric IdInvoice; the catch below handles only
                    // validation exceptions.
                    int idInvoice = int.Parse(Request.QueryString["IdInvoice"]);

                    if (idInvoice > 0)
                        if (facturaBLL.IsFacturaModulated(idInvoice))
                            BloquearCamposMercanciaLiberada();
                }
                #endregion
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation failures from any step above end here; the steps after the failing
                // call are skipped, but the hazmat and COVE handling below still run.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                UpdatePanelLblMessage.Update();
            }

            // Outside the try, so it runs even after a caught validation error; it parses
            // hdnIdPartModel and throws if that field is not numeric.
            IsHazmat();

            // Here Sale is true only for the exact text True, unlike the presence checks used
            // earlier in this method.
            bool Sale = false;
            if (Request.QueryString["Sale"] != null)
                if (Request.QueryString["Sale"].ToString() == "True")
                    Sale = true;

            // Boolean.Parse accepts only true or false (case-insensitive) for the update key;
            // anything else throws.
            if (Request.QueryString["IdInvoice"] != null)
            {
                if (Request.QueryString["update"] == null)
                    HabilitarCamposCOVE(int.Parse(Request.QueryString["IdInvoice"].ToString()), false, Sale);
                else
                    HabilitarCamposCOVE(int.Parse(Request.QueryString["IdInvoice"].ToString()), Boolean.Parse(Request.QueryString["update"]), Sale);
            }
        }

        private void HabilitarCamposCOVE(int IdInvoice, bool update, bool Sale)
        {
            // Opens a narrow set of customs fields on an invoice that has a COVE, is not modulated
            // and for which FacturaxPedimentosPagados is false. It first locks the form through
            // NotEdit("F", '1') and then re-enables only the HTS code, PMU, UMT, country of
            // origin, weight and bundle inputs; part identifiers, descriptions, taxes, reference
            // and rate stay locked.
            FacturaBLL facturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());

            // TieneCOVE returns a string, and any non-empty value counts as the invoice having a
            // COVE.
            if (!facturaBLL.IsFacturaModulated(IdInvoice) && !string.IsNullOrEmpty(facturaBLL.TieneCOVE(IdInvoice)))
            {
                if (!facturaBLL.FacturaxPedimentosPagados(IdInvoice))
                {
                    // Passing the finished status forces the full lock, including the read-only
                    // serial template, before the selected fields are reopened below.
                    NotEdit("F", '1');

                    txtHtscode.Enabled = true;
                    ddlPMU.Enabled = true;
                    txtPMUQuantity.Enabled = true;
                    // Clearing ReadOnly matters because loadItem made the PMU quantity read-only
                    // when it loaded the line.
                    txtPMUQuantity.ReadOnly = false;

                    // The UMT unit is reopened only for users holding the role that matches the
                    // invoice direction, the same codes Page_Load checks in update mode.
                    SecurityBLL security = new SecurityBLL(getLoginInfo());
                    if (Sale)
                    {
                        if (security.IsInRole("1785"))
                            cmbUMT.Enabled = true;
                    }
                    else
                    {
                        if (security.IsInRole("1784"))
                            cmbUMT.Enabled = true;
                    }

                    // These inputs reopen whatever NotEdit or the role checks in Page_Load had
                    // disabled.
                    txtCantidadUMT.Enabled = true;
                    ddlCOO.Enabled = true;
                    txtWeight.Enabled = true;
                    txtBundles.Enabled = true;
                    txtBundles.Enabled = true;

                    // The part-supplier number stays locked, and the validate and search buttons
                    // are disabled by startup scripts that look them up by fixed element id.
                    txtPartModelSupplier.Enabled = false;
                    string disabledBtn1 = "document.getElementById('btnValidatePartModelSupplier').disabled = true;";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "DisabledbtnValidatePartModelSupplier", disabledBtn1, true);

                    string disabledBtn2 = "document.getElementById('btnSearchPartModel').disabled = true;";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "DisabledbtnSearchPartModel", disabledBtn2, true);

                    string disabledBtn3 = "document.getElementById('btnValidatePartModel').disabled = true;";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "DisabledbtnValidatePartModel", disabledBtn3, true);

                    string disabledBtn4 = "document.getElementById('btnOpenSearchPartModel').disabled = true;";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "DisabledbtnOpenSearchPartModel", disabledBtn4, true);

                    string disabledTax = "document.getElementById('grdTaxes').disabled = true;";
                    ScriptManager.RegisterStartupScript(this, this.GetType(), "DisabledbtnOpenSearchPartModel", disabledTax, true);

                    // Both description languages stay locked while the COVE rules apply.
                    txtPartModelDescription.Enabled = false;
                    txtPartModelDescriptionEN.Enabled = false;

                    // Turning off ShowFooter removes the grid footer as well as editing.
                    grdTaxes.Enabled = false;
                    grdTaxes.ShowFooter = false;

                    txtReferenceNumber.Enabled = false;

                    // Rate, the rate option and value added are locked together so the sale
                    // pricing choice cannot change.
                    txtRate.Enabled = false;
                    rbl_Rate.Enabled = false;
                    txtValueAdded.Enabled = false;

                    // Re-enables the add button in update mode only.
                    if (update)
                    {
                        string disabledbtnAddPartModel = "document.getElementById('btnAddPartModel').disabled = false;";
                        ScriptManager.RegisterStartupScript(this, this.GetType(), "DisabledbtnAddPartModel", disabledbtnAddPartModel, true);
                    }
                }
            }
        }

        private void NotEdit(string strStatusInvoice, char strAuthorizedInvoice)
        {
            // Locks inputs in two cases: status F with authorization '1', as the comment says, and
            // status O when CheckIfSentERP reports the current line as sent. Other status values
            // change nothing, and nothing here re-enables a control, so locks made by earlier
            // steps persist.
            if (strStatusInvoice == "F" && strAuthorizedInvoice == '1') //Invoice is finished, do not permit edition
            {
                //Deshabilitar campos
                txtItem.Enabled = false;
                txtPartModel.Enabled = false;
                txtCMUQuantity.Enabled = false;
                txtPMUQuantity.Enabled = false;
                txtUnitaryPrice.Enabled = false;
                txtPIN.Enabled = false;
                txtNotas.Enabled = false;
                txtTitle.Enabled = false;
                ddlState.Enabled = false;
                grdReleases.Enabled = false;
                TxtSeries.Enabled = false;
                ButtonAddSerie.Enabled = false;
                ButtonDeleteAllSerie.Enabled = false;
                txtAccessories.Enabled = false;
                txtBrand.Enabled = false;
                txtModel.Enabled = false;
                txtSubmodel.Enabled = false;
                // The page index is saved before the serial grid's third column switches to the
                // ReadOnlyMode template; the grid is rebound on the first request so that template
                // renders.
                grdSerialNumbersPageIndex = grdSerialNumbers.CurrentPageIndex;
                grdSerialNumbers.Columns[2].TemplateSettings.TemplateId = "ReadOnlyMode";
                if (!IsPostBack)
                {
                    grdSerialNumbers.DataBind();
                }
                // Country, package and CMU lists are locked along with the text inputs.
                ddlCOO.Enabled = false;
                ddlPackage.Enabled = false;
                ddlCMU.Enabled = false;
            }
            if (strStatusInvoice == "O")
            {
                // int.Parse expects hdnIdInvoiceDetail to be numeric; a new line carries -1, the
                // value grdSerialNumbers_delete tests for.
                FacturaBLL facturaBLL = new FacturaBLL(SupplyTrackPage.getLoginInfo());
                int idInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                // A line already reported as sent locks a wider set than the finished case, adding
                // reference number, units, UMT, value added, weights and bundles.
                if (facturaBLL.CheckIfSentERP(idInvoiceDetail))
                {
                    txtItem.Enabled = false;
                    txtPartModel.Enabled = false;
                    txtCMUQuantity.Enabled = false;
                    txtPMUQuantity.Enabled = false;
                    txtUnitaryPrice.Enabled = false;
                    txtPIN.Enabled = false;
                    txtNotas.Enabled = false;
                    txtTitle.Enabled = false;
                    ddlState.Enabled = false;
                    grdReleases.Enabled = false;
                    TxtSeries.Enabled = false;
                    ButtonAddSerie.Enabled = false;
                    ButtonDeleteAllSerie.Enabled = false;
                    txtAccessories.Enabled = false;
                    txtBrand.Enabled = false;
                    txtModel.Enabled = false;
                    txtSubmodel.Enabled = false;
                    ddlCOO.Enabled = false;
                    ddlPackage.Enabled = false;
                    ddlCMU.Enabled = false;

                    txtReferenceNumber.Enabled = false;

                    ddlPMU.Enabled = false;
                    txtValueAdded.Enabled = false;
                    txtPartModelSupplier.Enabled = false;
                    cmbUMT.Enabled = false;
                    txtCantidadUMT.Enabled = false;
                    txtBundles.Enabled = false;
                    txtWeight.Enabled = false;
                    txtNetWeight.Enabled = false;
                    ddlPackage.Enabled = false;
                }

            }
        }

        /// <summary>
        /// 
        /// Evento btnValidatePartServer_Click
        /// 
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void btnValidatePartServer_Click(object sender, EventArgs e)
        {
            try
            {
                // Inserts the posted event argument, trimmed, as-is between the parentheses of a
                // browser call to ValidatePart. registerScripts passes this button's client id to
                // the part search pop-ups.
                ScriptManager.RegisterStartupScript(udpButtons, this.GetType(), "PartValitationPopUp", "ValidatePart(" + Request.Params[postEventArgumentID].Trim() + ");", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                // Validation errors are shown on the page instead of propagating out of the
                // postback.
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                UpdatePanelLblMessage.Update();
            }
            // Refreshes the hazmat indicator after the postback, using the part id currently held
            // in hdnIdPartModel.
            IsHazmat();
        }

        /// <summary>
        /// 
        /// Evento btnValidateModelServer_Click
        /// 
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void btnValidateModelServer_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern as the part button, calling the browser function ValidateModel;
                // registerScripts passes this button's client id to the model search pop-ups.
                ScriptManager.RegisterStartupScript(udpButtons, this.GetType(), "ModelValitationPopUp", "ValidateModel(" + Request.Params[postEventArgumentID].Trim() + ");", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                UpdatePanelLblMessage.Update();
            }
            // The hazmat indicator is refreshed after the model postback too.
            IsHazmat();
        }

        /// <summary>
        /// Valida el numero de modelo del cliente
        /// </summary>
        /// <param name="PartModelSupplier">Numero de modelo del cliente.</param>
        /// <param name="idCustomer">Id Customer.</param>
        /// <param name="idTipoMaterial">Id tipo de material.</param>
        [WebMethod]
        public static Modelo validateModelNumberCustomer(string PartModelSupplier, int idCustomer, int idTipoMaterial)
        {
            // Resolves a customer model number to one model for the browser. Exactly one match is
            // returned enriched with its UMT id, fraction number and miscellaneous flag; several
            // matches return the first with NumeroCompania replaced by a marker string; no match
            // returns null. Validation errors are rethrown with the message prepared by
            // getSupplyTrackErrorMessageWebMethod.
            LoginInfo dataInfo = getLoginInfo();

            ModeloBLL modelBLL = new ModeloBLL(dataInfo);
            ParteModeloFinder modelFinder = new ParteModeloFinder();
            // The search is limited to the user's company and the given customer, matching on the
            // customer's model number.
            modelFinder.IdCompania = dataInfo.IdCompany;
            modelFinder.IdCliente = idCustomer;
            modelFinder.WithCustomerSupplier = true;
            modelFinder.NumeroModeloCliente = PartModelSupplier;

            SettingsBLL settingsBLL = new SettingsBLL(dataInfo);
            // The company setting decides which finder field the material type id fills: with MLD
            // it is matched as IdAnexo, otherwise as IdTipoMaterial.
            string MaterialTypeforPN = settingsBLL.SelectMaterialTypePN(dataInfo.IdCompany);

            if (MaterialTypeforPN == "MLD")
            {
                modelFinder.IdAnexo = idTipoMaterial;
            }
            else
            {
                modelFinder.IdTipoMaterial = idTipoMaterial;
            }
            IList<Modelo> modelLst = null;
            CatalogoBLL catBLL = new CatalogoBLL(dataInfo);
            Catalogo objCatalogo;
            try
            {
                modelLst = modelBLL.Select(modelFinder);
                var matTypeMiscelaneousBLL = new MaterialTypeMiscelaneousBLL(dataInfo);
                // Only a single match is enriched; the other outcomes return early below.
                if (modelLst.Count == 1)
                {
                    // umtParte starts as a new object, so when SelectUMT returns no rows the
                    // model's IdUMT is set from that fresh instance.
                    ParteUMT umtParte = new ParteUMT();
                    ParteUMTBLL umtParteBLL = new ParteUMTBLL(getLoginInfo());
                    ParteUMTFinder umtParteFinder = new ParteUMTFinder();
                    // The UMT lookup keys on the part id converted to text.
                    umtParteFinder.PartNumber = modelLst[0].IdParte.ToString();
                    IList<ParteUMT> umtPartes = umtParteBLL.SelectUMT(umtParteFinder);
                    if (umtPartes.Count > 0)
                    {
                        umtParte = umtPartes[0];
                    }
                    if (umtParte != null)
                        modelLst[0].IdUMT = umtParte.IdUMT;
                    FraccionBLL fraccionBll = new FraccionBLL(dataInfo);
                    Fraccion fraccion = new Fraccion();
                    fraccion.IdFraccion = modelLst[0].IdFraccion;
                    // Turns the stored fraction id into its fraction number for display; when no
                    // fraction matches, Fraccion keeps whatever the model already had.
                    IList<Fraccion> fracciones = fraccionBll.Select(fraccion);
                    if (fracciones.Count > 0)
                        modelLst[0].Fraccion = fracciones[0].Fraccion_Number;
                    // The miscellaneous flag is decided per part id by
                    // MaterialTypeMiscelaneousBLL.
                    if (!matTypeMiscelaneousBLL.IsMiscelaneous(modelLst[0].IdParte))
                        modelLst[0].IsMiscelaneousMaterial = false;
                    else
                        modelLst[0].IsMiscelaneousMaterial = true;
                    return modelLst[0];
                }
                else if (modelLst.Count > 1)
                {
                    // The marker in NumeroCompania flags that more than one record matched; the
                    // rest of the object belongs only to the first match.
                    modelLst[0].NumeroCompania = "hayVariosRegistrosVenta";
                    return modelLst[0];
                }
                else
                {
                    return null;
                }
            }
            catch (SupplyTrackValidationException Ex)
            {
                // Rethrows as the same exception type with the message from
                // getSupplyTrackErrorMessageWebMethod.
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }

        }

        /// <summary>
        /// Valida el numero de parte del proveedor
        /// </summary>
        /// <param name="PartModelSupplier">Numero de parte del proveedor.</param>
        /// <param name="idSupplier">Id Supplier.</param>
        /// <param name="idTipoMaterial">Id tipo de material.</param>
        [WebMethod]
        public static Parte validatePartNumberSupplier(string PartModelSupplier, int idSupplier, int idTipoMaterial)
        {
            // Purchase-side counterpart of validateModelNumberCustomer for a supplier part number,
            // with one addition: Descripcion is overwritten with the description of the part's UMC
            // catalog entry when that entry exists.
            LoginInfo dataInfo = getLoginInfo();

            ParteBLL objParteBLL = new ParteBLL(dataInfo);

            ParteModeloFinder parteModeloFinder = new ParteModeloFinder();
            parteModeloFinder.IdCompania = dataInfo.IdCompany;
            parteModeloFinder.IdProveedor = idSupplier;
            parteModeloFinder.WithCustomerSupplier = true;
            // Matches on the supplier's part number within the user's company and the given
            // supplier.
            parteModeloFinder.NumeroParteProveedor = PartModelSupplier;

            SettingsBLL settingsBLL = new SettingsBLL(dataInfo);
            string MaterialTypeforPN = settingsBLL.SelectMaterialTypePN(dataInfo.IdCompany);

            // Same setting-driven choice between IdAnexo and IdTipoMaterial as the customer
            // lookup.
            if (MaterialTypeforPN == "MLD")
            {
                parteModeloFinder.IdAnexo = idTipoMaterial;
            }
            else
            {
                parteModeloFinder.IdTipoMaterial = idTipoMaterial;
            }
            CatalogoBLL catBLL = new CatalogoBLL(dataInfo);
            Catalogo objCatalogo;

            IList<Parte> parteLst = null;
            try
            {
                parteLst = objParteBLL.Select(parteModeloFinder);
                var matTypeMiscelaneousBLL = new MaterialTypeMiscelaneousBLL(dataInfo);
                if (parteLst.Count == 1)
                {
                    ParteUMT umtParte = new ParteUMT();
                    ParteUMTBLL umtParteBLL = new ParteUMTBLL(getLoginInfo());
                    ParteUMTFinder umtParteFinder = new ParteUMTFinder();
                    umtParteFinder.PartNumber = parteLst[0].IdParte.ToString();
                    IList<ParteUMT> umtPartes = umtParteBLL.SelectUMT(umtParteFinder);
                    if (umtPartes.Count > 0)
                    {
                        umtParte = umtPartes[0];
                    }
                    if (umtParte != null)
                        parteLst[0].IdUMT = umtParte.IdUMT;
                    FraccionBLL fraccionBll = new FraccionBLL(dataInfo);
                    Fraccion fraccion = new Fraccion();
                    fraccion.IdFraccion = parteLst[0].IdFraccion;
                    IList<Fraccion> fracciones = fraccionBll.Select(fraccion);
                    if (fracciones.Count > 0)
                        parteLst[0].Fraccion = fracciones[0].Fraccion_Number;
                    // Descripcion here carries the UMC unit description; the part text itself
                    // stays in DescParte.
                    objCatalogo = catBLL.Select(parteLst[0].IdUMC);
                    if (objCatalogo != null)
                        parteLst[0].Descripcion = objCatalogo.Description;
                    if (!matTypeMiscelaneousBLL.IsMiscelaneous(parteLst[0].IdParte))
                        parteLst[0].IsMiscelaneousMaterial = false;
                    else
                        parteLst[0].IsMiscelaneousMaterial = true;
                    return parteLst[0];
                }
                else if (parteLst.Count > 1)
                {
                    // Purchase-side marker for more than one match, set on the first record only.
                    parteLst[0].NumeroCompania = "hayVariosRegistrosCompra";
                    return parteLst[0];
                }
                else
                {
                    return null;
                }
            }
            catch (SupplyTrackValidationException Ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }

        }

        /// <summary>
        /// Valida el numero de parte de compra
        /// </summary>
        /// <param name="txtPartModel">Numero de parte.</param>
        /// <param name="idPart">Id part.</param>
        /// <param name="idSupplier">Id Supplier.</param>
        /// <param name="idTipoMaterial">Id tipo de material.</param>
        [WebMethod]
        public static Parte validatePart(string txtPartModel, int idPart, int idSupplier, int idTipoMaterial)
        {
            // Resolves a company part number, or a part id picked in the search pop-up, for the
            // given supplier. A negative idPart searches by the typed number, otherwise by id.
            // Unlike the supplier-number lookup, the material type always fills IdTipoMaterial;
            // loadItemCFD calls this method directly with -1 for that argument.
            LoginInfo dataInfo = getLoginInfo();

            ParteBLL objParteBLL = new ParteBLL(dataInfo);
            CatalogoBLL catBLL = new CatalogoBLL(dataInfo);
            Parte objParte;

            ParteModeloFinder parteModeloFinder = new ParteModeloFinder();
            parteModeloFinder.IdCompania = dataInfo.IdCompany;
            parteModeloFinder.IdProveedor = idSupplier;
            parteModeloFinder.WithCustomerSupplier = true;
            parteModeloFinder.IdTipoMaterial = idTipoMaterial;
            // Any negative idPart, such as the -1 passed by loadItemCFD, selects the search by
            // company part number.
            if (idPart < 0)
                parteModeloFinder.NumeroParteCompania = txtPartModel;
            else
                parteModeloFinder.IdParteModelo = idPart;

            IList<Parte> parteLst = null;
            try
            {
                parteLst = objParteBLL.Select(parteModeloFinder);
                var matTypeMiscelaneousBLL = new MaterialTypeMiscelaneousBLL(dataInfo);
                if (parteLst.Count == 1)
                {
                    ParteUMT umtParte = new ParteUMT();
                    ParteUMTBLL umtParteBLL = new ParteUMTBLL(getLoginInfo());
                    ParteUMTFinder umtParteFinder = new ParteUMTFinder();
                    umtParteFinder.PartNumber = parteLst[0].IdParte.ToString();
                    IList<ParteUMT> umtPartes = umtParteBLL.SelectUMT(umtParteFinder);
                    if (umtPartes.Count > 0)
                    {
                        umtParte = umtPartes[0];
                    }
                    if (umtParte != null)
                        parteLst[0].IdUMT = umtParte.IdUMT;
                    FraccionBLL fraccionBll = new FraccionBLL(dataInfo);
                    Fraccion fraccion = new Fraccion();
                    fraccion.IdFraccion = parteLst[0].IdFraccion;
                    IList<Fraccion> fracciones;
                    // The fraction query is skipped for parts without a positive fraction id,
                    // leaving Fraccion unchanged.
                    if (parteLst[0].IdFraccion > 0)
                    {
                        fracciones = fraccionBll.Select(fraccion);
                        if (fracciones.Count > 0)
                            parteLst[0].Fraccion = fracciones[0].Fraccion_Number;
                    }
                    if (!matTypeMiscelaneousBLL.IsMiscelaneous(parteLst[0].IdParte))
                        parteLst[0].IsMiscelaneousMaterial = false;
                    else
                        parteLst[0].IsMiscelaneousMaterial = true;
                    return parteLst[0];
                }
                else if (parteLst.Count > 1)
                {
                    // Same purchase marker as the supplier-number lookup.
                    parteLst[0].NumeroCompania = "hayVariosRegistrosCompra";
                    return parteLst[0];
                }
                else
                {
                    return null;
                }
            }
            catch (SupplyTrackValidationException Ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }

        }

        /// <summary>
        /// Valida el numero de modelo de venta
        /// </summary>
        /// <param name="txtPartModel">Numero de modelo.</param>
        /// <param name="idModel">Id model.</param>
        /// <param name="idCustomer">Id Customer.</param>
        /// <param name="idTipoMaterial">Id tipo de material.</param>
        [WebMethod]
        public static Modelo validateModel(string txtPartModel, int idModel, int idCustomer, int idTipoMaterial)
        {
            // Sale-side counterpart of validatePart: a negative idModel searches by
            // NumeroCompania, otherwise by id, within the customer and material type. A single
            // match also gets Descripcion replaced by the UMC catalog description.
            LoginInfo dataInfo = getLoginInfo();

            ModeloBLL modelBLL = new ModeloBLL(dataInfo);
            ParteModeloFinder modelFinder = new ParteModeloFinder();
            CatalogoBLL catBLL = new CatalogoBLL(dataInfo);
            modelFinder.IdCompania = dataInfo.IdCompany;
            modelFinder.IdCliente = idCustomer;
            modelFinder.WithCustomerSupplier = true;
            modelFinder.IdTipoMaterial = idTipoMaterial;
            // The typed model number is matched against NumeroCompania only when no id was chosen.
            if (idModel < 0)
                modelFinder.NumeroCompania = txtPartModel;
            else
                modelFinder.IdParteModelo = idModel;

            IList<Modelo> modelLst = null;
            try
            {
                modelLst = modelBLL.Select(modelFinder);
                var matTypeMiscelaneousBLL = new MaterialTypeMiscelaneousBLL(dataInfo);
                if (modelLst.Count == 1)
                {
                    ParteUMT umtParte = new ParteUMT();
                    ParteUMTBLL umtParteBLL = new ParteUMTBLL(getLoginInfo());
                    ParteUMTFinder umtParteFinder = new ParteUMTFinder();
                    umtParteFinder.PartNumber = modelLst[0].IdParte.ToString();
                    IList<ParteUMT> umtPartes = umtParteBLL.SelectUMT(umtParteFinder);
                    if (umtPartes.Count > 0)
                    {
                        umtParte = umtPartes[0];
                    }
                    if (umtParte != null)
                        modelLst[0].IdUMT = umtParte.IdUMT;
                    FraccionBLL fraccionBll = new FraccionBLL(dataInfo);
                    Fraccion fraccion = new Fraccion();
                    fraccion.IdFraccion = modelLst[0].IdFraccion;
                    IList<Fraccion> fracciones;
                    // As in validatePart, the fraction lookup runs only for a positive fraction
                    // id.
                    if (modelLst[0].IdFraccion > 0)
                    {
                        fracciones = fraccionBll.Select(fraccion);
                        if (fracciones.Count > 0)
                            modelLst[0].Fraccion = fracciones[0].Fraccion_Number;
                    }
                    modelLst[0].Descripcion = catBLL.Select(modelLst[0].IdUMC).Description;
                    if (!matTypeMiscelaneousBLL.IsMiscelaneous(modelLst[0].IdParte))
                        modelLst[0].IsMiscelaneousMaterial = false;
                    else
                        modelLst[0].IsMiscelaneousMaterial = true;
                    return modelLst[0];
                }
                else if (modelLst.Count > 1)
                {
                    // Sale marker for more than one match, set on the first record only.
                    modelLst[0].NumeroCompania = "hayVariosRegistrosVenta";
                    return modelLst[0];
                }
                else
                {
                    return null;
                }
            }
            catch (SupplyTrackValidationException Ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }

        }

        /// <summary>
        /// 
        /// Carga los estados del proveedor
        /// 
        /// </summary>
        [WebMethod]
        public static IList<CatState> stateOptions(int idSupplier)
        {
            // Loads the state catalog filtered by the supplier as IdEntity; loadItem and
            // loadItemCFD call it directly to fill ddlState for vehicle lines.
            LoginInfo dataInfo = getLoginInfo();
            CatStateBLL catStateBLL = new CatStateBLL(dataInfo);
            CatalogFinder catalogFinder = new CatalogFinder();
            catalogFinder.IdEntity = idSupplier;
            try
            {
                return catStateBLL.Select(catalogFinder);
            }
            catch (SupplyTrackValidationException Ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }
        }

        /// <summary>
        /// Carga la información del CFD seleccionado
        /// </summary>
        private void loadItemCFD(int idDetailCFD)
        {
            // Fills the form from a CFD detail. When the CFD line is already linked to an invoice
            // detail, the normal loadItem path runs; otherwise item, quantity and unit price come
            // from the CFD and are made read-only, and the part is resolved by the CFD part number
            // for the invoice's supplier.
            LoginInfo dataInfo = getLoginInfo();
            InvoiceDetailCFDBLL invoiceDetailCFDBLL = new InvoiceDetailCFDBLL(dataInfo);
            InvoiceDetailCFD invoiceDetailCFD = invoiceDetailCFDBLL.Select(idDetailCFD);
            // A positive IdInvoiceDetail means the CFD line was saved before; grdTaxes_update
            // writes this link when a line is created from a CFD.
            if (invoiceDetailCFD.IdInvoiceDetail > 0)
            {
                hdnIdInvoiceDetail.Value = invoiceDetailCFD.IdInvoiceDetail.ToString();
                loadItem(invoiceDetailCFD.IdInvoiceDetail);
            }
            else
            {
                txtItem.Text = invoiceDetailCFD.Item.ToString();
                txtCMUQuantity.Text = invoiceDetailCFD.Quantity.ToString();
                txtCMUQuantity.ReadOnly = true;
                // The custom format prints up to twenty decimals without trailing zeros, so 12.50
                // shows as 12.5.
                txtUnitaryPrice.Text = invoiceDetailCFD.UnitValue.ToString("#.####################");
                txtUnitaryPrice.ReadOnly = true;
                // -1 as idPart makes validatePart search by the CFD part number. A null result
                // leaves the part fields empty; several matches return the first record with the
                // marker in NumeroCompania.
                Parte partModel = validatePart(invoiceDetailCFD.Part, -1, int.Parse(hdnIdSupplier.Value), -1);
                if (partModel != null)
                {
                    txtPartModel.Text = invoiceDetailCFD.Part;
                    // The part id and descriptions go into hidden fields as well, which the save
                    // path and later postbacks read.
                    hdnIdPartModel.Value = partModel.IdParte.ToString();
                    txtPartModelDescription.Text = partModel.DescParte;
                    hdnPartModelDescription.Value = partModel.DescParte;
                    txtPartModelDescriptionEN.Text = partModel.DescParteIngles;
                    hdnPartModelDescriptionEN.Value = partModel.DescParteIngles;
                    PartsXSupplierBLL PartXSupplierBLL = new PartsXSupplierBLL(dataInfo);
                    PartsXSupplierFinder PartsXSupplierFinder = new PartsXSupplierFinder();
                    PartsXSupplierFinder.IdParte = partModel.IdParte;
                    PartsXSupplierFinder.IdProveedor = int.Parse(hdnIdSupplier.Value);
                    PartsXSupplierFinder.Culture = dataInfo.Culture;
                    // Supplier-specific rows supply the factor that converts the CFD quantity into
                    // the PMU quantity.
                    IList<PartsXSupplier> PartsXSupplierLst = PartXSupplierBLL.SelectPartXSupplierFull(PartsXSupplierFinder);
                    // Fraction, CMU and PMU ids are kept in hidden fields; SerialNumbers_insert
                    // later reapplies hdnIdCMU to the CMU list.
                    hdnIdFraction.Value = partModel.IdFraccion.ToString();
                    hdnIdCMU.Value = partModel.IdUMC.ToString();
                    hdnIdPMU.Value = partModel.IdUMP.ToString();
                    if (PartsXSupplierLst.Count > 0)
                    {
                        // The PMU quantity is the CFD quantity divided by the first supplier row's
                        // factor, shown with three decimals: 12 units at factor 4 give 3.000.
                        // Without a supplier row the field stays empty and editable.
                        txtPMUQuantity.Text = (invoiceDetailCFD.Quantity / PartsXSupplierLst[0].MeasurementFactor).ToString("N3");
                        txtPMUQuantity.ReadOnly = true;
                    }

                    // Vehicle parts need PIN, title and title state; the state list is loaded for
                    // the supplier and its first entry is preselected.
                    if (partModel.Vehiculo)
                    {
                        txtPIN.Visible = true;
                        txtTitle.Visible = true;
                        ddlState.Visible = true;
                        ddlState.DataSource = stateOptions(int.Parse(hdnIdSupplier.Value));
                        ddlState.DataBind();
                        ddlState.SelectedIndex = 0;
                    }
                }
            }
        }

        protected void grdSerialNumbers_delete(object sender, GridRecordEventArgs e)
        {
            // Removes one serial from the grid. For a new line (hdnIdInvoiceDetail is -1) only the
            // Session list changes; for a saved line the serial is also deleted from the database
            // when it is stored for this line. The grid is rebound from the updated Session list.
            JavaScriptSerializer jss = new JavaScriptSerializer();

            // Clearing the binding first means the grid shows no rows if a later step throws.
            grdSerialNumbers.DataSource = null;
            grdSerialNumbers.DataBind();
            try
            {
                IList<PartModelSerialNumber> PartModelSerialNumberLst;
                PartModelSerialNumber PartModelSerialNumber;

                if (hdnIdInvoiceDetail.Value == "-1")
                {
                    // A new line keeps all its serials in the Session list only.
                    PartModelSerialNumberLst = jss.Deserialize<List<PartModelSerialNumber>>(Session["NewSerialNumbersLst"].ToString());
                    PartModelSerialNumber = new PartModelSerialNumber();
                    // Line feeds in the grid value become carriage returns, the same normalization
                    // parserSerie applies, so the text can match the stored entries.
                    PartModelSerialNumber.SerialNumber = e.Record["SerialNumber"].ToString().Replace('\n', '\r');
                    // List.Remove locates the entry through the type's Equals method; only the
                    // serial number is set on this probe object.
                    PartModelSerialNumberLst.Remove(PartModelSerialNumber);
                    Session["NewSerialNumbersLst"] = jss.Serialize(PartModelSerialNumberLst);
                    grdSerialNumbers.DataSource = PartModelSerialNumberLst;
                    grdSerialNumbers.DataBind();
                }
                else
                {
                    PartModelSerialNumberBLL PartModelSerialNumberBLL = new PartModelSerialNumberBLL(getLoginInfo());
                    PartModelSerialNumberFinder PartModelSerialNumberFinder = new PartModelSerialNumberFinder();
                    PartModelSerialNumber = new PartModelSerialNumber();
                    PartModelSerialNumberFinder.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                    PartModelSerialNumber.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                    PartModelSerialNumber.SerialNumber = e.Record["SerialNumber"].ToString().Replace('\n', '\r');
                    // Stored serials of this line are fetched to decide whether a database delete
                    // is needed.
                    PartModelSerialNumberLst = PartModelSerialNumberBLL.Select(PartModelSerialNumberFinder);

                    // Serials added through SerialNumbers_insert carry no line id, so each one
                    // gets the current id stamped on before RemoveSerialNumber compares both id
                    // and text.
                    IList<PartModelSerialNumber> NewSerialNumbersLst = jss.Deserialize<List<PartModelSerialNumber>>(Session["NewSerialNumbersLst"].ToString());
                    foreach (PartModelSerialNumber itemPartModelSerialNumber in NewSerialNumbersLst)
                    {
                        itemPartModelSerialNumber.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                    }
                    bool PhysicalDeleteSerial = false;
                    // A serial found among the stored rows is physically deleted; both outcomes
                    // then prune the Session list, so a serial that was only pending is removed as
                    // well.
                    if (RemoveSerialNumber(ref PartModelSerialNumberLst, PartModelSerialNumber))
                    {
                        PartModelSerialNumberBLL.PhysicalDelete(PartModelSerialNumber);
                        PhysicalDeleteSerial = true;
                    }
                    else
                    {
                        PhysicalDeleteSerial = true;
                    }
                    if (PhysicalDeleteSerial)
                    {
                        RemoveSerialNumber(ref NewSerialNumbersLst, PartModelSerialNumber);
                        // The pruned list is copied into a fresh list, and that copy is serialized
                        // back to Session and bound to the grid.
                        IList<PartModelSerialNumber> NewSerialNumbersBindLst = new List<PartModelSerialNumber>();
                        foreach (var item in NewSerialNumbersLst)
                            NewSerialNumbersBindLst.Add(item);
                        Session["NewSerialNumbersLst"] = jss.Serialize(NewSerialNumbersBindLst);

                        grdSerialNumbers.DataSource = NewSerialNumbersBindLst;
                        grdSerialNumbers.DataBind();
                    }
                }
            }
            catch (SupplyTrackValidationException Ex)
            {
                // Validation errors are rethrown with the message prepared for web methods.
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }
        }

        protected bool RemoveSerialNumber(ref IList<PartModelSerialNumber> List, PartModelSerialNumber ItemToDelete)
        {
            // Removes the first entry whose line id and serial text both match and reports whether
            // one was found; later duplicates stay. The list is changed in place, so callers see
            // the removal through the same reference.
            bool result = false;
            for (int i = 0; i < List.Count; i++)
            {
                if (List[i].IdInvoiceDetail == ItemToDelete.IdInvoiceDetail && List[i].SerialNumber == ItemToDelete.SerialNumber)
                {
                    List.RemoveAt(i);
                    result = true;
                    break;
                }
            }
            return result;
        }

        protected void grdTaxes_update(object sender, GridRecordEventArgs e)
        {
            // Central save handler for the line. Nothing happens unless
            // ValidateDetailCurrentInvoice confirms the invoice in the URL belongs to the user's
            // company. It checks serial counts, then dispatches on the record's ItemType: no type
            // means one tax row was edited, Add merges taxes from the add-tax pop-up, AddDetail
            // saves the whole line; each finished branch ends by throwing an Exception whose
            // message names the outcome, sometimes followed by serialized JSON lists.
            if (ValidateDetailCurrentInvoice())
            {
                JavaScriptSerializer jss = new JavaScriptSerializer();
                LoginInfo dataInfo = getLoginInfo();
                decimal rate = 0;

                #region Validar Cantidad numeros serie vs cantidad
                PartModelSerialNumberBLL PartModelSerialNumberBLL = new PartModelSerialNumberBLL(getLoginInfo());
                PartModelSerialNumberFinder PartModelSerialNumberFinder = new PartModelSerialNumberFinder();
                double cantidad;
                int qtySeriales = 0;

                // The serial limit is the whole part of the CMU quantity: 3.7 allows 3 serials.
                // Text that is not a number sets the limit to 0, so any pending serial fails the
                // check below.
                if (double.TryParse(txtCMUQuantity.Text, out cantidad))
                {
                    qtySeriales = (int)cantidad;
                }
                else
                {
                    qtySeriales = 0;
                }

                IList<PartModelSerialNumber> NewSerialNumbersLst = jss.Deserialize<List<PartModelSerialNumber>>(Session["NewSerialNumbersLst"].ToString());

                // Pending serials alone may not exceed that limit; this check runs before every
                // ItemType branch, tax edits included.
                if (NewSerialNumbersLst.Count > qtySeriales)
                {
                    throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Resources.SupplyTrack.CantAddMoreSerialNumbers));
                }

                PartModelSerialNumberFinder.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);

                // For a saved line, stored and pending serials are combined and shown. When the
                // part requires serial numbers, their total must equal the truncated quantity
                // exactly: quantity 5 with 3 stored and 2 pending passes, with only 1 pending it
                // fails.
                if (PartModelSerialNumberFinder.IdInvoiceDetail > 0)
                {
                    IList<PartModelSerialNumber> PartModelSerialNumberLst = PartModelSerialNumberBLL.Select(PartModelSerialNumberFinder);

                    foreach (PartModelSerialNumber item in NewSerialNumbersLst)
                        PartModelSerialNumberLst.Add(item);

                    grdSerialNumbers.DataSource = PartModelSerialNumberLst;
                    grdSerialNumbers.DataBind();

                    ParteModeloFinder ParteModeloFinder = new ParteModeloFinder();
                    ParteModeloFinder.IdParteModelo = int.Parse(hdnIdPartModel.Value.Trim());
                    ParteModeloBLL ParteModeloBLL = new ParteModeloBLL(dataInfo);
                    IList<ParteModelo> ParteModelos = ParteModeloBLL.Select(ParteModeloFinder);
                    if (ParteModelos.Count > 0 && ParteModelos[0].NumerosSerieObligatorio)
                    {
                        // double.Parse here throws on a non-numeric quantity, unlike the TryParse
                        // used for the first limit.
                        int cantidad2 = (int)double.Parse(txtCMUQuantity.Text);
                        if (!(cantidad2 == PartModelSerialNumberLst.Count))
                            throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Resources.Errors.SerialNumberRequired));
                    }
                }

                #endregion

                // No ItemType: one tax row was edited in the grid. The edit goes into the current
                // list and into whichever change list already holds that tax, or else is queued in
                // the update list.
                if (e.Record["ItemType"] == null)
                {
                    IList<Tax> lstNew = jss.Deserialize<List<Tax>>(hdnNewTaxesLst.Value);
                    IList<Tax> lstUpdate = jss.Deserialize<List<Tax>>(hdnUpdateTaxesLst.Value);
                    IList<Tax> current = jss.Deserialize<List<Tax>>(hdnCurrentTaxesLst.Value);

                    bool findInNew = false;

                    // Because of the break below, only the first current entry with the record's
                    // IdTax is edited.
                    foreach (Tax item in current)
                    {
                        Tax itemTmp = item;
                        if (itemTmp.IdTax == int.Parse(e.Record["IdTax"].ToString()))
                        {
                            itemTmp.Name = e.Record["Name"].ToString();
                            itemTmp.Rate = decimal.Parse(e.Record["Rate"].ToString());
                            itemTmp.TaxOverTax = bool.Parse(e.Record["TaxOverTax"].ToString());

                            //Update Detail Tax
                            foreach (Tax itemUpdate in lstUpdate)
                            {
                                Tax itemTmp2 = itemUpdate;
                                if (itemTmp2.IdTax == int.Parse(e.Record["IdTax"].ToString()))
                                {
                                    itemTmp2.Name = e.Record["Name"].ToString();
                                    itemTmp2.Rate = decimal.Parse(e.Record["Rate"].ToString());
                                    itemTmp2.TaxOverTax = bool.Parse(e.Record["TaxOverTax"].ToString());
                                    findInNew = true;
                                }
                            }

                            // findInNew is also set by a match in the update list, so a tax found
                            // there is not looked for in the new list.
                            if (!findInNew)
                            {
                                //Update Detail Tax in next save
                                foreach (Tax itemNew in lstNew)
                                {
                                    Tax itemTmp2 = itemNew;
                                    if (itemTmp2.IdTax == int.Parse(e.Record["IdTax"].ToString()))
                                    {
                                        itemTmp2.Name = e.Record["Name"].ToString();
                                        itemTmp2.Rate = decimal.Parse(e.Record["Rate"].ToString());
                                        itemTmp2.TaxOverTax = bool.Parse(e.Record["TaxOverTax"].ToString());
                                        findInNew = true;

                                    }
                                }
                            }

                            //Insert Detail Tax
                            if (!findInNew)
                                lstUpdate.Add(itemTmp);
                            break;
                        }
                    }

                    // Returns the new, update and current lists in that order, each JSON-encoded
                    // and wrapped in one JSON array, by throwing with the grdTaxes_update&=
                    // prefix; the grid is rebound with the edited current list first.
                    IList<string> result = new List<string>();
                    result.Add(jss.Serialize(lstNew));
                    result.Add(jss.Serialize(lstUpdate));
                    result.Add(jss.Serialize(current));
                    FillTaxes(current);
                    throw new Exception("grdTaxes_update&=" + jss.Serialize(result));
                }

                FacturaCompraBLL PurchaseBLL = new FacturaCompraBLL(dataInfo);
                FacturaVentaBLL SalesBLL = new FacturaVentaBLL(dataInfo);

                // The Taxes field holds a JSON array of objects; DeserializeObject turns each into
                // a Dictionary, and every key read below must be present.
                object[] listItem = (object[])jss.DeserializeObject(e.Record["Taxes"].ToString());

                IList<Tax> lstTaxsSave = new List<Tax>();
                foreach (Dictionary<string, object> item in listItem)
                {
                    Tax tax = new Tax();
                    tax.IdTax = int.Parse(item["IdTax"].ToString());
                    tax.Name = item["Name"].ToString();
                    tax.Rate = decimal.Parse(item["Rate"].ToString().Trim());
                    tax.TaxOverTax = bool.Parse(item["TaxOverTax"].ToString().Trim());
                    // The start date is parsed with the user's culture, so a text such as 05/03
                    // gives different dates for different cultures.
                    tax.InitialEffectiveDate = System.DateTime.Parse(item["InitialEffectiveDate"].ToString().Trim(),
                                                               new System.Globalization.CultureInfo(dataInfo.Culture));

                    lstTaxsSave.Add(tax);
                }
                // ItemType is not null here, because the null case always ends in a throw above.
                switch (e.Record["ItemType"].ToString())
                {
                    // Add merges taxes chosen in the add-tax pop-up: a tax whose IdTax is already
                    // in the new list is skipped, and each other one is appended to both the new
                    // and the current list.
                    case "Add":
                        IList<Tax> lstNew2 = jss.Deserialize<List<Tax>>(hdnNewTaxesLst.Value);
                        IList<Tax> current2 = jss.Deserialize<List<Tax>>(hdnCurrentTaxesLst.Value);

                        foreach (Tax item in lstTaxsSave)
                        {
                            Tax itemTmt = item;
                            bool NotAdd = false;
                            foreach (Tax itemNew in lstNew2)
                            {
                                Tax toppingNew = itemNew;
                                if (toppingNew.IdTax == itemTmt.IdTax)
                                {
                                    NotAdd = true;
                                    break;
                                }
                            }
                            if (!NotAdd)
                            {
                                lstNew2.Add(itemTmt);
                                current2.Add(itemTmt);
                            }
                        }

                        IList<string> result2 = new List<string>();
                        result2.Add(jss.Serialize(lstNew2));
                        result2.Add(jss.Serialize(current2));
                        FillTaxes(current2);
                        // Reports the new and current lists with the grdTaxes_Insert&= prefix; the
                        // update and delete lists are not touched.
                        throw new Exception("grdTaxes_Insert&=" + jss.Serialize(result2));
                    case "AddDetail":
                        // No update key: a new line is inserted. A sale and a purchase detail are
                        // filled with the same values through chained assignments, and only the
                        // one matching the invoice direction is saved; aux only receives
                        // intermediate values.
                        if (Request.QueryString["update"] == null)
                        {
                            FacturaDetalleVenta FacturaDetalleVenta = new FacturaDetalleVenta();
                            FacturaDetalleCompra FacturaDetalleCompra = new FacturaDetalleCompra();
                            ParteBLL parteBLL = new ParteBLL(getLoginInfo());
                            ParteUMTBLL parteUMTBLL = new ParteUMTBLL(getLoginInfo());
                            int aux;

                            FacturaDetalleVenta.IdFactura = FacturaDetalleCompra.IdFactura = aux = int.Parse(hdnIdInvoice.Value);
                            // An empty item box is saved as -1.
                            FacturaDetalleVenta.Item = FacturaDetalleCompra.Item = aux = txtItem.Text.Trim() != string.Empty ? int.Parse(txtItem.Text.Trim()) : -1;
                            FacturaDetalleVenta.ReferenceNumber = FacturaDetalleCompra.ReferenceNumber = txtReferenceNumber.Text.Trim() != string.Empty ? txtReferenceNumber.Text.Trim() : null;

                            int idPart = int.Parse(hdnIdPartModel.Value.Trim());
                            // The description fields are first taken from the part record and
                            // later overwritten with the text boxes.
                            Parte parteDesc = parteBLL.Select(idPart);
                            FacturaDetalleVenta.IdParte = FacturaDetalleCompra.IdParte = aux = idPart;
                            FacturaDetalleVenta.Descripcion = FacturaDetalleCompra.Descripcion = parteDesc.DescParte;
                            FacturaDetalleVenta.DescripcionEN = FacturaDetalleCompra.DescripcionEN = parteDesc.DescParteIngles;
                            FacturaDetalleVenta.IdFraccion = FacturaDetalleCompra.IdFraccion = aux = int.Parse(hdnIdFraction.Value.Trim());
                            // ddlCMU and ddlPMU must have a selected item; their -1 placeholder is
                            // parsed like any other id.
                            FacturaDetalleVenta.IdUMC = FacturaDetalleCompra.IdUMC = aux = int.Parse(ddlCMU.SelectedItem.Value.ToString());
                            FacturaDetalleVenta.IdUMP = FacturaDetalleCompra.IdUMP = aux = int.Parse(ddlPMU.SelectedItem.Value.ToString());
                            // An empty UMT quantity saves as 0.
                            FacturaDetalleVenta.CantidadUMT = FacturaDetalleCompra.CantidadUMT = string.IsNullOrEmpty(txtCantidadUMT.Text) ? 0 : decimal.Parse(txtCantidadUMT.Text);
                            // SendUMTtoCOVE is set when FraccionConHidrocarburo accepts the HTS
                            // code typed in txtHtscode.
                            if (new FraccionesXSectoresEspBLL(dataInfo).FraccionConHidrocarburo(txtHtscode.Text))
                                FacturaDetalleVenta.SendUMTtoCOVE = FacturaDetalleCompra.SendUMTtoCOVE = true;
                            else
                                FacturaDetalleVenta.SendUMTtoCOVE = FacturaDetalleCompra.SendUMTtoCOVE = false;
                            FacturaDetalleVenta.IdUMT = FacturaDetalleCompra.IdUMT = new int?(int.Parse(cmbUMT.SelectedItem.Value.ToString()));

                            // The item category is saved only while its list is visible; otherwise
                            // both details keep their default.
                            if (ddlItemCategory.Visible)
                            {
                                FacturaDetalleVenta.IdItemCategory = FacturaDetalleCompra.IdItemCategory = new int?(int.Parse(ddlItemCategory.SelectedItem.Value.ToString()));
                            }
                            // decimal.Parse throws on empty or non-numeric quantity or price text;
                            // these values are required for an insert.
                            FacturaDetalleVenta.CantidadUMC = FacturaDetalleCompra.CantidadUMC = decimal.Parse(txtCMUQuantity.Text.Trim());
                            FacturaDetalleVenta.CantidadUMP = FacturaDetalleCompra.CantidadUMP = decimal.Parse(txtPMUQuantity.Text.Trim());
                            FacturaDetalleVenta.PrecioUnitario = FacturaDetalleCompra.PrecioUnitario = decimal.Parse(txtUnitaryPrice.Text.Trim());
                            FacturaDetalleVenta.PIN = FacturaDetalleCompra.PIN = txtPIN.Text.Trim();
                            FacturaDetalleVenta.NumeroDeTitulo = FacturaDetalleCompra.NumeroDeTitulo = txtTitle.Text.Trim();
                            // A state list with no selection saves -1.
                            FacturaDetalleVenta.IdEstadoTitulo = FacturaDetalleCompra.IdEstadoTitulo = aux = ddlState.SelectedValue.ToString() != "" ? int.Parse(ddlState.SelectedValue.ToString()) : -1;
                            // Both fraction ids are replaced by the part's own fraction,
                            // overriding hdnIdFraction; the sale path below replaces it once more
                            // from the HTS code.
                            FacturaDetalleVenta.IdFraccion = parteDesc.IdFraccion;
                            FacturaDetalleCompra.IdFraccion = parteDesc.IdFraccion;

                            #region Save Weights
                            SettingsBLL setBLL = new SettingsBLL(dataInfo);
                            char ShowWeightAs = '\0';
                            Objects.Settings setObj = setBLL.SelectCompany(dataInfo.IdCompany);

                            if (setObj != null)
                            {
                                ShowWeightAs = setObj.ShowWeightAs;
                            }
                            // With ShowWeightAs 'Q' both weights are saved as typed, with -1
                            // marking a box that does not parse.
                            if (ShowWeightAs == 'Q')
                            {
                                decimal NetWeight, TotalWeight;
                                if (!decimal.TryParse(txtNetWeight.Text, out NetWeight))
                                    NetWeight = -1;

                                if (!decimal.TryParse(txtWeight.Text, out TotalWeight))
                                    TotalWeight = -1;

                                FacturaDetalleVenta.NetWeight = FacturaDetalleCompra.NetWeight = NetWeight;
                                FacturaDetalleVenta.TotalWeight = FacturaDetalleCompra.TotalWeight = TotalWeight;
                            }
                            else
                            {
                                // Gross-weight mode: net weight is gross minus the package percent
                                // of gross, so 200 with 10 percent gives 200 - 20 = 180. An empty
                                // box leaves the matching field unset.
                                if (hdnShowWeight.Value == "1")
                                {
                                    decimal txtPackagePercentWeight = String.IsNullOrEmpty(this.txtPackagePercentWeight.Text) ? 0 : Decimal.Parse(this.txtPackagePercentWeight.Text);
                                    decimal txtWeight = String.IsNullOrEmpty(this.txtWeight.Text) ? 0 : Decimal.Parse(this.txtWeight.Text);

                                    if (!String.IsNullOrEmpty(this.txtWeight.Text) && !String.IsNullOrEmpty(this.txtPackagePercentWeight.Text))
                                        FacturaDetalleVenta.NetWeight = FacturaDetalleCompra.NetWeight = txtWeight - (txtWeight * (txtPackagePercentWeight / 100));
                                    if (!String.IsNullOrEmpty(this.txtPackagePercentWeight.Text))
                                    {
                                        FacturaDetalleVenta.PackagePercentWeight = (double)txtPackagePercentWeight;
                                        FacturaDetalleCompra.PackagePercentWeight = (double)txtPackagePercentWeight;
                                    }
                                    if (!String.IsNullOrEmpty(this.txtWeight.Text))
                                        FacturaDetalleVenta.TotalWeight = FacturaDetalleCompra.TotalWeight = txtWeight;
                                }
                                else
                                {
                                    // Net-weight mode: the percent box is read as the share of
                                    // gross that is net, so gross = net * 100 / percent and the
                                    // stored package percent is its complement; 180 net at 90
                                    // gives gross 200 and a stored 10. A percent of 0 or less
                                    // skips both assignments.
                                    if (!String.IsNullOrEmpty(this.txtNetWeight.Text) && !String.IsNullOrEmpty(this.txtPackagePercentWeight.Text))
                                    {
                                        decimal txtPackagePercentWeight = String.IsNullOrEmpty(this.txtPackagePercentWeight.Text) ? 0 : Decimal.Parse(this.txtPackagePercentWeight.Text);
                                        decimal txtNetWeight = String.IsNullOrEmpty(this.txtNetWeight.Text) ? 0 : Decimal.Parse(this.txtNetWeight.Text);

                                        if (txtPackagePercentWeight > 0)
                                        {
                                            FacturaDetalleVenta.TotalWeight = FacturaDetalleCompra.TotalWeight = (txtNetWeight * 100) / txtPackagePercentWeight;
                                            FacturaDetalleVenta.PackagePercentWeight = FacturaDetalleCompra.PackagePercentWeight = (double)(100 - txtPackagePercentWeight);
                                        }

                                        if (!String.IsNullOrEmpty(this.txtNetWeight.Text))
                                            FacturaDetalleVenta.NetWeight = decimal.Parse(this.txtNetWeight.Text);
                                    }
                                }
                            }

                            FacturaDetalleVenta.Accesorios = FacturaDetalleCompra.Accesorios = txtAccessories.Text;

                            // -1 is the placeholder LoadDDL inserts and is saved as no country;
                            // the package list below follows the same rule.
                            if (ddlCOO.SelectedValue == "-1")
                                FacturaDetalleVenta.IdCountryOfOrigin = FacturaDetalleCompra.IdCountryOfOrigin = new int?();
                            else
                                FacturaDetalleVenta.IdCountryOfOrigin = FacturaDetalleCompra.IdCountryOfOrigin = new int?(int.Parse(ddlCOO.SelectedValue.ToString()));

                            if (ddlPackage.SelectedValue == "-1")
                                FacturaDetalleVenta.IdPackageType = FacturaDetalleCompra.IdPackageType = new int?();
                            else
                                FacturaDetalleVenta.IdPackageType = FacturaDetalleCompra.IdPackageType = new int?(int.Parse(ddlPackage.SelectedValue.ToString()));

                            // The note is inserted as a comment block before the detail so the
                            // detail can store its id; the catch at the end deletes it again if
                            // the save fails validation.
                            CommentBlockBLL CommentBlockBLL = new CommentBlockBLL(dataInfo);
                            CommentBlock CommentBlock = new CommentBlock();

                            if (!String.IsNullOrEmpty(txtNotas.Text))
                            {
                                CommentBlock.CommentText = txtNotas.Text;
                                FacturaDetalleVenta.IdCommentBlock = FacturaDetalleCompra.IdCommentBlock = new int?(CommentBlockBLL.InsertCommentBlock(CommentBlock));
                            }

                            // Pending serials from Session and the taxes carried by the record are
                            // saved together with the new detail.
                            FacturaDetalleVenta.NumerosSerie = FacturaDetalleCompra.NumerosSerie = jss.Deserialize<List<PartModelSerialNumber>>(Session["NewSerialNumbersLst"].ToString());
                            FacturaDetalleVenta.Impuestos = FacturaDetalleCompra.Impuestos = lstTaxsSave;
                            // Bundles that do not parse save as -1.
                            if (!int.TryParse(txtBundles.Text, out aux))
                                aux = -1;
                            FacturaDetalleVenta.Bulks = FacturaDetalleCompra.Bulks = aux;

                            // The visible description boxes override the part descriptions set
                            // earlier.
                            FacturaDetalleVenta.Descripcion = FacturaDetalleCompra.Descripcion = txtPartModelDescription.Text;
                            FacturaDetalleVenta.DescripcionEN = FacturaDetalleCompra.DescripcionEN = txtPartModelDescriptionEN.Text;

                            FacturaDetalleVenta.Brand = FacturaDetalleCompra.Brand = txtBrand.Text.Trim();
                            FacturaDetalleVenta.SubModel = FacturaDetalleCompra.SubModel = txtSubmodel.Text.Trim();
                            FacturaDetalleVenta.Model = FacturaDetalleCompra.Model = txtModel.Text.Trim();

                            try
                            {
                                // Reset to -1 so the check after the insert can tell whether a
                                // detail id was obtained.
                                aux = -1;

                                if (Request.QueryString["Sale"] != null)
                                {
                                    FacturaVenta Venta = SalesBLL.Select(int.Parse(hdnIdInvoice.Value));

                                    // Rate mode when txtRate has text: value added is the share of
                                    // price * CMU quantity above the base at that percent. Price
                                    // 10, quantity 11 and rate 10 give 110 / 1.1 * 0.1 = 10.
                                    // Without a rate, the typed value added is used if present.
                                    if (!String.IsNullOrEmpty(txtRate.Text))
                                    {
                                        rate = (FacturaDetalleVenta.PrecioUnitario * FacturaDetalleVenta.CantidadUMC);
                                        FacturaDetalleVenta.Rate = decimal.Parse(txtRate.Text);
                                        FacturaDetalleVenta.ValorAgregadoUnitario = (rate / ((FacturaDetalleVenta.Rate / 100) + 1) * (FacturaDetalleVenta.Rate) / 100).Value;
                                    }
                                    else
                                    {
                                        FacturaDetalleVenta.Rate = null;
                                        if (!String.IsNullOrEmpty(txtValueAdded.Text))
                                        {
                                            FacturaDetalleVenta.ValorAgregadoUnitario = decimal.Parse(txtValueAdded.Text);
                                        }
                                        else
                                        {
                                            FacturaDetalleVenta.Rate = null;
                                        }
                                    }

                                    FraccionBLL FraccionBLL = new FraccionBLL(dataInfo);
                                    Fraccion Fraccion = new Fraccion();
                                    // The HTS code must resolve to a fraction through
                                    // GetFraccionByFraccionNumber with the fixed second argument;
                                    // otherwise the save stops with a plain Exception.
                                    Fraccion = FraccionBLL.GetFraccionByFraccionNumber(txtHtscode.Text, 193);
                                    if (Fraccion != null)
                                    {
                                        FacturaDetalleVenta.IdFraccion = FacturaDetalleCompra.IdFraccion = aux = Fraccion.IdFraccion;

                                        aux = SalesBLL.InsertModelsDetails(FacturaDetalleVenta);

                                        // Line totals are calculated only when the insert returned
                                        // a positive id.
                                        if (aux > 0)
                                        {
                                            SalesBLL.CalculateModelDetail(aux);
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("Fracción invalida");
                                    }
                                }
                                else
                                {
                                    // The purchase side keeps the part's fraction and inserts
                                    // directly, with no HTS lookup.
                                    aux = PurchaseBLL.InsertPartsDetails(FacturaDetalleCompra);

                                    // A line created from a CFD detail links that CFD record to
                                    // the new detail id, so loadItemCFD sends it to loadItem next
                                    // time.
                                    if (Request.QueryString["IdDetailCFD"] != null)
                                    {
                                        InvoiceDetailCFDBLL invoiceDetailCFDBLL = new InvoiceDetailCFDBLL(dataInfo);
                                        InvoiceDetailCFD invoiceDetailCFD = invoiceDetailCFDBLL.Select(int.Parse(Request.QueryString["IdDetailCFD"]));
                                        invoiceDetailCFD.IdInvoiceDetail = aux;
                                        invoiceDetailCFDBLL.Update(invoiceDetailCFD);
                                    }
                                }
                                // Exception records are created for any id other than -1, and
                                // net-weight exceptions only while the net-weight row is visible.
                                if (aux != -1)
                                {
                                    Factura FacVenta = null;

                                    if (Request.QueryString["Sale"] != null)
                                    {
                                        FacVenta = new FacturaBLL(dataInfo).Select(FacturaDetalleVenta.IdFactura);
                                        new FacturaDetalleBLL(dataInfo).CreateExceptionInvoiceDetail(FacturaDetalleVenta, FacVenta);
                                    }
                                    else
                                    {
                                        FacVenta = new FacturaBLL(dataInfo).Select(FacturaDetalleCompra.IdFactura);
                                        new FacturaDetalleBLL(dataInfo).CreateExceptionInvoiceDetail(FacturaDetalleCompra, FacVenta);
                                    }

                                    if (TrNetWeight.Visible == true)
                                    {
                                        if (Request.QueryString["Sale"] != null)
                                        {
                                            FacVenta = new FacturaBLL(dataInfo).Select(FacturaDetalleVenta.IdFactura);
                                            new FacturaDetalleBLL(dataInfo).CreateExceptionNetWeightInvoiceDetail(FacturaDetalleVenta, FacVenta);
                                        }
                                        else
                                        {
                                            FacVenta = new FacturaBLL(dataInfo).Select(FacturaDetalleCompra.IdFactura);
                                            new FacturaDetalleBLL(dataInfo).CreateExceptionNetWeightInvoiceDetail(FacturaDetalleCompra, FacVenta);
                                        }
                                    }
                                }

                                // Miscellaneous invoices get ApplyMiscelaneousDetail on the newly
                                // inserted line.
                                if (Miscelaneous && aux > 0)
                                {
                                    var FacturaBLL = new FacturaBLL(dataInfo);
                                    FacturaBLL.ApplyMiscelaneousDetail(aux);
                                }



                            }
                            catch (SupplyTrackValidationException Ex)
                            {
                                // Removes the comment block inserted above before rethrowing; both
                                // detail objects received the same block id, so checking the sale
                                // object is enough.
                                if (FacturaDetalleVenta.IdCommentBlock != null)
                                    CommentBlockBLL.DeleteCommentBlock((int)FacturaDetalleVenta.IdCommentBlock);

                                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
                            }
                        }
                        else
                        {
                            // Update key present: the existing line is updated. Tax changes are
                            // applied in the order update, insert, delete; then pending serials
                            // are inserted or updated and removed originals deleted, each step
                            // rethrowing validation errors with the web method message.
                            int aux;

                            try
                            {
                                IList<Tax> cTaxUpdate = jss.Deserialize<List<Tax>>(hdnUpdateTaxesLst.Value);

                                foreach (Tax item in cTaxUpdate)
                                {
                                    Tax itemTmp = item;
                                    // Each queued tax update is written against the line id held
                                    // in hdnIdInvoiceDetail.
                                    PurchaseBLL.UpdatePartsDetailTax(itemTmp, int.Parse(hdnIdInvoiceDetail.Value));
                                }
                            }
                            catch (SupplyTrackValidationException Ex)
                            {
                                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
                            }

                            try
                            {
                                // Taxes added during the session are linked to the line in one
                                // call.
                                PurchaseBLL.InsertRelationTaxs(jss.Deserialize<List<Tax>>(hdnNewTaxesLst.Value), int.Parse(hdnIdInvoiceDetail.Value));
                            }
                            catch (SupplyTrackValidationException Ex)
                            {
                                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
                            }

                            try
                            {
                                IList<Tax> cTaxDelete = jss.Deserialize<List<Tax>>(hdnDeleteOriginalTaxesLst.Value);

                                foreach (Tax item in cTaxDelete)
                                {
                                    Tax itemTmp = item;
                                    // Originals removed in grdTaxes_delete are unlinked from the
                                    // line by tax id.
                                    PurchaseBLL.PhysicalDeleteRelationTax(int.Parse(hdnIdInvoiceDetail.Value), itemTmp.IdTax);
                                }
                            }
                            catch (SupplyTrackValidationException Ex)
                            {
                                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
                            }

                            try
                            {
                                // The whole Session list is handed over, so stored serials loaded
                                // by loadItem travel along with new ones.
                                PurchaseBLL.InsertUpdateSerialNumber(jss.Deserialize<List<PartModelSerialNumber>>(Session["NewSerialNumbersLst"].ToString()), int.Parse(hdnIdInvoiceDetail.Value));
                            }
                            catch (SupplyTrackValidationException Ex)
                            {
                                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
                            }

                            try
                            {
                                IList<PartModelSerialNumber> DeleteSerialNumberList = jss.Deserialize<List<PartModelSerialNumber>>(hdnDeletedOriginalSerialNumbersLst.Value);
                                // The null check lets a JSON null in the hidden field pass without
                                // error.
                                if (DeleteSerialNumberList != null)
                                {
                                    foreach (PartModelSerialNumber item in DeleteSerialNumberList)
                                        PurchaseBLL.PhysicalDeleteRelationSerialNumber(item.IdSerialNumber);
                                }
                            }
                            catch (SupplyTrackValidationException Ex)
                            {
                                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
                            }

                            FacturaDetalleVenta FacturaDetalleVenta = new FacturaDetalleVenta();
                            FacturaDetalleCompra FacturaDetalleCompra = new FacturaDetalleCompra();

                            FacturaDetalleVenta.IdFactura = FacturaDetalleCompra.IdFactura = aux = int.Parse(hdnIdInvoice.Value);
                            FacturaDetalleVenta.Item = FacturaDetalleCompra.Item = aux = txtItem.Text.Trim() != string.Empty ? int.Parse(txtItem.Text.Trim()) : -1;
                            FacturaDetalleVenta.ReferenceNumber = FacturaDetalleCompra.ReferenceNumber = txtReferenceNumber.Text.Trim() != string.Empty ? txtReferenceNumber.Text.Trim() : null;
                            FacturaDetalleVenta.IdParte = FacturaDetalleCompra.IdParte = aux = int.Parse(hdnIdPartModel.Value.Trim());
                            IList<ParteUMT> ParteUMTLst = new List<ParteUMT>();
                            // Takes the first UMT row of the part, or no UMT when the part has
                            // none.
                            ParteUMTLst = new ParteUMTBLL(getLoginInfo()).SelectUMTGeneric(new ParteUMT { IdParte = int.Parse(hdnIdPartModel.Value.Trim()) });
                            if (ParteUMTLst.Count > 0)
                            {
                                FacturaDetalleVenta.IdUMT = FacturaDetalleCompra.IdUMT = new int?(ParteUMTLst[0].IdUMT);
                            }
                            else
                            {
                                FacturaDetalleVenta.IdUMT = FacturaDetalleCompra.IdUMT = new int?();
                            }
                            FacturaDetalleVenta.CantidadUMT = FacturaDetalleCompra.CantidadUMT = string.IsNullOrEmpty(txtCantidadUMT.Text) ? 0 : decimal.Parse(txtCantidadUMT.Text);

                            // Same COVE flag rule as the insert path, driven by the HTS code.
                            if (new FraccionesXSectoresEspBLL(dataInfo).FraccionConHidrocarburo(txtHtscode.Text))
                                FacturaDetalleVenta.SendUMTtoCOVE = FacturaDetalleCompra.SendUMTtoCOVE = true;
                            else
                                FacturaDetalleVenta.SendUMTtoCOVE = FacturaDetalleCompra.SendUMTtoCOVE = false;

                            // The description starts from the hidden copy loadItem kept and is
                            // overwritten by the visible boxes further down.
                            FacturaDetalleVenta.Descripcion = FacturaDetalleCompra.Descripcion = hdnPartModelDescription.Value.Trim();
                            FacturaDetalleVenta.IdUMC = FacturaDetalleCompra.IdUMC = aux = int.Parse(ddlCMU.SelectedItem.Value.ToString());
                            FacturaDetalleVenta.IdUMP = FacturaDetalleCompra.IdUMP = aux = int.Parse(ddlPMU.SelectedItem.Value.ToString());

                            if (ddlItemCategory.Visible)
                            {
                                FacturaDetalleVenta.IdItemCategory = FacturaDetalleCompra.IdItemCategory = new int?(int.Parse(ddlItemCategory.SelectedItem.Value.ToString()));
                            }
                            else
                            {
                                // With the category list hidden, the id loadItem stored in
                                // hdnItemCategory is saved back; int.Parse needs that field to
                                // hold a number.
                                FacturaDetalleCompra.IdItemCategory = FacturaDetalleVenta.idItemCategory = new int?(int.Parse(hdnItemCategory.Value));
                            }

                            FacturaDetalleVenta.CantidadUMC = FacturaDetalleCompra.CantidadUMC = decimal.Parse(txtCMUQuantity.Text.Trim());
                            FacturaDetalleVenta.CantidadUMP = FacturaDetalleCompra.CantidadUMP = decimal.Parse(txtPMUQuantity.Text.Trim());
                            // The UMT id is taken from the selected list entry; the placeholder
                            // selection parses as -1.
                            FacturaDetalleVenta.IdUMT = FacturaDetalleCompra.IdUMT = new int?(int.Parse(cmbUMT.SelectedItem.Value.ToString()));
                            FacturaDetalleVenta.PrecioUnitario = FacturaDetalleCompra.PrecioUnitario = decimal.Parse(txtUnitaryPrice.Text.Trim());
                            FacturaDetalleVenta.PIN = FacturaDetalleCompra.PIN = txtPIN.Text.Trim();
                            FacturaDetalleVenta.NumeroDeTitulo = FacturaDetalleCompra.NumeroDeTitulo = txtTitle.Text.Trim();
                            FacturaDetalleVenta.IdEstadoTitulo = FacturaDetalleCompra.IdEstadoTitulo = aux = ddlState.SelectedValue.ToString() != "" ? int.Parse(ddlState.SelectedValue.ToString()) : -1;

                            SettingsBLL setBLL = new SettingsBLL(dataInfo);
                            char ShowWeightAs = '\0';
                            Objects.Settings setObj = setBLL.SelectCompany(dataInfo.IdCompany);

                            if (setObj != null)
                            {
                                ShowWeightAs = setObj.ShowWeightAs;
                            }
                            // Weight handling repeats the insert path's three cases: as typed for
                            // 'Q', derived net weight in gross mode, derived gross weight in net
                            // mode.
                            if (ShowWeightAs == 'Q')
                            {
                                decimal NetWeight, TotalWeight;
                                if (!decimal.TryParse(txtNetWeight.Text, out NetWeight))
                                    NetWeight = -1;

                                if (!decimal.TryParse(txtWeight.Text, out TotalWeight))
                                    TotalWeight = -1;

                                FacturaDetalleVenta.NetWeight = FacturaDetalleCompra.NetWeight = NetWeight;
                                FacturaDetalleVenta.TotalWeight = FacturaDetalleCompra.TotalWeight = TotalWeight;
                            }
                            else
                            {
                                if (hdnShowWeight.Value == "1")
                                {
                                    decimal txtPackagePercentWeight = String.IsNullOrEmpty(this.txtPackagePercentWeight.Text) ? 0 : Decimal.Parse(this.txtPackagePercentWeight.Text);
                                    decimal txtWeight = String.IsNullOrEmpty(this.txtWeight.Text) ? 0 : Decimal.Parse(this.txtWeight.Text);

                                    if (!String.IsNullOrEmpty(this.txtWeight.Text) && !String.IsNullOrEmpty(this.txtPackagePercentWeight.Text))
                                        FacturaDetalleVenta.NetWeight = FacturaDetalleCompra.NetWeight = txtWeight - (txtWeight * (txtPackagePercentWeight / 100));
                                    if (!String.IsNullOrEmpty(this.txtPackagePercentWeight.Text))
                                    {
                                        FacturaDetalleVenta.PackagePercentWeight = (double)txtPackagePercentWeight;
                                        FacturaDetalleCompra.PackagePercentWeight = (double)txtPackagePercentWeight;
                                    }
                                    if (!String.IsNullOrEmpty(this.txtWeight.Text))
                                        FacturaDetalleVenta.TotalWeight = FacturaDetalleCompra.TotalWeight = txtWeight;
                                }
                                else
                                {
                                    if (!String.IsNullOrEmpty(this.txtNetWeight.Text) && !String.IsNullOrEmpty(this.txtPackagePercentWeight.Text))
                                    {
                                        decimal txtPackagePercentWeight = String.IsNullOrEmpty(this.txtPackagePercentWeight.Text) ? 0 : Decimal.Parse(this.txtPackagePercentWeight.Text);
                                        decimal txtNetWeight = String.IsNullOrEmpty(this.txtNetWeight.Text) ? 0 : Decimal.Parse(this.txtNetWeight.Text);

                                        if (txtPackagePercentWeight > 0)
                                        {
                                            FacturaDetalleVenta.TotalWeight = FacturaDetalleCompra.TotalWeight = (txtNetWeight * 100) / txtPackagePercentWeight;
                                            FacturaDetalleVenta.PackagePercentWeight = FacturaDetalleCompra.PackagePercentWeight = (double)(100 - txtPackagePercentWeight);
                                        }

                                        if (!String.IsNullOrEmpty(this.txtNetWeight.Text))
                                            FacturaDetalleVenta.NetWeight = decimal.Parse(this.txtNetWeight.Text);
                                    }
                                }
                            }

                            FacturaDetalleVenta.NumerosSerie = FacturaDetalleCompra.NumerosSerie = jss.Deserialize<List<PartModelSerialNumber>>(Session["NewSerialNumbersLst"].ToString());
                            FacturaDetalleVenta.Impuestos = FacturaDetalleCompra.Impuestos = lstTaxsSave;
                            // The line id comes from the idInvoiceDetail query key; int.Parse
                            // throws when the key is absent.
                            FacturaDetalleVenta.IdDetalleFactura = FacturaDetalleCompra.IdDetalleFactura = aux = int.Parse(Request.QueryString["idInvoiceDetail"].ToString());
                            FacturaDetalleVenta.Descripcion = FacturaDetalleCompra.Descripcion = txtPartModelDescription.Text;
                            FacturaDetalleVenta.DescripcionEN = FacturaDetalleCompra.DescripcionEN = txtPartModelDescriptionEN.Text;

                            FacturaDetalleVenta.Brand = FacturaDetalleCompra.Brand = txtBrand.Text.Trim();
                            FacturaDetalleVenta.SubModel = FacturaDetalleCompra.SubModel = txtSubmodel.Text.Trim();
                            FacturaDetalleVenta.Model = FacturaDetalleCompra.Model = txtModel.Text.Trim();
                            FacturaDetalleVenta.Accesorios = FacturaDetalleCompra.Accesorios = txtAccessories.Text;

                            if (ddlCOO.SelectedValue == "-1")
                                FacturaDetalleVenta.IdCountryOfOrigin = FacturaDetalleCompra.IdCountryOfOrigin = new int?();
                            else
                                FacturaDetalleVenta.IdCountryOfOrigin = FacturaDetalleCompra.IdCountryOfOrigin = new int?(int.Parse(ddlCOO.SelectedValue.ToString()));
                            if (ddlPackage.SelectedValue == "-1")
                                FacturaDetalleVenta.IdPackageType = FacturaDetalleCompra.IdPackageType = new int?();
                            else
                                FacturaDetalleVenta.IdPackageType = FacturaDetalleCompra.IdPackageType = new int?(int.Parse(ddlPackage.SelectedValue.ToString()));
                            if (!int.TryParse(txtBundles.Text, out aux))
                                aux = -1;
                            FacturaDetalleVenta.Bulks = FacturaDetalleCompra.Bulks = aux;
                            // Parsed straight from the text boxes with -1 for unparsable input;
                            // being assigned last, these are the percent and total weight values
                            // the update carries.
                            double PackagePercentWeight;
                            if (!double.TryParse(this.txtPackagePercentWeight.Text, out PackagePercentWeight))
                                PackagePercentWeight = -1;

                            FacturaDetalleVenta.PackagePercentWeight = FacturaDetalleCompra.PackagePercentWeight = PackagePercentWeight;
                            Decimal dTotalWeight;
                            if (!Decimal.TryParse(this.txtWeight.Text, out dTotalWeight))
                                dTotalWeight = -1;

                            FacturaDetalleVenta.TotalWeight = FacturaDetalleCompra.TotalWeight = dTotalWeight;

                            #endregion

                            try
                            {
                                FacturaDetalleCompraBLL FacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(getLoginInfo());
                                FacturaDetalleVentaBLL FacturaDetalleVentaBLL = new FacturaDetalleVentaBLL(getLoginInfo());

                                // Purchase update: the fraction comes from the HTS code, then the
                                // detail is updated and line totals, invoice totals and hazmat
                                // flags are recalculated in that order.
                                if (Request.QueryString["Sale"] == null)
                                {
                                    FraccionBLL FraccionBLL = new FraccionBLL(dataInfo);
                                    Fraccion Fraccion = new Fraccion();
                                    Fraccion = FraccionBLL.GetFraccionByFraccionNumber(txtHtscode.Text, 193);
                                    if (Fraccion != null)
                                    {
                                        FacturaDetalleVenta.IdFraccion = FacturaDetalleCompra.IdFraccion = aux = Fraccion.IdFraccion;

                                        FacturaDetalleCompraBLL.Update(FacturaDetalleCompra);
                                        FacturaCompraBLL Compra = new FacturaCompraBLL(getLoginInfo());
                                        Compra.CalculatePartsDetail(FacturaDetalleCompra.IdDetalleFactura);
                                        Compra.CalculateInvoice(FacturaDetalleCompra.IdFactura);
                                        Compra.DetailInvoiceHazmat(FacturaDetalleCompra.IdFactura, FacturaDetalleCompra.IdParte);
                                    }
                                    else
                                    {
                                        throw new Exception("Fracción invalida");
                                    }
                                }
                                else
                                {
                                    FacturaVenta Venta = SalesBLL.Select(int.Parse(hdnIdInvoice.Value));

                                    // hddValueAddOrRate 0 selects rate mode: value added = (PMU
                                    // quantity * price) / (rate + 1) * rate, with the rate used as
                                    // typed; quantity 11, price 10 and rate 0.1 give 110 / 1.1 *
                                    // 0.1 = 10. Any other value takes the typed value added and
                                    // clears the rate.
                                    if (hddValueAddOrRate.Value == "0")
                                    {
                                        rate = (FacturaDetalleVenta.PrecioUnitario * FacturaDetalleVenta.CantidadUMC);
                                        FacturaDetalleVenta.Rate = decimal.Parse(txtRate.Text);
                                        FacturaDetalleVenta.ValorAgregadoUnitario = ((FacturaDetalleVenta.CantidadUMP * FacturaDetalleVenta.PrecioUnitario) / ((FacturaDetalleVenta.Rate) + 1) * (FacturaDetalleVenta.Rate)).Value;
                                    }
                                    else
                                    {
                                        FacturaDetalleVenta.ValorAgregadoUnitario = decimal.Parse(txtValueAdded.Text);
                                        FacturaDetalleVenta.Rate = null;
                                    }

                                    FraccionBLL FraccionBLL = new FraccionBLL(dataInfo);
                                    Fraccion Fraccion = new Fraccion();
                                    // The same HTS fraction rule as the purchase side; an unknown
                                    // code stops the sale update with a plain Exception.
                                    Fraccion = FraccionBLL.GetFraccionByFraccionNumber(txtHtscode.Text, 193);
                                    if (Fraccion != null)
                                    {
                                        FacturaDetalleVenta.IdFraccion = FacturaDetalleCompra.IdFraccion = aux = Fraccion.IdFraccion;

                                        FacturaDetalleVentaBLL.Update(FacturaDetalleVenta);
                                        FacturaVentaBLL FacVenta = new FacturaVentaBLL(getLoginInfo());
                                        // Sale recalculation mirrors the purchase order: line,
                                        // invoice, then hazmat.
                                        FacVenta.CalculateModelDetail(FacturaDetalleVenta.IdDetalleFactura);
                                        FacVenta.CalculateInvoice(FacturaDetalleVenta.IdFactura);
                                        FacVenta.DetailInvoiceHazmat(FacturaDetalleVenta.IdFactura, FacturaDetalleVenta.IdParte);
                                    }
                                    else
                                    {
                                        throw new Exception("Fracción invalida");
                                    }
                                }
                            }
                            catch (SupplyTrackValidationException Ex)
                            {
                                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
                            }

                            // Recalculates the invoice from hdnIdInvoice once more after the line
                            // update.
                            ReCalculateInvoice();

                            #region Actualizar Balance OC

                            // Purchase order balance: the filter carries the line id, a shipped
                            // PMU quantity of 0, the first order linked to the invoice and the
                            // order line linked to this invoice line.
                            FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL = new FacturaDetalleOrdenDetalleDAL();
                            FacturaDetalleOrdenDetalle filtroFacturaDetalleOrdenDetalle = new FacturaDetalleOrdenDetalle
                            {
                                IdDetalleFactura = int.Parse(Request.QueryString["idInvoiceDetail"].ToString()),
                                CantidadEmbarcadaUMP = 0
                            };

                            IList<OrdenCompra> lstOrdenCompra = new List<OrdenCompra>();
                            OrdenFinder ordenFinder = new OrdenFinder();
                            ordenFinder.IdFactura = int.Parse(hdnIdInvoice.Value);

                            // Header weights are recomputed from the lines before the order
                            // lookup.
                            CalcularPesosEncabezadoFactura(ordenFinder.IdFactura);

                            OrdenCompraBLL ordenCompraBLL = new OrdenCompraBLL(dataInfo);
                            lstOrdenCompra = ordenCompraBLL.Select(ordenFinder);
                            if (lstOrdenCompra.Count > 0)
                            {
                                // Only the first order returned for the invoice is used.
                                filtroFacturaDetalleOrdenDetalle.IdOrdenCompra = lstOrdenCompra[0].IdOrden;
                            }

                            #region obtener la relacion facturadetalle vs ordendetalle

                            FacturaDetalleOrdenDetalleFinder facturaDetalleOrdenDetalleFinder = new FacturaDetalleOrdenDetalleFinder();
                            FacturaDetalleOrdenDetalleDAL facturaDetalleOrdenDetalleDAL2 = new FacturaDetalleOrdenDetalleDAL();
                            IList<FacturaDetalleOrdenDetalle> lstFacturaDetalleOrdenDetalle = new List<FacturaDetalleOrdenDetalle>();

                            facturaDetalleOrdenDetalleFinder.IdDetalleFactura = int.Parse(Request.QueryString["idInvoiceDetail"].ToString());
                            lstFacturaDetalleOrdenDetalle = facturaDetalleOrdenDetalleDAL2.Select(facturaDetalleOrdenDetalleFinder);

                            // Only the first order line linked to this invoice line is used.
                            if (lstFacturaDetalleOrdenDetalle.Count > 0)
                            {
                                filtroFacturaDetalleOrdenDetalle.IdPartesXOrdenCompra = lstFacturaDetalleOrdenDetalle[0].IdPartesXOrdenCompra;
                            }

                            #endregion

                            // The balance is updated only when the invoice line is linked to an
                            // order line.
                            if (filtroFacturaDetalleOrdenDetalle.IdPartesXOrdenCompra > 0)
                            {
                                try
                                {
                                    facturaDetalleOrdenDetalleDAL.ST_UpdatePOBalance(filtroFacturaDetalleOrdenDetalle);
                                }
                                catch (SupplyTrackValidationException Ex)
                                {
                                    throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
                                }
                            }

                            #endregion

                            #region Netweight
                            // Net-weight exceptions are refreshed after an update just as after an
                            // insert.
                            if (TrNetWeight.Visible == true)
                            {
                                Factura FacVenta = null;

                                if (Request.QueryString["Sale"] != null)
                                {
                                    FacVenta = new FacturaBLL(dataInfo).Select(FacturaDetalleVenta.IdFactura);
                                    new FacturaDetalleBLL(dataInfo).CreateExceptionNetWeightInvoiceDetail(FacturaDetalleVenta, FacVenta);
                                }
                                else
                                {
                                    FacVenta = new FacturaBLL(dataInfo).Select(FacturaDetalleCompra.IdFactura);
                                    new FacturaDetalleBLL(dataInfo).CreateExceptionNetWeightInvoiceDetail(FacturaDetalleCompra, FacVenta);
                                }
                            }
                            #endregion
                        }

                        // Both save paths end by throwing: AddDetail when the pop-up was opened
                        // without ControlClientId, otherwise CloseAndPostBack.
                        if (Request.QueryString["ControlClientId"] == null)
                            throw new Exception("AddDetail");
                        else
                            throw new Exception("CloseAndPostBack");
                }
            }
        }

        /// <summary>
        /// Metodo para calcular peso neto y peso bruto
        /// </summary>
        /// <param name="idFactura"></param>
        private void CalcularPesosEncabezadoFactura(int idFactura)
        {
            // Recomputes header weights only when the company setting CalculateWeightBulks is on:
            // the gross and net sums over the invoice's lines are written through
            // FacturaVentaBLL.UpdateWeightHeader, given a FacturaVenta that carries just the id
            // and the two totals. No settings row means no change.
            FacturaDetalleBLL fdBLL = new FacturaDetalleBLL(getLoginInfo());
            FacturaVentaBLL facturaVentaBLL = new FacturaVentaBLL(getLoginInfo());

            SettingsBLL setBLL = new SettingsBLL(getLoginInfo());
            Objects.Settings setObj = setBLL.SelectCompany(getLoginInfo().IdCompany);

            if (setObj != null)
            {
                if (setObj.CalculateWeightBulks)
                {
                    FacturaVenta facturaVenta = new FacturaVenta();
                    facturaVenta.IdFactura = idFactura;
                    facturaVenta.TotalGrossWeight = fdBLL.SelectSumaTotalPesoBruto(idFactura);
                    facturaVenta.TotalNetWeight = fdBLL.SelectSumaTotalPesoNeto(idFactura);
                    facturaVentaBLL.UpdateWeightHeader(facturaVenta);
                }
            }           
        }

        /// <summary>
        /// 
        /// Carga los datos del documento base en el grid de impuestos
        /// 
        /// </summary>
        /// <param name="lst">lst.</param>
        private void FillTaxes(IList<Tax> lst)
        {
            // Binds a tax list to the grid without touching the hidden lists; a null list leaves
            // the grid as it was. In add mode (no update key) the delete column 0 shows and column
            // 4 hides, and in update mode the reverse.
            IList<Tax> list = lst;
            if (lst != null)
            {
                grdTaxes.DataSource = list;
                bool visible = Request.QueryString["update"] == null ? true : false;

                grdTaxes.Columns[0].Visible = visible; //Delete
                grdTaxes.Columns[4].Visible = !visible; //Over Tax
                grdTaxes.DataBind();
            }
        }

        /// <summary>
        /// 
        /// Carga los datos del documento base en el grid de impuestos
        /// 
        /// </summary>
        /// <param name="idSupplier">identificador proveedor.</param>
        /// <param name="idCustomer">identificador cliente</param>
        private void FillTaxes(int idSupplier, int idCustomer)
        {
            // Loads the taxes that apply between the two locations for the invoice in the URL,
            // using the invoice returned by FacturaCongelado, and stores them in
            // hdnCurrentTaxesLst as the starting current list. On a validation error the message
            // is shown and the empty list is bound and stored.
            LoginInfo dataInfo = getLoginInfo();
            FacturaCompraBLL invoiceService = new FacturaCompraBLL(dataInfo);
            IList<Tax> list = new List<Tax>();
            try
            {
                Factura FacturaTmp = new Factura();
                FacturaBLL FacturaBLL = new FacturaBLL(dataInfo);
                // int.Parse needs the IdInvoice query key to be present and numeric.
                FacturaTmp = FacturaBLL.FacturaCongelado(int.Parse(Request.QueryString["IdInvoice"].ToString()));
                list = invoiceService.SelectLocationTaxs(idSupplier, idCustomer, FacturaTmp);
            }
            catch (SupplyTrackValidationException Ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(Ex.Message);
                UpdatePanelLblMessage.Update();
            }
            if (list != null)
            {
                grdTaxes.DataSource = list;
                hdnCurrentTaxesLst.Value = new JavaScriptSerializer().Serialize(list);
                bool visible = Request.QueryString["update"] == null ? true : false;

                grdTaxes.Columns[0].Visible = visible;//Delete
                grdTaxes.Columns[4].Visible = !visible;     //Over Tax
                grdTaxes.DataBind();
            }
        }

        protected void grdTaxes_delete(object sender, GridRecordEventArgs e)
        {
            // Removes one tax row and reports four lists. A row is identified by matching IdTax,
            // Name, Rate and TaxOverTax. A tax still in the new list was never saved, so it is
            // just dropped from that list; otherwise any pending update for it is discarded and
            // the current entry is queued in the delete list for grdTaxes_update to remove from
            // the database.
            JavaScriptSerializer jss = new JavaScriptSerializer();
            IList<string> result = new List<string>();

            try
            {

                IList<Tax> lstNew = jss.Deserialize<List<Tax>>(hdnNewTaxesLst.Value);
                IList<Tax> lstUpdate = jss.Deserialize<List<Tax>>(hdnUpdateTaxesLst.Value);
                IList<Tax> current = jss.Deserialize<List<Tax>>(hdnCurrentTaxesLst.Value);
                IList<Tax> cTaxDelete = jss.Deserialize<List<Tax>>(hdnDeleteOriginalTaxesLst.Value);

                Tax foundCurrent = null;
                foreach (Tax item in lstNew)
                {
                    Tax itemTmp = item;
                    if (itemTmp.IdTax == int.Parse(e.Record["IdTax"].ToString()) &&
                        itemTmp.Name == e.Record["Name"].ToString() &&
                        itemTmp.Rate == decimal.Parse(e.Record["Rate"].ToString()) &&
                        itemTmp.TaxOverTax == bool.Parse(e.Record["TaxOverTax"].ToString()))
                    {
                        foundCurrent = itemTmp;
                        break;
                    }
                }

                if (foundCurrent == null)
                {

                    // A pending update for a saved tax is dropped so the save does not write a tax
                    // that is being deleted.
                    foreach (Tax item in lstUpdate)
                    {
                        Tax itemTmp = item;

                        if (itemTmp.IdTax == int.Parse(e.Record["IdTax"].ToString()) &&
                            itemTmp.Name == e.Record["Name"].ToString() &&
                            itemTmp.Rate == decimal.Parse(e.Record["Rate"].ToString()) &&
                            itemTmp.TaxOverTax == bool.Parse(e.Record["TaxOverTax"].ToString()))
                        {
                            lstUpdate.Remove(itemTmp);
                            break;
                        }
                    }
                }

                if (foundCurrent == null)
                {

                    foreach (Tax item in current)
                    {
                        Tax itemTmp = item;
                        if (itemTmp.IdTax == int.Parse(e.Record["IdTax"].ToString()) &&
                           itemTmp.Name == e.Record["Name"].ToString() &&
                           itemTmp.Rate == decimal.Parse(e.Record["Rate"].ToString()) &&
                           itemTmp.TaxOverTax == bool.Parse(e.Record["TaxOverTax"].ToString()))
                        {
                            foundCurrent = itemTmp;
                            break;
                        }
                    }

                    // Only a tax found in the current list is queued for deletion; a row matching
                    // nothing leaves every list unchanged.
                    if (foundCurrent != null)
                        cTaxDelete.Add(foundCurrent);
                }
                else
                {
                    lstNew.Remove(foundCurrent);
                }

                // The grid is rebound from the current list without the removed entry.
                if (foundCurrent != null)
                    current.Remove(foundCurrent);

                result.Add(jss.Serialize(lstNew));
                result.Add(jss.Serialize(lstUpdate));
                result.Add(jss.Serialize(current));
                result.Add(jss.Serialize(cTaxDelete));
                FillTaxes(current);
            }
            catch (SupplyTrackValidationException Ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }
            // Outside the try, so even a successful delete ends with an Exception carrying the
            // new, update, current and delete lists in that order.
            throw new Exception("grdTaxes_delete&=" + jss.Serialize(result));
        }

        /// <summary>
        /// 
        /// Metodo que recalcula la información de los impuestos de la factura
        /// 
        /// </summary>
        private void ReCalculateInvoice()
        {
            try
            {
                // Loads the invoice from hdnIdInvoice (0 when not numeric) and recalculates it
                // through the purchase service.
                int IdInvoice;
                int.TryParse(hdnIdInvoice.Value, out IdInvoice);
                FacturaCompraBLL invoiceService = new FacturaCompraBLL(getLoginInfo());
                invoiceService.CalculateInvoice(invoiceService.Select(IdInvoice));
            }
            catch (SupplyTrackValidationException Ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }
        }

        /// <summary>
        /// Método que almacena en una lista cada número de serie a partir del texto TxtSeries
        /// </summary>
        /// <param name="lst">Lista de etrada</param>
        /// <returns>Indicador de que se ingreso al menos un número de serie</returns>
        private bool parserSerie(IList<string> lst)
        {
            // Splits TxtSeries on commas only; tabs and line feeds first become carriage returns,
            // which Trim removes at the ends of each entry. "A, B ,,C" yields A, B and C, while an
            // A and a B on separate lines stay one entry with a carriage return inside. Returns
            // whether at least one entry was added.
            string lstTmpSeries = TxtSeries.Text;
            string strTmp;
            lstTmpSeries = lstTmpSeries.Replace('\t', '\r');
            lstTmpSeries = lstTmpSeries.Replace('\n', '\r');

            string[] strSeries = lstTmpSeries.Split(',');
            for (int i = 0; i < strSeries.Length; i++)
            {
                if (strSeries[i].Trim().Length > 0)
                {
                    strTmp = strSeries[i].Trim();
                    lst.Add(strTmp);
                }
            }

            if (lst.Count == 0)
                return false;
            else
                return true;
        }

        /// <summary>
        /// 
        /// Metodo para la inserción de las series de impotación
        /// 
        /// </summary>
        private void SerialNumbers_insert()
        {

            // Reapplies the country, package and CMU selections held in hidden fields; a value
            // that does not parse leaves that list as it is.
            int tmp;
            if ((int.TryParse(hdnCOO.Value, out tmp)))
            {
                ddlCOO.SelectedValue = tmp.ToString();
            }

            if ((int.TryParse(hdnPckg.Value, out tmp)))
            {
                ddlPackage.SelectedValue = tmp.ToString();
            }

            if ((int.TryParse(hdnIdCMU.Value, out tmp)))
            {
                ddlCMU.SelectedValue = tmp.ToString();
            }
            IList<string> Lst = new List<string>();
            // Nothing entered: returns without touching Session or the grid.
            if (!parserSerie(Lst))
                return;
            JavaScriptSerializer jss = new JavaScriptSerializer();

            PartModelSerialNumberFinder PartModelSerialNumberFinder = new PartModelSerialNumberFinder();
            PartModelSerialNumber PartModelSerialNumber;
            PartModelSerialNumberBLL PartModelSerialNumberBLL = new PartModelSerialNumberBLL(getLoginInfo());
            PartModelSerialNumberFinder FilterPartModelSerialNumberFinder = new PartModelSerialNumberFinder();

            PartModelSerialNumberFinder.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
            try
            {
                IList<PartModelSerialNumber> NewSerialNumbersLst = jss.Deserialize<List<PartModelSerialNumber>>(Session["NewSerialNumbersLst"].ToString());
                PartModelSerialNumber PartModelSerialNumberXSerie;

                //VALIDAR CANTIDAD VS DETALLE Y NUMERO DE SERIALES A INGRESAR
                FacturaDetalleCompraBLL FacturaDetalleCompraBLL = new FacturaDetalleCompraBLL(getLoginInfo());
                // Two limits apply. The stored serial count for the line plus the new entries must
                // fit in the whole CMU quantity, so quantity 10 with 7 stored rejects 4 entries;
                // and the pending list plus the new entries must fit as well. Each failure only
                // sets lblMessage and returns, keeping the typed text.
                int totalSeriales = FacturaDetalleCompraBLL.SelectSerialNumberQuantityByDetail(int.Parse(hdnIdInvoiceDetail.Value));
                int qtySeriales = (int)double.Parse(txtCMUQuantity.Text);

                if (qtySeriales - totalSeriales < Lst.Count)
                {
                    lblMessage.Text = Resources.SupplyTrack.CantAddMoreSerialNumbers;
                    return;
                }

                IList<PartModelSerialNumber> NewSerialNumbersLstVerify = jss.Deserialize<List<PartModelSerialNumber>>(Session["NewSerialNumbersLst"].ToString());

                if (NewSerialNumbersLstVerify.Count + Lst.Count > qtySeriales)
                {
                    lblMessage.Text = Resources.SupplyTrack.CantAddMoreSerialNumbers;
                    return;
                }

                // The text box is cleared only after both checks pass.
                TxtSeries.Text = String.Empty;
                IList<PartModelSerialNumber> gridDataBind = new List<PartModelSerialNumber>();
                for (int i = 0; i < Lst.Count; i++)
                {
                    PartModelSerialNumber = new PartModelSerialNumber();
                    PartModelSerialNumberXSerie = new PartModelSerialNumber();
                    PartModelSerialNumberXSerie.SerialNumber = Lst[i];
                    // For a saved line, a serial already stored for it is skipped; for a new line
                    // every entry is appended. The appended objects carry only the serial text.
                    if (int.Parse(hdnIdInvoiceDetail.Value) > 0)
                    {
                        FilterPartModelSerialNumberFinder.IdInvoiceDetail = PartModelSerialNumber.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                        FilterPartModelSerialNumberFinder.SerialNumber = PartModelSerialNumber.SerialNumber = Lst[i];
                        IList<PartModelSerialNumber> PartModelSerialNumberLst = PartModelSerialNumberBLL.Select(FilterPartModelSerialNumberFinder);
                        if (PartModelSerialNumberLst.Count == 0)
                            NewSerialNumbersLst.Add(PartModelSerialNumberXSerie);
                    }
                    else
                    {
                        NewSerialNumbersLst.Add(PartModelSerialNumberXSerie);
                    }
                }
                // A saved line binds a copy of the list, a new line binds the list itself; Session
                // gets the serialized list either way.
                if (int.Parse(hdnIdInvoiceDetail.Value) > 0)
                {
                    gridDataBind = new List<PartModelSerialNumber>();
                    foreach (var item in NewSerialNumbersLst)
                        gridDataBind.Add(item);
                }
                else
                {
                    gridDataBind = NewSerialNumbersLst;
                }

                Session["NewSerialNumbersLst"] = jss.Serialize(NewSerialNumbersLst);
                grdSerialNumbers.DataSource = gridDataBind;
                grdSerialNumbers.DataBind();

            }
            catch (SupplyTrackValidationException Ex)
            {
                throw new SupplyTrackValidationException(getSupplyTrackErrorMessageWebMethod(Ex.Message));
            }
        }

        /// <summary>
        /// 
        /// Evento de que se ejecuta cuando se presiona el boton de agregar series
        /// 
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void ButtonAddSerie_Click(object sender, EventArgs e)
        {
            SerialNumbers_insert();
        }


        /// <summary>
        /// 
        /// Evento de que se ejecuta cuando se presiona el boton de borrar todas las series
        /// 
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">Event arguments.</param>
        protected void ButtonDeleteAllSerie_Click(object sender, EventArgs e)
        {
            //Borrar Serie
            if (grdSerialNumbers.Rows != null)
            {
                // Acts only when the grid currently has rows. For a saved line PhysicalDelete is
                // called with an object carrying only the line id; in both cases the Session list
                // is reset and an empty list is bound.
                int Rows = grdSerialNumbers.Rows.Count;
                if (Rows > 0)
                {
                    JavaScriptSerializer jss = new JavaScriptSerializer();

                    PartModelSerialNumber PartModelSerialNumber = new PartModelSerialNumber();
                    PartModelSerialNumberBLL PartModelSerialNumberBLL = new PartModelSerialNumberBLL(getLoginInfo());
                    PartModelSerialNumberFinder PartModelSerialNumberFinder = new PartModelSerialNumberFinder();
                    ItemNumeroSerieBLL ItemNumeroSerieBLL = new ItemNumeroSerieBLL(getLoginInfo());
                    ItemNumeroSerieFinder ItemNumeroSerieFinder = new ItemNumeroSerieFinder();
                    if (int.Parse(hdnIdInvoiceDetail.Value) > 0)
                    {
                        PartModelSerialNumberFinder.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                        PartModelSerialNumber.IdInvoiceDetail = int.Parse(hdnIdInvoiceDetail.Value);
                        PartModelSerialNumberBLL.PhysicalDelete(PartModelSerialNumber);

                        Session["NewSerialNumbersLst"] = jss.Serialize(new List<PartModelSerialNumber>());
                        grdSerialNumbers.DataSource = new List<PartModelSerialNumber>();
                    }
                    else
                    {
                        Session["NewSerialNumbersLst"] = jss.Serialize(new List<PartModelSerialNumber>());
                        IList<ItemNumeroSerie> emptyLst = new List<ItemNumeroSerie>();
                        grdSerialNumbers.DataSource = emptyLst;
                    }
                    grdSerialNumbers.DataBind();
                }
            }
        }

        /// <summary>
        /// 
        /// Metodo para conocer si la compra/venta tiene algun material miscelaneo
        /// p_IdSupplier/p_IdCustomer: Cliente/Proveedor de la factura
        /// Compra : Indica si es compra/venta
        /// 
        /// </summary>
        public bool ExistsMaterialMiscelaneousType(int p_IdSupplier, bool Compra)
        {
            // Answers whether any supplier part (Compra true) or customer model (Compra false) is
            // miscellaneous according to MaterialTypeMiscelaneousBLL; for sales p_IdSupplier is
            // used as the customer id. Every item is checked before the count decides.
            MaterialTypeMiscelaneousBLL matTypeMiscelaneousBLL = new MaterialTypeMiscelaneousBLL(getLoginInfo());
            bool result = false;
            if (Compra == true)
            {
                FacturaCompraBLL FacturaCompraBLL = new FacturaCompraBLL(getLoginInfo());
                ParteModeloFinder ParteModeloFinder = new ParteModeloFinder();
                ParteModeloFinder.WithCustomerSupplier = true;
                ParteModeloFinder.IdCompania = getLoginInfo().IdCompany;
                IList<Parte> Parts = FacturaCompraBLL.SelectParts(p_IdSupplier, ParteModeloFinder);
                IList<Parte> MiscParts = new List<Parte>();
                foreach (Parte itemPart in Parts)
                {
                    if (matTypeMiscelaneousBLL.IsMiscelaneous(itemPart.IdParte))
                    {
                        MiscParts.Add(itemPart);
                    }
                }
                if (MiscParts.Count > 0)
                {
                    result = true;
                }
            }
            else
            {
                ModeloBLL ModeloBLL = new ModeloBLL(getLoginInfo());
                ParteModeloFinder ParteModeloFinder = new ParteModeloFinder();
                ParteModeloFinder.Culture = getLoginInfo().Culture;
                ParteModeloFinder.IdCompania = getLoginInfo().IdCompany;

                ParteModeloFinder.WithCustomerSupplier = true;
                ParteModeloFinder.IdCliente = p_IdSupplier;

                IList<Modelo> Models = ModeloBLL.SelectModels(ParteModeloFinder);

                IList<Modelo> MiscModels = new List<Modelo>();
                foreach (Modelo itemModel in Models)
                {
                    if (matTypeMiscelaneousBLL.IsMiscelaneous(itemModel.IdParte))
                    {
                        MiscModels.Add(itemModel);
                    }
                }
                if (MiscModels.Count > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// 
        /// Variable para almacenar el valor del estado de la factura antes
        /// de ser actualizada
        /// 
        /// </summary>
        public string strStatusInvoice
        {
            // Empty string until Page_Load stores the invoice status; with that value NotEdit
            // locks nothing.
            get { return (string)(ViewState["strStatusInvoice"] ?? string.Empty); }
            set { ViewState["strStatusInvoice"] = value; }
        }

        /// <summary>
        /// 
        /// Variable para almacenar el valor de la autorización de la factura
        /// antes de ser actualizada
        /// 
        /// </summary>
        public char strAuthorizedInvoice
        {
            // Holds default(char) until Page_Load stores the authorization value.
            get { return (char)(ViewState["strAuthorizedInvoice"] ?? default(char)); }
            set { ViewState["strAuthorizedInvoice"] = value; }
        }

        public int grdSerialNumbersPageIndex
        {
            // Saved by NotEdit before the serial grid switches to read-only; 0 until then.
            get { return (int)(ViewState["grdSerialNumbersPageIndex"] ?? 0); }
            set { ViewState["grdSerialNumbersPageIndex"] = value; }
        }

        /// <summary>
        /// Carga los datos del detalle a editar.
        /// </summary>
        /// <param name="idInvoiceDetail">Identificador del detalle de factura.</param>
        private void loadItem(int idInvoiceDetail)
        {
            // Fills the form from a saved line: purchase lines through SelectPartDetail, sale
            // lines through SelectModelDetail. On a validation error the message shows and the
            // form stays empty. Quantities become read-only, lists are cleared before selecting,
            // the taxes become the current list in hdnCurrentTaxesLst and the grid, and stored
            // serials are bound.
            LoginInfo dataInfo = getLoginInfo();
            FacturaCompraBLL PurchaseBLL = new FacturaCompraBLL(dataInfo);
            FacturaVentaBLL SalesBLL = new FacturaVentaBLL(dataInfo);
            FacturaDetalleCompra invoiceDetail = null;
            FacturaDetalleVenta InvoiceModel = null;

            PartModelSerialNumberBLL PartModelSerialNumberBLL = new PartModelSerialNumberBLL(getLoginInfo());
            PartModelSerialNumberFinder PartModelSerialNumberFinder = new PartModelSerialNumberFinder();
            PartModelSerialNumberFinder.IdInvoiceDetail = idInvoiceDetail;

            try
            {
                if (Request.QueryString["Sale"] == null)
                    invoiceDetail = PurchaseBLL.SelectPartDetail(idInvoiceDetail);
                else
                    InvoiceModel = SalesBLL.SelectModelDetail(idInvoiceDetail);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblMessage.Text = getSupplyTrackErrorMessage(ex.Message);
                UpdatePanelLblMessage.Update();
            }

            if (Request.QueryString["Sale"] == null)
            {
                if (invoiceDetail != null)
                {
                    hdnIdInvoiceDetail.Value = invoiceDetail.IdDetalleFactura.ToString();

                    // The line id is also kept in Session under tmpIdInvoiceDetail.
                    Session["tmpIdInvoiceDetail"] = invoiceDetail.IdDetalleFactura.ToString();
                    //Llenar datos del detalle

                    txtItem.Text = invoiceDetail.Item.ToString();
                    txtReferenceNumber.Text = invoiceDetail.ReferenceNumber;
                    //Números de parte/modelo
                    txtPartModel.Text = invoiceDetail.NumeroParteCompania;
                    hdnIdPartModel.Value = invoiceDetail.IdParte.ToString();
                    txtPartModelDescription.Text = invoiceDetail.Descripcion;
                    hdnPartModelDescription.Value = invoiceDetail.Descripcion;
                    txtPartModelDescriptionEN.Text = invoiceDetail.DescripcionEN;
                    hdnPartModelDescriptionEN.Value = invoiceDetail.DescripcionEN;

                    //Unidades de medida
                    txtCMUQuantity.Text = invoiceDetail.CantidadUMC.ToString();
                    txtCMUQuantity.ReadOnly = true;
                    txtPMUQuantity.Text = invoiceDetail.CantidadUMP.ToString();
                    txtPMUQuantity.ReadOnly = true;
                    txtUnitaryPrice.Text = invoiceDetail.PrecioUnitario.ToString("#.####################");
                    txtBrand.Text = invoiceDetail.Brand;
                    txtSubmodel.Text = invoiceDetail.SubModel;
                    txtModel.Text = invoiceDetail.Model;
                    txtAccessories.Text = invoiceDetail.Accesorios;
                    // F4 shows weights with four decimals, 12.5 as 12.5000; N4 does the same for
                    // the percent with group separators.
                    txtNetWeight.Text = invoiceDetail.NetWeight.ToString("F4");
                    txtPackagePercentWeight.Text = invoiceDetail.PackagePercentWeight.ToString("N4");
                    txtBundles.Text = invoiceDetail.Bulks.ToString();
                    txtWeight.Text = invoiceDetail.TotalWeight.ToString("F4");
                    txtPartModelSupplier.Text = invoiceDetail.NumeroParteCompania;

                    IList<FacturaCompra> facturaCompraLst = new List<FacturaCompra>();
                    FacturaCompraDAL facturaCompraDAL = new FacturaCompraDAL();

                    // Proforma invoices tied to this invoice govern the unit price: with proformas
                    // a zero price is locked, without them the price is editable, and a nonzero
                    // price with proformas keeps the control's current state.
                    facturaCompraLst = facturaCompraDAL.SelectProformasInvoicesFromInvoice(int.Parse(Request.QueryString["IdInvoice"].ToString()));

                    if (facturaCompraLst.Count > 0)
                    {
                        if (invoiceDetail.PrecioUnitario == 0)
                        {
                            txtUnitaryPrice.ReadOnly = true;
                        }
                    }
                    else
                    {
                        txtUnitaryPrice.ReadOnly = false;
                    }

                    // These hidden ids are what SerialNumbers_insert uses to restore the CMU
                    // selection on later postbacks.
                    hdnIdCMU.Value = invoiceDetail.IdUMC.ToString();
                    hdnIdPMU.Value = invoiceDetail.IdUMP.ToString();


                    if (invoiceDetail.IdCommentBlock != null && invoiceDetail.IdCommentBlock > 0)
                    {
                        CommentBlockBLL CommentBlockBLL = new CommentBlockBLL(dataInfo);
                        CommentBlock CommentBlock = new CommentBlock();
                        CommentBlock.IdCommentBlock = invoiceDetail.IdCommentBlock;
                        txtNotas.Text = CommentBlockBLL.SelectCommentBlock(CommentBlock);
                    }

                    grdReleases.DataSource = invoiceDetail.LstRelease;
                    grdReleases.DataBind();

                    if (invoiceDetail.Vehiculo)
                    {
                        txtPIN.Visible = true;
                        txtTitle.Visible = true;
                        ddlState.Visible = true;
                        txtPIN.Text = invoiceDetail.PIN;
                        txtTitle.Text = invoiceDetail.NumeroDeTitulo;
                        ddlState.DataSource = stateOptions(int.Parse(hdnIdSupplier.Value));
                        ddlState.DataBind();
                        // The stored title state is selected only if the supplier's state list
                        // contains it.
                        ListItem currentState = ddlState.Items.FindByValue(invoiceDetail.IdEstadoTitulo.ToString());
                        if (currentState != null)
                        {
                            ddlState.SelectedValue = invoiceDetail.IdEstadoTitulo.ToString();
                        }
                    }

                    ddlCOO.ClearSelection();
                    // Setting SelectedValue to a value absent from the list throws, so these lists
                    // must already contain the ids; Page_Load runs LoadDDL before this method for
                    // that reason. A missing country loads as the -1 placeholder.
                    ddlCOO.SelectedValue = invoiceDetail.IdCountryOfOrigin != null ? invoiceDetail.IdCountryOfOrigin.Value.ToString() : "-1";

                    ddlPackage.ClearSelection();
                    ddlPackage.SelectedValue = invoiceDetail.IdPackageType != null ? invoiceDetail.IdPackageType.Value.ToString() : "-1";

                    ddlCMU.ClearSelection();
                    ddlCMU.SelectedValue = invoiceDetail.IdUMC.ToString();

                    ddlPMU.ClearSelection();
                    ddlPMU.SelectedValue = invoiceDetail.IdUMP.ToString();
                    cmbUMT.ClearSelection();
                    // A null UMT selects the -1 placeholder that LlenarCombo appends.
                    cmbUMT.SelectedValue = invoiceDetail.IdUMT != null ? invoiceDetail.IdUMT.Value.ToString() : "-1"; 
                    txtCantidadUMT.Text = invoiceDetail.CantidadUMT.ToString();

                    ddlItemCategory.ClearSelection();

                    // With the category list hidden, the id goes to hdnItemCategory so the update
                    // path can save it back.
                    if (ddlItemCategory.Visible)
                    {
                        ddlItemCategory.SelectedValue = invoiceDetail.IdItemCategory != null ? invoiceDetail.IdItemCategory.ToString() : "-1";
                    }

                    else hdnItemCategory.Value = invoiceDetail.idItemCategory.ToString();

                    txtHtscode.Text = invoiceDetail.Fraccion;

                    // A hydrocarbon fraction marks the UMT quantity as required, both by style and
                    // by the hdnUMTObligatorio flag.
                    if (new FraccionesXSectoresEspBLL(dataInfo).FraccionConHidrocarburo(txtHtscode.Text))
                    {
                        txtCantidadUMT.CssClass = "RequiredField";
                        hdnUMTObligatorio.Value = "1";
                    }
                    else
                    {
                        txtCantidadUMT.CssClass = "";
                        hdnUMTObligatorio.Value = "0";
                    }

                    JavaScriptSerializer jss = new JavaScriptSerializer();
                    // The stored taxes become the baseline current list; the change lists stay as
                    // seeded in Page_Load.
                    hdnCurrentTaxesLst.Value = jss.Serialize(invoiceDetail.Impuestos);
                    IList<PartModelSerialNumber> lstSerialNumbers = PartModelSerialNumberBLL.Select(PartModelSerialNumberFinder);
                    grdSerialNumbers.DataSource = lstSerialNumbers;
                    // Session starts with the stored serials for this line, so pending and saved
                    // serials share one list.
                    Session["NewSerialNumbersLst"] = jss.Serialize(lstSerialNumbers);
                    grdSerialNumbers.DataBind();
                    FillTaxes(invoiceDetail.Impuestos);
                }
            }
            else
            {
                // Sale line: the same fields, with the unit price always read-only and the rate or
                // value-added choice restored.
                if (InvoiceModel != null)
                {
                    hdnIdInvoiceDetail.Value = InvoiceModel.IdDetalleFactura.ToString();

                    Session["tmpIdInvoiceDetail"] = InvoiceModel.IdDetalleFactura.ToString();
                    //Llenar datos del detalle
                    txtItem.Text = InvoiceModel.Item.ToString();
                    txtReferenceNumber.Text = InvoiceModel.ReferenceNumber;
                    //Números de parte/modelo
                    txtPartModel.Text = InvoiceModel.NumeroParteCompania;
                    hdnIdPartModel.Value = InvoiceModel.IdParte.ToString();
                    txtPartModelDescription.Text = InvoiceModel.Descripcion;
                    hdnPartModelDescription.Value = InvoiceModel.Descripcion;
                    txtPartModelDescriptionEN.Text = InvoiceModel.DescripcionEN;
                    hdnPartModelDescriptionEN.Value = InvoiceModel.DescripcionEN;

                    //Unidades de medida

                    hdnIdCMU.Value = InvoiceModel.IdUMC.ToString();
                    txtCMUQuantity.Text = InvoiceModel.CantidadUMC.ToString();
                    txtCMUQuantity.ReadOnly = true;
                    hdnIdPMU.Value = InvoiceModel.IdUMP.ToString();
                    txtPMUQuantity.Text = InvoiceModel.CantidadUMP.ToString();
                    txtPMUQuantity.ReadOnly = true;
                    txtUnitaryPrice.Text = InvoiceModel.PrecioUnitario.ToString("#.####################");
                    txtUnitaryPrice.ReadOnly = true;
                    txtBrand.Text = InvoiceModel.Brand;
                    txtSubmodel.Text = InvoiceModel.SubModel;
                    txtModel.Text = InvoiceModel.Model;
                    txtPartModelSupplier.Text = InvoiceModel.NumeroParteCompania;
                    txtAccessories.Text = InvoiceModel.Accesorios;
                    txtNetWeight.Text = InvoiceModel.NetWeight.ToString("F4");
                    txtPackagePercentWeight.Text = InvoiceModel.PackagePercentWeight.ToString("N4");
                    txtBundles.Text = InvoiceModel.Bulks.ToString();
                    txtWeight.Text = InvoiceModel.TotalWeight.ToString("F4");
                    txtNetWeight.Text = InvoiceModel.NetWeight.ToString("F4");
                    //rate and value added
                    if (!InvoiceModel.Rate.HasValue)
                    {
                        rbl_Rate.Items[0].Selected = false;
                        rbl_Rate.Items[1].Selected = true;
                    }
                    else
                    {
                        rbl_Rate.Items[1].Selected = false;
                        rbl_Rate.Items[0].Selected = true;
                    }
                    txtValueAdded.Text = InvoiceModel.ValorAgregadoUnitario.ToString();
                    // A null rate shows as an empty box.
                    txtRate.Text = InvoiceModel.Rate.ToString();

                    if (InvoiceModel.IdCommentBlock != null && InvoiceModel.IdCommentBlock > 0)
                    {
                        CommentBlockBLL CommentBlockBLL = new CommentBlockBLL(dataInfo);
                        CommentBlock CommentBlock = new CommentBlock();
                        CommentBlock.IdCommentBlock = InvoiceModel.IdCommentBlock;
                        txtNotas.Text = CommentBlockBLL.SelectCommentBlock(CommentBlock);
                    }


                    grdReleases.DataSource = InvoiceModel.LstRelease;
                    grdReleases.DataBind();

                    if (InvoiceModel.Vehiculo)
                    {
                        txtPIN.Visible = true;
                        txtTitle.Visible = true;
                        ddlState.Visible = true;
                        txtPIN.Text = InvoiceModel.PIN;
                        txtTitle.Text = InvoiceModel.NumeroDeTitulo;
                        ddlState.DataSource = stateOptions(int.Parse(hdnIdSupplier.Value));
                        ddlState.DataBind();
                        ListItem currentState = ddlState.Items.FindByValue(InvoiceModel.IdEstadoTitulo.ToString());
                        if (currentState != null)
                        {
                            ddlState.SelectedValue = InvoiceModel.IdEstadoTitulo.ToString();
                        }
                    }

                    ddlCOO.ClearSelection();
                    ddlCOO.SelectedValue = InvoiceModel.IdCountryOfOrigin != null ? InvoiceModel.IdCountryOfOrigin.Value.ToString() : "-1";

                    ddlPackage.ClearSelection();
                    ddlPackage.SelectedValue = InvoiceModel.IdPackageType != null ? InvoiceModel.IdPackageType.Value.ToString() : "-1";

                    ddlCMU.ClearSelection();
                    ddlCMU.SelectedValue = InvoiceModel.IdUMC.ToString();

                    ddlPMU.ClearSelection();
                    ddlPMU.SelectedValue = InvoiceModel.IdUMP.ToString();

                    cmbUMT.ClearSelection();
                    cmbUMT.SelectedValue = InvoiceModel.IdUMT != null ? InvoiceModel.IdUMT.Value.ToString() : "-1";

                    txtCantidadUMT.Text = InvoiceModel.CantidadUMT.ToString();

                    ddlItemCategory.ClearSelection();

                    if (ddlItemCategory.Visible)
                    {
                        ddlItemCategory.SelectedValue = InvoiceModel.IdItemCategory != null ? InvoiceModel.IdItemCategory.ToString() : "-1";
                    }

                    else hdnItemCategory.Value = InvoiceModel.idItemCategory.ToString();

                    txtHtscode.Text = InvoiceModel.Fraccion;

                    if (new FraccionesXSectoresEspBLL(dataInfo).FraccionConHidrocarburo(txtHtscode.Text))
                    {
                        txtCantidadUMT.CssClass = "RequiredField";
                        hdnUMTObligatorio.Value = "1";
                    }
                    else
                    {
                        txtCantidadUMT.CssClass = "";
                        hdnUMTObligatorio.Value = "0";
                    }

                    JavaScriptSerializer jss = new JavaScriptSerializer();
                    hdnCurrentTaxesLst.Value = jss.Serialize(InvoiceModel.Impuestos);
                    IList<PartModelSerialNumber> lstSerialNumbers = PartModelSerialNumberBLL.Select(PartModelSerialNumberFinder);
                    grdSerialNumbers.DataSource = lstSerialNumbers;
                    grdSerialNumbers.DataBind();
                    FillTaxes(InvoiceModel.Impuestos);
                }
            }
        }

        /// <summary>
        /// 
        /// Metodo para cargar los valores de los combos
        /// 
        /// </summary>
        private void LoadDDL()
        {
            // Fills the lookup lists. Country and the three unit lists (CMU, PMU, UMT) are bound
            // only on the first request, while the package and item category lists are rebound on
            // every request.
            CatalogoBLL CathelogBLL = new CatalogoBLL(getLoginInfo());
            Catalogo oCat = new Catalogo();
            ListItem vIni = new ListItem("(---)", "-1");
            if (!IsPostBack)
            {
                oCat.IdDominio = 1;  //1: Originos 
                oCat.Culture = getLoginInfo().Culture;

                ddlCOO.DataSource = CathelogBLL.SelectCatOrdered(oCat);
                // Session["culture"] must hold at least two characters; a value starting with en
                // picks the English Name column, anything else Nombre.
                if (Session["culture"].ToString().Substring(0, 2) == "en")
                {
                    ddlCOO.DataSource = CathelogBLL.OrderListCatalogo(CathelogBLL.SelectCat(oCat), "Name");
                    ddlCOO.DataTextField = "Name";
                }
                else
                {
                    ddlCOO.DataSource = CathelogBLL.OrderListCatalogo(CathelogBLL.SelectCat(oCat), "Nombre");
                    ddlCOO.DataTextField = "Nombre";
                }

                ddlCOO.DataValueField = "IdCatalogo";
                ddlCOO.DataBind();
                // The (---) placeholder with value -1 goes at index 0 of the country list.
                ddlCOO.Items.Insert(0, vIni);
            }

            vIni = new ListItem("(---)", "-1");
            oCat = new Catalogo();
            oCat.IdDominio = 27;
            oCat.Culture = getLoginInfo().Culture;
            // The package list is rebuilt from the catalog on every request with its own (---)
            // placeholder at index 0.
            ddlPackage.DataSource = CathelogBLL.SelectCatOrdered(oCat);
            if (Session["culture"].ToString().Substring(0, 2) == "en")
                ddlPackage.DataTextField = "Name";
            else
                ddlPackage.DataTextField = "Nombre";

            ddlPackage.DataValueField = "IdCatalogo";
            ddlPackage.DataBind();
            ddlPackage.Items.Insert(0, vIni);

            // Units of measure come from clsCatalogos using the shared connection string;
            // LlenarCombo receives the underlying table and applies its own sort.
            DataView dtCatalogos = MELTEMEX.SupplyTrack.Clases.clsCatalogos.ConsultaCatalogo(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                    int.MinValue, 15, true, Session["culture"].ToString()).Tables[0].DefaultView;

            dtCatalogos.Sort = "Nombre asc ";

            if (!IsPostBack)
            {
                // One unit table feeds CMU, PMU and UMT; each gets a -1 placeholder appended at
                // the end and selected.
                LlenarCombo(ddlCMU, dtCatalogos.Table, "Nombre", "IdCatalogo", true);
                LlenarCombo(ddlPMU, dtCatalogos.Table, "Nombre", "IdCatalogo", true);

                LlenarCombo(cmbUMT, dtCatalogos.Table, "Nombre", "IdCatalogo", true);
            }

            // Runs only when ShowItemCategory left the list visible; its placeholder is inserted
            // at index 0.
            if (ddlItemCategory.Visible)
            {
                IList<ItemCategory> lstItemCategory = new List<ItemCategory>();
                ItemCategory ItemCategoryFilter = new ItemCategory();
                ItemCategoryBLL ItemCategoryBLL = new ItemCategoryBLL(getLoginInfo());
                vIni = new ListItem("(---)", "-1");
                ItemCategoryFilter.Culture = getLoginInfo().Culture;
                lstItemCategory = ItemCategoryBLL.SelectItemCategory(ItemCategoryFilter);
                ddlItemCategory.DataTextField = "Name";
                ddlItemCategory.DataValueField = "IdItemCategory";
                ddlItemCategory.DataSource = lstItemCategory;
                ddlItemCategory.DataBind();
                ddlItemCategory.Items.Insert(0, vIni);
                ddlItemCategory.Items[0].Value = "-1";
            }
        }


        public void rbl_Rate_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 enables the rate input and its validator, index 1 the value-added pair; no
            // selection (-1) changes nothing.
            switch (rbl_Rate.SelectedIndex)
            {
                case 0:
                    txtRate.Enabled = true;
                    rexpRate.Enabled = true;
                    txtValueAdded.Enabled = false;
                    rexpValueAdded.Enabled = false;
                    break;
                case 1:
                    txtRate.Enabled = false;
                    rexpRate.Enabled = false;

                    txtValueAdded.Enabled = true;
                    rexpValueAdded.Enabled = true;

                    break;
            }
        }

        protected void registerScripts()
        {
            // Registers five pop-up openers, each once per key: part search by company or supplier
            // number, model search by model or customer number, and the add-tax window. Here Sale
            // is true only for the literal text True.
            bool Sale = false;
            if (Request.QueryString["Sale"] != null)
                if (Request.QueryString["Sale"].ToString() == "True")
                    Sale = true;
            SupplyTrack.WEB.Scripts.Script SupplyTrackScript = new Scripts.Script();

            // The part search URL carries the validate button's client id, the supplier id and the
            // material type from hidden fields.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPart"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPart",
                    SupplyTrackScript.OpenPopUpWindow("OpenWindowSearchPart", "Pop_SearchParts.aspx",
                                                        btnValidatePartServer.ClientID + "&val=" + hdnIdSupplier.Value + "&IdTipoMaterial=" + hdnIdTipoMaterial.Value, txtPartModel.ClientID, 700, 550), true);


            // The customer id is spliced in as a jQuery expression between quote breaks and read
            // in the browser when the script runs; this only works if OpenPopUpWindow places the
            // argument inside a single-quoted JavaScript string.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModel"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchModel",
                    SupplyTrackScript.OpenPopUpWindow("OpenWindowSearchModel", "Pop_SearchModels.aspx",
                                                        btnValidateModelServer.ClientID + "&IdCustomer=' + $('#" +
                                                        hdnIdCustomer.ClientID + "').val() + '&IdTipoMaterial=" +
                                                        hdnIdTipoMaterial.Value,
                                                        txtPartModel.ClientID, 600, 550), true);

            // Purchase invoices pass an empty parameter string; sales pass the grid name and
            // Sale=true.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowAddTaxes"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowAddTaxes",
                   SupplyTrackScript.OpenPopUpWindow("OpenWindowAddTaxes", "Pop_AddTaxes.aspx", Sale == true ? "grdTaxes&Sale=true" : "", 450, 350), true);

            // Same part search with PartModelnumber=1, writing into the supplier-number box
            // instead of the part box.
            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchPartSupplierNumber"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchPartSupplierNumber",
                    SupplyTrackScript.OpenPopUpWindow("OpenWindowSearchPartSupplierNumber", "Pop_SearchParts.aspx",
                                                        btnValidatePartServer.ClientID + "&PartModelnumber=1&val=" + hdnIdSupplier.Value + "&IdTipoMaterial=" + hdnIdTipoMaterial.Value,
                                                        txtPartModelSupplier.ClientID, 700, 550), true);

            if (!ClientScript.IsClientScriptBlockRegistered("OpenWindowSearchModelCustomerNumber"))
                ClientScript.RegisterClientScriptBlock(this.GetType(), "OpenWindowSearchModelCustomerNumber",
                    SupplyTrackScript.OpenPopUpWindow("OpenWindowSearchModelCustomerNumber", "Pop_SearchModels.aspx",
                                                        btnValidateModelServer.ClientID + "&PartModelnumber=1&&IdCustomer=' + $('#" + hdnIdCustomer.ClientID + "').val() + '&IdTipoMaterial=" + hdnIdTipoMaterial.Value,
                                                        txtPartModelSupplier.ClientID, 700, 550), true);
        }

        private void LlenarCombo(DropDownList Combo, DataTable tblTabla, string strTexto, string strValor, bool AgregarItem)
        {
            // Sorts the table's default view by the text column and binds a sorted copy. With
            // AgregarItem a placeholder is appended at the end with value -1 and selected:
            // (------) normally, (NoRegistros) when the table is empty.
            Combo.DataTextField = strTexto;
            Combo.DataValueField = strValor;
            tblTabla.DefaultView.Sort = strTexto;
            tblTabla = tblTabla.DefaultView.ToTable();
            Combo.DataSource = tblTabla;
            Combo.DataBind();
            if (AgregarItem)
            {
                string strNombreItem;
                strNombreItem = "(------)";
                if (tblTabla.Rows.Count == 0)
                {
                    strNombreItem = "(NoRegistros)";
                }

                Combo.Items.Add(strNombreItem);
                Combo.Items[Combo.Items.Count - 1].Value = "-1";
                Combo.SelectedValue = "-1";
            }
        }

        /// <summary>
        /// Muestra o no el combo de categorias de producto
        /// </summary>
        private void ShowItemCategory()
        {
            // Hides the item category list and its label when the company setting turns them off;
            // no settings row leaves them visible. Page_Load calls this before LoadDDL, which
            // depends on the visibility.
            Objects.Settings setObj = new Objects.Settings();
            SettingsBLL setBLL = new SettingsBLL(getLoginInfo());
            setObj = setBLL.SelectCompany(getLoginInfo().IdCompany);

            if (setObj != null)
            {
                if (setObj.DisplayItemCategory == false)
                {
                    ddlItemCategory.Visible = false;
                    lblItemCategory.Visible = false;
                }
            }
        }

        public void BloquearCamposMercanciaLiberada()
        {
            // Locks the customs-related inputs of a modulated invoice and runs the browser
            // function BloquearModulado(); item number, quantities and unit price are not touched
            // here.
            txtReferenceNumber.Enabled = false;
            txtPartModelSupplier.Enabled = false;
            txtReferenceNumber.Enabled = false;
            txtPartModelDescription.Enabled = false;
            txtPartModelDescriptionEN.Enabled = false;
            ddlPMU.Enabled = false;
            rbl_Rate.Enabled = false;
            txtRate.Enabled = false;
            rbl_Rate.Enabled = false;
            txtValueAdded.Enabled = false;
            cmbUMT.Enabled = false;
            txtCantidadUMT.Enabled = false;
            txtHtscode.Enabled = false;
            txtBundles.Enabled = false;
            txtWeight.Enabled = false;
            txtNetWeight.Enabled = false;
            grdTaxes.Enabled = false;
            grdReleases.Enabled = false;
            ButtonAddSerie.Enabled = false;
            ButtonDeleteAllSerie.Enabled = false;

            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "BloquearModuladoMetodo", "BloquearModulado();", true);
        }

        public bool IsHazmat()
        {
            // Looks up the part in hdnIdPartModel and shows the hazmat image and label when it is
            // flagged; an unknown id leaves their visibility unchanged. int.Parse needs the hidden
            // field to be numeric.
            ParteModeloFinder ParteModeloFinder = new ParteModeloFinder();
            ParteModeloFinder.IdParteModelo = int.Parse(hdnIdPartModel.Value.Trim());
            ParteModeloBLL ParteModeloBLL = new ParteModeloBLL(getLoginInfo());
            ParteModelo ParteModelo = ParteModeloBLL.Select(ParteModeloFinder.IdParteModelo);

            bool Hazmat = false;

            if (ParteModelo != null)
            {
                if (ParteModelo.Hazmat == true)
                {
                    imgHazmatAlert.Visible = true;
                    lblHazmat.Visible = true;
                }
                else
                {
                    imgHazmatAlert.Visible = false;
                    lblHazmat.Visible = false;
                }
            }

            return Hazmat;
        }

        public bool ValidateDetailCurrentInvoice()
        {
            // Returns true only when the URL names an invoice (not -1) whose company matches the
            // user's. Another company's invoice throws with InvoiceItemToAnothercompany, and a
            // missing invoice returns false, in which case grdTaxes_update does nothing. Also
            // hides lblMessage.
            bool valido = false;

            lblMessage.Visible = false;

            if (Request.QueryString["IdInvoice"] != null && Request.QueryString["IdInvoice"].ToString() != "-1")
            {
                int tmpIdInvoice;
                // A non-numeric id becomes 0.
                int.TryParse(Request.QueryString["IdInvoice"].ToString(), out tmpIdInvoice);

                FacturaBLL FacturaBLL = new FacturaBLL(getLoginInfo());
                Factura Factura = new Factura();

                Factura = FacturaBLL.SelectCompanyFromUrlIdInvoice(tmpIdInvoice);

                if (Factura != null)
                {
                    if (Factura.IdCompania == getLoginInfo().IdCompany)
                        valido = true;
                    else
                        throw new Exception(Resources.SupplyTrack.InvoiceItemToAnothercompany);
                }
            }

            return valido;
        }

        protected void txtHtscode_TextChanged(object sender, EventArgs e)
        {
            // Re-evaluates the HTS code when it changes: a hydrocarbon fraction makes the UMT
            // quantity required and recomputes it through cmbUMT_SelectedIndexChanged; otherwise
            // the requirement is cleared and the quantity kept.
            LoginInfo dataInfo = getLoginInfo();
            if (new FraccionesXSectoresEspBLL(dataInfo).FraccionConHidrocarburo(txtHtscode.Text))
            {
                txtCantidadUMT.CssClass = "RequiredField";
                hdnUMTObligatorio.Value = "1";

                cmbUMT_SelectedIndexChanged(cmbUMT, e);
            }
            else
            {
                txtCantidadUMT.CssClass = "";
                hdnUMTObligatorio.Value = "0";
            }
        }

        protected void cmbUMT_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Recomputes the UMT quantity as CMU quantity times the UMC-to-UMT factor for this
            // part, only for hydrocarbon fractions with a CMU chosen and a quantity typed: 5 units
            // at factor 2.5 show 12.5000. The UMT value is parsed as selected, so the -1
            // placeholder is sent as the UMT id.
            LoginInfo dataInfo = getLoginInfo();

            if (new FraccionesXSectoresEspBLL(dataInfo).FraccionConHidrocarburo(txtHtscode.Text))
            {
                if (ddlCMU.SelectedValue != "-1" && !string.IsNullOrEmpty(txtCMUQuantity.Text))
                {
                    decimal factor = new FacturaDetalleBLL(dataInfo).SelectFactorUMCtoUMT(
                        new FacturaDetalle
                        {
                            IdUMC = int.Parse(ddlCMU.SelectedValue),
                            IdUMT = int.Parse(cmbUMT.SelectedValue),
                            IdParte = int.Parse(hdnIdPartModel.Value)
                        });

                    txtCantidadUMT.Text = (decimal.Parse(txtCMUQuantity.Text) * factor).ToString("N4");
                }
            }
        }

        protected void ddlCMU_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Counterpart of cmbUMT_SelectedIndexChanged triggered by the CMU list; here a chosen
            // UMT is required instead of a chosen CMU, and the same product formula and N4 format
            // apply.
            LoginInfo dataInfo = getLoginInfo();

            if (new FraccionesXSectoresEspBLL(dataInfo).FraccionConHidrocarburo(txtHtscode.Text))
            {
                if (cmbUMT.SelectedValue != "-1" && !string.IsNullOrEmpty(txtCMUQuantity.Text))
                {
                    decimal factor = new FacturaDetalleBLL(dataInfo).SelectFactorUMCtoUMT(
                        new FacturaDetalle
                        {
                            IdUMC = int.Parse(ddlCMU.SelectedValue),
                            IdUMT = int.Parse(cmbUMT.SelectedValue),
                            IdParte = int.Parse(hdnIdPartModel.Value)
                        });

                    txtCantidadUMT.Text = (decimal.Parse(txtCMUQuantity.Text) * factor).ToString("N4");
                }
            }
        }
    }

}
