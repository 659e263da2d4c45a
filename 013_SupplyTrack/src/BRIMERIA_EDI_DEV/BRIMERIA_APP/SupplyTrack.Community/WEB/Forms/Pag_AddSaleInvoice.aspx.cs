/*
 * Sets up the sales invoice form for several situations. It locks controls when an invoice is
 * closed or canceled, loads a canceled invoice's header into the form, and switches between fiscal
 * and temporary numbering. It also prefills a new invoice from a shipping notice or a cargo
 * release. The loaders write ids into hidden fields and then call the page's own validate click
 * handlers directly, so each handler reads the value set just before it. State is shared through
 * ViewState["IdInvoice"], the query string, the session login and culture, and page properties
 * such as IdInvoice, StatusIndicator and ConfigPaking.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Resources;
using System.ServiceModel;
using System.Collections;
using SupplyTrack.WEB.ServiceErrors;
using Brimelor.DataAccessFramework.BusinessCore;
using System.Collections.Generic;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using DrameTec.Window;
using SupplyTrack;
using SupplyTrack.WEB.Utilities;
using SupplyTrack.Exceptions;
using ServiceErrors;
using System.Web.UI.WebControls.WebParts;
using System.Linq;
using DrameTec.Splitter2;
using SupplyTrack.Objects.Others;
using System.Web;
using SupplyTrack.Objects.Admin;
using SupplyTrack.Objects.Discharge;
using SupplyTrack.Objects.ReportCore.Complements;
using SupplyTrack.Objects.ReportCore;
using SupplyTrack.Objects.ShippingNoticeCore;
using SupplyTrack.BLL.ReportCore;
using SupplyTrack.BLL.ReportCore.MapperCore;
using SupplyTrack.Objects.InvoiceCofigurationCore;
using DrameTec;
using Label = System.Web.UI.WebControls.Label;
using Page = System.Web.UI.Page;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Class: Pag_AddSaleInvoice.aspx
    /// Description: This class ocontains all the methods relates with invoices control actions.
    /// </summary>
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        #region INVOICE CANCELED METHODS

        /// <summary>
        /// <para>Method Description: Method that is used enable specific controls to use features of a canceled invoice.</para>
        /// </summary>
        protected void ClosedInvoice()
        {

            // ViewState takes priority; the query string is only consulted when no id has been
            // stored there yet.
            Object oIdInvoice = ViewState["IdInvoice"];

            if (oIdInvoice == null)
            {
                // An absent query parameter becomes -1, the "no invoice" marker tested further
                // down; a present but non-numeric value makes int.Parse throw FormatException.
                oIdInvoice = int.Parse((Request.QueryString["IdInvoice"] ?? "-1"));
            }
            // Unboxing cast: whatever ViewState["IdInvoice"] holds must be a boxed int, otherwise
            // this throws InvalidCastException.
            int iIdInvoice = (int)oIdInvoice;
            // Used only for the TieneCOVE check that decides whether the reopen button appears.
            var FacturaBLL = new FacturaBLL(getLoginInfo());

            //Apply button
            btnApply.Enabled = false;

            // calc Fes
            chkCity.Enabled = false;
            // The city and state checkboxes are switched together with btnApply;
            // temporary_CheckedChanged toggles the same group back on for fiscal invoices in
            // closed state.
            chkCity2.Enabled = false;
            chkState.Enabled = false;
            chkState2.Enabled = false;


            // Items Params
            btnAddNewItem.Enabled = false;



            // Item actions
            btnAddDetailsFromOrderDetails.Enabled = false;

            // Retention
            btnAddRetention.Visible = false;
            // Hiding the add button, its input table and its message row together keeps the
            // retention section from offering partial editing.
            tblAddRetentionControls.Visible = false;
            trRetentionMessage.Visible = false;
            // Columns are addressed by position, so adding or reordering columns in grdRetentions
            // changes which ones get hidden.
            grdRetentions.Columns[3].Visible = false;
            grdRetentions.Columns[4].Visible = false;

            // Runs the client function after the update panel refreshes; the try/catch shows
            // script errors in an alert instead of letting them stop later scripts.
            // CanceledInvoice registers the same key.
            ScriptManager.RegisterStartupScript(udpGeneral, GetType(), "EscondeColumnas", "try{ ocultaColumnasEdicion(); }catch(ex){alert(ex.message);}", true);

            // This role check uses the login info stored in Session, while the check below uses
            // getLoginInfo().
            if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1399"))
            {
                // btnMainx30 is set explicitly in both branches, so its visibility always follows
                // the current user's role "1399".
                btnMainx30.Visible = true;
            }
            else
            {
                btnMainx30.Visible = false;
            }

            SecurityBLL BLL = new SecurityBLL(getLoginInfo());

            // The reopen button appears only when all three conditions hold: role "1520", a real
            // invoice id (not -1), and TieneCOVE returning null. Otherwise its visibility is left
            // as it was before this call.
            if (BLL.IsInRole("1520"))
            {
                // Check in invoice reference for availability to open it again.
                if (iIdInvoice != -1)
                {
                    if (FacturaBLL.TieneCOVE(iIdInvoice) == null)
                    {
                        btnOpenInvoice.Visible = true;
                    }
                }
            }

            // Runs after the individual toggles above, so anything Deactivate_Controls changes
            // takes effect over them.
            Deactivate_Controls(true);

        }

        /// <summary>
        /// <para>Method Description: Method that is used turn off controls of the invoice to deactivate its edition while it remains in canceled invoice state/</para>
        /// </summary>
        protected void CanceledInvoice()
        {
            // Activities
            txtCarrierLocation.Enabled = false;
            // Every header text box is disabled so a canceled invoice is read-only; unlike
            // ClosedInvoice, no role check can re-enable editing here.
            txtContract.Enabled = false;
            txtControlNumber.Enabled = false;
            txtCurrencyChange.Enabled = false;
            txtCurrencyFactor.Enabled = false;
            txtCustomerLocation.Enabled = false;
            txtDestinationLocation.Enabled = false;
            txtInvoiceDate.Enabled = false;
            txtInvoiceNumber.Enabled = false;
            txtObservations.Enabled = false;
            txtOrder.Enabled = false;
            txtSupplierLocation.Enabled = false;
            txtSupplierLocation.Enabled = false;
            txtAdvances.Enabled = false;
            txbNumeroAuditoria.Enabled = false;

            // Disabling the combos also prevents their SelectedIndexChanged handlers from being
            // triggered by the user.
            cmbBank.Enabled = false;
            cmbCurrency.Enabled = false;
            cmbIncoterm.Enabled = false;
            cmbPaymentTerms.Enabled = false;

            //Additional fields
            txtEstimatePayment.Enabled = false;
            // The calendar is disabled along with its text box so a date cannot be picked through
            // the popup either.
            CalendarEstimatePayment.Enabled = false;


            // The autocomplete control exposes Enabled as a method rather than a property.
            txtAutoCompSeller.Enabled(false);

            // Buttons

            btnAuthorize.Enabled = false;
            // The workflow buttons for authorize, reject and validate are turned off, so no lookup
            // or state change can be started from the page.
            btnReject.Enabled = false;
            btnAuthorizeReject.Disabled = false;
            btnValidateBank.Enabled = false;
            btnValidateCarrier.Enabled = false;
            btnValidateContract.Enabled = false;
            btnValidateCurrency.Enabled = false;
            btnValidateCustomerLocation.Enabled = false;
            btnValidateDestination.Enabled = false;
            btnValidateIncoterm.Enabled = false;
            btnValidateObservations.Enabled = false;
            btnValidateOrder.Enabled = false;
            btnValidatePayment.Enabled = false;
            btnValidateSupplierLocation.Enabled = false;

            //Apply button
            btnApply.Enabled = false;

            // calc Fes
            chkCity.Enabled = false;
            chkCity2.Enabled = false;
            chkState.Enabled = false;
            chkState2.Enabled = false;

            //Search buttons
            btnOpenSearchBank.Disabled = true;
            // The search openers are HTML controls, so they use Disabled = true rather than the
            // server controls' Enabled = false.
            btnOpenSearchCarrier.Disabled = true;
            btnOpenSearchCurrency.Disabled = true;
            btnOpenSearchCustomerLocation.Disabled = true;
            btnOpenSearchIncoterm.Disabled = true;
            btnOpenSearchOrder.Disabled = true;
            btnOpenSearchPayment.Disabled = true;
            btnOpenSearchSupplierLocation.Disabled = true;
            btnSearchContract.Disabled = true;
            btnSearchObservations.Disabled = true;
            btnSearchDestinationLocation.Disabled = true;

            // Dates
            dteInvoice.Enabled = false;

            // Items Params
            btnAddDetailsFromOrderDetails.Enabled = false;
            // btnAttachedFiles and btnAudit are HTML controls; printing, copying to a new invoice
            // and order creation are hidden instead.
            btnAttachedFiles.Disabled = true;
            btnAddNewItem.Enabled = false;
            btnSameInvoiceNew.Visible = false;
            btnPrint.Visible = false;
            btnAudit.Disabled = true;
            btnAuthorizeReject.Disabled = true;

            // Order creation, cancellation, notification and carrier documents are all blocked for
            // a canceled invoice.
            btnCreateOrder.Visible = false;
            // WorkFlow
            ButtonCancelInvoice.Enabled = false;
            // Send email
            btnSendNotification.Enabled = false;
            btnCarrierDocumentNew.Visible = false;
            btnCarrierDocumentExist.Visible = false;

            //Active
            chkActive.Enabled = false;

            // Retention

            btnAddRetention.Visible = false;
            // The retention section is hidden the same way as in ClosedInvoice.
            tblAddRetentionControls.Visible = false;
            trRetentionMessage.Visible = false;
            // Open

            btnOpenInvoice.Visible = false;

            //invoice type
            ddlInvoiceType.Enabled = false;
            // Same positional column indexes as in ClosedInvoice; the client script registered
            // below hides the edit columns in the browser as well.
            grdRetentions.Columns[3].Visible = false;
            grdRetentions.Columns[4].Visible = false;

            // Generate

            ButtonGenerateInvoiceFromCanceled.Visible = true;


            // Same script key as in ClosedInvoice; it re-hides the editable grid columns after the
            // partial postback.
            ScriptManager.RegisterStartupScript(this.udpGeneral, GetType(), "EscondeColumnas", "try{ ocultaColumnasEdicion(); }catch(ex){alert(ex.message);}", true);

            //erp location
            btnEditCarrierLocation.Enabled = false;
            btnEditCustomerLocation.Enabled = false;
            btnEditDeliverToLocation.Enabled = false ;
            
        }

        /// <summary>
        /// <para>Method Description: Method that load in the page all the invoice information nedded for view purposes while on canceled state.</para>
        /// </summary>
        /// <param name="idFactura"> Invoice key</param>
        protected void LoadCanceledInvoice(int idFactura)
        {

            // Loads the sales invoice header; every field below is copied from this one object.
            FacturaVenta newItem = new FacturaVentaBLL(getLoginInfo()).Select(idFactura);
            // Each failed lookup below overwrites this value, so only the last failure is
            // reported. For example, if both incoterm and bank ids are missing from their lists,
            // only BankNotFound is shown.
            string message = string.Empty;

            // The type is selected only if it exists in the list; otherwise the "-" entry is
            // chosen, and that entry must exist in ddlInvoiceType.
            if (ddlInvoiceType.Items.FindByValue(newItem.Tipo.ToString()) != null) ddlInvoiceType.SelectedValue = newItem.Tipo.ToString();
            else ddlInvoiceType.SelectedValue = "-";

            lblInvoiceERPType.Text = getInvoiceERPTypeText(newItem.IdInvoiceERPType);

            //Select Customer
            hdnSupplierLocationId.Value = newItem.IdUbicacionCompania.ToString();
            btnValidateSupplierLocation_Click(this, new EventArgs());

            //Select Supplier
            hdnCustomerLocationId.Value = newItem.IdUbicacionCliente.ToString();
            // Same pattern for the customer location: hidden id first, then the validate handler.
            btnValidateCustomerLocation_Click(this, new EventArgs());

            //Select Destination
            hdnDestinationLocationId.Value = newItem.IdUbicacion.ToString();
            // And again for the destination location.
            btnValidateDestination_Click(this, new EventArgs());

            //Select Seller
            IList<User> objUsers = new List<User>();
            UserFinder objUserFinder = new UserFinder();
            UserBLL objUserBLL = new UserBLL(getLoginInfo());
            // With no stored login, the seller box is cleared and a message is set. A login that
            // matches no user leaves both the box and the message untouched.
            if (string.IsNullOrEmpty(newItem.Login))
            {
                message = LocRM.GetString("PurchaserNotFound");
                txtAutoCompSeller.Clear();
            }
            else
            {
                objUserFinder.Login = newItem.Login;
                objUsers = objUserBLL.SelectByLogin(objUserFinder);

                if (objUsers.Count > 0)
                {
                    // Only the first matching user is used; valueID holds the login and Text the
                    // display name.
                    txtAutoCompSeller.valueID = objUsers[0].Login;
                    txtAutoCompSeller.Text = objUsers[0].Name;
                }
            }

            //Select Payment term
            if (cmbPaymentTerms.Items.FindByValue(newItem.IdFormaPago.ToString()) != null)
            {
                // Setting SelectedValue from code raises no event, so the change handler is called
                // by hand to apply the payment term's side effects.
                cmbPaymentTerms.SelectedValue = newItem.IdFormaPago.ToString();
                cmbPaymentTerms_SelectedIndexChanged(this, new EventArgs());
            }
            else
            {
                // An id of zero or less is treated as "not set" and produces no warning; only a
                // positive id that is missing from the list produces one.
                cmbPaymentTerms.SelectedValue = "-1";
                if (newItem.IdFormaPago > 0) message = LocRM.GetString("PaymentTermsNotFound");
            }

            //Select Incoterm
            if (cmbIncoterm.Items.FindByValue(newItem.IdIncoterm.ToString()) != null) cmbIncoterm.SelectedValue = newItem.IdIncoterm.ToString();
            else
            {
                // Incoterm follows the same rule as payment terms, but no change handler is
                // called.
                cmbIncoterm.SelectedValue = "-1";
                if (newItem.IdIncoterm > 0) message = LocRM.GetString("IncotermNotFound");
            }

            //Select Currency
            if (cmbCurrency.Items.FindByValue(newItem.IdMoneda.ToString()) != null) cmbCurrency.SelectedValue = newItem.IdMoneda.ToString();
            txtCurrencyFactor.Text = newItem.FactorMoneda.ToString();
            // "N4" always writes four decimals using the current culture, e.g. 17.5 becomes
            // 17.5000.
            txtCurrencyChange.Text = newItem.TipoCambio.ToString("N4");

            //others
            txtDeliveryNumber.Text = (newItem.DeliveryNumber == null) ? String.Empty : newItem.DeliveryNumber;
            txtRefServicioAlmacen.Text = (newItem.RefServicioAlmacen == null) ? String.Empty : newItem.RefServicioAlmacen;
            if (newItem.EDocument != null) txteDocument.Text = newItem.EDocument;
            if (newItem.NoControl != null) txtControlNumber.Text = newItem.NoControl.ToString();

           
            //Select Bank
            if (cmbBank.Items.FindByValue(newItem.IdBanco.ToString()) != null) cmbBank.SelectedValue = newItem.IdBanco.ToString();
            else
            {
                cmbBank.SelectedValue = "-1";
                if (newItem.IdBanco > 0) message = LocRM.GetString("BankNotFound");
            }

            if (newItem.Contrato != null) txtContract.Text = newItem.Contrato;
            if (newItem.Observaciones != null) txtObservations.Text = newItem.Observaciones;
            if (newItem.Motivo != null) txtComments.Text = newItem.Motivo;
            chkActive.Checked = newItem.Activo;

            // FechaEstimadaPago is nullable; DateTime.MinValue is treated as unset as well, so
            // both cases leave the field empty.
            if ((newItem.FechaEstimadaPago != null) && (newItem.FechaEstimadaPago > DateTime.MinValue))
            {
                txtEstimatePayment.Text = newItem.FechaEstimadaPago.Value.ToShortDateString();
                CalendarEstimatePayment.SelectedDate = newItem.FechaEstimadaPago.Value;
            }

            // A carrier is loaded only for a positive id, because zero means the invoice has none.
            if (newItem.IdTransportista > 0)
            {
                //Select Carrier
                hdnCarrierLocationId.Value = newItem.IdTransportista.ToString();
                btnValidateCarrier_Click(this, new EventArgs());
            }

            // The same last message goes to both the header label and the exception label.
            lblHeaderMessages.Text = message;
            lblExceptions.Text = message;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Shared handler for the fiscal and temporary radio buttons. The sender is told apart by
        /// whether its ClientID contains "Fiscal"; any other sender takes the temporary branch.
        /// </summary>
        protected void temporary_CheckedChanged(object sender, EventArgs e)
        {

            if (((RadioButton)sender).ClientID.Contains("Fiscal"))
            {
                lblInvoiceNumber.Text = Resources.SupplyTrack.InvoiceNumber;

                // The number is cleared only for an unsaved invoice (empty hdnInvoiceId), so a
                // saved fiscal number is kept.
                if (hdnInvoiceId.Value == string.Empty)
                {
                    txtInvoiceNumber.Text = string.Empty;
                }

                // For a closed invoice, choosing fiscal reopens the number and the apply and tax
                // controls that ClosedInvoice disabled. The temporary branch disables them again.
                if (StatusIndicator == InvoiceStatusIndicator.Closed)
                {
                    txtInvoiceNumber.Enabled = true;
                    btnApply.Enabled = true;
                    chkCity.Enabled = true;
                    chkCity2.Enabled = true;
                    chkState.Enabled = true;
                    chkState2.Enabled = true;
                }
            }
            else
            {
                lblInvoiceNumber.Text = Resources.SupplyTrack.TemporaryInvoiceNumber;
                // A new invoice (IdInvoice below zero) gets a timestamp number in yyyyMMddHHmm
                // form: 12 digits with minute precision, so two new invoices started in the same
                // minute receive the same value.
                if (IdInvoice < 0)
                {
                    string temporaryInvoice = System.DateTime.Now.ToString("yyyyMMddHHmm");

                    txtInvoiceNumber.Text = temporaryInvoice;
                }

                if (StatusIndicator == InvoiceStatusIndicator.Closed)
                {
                    txtInvoiceNumber.Enabled = false;
                    btnApply.Enabled = false;
                    chkCity.Enabled = false;
                    chkCity2.Enabled = false;
                    chkState.Enabled = false;
                    chkState2.Enabled = false;
                }
            }

            // These read rdbMiscelaneous directly rather than the sender: the order selector and
            // label show unless the miscellaneous option is checked.
            tblOrderSelector.Visible = !rdbMiscelaneous.Checked;
            lblOrder.Visible = !rdbMiscelaneous.Checked;
        }

        /// <summary>
        /// Description: Determina si la orden de compra relacionada con la Factura se encuentra en estado cerrado.
        /// </summary>
        private bool isClosedPurchaseOrder(int idInvoice)
        {
            // Starts false, so the method reports a closed order only when the lookup below finds
            // a record.
            bool closedPO = false;
            LoginInfo LoginInfo = getLoginInfo();
            FacturaCompraBLL FacturaBLL = new FacturaCompraBLL(LoginInfo);
            FacturaFinder FacturaFinder = new FacturaFinder();
            FacturaCompra factura = new FacturaCompra();
            FacturaFinder.IdFactura = idInvoice;
            // Any non-null result counts as "related purchase order closed"; the returned
            // invoice's contents are not inspected.
            factura = FacturaBLL.SelectInvoiceRelatedPurchaseOrderClosed(FacturaFinder);
            if (factura != null)
            {
                closedPO = true;
            }
            return closedPO;
        }

        /// <summary>
        /// Decides whether to offer pre-packing creation after an invoice is saved, and records
        /// that decision in ConfigPaking.
        /// </summary>
        protected void ValidatePrePacking(int idFactura)
        {
            LoginInfo lInfo = getLoginInfo();
            SettingsBLL settingsBLL = new SettingsBLL(lInfo);
            FacturaDetalleBLL facturaDetalleBLL = new FacturaDetalleBLL(lInfo);
            FacturaDetalleFinder facturaDetalleFinder = new FacturaDetalleFinder();
            IList<FacturaDetalle> iLItemsPending = new List<FacturaDetalle>();

            facturaDetalleFinder.IdFactura = idFactura;
            // Collects the invoice's detail lines that still lack pre-packing; an empty list means
            // nothing is pending.
            iLItemsPending = facturaDetalleBLL.SelectInvoiceDetailsPendingPrePacking(facturaDetalleFinder);

            Settings oSettings = settingsBLL.SelectCompany(lInfo.IdCompany);

            // Both conditions are needed: pending lines, and the company setting that enables the
            // dialog. If either fails, no dialog is shown.
            if (iLItemsPending.Count > 0 && oSettings.ShowDialogCreatePrePackingPurchasesInvoices)
            {
                dlgCreatePrePacking.VisibleOnLoad = true;
                ConfigPaking = true;
            }
            else
            {
                // ConfigPaking is set on both paths, so it always matches the decision just made.
                ConfigPaking = false;
            }
        }

        protected void btnPrePacking_Click(object sender, EventArgs e)
        {
            LoginInfo lInfo = getLoginInfo();

            // hdnInvoiceId must hold an integer here; an empty value makes int.Parse throw
            // FormatException.
            int idFactura = int.Parse(hdnInvoiceId.Value);

            // Opens the packages configuration popup for this invoice in a new window; "me" is the
            // startup script key.
            ScriptManager.RegisterStartupScript(this.Page, this.GetType(), "me", "window.open('Pop_PackagesConfiguration.aspx?IdInvoice=" + idFactura + "',null,'width=900,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');", true);
        }

        protected void btnDischargeManual_Click(object sender, EventArgs e)
        {
            LoginInfo lInfo = getLoginInfo();
            // The invoice is loaded before the try block, so a failure in facturaBLL.Select is not
            // caught by the handler below.
            DischargesOnlineBLL oBLL = new DischargesOnlineBLL(lInfo);
            FacturaBLL facturaBLL = new FacturaBLL(lInfo);
            Factura factura = new Factura();
            factura = facturaBLL.Select(this.IdInvoice);
            try
            {
                // A discharge needs a configured scenario for the company; with none, the throw
                // jumps to the catch so the same error text is shown.
                int? idScenario = oBLL.selectIdScenarioForDischarge(lInfo.IdCompany);
                if (idScenario != null)
                {
                    SupplyTrack.InventoryEngine.ServerSession session = new SupplyTrack.InventoryEngine.ServerSession();

                    SyncWindowBLL bllSyncWindow = new SyncWindowBLL(session);
                    int idCompany = lInfo.IdCompany;
                    string login = lInfo.Login;
                    // The express sync window is disposed when the using block ends. Successful is
                    // set only after InvoiceDischarge returns, so a failing discharge leaves it
                    // unset at disposal.
                    using (SupplyTrack.Objects.SyncWindow.Express syncWindow = bllSyncWindow.CreateExpressWindow(idCompany, login))
                    {
                        DischargeEngine eng = new DischargeEngine(lInfo.IdCompany, idScenario.Value, syncWindow.IdSyncWindow);
                        eng.InvoiceDischarge(new SupplyTrack.Objects.Discharge.DSummary(), factura);
                        // The button is hidden only after a completed discharge, so it stays
                        // available for another attempt after a failure.
                        btnDischargeManual.Visible = false;

                        syncWindow.Successful = true;
                    }
                }
                else
                {
                    // Used only to route the missing-scenario case into the shared error message.
                    throw new Exception();
                }
            }
            catch (Exception)
            {
                // Every failure shows one generic message; the exception details are not kept.
                lblExceptions.Text = Resources.SupplyTrack.ErrorDischarge;
            }
        }

        #endregion

        #region "Initiate invoice from SN methods"
        
        /// <summary>
        /// Prefills a new invoice from the shipping notice named in the query string. Inner try
        /// blocks let a failure in the location lookups still fill the rest of the form.
        /// </summary>
        protected void New_InvoiceFromShippingNotice()
        {
            try
            {
                // IdShippingNotice is required. A missing key throws NullReferenceException, which
                // the SupplyTrackValidationException catch below does not handle.
                int idShippingNotice = int.Parse(Request.QueryString["IdShippingNotice"].ToString());
                LoginInfo lInfo = getLoginInfo();
                FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(lInfo);
                NumberPatternBLL numberPatternBLL = new NumberPatternBLL(lInfo);
                // A number is generated only when a sales pattern exists and is marked automatic;
                // otherwise the number field is left for the user.
                NumberPattern numberPattern = numberPatternBLL.SearchPatternFor(InvoiceObjectType.Sales);
                ShippingNoticeBLL shippingNoticeBLL = new ShippingNoticeBLL(lInfo);
                UbicacionBLL ubicacionBLL = new UbicacionBLL(lInfo);
                EntidadBLL entidadBLL = new EntidadBLL(lInfo);
                ShippingNotice oShippingNotice = shippingNoticeBLL.Select(idShippingNotice);

                if (numberPattern != null && numberPattern.Automatic)
                {
                    txtInvoiceNumber.Text = numberPatternBLL.NextInvoiceNumber(numberPattern);
                }

                // The chained assignment puts the same date string into the hidden field and the
                // text box.
                hdnDateInvoice.Value = txtInvoiceDate.Text = System.DateTime.Now.ToShortDateString();
                dteInvoice.SelectedDate = System.DateTime.Now;

                // Incoterm, currency and payment terms come from the shipping notice and are
                // applied only if the returned id exists in the matching list.
                int? iIncoterm = shippingNoticeBLL.GetIncoterm(idShippingNotice);
                if (iIncoterm != null)
                {
                    if (cmbIncoterm.Items.FindByValue(iIncoterm.Value.ToString()) != null)
                    {
                        cmbIncoterm.SelectedValue = iIncoterm.Value.ToString();
                    }
                }

                int? iCurrency = shippingNoticeBLL.GetCurrency(idShippingNotice);
                if (iCurrency != null)
                {
                    if (cmbCurrency.Items.FindByValue(iCurrency.Value.ToString()) != null)
                    {
                        cmbCurrency.SelectedValue = iCurrency.Value.ToString();
                        // Only currency fires its change handler manually here; incoterm and
                        // payment terms are set without side effects.
                        cmbCurrency_SelectedIndexChanged(this, new EventArgs());
                    }
                }

                int? iPayment = shippingNoticeBLL.GetPaymentTerms(idShippingNotice);
                if (iPayment != null)
                {
                    if (cmbPaymentTerms.Items.FindByValue(iPayment.Value.ToString()) != null)
                    {
                        cmbPaymentTerms.SelectedValue = iPayment.Value.ToString();
                    }
                }

                // Supplier location errors are caught here so the customer and seller steps below
                // still run.
                try
                {
                    //Select Surrendered (Supplier location)
                    Ubicacion location = new Ubicacion();

                    // The supplier entity is the shipping notice's company. Its location is
                    // matched by entity id and entity number.
                    Entidad eSupplier = entidadBLL.Select(oShippingNotice.IdCompany);

                    location.IdEntidad = eSupplier.IdEntidad;
                    location.NumeroUbicacion = eSupplier.NumeroEntidad;
                    location = ubicacionBLL.selectLocationEntity(location);

                    // If no location matches, the default customer location from FacturaCompraBLL
                    // is used instead.
                    if (location.IdUbicacion < 1)
                    {
                        location = facturaCompraBLL.SelectCustomerDefault();
                    }

                    hdnSupplierLocationId.Value = location.IdUbicacion.ToString();
                    btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // Customer and destination have their own try, independent of the supplier step.
                try
                {
                    //Select Surrender (Customer Location)
                    int iIdCliente = shippingNoticeBLL.GetShippingNoticeCustomer(idShippingNotice);

                    Ubicacion location2 = new Ubicacion();

                    // Without a positive customer id, location2 stays a new Ubicacion, and the
                    // IdUbicacion check below decides whether it is used.
                    if (iIdCliente > 0)
                    {
                        Entidad eCustomer = entidadBLL.Select(iIdCliente);

                        location2.IdEntidad = eCustomer.IdEntidad;
                        location2.NumeroUbicacion = eCustomer.NumeroEntidad;
                        location2 = ubicacionBLL.selectLocationEntity(location2);
                    }

                    if (location2 != null && location2.IdUbicacion > 0)
                    {
                        hdnCustomerLocationId.Value = location2.IdUbicacion.ToString();
                        btnValidateCustomerLocation_Click(btnValidateCustomerLocation, new EventArgs());
                    }

                    // The destination is taken straight from the shipping notice, whether or not a
                    // customer location was found.
                    hdnDestinationLocationId.Value = oShippingNotice.IdDestinationLocation.ToString();
                    btnValidateDestination_Click(btnValidateDestination, new EventArgs());
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                //Select Seller
                string username = shippingNoticeBLL.GetSeller(idShippingNotice);

                IList<User> objUsers = new List<User>();
                UserFinder objUserFinder = new UserFinder();
                UserBLL objUserBLL = new UserBLL(lInfo);
                if (string.IsNullOrEmpty(username))
                {
                    txtAutoCompSeller.valueID = "0";
                    txtAutoCompSeller.Text = string.Empty;
                    txtAutoCompSeller.Refresh();
                }
                else
                {
                    objUserFinder.Login = username;
                    objUsers = objUserBLL.SelectByLogin(objUserFinder);

                    if (objUsers.Count > 0)
                    {
                        txtAutoCompSeller.valueID = objUsers[0].Login;
                        txtAutoCompSeller.Text = objUsers[0].Name;
                        txtAutoCompSeller.Refresh();
                    }
                }

                // The item grid is bound to an empty list using the session culture, so a new
                // invoice starts with no lines.
                FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, new List<FacturaDetalleCompra>(), Session["culture"].ToString());

                //currency
                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(lInfo);

                // The exchange rate is taken for the current time and written after the currency
                // handler has run, so this is the value left in txtCurrencyChange.
                TipoCambio tc = tipoCambioBLL.SelectExchangeRate(System.DateTime.Now);
                txtCurrencyChange.Text = tc.TipoDeCambio.ToString("N4");

                //hiding()
                btnAddDetailsFromOrderDetails.Visible = false;

                btnAddNewItem.Visible = false;
                btnSameInvoiceNew.Visible = false;
                btnCreateOrder.Visible = false;

                btnCarrierDocumentNew.Visible = false;
                btnCarrierDocumentExist.Visible = false;

                btnSendNotification.Visible = false;

                // The HTML buttons are hidden through styles; with visibility hidden they still
                // take space, so their width is also set to 0px.
                btnAttachedFiles.Style.Add("Visibility", "hidden");
                btnAttachedFiles.Style.Add("width", "0px");

                btnPrint.Style.Add("Visibility", "hidden");
                btnPrint.Style.Add("width", "0px");

                btnAudit.Style.Add("Visibility", "hidden");
                btnAudit.Style.Add("width", "0px");

                // display:none removes the authorize/reject button from layout entirely.
                btnAuthorizeReject.Style.Add("display", "none");
                btnAuthorizeReject.Style.Add("width", "0px");
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are turned into a page message; other exceptions
                // propagate.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Cargo Release

        /// <summary>
        /// Prefills a new invoice from a cargo release. Header values come from
        /// GetInvoiceFromCargoRelease and locations from the involved entities.
        /// </summary>
        protected void New_InvoiceFromCargoRelease()
        {
            // The three query values are parsed before any try block, so a missing or non-numeric
            // value throws out of the method.
            int iCargoReleaseId = int.Parse(Request.QueryString["IdCargoRelease"].ToString());
            int iSurrendered = int.Parse(Request.QueryString["IdProveedor"].ToString());
            int iCustomerId = int.Parse(Request.QueryString["IdCliente"].ToString());
            LoginInfo lInfo = getLoginInfo();
            FacturaCompraBLL facturaCompraBLL = new FacturaCompraBLL(lInfo);
            NumberPatternBLL numberPatternBLL = new NumberPatternBLL(lInfo);
            NumberPattern numberPattern = numberPatternBLL.SearchPatternFor(InvoiceObjectType.Sales);
            UbicacionBLL ubicacionBLL = new UbicacionBLL(lInfo);
            EntidadBLL entidadBLL = new EntidadBLL(lInfo);
            CargoReleaseBLL cargoReleaseBLL = new CargoReleaseBLL(lInfo);

            // Supplies the header ids (incoterm, currency, payment, company, customer, login) used
            // below.
            SupplyTrack.Objects.FacturaVenta oFacturaVenta = GetInvoiceFromCargoRelease();

            if (numberPattern != null && numberPattern.Automatic)
            {
                // Same automatic numbering rule as the shipping notice path.
                txtInvoiceNumber.Text = numberPatternBLL.NextInvoiceNumber(numberPattern);
            }

            hdnDateInvoice.Value = txtInvoiceDate.Text = DateTime.Now.ToShortDateString();

            dteInvoice.SelectedDate = DateTime.Now;

            // Each header id is applied only when it is positive and present in its list; zero
            // leaves the current selection.
            if (oFacturaVenta.IdIncoterm > 0)
            {
                if (cmbIncoterm.Items.FindByValue(oFacturaVenta.IdIncoterm.ToString()) != null)
                {
                    cmbIncoterm.SelectedValue = oFacturaVenta.IdIncoterm.ToString();
                }
            }
            // Unlike the shipping notice path, the currency change handler is not called here.
            if (oFacturaVenta.IdMoneda > 0) {
                if (cmbCurrency.Items.FindByValue(oFacturaVenta.IdMoneda.ToString()) != null)
            {
                cmbCurrency.SelectedValue = oFacturaVenta.IdMoneda.ToString();
                }
            }

            if (oFacturaVenta.IdFormaPago > 0) {
                if (cmbPaymentTerms.Items.FindByValue(oFacturaVenta.IdFormaPago.ToString()) != null)
                {
                    cmbPaymentTerms.SelectedValue = oFacturaVenta.IdFormaPago.ToString();
                }
            }
            
            // The currency factor is copied as is; the exchange rate is set further down.
            txtCurrencyFactor.Text = oFacturaVenta.FactorMoneda.ToString();
            try
            {
                //Select Surrendered (Supplier location)
                Entidad eSupplier = entidadBLL.Select(oFacturaVenta.IdCompania);
                Ubicacion oUbicacion = new Ubicacion();

                // Supplier location priority: the entity's default location, then a match by
                // entity id and number, then the default customer location when nothing valid is
                // found.
                if (eSupplier.IdDefaultLocation > 0)
                {
                    oUbicacion = ubicacionBLL.Select(eSupplier.IdDefaultLocation);
                }
                else
                {
                    oUbicacion.IdEntidad = eSupplier.IdEntidad;
                    oUbicacion.NumeroUbicacion = eSupplier.NumeroEntidad;
                    oUbicacion = ubicacionBLL.selectLocationEntity(oUbicacion);
                }

                if (oUbicacion.IdUbicacion < 1)
                {
                    oUbicacion = facturaCompraBLL.SelectCustomerDefault();
                }

                hdnSupplierLocationId.Value = oUbicacion.IdUbicacion.ToString();
                btnValidateSupplierLocation_Click(btnValidateSupplierLocation, new EventArgs());

                // The nested try lets customer, carrier or seller failures still run the grid
                // reset and button hiding. A supplier failure skips straight to the outer catch.
                try
                {
                    //Select CustomerLocation
                    Ubicacion oUbicacionCliente = new Ubicacion();
                    if (oFacturaVenta.IdCliente > 0)
                    {
                        Entidad eCustomer = entidadBLL.Select(oFacturaVenta.IdCliente);

                        // The customer location uses the same priority as the supplier, without
                        // the final default fallback.
                        if (eCustomer.IdDefaultLocation > 0)
                        {
                            oUbicacionCliente = ubicacionBLL.Select(eCustomer.IdDefaultLocation);
                        }
                        else
                        {
                            oUbicacionCliente.IdEntidad = eCustomer.IdEntidad;
                            oUbicacionCliente.NumeroUbicacion = eCustomer.NumeroEntidad;
                            oUbicacionCliente = ubicacionBLL.selectLocationEntity(oUbicacionCliente);
                        }
                    }

                    if (oUbicacionCliente != null && oUbicacionCliente.IdUbicacion > 0)
                    {
                        hdnCustomerLocationId.Value = oUbicacionCliente.IdUbicacion.ToString();
                        btnValidateCustomerLocation_Click(btnValidateCustomerLocation, new EventArgs());

                        //Select Destination
                        hdnDestinationLocationId.Value = oUbicacionCliente.IdUbicacion.ToString();
                        btnValidateDestination_Click(btnValidateDestination, new EventArgs());
                    }

                    //Select CargoReleaseCarrier
                    Entidad eCarrier = entidadBLL.Select(cargoReleaseBLL.Select(iCargoReleaseId).IdTransportSupplier);
                    if (eCarrier != null)
                    {
                        hdnCarrierLocationId.Value = eCarrier.IdEntidad.ToString();
                        btnValidateCarrier_Click(this, new EventArgs());
                    }

                    //Select Seller
                    IList<User> objUsers = new List<User>();
                    UserFinder objUserFinder = new UserFinder();
                    UserBLL objUserBLL = new UserBLL(lInfo);
                    // An empty login clears the seller; a login with no matching user leaves the
                    // box unchanged.
                    if (string.IsNullOrEmpty(oFacturaVenta.Login))
                    {
                        txtAutoCompSeller.Clear();
                    }
                    else
                    {
                        objUserFinder.Login = oFacturaVenta.Login;
                        objUsers = objUserBLL.SelectByLogin(objUserFinder);

                        if (objUsers.Count > 0)
                        {
                            txtAutoCompSeller.valueID = objUsers[0].Login;
                            txtAutoCompSeller.Text = objUsers[0].Name;
                        }
                    }
                }
                catch (SupplyTrackValidationException ex)
                {
                    lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                }

                // The grid reset, exchange rate and hiding below repeat the shipping notice setup.
                FillObjects.FillOboutGrid(grdPurchaseInvoiceItems, new List<FacturaDetalleCompra>(), Session["culture"].ToString());

                //currency
                TipoCambioBLL tipoCambioBLL = new TipoCambioBLL(lInfo);

                TipoCambio tc = tipoCambioBLL.SelectExchangeRate(System.DateTime.Now);
                // "N4" gives four decimals in the current culture.
                txtCurrencyChange.Text = tc.TipoDeCambio.ToString("N4");

                //hiding()
                btnAddDetailsFromOrderDetails.Visible = false;

                btnAddNewItem.Visible = false;
                btnSameInvoiceNew.Visible = false;
                btnCreateOrder.Visible = false;

                btnCarrierDocumentNew.Visible = false;
                btnCarrierDocumentExist.Visible = false;

                btnSendNotification.Visible = false;
                // As before, HTML buttons are hidden by style with zero width, and the
                // authorize/reject button by display:none.
                btnAttachedFiles.Style.Add("Visibility", "hidden");
                btnAttachedFiles.Style.Add("width", "0px");

                btnPrint.Style.Add("Visibility", "hidden");
                btnPrint.Style.Add("width", "0px");

                btnAudit.Style.Add("Visibility", "hidden");
                btnAudit.Style.Add("width", "0px");

                btnAuthorizeReject.Style.Add("display", "none");
                btnAuthorizeReject.Style.Add("width", "0px");
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are shown; others, including those from the parsing
                // above, propagate.
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion
    }
}
