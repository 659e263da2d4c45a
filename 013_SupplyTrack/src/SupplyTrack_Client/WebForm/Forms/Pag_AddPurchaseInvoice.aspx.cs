/*
 * Handles the toolbar actions of the purchase-invoice page. btnNew_Click clears the form and view
 * state, then loads the company's purchase invoice templates: if any exist, it applies the
 * configured default template or, when there is no default, shows the template dialog; if none
 * exist, it calls checkInvoiceNumberSecuence. btnAply_Click validates the form and then uses the
 * result of ComprobarFecha to save, ask the browser to confirm, or refuse. ChangeStateCity uses
 * the invoice's Compra flag to pick which FacturaVentaBLL update calls to run. Validation
 * exceptions in btnNew_Click and btnSameInvoiceNew_Click are shown in lblExceptions rather than
 * thrown.
 */
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Web.UI;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddPurchaseInvoice : SupplyTrackPage
    {
        protected void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                Clean_Controls();
                txtFlexField1.Text = "";
                lnkPedimentoConsolidated.Text = "";
                lblPaymentTermsDescription.Text = "";
                txtEstimatePayment.Text = "";
                txtCustomerLocation.Text = "";
                txtEstimatePayment.Text = "";
                txtCurrencyChange.Text = "";
                txtAutoBehalfCompany.Text = "";
                txtAutoDeliverTo.Text = "";
                // Dropping IdInvoice from view state keeps an earlier invoice id from carrying
                // into the new one.
                this.ViewState["IdInvoice"] = null;
                btnLandedCost.Visible = false;
                btnEventManagement.Visible = false;
                tdException.Visible = false;
                InvoiceTemplateBLL bllIT = new InvoiceTemplateBLL(getLoginInfo());
                // This filter object limits the template query to the logged-in company and to
                // purchase templates (Compra = true).
                InvoiceTemplate invoice = new InvoiceTemplate();
                IList<InvoiceTemplate> ITList = new List<InvoiceTemplate>();
                invoice.IdCompany = getLoginInfo().IdCompany;
                invoice.Compra = true;
                ITList = bllIT.Select(invoice);
                // These run before the template branch, so any default template applied below is
                // applied after the form has been reset.
                New_Invoice();
                Fill_InvoiceTemplateDDL();
              

                if (ITList.Count > 0)
                {
                    SettingsBLL bllSettings = new SettingsBLL(getLoginInfo());
                  
              
                   Settings settings = bllSettings.SelectInvoiceTemplates(invoice.IdCompany);
                    // A default id of zero or less means no default is configured, so
                    // dlgInvoiceTemplate opens on load and the user picks a template.
                    if (settings.IdDefaultInvoiceTemplatePurchase > 0)
                    {
                        // The hidden field keeps the chosen template id across postbacks.
                        hdnIdInvoiceTemplate.Value = settings.IdDefaultInvoiceTemplatePurchase.ToString();
                        FillHeaderFromInvoiceTemplate(settings.IdDefaultInvoiceTemplatePurchase);
                    }
                    else
                    {
                        dlgInvoiceTemplate.VisibleOnLoad = true;
                    }
                }
                else
                {
                    checkInvoiceNumberSecuence();
                }
            }
            catch (SupplyTrackValidationException exc)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(exc.Message);
            }
        }

        protected void btnSameInvoiceNew_Click(object sender, EventArgs e)
        {
            try
            {
                // The redirect keeps the current QueryString, and passing true ends the current
                // response at once.
                Response.Redirect("Pag_AddSameInvoice.aspx" + QueryString, true);
            }
            catch (SupplyTrackValidationException exc)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(exc.Message);
            }
        }

        protected void btnAply_Click(object sender, EventArgs e)
        {
            // Returns before clearing lblMessages when the page validators or Correct_Fields fail.
            if (!Page.IsValid || !Correct_Fields()) return;
            lblMessages.Text = "";
            outLimit = ComprobarFecha();
            // Only results 1, 2 and 3 are handled, and any other value does nothing; for case 2,
            // saving is left to the client-side ConfirmSave script.
            switch (outLimit)
            {
                case 1:
                    saveInvoice(false);
                    break;
                case 2:
                    ScriptManager.RegisterStartupScript(udpGeneral, GetType(), "ConfirmSave", "ConfirmSave();", true);
                    break;
                case 3:
                    lblMessages.Text = Resources.SupplyTrack.CantSaveInvoiceFromLastYear;
                    break;
            }
        }

        protected SupplyTrack.Objects.FacturaVenta ChangeStateCity(SupplyTrack.Objects.FacturaVenta obj)
        {
            FacturaVentaBLL bllFactura = new FacturaVentaBLL(getLoginInfo());

            FacturaVenta item = obj;
            // When Compra is false, the DeliverTo, Reseptor and checked city/state updates run;
            // otherwise only the Emisor and checked city/state updates run.
            if (!obj.Compra)
            {
                bllFactura.UpdateFacturaLiteStateCityDeliverTo(item); 
                bllFactura.UpdateFacturaLiteStateCityReseptor(item);
                bllFactura.UpdateFacturaCityStateCheked(item);
            }
            else
            {
                bllFactura.UpdateFacturaLiteStateEmisor(item);
                bllFactura.UpdateFacturaCityStateCheked(item);
            }

            // Returns the same object that was passed in, after the updates.
            return item;
        }
    }
}
