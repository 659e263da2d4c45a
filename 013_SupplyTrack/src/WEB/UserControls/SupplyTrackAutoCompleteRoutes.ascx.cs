/*
 * Shows a route picker tied to an origin, destination and transport selector found elsewhere on
 * the page. In COMBOPUERTOS mode, each load finds those controls by server ID, reads their hidden
 * ids and queries logistic routes for the company in session. One match is shown as a link and its
 * id is stored in hfdId. Several matches fill the fltRoutes list, and none offers a link to create
 * the route. Choosing a route stores its id in hfdId and posts back with hfdId as the event
 * target, which the next load recognises so it skips the lookup. ServerValidation then requires
 * hfdId to be filled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Collections;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackAutoCompleteRoutes : System.Web.UI.UserControl
    {
        private string urlwebservice = string.Empty;
        private int minlenght = 1;
        private Unit width = Unit.Pixel(100);     
        /// <summary>
        /// Server ID of a DropDownList of transport types; when a route is loaded from a
        /// posted-back id, its SelectedValue is set to that route's transport type.
        /// </summary>
        private string dropdownlist;
        /// <summary>
        /// Defaults to ONLYAUTOCOMPLETE, under which Page_Load performs no route lookup; the host
        /// must set COMBOPUERTOS to enable it.
        /// </summary>
        private Mode action = Mode.ONLYAUTOCOMPLETE;
        /// <summary>
        /// Server IDs, not client IDs, of the origin and destination autocomplete controls and the
        /// transport hidden field; FindControlRecursive searches the whole page for them, so they
        /// should be unique page-wide.
        /// </summary>
        private string controlOriginID;
        private string controlDestinationID;
        private string controlTransportID;

        private string controlFlyoutID;
        private string controlgrdFlyoutID;

        public string ControlFlyoutID
        {
            get { return controlFlyoutID; }
            set { controlFlyoutID = value; }
        }
         public string ControlgrdFlyoutID
        {
            get { return controlgrdFlyoutID; }
            set { controlgrdFlyoutID = value; }
        }
        
        /// <summary>
        /// Indica la url del web service para hacer el query de busqueda
        /// </summary>
        public string URLWebService
        {
            get { return urlwebservice; }
            set { urlwebservice = value; }
        }

        /// <summary>
        /// Indica el control dropDownList que contiene a los tipos de transporte
        /// </summary>
        public string DropDownlistTransportID
        {
            get { return dropdownlist; }
            set { dropdownlist = value; }
        }

        /// <summary>
        /// Indica cuantos caracteres se tienen que escribir para poder iniciar la busqueda
        /// </summary>
        public int MinLenght
        {
            get { return minlenght; }
            set { minlenght = value; }
        }

        /// <summary>
        /// Indica o devuelve el texto del textbox
        /// </summary>
        public string Text
        {
            get { return txtAutoCompleteAdd.Text; }
            set { txtAutoCompleteAdd.Text = value; }
        }
      
        /// <summary>
        /// Indica del tamaño del TextBox
        /// </summary>
        public Unit Width
        {
            get { return width; }
            set { width = value; }
        }

        public Mode Action
        {
            get { return action; }
            set { action = value; }
        }

        public string AutoCompleteOriginID
        {
            get { return controlOriginID; }
            set { controlOriginID = value; }
        }

        public string AutoCompleteDestinationID
        {
            get { return controlDestinationID; }
            set { controlDestinationID = value; }
        }

        public string HiddenFieldTransportID
        {
            get { return controlTransportID; }
            set { controlTransportID = value; }
        }

        /// <summary>
        /// COMBOPUERTOS drives the route lookup from origin, destination and transport;
        /// ONLYAUTOCOMPLETE leaves the control as a plain text box.
        /// </summary>
        public enum Mode
        {
            COMBOPUERTOS,
            ONLYAUTOCOMPLETE
        }

        /// <summary>
        /// Runs the whole route resolution on every request, before the validator toggle and the
        /// first-load width.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           
            // Becomes false when the postback came from the control whose client ID is kept in
            // Session["ControlddlEquipment"]; replacing '$' with '_' turns the posted UniqueID
            // form into ClientID form, e.g. "ctl00$Main$ddl" becomes "ctl00_Main_ddl".
            bool viewflights = true;
            if (Session["ControlddlEquipment"] != null && Request.Params["__EVENTTARGET"] != null)
            {
                //Si estamos controlando que pulsa en el flyout, no le mostramos el listado de coincidences rutas.
                if (Session["ControlddlEquipment"].ToString() == Request.Params["__EVENTTARGET"].Replace('$', '_'))
                    viewflights = false;
            }

            // A postback targeted at hfdId is the one this control scripts itself after a route is
            // chosen; skipping the lookup then keeps the chosen route instead of querying again
            // and posting back once more.
            if (Request.Params["__EVENTTARGET"] != hfdId.ClientID)
            {
                if (action == Mode.COMBOPUERTOS)
                {
                    // These instances are replaced at once by the search results; a control that
                    // is not found leaves its variable null, which the next check catches.
                    var txtOrigin = new SupplyTrackAutocompleteNoRequired();
                    var txtDestination = new SupplyTrackAutocompleteNoRequired();
                    var hddTransportID = new HiddenField();

                    txtOrigin = (SupplyTrackAutocompleteNoRequired)FindControlRecursive(Page, controlOriginID);
                    txtDestination = (SupplyTrackAutocompleteNoRequired)FindControlRecursive(Page, controlDestinationID);
                    hddTransportID = (HiddenField)FindControlRecursive(Page, controlTransportID);

                    if (txtOrigin != null && txtDestination != null && hddTransportID != null)
                    {
                        // Each autocomplete exposes its selected id through a child HiddenField
                        // with ID hfdId; origin supplies the supplier id, destination the customer
                        // id.
                        var hddSupplierID = (HiddenField)txtOrigin.FindControl("hfdId");
                        var hddCustomerID = (HiddenField)txtDestination.FindControl("hfdId");

                        // The lookup needs both city ids present and not "0", plus a transport
                        // type; otherwise control falls to the branch that may load a route from
                        // the event argument.
                        if (hddSupplierID.Value != string.Empty && hddCustomerID.Value != string.Empty && hddSupplierID.Value != "0" && hddCustomerID.Value != "0" && hddTransportID.Value != string.Empty)
                        {

                            var filter = new RutaLogisticaFinder();
                            var brlTransport = new RutaLogisticaDAL();
                            IList<RutaLogistica> routes = new List<RutaLogistica>();

                            // Session IdCompania scopes the query to the current company;
                            // Convert.ToInt32 yields 0 when the entry is missing.
                            filter.IdCompania = Convert.ToInt32(Session["IdCompania"]);
                            filter.IdCiudadOrigen = int.Parse(hddSupplierID.Value);
                            filter.IdCiudadDestino = int.Parse(hddCustomerID.Value);
                            filter.IdTipoTransporte = int.Parse(hddTransportID.Value);
                            filter.WithOriginDestinationDescription = true;
                           
                            routes = brlTransport.Select(filter);
                            if (routes.Count > 0)
                            {
                                //Solo existe una ruta - establecemos el texto como label                                  
                                if (routes.Count == 1)
                                {
                                    // Single match: hide the list, show the route number as a link
                                    // that opens the route form, hide the text box and store the
                                    // route id.
                                    fltRoutes.Visible = false;
                                    lbllink.InnerText = routes[0].Numero;
                                    lbllink.Attributes.Add("onclick", "javascript: window.open('../../formas/RutasLogisticas.aspx?IdRuta=" + routes[0].IdRutaLogistica.ToString() + "','BrimelorD','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');");
                                    lbllink.Visible = true;
                                    txtAutoCompleteAdd.Visible = false;
                                    hfdId.Value = routes[0].IdRutaLogistica.ToString();

                                    // Posts back with hfdId as target and the id as a bare
                                    // JavaScript argument, e.g. route 42 gives
                                    // __doPostBack('<hfdId client ID>', 42); the next load skips
                                    // the lookup because of the target check above.
                                    ScriptManager.RegisterStartupScript(this, this.GetType(), "Dopostback", "__doPostBack('" + hfdId.ClientID + "', " + hfdId.Value + ");", true);
                                }
                                else
                                {
                                    // Solo visualizaremos el combo con el listado de coincidences rutas, cuando no pulse sobre el boton de azure en el Flyout
                                    if (viewflights)
                                    {
                                        // Several matches: bind them to fltRoutes and show a
                                        // Select prompt link with its onclick removed, so nothing
                                        // opens until a route is picked.
                                        fltRoutes.Visible = true;
                                        filter.IdCompania = Convert.ToInt32(Session["IdCompania"]);
                                        filter.IdCiudadOrigen = int.Parse(hddSupplierID.Value);
                                        filter.IdCiudadDestino = int.Parse(hddCustomerID.Value);
                                        filter.IdTipoTransporte = int.Parse(hddTransportID.Value);
                                        routes = brlTransport.Select(filter);
                                        fltRoutes.DataSource = routes;
                                        fltRoutes.DataBind();

                                        lbllink.InnerText = Resources.SupplyTrack.Select;
                                        lbllink.Attributes.Remove("onclick");
                                        txtAutoCompleteAdd.Visible = false;
                                        lbllink.Visible = true;
                                    }
                                    else
                                    {
                                        // When the flyout control raised the postback, the list is
                                        // not rebuilt; the current hfdId value is posted back
                                        // again with hfdId as target.
                                        ScriptManager.RegisterStartupScript(this, this.GetType(), "Dopostback", "__doPostBack('" + hfdId.ClientID + "', " + hfdId.Value + ");", true);
                                    }

                                }
                            }
                            else
                            {
                                #region CreateRoute

                                // No match: offer a link that opens the route form prefilled with
                                // transport, origin and destination, passing the text box's client
                                // ID as CtlReturnPost.
                                fltRoutes.Visible = false;

                                //Poner un mensaje y un enlace para crear rutas
                                lbllink.InnerText = "create the route";
                                lbllink.Attributes.Add("onclick", "javascript: window.open('../../formas/RutasLogisticas.aspx?IdTipoTransporte=" + hddTransportID.Value + "&IdOrigen=" + filter.IdCiudadOrigen + "&IdDestino=" + filter.IdCiudadDestino + "&CtlReturnPost=" + txtAutoCompleteAdd.ClientID + "','BrimelorD','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');");
                                lbllink.Visible = true;
                                txtAutoCompleteAdd.Visible = false;

                                #endregion

                            }
                        }
                        else
                        {
                            #region LoadBookingRouteByPostBackCombo
                            // The event argument is taken as a route id only when the load sender
                            // is this control and the argument is non-empty, not "Select" and not
                            // starting with "Page"; int.Parse then requires it to be numeric.
                            if (Request.Params["__EVENTARGUMENT"] != null && sender.Equals(this) && Request.Params["__EVENTARGUMENT"] != string.Empty && Request.Params["__EVENTARGUMENT"] != "Select" && !(Request.Params["__EVENTARGUMENT"].ToString().StartsWith("Page")))
                            {
                                string idRoute = Request.Params["__EVENTARGUMENT"].Trim();
                                int routeId = int.Parse(idRoute);



                                var filter = new RutaLogisticaFinder();
                                var brl = new RutaLogisticaDAL();
                                IList<RutaLogistica> route = new List<RutaLogistica>();
                                var ddlTipoTransporte = (DropDownList)FindControlRecursive(Page, dropdownlist);
                                // Filtering by IdRutaLogistica selects that one route; its first
                                // result fills origin and destination as "City/Country", e.g. Lima
                                // in Peru becomes "Lima/Peru", and writes the three hidden ids
                                // back.
                                filter.IdRutaLogistica = routeId;                          
                                filter.WithOriginDestinationDescription = true;
                                route = brl.Select(filter);
                                //A continuacion llenamos los contornos del control que necesitamos
                                
                                txtOrigin.Text = route[0].OriginCity + "/" + route[0].OriginCountry;
                                hddSupplierID.Value = route[0].IdOrigin.ToString();

                                txtDestination.Text = route[0].DestinationCity + "/" + route[0].DestinationCountry;
                                hddCustomerID.Value = route[0].IdDestination.ToString();
                                hddTransportID.Value = route[0].IdTipoTransporte.ToString();
                                // The transport drop-down is optional and is updated only when
                                // DropDownlistTransportID names a control that exists.
                                if (ddlTipoTransporte != null)
                                {
                                    ddlTipoTransporte.SelectedValue = route[0].IdTipoTransporte.ToString();

                                }
                            }
                            else
                            {
                                //Solo visualizaremos el combo con el listado de coincidences rutas, cuando no pulse sobre el boton de azure en el Flyout
                                if (viewflights)
                                {
                                    lbllink.Visible = false;
                                    fltRoutes.Visible = false;
                                    txtAutoCompleteAdd.Text = string.Empty;
                                    txtAutoCompleteAdd.Visible = true;
                                }
                            }

                            #endregion
                        }
                    }
                }
            }

            // The validator is switched only when Session["validate"] exists; otherwise it keeps
            // its markup setting.
            if (Session["validate"] != null)
            {
                bool xValid = Convert.ToBoolean(Session["validate"]);
                CustomValidator1.Enabled = xValid;
            }           

            // Width is assigned only on the first request; postbacks do not reassign it.
            if (!IsPostBack)
            {
                txtAutoCompleteAdd.Width = width;
            }
        }
        /// <summary>
        /// Searches a specified Control in a specified Control container
        /// </summary>
        /// <param name="rootControl">container reference for the search</param>
        /// <param name="controlID">unique identifier of the sought control</param>
        /// <returns></returns>
        private Control FindControlRecursive(Control rootControl, string controlID)
        {
            if (rootControl.ID == controlID) return rootControl;
            foreach (Control controlToSearch in rootControl.Controls)
            {
                Control controlToReturn = FindControlRecursive(controlToSearch, controlID);
                if (controlToReturn != null) return controlToReturn;
            }
            return null;
        } 
        
        /// <summary>
        /// Valid only when hfdId holds a value, which is set once a route comes from a single match
        /// or is picked from the list.
        /// </summary>
        protected void ServerValidation(object source, ServerValidateEventArgs args)
        {
            args.IsValid = (string.IsNullOrEmpty(hfdId.Value)) ? false : true;
        }

        /// <summary>
        /// Applies the route picked in fltRoutes the same way as a single match: a link to the
        /// route form, a hidden text box, the id in hfdId, then a scripted postback that the next
        /// load recognises by its hfdId target.
        /// </summary>
        protected void grdRoutes_SelectedIndexChanged(object sender, EventArgs e)
        {
            fltRoutes.Visible = false;
            lbllink.InnerText = fltRoutes.SelectedItem.Text;
            lbllink.Attributes.Add("onclick", "javascript: window.open('../../formas/RutasLogisticas.aspx?IdRuta=" + fltRoutes.SelectedValue + "','BrimelorD','location=0,status=0,scrollbars=1,menubar=0,resizable=1,toolbar=0,width=900,height=450');");
            lbllink.Visible = true;
            txtAutoCompleteAdd.Visible = false;
            hfdId.Value = fltRoutes.SelectedValue;

            ScriptManager.RegisterStartupScript(this, this.GetType(), "Dopostback", "__doPostBack('" + hfdId.ClientID + "', " + hfdId.Value + ");", true);
        }
    }
}
