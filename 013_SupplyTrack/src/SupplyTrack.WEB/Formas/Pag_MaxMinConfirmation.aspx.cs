/*
 * Drives a review page for one Max/Min event, chosen by the "Id" query-string value. On the first
 * request it checks roles, loads the cause and cause-factor lists, and calls FillMaxMinEvent to
 * show the event, its calendar marks, its carrier and its linked order. Confirm, Authorize and
 * Reject all pass through SetStatus, which saves the edited fields and then calls FillMaxMinEvent
 * again. Confirm also records a manual stock level first and may authorize the event
 * automatically. A separate dialog records an exception (cause, factor, observations, optional
 * punctuation) against the event and locks those controls once it is saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.WEB.Forms;
using SupplyTrack.WEB.UserControls;
using SupplyTrack.BLL;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.WEB.Forms
{
    /// <summary>
    /// Modify/Delete/Authorize/Reject a Max/Min Event
    /// </summary>
    public class Pag_MaxMinConfirmation : SupplyTrack.SupplyTrackPage
    {
        #region Events
        /// <summary>
        /// Splits the work between the first request and every request. Inside !IsPostBack it loads
        /// lists, fills the event and builds the client-side navigation scripts. Every request then
        /// re-applies the transport-supplier control visibility, the order button rules and the
        /// exception label.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // The order type defaults to "C". It can become "V" only inside the first-request
            // block, so on a postback the role pair checked further down always comes from the "C"
            // branch.
            String tipoOrdenBusqueda = "C";
            try
            {
                // Lists, labels and client attributes set here survive postbacks through
                // ViewState, so they are built only once.
                if (!IsPostBack)
                {
                    // Runs before any data is loaded, because a user without the base role is
                    // redirected and nothing else on the page should execute.
                    SetSecuritySettings();
                    // Both drop-downs are bound before FillMaxMinEvent runs, because
                    // LoadExceptionData, reached from FillMaxMinEvent, sets their SelectedValue to
                    // a stored cause and factor that must already be in the lists.
                    loadCauses();
                    loadCauseFactor();
                    //Carga el evento Max Min si se indicó uno
                    if (this.IdMaxMinEvent > 0)
                    {
                        // The exception button appears only when a positive event id came in the
                        // query string.
                        btnCritical.Visible = true;
                        FillMaxMinEvent();
                    }

                    //Código para ejecutar el evento OnChange en el txtFechaEmbarque
                    txtShipmentDate.Attributes.Add("onblur", "changeOboutCalendarSelectedDate(this.value," + this.calShipmentDate.ClientID + ",'" + Resources.SupplyTrack.DateFormat + "');__doPostBack('" + btnDateChanged.UniqueID + "','textChanged');");

                    // idOrigin is the hidden field that FillMaxMinEvent fills with the event's
                    // origin location. Its location and owning entity decide which order type the
                    // order links use.
                    Ubicacion ubicacionOrigen = new Ubicacion();
                    // A fresh LoginInfo is built here instead of the session one from
                    // SupplyTrackPage.getLoginInfo(). The location, entity and order lookups below
                    // use it.
                    LoginInfo login = new LoginInfo();
                    UbicacionBLL UbicacionBLL = new UbicacionBLL(login);
                    // When no event was loaded the hidden field is empty, so it is set to "0"
                    // before int.Parse, which would otherwise throw on an empty string.
                    if (((idOrigin.Value == null) || (idOrigin.Value.Equals(""))))
                        idOrigin.Value = "0";
                    ubicacionOrigen = UbicacionBLL.Select(int.Parse(idOrigin.Value));

                    Entidad entidadOrigen = new Entidad();
                    EntidadBLL entidadBLL = new EntidadBLL(login);
                    // The entity that owns the origin location decides the order type through its
                    // Tipo character.
                    entidadOrigen = entidadBLL.Select(ubicacionOrigen.IdEntidad);

                    // Example: an origin entity with Tipo 'P' gives "V", and the order links open
                    // OrdenesCompra.aspx?TipoOrden=V. Any other Tipo keeps "C".
                    if (entidadOrigen.Tipo.CompareTo('P') == 0)
                        tipoOrdenBusqueda = "V";
                    else
                        tipoOrdenBusqueda = "C";

                    // The button navigates on the client, so no postback happens. Example: event
                    // 15, not in pop-up mode, gives window.location =
                    // '../../Formas/OrdenesCompra.aspx?TipoOrden=C&IdMaxMinEvent=15'. In pop-up
                    // mode "&Menu=0" is appended before the closing quote.
                    this.btnGenerateOrder.Attributes.Add("onclick", "window.location = '../../Formas/OrdenesCompra.aspx?TipoOrden=" + tipoOrdenBusqueda + "&IdMaxMinEvent=" + IdMaxMinEvent.ToString() + (this.PopUp ? "&Menu=0'" : "'"));

                    LoginInfo loginInfo = new LoginInfo();
                    OrdenBLL ordenenBLL = new OrdenBLL(loginInfo);
                    OrdenFinder finder = new OrdenFinder();
                    string IdOrden;
                    // soOrder holds a reference number only if FillMaxMinEvent filled it from the
                    // event's IdOrder. The order is then looked up by that number, and the first
                    // match's IdOrden goes into the go-to-order link, so at least one order must
                    // match.
                    if (this.soOrder.ReferenceNumber.ToString().CompareTo("") != 0)
                    {
                        finder.NumeroOrden = this.soOrder.ReferenceNumber.ToString();
                        IList<Orden> ordenes = ordenenBLL.Select(finder);
                        IdOrden = ordenes[0].IdOrden.ToString();
                        this.btnGoToOrder.Attributes.Add("onclick", "window.location = '../../Formas/OrdenesCompra.aspx?TipoOrden=" + tipoOrdenBusqueda + "&IdOrden=" + IdOrden + (this.PopUp ? "&Menu=0'" : "'"));
                    }
                }

                // Runs on every request so the visible carrier input matches the radio list after
                // any postback. "1" shows the carrier drop-down and its validator; any other value
                // shows the search control and its validator. The hidden input's validator is
                // disabled so it cannot fail Page.IsValid.
                if (this.rblTransportSupplier.SelectedValue == "1")
                {
                    this.ddlTransportSupplier.Visible = true;
                    this.cvTransportSupplierDefault.Enabled = true;
                    this.cvTransportSupplierDefault.Visible = true;
                    this.seTransportSupplier.Visible = false;
                    this.cvTransportSupplier.Enabled = false;
                    this.cvTransportSupplier.Visible = false;
                }
                else
                {
                    this.ddlTransportSupplier.Visible = false;
                    this.cvTransportSupplierDefault.Enabled = false;
                    this.cvTransportSupplierDefault.Visible = false;
                    this.seTransportSupplier.Visible = true;
                    this.cvTransportSupplier.Enabled = true;
                    this.cvTransportSupplier.Visible = true;
                }

                // Both flags start true, and each is cleared when the current user lacks the
                // matching role. Which pair of role codes is checked depends on the order type
                // worked out above.
                Boolean Order = true;
                Boolean OrderItem = true;
                if (tipoOrdenBusqueda.CompareTo("C") == 0)
                {
                    // Each check builds a new SecurityBLL from the session's "objLoginInfo", so
                    // that session entry must hold a LoginInfo.
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("777") == false)
                        Order = false;
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("778") == false)
                        OrderItem = false;
                }
                else
                {
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("743") == false)
                        Order = false;
                    if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("744") == false)
                        OrderItem = false;
                }

                // Generate-order is shown only when all five conditions hold: the session "Tipo"
                // is "C", the status label shows the Confirm text, no order is linked yet, the
                // Order role passed, and an active Max/Min configuration exists now. The status
                // label text was set by FillMaxMinEvent and is kept in ViewState across postbacks.
                this.btnGenerateOrder.Visible = Session["Tipo"].ToString() == "C" && this.lblStatus.Text.CompareTo(Resources.SupplyTrack.Confirm) == 0 && this.soOrder.ReferenceNumber.ToString().CompareTo("") == 0 &&
                    Order != false && IsMaxMinConfigValid();
                // Go-to-order needs a linked order reference. If one exists, the button's
                // visibility follows the OrderItem role.
                this.btnGoToOrder.Visible = soOrder.ReferenceNumber.ToString().CompareTo("") == 0 ? false : OrderItem;

                // The exception record is read on every request so the critical or exception label
                // reflects the latest state, including right after btnAddException_Click saves
                // one. A null result leaves the label as it is.
                ExceptionTrack exceptionTrack = new ExceptionTrack();
                ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
                exceptionTrack = exceptionTrackBLL.selectExDoc(this.IdMaxMinEvent, DocumentType.MaxMinEvent);
                if (exceptionTrack != null)
                {
                    //Muestra el status de la excepción
                    if (exceptionTrack.Critico)
                    {
                        // A critical exception shows the Critical text in red.
                        lblCritical.Visible = true;
                        lblCritical.Text = Resources.SupplyTrack.Critical;
                        lblCritical.ForeColor = System.Drawing.Color.Red;
                    }
                    // A non-critical exception shows the Exception text with the
                    // labelExceptionColor CSS class and also re-shows the exception button.
                    if (!exceptionTrack.Critico)
                    {
                        //Muestra etiqueta de Excepción 
                        btnCritical.Visible = true;
                        lblCritical.Text = Resources.SupplyTrack.Exception;
                        lblCritical.Visible = true;
                        lblCritical.CssClass = "labelExceptionColor";
                    }
                }
                //Abre el windows de Las excepciones...
                if (new SecurityBLL((LoginInfo)Session["objLoginInfo"]).IsInRole("1232"))
                {
                    // Only users with this role get the script that opens the exception dialog;
                    // for everyone else the link has no client action.
                    lkbException.OnClientClick = "dlgForumCreate.Open();";
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // Only SupplyTrackValidationException is caught and shown in lblErrors. Any other
                // exception escapes the handler.
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Re-parsed from the query string on every access. A missing "Id" gives -1, which the
        /// callers treat as "no event"; a non-numeric value makes int.Parse throw FormatException.
        /// </summary>
        protected int IdMaxMinEvent
        {
            get { return int.Parse(Request.QueryString["Id"] ?? "-1"); }
        }

        /// <summary>
        /// Kept in ViewState so it survives postbacks. FillMaxMinEvent sets "P" for a part event
        /// and "S" otherwise, and soOrder_Validated passes it as Type to the order-details pop-up.
        /// Before any fill it reads "P".
        /// </summary>
        protected string OperationType
        {
            get { return (string)(ViewState["OperationType"] ?? "P"); }
            set { ViewState["OperationType"] = value; }
        }

        /// <summary>
        /// A plain field, so it resets to false on every request. It is true only while
        /// FillMaxMinEvent is running, which stops soOrder_Validated from opening the pop-up when
        /// the controls are filled by code.
        /// </summary>
        private bool fillingMaxMinEvent = false;
        protected bool FillingMaxMinEvent
        {
            get { return this.fillingMaxMinEvent; }
            set { this.fillingMaxMinEvent = value; }
        }

        /// <summary>
        /// Posted by the shipment text box's onblur script through btnDateChanged. It shows a
        /// warning when the typed date is a holiday at the destination and clears lblErrors
        /// otherwise, including when the text does not parse.
        /// </summary>
        protected void btnDateChanged_Click(object sender, EventArgs e)
        {
            try
            {
                //Si la fecha de embarque es dia festivo del sitio destino entonces informa, si no limpia el área de mensajes.            
                DateTime date;
                // TryParse runs first, so IsHoliDay is called only with a valid date.
                // idDestination must hold an integer, which FillMaxMinEvent writes; int.Parse
                // throws if it is empty.
                if (DateTime.TryParse(txtShipmentDate.Text, out date) && IsHoliDay(int.Parse(idDestination.Value), date))
                    lblErrors.Text = Resources.Errors.IsShipmentHoliday;
                else lblErrors.Text = "";
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reports the carrier search outcome: an exception message if the search failed, or the
        /// not-found resource if nothing matched. A successful find leaves lblErrors unchanged.
        /// </summary>
        protected void seTransportSupplier_Validated(Object sender, SupplyTrackSearchControlEventArgs<Entidad> e)
        {
            try
            {
                if (e.Exception != null)
                    lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                else if (!e.ObjectFound)
                    lblErrors.Text = Resources.Errors.TransportSupplierNotFound;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// With the order cleared, the item filter's IdOrden is set to -1 so the item search is
        /// tied to no order, and any chosen item is dropped.
        /// </summary>
        protected void soOrder_Cleared(Object sender, EventArgs e)
        {
            try
            {
                //Establece el IdOrden en el Filtro OrderItem y limpia el objeto correspondiente.
                soiOrderItem.FilterParameters["IdOrden"] = -1;
                soiOrderItem.Clear();
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// After an order is found, the item search is limited to that order. For a user-driven
        /// lookup it also opens the order-details pop-up. If the search failed, the exception
        /// message is shown; if nothing matched, the order-not-found resource is shown.
        /// </summary>
        protected void soOrder_Validated(Object sender, SupplyTrackSearchControlEventArgs<Orden> e)
        {
            try
            {
                Orden orden = e.SupplyTrackObject;
                String script = String.Empty;
                String parameters = String.Empty;
                if (e.Exception == null && e.ObjectFound)
                {
                    //Establece los parametros del filtro para el search de SIC...
                    soiOrderItem.FilterParameters["IdOrden"] = orden.IdOrden;
                    // A previously chosen item is cleared only if it belongs to a different order.
                    // An item from the same order is kept.
                    if ((soiOrderItem.SupplyTrackObject != null) && (orden.IdOrden != soiOrderItem.SupplyTrackObject.IdOrden))
                        soiOrderItem.Clear();

                    // Skipped while FillMaxMinEvent fills soOrder by code, so loading a page with
                    // a linked order does not open a window.
                    if (!this.FillingMaxMinEvent)
                    {
                        // The item control's filter parameters, including the IdOrden just set,
                        // are appended to the pop-up URL. An empty string adds nothing.
                        parameters = soiOrderItem.GetPopUpParametersString();
                        //Abre una ventana POP-UP para la busqueda avanzada del campo de SearchItemControl
                        script += "window.open('./Pop_SearchOrderDetails.aspx?Type=" + OperationType + "&controlClientId=" + soiOrderItem.FindControl("ValidateButton").UniqueID + (parameters != String.Empty ? "&" + parameters : String.Empty) + "', 'searchOrderDetails', 'location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');";
                        // DateTime.Now.ToString() is the script key, so scripts registered in
                        // different seconds get separate keys. The script goes to the udpOrderItem
                        // update panel so it runs after a partial postback.
                        ScriptManager.RegisterStartupScript(this.udpOrderItem, this.GetType(), DateTime.Now.ToString(), script, true);
                    }
                }
                else
                {
                    //La Orden no existe...
                    if (e.Exception != null)
                        lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                    else
                        lblErrors.Text = Resources.Errors.OrderNotFound;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Reports the item search outcome the same way the carrier handler does: the exception
        /// message if set, otherwise a not-found resource when nothing matched.
        /// </summary>
        protected void soiOrderItem_Validated(Object sender, SupplyTrackSearchControlEventArgs<OrdenDetalle> e)
        {
            try
            {
                if (e.Exception != null)
                    lblErrors.Text = getSupplyTrackErrorMessage(e.Exception.Message);
                else if (!e.ObjectFound)
                    lblErrors.Text = Resources.Errors.TransportSupplierNotFound;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Confirm sequence: validate, write the manual stock, save status 'C', try automatic
        /// authorization, punctuate the supplier if needed, then reload the page.
        /// </summary>
        protected void btnConfirm_Click(object sender, EventArgs e)
        {
            try
            {
                // Page.IsValid includes the server results of cvTransportSupplierDefault and
                // cvTransportSupplier, so an invalid carrier stops the confirmation here.
                if (!Page.IsValid)
                    return;

                // IsManualStockInsert acts only while the stored event status is 'N', so it runs
                // before SetStatus saves the confirmation.
                this.IsManualStockInsert();
                // Confirming with automaticAtuthorization false also sends the "Aceptar"
                // notification and refills the page.
                this.SetStatus('C', String.Empty, false);

                // When automatic authorization does not happen, the supplier is scored from the
                // event, but only if no exception record exists for it.
                if (!this.AutomaticAuthorization())
                {
                    ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
                    ExceptionTrack exceptionTrack = exceptionTrackBLL.selectExDoc(this.IdMaxMinEvent, DocumentType.MaxMinEvent);
                    if (exceptionTrack == null)
                    {
                        //Aplica la evaluación en automatico del proveedor, aplica exclusivamente a los supplier
                        SupplierPunctuation.PunctuateWithMaxMinEvent(IdMaxMinEvent);
                    }
                }

                // Reloading the same URL as a new GET runs Page_Load's first-request branch again,
                // so every button, link and label is rebuilt from the saved state.
                // Response.Redirect ends the current response.
                Response.Redirect(Request.RawUrl);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Both buttons share this handler. CommandName "Authorize" gives 'A' and any other name
        /// gives 'R'. The flyout's remarks are saved with the status, and SetStatus refills the
        /// page and sends the notification.
        /// </summary>
        protected void btnAuthorizeReject_Command(Object sender, CommandEventArgs e)
        {
            try
            {
                if (!Page.IsValid)
                    return;

                this.SetStatus(e.CommandName == "Authorize" ? 'A' : 'R', this.txtAuthorizeRejectRemarks.Text, false);
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// The drop-down check only applies when "1" is selected. The placeholder value "-1", or
        /// any value up to 0, fails it.
        /// </summary>
        protected void cvTransportSupplierDefault_ServerValidate(Object sender, ServerValidateEventArgs args)
        {
            try
            {
                if (this.rblTransportSupplier.SelectedValue == "1")
                    args.IsValid = int.Parse(ddlTransportSupplier.SelectedValue) > 0;
                else
                    args.IsValid = true;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// "0" requires the search control to hold a found entity (ObjectId &gt; 0). "1" requires a
        /// real drop-down entry. Any other selection passes.
        /// </summary>
        protected void cvTransportSupplier_ServerValidate(Object sender, ServerValidateEventArgs args)
        {
            try
            {
                if (this.rblTransportSupplier.SelectedValue == "0")
                    args.IsValid = this.seTransportSupplier.ObjectId > 0;
                else if (this.rblTransportSupplier.SelectedValue == "1")
                    args.IsValid = int.Parse(this.ddlTransportSupplier.SelectedValue) > 0;
                else
                    args.IsValid = true;
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Funcion que se ejecuta cuando el evento se autoriza o se confirma valida el lugar destino si es manual si es asi verifica si el inventario actual
        /// esta registrado determina el inveralo de stock y genera el stock manual
        /// </summary>
        private void IsManualStockInsert()
        {
            // Acts only when three things hold: the event is still 'N', its origin location cannot
            // receive, and a stock value was typed. It then writes that value as the inventory for
            // the origin location, updating the first matching record or inserting a new one.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MaxMinEventFinder finder = new MaxMinEventFinder();
            finder.IdMaxMinEvent = this.IdMaxMinEvent;
            // Uses the first event returned for the id. A non-positive id gives an empty event,
            // whose default status does not meet the 'N' check below.
            MaxMinEvent maxMinEvent = IdMaxMinEvent > 0 ? new MaxMinEventBLL(loginInfo).Select(finder)[0] : new MaxMinEvent();
            Ubicacion ubicacionOrigen = new UbicacionBLL(loginInfo).Select(maxMinEvent.IdOriginLocation);
            Inventory newInventory;
            if (maxMinEvent.Status == 'N' && !ubicacionOrigen.CanReceive && txtActualInventoryLevel.Text != string.Empty)
            {
                newInventory = new Inventory();
                newInventory.IdLocation = maxMinEvent.IdOriginLocation; ;
                // The key depends on Part. Example: Part true, IdPartModel 12, IdSupplierCustomer
                // 7 gives IdPart 12 and IdSupplier 7, leaving the model and customer fields at
                // their defaults. Part false fills IdModel and IdCustomer instead.
                if (maxMinEvent.Part)
                {
                    newInventory.IdPart = maxMinEvent.IdPartModel;
                    newInventory.IdSupplier = maxMinEvent.IdSupplierCustomer;
                }
                else
                {
                    newInventory.IdModel = maxMinEvent.IdPartModel;
                    newInventory.IdCustomer = maxMinEvent.IdSupplierCustomer;
                }

                newInventory.IdRelMaxMinConfigLocation = maxMinEvent.IdRelMaxMinConfigLocation;

                //Si no existe CUM, busca en ParteModeloCliente o ParteModeloProveedor
                newInventory.IdCUM = maxMinEvent.IdCUM;
                // When the event has no unit of measure, it is taken from the first part/model
                // record for the same supplier or customer. If none is found, IdCUM stays below 1.
                if (newInventory.IdCUM < 1)
                {
                    ParteModeloFinder parteModeloFinder = new ParteModeloFinder();
                    parteModeloFinder.IdParteModelo = maxMinEvent.IdPartModel;
                    parteModeloFinder.IdProveedor = newInventory.IdSupplier;
                    parteModeloFinder.IdCliente = newInventory.IdCustomer;
                    parteModeloFinder.WithCustomerSupplier = true;
                    IList<ParteModelo> lstParteModelo = new ParteModeloBLL(SupplyTrackPage.getLoginInfo()).Select(parteModeloFinder);
                    if (lstParteModelo.Count > 0)
                    {
                        newInventory.IdCUM = lstParteModelo[0].IdUMC;
                    }
                }

                // decimal.Parse uses the current culture and throws on text that is not a number.
                newInventory.Stock = decimal.Parse(txtActualInventoryLevel.Text);

                InventoryBLL inventoryBLL = new InventoryBLL(SupplyTrackPage.getLoginInfo());
                InventoryFinder inventoryFinder = new InventoryFinder();
                // The finder uses the same key fields as the new record, so an existing row for
                // that location, item, partner and unit is found and updated instead of
                // duplicated.
                inventoryFinder.IdLocation = newInventory.IdLocation;
                inventoryFinder.IdModel = newInventory.IdModel;
                inventoryFinder.IdPart = newInventory.IdPart;
                inventoryFinder.IdSupplier = newInventory.IdSupplier;
                inventoryFinder.IdCustomer = newInventory.IdCustomer;
                inventoryFinder.IdCUM = newInventory.IdCUM;
                newInventory.IdStatusWMS = newInventory.IdStatusWMS;

                // Only the first match is updated. Both the update and the insert run only when
                // the company's settings allow inventory to be altered; otherwise nothing is
                // written.
                List<Inventory> lstInventory = (List<Inventory>)inventoryBLL.Select(inventoryFinder);
                if (lstInventory != null && lstInventory.Count > 0)
                {
                    if (SettingsBLL.AllowAlterInventory(loginInfo.IdCompany))
                    {
                        lstInventory[0].Stock = newInventory.Stock;
                        inventoryBLL.Update(lstInventory[0]);
                    }
                }
                else
                {
                    if (SettingsBLL.AllowAlterInventory(loginInfo.IdCompany))
                        inventoryBLL.Insert(newInventory);
                }
            }
        }

        /// <summary>
        /// Establece los metodos de seguridad de la página.
        /// </summary>
        private void SetSecuritySettings()
        {
            // The first role gates the whole page. The others switch single controls on or off,
            // and one role controls both the Confirm button and the inventory-level section.
            SecurityBLL securityBLL = new SecurityBLL(SupplyTrackPage.getLoginInfo());
            // Redirecting ends the request, so the remaining lines run only for users who hold the
            // base role.
            if (securityBLL.IsInRole("1159") == false)
                Response.Redirect("~/Formas/NoAcceso.aspx");

            this.btnSearch.Visible = securityBLL.IsInRole("1160");
            this.btnConfirm.Enabled = securityBLL.IsInRole("1161");
            this.divInventoryLevel.Disabled = !securityBLL.IsInRole("1161");
            this.btnAuthorize.Enabled = securityBLL.IsInRole("1162");
            this.btnReject.Enabled = securityBLL.IsInRole("1163");
        }

        /// <summary>
        /// Metodo que determina si existe una configuracion de Max Min activa entre 
        /// el proveedor y el cliente.
        /// </summary>
        /// <returns>Falso=No se encontraron configuraciones. True=Las configuraciones fueron encontradas</returns>
        private Boolean IsMaxMinConfigValid()
        {
            // Checks for a configuration for the event's part/model and supplier/customer whose
            // date range includes now; StartDate and EndDate are both set to DateTime.Now. Returns
            // true if at least one is found.
            MaxMinEvent MxEvent = new MaxMinEventBLL(SupplyTrackPage.getLoginInfo()).SelectMaxMinEvent(this.IdMaxMinEvent);
            MaxMinConfigFinder finder = new MaxMinConfigFinder();
            finder.IdPartModel = MxEvent.IdPartModel;
            finder.IdSupplierCustomer = MxEvent.IdSupplierCustomer;
            finder.StartDate = finder.EndDate = DateTime.Now;
            IList<MaxMinConfig> maxMinConfigList = new MaxMinConfigBLL(SupplyTrackPage.getLoginInfo()).Select(finder);

            return maxMinConfigList.Count > 0;
        }

        /// <summary>
        /// Procedimiento que consulta los detalles del Max Min y construye la interfaz suceptible de ser
        /// editada para confirmación y para correr el evento.
        /// </summary>
        private void FillMaxMinEvent()
        {
            // The flag is raised first so the ValidateAndFill calls on soOrder and soiOrderItem
            // below do not open the pop-up. It is lowered at the end, after the if block.
            this.FillingMaxMinEvent = true;
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MaxMinEvent maxMinEvent = new MaxMinEventBLL(loginInfo).SelectMaxMinEvent(this.IdMaxMinEvent);
            // A result with IdMaxMinEvent 0 or less is treated as "not found", and the controls
            // are left as they are.
            if (maxMinEvent.IdMaxMinEvent > 0)
            {
                lblReference.Text = maxMinEvent.IdMaxMinEvent.ToString();
                lblSupplier.Text = maxMinEvent.SupplierCustomerDescription;
                lblOrigin.Text = maxMinEvent.OriginLocationDescription;
                // The origin and destination ids go into hidden fields because Page_Load (order
                // type) and btnDateChanged_Click (holiday check) read them on later requests.
                idOrigin.Value = maxMinEvent.IdOriginLocation.ToString();
                idDestination.Value = Convert.ToString(maxMinEvent.IdDestinationLocation);
                lblDestination.Text = maxMinEvent.DestinationLocationDescription;
                this.OperationType = maxMinEvent.Part ? "P" : "S";
                lblPartModel.Text = (maxMinEvent.Part ? Resources.SupplyTrack.Part : Resources.SupplyTrack.Model) + ":";
                lblPartModelDescription.Text = maxMinEvent.PartModelDescription;
                lblPackingLotQty.Text = maxMinEvent.PackingLot.ToString();
                lblPackingLotUM.Text = maxMinEvent.CUMDescription;
                lblRequiredQty.Text = maxMinEvent.ReqQty.ToString();
                lblEventDate.Text = maxMinEvent.Date.ToString();
                txtConfirmedQty.Text = maxMinEvent.ConfirmedQty.ToString();
                lblDeliveryDate.Text = maxMinEvent.DeliveryDate.ToString();
                // DateTime.MinValue means no shipping date is stored, so the box is left empty and
                // rfvShipmentDate will require one.
                txtShipmentDate.Text = maxMinEvent.ShippingDate != DateTime.MinValue ? maxMinEvent.ShippingDate.ToString() : "";

                // Each lead time is shown as the number, a space and the localized Hours text.
                lblManufacturingTime.Text = maxMinEvent.LeadTime1.ToString() + Convert.ToChar(' ') + Resources.SupplyTrack.Hours;
                lblTransitTime.Text = maxMinEvent.LeadTime2.ToString() + Convert.ToChar(' ') + Resources.SupplyTrack.Hours;
                lblHandlingTime.Text = maxMinEvent.LeadTime3.ToString() + Convert.ToChar(' ') + Resources.SupplyTrack.Hours;
                lblTotalLeadTime.Text = maxMinEvent.TotalLeadTime.ToString() + Convert.ToChar(' ') + Resources.SupplyTrack.Hours;
                lblRemarks.Text = maxMinEvent.Remarks;

                // Only status 'N' shows the inventory-level section. It is shown and made required
                // only when the origin location cannot receive, which is the same condition
                // IsManualStockInsert checks. Any other status character leaves the status label
                // text unchanged.
                switch (maxMinEvent.Status)
                {
                    case 'N':
                        lblStatus.Text = Resources.SupplyTrack.New;
                        Ubicacion ubicacionOrigen = new UbicacionBLL(loginInfo).Select(maxMinEvent.IdOriginLocation);
                        this.divInventoryLevel.Style[HtmlTextWriterStyle.Display] = !ubicacionOrigen.CanReceive ? "block" : "none";
                        this.rfvActualInventoryLevel.Enabled = !ubicacionOrigen.CanReceive;
                        break;
                    case 'C':
                        lblStatus.Text = Resources.SupplyTrack.Confirm;
                        break;
                    case 'R':
                        lblStatus.Text = Resources.SupplyTrack.Rejected;
                        lblStatus.ForeColor = System.Drawing.Color.Red;
                        break;
                    case 'A':
                        lblStatus.Text = Resources.SupplyTrack.Authorized;
                        lblStatus.ForeColor = System.Drawing.Color.Blue;
                        break;
                }

                // The carrier list is rebound from the event, and "-1" is inserted at index 0 as a
                // placeholder. Example: a stored carrier 42 that is not among the carriers selects
                // "-1", which cvTransportSupplierDefault then rejects.
                this.ddlTransportSupplier.DataValueField = "IdEntidad";
                this.ddlTransportSupplier.DataTextField = "RazonSocial";
                this.ddlTransportSupplier.DataSource = maxMinEvent.LstCarriers;
                this.ddlTransportSupplier.DataBind();
                this.ddlTransportSupplier.Items.Insert(0, new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                if (this.ddlTransportSupplier.Items.FindByValue(maxMinEvent.IdTransportSupplier.ToString()) == null)
                    this.ddlTransportSupplier.SelectedValue = "-1";
                else this.ddlTransportSupplier.SelectedValue = maxMinEvent.IdTransportSupplier.ToString();
                // When the event's carrier is not a default one, it is loaded into the search
                // control. The radio list that chooses between the two inputs is not set here.
                if (!maxMinEvent.TransportSupplierDefault)
                    this.seTransportSupplier.ValidateAndFill(maxMinEvent.IdTransportSupplier);

                // Without a shipping schedule id, a new empty ShippingSchedule is used for the day
                // checks below.
                ShippingSchedule shippingSchedule = new ShippingSchedule();
                if (maxMinEvent.IdShippingSchedule > 0)
                    shippingSchedule = new ShippingScheduleBLL(SupplyTrackPage.getLoginInfo()).SelectShippingShedulePerDay(maxMinEvent.IdShippingSchedule);

                WorkScheduleFinder workScheduleFinder = new WorkScheduleFinder();
                workScheduleFinder.IdLocation = maxMinEvent.IdDestinationLocation;
                IList<WorkSchedule> lstSchedule = new WorkScheduleBLL(SupplyTrackPage.getLoginInfo()).Select(workScheduleFinder);
                WorkSchedule schedule = new WorkSchedule();
                // Only the destination's first work schedule is used, for both the day-off marks
                // and the holiday marks.
                if (lstSchedule.Count > 0)
                    schedule = lstSchedule[0];

                //Limita las fechas del calendario y colorea los festivos        
                DateTime FirstDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                DateTime LastDate = FirstDate.AddMonths(2);
                calConfig.DateToday = DateTime.Today;
                for (DateTime date = FirstDate; date <= LastDate; date = date.AddDays(1))
                {
                    // A date can get both marks: a shipping-day mark when the schedule ships on
                    // that weekday, and a day-off mark when the destination does not work on that
                    // weekday.
                    if ((date.DayOfWeek == DayOfWeek.Sunday && shippingSchedule.Sun)
                    || (date.DayOfWeek == DayOfWeek.Monday && shippingSchedule.Mon)
                    || (date.DayOfWeek == DayOfWeek.Tuesday && shippingSchedule.Tue)
                    || (date.DayOfWeek == DayOfWeek.Wednesday && shippingSchedule.Wed)
                    || (date.DayOfWeek == DayOfWeek.Thursday && shippingSchedule.Thu)
                    || (date.DayOfWeek == DayOfWeek.Friday && shippingSchedule.Fri)
                    || (date.DayOfWeek == DayOfWeek.Saturday && shippingSchedule.Sat))
                    {
                        calConfig.AddSpecialDate(date, Resources.SupplyTrack.ShipmentDate, "calendarShippingDay", "calendarShippingDayOver", String.Empty);
                    }

                    if ((date.DayOfWeek == DayOfWeek.Sunday && !schedule.Sunday)
                    || (date.DayOfWeek == DayOfWeek.Monday && !schedule.Monday)
                    || (date.DayOfWeek == DayOfWeek.Tuesday && !schedule.Tuesday)
                    || (date.DayOfWeek == DayOfWeek.Wednesday && !schedule.Wednesday)
                    || (date.DayOfWeek == DayOfWeek.Thursday && !schedule.Thursday)
                    || (date.DayOfWeek == DayOfWeek.Friday && !schedule.Friday)
                    || (date.DayOfWeek == DayOfWeek.Saturday && !schedule.Saturday))
                    {
                        calConfig.AddSpecialDate(date, Resources.SupplyTrack.DayOff, "calendarDayOff", "calendarDayOffOver", String.Empty);
                    }
                }
                //Colorea los festivos
                foreach (WorkScheduleHoliday holiday in schedule.WorkScheduleHolidays)
                {
                    // Holidays are marked on their own dates, even if they fall outside the range
                    // above.
                    calConfig.AddSpecialDate(holiday.Date, Resources.SupplyTrack.Holiday, "calendarHoliday", "calendarHolidayOver", String.Empty);
                }
                //Colorea las fechas listadas
                calConfig.AddSpecialDate(maxMinEvent.Date.Value, Resources.SupplyTrack.RequestDate, "calendarRequestDay", "calendarRequestDayOver", String.Empty);
                calConfig.AddSpecialDate(maxMinEvent.DeliveryDate.Value, Resources.SupplyTrack.DeliveryDate, "calendarDeliveryDay", "calendarDeliveryDayOver", String.Empty);

                //Búsqueda de pedido
                if (maxMinEvent.IdOrderDetail > 0)
                {
                    // The order is filled before the item, so soOrder_Validated can set the item's
                    // IdOrden filter first. The raised flag keeps that handler from opening the
                    // pop-up.
                    this.soOrder.ValidateAndFill(maxMinEvent.IdOrder);
                    this.soiOrderItem.ValidateAndFill(maxMinEvent.IdOrderDetail);
                }

                // Action is a string of letters, and each letter allows one action. Example: "AR"
                // hides Confirm, shows Authorize and Reject, and enables and displays the
                // authorize/reject flyout button.
                this.btnConfirm.Visible = maxMinEvent.Action.Contains("C");
                this.btnAuthorizeReject.Disabled = !maxMinEvent.Action.Contains("A") && !maxMinEvent.Action.Contains("R");
                this.btnAuthorize.Visible = maxMinEvent.Action.Contains("A");
                this.btnReject.Visible = maxMinEvent.Action.Contains("R");

                // The remarks button is hidden when the remarks are empty.
                this.btnRemarks.Style["display"] = maxMinEvent.Remarks == String.Empty ? "none" : "inline";
                this.btnAuthorizeReject.Style["display"] = maxMinEvent.Action.Contains("A") || maxMinEvent.Action.Contains("R") ? "inline" : "none";

                // Sets the order search filters from the event so later user searches only return
                // matching orders.
                SetFilterParameters(maxMinEvent);

                // Restores any saved exception into the dialog and locks it.
                this.LoadExceptionData(maxMinEvent.IdMaxMinEvent);
            }
            this.FillingMaxMinEvent = false;
        }

        /// <summary>
        /// Establece el estado de un Max Min dado
        /// </summary>
        /// <param name="status">El estado a establecer</param>
        /// <param name="remarks">Comentarios</param>
        private void SetStatus(Char status, String remarks, Boolean automaticAtuthorization)
        {
            // The object carries only the fields this page edits, plus the id and the new status.
            // Remarks always come from the caller, so confirming sends an empty string.
            MaxMinEvent maxMinEvent = new MaxMinEvent();
            maxMinEvent.IdMaxMinEvent = this.IdMaxMinEvent;
            // decimal.Parse and Convert.ToDateTime use the current culture and throw on empty or
            // badly formatted text. Page validation runs before the button handlers that call this
            // method.
            maxMinEvent.ConfirmedQty = decimal.Parse(this.txtConfirmedQty.Text);
            if (this.rblTransportSupplier.SelectedValue == "1")
            {
                maxMinEvent.TransportSupplierDefault = true;
                maxMinEvent.IdTransportSupplier = int.Parse(this.ddlTransportSupplier.SelectedValue);
            }
            else
            {
                maxMinEvent.TransportSupplierDefault = false;
                maxMinEvent.IdTransportSupplier = this.seTransportSupplier.ObjectId;
            }
            maxMinEvent.ShippingDate = Convert.ToDateTime(this.txtShipmentDate.Text);
            // ObjectId is whatever the item search control holds at that moment.
            maxMinEvent.IdOrderDetail = soiOrderItem.ObjectId;
            maxMinEvent.Remarks = remarks;
            maxMinEvent.Status = status;

            MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(SupplyTrackPage.getLoginInfo());
            // 'C' goes through Confirm. 'A' and 'R' go through the generic status update, which
            // also receives the status character.
            if (status == 'C')
                maxMinEventBLL.Confirm(maxMinEvent);
            else
                maxMinEventBLL.SetStatus(maxMinEvent, status);

            // The event is re-read so the labels, buttons and calendar show the saved result.
            FillMaxMinEvent();

            // Automatic authorization sends its own email, so the standard notification is skipped
            // for it.
            if (!automaticAtuthorization)
                this.SendNotification(status);
        }

        /// <summary>
        /// Método completo que establece los parámetros necesarios para los filtros.
        /// </summary>
        /// <param name="maxMinEvent">Evento MaxMin</param>
        private void SetFilterParameters(MaxMinEvent maxMinEvent)
        {
            // The order search is limited to the event's part and to "SinFacturar" set true. A
            // part event searches purchase orders by supplier (IdProveedor). A model event
            // searches sale orders by customer (IdCliente).
            this.soOrder.FilterParameters["SinFacturar"] = true;
            this.soOrder.FilterParameters["IdParte"] = maxMinEvent.IdPartModel;
            if (maxMinEvent.Part)
            {
                this.soOrder.FilterParameters["IdProveedor"] = maxMinEvent.IdSupplierCustomer;
                this.soOrder.Type = SupplyTrackOrderType.Purchase;
            }
            else
            {
                this.soOrder.FilterParameters["IdCliente"] = maxMinEvent.IdSupplierCustomer;
                this.soOrder.Type = SupplyTrackOrderType.Sale;
            }
            this.soiOrderItem.FilterParameters["SinFacturar"] = true;
            this.soiOrderItem.FilterParameters["IdPartModel"] = maxMinEvent.IdPartModel;

            // The item search always uses the same order type as the order search.
            this.soiOrderItem.Type = this.soOrder.Type;
        }

        /// <summary>
        /// Envía una notificación por correo al proveedor o cliente del Max Min.
        /// </summary>
        /// <param name="status">Indica el tipo de notificación a enviar. Debe corresponder
        /// a una de las acciones que soporta el Max Min event (Aceptar, Confirmar, Autorizar, Rechazar).</param>
        private void SendNotification(char status)
        {
            // Turns the status into the action name that MaxMinEventBLL.SendNotification expects.
            // Any other character gives an empty action.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            String action = String.Empty;
            switch (status)
            {
                case 'C':
                    action = "Aceptar";
                    break;
                case 'A':
                    action = "Autorizar";
                    break;
                case 'R':
                    action = "Rechazar";
                    break;
            }

            MaxMinEventBLL evt = new MaxMinEventBLL(SupplyTrackPage.getLoginInfo());
            // The result is shown only when the BLL returns true. A message from the BLL, with any
            // mail-address detail appended, goes to lblErrors; otherwise a browser alert confirms
            // the send. When the BLL returns false, nothing is shown.
            if (evt.SendNotification(this.IdMaxMinEvent, action, loginInfo.Culture, loginInfo.Login, loginInfo.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]))
            {
                if (evt.MessageExeption != string.Empty)
                {
                    if (evt.CorreosExeption == string.Empty)
                        lblErrors.Text = evt.MessageExeption;
                    else
                        lblErrors.Text = evt.MessageExeption + evt.CorreosExeption;
                }
                else
                    ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
            }
        }

        /// <summary>
        /// Verifica si la fecha de embarque es día festivo en el lugar de destino
        /// </summary>
        /// <param name="IdDestinationLocation">Identificador de la ubicación de destino</param>
        /// <param name="Date">Fecha</param>
        /// <returns>Verdadero=Si es festivo Falso=Si no es festivo</returns>
        private Boolean IsHoliDay(int IdDestinationLocation, DateTime Date)
        {
            //Obtiene los días festivos del sitio destino
            WorkScheduleFinder scheduleFinder = new WorkScheduleFinder();
            // Uses the destination's first work schedule. With no schedule, or no matching
            // holiday, it returns false.
            scheduleFinder.IdLocation = IdDestinationLocation;
            IList<WorkSchedule> lstSchedule = new WorkScheduleBLL(SupplyTrackPage.getLoginInfo()).Select(scheduleFinder);
            WorkSchedule schedule = new WorkSchedule();
            if (lstSchedule.Count > 0)
            {
                schedule = lstSchedule[0];
                foreach (WorkScheduleHoliday holiday in schedule.WorkScheduleHolidays)
                {
                    // CompareTo(...) == 0 needs an exact DateTime match, time of day included, so
                    // a date that carries a time only matches a holiday stored with that same
                    // time.
                    if (holiday.Date.CompareTo(Date) == 0)
                        return true;
                }
            }

            return false;
        }

        private Boolean AutomaticAuthorization()
        {
            // Asks the BLL whether this event can be authorized without a person. If it can, the
            // event is set to 'A' with the localized automatic-authorization remark, and the
            // automatic email is sent.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            MaxMinEventFinder finder = new MaxMinEventFinder();
            MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(loginInfo);
            Boolean automaticAtuthorizationSucces = false;

            finder.IdMaxMinEvent = this.IdMaxMinEvent;
            // The required quantity comes from the stored event. The confirmed quantity comes from
            // the text box and the shipment date from the calendar control's SelectedDate, not
            // from txtShipmentDate.
            MaxMinEvent maxMinEvent = IdMaxMinEvent > 0 ? new MaxMinEventBLL(loginInfo).Select(finder)[0] : new MaxMinEvent();

            if (maxMinEventBLL.AutomaticAuthorization(this.IdMaxMinEvent,
                                                      maxMinEvent.IdPartModel,
                                                      maxMinEvent.IdSupplierCustomer,
                                                      maxMinEvent.RequiredQty,
                                                      decimal.Parse(txtConfirmedQty.Text),
                                                      calShipmentDate.SelectedDate))
            {
                automaticAtuthorizationSucces = true;
                // Passing true stops SetStatus from sending the regular "Autorizar" notification;
                // the next line sends the automatic one.
                this.SetStatus('A', Resources.SupplyTrack.AutomaticAuthorization, true);
                this.SendAutomaticAuthorizationNotification();
            }

            return automaticAtuthorizationSucces;
        }

        /// <summary>
        /// Envía una notificación por correo al usuario actual.
        /// </summary>        
        private void SendAutomaticAuthorizationNotification()
        {
            // Obtiene los datos para la notificación             
            string culture = SupplyTrackPage.getLoginInfo().Culture;
            // Only the exact culture "es" is widened to "es-MX" for the stored procedure and the
            // date format. Other cultures pass through unchanged.
            if (culture.Equals("es"))
                culture += "-MX";

            // The stored procedure parameters go in this order: event id, login, culture.
            ArrayList sqlParamList = new ArrayList();
            sqlParamList.Add(this.IdMaxMinEvent);
            sqlParamList.Add(SupplyTrackPage.getLoginInfo().Login);
            sqlParamList.Add(culture);
            MELTEMEX.SupplyTrack.Clases.clsObtenDS objDataSet = new MELTEMEX.SupplyTrack.Clases.clsObtenDS();

            // Se obtiene el DataSet con los resultados
            System.Data.DataSet dsResultSet = objDataSet.LeerSPEnDataSet("ST_SelectMaxMinConfirmationNotificationData", SupplyTrack.Tools.ApplicationSettings.ConnectionString, (object[])sqlParamList.ToArray(typeof(object)));
            // Constraints are turned off before wrapping the DataSet in an XmlDataDocument, which
            // is then used to add nodes.
            dsResultSet.EnforceConstraints = false;

            // Se agrega el ResultSet a un objeto XMLDatadocument        
            System.Xml.XmlDataDocument xmlSPResultSet = new System.Xml.XmlDataDocument(dsResultSet);

            string emailType = "EC";

            // Se agrega el nodo con la URl del sitio Web
            System.Xml.XmlNode nodoBase = xmlSPResultSet.SelectSingleNode("//Table");
            System.Xml.XmlElement nuevoElemento = xmlSPResultSet.CreateElement("URLSitio");
            nuevoElemento.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            nodoBase.AppendChild(nuevoElemento);

            // Se define la URL que utilizara la notificación para las imagenes
            nuevoElemento = xmlSPResultSet.CreateElement("URLSitioEstilo");
            nuevoElemento.InnerText = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
            nodoBase.AppendChild(nuevoElemento);

            // Se agrega el nombre de la acción
            nuevoElemento = xmlSPResultSet.CreateElement("Action");
            nuevoElemento.InnerText = "Autorizar";
            nodoBase.AppendChild(nuevoElemento);

            // Se agrega el id del Max Min Event (Referencia)
            nuevoElemento = xmlSPResultSet.CreateElement("IdMaxMinEvent");
            nuevoElemento.InnerText = IdMaxMinEvent.ToString();
            nodoBase.AppendChild(nuevoElemento);

            // Se actualiza el formato de fecha del nodo Date                
            System.Globalization.CultureInfo culturaSeleccionada = System.Globalization.CultureInfo.CreateSpecificCulture(culture);
            // Date must exist and be a parseable date. It and the optional ShippingDate are
            // rewritten in the long date pattern ("D") of the selected culture.
            nodoBase = xmlSPResultSet.SelectSingleNode("//Table/Date");
            nodoBase.InnerText = Convert.ToDateTime(nodoBase.InnerText).ToString("D", culturaSeleccionada);
            nodoBase = xmlSPResultSet.SelectSingleNode("//Table/ShippingDate");
            if (nodoBase != null)
                nodoBase.InnerText = Convert.ToDateTime(nodoBase.InnerText).ToString("D", culturaSeleccionada);

            // The log recipient table holds a single row: the current user's login and email.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
            UserBLL userBLL = new UserBLL(loginInfo);
            User currentUser = userBLL.Select(loginInfo.Login);
            DataTable dtUsers = new DataTable();
            dtUsers.Columns.Add("Login");
            dtUsers.Columns.Add("Email");
            DataRow dr = dtUsers.NewRow();
            dr["Login"] = currentUser.Login;
            dr["Email"] = currentUser.Email;
            dtUsers.Rows.Add(dr);

            // Example: event 15 with settings present gives "<PreSubjectText> <resource text> 15".
            // Without settings the prefix is left out.
            String subject = Resources.SupplyTrack.AutomaticAuthorizationMerchandiseRequest + " " + IdMaxMinEvent.ToString();
            Settings st = getSettingsObject();
            subject = subject.Insert(0, st != null ? st.PreSubjectText + " " : String.Empty);

            // The company comes from the session key "IdCompania", which must be set.
            GeneralContentBLL generalContentBLL = new GeneralContentBLL(new LoginInfo() { IdCompany = Convert.ToInt32(Session["IdCompania"].ToString()) });

            // The send goes to the copy addresses returned for the current user's email. The XML
            // is transformed with the automatic-authorization XSLT template.
            string result = generalContentBLL.EnviarNotificacion(generalContentBLL.GetNotificationsCopyByEmail(currentUser.Email),
                        subject,
                        xmlSPResultSet,
                        this.automaticAuthorizationXSL,
                        culture,
                        false,
                        loginInfo.Culture,
                        loginInfo.Login,
                        loginInfo.IdCompany,
                        System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]);
            // Errors from the send are shown, but the send is logged below either way, with its
            // result text and email type "EC".
            if (generalContentBLL.MessageExeption != string.Empty)
            {
                if (generalContentBLL.CorreosExeption == string.Empty)
                    lblErrors.Text = generalContentBLL.MessageExeption;
                else
                    lblErrors.Text = generalContentBLL.MessageExeption + generalContentBLL.CorreosExeption;
            }

            // Registrar la notificacion en BD
            MELTEMEX.SupplyTrack.Clases.clsNotificaciones.AplicarBitacoraNotificaciones(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                                                                                   emailType,
                                                                                   this.IdMaxMinEvent,
                                                                                   loginInfo.Login,
                                                                                   currentUser.Email,
                                                                                   subject,
                                                                                   result,
                                                                                   dtUsers);
        }

        /// <summary>
        /// Obtiene el objeto de configuración del sistema
        /// </summary>
        /// <returns>Configuración del sistema</returns>
        private Settings getSettingsObject()
        {
            // The settings BLL is built with an empty LoginInfo, and the filter is the logged-in
            // user's company. It returns the first match, or null when there is none.
            SettingsBLL settingsBLL = new SettingsBLL(new LoginInfo());
            Settings settings = new Settings();
            IList<Settings> settingsList = new List<Settings>();
            settings.IdCompany = SupplyTrackPage.getLoginInfo().IdCompany;
            settingsList = settingsBLL.Select(settings);
            return settingsList.Count > 0 ? settingsList[0] : null;
        }

        /// <summary>
        /// Carga el listado de causas.
        /// </summary>
        private void loadCauses()
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                CausaBLL causaBLL = new CausaBLL(loginInfo);
                Causa causa = new Causa();
                causaBLL.Culture = loginInfo.Culture;
                String culture = SupplyTrackPage.getLoginInfo().Culture;
                // Any culture starting with "es" asks for Spanish causes with "es-MX"; every other
                // culture asks for "en-US".
                if (culture.StartsWith("es"))
                {
                    culture += "-MX";
                    causa.Culture = "es-MX";
                }
                else
                    causa.Culture = "en-US";
                IList<Causa> ddlresult = causaBLL.GetAllCausasLng(causa);

                this.ddlCausa.DataSource = ddlresult;
                this.ddlCausa.DataTextField = "description";
                this.ddlCausa.DataValueField = "IdCausa";
                this.ddlCausa.DataBind();
                // The placeholder "-1" is appended after the bound causes, not inserted first, and
                // is selected by default.
                this.ddlCausa.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
                this.ddlCausa.SelectedValue = "-1";

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Loads the cause factors for the session "Culture", which must be set. The "-1"
        /// placeholder is added at the end and selected.
        /// </summary>
        private void loadCauseFactor()
        {
            IList<CauseFactor> ddlresult = new List<CauseFactor>();

            CauseFactorDAL dalCausesFactor = new CauseFactorDAL();
            CauseFactor cfFinder = new CauseFactor();

            cfFinder.Culture = Session["Culture"].ToString();

            //Limpia los items del DropDownList
            this.ddlCauseFactor.Items.Clear();
            this.ddlCauseFactor.SelectedValue = null;
            //Obtiene los initemsIcon 
            ddlresult = dalCausesFactor.Select(cfFinder);

            //Carga de items
            this.ddlCauseFactor.DataSource = ddlresult;
            this.ddlCauseFactor.DataTextField = "Description";
            this.ddlCauseFactor.DataValueField = "IdCauseFactor";
            this.ddlCauseFactor.DataBind();
            this.ddlCauseFactor.Items.Add(new ListItem(Resources.SupplyTrack.AllItemsCmb, "-1"));
            this.ddlCauseFactor.SelectedValue = "-1";
        }

        /// <summary>
        /// invoca a los servicios de excepciones para marcar el MaxMinEvent como critico
        /// </summary>
        protected void btnAddException_Click(object sender, EventArgs e)
        {
            try
            {
                LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();
                MaxMinEvent MxMinEvent = new MaxMinEvent();
                MaxMinEventBLL MxMinEventBLL = new MaxMinEventBLL(loginInfo);
                Causa causa = new Causa();
                CausaBLL CausaBLL = new CausaBLL(loginInfo);

                // Loads the event to read its date into the title string.
                MxMinEvent = MxMinEventBLL.Select(this.IdMaxMinEvent);
                String date = Convert.ToString(MxMinEvent.Date);
                //Se crea un titulo para las notificaciones de correo y foro.
                String title = Resources.SupplyTrack.MaxMinEvent + " " + date;

                //Elementos necesarios para generar la excepción.
                String raiseIdCause = ddlCausa.SelectedValue.ToString();
                int idCauseNumber;
                bool isNumeric = int.TryParse(raiseIdCause, out idCauseNumber);
                string sUserName = loginInfo.Login;
                int idCompany = loginInfo.IdCompany;
                bool forum = chkForumCreate.Checked;
                ListItem selection = ddlCausa.SelectedItem;
                string raiseCriticalEvent = selection.Text.ToString();
                string observations = txtObservations.Text.ToString();
                string urlsite = System.Configuration.ConfigurationSettings.AppSettings["DirSitio"];
                //Obtiene los datos de la excepción para saber si ya existe, 
                //y realiza las acciones pertinentes de acuerdo a los resultados. ***
                ExceptionTrack exceptionTrack = new ExceptionTrack();
                ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
                // IsCritical decides the branch. 0 and 2 go through the recording path, and only 2
                // inserts a new exception record. 1 shows the already-marked message. Any other
                // value does nothing.
                int isCritical = MxMinEventBLL.IsCritical(IdMaxMinEvent);
                if (isCritical == 0 || isCritical == 2)
                {
                    //Aqui se aplica la punctuación.

                    if (isCritical == 2)
                    {
                        int idException = -1;
                        // The punctuation is saved first so its id, or -1 when no punctuation
                        // applies, can be stored with the exception. SetPunctuation may throw a
                        // validation exception, which stops the insert.
                        int idPunctuation = this.SetPunctuation();
                        // The cause and factor drop-down values are parsed as integers; the "-1"
                        // placeholder parses to -1.
                        idException = exceptionTrackBLL.InsertException(
                            this.IdMaxMinEvent, DocumentType.MaxMinEvent, forum, int.Parse(ddlCausa.SelectedItem.Value), -1, int.Parse(ddlCauseFactor.SelectedValue), txtObservations.Text, idPunctuation, SupplyTrackPage.getLoginInfo().Login);
                        disableExceptionControls();
                    }
                    //Busca nuevamente la excepción
                    exceptionTrack = exceptionTrackBLL.selectExDoc(IdMaxMinEvent, DocumentType.MaxMinEvent);

                    // With the forum box checked, the event is marked critical with the chosen
                    // cause and observations, the "Critical" notification is sent, and the
                    // critical button style is applied. Otherwise only the non-critical style is
                    // set.
                    if (forum)
                    {
                        idCauseNumber = exceptionTrack.IdCausa;
                        int idException = exceptionTrack.IdException;
                        int idForo = exceptionTrack.IdForo;
                        //+++ AQUI SE APLICA LA EXCEPCION CRITICA EN EL MAX-MIN +++ //
                        MxMinEventBLL.MarkAsCritical(IdMaxMinEvent, int.Parse(ddlCausa.SelectedItem.Value), -1, txtObservations.Text);
                        sendNotification("Critical");
                        SetException(true);
                    }
                    else
                    {
                        SetException(false);
                    }
                    //Busca el MaxMinEvent y lo muestra como excepcion...
                    SetCriticalStatus();
                }
                else if (isCritical == 1)
                {
                    //Si ya tiene excepcion mandar aviso de que ya esta registrada. 
                    lblMessageCritical.Text = Resources.SupplyTrack.MaxMinAlreadyMarkedAsCritical;
                    // Already critical: only the message label changes, and nothing is saved.
                    lblMessageCritical.Visible = true;
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                // Validation errors here, including the one SetPunctuation throws, go to the
                // dialog's message label instead of lblErrors.
                lblMessageCritical.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Aplica la punctuacion si se encuentra un actor al cual se le 
        /// aplica.
        /// </summary>
        private int SetPunctuation()
        {
            // Scores the entity that the selected cause factor's actor points to on this event.
            // Returns the new punctuation id, or -1 when the factor has no actor, the factor is
            // not found, or the entity id is not positive.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            CauseFactorDAL causeFactorDAL = new CauseFactorDAL();
            CauseFactor causeFactor = new CauseFactor();

            //Obtengo el factor de la causa seleccioanda.
            causeFactor = causeFactorDAL.Select(int.Parse(ddlCauseFactor.SelectedValue));

            MaxMinEventBLL maxMinEventBLL = new MaxMinEventBLL(loginInfo);
            MaxMinEvent maxMinEvent = new MaxMinEvent();

            int idPunctuation = -1;
            if (causeFactor != null && !String.IsNullOrEmpty(causeFactor.IdActor))
            {
                //Obtiene la entidad del MaxMinEvent. 
                maxMinEvent.IdMaxMinEvent = this.IdMaxMinEvent;
                maxMinEvent.Actor = causeFactor.IdActor;
                // Resolves which company plays the factor's actor role on this event.
                Entidad entityMaxMin = maxMinEventBLL.SelectCompany(maxMinEvent);

                // A null company stops the exception flow with validation code "BLL338", which the
                // caller shows.
                if (entityMaxMin == null)
                {
                    throw new SupplyTrack.Exceptions.SupplyTrackValidationException("BLL338");
                }

                if (entityMaxMin.IdEntidad > 0)
                {
                    //***** INSERCION DE LA PUNTUACION PARA LA ENTIDAD******

                    PunctuationEntidad EntityPunctuation = new PunctuationEntidad();
                    PunctuationEntidadBLL EntityPunctuationDAL = new PunctuationEntidadBLL(loginInfo);
                    Causa causes;
                    CausaBLL CausaBLL = new CausaBLL(loginInfo);
                    //Obtiene el id de criterio de evaluación de la excepción
                    causes = CausaBLL.Select(int.Parse(ddlCausa.SelectedValue));

                    EntityPunctuation.IdEntidad = entityMaxMin.IdEntidad;
                    // The evaluation criterion comes from the selected cause. The login is read
                    // from the session key "login", which must be set.
                    EntityPunctuation.IdCriterioEvaluacion = causes.IdCriterioEvaluacion;
                    EntityPunctuation.Login = Session["login"].ToString();
                    EntityPunctuation.Evento = "Exception in Max Min";
                    EntityPunctuation.UserRated = entityMaxMin.UserRated;
                    idPunctuation = EntityPunctuationDAL.Insert(EntityPunctuation);

                }

            }
            else if (causeFactor != null && String.IsNullOrEmpty(causeFactor.IdActor))
            {
                idPunctuation = -1;
            }
            return idPunctuation;
        }

        /// <summary>
        /// Muestra u oculta las etiquetas de excepción crítica del evento
        /// </summary>
        private void SetCriticalStatus()
        {
            // Ids below 1 skip the BLL call and hide both labels. Otherwise the labels are shown
            // only when IsCritical returns 1.
            MaxMinEventBLL maxMinEventsBLL = new MaxMinEventBLL(SupplyTrackPage.getLoginInfo());
            //Si es critica muestra las etiquetas de excepción crítica, si no las oculta
            if (this.IdMaxMinEvent >= 1 && maxMinEventsBLL.IsCritical(this.IdMaxMinEvent) == 1)
            {
                lblCritical.Visible = true;
                lblSummaryCritical.Visible = true;
            }
            else
            {
                lblCritical.Visible = false;
                lblSummaryCritical.Visible = false;
            }
        }

        /// <summary>
        /// Invoca al método de notificación de max min Event para mandar notificacion
        /// de EC crítica. 
        /// </summary>
        /// <param name="action">Action de la notificación</param>
        private void sendNotification(String action)
        {
            // Same display logic as SendNotification, except that the action name is passed in as
            // given and its own validation errors are caught and shown here.
            LoginInfo loginInfo = SupplyTrackPage.getLoginInfo();

            MaxMinEventBLL evt = new MaxMinEventBLL(loginInfo);
            try
            {
                if (evt.SendNotification(this.IdMaxMinEvent, action, loginInfo.Culture, loginInfo.Login, loginInfo.IdCompany, System.Configuration.ConfigurationSettings.AppSettings["DirSitio"]))
                {
                    if (evt.MessageExeption != string.Empty)
                    {
                        if (evt.CorreosExeption == string.Empty)
                            lblErrors.Text = evt.MessageExeption;
                        else
                            lblErrors.Text = evt.MessageExeption + evt.CorreosExeption;
                    }
                    else
                        ScriptManager.RegisterStartupScript(this.Page, this.GetType(), DateTime.Now.ToString(), "alert('" + Resources.SupplyTrack.NotificationSent + "');", true);
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException ex)
            {
                lblErrors.Text = getSupplyTrackErrorMessage(ex.Message);
            }
        }

        /// <summary>
        /// Gets the logins of the actors taking part in the Max-Min event, separated by '|'
        /// </summary>
        /// <param name="MxObj">Max-Min event</param>
        protected string GetSuppliers(MaxMinEvent MxObj)
        {
            // Builds a "|"-separated login list from the event's "Critical" mail actors, with a
            // trailing separator. Example: rows "u1" and "u2" give "u1|u2|". A null or empty table
            // gives "".
            string login = string.Empty;
            string login2 = string.Empty;
            IList<User> users = new List<User>();

            //Se Obtiene el usuario principal del proveedor (MASTERUSER)
            EntidadBLL evt = new EntidadBLL(SupplyTrackPage.getLoginInfo());
            EntidadFinder finder = new EntidadFinder();
            finder.IdEntidad = MxObj.IdSupplierCustomer;
            IList<Entidad> Entities = evt.Select(finder);

            if (Entities.Count > 0)
            {
                UserBLL userBLL = new UserBLL(SupplyTrackPage.getLoginInfo());
                UserFinder userFinder = new UserFinder();
                userFinder.IdEntidad = Entities[0].IdEntidad;
                users = userBLL.Select(userFinder);
            }

            //Se obtiene el resto de Actores que participan en el Evento
            MaxMinEventBLL maxMinEvent = new MaxMinEventBLL(SupplyTrackPage.getLoginInfo());
            DataTable actors = maxMinEvent.GetUserMailActors(IdMaxMinEvent,"Critical");

            if (actors != null && actors.Rows.Count > 0)
            {
                for (int i = 0; i < actors.Rows.Count; i++)
                {
                    login2 = login2 + actors.Rows[i]["Login"].ToString() + "|";
                }
            }
            return login2;
        }

        /// <summary>
        /// Shows the Exception state on the Max-Min
        /// </summary>
        /// <param name="Critical">Boolean value true/false </param>
        private void SetException(Boolean Critical)
        {
            // False keeps the dialog editable and shows the exception button style. True also
            // disables the forum box, since a critical exception already has its forum entry.
            if (!Critical)
            {   //Si la excepcion no es critica solo se agrego para marcar el maxminevent
                this.btnCritical.CssClass = "ExceptionOnButton";

            }
            else
            {   //Si es crítica se agrego al foro, por lo que ya no es necesario agregarle mas.
                this.chkForumCreate.Enabled = false;
                this.btnCritical.CssClass = "ExceptionCriticalButton";
            }
        }

        /// <summary>
        /// Loads the Exception data, and then disables it
        /// </summary>
        /// <param name="IdMaxMin">Id of the Max-Min event</param>
        private void LoadExceptionData(int IdMaxMin)
        {
            // Restores the first exception found for the event into the dialog, styles the button
            // by its Critico flag, and locks all exception controls.
            ExceptionTrack exceptionTrackObj = new ExceptionTrack();
            ExceptionTrackFinder exceptionTrackFinder = new ExceptionTrackFinder();
            ExceptionTrackBLL exceptionTrackBLL = new ExceptionTrackBLL(SupplyTrackPage.getLoginInfo());
            IList<ExceptionTrack> exceptionTrackList = new List<ExceptionTrack>();

            exceptionTrackFinder.IdMaxMinEvent = IdMaxMin;
            exceptionTrackList = exceptionTrackBLL.Select(exceptionTrackFinder);

            if (exceptionTrackList.Count > 0)
            {
                exceptionTrackObj = exceptionTrackList[0];
                // The saved cause and factor must exist in the bound lists, which is why Page_Load
                // loads them before FillMaxMinEvent.
                ddlCausa.SelectedValue = exceptionTrackObj.IdCausa.ToString();
                ddlCauseFactor.SelectedValue = exceptionTrackObj.IdFactorActor.ToString();
                if (!exceptionTrackObj.Critico)
                    SetException(false);
                else
                {
                    SetException(true);
                }
                chkForumCreate.Checked = exceptionTrackObj.Critico;
                txtObservations.Text = exceptionTrackObj.Observaciones;

                // Once an exception is shown, its controls stay read-only.
                disableExceptionControls();

            }
        }

        /// <summary>
        /// Deshabilita todos los controles de excepciones
        /// </summary>
        private void disableExceptionControls()
        {
            // Disables every input and the save button of the exception dialog.
            ddlCausa.Enabled = false;
            ddlCauseFactor.Enabled = false;
            chkForumCreate.Enabled = false;
            txtObservations.Enabled = false;
            btnAddException.Enabled = false;
        }

        /// <summary>
        /// Valida el control del Proveedor de transporte
        /// </summary>
        protected void rblTransportSupplier_Changed(object sender, EventArgs e)
        {
            // Same toggling as in Page_Load. Page_Load already applied it from the posted
            // selection before this change event runs, so the two leave the same state.
            if (this.rblTransportSupplier.SelectedValue == "1")
            {
                this.ddlTransportSupplier.Visible = true;
                this.cvTransportSupplierDefault.Enabled = true;
                this.cvTransportSupplierDefault.Visible = true;
                this.seTransportSupplier.Visible = false;
                this.cvTransportSupplier.Enabled = false;
                this.cvTransportSupplier.Visible = false;
            }
            else
            {
                this.ddlTransportSupplier.Visible = false;
                this.cvTransportSupplierDefault.Enabled = false;
                this.cvTransportSupplierDefault.Visible = false;
                this.seTransportSupplier.Visible = true;
                this.cvTransportSupplier.Enabled = true;
                this.cvTransportSupplier.Visible = true;
            }
        }
        #endregion
        #region Protected Properties
        protected string automaticAuthorizationXSL
        {
            // Maps the notification template to a physical path through HttpContext.Current, so it
            // needs an active request.
            get { return HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/MaxMinAutomaticAuthorizationNotification.xslt"); }
        }

        /// <summary>
        /// Server controls declared in the page markup. ASP.NET binds each field to the markup
        /// control with the same ID.
        /// </summary>
        protected global::System.Web.UI.ScriptManager scriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel2;
        protected global::System.Web.UI.WebControls.LinkButton lkbException;
        protected global::System.Web.UI.WebControls.Button btnCritical;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearch;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnGenerateOrder;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnGoToOrder;
        protected global::System.Web.UI.UpdatePanel udpEvent;
        protected global::System.Web.UI.WebControls.Label lblSummaryCritical;
        protected global::System.Web.UI.WebControls.Label lblReference;
        protected global::System.Web.UI.WebControls.Label lblStatus;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnRemarks;
        protected global::DrameTec.Flyout2.Flyout flyRemarks;
        protected global::System.Web.UI.WebControls.Label lblRemarks;
        protected global::System.Web.UI.WebControls.Label lblCritical;
        protected global::System.Web.UI.WebControls.Label lblSupplier;
        protected global::System.Web.UI.WebControls.Label lblCustomer;
        /// <summary>
        /// The hidden origin and destination fields carry location ids across postbacks for
        /// Page_Load and btnDateChanged_Click.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField idOrigin;
        protected global::System.Web.UI.WebControls.Label lblOrigin;
        protected global::System.Web.UI.WebControls.Label lblDestination;
        protected global::System.Web.UI.WebControls.HiddenField idDestination;
        protected global::System.Web.UI.WebControls.Label lblPartModel;
        protected global::System.Web.UI.WebControls.Label lblPartModelDescription;
        protected global::System.Web.UI.WebControls.Label lblPackingLotQty;
        protected global::System.Web.UI.WebControls.Label lblPackingLotUM;
        protected global::System.Web.UI.WebControls.Label lblRequiredQty;
        protected global::System.Web.UI.WebControls.Label lblEventDate;
        protected global::System.Web.UI.WebControls.TextBox txtConfirmedQty;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvConfirmedQty;
        protected global::System.Web.UI.WebControls.CompareValidator cmvConfirmedQty;
        protected global::System.Web.UI.WebControls.Label lblDeliveryDate;
        protected global::System.Web.UI.WebControls.RadioButtonList rblTransportSupplier;
        protected global::System.Web.UI.WebControls.TextBox txtShipmentDate;
        protected global::System.Web.UI.WebControls.Button btnDateChanged;
        /// <summary>
        /// The calendar works alongside txtShipmentDate. The onblur script copies the typed date
        /// into it, and AutomaticAuthorization reads its SelectedDate.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar calShipmentDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeShipmentDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvShipmentDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevShipmentDate;
        protected global::System.Web.UI.WebControls.DropDownList ddlTransportSupplier;
        protected global::System.Web.UI.WebControls.CustomValidator cvTransportSupplierDefault;
        protected global::System.Web.UI.UpdatePanel udpTransportSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity seTransportSupplier;
        protected global::System.Web.UI.WebControls.CustomValidator cvTransportSupplier;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchOrder soOrder;
        protected global::System.Web.UI.WebControls.CompareValidator cmvOrder;
        protected global::System.Web.UI.UpdatePanel udpOrderItem;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchOrderItem soiOrderItem;
        protected global::System.Web.UI.WebControls.CompareValidator cmvOrderItem;
        protected global::System.Web.UI.WebControls.Label lblManufacturingTime;
        /// <summary>
        /// This calendar only displays the shipping-day, day-off, holiday, request-date and
        /// delivery-date marks added in FillMaxMinEvent.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar calConfig;
        protected global::System.Web.UI.WebControls.Label lblTransitTime;
        protected global::System.Web.UI.WebControls.Label lblHandlingTime;
        protected global::System.Web.UI.WebControls.Label lblTotalLeadTime;
        /// <summary>
        /// Shown only for new events whose origin cannot receive. Its value feeds
        /// IsManualStockInsert.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divInventoryLevel;
        protected global::System.Web.UI.WebControls.TextBox txtActualInventoryLevel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvActualInventoryLevel;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revActualInventoryLevel;
        protected global::System.Web.UI.UpdatePanel udpButtons;
        protected global::System.Web.UI.WebControls.Button btnConfirm;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnAuthorizeReject;
        protected global::DrameTec.Flyout2.Flyout flyAuthorizeReject;
        protected global::System.Web.UI.WebControls.TextBox txtAuthorizeRejectRemarks;
        protected global::System.Web.UI.WebControls.Button btnAuthorize;
        protected global::System.Web.UI.WebControls.Button btnReject;
        protected global::System.Web.UI.UpdatePanel udpErrors;
        protected global::System.Web.UI.WebControls.Label lblErrors;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        /// <summary>
        /// The exception dialog that the link's client script opens when the user holds the dialog
        /// role.
        /// </summary>
        protected global::DrameTec.Window.Dialog dlgForumCreate;
        protected global::System.Web.UI.UpdatePanel updCriticalForumCreate;
        protected global::System.Web.UI.WebControls.DropDownList ddlCausa;
        protected global::System.Web.UI.WebControls.CompareValidator cmvCausa;
        protected global::System.Web.UI.WebControls.DropDownList ddlCauseFactor;
        protected global::System.Web.UI.WebControls.CompareValidator CmvCauseFactor;
        protected global::System.Web.UI.UpdatePanel UpdForumCreate;
        protected global::System.Web.UI.WebControls.CheckBox chkForumCreate;
        protected global::System.Web.UI.WebControls.TextBox txtObservations;
        protected global::System.Web.UI.WebControls.Button btnAddException;
        protected global::System.Web.UI.WebControls.Label lblMessageCritical;
        #endregion
    }
}
