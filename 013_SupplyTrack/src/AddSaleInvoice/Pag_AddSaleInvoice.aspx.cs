//------------------------------------------------------------
// ---------------  SupplyTrack : Pag_AddsaleInvoice 
//------------------------------------------------------------

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using Entities = SupplyTrack.Objects;
using Resources;
using System.Net.Mail;
using System.Text;

namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddSaleInvoice : SupplyTrackPage
    {
        #region "Location methods"

        #region "Customer"
        /// <summary>
        /// Resolves the customer location from a quick-find postback argument or from the hidden
        /// location id, and falls back to the typed location number when neither holds an id. A
        /// unique match fills the customer section. Zero or several matches leave a message and
        /// return early, before the session ids are stored and before the destination is synced.
        /// </summary>
        protected void btnValidateCustomerLocation_Click(object sender, EventArgs e)
        {
            string[] altrng;
            string altstr = string.Empty;
            SupplyTrackValidationException savalex;
            try
            {
                // The quick-find argument is used only when this page did not raise the call
                // itself and the argument is not the "Details" marker. Only the text before the
                // first comma is kept as the id. For example, "57,ACME" gives altstr "57". An
                // empty hidden field splits to a single empty string, which sends the lookup down
                // the by-number path.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this) && Request.Params[postEventArgumentID] != "Details") //Set with QuickFind
                    altrng = Request.Params[postEventArgumentID].Trim().Split(new[] { ',' });
                else
                    altrng = hdnCustomerLocationId.Value.Split(new[] { ',' });

                altstr = altrng[0];
                // The customer id is cleared before the lookup. Every early return below skips the
                // re-add, so a failed or ambiguous lookup leaves no customer id in the session.
                if (Session["tmpSalesIdCustomer"] != null) Session.Remove("tmpSalesIdCustomer");


                UbicacionFinder lfinder = new UbicacionFinder();
                lfinder.TipoEntidad = "L";
                // The search is limited to the logged-in company's locations. When the page is
                // opened for a multilocation order, the owning company is taken from that order
                // and the current invoice instead.
                lfinder.IdEntidadPadre = int.Parse(Session["IdCompania"].ToString());
                if (Request.QueryString["IdPedMultilocation"] != null)
                {
                    var fBLL = new FacturaBLL(getLoginInfo());
                    lfinder.IdEntidadPadre = fBLL.GetMultiLocationEntityIdCompany(int.Parse(Request.QueryString["IdPedMultilocation"]), this.IdInvoice);
                }

                lfinder.Login = Session["login"].ToString();
                lfinder.Culture = (string)Session["culture"];
                // An empty id means a lookup by the number typed in the text box. Otherwise
                // Convert.ToInt32 parses the id, and a non-numeric argument throws a
                // FormatException, which the catch blocks here do not handle.
                if (altstr == string.Empty)
                    lfinder.NumeroUbicacion = txtCustomerLocation.Text;
                else lfinder.IdUbicacion = Convert.ToInt32(altstr);
                IList<Entities.Ubicacion> ienume = new List<Entities.Ubicacion>();
                try
                {
                    // For session type "A", inactive locations are included and the
                    // broker-specific query runs with the company, login and culture filters set
                    // above.
                    if (Session["Tipo"].ToString() == "A")
                    {
                        // si es  portal de administrador , que sea la misma para el cliente seleccionado , pero aca se selecciona
                        lfinder.Activo = false;
                        lfinder.TipoEntidadLogin = Session["Tipo"].ToString();
                        ienume = new UbicacionBLL(getLoginInfo()).SelectCustomerUbicationsForCustomBroker(lfinder);
                    }
                    else
                    {
                        // With an id from quick find, the finder is replaced by a fresh one that
                        // carries only the id and Activo = false. The company, login and culture
                        // filters set above therefore do not apply to that lookup.
                        if (altstr != string.Empty) // se hace quickfind
                        {
                            lfinder = new UbicacionFinder();
                            lfinder.Activo = false;
                            lfinder.IdUbicacion = Convert.ToInt32(altstr);
                        }
                        ienume = new UbicacionBLL(getLoginInfo()).Select(lfinder);
                    }

                }
                catch (SupplyTrackValidationException ex)
                {
                    // The error is shown, but execution continues with the empty list. The
                    // not-found branch below then also writes its message and returns.
                    savalex = ex;
                    lblExceptions.Text = getSupplyTrackErrorMessage(savalex.Message);
                }
                if (ienume != null && ienume.Count > 0)
                {
                    if (ienume.Count == 1)
                    {
                        lblExceptions.Text = string.Empty;
                        // This branch runs when an existing invoice is being edited and the call
                        // did not come from quick find. It loads the location's entity and the
                        // stored invoice, so the three-argument Show_Customer can combine them. If
                        // no entity is found, nothing is shown, yet the session and destination
                        // steps below still run.
                        if (this.IdInvoice > 0 && (Request.Params[postEventArgumentID] == null || Request.Params[postEventArgumentID] == "Details"))
                        {
                            var eBLL = new EntidadBLL(getLoginInfo());
                            var lfBLL = new FacturaBLL(getLoginInfo());
                            var efinder = new EntidadFinder();
                            efinder.IdEntidad = ienume[0].IdEntidad;
                            var lEntidad = new Entidad();
                            var lfactura = new Factura();
                            IList<Entidad> lstEntidad = eBLL.Select(efinder);
                            if (lstEntidad.Count > 0)
                            {
                                lEntidad = lstEntidad[0];
                                lfactura = lfBLL.SelectfacturaById(this.IdInvoice);
                                Show_Customer(lfactura, lEntidad, ienume[0]);
                                // Refreshes the udpGeneral update panel so the customer data
                                // filled in during this postback is sent back to the page.
                                udpGeneral.Update();
                            }
                        }
                        else Show_Customer(ienume[0]);
                    }
                    else
                    {
                        lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                        return;
                    }

                }
                else
                {
                    lblMessages.Text = LocRM.GetString("ClienteNoEncontrado") + " " + txtCustomerLocation.Text;
                    return;
                }

                int lid;
                // The hidden fields are read as they stand after Show_Customer has run, and values
                // that do not parse are skipped. tmpSalesIdLocationCustomer is never removed here,
                // so an earlier value stays when the parse fails.
                if (int.TryParse(hdnCustomerId.Value.Trim(), out lid)) Session.Add("tmpSalesIdCustomer", lid);

                int lidLoc;
                if (int.TryParse(hdnCustomerLocationId.Value.Trim(), out lidLoc)) Session.Add("tmpSalesIdLocationCustomer", lidLoc);

                // Passing ckbSameAsCustomer as the sender makes the destination handler ignore the
                // postback argument and read the hidden destination id just copied from the
                // customer.
                if (ckbSameAsCustomer.Checked)
                {
                    hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;

                    btnValidateDestination_Click(ckbSameAsCustomer, e);
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                savalex = ex;
                lblExceptions.Text = getSupplyTrackErrorMessage(savalex.Message);
            }
            /* fin chequeo de ubicacion */

        }
        #endregion

        #region "Carrier"

        /// <summary>
        /// Resolves the carrier by the id from a quick-find argument or the hidden field, or else
        /// by the typed entity number within the company. A single match is shown and the message
        /// is cleared. A missing or ambiguous match writes a message and restores the text box from
        /// the last accepted carrier number.
        /// </summary>
        protected void btnValidateCarrier_Click(object sender, EventArgs e)
        {
            string altstr;
            try
            {
                // Unlike the customer and destination handlers, there is no sender check here. Any
                // postback argument other than "Details" is taken as the carrier id.
                if (Request.Params[postEventArgumentID] != null && Request.Params[postEventArgumentID] != "Details") altstr = Request.Params[postEventArgumentID].Trim();
                else altstr = hdnCarrierLocationId.Value;
                if (altstr != string.Empty || txtCarrierLocation.Text.Trim() != string.Empty)
                {
                    LoginInfo loginInfoLocal = getLoginInfo();

                    TransportistaBLL businessLogicLayerTransporter = new TransportistaBLL(loginInfoLocal);
                    if (altstr != string.Empty)
                    {
                        Transportista lTransportista = null;
                        try
                        {
                            // The lookup by id returns one carrier or null. A validation error
                            // leaves it null, so the not-found branch below handles both cases.
                            lTransportista = businessLogicLayerTransporter.Select(System.Convert.ToInt32(altstr));
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (lTransportista != null)
                        {
                            #region "Modificacion de factura"
                            // This branch is taken when editing a saved invoice and the call did
                            // not come from quick find. Show_Carrier then receives the stored
                            // invoice together with the carrier.
                            if (this.IdInvoice > 0 && (Request.Params[postEventArgumentID] == null || Request.Params[postEventArgumentID] == "Details"))
                            {
                                var factBLL = new FacturaBLL(getLoginInfo());
                                var lfactura = new Factura();
                                lfactura = factBLL.SelectfacturaById(this.IdInvoice);
                                Show_Carrier(lfactura, lTransportista);
                            }
                            #endregion
                            else
                                Show_Carrier(lTransportista);
                        }
                        else
                        {
                            lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrierLocation.Text;
                            txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        EntidadFinder businessLogicLayerFinder = new EntidadFinder();
                        businessLogicLayerFinder.NumeroEntidad = txtCarrierLocation.Text.Trim();
                        // The lookup by number is scoped to the session company, or to the
                        // multilocation order's company when IdPedMultilocation is present, in the
                        // same way as the customer lookup.
                        businessLogicLayerFinder.IdCompania = int.Parse(Session["IdCompania"].ToString());
                        if (Request.QueryString["IdPedMultilocation"] != null)
                        {
                            var fBLL = new FacturaBLL(getLoginInfo());
                            businessLogicLayerFinder.IdCompania = fBLL.GetMultiLocationEntityIdCompany(int.Parse(Request.QueryString["IdPedMultilocation"]), this.IdInvoice);
                        }

                        IList<Transportista> lTransportista = new List<Transportista>();
                        try
                        {
                            lTransportista = businessLogicLayerTransporter.Select(businessLogicLayerFinder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (lTransportista != null && lTransportista.Count > 0)
                        {
                            if (lTransportista.Count == 1)
                                Show_Carrier(lTransportista[0]);
                            else
                            {
                                lblMessages.Text = Resources.Errors.SeveralTransportSuppliersWithTheSameNumberFound;
                                return;
                            }
                        }
                        else
                        {
                            lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrierLocation.Text;
                            txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                            return;
                        }
                    }
                    // This line is reached only on success, because every failure path above
                    // returns first.
                    lblMessages.Text = string.Empty;
                }
                else
                {
                    // Both the id and the typed text are empty, so nothing is looked up. The box
                    // is reset to the last accepted number.
                    lblMessages.Text = LocRM.GetString("TransportistaNoEncontrado") + " " + txtCarrierLocation.Text;
                    txtCarrierLocation.Text = hdnCarrierLocationNumber.Value;
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion
        #region "Destination"

        /// <summary>
        /// Ticking the box copies the customer location into the destination and validates it, but
        /// only when the hidden customer id parses to a positive number. The three controls below
        /// lock manual destination entry while the box is checked and unlock it when it is cleared.
        /// </summary>
        protected void ckbSameAsCustomer_CheckedChanged(object sender, EventArgs e)
        {
            int lid;
            if (ckbSameAsCustomer.Checked && int.TryParse(hdnCustomerLocationId.Value, out lid) && lid > 0)
            {
                hdnDestinationLocationId.Value = hdnCustomerLocationId.Value;
                btnValidateDestination_Click(sender, e);
            }
            txtDestinationLocation.Enabled = !ckbSameAsCustomer.Checked;
            btnValidateDestination.Enabled = !ckbSameAsCustomer.Checked;
            btnSearchDestinationLocation.Disabled = ckbSameAsCustomer.Checked;
        }

        /// <summary>
        /// Resolves the destination location by id, from quick find or the hidden field, or else by
        /// the typed number within the company. Inactive locations are included in both lookups.
        /// Failure messages restore the text box from the last accepted destination number.
        /// </summary>
        protected void btnValidateDestination_Click(object sender, EventArgs e)
        {
            string altstr;
            try
            {
                // The postback argument belongs to the control that posted back, so it is ignored
                // when the call comes from the page itself or from the same-as-customer checkbox.
                // In those cases the hidden destination id, just copied from the customer, is
                // used.
                if (Request.Params[postEventArgumentID] != null && !sender.Equals(this) && sender != ckbSameAsCustomer && Request.Params[postEventArgumentID] != "Details") altstr = Request.Params[postEventArgumentID].Trim();
                else altstr = hdnDestinationLocationId.Value;
                if (altstr != string.Empty || txtDestinationLocation.Text.Trim() != string.Empty)
                {
                    LoginInfo loginInfoLocal = getLoginInfo();

                    UbicacionBLL businessLogicLayerLocation = new UbicacionBLL(loginInfoLocal);
                    if (altstr != string.Empty)
                    {
                        UbicacionFinder businessLogicLayerFinder = new UbicacionFinder();
                        // A non-numeric id makes Convert.ToInt32 throw a FormatException, which
                        // the validation-exception catch does not handle.
                        businessLogicLayerFinder.IdUbicacion = Convert.ToInt32(altstr);
                        businessLogicLayerFinder.Culture = (string)Session["culture"];
                        businessLogicLayerFinder.Activo = false;

                        IList<Ubicacion> lLocationList = new List<Ubicacion>();
                        try
                        {
                            lLocationList = businessLogicLayerLocation.Select(businessLogicLayerFinder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (lLocationList != null && lLocationList.Count > 0)
                        {
                            if (lLocationList.Count == 1)
                                Show_Destination(lLocationList[0]);
                            else
                            {
                                lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else
                        {
                            lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtDestinationLocation.Text;
                            txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    else
                    {
                        UbicacionFinder businessLogicLayerFinder = new UbicacionFinder();
                        businessLogicLayerFinder.NumeroUbicacion = txtDestinationLocation.Text.Trim();
                        // The company scope follows the same rule as the customer and carrier
                        // lookups: the session company, replaced by the multilocation order's
                        // company when IdPedMultilocation is in the query string.
                        businessLogicLayerFinder.IdCompany = int.Parse(Session["IdCompania"].ToString());
                        if (Request.QueryString["IdPedMultilocation"] != null)
                        {
                            var fBLL = new FacturaBLL(getLoginInfo());
                            businessLogicLayerFinder.IdCompany = fBLL.GetMultiLocationEntityIdCompany(int.Parse(Request.QueryString["IdPedMultilocation"]), this.IdInvoice);
                        }

                        businessLogicLayerFinder.Culture = (string)Session["culture"];
                        businessLogicLayerFinder.Activo = false;
                        IList<Ubicacion> lLocationList = new List<Ubicacion>();
                        try
                        {
                            lLocationList = businessLogicLayerLocation.Select(businessLogicLayerFinder);
                        }
                        catch (SupplyTrackValidationException ex)
                        {
                            lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
                        }

                        if (lLocationList != null && lLocationList.Count > 0)
                        {
                            if (lLocationList.Count == 1)
                                Show_Destination(lLocationList[0]);
                            else
                            {
                                lblMessages.Text = Resources.Errors.SeveralLocationsWithTheSameNumberFound;
                                return;
                            }
                        }
                        else
                        {
                            lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtDestinationLocation.Text;
                            txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                            return;
                        }
                    }
                    // This line is only reached after exactly one location was shown, so the
                    // message is cleared only on success.
                    lblMessages.Text = string.Empty;
                }
                else
                {
                    lblMessages.Text = LocRM.GetString("UbicacionDestinoNoEncontrada") + " " + txtDestinationLocation.Text;
                    txtDestinationLocation.Text = hdnDestinationLocationNumber.Value;
                }

            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

        #endregion
        #region "Buttons"
        /// <summary>
        /// Starts a blank sale invoice. It drops the current invoice id, clears the form and
        /// creates a new invoice. It then applies the company's default sale template, asks the
        /// user to pick a template, or, when no sale templates exist, checks the invoice number
        /// sequence.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            try
            {
                #region "Reset ID's"
                // Request.QueryString is a read-only NameValueCollection, so Remove would throw.
                // Setting its non-public IsReadOnly flag to false through reflection allows the
                // IdInvoice key to be removed for the rest of this request.
                PropertyInfo lproperty = typeof(NameValueCollection).GetProperty(@"IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance);
                lproperty.SetValue(Request.QueryString, false, null);
                Request.QueryString.Remove("IdInvoice");
                // The invoice id is cleared in ViewState as well as in the query string, so later
                // code reading either source finds no existing invoice.
                this.ViewState["IdInvoice"] = null;
                #endregion
                Clean_Controls();
                var itBLL = new InvoiceTemplateBLL(getLoginInfo());
                var itFinder = new InvoiceTemplate();
                IList<InvoiceTemplate> lstTemplates = new List<InvoiceTemplate>();
                itFinder.IdCompany = getLoginInfo().IdCompany;
                // Compra = false limits the query to sale templates for the logged-in company. The
                // list is fetched before New_Invoice runs but is only used to choose the branch
                // below.
                itFinder.Compra = false;
                lstTemplates = itBLL.Select(itFinder);
                New_Invoice();
                Fill_InvoiceTemplateDDL();
                if (lstTemplates.Count > 0)
                {
                    var settingsBLL = new SettingsBLL(getLoginInfo());
                    Settings setting = settingsBLL.SelectInvoiceTemplates(itFinder.IdCompany);
                    // A default sale template id greater than zero is stored in the hidden field
                    // and used to fill the header. Zero or less makes the template dialog open on
                    // load so the user can choose one.
                    if (setting.IdDefaultInvoiceTemplateSale > 0)
                    {
                        hdnIdInvoiceTemplate.Value = setting.IdDefaultInvoiceTemplateSale.ToString();
                        FillHeaderFromInvoiceTemplate(setting.IdDefaultInvoiceTemplateSale);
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
                // The btnMainx30 button is hidden for a new invoice.
                btnMainx30.Visible = false;
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }

        }

        /// <summary>
        /// Sends the user to the same-invoice page in sale mode. Redirect with endResponse true
        /// ends the request by throwing ThreadAbortException, which the catch below, limited to
        /// SupplyTrackValidationException, does not intercept.
        /// </summary>
        protected void btnSameInvoiceNew_Click(object sender, EventArgs e)
        {
            try
            {
                Response.Redirect("Pag_AddSameInvoice.aspx?Sale=true", true);
            }
            catch (SupplyTrackValidationException ex)
            {
                lblExceptions.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }
        #endregion

    }
}
