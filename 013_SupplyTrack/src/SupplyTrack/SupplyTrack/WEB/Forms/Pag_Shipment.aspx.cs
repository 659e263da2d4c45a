/*
 * Drives the page that creates or edits one shipment header and hosts child controls for PEPO,
 * POPD, equipment, merchandise, PDADF, invoice and PDA dispatch data. It also exposes static page
 * methods for autocomplete lookups and tracking-number generation. Page_Load checks roles and
 * reads the shipment id from the query string into hdnIdShipment. On first load it either loads
 * the stored header and hands that id to each child control, or sets defaults for a new shipment.
 * It then dispatches named postback events and reloads the header through LoadTrafico on every
 * request. btnAplicar_OnClick builds a ShipmentTrafico with LlenarObjetoEncabezado, updates or
 * inserts it, and redirects back to the page with the id; hdnIdShipment and the ViewState keys
 * "tipoop" and "hdnIdOffice" carry state between these steps.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Events;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.Tools;
using System.Data;
using System.Web.Services;
using DrameTec;
using DrameTec.Calendar2;


namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Shipment : SupplyTrackPage
    {
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// String form of the query-string id, for example "-1" when no "Id" is given.
        /// </summary>
        public string idShipment { get { return IdShipment.ToString(); } }
        private int IdShipment
        {
            // Returns -1 when the query string has no "Id". A value that is present but not
            // numeric makes int.Parse throw, so every caller that reads IdShipment can fail on a
            // malformed query string.
            get
            {
                if (Request.QueryString["Id"] != null)
                    return int.Parse(Request.QueryString["Id"].ToString());
                else
                    return -1;
            }
            set
            {
                IdShipment = value;
            }
        }

        /// <summary>
        /// The first three service paths are relative and point at the static WebMethods declared
        /// in this class. The others are absolute, built from ApplicationSettings.SiteAddress, and
        /// point at separate .asmx services.
        /// </summary>
        public string URLWSOfficeLocation
        {
            get
            {
                return "Pag_Shipment.aspx/SearchOficina";
            }
        }

        public string URLWSCustomsBroker
        {
            get
            {
                return "Pag_Shipment.aspx/SearchCustomsBroker";
            }
        }

        public string URLWSShipmentOf
        {
            get
            {
                return "Pag_Shipment.aspx/SearchShipmentOf";
            }
        }

        public string URLWSCanGetNewNotifications
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/NewMessagesByShipments.asmx/CanGetNewNotifications";
            }
        }

        public string URLWSHasNewNotifications
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/NewMessagesByShipments.asmx/HasNewNotifications";
            }
        }

        public string EmailUser
        {
            get
            {
                // Expects Session["Login"] to be set, since calling ToString on a missing entry
                // throws. The login found there is looked up again through UserBLL to get the
                // stored email.
                var loginUser = Session["Login"].ToString();
                LoginInfo login = LoginInfo.CurrentLoginInfo;
                var user = new UserBLL(login);

                var finder = new User();
                finder.Login = loginUser;

                User userInfo = user.SelectUserLoginEmail(finder);

                return userInfo.Email;
            }
        }
        /// <summary>
        /// Evaluated on every access with a new SecurityBLL. Role "1788" gates saving
        /// (btnAplicar_OnClick), the New button (btnNew_Click) and, in Page_Load, whether
        /// BloquearAcciones runs.
        /// </summary>
        public bool pAplicar
        {
            get
            {
                return new SecurityBLL(LoginInfo.CurrentLoginInfo).IsInRole("1788");
            }
        }

        public string URLWSCreatedDateValidation
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/ShipmentTrafico.asmx/calCreatedDateValidation";
            }
        }


        /// <summary>
        /// Static page method that can be called from script with session state available. It
        /// returns the office locations that match the typed text, using the login from
        /// getLoginInfo.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Ubicacion> SearchOficina(string value)
        {
            UbicacionBLL UbicacionBLL = new UbicacionBLL(getLoginInfo());
            IList<Ubicacion> Ubicaciones = UbicacionBLL.SelectUbicacionOficina(value);
            return Ubicaciones;
        }

        /// <summary>
        /// Autocomplete source for the ShipmentOf field, matched against the typed value.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<ShipmentOfTrafico> SearchShipmentOf(string value)
        {
            ShipmentOfTraficoBLL ShipmentOfTraficoBLL = new ShipmentOfTraficoBLL(getLoginInfo());
            IList<ShipmentOfTrafico> ShipmentOf = ShipmentOfTraficoBLL.SelectShipmentOfAutocomplete(value);

            return ShipmentOf;
        }

        /// <summary>
        /// Autocomplete source for customs brokers. The selected entity id ends up in
        /// hdnIdCustomsBroker, which DesplegarDatosEntidad and LlenarObjetoEncabezado parse.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<Entidad> SearchCustomsBroker(string value)
        {
            EntidadBLL EntidadBLL = new EntidadBLL(getLoginInfo());
            IList<Entidad> Entidades = EntidadBLL.SelectEntidadCustomsBroker(value);
            return Entidades;
        }

        public string URLWSMarcarUrgente
        {
            get
            {
                return ApplicationSettings.SiteAddress + "/Servicios/ShipmentTrafico.asmx/ActualizarTraficoUrgente";
            }
        }

        /// <summary>
        /// Autocomplete source for shipper references.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<ShipperReference> SearchShipperReference(string value)
        {
            ShipperReferenceBLL ShipperReferenceBLL = new ShipperReferenceBLL(getLoginInfo());
            IList<ShipperReference> ShipmentOf = ShipperReferenceBLL.SelectShipmentOfAutocomplete(value);

            return ShipmentOf;
        }

        /// <summary>
        /// Looks up shipper references that match value exactly. When none exist it inserts a new
        /// active reference with that text and queries again, so the returned list includes the new
        /// row instead of coming back empty.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static IList<ShipperReference> ShipperReferenceExist(string value)
        {
            ShipperReferenceBLL ShipperReferenceBLL = new ShipperReferenceBLL(getLoginInfo());
            IList<ShipperReference> ShipmentOf = ShipperReferenceBLL.SelectShipmentOfByShipmentOf(value);
            int spwIdShipmentOf = 0;
            if (ShipmentOf.Count == 0)
            {
                ShipperReference objShipmentOf = new ShipperReference();
                objShipmentOf.ShipmentOf = value;
                objShipmentOf.Active = true;
                spwIdShipmentOf = ShipperReferenceBLL.Insert(objShipmentOf);
                ShipmentOf = ShipperReferenceBLL.SelectShipmentOfByShipmentOf(value);
            }

            return ShipmentOf;
        }


        public static DateTime ValidateDate(string strDate)
        {
            // Any culture containing "en" is treated as English and every other culture as
            // Spanish.
            string stringDate = LoginInfo.CurrentLoginInfo.Culture.Contains("en") ? "en" : "es";

            DateTime valueDate = new DateTime();

            // Spanish-culture text without a 'Z' must match "dd/MM/yyyy HH:mm" exactly, or
            // ParseExact throws. Text with a 'Z' and English-culture text go through
            // Convert.ToDateTime, which parses with the current culture.
            if (stringDate == "es" && !strDate.Contains("Z"))
            {
                valueDate = DateTime.ParseExact(strDate, "dd/MM/yyyy HH:mm", null);
            }
            else
            {
                valueDate = Convert.ToDateTime(strDate);
            }

            // Rebuilds the value without seconds or milliseconds, so a parsed time of 14:30:45
            // becomes 14:30:00. The result has an unspecified DateTimeKind.
            var fecha = new DateTime(valueDate.Year, valueDate.Month, valueDate.Day, valueDate.Hour, valueDate.Minute, 0);

            return fecha;
        }

        /// <summary>
        /// InIt: se carga el IdCompany que se recibe como parámetro a la variable de sesión
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
                // Runs before base.OnInit, so the company id is switched before Page_Load and the
                // child controls read LoginInfo. A non-numeric IdCompany makes Convert.ToInt32
                // throw. Only the session key that already exists is overwritten, "IdCompany"
                // before "IdCompania". If neither key exists, no session key is created and only
                // LoginInfo changes.
                if(!string.IsNullOrEmpty(Request.QueryString["IdCompany"]) )
                {
                    LoginInfo.CurrentLoginInfo.IdCompany = Convert.ToInt32(Request.QueryString["IdCompany"].ToString());
                    if (Session["IdCompany"] !=  null)
                    {
                        Session["IdCompany"] = Request.QueryString["IdCompany"];
                    }
                    else if (Session["IdCompania"] != null)
                    {
                        Session["IdCompania"] = Request.QueryString["IdCompany"];
                    }


                    
                } 
            base.OnInit(e);
        }

        protected void Page_Load( object sender, EventArgs e )
        {
            try
            {

                    // Event handlers attached in code are not kept between requests, so the
                    // child-control events are subscribed again on every load, postbacks included.
                    STPEPO.ApplyEquipmentPEPO += new EventHandler(ApplyEquipmentPEPO);
                    STPOPD.ApplyEquipmentPOPD += new EventHandler(ApplyEquipmentPOPD);
                    EQUIPMENT.STLlenarDDLEquipment += new EventHandler(STLlenarDDLEquipment);
                    INVOICE.LlenarDDLInvoices += new EventHandler(LlenarDDLInvoices);

                    // The resource base name comes from the "AppStrings" app setting and is
                    // resolved against the executing assembly.
                    LocRM = new System.Resources.ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                    LoginInfo login = LoginInfo.CurrentLoginInfo;
                    //Validaciones de Seguridad
                    SecurityBLL secBLL = new SecurityBLL(login);

                    // Users without role "1749" are sent to the no-access page before any shipment
                    // data is loaded.
                    if (!secBLL.IsInRole("1749"))
                    {
                        Response.Redirect("~/Formas/noacceso.aspx");
                    }

                // The customs broker detail labels are copied back from hidden fields on every
                // request, so broker details chosen on the client keep showing after a postback.
                lblCorporateNameD.Text = this.hdnCorporateNameD.Value;
                lblAddressD.Text      = this.hdnAddressD.Value;
                lblCityD.Text         = hdnCityD.Value;
                lblStateD.Text        = hdnStateD.Value;
                lblCountryD.Text      = hdnCountryD.Value;
                lblRFCD.Text          = hdnRFCD.Value;
                // Besides setting the messages icon, LoadNotification writes IdShipment into
                // hdnIdShipment on every request. The hidden field therefore follows the query
                // string, and is "-1" when there is no Id, before any button handler runs.
                LoadNotification(IdShipment);

                if (!Page.IsPostBack)
                {
                    if (IdShipment > 0)
                    {
                        hdnIdShipment.Value = IdShipment.ToString();
                    }
                    else
                    {
                        hdnIdShipment.Value = "-1";
                    }

                    // Existing shipment: LoadTrafico runs first because it fills hdnIdOffice and
                    // rblOperationType, which STM, ShipmentTraficoPDADF and INVOICE read next.
                    // Each child control gets the shipment id before its fill or load methods are
                    // called. If no office was stored, int.Parse on the empty hdnIdOffice throws
                    // and lblError shows the message.
                    if (int.Parse(hdnIdShipment.Value) > 0)
                    {
                        LoadTrafico();
                        //Atributos para el Control ShipmentTraficoPEPO
                        STPEPO.IdShipmentTrafico = int.Parse(hdnIdShipment.Value);
                        STPEPO.LlenarDDLPEPO();
                        STPEPO.LoadTraficoPEPO();
                        //Atributos para el Control ShipmentTraficoPOPD
                        STPOPD.IdShipmentTrafico = int.Parse(hdnIdShipment.Value);
                        STPOPD.LlenarDDLPOPD();
                        STPOPD.LoadTraficoPOPD();
                        //Atributos para el Control ShipmentTraficoEquipment
                        EQUIPMENT.IdShipmentTrafico = int.Parse(hdnIdShipment.Value);
                        EQUIPMENT.LlenarDDLEquipment();
                        EQUIPMENT.CargarGrid();
                        //Atributos para el Control ShipmentTraficoMerchandise
                        STM.IdShipmentTrafico = int.Parse(hdnIdShipment.Value);
                        STM.IdLocation = int.Parse(hdnIdOffice.Value);
                        STM.Ventana = "Shipment";
                        STM.OperationType = rblOperationType.SelectedValue;
                        STM.CargarDDLMerchandise();
                        STM.LlenarGridMerchandise();
                        //Atributos para el Control ShipmentTraficoPDADF
                        ShipmentTraficoPDADF.IdShipmentTrafico = int.Parse(hdnIdShipment.Value);
                        ShipmentTraficoPDADF.OperationType = rblOperationType.SelectedValue;
                        ShipmentTraficoPDADF.CargargrdPDADFDes();
                        //Atributos para el Control ShipmentTraficoInvoices
                        INVOICE.IdShipmentTrafico = int.Parse(hdnIdShipment.Value);
                        INVOICE.OperationType = rblOperationType.SelectedValue;
                        INVOICE.LoadInvoicesControl();
                        //Atributos para el Control ShipmentTraficoPDADespacho
                        STPDADesp.IdShipmentTrafico = int.Parse(hdnIdShipment.Value);
                        STPDADesp.LoadTraficoPDADespacho();

                    }
                    else
                    {
                        // New shipment: without role "1750" the autogenerate checkbox is disabled.
                        // With the role it starts checked, and the manual tracking-number box and
                        // its required validator are turned off.
                        if (!secBLL.IsInRole("1750"))
                        {
                            chkAutogenerateTrackingNumber.Enabled = false;
                        }
                        else
                        {
                            chkAutogenerateTrackingNumber.Checked = true;
                            txtTrackingNumber.CssClass = "";

                            txtTrackingNumber.Enabled = false;
                            txtTrackingNumber.Text = "";
                            rfvTxtTrackingNumber.Enabled = false;
                        }

                        UserBLL userBLL = new UserBLL(login);

                        UserFinder usuarioBuscar = new UserFinder();
                        usuarioBuscar.Login = login.Login;
                        // The receiver defaults to the current user. If the login is not found,
                        // the raw login is used as both the display text and the id.
                        IList<User> usuarios = userBLL.SelectByLogin(usuarioBuscar);


                        if (usuarios.Count > 0)
                        {
                            txtAutoCompBuyer.valueID = usuarios[0].Login;
                            txtAutoCompBuyer.Text = usuarios[0].Name;
                        }
                        else
                        {
                            txtAutoCompBuyer.Text = login.Login;
                            txtAutoCompBuyer.valueID = login.Login;
                        }

                        txtFecha.Text = "";
                        btnImagen.Visible = false;
                    }

                    // Role "1751" decides whether the created date can be edited. For an existing
                    // shipment, LoadTrafico disables both controls again at the end of Page_Load,
                    // so the role only has an effect on new shipments.
                    if (new SecurityBLL(login).IsInRole("1751"))
                    {
                        txtFecha.Enabled = true;
                        calCreatedDate.Enabled = true;
                    }
                    else
                    {
                        txtFecha.Enabled = false;
                        calCreatedDate.Enabled = false;
                    }
                }
                else
                {

                }

                // Reads the name of the control or script event that caused the postback. Each
                // case below matches one of these event names, and unknown names are ignored.
                string control = Request.Params.Get(postEventSourceID);

                if( control != null )
                {
                    switch( control )
                    {
                        case "btnRefresh":
                            ShipmentTraficoPDADF.CargargrdPDADFDes();
                            ShipmentTraficoPDADF.Focus();
                            break;
                        case "RefreshDDLInvoices":
                            STM.LlenarDDLFacturas();
                            break;
                        case "RefreshDDLEquipment":
                            STM.LlenarDDLEquipos();
                            break;
                        case "PostBackNewCargoOrder":
                            // The event argument carries a cargo-order id. Only a positive integer
                            // adds that order to the current shipment; the grid is reloaded and
                            // focused either way.
                            string eventArgument = Request[postEventArgumentID];
                            int pdadfId;

                            if (int.TryParse(eventArgument, out pdadfId))
                            {
                                if (pdadfId > 0)
                                {
                                    var pdadfBLL = new ShipmentTraficoPDADFBLL(login);
                                    pdadfBLL.AddPDADFByCargoOrder(pdadfId, IdShipment);
                                }
                            }

                            ShipmentTraficoPDADF.CargargrdPDADFDes();
                            ShipmentTraficoPDADF.Focus();

                            break;
                        // Same refresh as ApplyEquipmentPOPD: equipment grid, POPD grid, their
                        // transshipment visibility, and the merchandise equipment list.
                        case "RefreshPOPDEquipment":
                            EQUIPMENT.CargarGrid();
                            EQUIPMENT.MostarOcultarTransbordo();
                            STPOPD.CargarGrid();
                            STPOPD.MostarOcultarTransbordo();
                            STM.LlenarDDLEquipos();
                            break;
                        // Same refresh as ApplyEquipmentPEPO, which also reloads the PEPO grid on
                        // top of the POPD refresh.
                        case "RefreshPEPOEquipment":
                            EQUIPMENT.CargarGrid();
                            EQUIPMENT.MostarOcultarTransbordo();
                            STPOPD.CargarGrid();
                            STPOPD.MostarOcultarTransbordo();
                            STM.LlenarDDLEquipos();
                            STPEPO.CargarGrid();
                            break;
                    }
                }

                // Reloads the header from the database on every request, after the event dispatch
                // above. When SelectShipmentByID returns null, LoadTrafico leaves the controls
                // unchanged.
                LoadTrafico();
                // Users without role "1788" get the New, attach, audit and apply actions hidden or
                // disabled. This runs after LoadTrafico so that it can remove the attach onclick
                // LoadTrafico adds.
                if (!pAplicar)
                {
                    BloquearAcciones();
                }
            }
            catch( Exception ex )
            {
                // Any failure during loading, including one from a child control, is shown only as
                // the exception message in lblError.
                lblError.Text = ex.Message;
            }
        }


        /// <summary>
        /// Raised by the PEPO control. It refreshes the equipment and POPD grids, the merchandise
        /// equipment list and the PEPO grid itself, because a PEPO change can affect all of them.
        /// </summary>
        protected void ApplyEquipmentPEPO(object sender, EventArgs e)
        {
            EQUIPMENT.CargarGrid();
            EQUIPMENT.MostarOcultarTransbordo();
            STPOPD.CargarGrid();
            STPOPD.MostarOcultarTransbordo();
            STM.LlenarDDLEquipos();
            STPEPO.CargarGrid();
        }

        /// <summary>
        /// Raised by the POPD control. It does the same refresh as the PEPO handler except for the
        /// PEPO grid.
        /// </summary>
        protected void ApplyEquipmentPOPD(object sender, EventArgs e)
        {
            EQUIPMENT.CargarGrid();
            EQUIPMENT.MostarOcultarTransbordo();
            STPOPD.CargarGrid();
            STPOPD.MostarOcultarTransbordo();
            STM.LlenarDDLEquipos();
        }

        /// <summary>
        /// Keeps the merchandise control's invoice list in step after the invoice control changes.
        /// </summary>
        protected void LlenarDDLInvoices(object sender, EventArgs e)
        {
            STM.LlenarDDLFacturas();
        }

        /// <summary>
        /// Keeps the merchandise control's equipment list in step after the equipment control
        /// changes.
        /// </summary>
        protected void STLlenarDDLEquipment(object sender, EventArgs e)
        {
            STM.LlenarDDLEquipos();
        }

        /// <summary>
        /// Manual refresh of the cargo-order (PDADF) grid, the same as the "btnRefresh" postback
        /// case.
        /// </summary>
        protected void btnCargoOrderRefresh_Click(object sender, EventArgs e)
        {
            ShipmentTraficoPDADF.CargargrdPDADFDes();
            ShipmentTraficoPDADF.Focus();
        }


        protected void btnAplicar_OnClick(object sender, EventArgs e)
        {
            // Without role "1788" the save does nothing and shows no message.
            if (!pAplicar)
            {
                return;
            }

            try
            {
                LoginInfo login = LoginInfo.CurrentLoginInfo;

                ShipmentTraficoBLL shipBLL = new ShipmentTraficoBLL(login);
                ShipmentTrafico shipment = new ShipmentTrafico();

                // hdnIdShipment was set from the query string by LoadNotification earlier in this
                // request, so a positive value means "update" and anything else means "insert".
                if (int.Parse(hdnIdShipment.Value) > 0)
                {
                    // Can throw when the new shipment's date is after today or when a hidden id
                    // field is not numeric. The catch below shows that message in lblError.
                    shipment = LlenarObjetoEncabezado();
                    shipment.IdShipmentTrafico = int.Parse(hdnIdShipment.Value);
                    shipment.ModifiedDate = System.DateTime.Now;
                    shipBLL.Update(shipment);

                    // A ShipmentModified is created for the shipment id and disposed at once. Any
                    // work it does belongs to that class.
                    using( ShipmentModified sm = new ShipmentModified() )
                    {
                        sm.IdShipmentTrafico = IdShipment;
                    }

                    PostHeaderUpdate(IdShipment);
                    // After a successful update the page is reloaded with its Id, so the code
                    // after the if/else is not reached on this path.
                    Response.Redirect("~/WEB/Forms/Pag_Shipment.aspx?Id=" + hdnIdShipment.Value);
                }
                else
                {
                    int id;

                    ShipmentTrafico ship = new ShipmentTrafico();
                    ship = LlenarObjetoEncabezado();
                    if (ship != null)
                    {
                        // Insert returns the new id. Follow-up work runs only for a positive id.
                        id = shipBLL.Insert(ship);

                        if (id > 0)
                        {
                            // Every new shipment gets one default equipment row that is not a
                            // transshipment, stamped with the current time for both creation and
                            // modification.
                            ShipmentTraficoEquipmentBLL equipmentBLL = new ShipmentTraficoEquipmentBLL(login);

                            ShipmentTraficoEquipment equipmentInsert = new ShipmentTraficoEquipment();
                            equipmentInsert.Transbordo = false;
                            equipmentInsert.IdShipmentTrafico = id;
                            equipmentInsert.CreationDate = System.DateTime.Now;
                            equipmentInsert.ModifiedDate = System.DateTime.Now;

                            equipmentBLL.Insert(equipmentInsert);



                            hdnIdShipment.Value = Convert.ToString(id);

                            // The header, created and pending-status objects are created in this
                            // order for the new id, each one disposed right after its id is set.
                            PostHeaderUpdate(id);

                            using( ShipmentCreated sh = new ShipmentCreated() )
                            {
                                sh.IdShipmentTrafico = id;
                            }

                            using( ShipmentStatusPending sc = new ShipmentStatusPending() )
                            {
                                sc.IdShipmentTrafico = id;
                            }

                            Response.Redirect("~/WEB/Forms/Pag_Shipment.aspx?Id=" + hdnIdShipment.Value);
                        }
                    }
                }

                // Reached only when no redirect happened, for example when Insert returned an id
                // of zero or less. In that case the attach and print buttons are shown for
                // whatever id the hidden field holds.
                if (!string.IsNullOrEmpty(hdnIdShipment.Value))
                {
                    btnImagen.Visible = true;
                    btnImagen.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&Id=" + hdnIdShipment.Value + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                }

                btnPrintReport.Visible = true;
            }
            catch( Exception ex )
            {
                lblError.Text = ex.Message;
            }
        }


        /// <summary>
        /// Handler for toggling the autogenerate checkbox. When it is checked, it acts only if both
        /// ViewState keys were stored earlier by GetTrackingNumber or LoadTrafico. It then stores
        /// them again from the current controls and generates a number when a pattern exists and
        /// the user has role "1750". Otherwise it unchecks and disables the checkbox, so the number
        /// must be typed by hand. When the box is unchecked, manual entry and its validator are
        /// turned back on.
        /// </summary>
        public void GetTrackingNumberCheck(object sender, EventArgs e)
        {
            if (chkAutogenerateTrackingNumber.Checked)
            {
                if(ViewState["hdnIdOffice"] != null & ViewState["tipoop"] != null)
                { 
                string spnNumeroTrafico = string.Empty;
                LoginInfo login = LoginInfo.CurrentLoginInfo;

                ShipmentTraficoBLL shipBLL = new ShipmentTraficoBLL(login);

                if (chkAutogenerateTrackingNumber.Checked)
                {
                    char tipoop = Convert.ToChar(rblOperationType.SelectedValue);
                    ViewState["tipoop"] = tipoop;
                    ViewState["hdnIdOffice"] = hdnIdOffice.Value;

                    char tipoop1 = Convert.ToChar(ViewState["tipoop"]);

                    TraficoNumberPatternBLL trafBLL = new TraficoNumberPatternBLL(login);

                    if (trafBLL.ExistTraficoNumberPattern(new TraficoNumberPattern { Active = true, IdOfficeTrafico = int.Parse(ViewState["hdnIdOffice"].ToString()), OperationType = tipoop1 }) && new SecurityBLL(login).IsInRole("1750"))
                    {
                        chkAutogenerateTrackingNumber.Checked = true;
                        chkAutogenerateTrackingNumber.Enabled = true;
                        txtTrackingNumber.Enabled = false;
                        rfvTxtTrackingNumber.Enabled = false;

                        spnNumeroTrafico = txtTrackingNumber.Text = shipBLL.GetTraficoNumberPattern(int.Parse(hdnIdOffice.Value), tipoop);
                    }
                    else
                    {

                        chkAutogenerateTrackingNumber.Checked = false;
                        chkAutogenerateTrackingNumber.Enabled = false;
                        txtTrackingNumber.Enabled = true;
                        txtTrackingNumber.CssClass = "RequiredField";
                        rfvTxtTrackingNumber.Enabled = true;
                    }
                }
                else
                {
                    spnNumeroTrafico = txtTrackingNumber.Text;
                }
            }
            }
            else
            {
                chkAutogenerateTrackingNumber.Checked = false;
                txtTrackingNumber.Enabled = true;
                rfvTxtTrackingNumber.Enabled = true;
            }
        }

        public string GetTrackingNumber()
        {
            // Returns the tracking number to save and adjusts the controls to match. It also
            // stores the operation type and office in ViewState, which GetTrackingNumberCheck
            // requires. Convert.ToChar throws unless the selected operation type is exactly one
            // character, and int.Parse throws if no office is set.
            string spnNumeroTrafico = string.Empty;
            LoginInfo login = LoginInfo.CurrentLoginInfo;

            ShipmentTraficoBLL shipBLL = new ShipmentTraficoBLL(login);

            if (chkAutogenerateTrackingNumber.Checked)
            {
                char tipoop = Convert.ToChar(rblOperationType.SelectedValue);
                ViewState["tipoop"] = tipoop;
                ViewState["hdnIdOffice"] = hdnIdOffice.Value;

                TraficoNumberPatternBLL trafBLL = new TraficoNumberPatternBLL(login);

                // An active number pattern must exist for this office and operation type, and the
                // user must have role "1750". Only then is a number generated and written into the
                // textbox.
                if (trafBLL.ExistTraficoNumberPattern(new TraficoNumberPattern { Active = true, IdOfficeTrafico = int.Parse(hdnIdOffice.Value), OperationType = tipoop }) && new SecurityBLL(login).IsInRole("1750"))
                {
                    chkAutogenerateTrackingNumber.Checked = true;
                    chkAutogenerateTrackingNumber.Enabled = true;
                    txtTrackingNumber.Enabled = false;
                    rfvTxtTrackingNumber.Enabled = false;

                    spnNumeroTrafico = txtTrackingNumber.Text = shipBLL.GetTraficoNumberPattern(int.Parse(hdnIdOffice.Value), tipoop);
                }
                else
                {

                    // The checkbox was checked but no pattern or role allows generation. The
                    // return value stays empty and the form switches to required manual entry for
                    // the next attempt.
                    chkAutogenerateTrackingNumber.Checked = false;
                    chkAutogenerateTrackingNumber.Enabled = false;
                    txtTrackingNumber.Enabled = true;
                    txtTrackingNumber.CssClass = "RequiredField";
                    rfvTxtTrackingNumber.Enabled = true;
                }
            }
            else
            {
                spnNumeroTrafico = txtTrackingNumber.Text;
            }

            return spnNumeroTrafico;
        }

        public ShipmentTrafico LlenarObjetoEncabezado()
        {
            LoginInfo login = LoginInfo.CurrentLoginInfo;
            ShipmentTrafico _ShipmentTrafico = new ShipmentTrafico();
            // The tracking number is taken again when the header is built, so saving with
            // autogeneration on asks GetTraficoNumberPattern for a number at save time.
            _ShipmentTrafico.TrackingNumber = GetTrackingNumber();
            _ShipmentTrafico.OperationType = char.Parse(rblOperationType.SelectedValue);
            _ShipmentTrafico.Inbound = char.Parse(rblInbound.SelectedValue);
            _ShipmentTrafico.ReceivedBy = txtAutoCompBuyer.valueID;

            if (int.Parse(hdnIdShipment.Value) > 0)
            {
                // For an existing shipment the stored date text is parsed with the current culture
                // and not checked further.
                _ShipmentTrafico.CreatedDate = Convert.ToDateTime(txtFecha.Text);
            }
            else
            {
                DateTime today = System.DateTime.Today;

                // The latest allowed moment is today at 23:59:59. A new date of today at 23:59
                // passes, while tomorrow at 00:00 throws with the resource message.
                DateTime todayAt2359 = today.Date.AddHours(23).AddMinutes(59).AddSeconds(59);
                
                DateTime newDate = ValidateDate(txtFecha.Text);

                if(newDate > todayAt2359)
                {
                    throw new Exception(Resources.SupplyTrack.CreatedDateCantBePastToday);
                }

                lblError.Text = string.Empty;

                // The value saved is parsed again with Convert.ToDateTime, separately from the
                // value that ValidateDate checked.
                _ShipmentTrafico.CreatedDate = Convert.ToDateTime(txtFecha.Text);
            }

            // A customs broker id is required, since int.Parse throws on an empty hidden field.
            _ShipmentTrafico.IdCustomsBroker = int.Parse(hdnIdCustomsBroker.Value);
            _ShipmentTrafico.IdCompany = login.IdCompany;

            // The office is set only for a positive id. Otherwise IdOfficeLocation keeps the
            // default of a new ShipmentTrafico.
            if (int.Parse(hdnIdOffice.Value) > 0)
            {
                _ShipmentTrafico.IdOfficeLocation = int.Parse(hdnIdOffice.Value);
            }
            // If either ShipmentOf field has a value, hdnIdShipmentOf must hold a number, because
            // it is parsed first. A positive id is used directly. Otherwise the typed text is
            // looked up, a new active ShipmentOf is inserted when no match exists, and the first
            // match is used when one does.
            if ((!string.IsNullOrEmpty(hdnIdShipmentOf.Value)) || !string.IsNullOrEmpty(hdnTextShipmentOf.Value))
            {
                if (int.Parse(hdnIdShipmentOf.Value) > 0)
                {
                    _ShipmentTrafico.IdShipmentOf = int.Parse(hdnIdShipmentOf.Value);
                }
                else
                {
                    ShipmentOfTrafico _ShipmentOfTrafico = new ShipmentOfTrafico();
                    ShipmentOfTraficoBLL _ShipmentOfTraficoBLL = new ShipmentOfTraficoBLL(login);
                    IList<ShipmentOfTrafico> _Lst_ShipmentOfTrafico = new List<ShipmentOfTrafico>();
                    int idShipmentOf = 0;
                    if (!string.IsNullOrEmpty(hdnTextShipmentOf.Value))
                    {
                        _ShipmentOfTrafico.ShipmentOf = hdnTextShipmentOf.Value;
                        _ShipmentOfTrafico.Active = true;
                        _Lst_ShipmentOfTrafico = _ShipmentOfTraficoBLL.SelectShipmentOfByShipmentOf(hdnTextShipmentOf.Value);

                        if(_Lst_ShipmentOfTrafico.Count == 0)
                        {
                            idShipmentOf = _ShipmentOfTraficoBLL.Insert(_ShipmentOfTrafico);

                            if (idShipmentOf > 0)
                            {
                                _ShipmentTrafico.IdShipmentOf = idShipmentOf;
                                // The new id is written back so that a later build in the same
                                // page reuses it instead of inserting the same text again.
                                hdnIdShipmentOf.Value = idShipmentOf.ToString();
                            }
                        }
                        else
                        {
                            _ShipmentTrafico.IdShipmentOf = _Lst_ShipmentOfTrafico[0].IdShipmentOfTrafico;
                        }
                    }

                }
            }

            return _ShipmentTrafico;
        }


        /// <summary>
        /// Empties the header inputs, broker details and hidden ids, and asks the PEPO, POPD, PDA
        /// dispatch and merchandise controls to clear themselves. The next request's
        /// LoadNotification sets hdnIdShipment from the query string again.
        /// </summary>
        protected void btnClear_Click(object sender, EventArgs e)
        {
            txtTrackingNumber.Text = string.Empty;
            txtCustomsBroker.Text = string.Empty;
            hdnIdCustomsBroker.Value = string.Empty;

            lblAddressD.Text = string.Empty;
            lblCityD.Text = string.Empty;
            lblCorporateNameD.Text = string.Empty;
            lblCountryD.Text = string.Empty;
            lblRFCD.Text = string.Empty;
            lblStateD.Text = string.Empty;

            txtOffice.Text = string.Empty;
            hdnIdOffice.Value = string.Empty;
            txtShipmentOf.Text = string.Empty;
            hdnIdShipmentOf.Value = string.Empty;

            hdnIdShipment.Value = string.Empty;

            lblError.Text = string.Empty;
            
            STPEPO.ClearPEPO();
            STPOPD.ClearPOPD();
            STPDADesp.ClearPDADespacho();
            STM.LimpiarCampos();
         
        }

        protected void LoadTrafico()
        {
            try
            {
                LoginInfo login = SupplyTrackPage.getLoginInfo();

                ShipmentTraficoBLL ShipBLL = new ShipmentTraficoBLL(login);
                ShipmentTrafico ship = new ShipmentTrafico();

                // hdnIdShipment must be numeric here, or int.Parse throws and the catch shows the
                // message.
                ship = ShipBLL.SelectShipmentByID(int.Parse(hdnIdShipment.Value));

                if (ship != null)
                {
                    string strConn = ApplicationSettings.ConnectionString;
                    txtTrackingNumber.Text = ship.TrackingNumber;
                    rblOperationType.SelectedValue = ship.OperationType.ToString();
                    rblInbound.SelectedValue = ship.Inbound.ToString();
                    // If the stored receiver is no longer found, the current user's record is
                    // shown instead. That fallback takes users[0] without checking the count.
                    if (!string.IsNullOrEmpty(ship.ReceivedBy))
                    {
                        UserBLL userBLL = new UserBLL(login);

                        UserFinder usuarioBuscar = new UserFinder();
                        usuarioBuscar.Login = ship.ReceivedBy;
                        IList<User> users = userBLL.SelectByLogin(usuarioBuscar);

                        if (users.Count > 0)
                        {
                            txtAutoCompBuyer.valueID = users[0].Login;
                            txtAutoCompBuyer.Text = users[0].Name;
                        }
                        else
                        {
                            usuarioBuscar.Login = login.Login;
                            users = userBLL.SelectByLogin(usuarioBuscar);

                            txtAutoCompBuyer.valueID = users[0].Login;
                            txtAutoCompBuyer.Text = users[0].Name;
                        }
                    }

                    // Shows the culture's short date followed by the 24-hour time, for example a
                    // short date plus " 14:30".
                    txtFecha.Text = ship.CreatedDate.ToShortDateString() + " " + ship.CreatedDate.ToString("HH:mm");


                    calCreatedDate.SelectedDate = ship.CreatedDate;

                    if (ship.IdOfficeLocation > 0)
                    {
                        hdnIdOffice.Value = ship.IdOfficeLocation.ToString();
                        // Stores the office in ViewState so that GetTrackingNumberCheck can act on
                        // later postbacks.
                        this.ViewState["hdnIdOffice"] = hdnIdOffice.Value;
                        DataTable dt = clsUbicacion.BuscarUbicaciones(strConn, LoginInfo.CurrentLoginInfo.IdCompany, int.Parse(hdnIdOffice.Value), string.Empty, int.MinValue, LoginInfo.CurrentLoginInfo.Culture).Tables[0];
                        if (dt.Rows.Count > 0)
                        {
                            // The office text joins the location number, corporate name,
                            // description and address with " / ".
                            txtOffice.Text = dt.Rows[0]["NumeroUbicacion"].ToString() + " / " + dt.Rows[0]["RazonSocial"].ToString() + " / " + dt.Rows[0]["Descripcion"].ToString() + " / " + dt.Rows[0]["Domicilio"].ToString();
                        }
                    }

                    if (ship.IdCustomsBroker > 0)
                    {
                        hdnIdCustomsBroker.Value = ship.IdCustomsBroker.ToString();
                        // Fills the broker detail labels and, when it is empty, the broker textbox
                        // from the stored broker id.
                        DesplegarDatosEntidad();
                    }

                    if (ship.IdShipmentOf.HasValue)
                    {
                        if (ship.IdShipmentOf > 0)
                        {
                            ShipmentOfTraficoBLL _ShipmentOfTraficoBLL = new ShipmentOfTraficoBLL(login);
                            txtShipmentOf.Text = _ShipmentOfTraficoBLL.SelectShipmentOfById( Convert.ToInt32( ship.IdShipmentOf)).ShipmentOf;
                            // The hidden ShipmentOf id and text are set only on the first load, so
                            // on later postbacks the values picked on the client are not
                            // overwritten. The visible textbox is refreshed every time.
                            if (!Page.IsPostBack)
                            {
                                hdnTextShipmentOf.Value = _ShipmentOfTraficoBLL.SelectShipmentOfById(Convert.ToInt32(ship.IdShipmentOf)).ShipmentOf;
                                hdnIdShipmentOf.Value = Convert.ToString(_ShipmentOfTraficoBLL.SelectShipmentOfById(Convert.ToInt32(ship.IdShipmentOf)).IdShipmentOfTrafico);
                            }
                        }
                    }

                    // Resets the urgent-message inputs and the recipients picker, and shows the
                    // urgent and messages actions, which are shown only for a shipment that
                    // exists.
                    HtmlInputText to = (HtmlInputText)RecipientsDash.FindControl("to");
                    HtmlGenericControl recipients = (HtmlGenericControl)RecipientsDash.FindControl("recipients");
                    to.Disabled = true;
                    to.Value = "";
                    recipients.Style.Add("max-height", "70px");
                    txtCommentUrgent.Text = "";
                    txtAsunto.Text = "";
                    chkNotificacion.Checked = false;
                    RecipientsDash.ValueRecipientsID = "";
                    btnMarkUrgent.Visible = true;
                    lkbMessages.Visible = true;

                    

                    // The notification and urgent flags are passed to the page as "1" or "0" in
                    // hidden fields.
                    if (ship.SendNotification)
                    {
                        hdnSendNotification.Value = "1";
                    }
                    else
                    {
                        hdnSendNotification.Value = "0";
                    }                    

                    // Only the icon and hidden flag differ between urgent and non-urgent. The
                    // comment box gets the same required styling in both branches.
                    if (ship.IsUrgent)
                    {
                        imgurgent.Src = "../../WEB/Images/icono - urgente.png";
                        hdnIsUrgent.Value = "1";
                        
                        txtCommentUrgent.CssClass = "";
                        txtCommentUrgent.CssClass = "lblDogmaDash RequiredField";
                    }
                    else if (!ship.IsUrgent)
                    {
                        imgurgent.Src = "../../WEB/Images/icono - urgente-inactivo.png";
                        hdnIsUrgent.Value = "0";
                        txtCommentUrgent.CssClass = "";
                        txtCommentUrgent.CssClass = "lblDogmaDash RequiredField";
                    }
                    // An existing shipment's created date and receiver are always locked, whatever
                    // role "1751" allowed in Page_Load.
                    calCreatedDate.Enabled = false;
                    txtFecha.Enabled = false;
                    txtAutoCompBuyer.Enabled(false);

                    Label lblRecipients = (Label)RecipientsDash.FindControl("lblRecipients");
                    lblRecipients.Visible = false;

                    btnImagen.Visible = true;
                    // The attach-file window is opened for document type "TRA" with the current
                    // shipment id.
                    btnImagen.Attributes.Add("onclick", "window.open('Pag_AttachFile.aspx?DocType=TRA&Id=" + hdnIdShipment.Value + "', '', 'width=800,height=600,location=no,menubar=no,status=no,toolbar=no,scrollbars=yes,resizable=yes');");
                }
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Expects the entity query for hdnIdCustomsBroker to return at least one row. With no row,
        /// Entity[0] throws and the caller's catch shows the message. Each label is prefixed with
        /// two spaces, and the city label joins city and postal code with " / ".
        /// </summary>
        private void DesplegarDatosEntidad()
        {
            LoginInfo login = SupplyTrackPage.getLoginInfo();
            EntidadBLL EntidadBLL = new EntidadBLL(login);
            IList<Entidad> Entity = new List<Entidad>();
            EntidadFinder pFinder = new EntidadFinder();
            pFinder.IdEntidad = int.Parse(hdnIdCustomsBroker.Value);
            pFinder.Culture = login.Culture;
            pFinder.IdCompania = login.IdCompany;
            Entity = EntidadBLL.Select(pFinder);

            lblCorporateNameD.Text = "  " + Entity[0].RazonSocial;
            lblRFCD.Text = "  " + Entity[0].RFC;
            lblAddressD.Text = "  " + Entity[0].Dir1;
            lblCityD.Text = "  " + Entity[0].Ciudad + " / " + Entity[0].CP;
            lblStateD.Text = "  " + Entity[0].Estado;
            lblCountryD.Text = "  " + Entity[0].Pais;
            // Does not overwrite a broker text that is already shown, so text entered or picked by
            // the user stays in place.
            if(string.IsNullOrEmpty(txtCustomsBroker.Text))
            {
                txtCustomsBroker.Text = Entity[0].NumeroEntidad;
            }
        }

        protected void btnSearch_Click(object sender, EventArgs e)
        {
            Response.Redirect("~/WEB/Forms/Pag_SearchShipmentTrafico.aspx");
        }

        /// <summary>
        /// Redirecting without an Id opens the page in new-shipment mode, with IdShipment at -1.
        /// </summary>
        protected void btnNew_Click(object sender, EventArgs e)
        {
            if (!pAplicar)
            {
                return;
            }

            Response.Redirect("~/WEB/Forms/Pag_Shipment.aspx");
        }

        /// <summary>
        /// For a new shipment, checks the autogenerate box and tries to generate a number for the
        /// chosen office. The tracking-number update panel is then refreshed so the result shows
        /// without a full page reload.
        /// </summary>
        protected void btnValidaOficina_Click(object sender, EventArgs e)
        {
            if (IdShipment < 1)
            {
                chkAutogenerateTrackingNumber.Checked = true;
                GetTrackingNumber();
            }

            updTrackingNumber.Update();
        }

        /// <summary>
        /// Used after both an update and an insert. It creates a ShipmentCreatedHeader for the id
        /// and disposes it at once.
        /// </summary>
        protected void PostHeaderUpdate( int IdShipmentTrafico )
        {
            using( ShipmentCreatedHeader sh = new ShipmentCreatedHeader() )
            {
                sh.IdShipmentTrafico = IdShipmentTrafico;
            }
        }

        /// <summary>
        /// Despite its name, returns a generated tracking number for the given operation type and
        /// office. It returns an empty string when no active pattern exists or the user lacks role
        /// "1750". On any exception, including bad parameters, the exception message is returned in
        /// place of a number.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public static string GetCurrentTime(string rblOperationType, string hdnIdOffice)
        {
            try
            {
                string spnNumeroTrafico = string.Empty;
                LoginInfo login = LoginInfo.CurrentLoginInfo;

                ShipmentTraficoBLL shipBLL = new ShipmentTraficoBLL(login);


                char tipoop = Convert.ToChar(rblOperationType);

                TraficoNumberPatternBLL trafBLL = new TraficoNumberPatternBLL(login);

                if (trafBLL.ExistTraficoNumberPattern(new TraficoNumberPattern { Active = true, IdOfficeTrafico = int.Parse(hdnIdOffice), OperationType = tipoop }) && new SecurityBLL(login).IsInRole("1750"))
                {

                    spnNumeroTrafico = shipBLL.GetTraficoNumberPattern(int.Parse(hdnIdOffice), tipoop);
                }



                return spnNumeroTrafico;
            }
            catch (Exception e)
            {
                return e.Message;
            }
        }
      

        /// <summary>
        /// Sets the messages icon and its click targets, and also writes the id into hdnIdShipment.
        /// Page_Load relies on that second effect.
        /// </summary>
        internal void LoadNotification(int IdShipmentTrafico)
        {
            imgbtnMensajes.ImageUrl = TieneMensajes(IdShipmentTrafico);
            hdnIdShipment.Value = IdShipmentTrafico.ToString();
        }

        /// <summary>
        /// Sets the client-side click on both the messages image button and the messages link. Each
        /// one navigates to the dashboard page with Id set to the shipment id and Msg=1, so for id
        /// 42 the query ends in "Id=42&amp;Msg=1". The icon path is returned for imgbtnMensajes.
        /// </summary>
        private string TieneMensajes(int IdShipmentTrafico)
        {
            bool containsMessage = true;
            string mainURL = ApplicationSettings.SiteAddress + "/WEB/Forms/Pag_Dashboard.aspx";

            // Removes any query string from the base address before the parameters are appended.
            if (mainURL.Contains("?"))
            {
                mainURL = mainURL.Split('?')[0];
            }
            
            if (containsMessage)
            {
                // The separator before "Id" is "&" when this page's query string has an IdCompany,
                // and "?" when it does not.
                imgbtnMensajes.OnClientClick = "location.href='" + mainURL  + (!string.IsNullOrEmpty(Request.QueryString["IdCompany"]) ? "&" : "?") + "Id=" + IdShipmentTrafico.ToString() + "&Msg=1'";
                lkbMessages.OnClientClick = "location.href='" + mainURL + (!string.IsNullOrEmpty(Request.QueryString["IdCompany"]) ? "&" : "?") + "Id=" + IdShipmentTrafico.ToString() + "&Msg=1'";
                return "~/WEB/Images/icons/DashboardNotificaciones-mensajes.png";
            }
            else
            {
                return "~/WEB/Images/icons/DashboardNotificaciones-mensajes.png";
            }
        }

        /// <summary>
        /// Applied to users without role "1788". Besides disabling the attach button it removes its
        /// onclick handler, so the attach window cannot be opened from the client.
        /// </summary>
        public void BloquearAcciones()
        {
            btnNew.Visible = false;
            lkbAudit.Disabled = true;
            btnImagen.Disabled = true;
            btnImagen.Attributes.Remove("onclick");
            btnAplicar.Enabled = false;
        }
    }
}
