/*
 * Fills one shipment tracking card on the server. The card has a header with the tracking link,
 * urgency toggle, order and invoice links, status caption and ETA, followed by a vertical timeline
 * of up to seven stages. CargarTarjeta is the entry point: it writes fixed captions, then
 * CargarInformacionTrafico reads the shipment through the business layer and hands off to
 * LoadTimeline, which draws the stage icons, the progress bar and the per-stage texts in that
 * order. Stage texts come from one DataSet whose tables are picked by position, and each later
 * stage is loaded only once the shipment status has reached it. Controls are shown or hidden
 * through inline display styles and tied to client-side dialog functions through OnClientClick
 * strings, and a final pass shortens long texts and moves the full text into tooltips.
 */
using System;
using System.Data;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// User control whose fields are the card's server controls. It keeps no data of its own
    /// between calls; every value it shows is read again from the business layer and from session
    /// keys (culture, login, Pass, IdEntidad, Desarrollo) each time CargarTarjeta runs, and the
    /// only value read back later is the shipment id in hdnIdShipment.
    /// </summary>
    public class TarjetaTrafico : System.Web.UI.UserControl
    {
        #region Controles
        /// <summary>
        /// Holds "1" when the shipment is flagged urgent and "0" otherwise, written together with
        /// the matching urgency icon.
        /// </summary>
        protected HiddenField hdnIsUrgent;
        /// <summary>
        /// Holds the shipment id as text; imgbtnMensajes_Click parses it back on postback, so
        /// CargarTarjeta must have filled it with a positive id before that button is used.
        /// </summary>
        protected HiddenField hdnIdShipment;
        /// <summary>
        /// Holds "1" or "0" for the shipment's SendNotification flag, the same value passed as the
        /// last argument of AbrirDlgUrgente.
        /// </summary>
        protected HiddenField hdnSendNotification;
        protected System.Web.UI.UpdatePanel updTrackingNumber;
        protected ImageButton imgbtnMensajes;
        protected ImageButton imgbtnRiesgos;
        protected ImageButton imgbtnUrgente;
        protected LinkButton lkbTrafico;
        protected HtmlGenericControl DivPO;
        protected LinkButton lblPOValue;
        protected LinkButton lbtnFacturasV;
        protected Label lblEstatusTrafico;
        protected HtmlGenericControl DivETA;
        protected Label lblFechaETA;
        protected Label lblDetallesRuta;
        protected Image imgIconoEstatusTrafico1;
        protected Image imgJointPE;
        protected Image imgTramoPE;
        protected Label lblEntidadUbicacionPEV;
        protected Label lblEntidadShipFrom;
        protected Label lblUbicacionGeoPEV;
        protected Image imgIconoEstatusTrafico2;
        protected Image imgJointPEPOS;
        protected Image imgTramoPEPOS;
        protected Label lblEntidadUbicacionPEPOSV;
        protected Label lblGuiaPEPOS;
        protected Label lblGuiaPEPOSV;
        protected Label lblEquipoPEPOSV;
        protected ImageButton imgbtnEquipoPEPOS;
        protected Label lblEmbarcadoPEPOS;
        protected Label lblEmbarcadoPEPOSV;
        protected Image imgIconoEstatusTrafico3;
        protected Image imgJointPOS;
        protected Image imgTramoPOS;
        protected Label lblUbicacionGeoPOSV;
        protected Image imgIconoEstatusTrafico4;
        protected Image imgJointPOSPDA;
        protected Image imgTramoPOSPDA;
        protected Label lblEntidadUbicacionPOSPDAV;
        protected Label lblEquipoPOSPDAV;
        protected ImageButton imgbtnEquiposPOSPDA;
        protected Label lblArriboPOSPDA;
        protected Label lblArriboPOSPDAV;
        protected Image imgIconoEstatusTrafico5;
        protected Image imgJointPDA;
        protected Image imgTramoPDA;
        protected Label lblEntidadUbicacionPDAV;
        protected Label lblUbicacionGeoPDA;
        protected Label lblUbicacionGeoPOSPDAV;
        protected Label lblFechaBodegaPDA;
        protected Label lblFechaBodegaPDAV;
        protected Label lblPedimentoPDA;
        protected LinkButton lbtnPedimentoPDAV;
        protected ImageButton imgbtnPedimentosPDA;
        protected Label lblEventosPDA;
        protected Label lblEventosPDAV;
        protected ImageButton imgbtnEventosPDA;
        protected Image imgIconoEstatusTrafico6;
        protected Image imgJointPDADF;
        protected Image imgTramoPDAPDF;
        protected Label lblNumeroOrdenPDADF;
        protected LinkButton lblNumeroOrdenPDADFV;
        protected Label lblOrdenCargaPDADFV;
        protected ImageButton imgbtnOrdenCargaPDADF;
        protected Label lblEquipoPDADFV;
        protected ImageButton imgbtnEquipoPDADF;
        protected Label lblETAPDADFV;
        protected Label lblRecibioV;
        protected Image imgIconoEstatusTrafico7;
        protected Image imgJointEnd;
        protected Label lblEntidadUbicacionDFV;
        protected Label lblUbicacionGeoDFV;
        protected Label lblOrdenCargaDFV;
        protected ImageButton imgbtnOrdenCargaDFV;
        protected AjaxControlToolkit.ModalPopupExtender ModalProgressTarjeta;
        protected Panel pnlPopup;
        #endregion

        #region public to all controls
       

        #region Recursos
        /*
         * Variables a nivel pagina para tener a mano y no llamar el recurso por bucle.
         */
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// Creates a resource manager on every load from the base name in the AppStrings
        /// application setting and the executing assembly; the card texts set in this class are
        /// read from the Resources.SupplyTrack class instead, so the two sources are separate.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
        }

        #endregion

        #region FuncionAPIRest MarcarComoUrgente
        /// <summary>
        /// Absolute address of the ActualizarTraficoUrgente method of the ShipmentTrafico web
        /// service, rebuilt on each read from ApplicationSettings.SiteAddress, so it always follows
        /// the configured site address.
        /// </summary>
        public string URLWSMarcarUrgente
        {
            get { return ApplicationSettings.SiteAddress + "/Servicios/ShipmentTrafico.asmx/ActualizarTraficoUrgente"; }
        }
        #endregion

        #region CargarTarjeta
        /// <summary>
        /// Public entry point. For a positive id it writes the default captions first and then
        /// loads all shipment data; an id of zero or below returns at once and leaves every
        /// control, hdnIdShipment included, with the values it already had.
        /// </summary>
        public void CargarTarjeta(int IdShipmentTrafico)
        {
            if (IdShipmentTrafico > 0)
            {
                // Order matters: the stage loaders later clear or replace lblArriboPOSPDA,
                // lblFechaBodegaPDA, lblPedimentoPDA and lblEventosPDAV once the shipment reaches
                // their stage, so these defaults only survive for stages the status has not
                // reached yet.
                CargarRecursos();
                CargarInformacionTrafico(IdShipmentTrafico);
            }

        }

        /// <summary>
        /// Writes the default captions for the shipped, arrival, warehouse date, pedimento and
        /// events labels, so a card whose shipment has not reached those stages still shows a
        /// caption there.
        /// </summary>
        private void CargarRecursos()
        {
            lblEmbarcadoPEPOS.Text = Resources.SupplyTrack.DashboardEmbarcado;
            lblArriboPOSPDA.Text = Resources.SupplyTrack.DashboardFechaArribo;
            lblFechaBodegaPDA.Text = Resources.SupplyTrack.DashboardTraficoDateDFI;
            lblPedimentoPDA.Text = Resources.SupplyTrack.Pediment_Only + ":";
            lblEventosPDAV.Text = Resources.SupplyTrack.Events;
        }

        /// <summary>
        /// Builds the card header from the shipment record, then draws the timeline. The POPD
        /// record only supplies the ETA, and the order and invoice datasets only decide whether
        /// their links appear. LoadTimeline at the end reads the shipment again by id rather than
        /// reusing the record loaded here.
        /// </summary>
        private void CargarInformacionTrafico(int IdShipmentTrafico)
        {
            LoginInfo objLogin = LoginInfo.CurrentLoginInfo;

            ShipmentTrafico objST = new ShipmentTraficoBLL(objLogin).SelectShipmentByID(IdShipmentTrafico);
            // Stored before anything else so imgbtnMensajes_Click can rebuild its redirect on a
            // later postback.
            hdnIdShipment.Value = IdShipmentTrafico.ToString();
            ShipmentTraficoPOPD objPO = new ShipmentTraficoPOPDBLL(objLogin).SelectShipmentTraficoPOPDByIdShipmentTrafico(IdShipmentTrafico);

            lkbTrafico.Text = objST.TrackingNumber;
            // The messages button is always hidden here through an inline style; the control
            // itself stays in the page.
            imgbtnMensajes.Style.Add("display", "none");

            // The click script of the tracking link depends on two things: whether the shipment
            // belongs to the company of the current login, and the Desarrollo session flag.
            if (objST != null)
            {
                // Development path: instead of asking the companies web service, it builds a
                // SignIn.aspx address with auto=true, the shipment's company id and the Pass and
                // login session values, which must both be present or ToString throws.
                if (Session["Desarrollo"] == "true")
                {

                    BLL.EntidadBLL objEnt = new BLL.EntidadBLL(new Objects.LoginInfo());
                    Objects.EntidadFinder ef = new Objects.EntidadFinder();
                    IList<Objects.Entidad> se = new List<Objects.Entidad>();
                    List<Objects.Entidad> filteredByIdCompany = new List<Objects.Entidad>();

                    ef.Tipo = 'C';
                    se = objEnt.SelectAllEntitiesByType(ef);
                    string Clave = Session["Pass"].ToString();
                    string login = Session["login"].ToString();

                    // When the companies differ, the click shows the DashboardChangeCompany
                    // message, opens the shipment page in a new tab with IdCompany added, and then
                    // sends the current window to the sign-in address.
                    if (LoginInfo.CurrentLoginInfo.IdCompany != objST.IdCompany)
                    {
                        string URLCompany = ApplicationSettings.SiteAddress + "/WEB/Public/SignIn.aspx?auto=true&company=" + objST.IdCompany + "&hash=" + Clave + "&login=" + login;
                        lkbTrafico.OnClientClick = "alert('" + Resources.SupplyTrack.DashboardChangeCompany + "'); window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + objST.IdShipmentTrafico.ToString() + "&IdCompany=" + objST.IdCompany + "','_blank'); window.location.href='" + URLCompany + "';"; ;
                    }
                    else
                    {
                        // Same company: the shipment page opens in a new tab and "return false"
                        // stops the LinkButton postback.
                        lkbTrafico.OnClientClick = "window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + objST.IdShipmentTrafico.ToString() + "','_blank'); return false;";
                    }
                }
                else
                {
                    // Outside development, a shipment of the login's own company gets the same
                    // new-tab script as above.
                    if (LoginInfo.CurrentLoginInfo.IdCompany == objST.IdCompany)
                    {
                        lkbTrafico.OnClientClick = "window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + objST.IdShipmentTrafico.ToString() + "','_blank'); return false;";
                    }
                    else
                    {
                        // Shipment of another company outside development: the client from
                        // WebServiceTool.GetCompanies lists the companies tied to the user's
                        // e-mail, and that e-mail is looked up from the Login session value. The
                        // using block disposes the client when the lookup ends.
                        using (WSGetCompaniesInformationByUser.GetCompaniesInformationByUserSoapClient objWS = WebServiceTool.GetCompanies())
                        {
                            // Session["IdEntidad"] and Session["Login"] must both be set on this
                            // path, otherwise ToString throws before the service is called.
                            string IdEntidad = Session["IdEntidad"].ToString();

                            string Login = Session["Login"].ToString();
                            UserBLL objUserBLL = new UserBLL(objLogin);
                            User objEntity = new User();
                            objEntity.Login = Login;
                            User objUser = objUserBLL.SelectUserLoginEmail(objEntity);
                            IList<WSGetCompaniesInformationByUser.Company> companiesWS = new List<WSGetCompaniesInformationByUser.Company>();
                            companiesWS = objWS.ST_GetCompaniesInformationByUser(objUser.Email);
                            BLL.EntidadBLL objEntidadBLL = new BLL.EntidadBLL(objLogin);
                            var filCompaniesWS = new List<WSGetCompaniesInformationByUser.Company>();

                            // Keeps only companies with a positive id that
                            // EntidadBLL.ExistsCompanyById also finds; ids of zero or below are
                            // dropped without a lookup.
                            foreach (WSGetCompaniesInformationByUser.Company itemWS in companiesWS)
                            {
                                int idCompanyWS = itemWS.IdCompany;
                                if (idCompanyWS > 0)
                                {
                                    if (objEntidadBLL.ExistsCompanyById(idCompanyWS))
                                    {
                                        filCompaniesWS.Add(itemWS);
                                    }
                                }
                            }

                            if (filCompaniesWS.Count > 0)
                            {
                                // For the listed company matching the shipment, the click alerts,
                                // opens the shipment page with IdCompany in a new tab and then
                                // sends the current window to that company's URL from the service.
                                // If no listed company matches, no OnClientClick is assigned on
                                // this path. If the same id appears twice, the last match wins.
                                foreach (WSGetCompaniesInformationByUser.Company itemCo in filCompaniesWS)
                                {
                                    if (objST.IdCompany == itemCo.IdCompany)
                                    {
                                        lkbTrafico.OnClientClick = "alert('" + Resources.SupplyTrack.DashboardChangeCompany + "'), window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + objST.IdShipmentTrafico.ToString() + "&IdCompany=" + objST.IdCompany + "','_blank'); window.location.href='" + itemCo.URL + "';";
                                    }
                                }
                            }
                        }
                    }
                }

            }

            // hdnSendNotification mirrors SendNotification as "1" or "0" for the client script.
            if (objST.SendNotification)
            {
                hdnSendNotification.Value = "1";
            }
            else
            {
                hdnSendNotification.Value = "0";
            }
            // The urgency button calls AbrirDlgUrgente with the shipment id, the current urgent
            // flag, the button itself and the notification flag, each flag as 1 or 0. For example,
            // an urgent shipment without notification gets AbrirDlgUrgente(id,1,this,0). The icon
            // switches between the active and inactive urgent image, and hdnIsUrgent is set to
            // match.
            if (objST.IsUrgent)
            {
                if (objST.SendNotification)
                {
                    imgbtnUrgente.OnClientClick = "AbrirDlgUrgente(" + IdShipmentTrafico + ",1,this,1);return false;";
                }
                else
                {
                    imgbtnUrgente.OnClientClick = "AbrirDlgUrgente(" + IdShipmentTrafico + ",1,this,0);return false;";
                }
                imgbtnUrgente.ImageUrl = "../../WEB/Images/icono - urgente.png";
                hdnIsUrgent.Value = "1";
            }
            else if (!objST.IsUrgent)
            {
                if (objST.SendNotification)
                {
                    imgbtnUrgente.OnClientClick = "AbrirDlgUrgente(" + IdShipmentTrafico + ",0,this,1);return false;";
                }
                else
                {
                    imgbtnUrgente.OnClientClick = "AbrirDlgUrgente(" + IdShipmentTrafico + ",0,this,0);return false;";

                }
                imgbtnUrgente.ImageUrl = "../../WEB/Images/icono - urgente-inactivo.png";
                hdnIsUrgent.Value = "0";
            }


            // Orders link: DivPO starts hidden and is shown only when the first table of the order
            // dataset has at least one row. A null dataset leaves DivPO hidden and lblPOValue
            // untouched.
            OrderXInvoiceXTraficoBLL OrdenFacturaTraficoBLL = new OrderXInvoiceXTraficoBLL(objLogin);

            DataSet ds = OrdenFacturaTraficoBLL.SelectOrderByIdShipmentTraficoOrderNumber(IdShipmentTrafico);

            DivPO.Style.Add("display", "none");

            if (ds != null)
            {
                if (ds.Tables[0].Rows.Count == 0)
                {
                    lblPOValue.Text = "";
                    lblPOValue.Style.Add("display", "none");
                }
                else if (ds.Tables[0].Rows.Count >= 1)
                {
                    DivPO.Style.Add("display", "inline-block");
                    // OperationType 'I' shows the SeePO caption and any other value shows SeeSO.
                    // The operation type is also passed, quoted, to AbrirDlgOrders so the dialog
                    // knows which list to open.
                    if (objST.OperationType == 'I')
                    {
                        lblPOValue.Text = Resources.SupplyTrack.SeePO;
                    }
                    else
                    {
                        lblPOValue.Text = Resources.SupplyTrack.SeeSO;
                    }
                    lblPOValue.Style.Add("display", "inline-block");

                    lblPOValue.OnClientClick = "AbrirDlgOrders(" + objST.IdShipmentTrafico + ",'" + objST.OperationType + "');return false;";
                }
            }

            // Invoices link follows the same rule as the orders link: hidden and emptied for zero
            // rows, shown with an AbrirDlgFacturas click for one or more, and left untouched when
            // the dataset is null.
            ShipmentTraficoBLL bll = new ShipmentTraficoBLL(objLogin);

            DataSet _ds = bll.SelectFacturasByIdShipmentTrafico(objST.IdShipmentTrafico);

            if (_ds != null)
            {
                if (_ds.Tables[0].Rows.Count == 0)
                {
                    lbtnFacturasV.Text = "";
                    lbtnFacturasV.Style.Add("display", "none");
                }
                else if (_ds.Tables[0].Rows.Count >= 1)
                {
                    lbtnFacturasV.Text = Resources.SupplyTrack.SeeInvoices;
                    lbtnFacturasV.Style.Add("display", "inline-block");
                    lbtnFacturasV.OnClientClick = "AbrirDlgFacturas(" + objST.IdShipmentTrafico + ");return false;";
                }
            }


            // obtener estatus
            List<string> estatus = GetEstatusTrafico(objST.IdShipmentTrafico, objST.Status);

            // GetEstatusTrafico returns two entries, icon then caption, for a known status and an
            // empty list otherwise, so an unknown status leaves lblEstatusTrafico with its
            // previous text.
            if (estatus.Count == 2)
            {
                lblEstatusTrafico.Text = estatus[1];
            }


            #region DashboardETA
            // OBTENER FECHA ETA DE SHIPMENT DATA
            if (objPO != null)
            {

                // Fecha ETA
                if (objPO.ETA != null)
                {
                    // The ETA row uses only the date part, formatted by ToShortDateString in the
                    // thread's current culture, and DivETA is shown as flex. A missing POPD record
                    // or a null ETA hides the row and clears the label.
                    DateTime fechaETA = Convert.ToDateTime(objPO.ETA);

                    string fe = "ETA: " + fechaETA.ToShortDateString();

                    DivETA.Style.Add("display", "flex");
                    lblFechaETA.Text = fe;
                }
                else
                {
                    DivETA.Style.Add("display", "none");
                    lblFechaETA.Text = "";
                }
            }
            else
            {
                DivETA.Style.Add("display", "none");
                lblFechaETA.Text = "";
            }
            #endregion

            // Must stay last: LoadTimeline ends with Etiquetascontooltip, which truncates
            // lkbTrafico and lbtnFacturasV, so their texts have to be final by this point.
            LoadTimeline(IdShipmentTrafico);


        }

        /// <summary>
        /// Maps a status code to its icon and caption. Codes "1" to "6" take icon indexes 0 to 5,
        /// "7.a" and "7.b" take 6 and 7, and "8" takes 8. The icon list must therefore be long
        /// enough for the chosen index, for example nine entries for "8". Any other code returns an
        /// empty list without reading the icons, although StatusIconsTrafico has already been
        /// called.
        /// </summary>
        private List<string> GetEstatusTrafico(int IdShipmentTrafico, string status)
        {
            List<string> resultEstatus = new List<string>();
            LoginInfo objLogin = LoginInfo.CurrentLoginInfo;

            List<string> estatusIcons = new ShipmentTraficoBLL(objLogin).StatusIconsTrafico(IdShipmentTrafico, status);

            switch (status)
            {
                case "1":
                    resultEstatus.Add(estatusIcons[0]);
                    resultEstatus.Add(Resources.SupplyTrack.PendingShipmentSP);
                    return resultEstatus;
                case "2":
                    resultEstatus.Add(estatusIcons[1]);
                    resultEstatus.Add(Resources.SupplyTrack.InTransitSPOP);
                    return resultEstatus;
                case "3":
                    resultEstatus.Add(estatusIcons[2]);
                    resultEstatus.Add(Resources.SupplyTrack.InPOS);
                    return resultEstatus;
                case "4":
                    resultEstatus.Add(estatusIcons[3]);
                    resultEstatus.Add(Resources.SupplyTrack.InTransitOPDAP);
                    return resultEstatus;
                case "5":
                    resultEstatus.Add(estatusIcons[4]);
                    resultEstatus.Add(Resources.SupplyTrack.InDAP);
                    return resultEstatus;
                case "6":
                    resultEstatus.Add(estatusIcons[5]);
                    resultEstatus.Add(Resources.SupplyTrack.DispatchProcess);
                    return resultEstatus;
                case "7.a":
                    resultEstatus.Add(estatusIcons[6]);
                    resultEstatus.Add(Resources.SupplyTrack.InTransitToFinalDestination);
                    return resultEstatus;
                case "7.b":
                    resultEstatus.Add(estatusIcons[7]);
                    resultEstatus.Add(Resources.SupplyTrack.InTransitPartiallyDelivered);
                    return resultEstatus;
                case "8":
                    resultEstatus.Add(estatusIcons[8]);
                    resultEstatus.Add(Resources.SupplyTrack.ShipmentsDelivered);
                    return resultEstatus;
                default:
                    return new List<string>();
            }

        }

        /// <summary>
        /// Reloads the shipment by id and draws the timeline in a fixed order: icons, progress bar,
        /// stage texts, and only then the truncation pass. Truncation must see the final texts and
        /// must run once: a second pass would find the shortened text within its limit, clear the
        /// tooltip and lose the full value.
        /// </summary>
        private void LoadTimeline(int IdShipmentTrafico)
        {
            LoginInfo objLogin = LoginInfo.CurrentLoginInfo;

            ShipmentTrafico objST = new ShipmentTraficoBLL(objLogin).SelectShipmentByID(IdShipmentTrafico);

            CargarIconos(objST);
            CargarBarraSeguimiento(objST);
            CargarInformacionTramo(objST);

            Etiquetascontooltip();
        }

        /// <summary>
        /// Sets up to seven stage icons from the list returned by StatusIconsTrafico, and acts only
        /// when that list has exactly nine entries; any other length leaves every icon as it was.
        /// An empty entry hides its image, and a non-empty one sets the URL and shows it with
        /// display:initial.
        /// </summary>
        private void CargarIconos(ShipmentTrafico objST)
        {
            LoginInfo objLogin = LoginInfo.CurrentLoginInfo;

            List<string> estatusIcons = new ShipmentTraficoBLL(objLogin).StatusIconsTrafico(objST.IdShipmentTrafico, objST.Status);

            if (estatusIcons.Count == 9)
            {
                if (!string.IsNullOrEmpty(estatusIcons[0]))
                {
                    imgIconoEstatusTrafico1.ImageUrl = estatusIcons[0];
                    imgIconoEstatusTrafico1.Style.Add("display", "initial");
                }
                else
                {
                    imgIconoEstatusTrafico1.Style.Add("display", "none");
                }


                if (!string.IsNullOrEmpty(estatusIcons[1]))
                {
                    imgIconoEstatusTrafico2.ImageUrl = estatusIcons[1];
                    imgIconoEstatusTrafico2.Style.Add("display", "initial");
                    // The air transport icon is drawn 25px wide and any other icon 22px; the same
                    // width rule is applied to the icons in the fourth and sixth slots.
                    if (estatusIcons[1].Equals("~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg"))
                    {
                        imgIconoEstatusTrafico2.Style.Add("width", "25px");
                    }
                    else
                    {
                        imgIconoEstatusTrafico2.Style.Add("width", "22px");
                    }
                }
                else
                {
                    imgIconoEstatusTrafico2.Style.Add("display", "none");
                }


                if (!string.IsNullOrEmpty(estatusIcons[2]))
                {
                    imgIconoEstatusTrafico3.ImageUrl = estatusIcons[2];
                    imgIconoEstatusTrafico3.Style.Add("display", "initial");
                }
                else
                {
                    imgIconoEstatusTrafico3.Style.Add("display", "none");
                }


                if (!string.IsNullOrEmpty(estatusIcons[3]))
                {
                    imgIconoEstatusTrafico4.ImageUrl = estatusIcons[3];
                    imgIconoEstatusTrafico4.Style.Add("display", "initial");
                    if (estatusIcons[3].Equals("~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg"))
                    {
                        imgIconoEstatusTrafico4.Style.Add("width", "25px");
                    }
                    else
                    {
                        imgIconoEstatusTrafico4.Style.Add("width", "22px");
                    }
                }
                else
                {
                    imgIconoEstatusTrafico4.Style.Add("display", "none");
                }


                // Entries 4 and 5 share imgIconoEstatusTrafico5. Entry 4 is used only while entry
                // 5 is empty, otherwise entry 5 takes its place, and the image is hidden when both
                // are empty.
                if (!string.IsNullOrEmpty(estatusIcons[4]) && string.IsNullOrEmpty(estatusIcons[5]))
                {
                    imgIconoEstatusTrafico5.ImageUrl = estatusIcons[4];
                    imgIconoEstatusTrafico5.Style.Add("display", "initial");
                }
                else
                {
                    if (!string.IsNullOrEmpty(estatusIcons[5]))
                    {
                        imgIconoEstatusTrafico5.ImageUrl = estatusIcons[5];
                        imgIconoEstatusTrafico5.Style.Add("display", "initial");
                    }
                    else
                    {
                        imgIconoEstatusTrafico5.Style.Add("display", "none");
                    }

                }


                // Entries 6 and 7 share imgIconoEstatusTrafico6 in the same way, with entry 7
                // taking precedence and the width rule applied to whichever one is shown.
                if (!string.IsNullOrEmpty(estatusIcons[6]) && string.IsNullOrEmpty(estatusIcons[7]))
                {
                    imgIconoEstatusTrafico6.ImageUrl = estatusIcons[6];
                    imgIconoEstatusTrafico6.Style.Add("display", "initial");
                    if (estatusIcons[6].Equals("~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg"))
                    {
                        imgIconoEstatusTrafico6.Style.Add("width", "25px");
                    }
                    else
                    {
                        imgIconoEstatusTrafico6.Style.Add("width", "22px");
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(estatusIcons[7]))
                    {
                        imgIconoEstatusTrafico6.ImageUrl = estatusIcons[7];
                        imgIconoEstatusTrafico6.Style.Add("display", "initial");
                        if (estatusIcons[7].Equals("~/WEB/Images/SVG_Dashboard/icono_trafico_Aereo.svg"))
                        {
                            imgIconoEstatusTrafico6.Style.Add("width", "25px");
                        }
                        else
                        {
                            imgIconoEstatusTrafico6.Style.Add("width", "22px");
                        }
                    }
                    else
                    {
                        imgIconoEstatusTrafico6.Style.Add("display", "none");
                    }

                }


                if (!string.IsNullOrEmpty(estatusIcons[8]))
                {
                    imgIconoEstatusTrafico7.ImageUrl = estatusIcons[8];
                    imgIconoEstatusTrafico7.Style.Add("display", "initial");
                }
                else
                {
                    imgIconoEstatusTrafico7.Style.Add("display", "none");
                }
            }

        }

        /// <summary>
        /// Draws the progress bar in two passes. All six segment images are hidden first,
        /// BarraSeguimientoTrafico marks every stage before the current one as passed, and the
        /// switch then styles the current stage. The status becomes a step count: numeric codes
        /// parse directly, "7.a" becomes 7 and "7.b" becomes 9, and any other text keeps the 0 left
        /// by the failed parse.
        /// </summary>
        private void CargarBarraSeguimiento(ShipmentTrafico objST)
        {
            imgTramoPE.Style.Add("display", "none");
            imgTramoPOS.Style.Add("display", "none");
            imgTramoPEPOS.Style.Add("display", "none");
            imgTramoPOSPDA.Style.Add("display", "none");
            imgTramoPDA.Style.Add("display", "none");
            imgTramoPDAPDF.Style.Add("display", "none");

            int valor;
            bool parseSucces = int.TryParse(objST.Status, out valor);

            if (!parseSucces)
            {
                if (objST.Status.Equals("7.a"))
                {
                    valor = 7;
                }
                else if (objST.Status.Equals("7.b"))
                {
                    valor = 9;
                }
            }

            // Passes one less than the step count, so only earlier stages are marked. For example,
            // status "3" gives 3 and the loop fills steps 1 and 2: first joint, first segment and
            // second joint. Case "3" below then adds the PEPOS segment and the POS joint. Status
            // "1" passes 0 and the loop does nothing.
            BarraSeguimientoTrafico(valor - 1);

            LoginInfo objLogin = LoginInfo.CurrentLoginInfo;

            // Overrides what the loop drew for the current stage. Cases "2", "4", "7.a" and "7.b"
            // use the barra_vertical_actual segment with an active circle. Cases "3", "5" and "6"
            // use the pasada segment with a yellow circle, and "8" uses the final segment. For
            // "7.b" the loop has already drawn imgTramoPDAPDF as passed and this case replaces it.
            // An unmatched code adds nothing, so with a count of 0 every segment stays hidden.
            switch (objST.Status)
            {
                case "1":
                    imgJointPE.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    break;
                case "2":
                    imgTramoPE.Style.Add("display", "initial");
                    imgTramoPE.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_actual.svg";
                    imgJointPEPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg"; ;
                    break;
                case "3":
                    imgTramoPEPOS.Style.Add("display", "initial");
                    imgTramoPEPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgJointPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_amarillo.svg";
                    break;
                case "4":
                    imgTramoPOS.Style.Add("display", "initial");
                    imgTramoPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_actual.svg";
                    imgJointPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    break;
                case "5":
                    imgTramoPOSPDA.Style.Add("display", "initial");
                    imgTramoPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgJointPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_amarillo.svg";
                    break;
                case "6":
                    imgTramoPOSPDA.Style.Add("display", "initial");
                    imgTramoPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgJointPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_amarillo.svg";
                    break;
                case "7.a":
                    imgTramoPDA.Style.Add("display", "initial");
                    imgTramoPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_actual.svg";
                    imgJointPDADF.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    break;
                case "7.b":
                    imgTramoPDAPDF.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_actual.svg";
                    imgTramoPDAPDF.Style.Add("display", "initial");
                    imgJointEnd.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    break;
                case "8":
                    imgTramoPDAPDF.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_final.svg";
                    imgTramoPDAPDF.Style.Add("display", "initial");
                    imgJointEnd.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    break;
            }
        }

        /// <summary>
        /// Marks steps 1 through Status as passed. Step 1 only activates the first joint; each
        /// later step shows its segment with the pasada bar and turns the next joint to the active
        /// circle. Steps 5 and 6 draw the same POSPDA segment, as do steps 8 and 9 for the last
        /// segment, so two status codes share each of those segments. A Status of zero or below
        /// skips the loop.
        /// </summary>
        public void BarraSeguimientoTrafico(int Status)
        {
            int loop = 1;

            List<string> estatusIconos = new List<string>();

            while (loop <= Status)
            {
                if (loop == 1)
                {
                    imgJointPE.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    loop++;
                }
                else if (loop == 2)
                {
                    imgTramoPE.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgTramoPE.Style.Add("display", "initial");
                    imgJointPEPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    loop++;
                }
                else if (loop == 3)
                {
                    imgTramoPEPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgTramoPEPOS.Style.Add("display", "initial");
                    imgJointPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    loop++;
                }
                else if (loop == 4)
                {
                    imgTramoPOS.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgTramoPOS.Style.Add("display", "initial");
                    imgJointPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    loop++;
                }
                else if (loop == 5 || loop == 6)
                {
                    imgTramoPOSPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgTramoPOSPDA.Style.Add("display", "initial");
                    imgJointPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    loop++;
                }

                else if (loop == 7)
                {
                    imgTramoPDA.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgTramoPDA.Style.Add("display", "initial");
                    imgJointPDADF.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    loop++;
                }
                else if (loop == 8 || loop == 9)
                {
                    imgTramoPDAPDF.ImageUrl = "~/WEB/Images/SVG_Dashboard/barra_vertical_pasada.svg";
                    imgTramoPDAPDF.Style.Add("display", "initial");
                    imgJointEnd.ImageUrl = "~/WEB/Images/SVG_Dashboard/circulo_activo.svg";
                    loop++;
                }
            }


        }

        /// <summary>
        /// Loads the texts of each stage the shipment has reached. The culture comes from
        /// Session["culture"], which must be set: any value containing "en" becomes en-US and
        /// anything else es-MX. GetInfoTramosTrafico returns one DataSet whose tables are taken by
        /// position, so these indexes must stay in step with that query. Each status adds one
        /// loader on top of the previous ones, and a null DataSet or an unmatched status loads
        /// nothing.
        /// </summary>
        private void CargarInformacionTramo(ShipmentTrafico objST)
        {
            LoginInfo objLogin = LoginInfo.CurrentLoginInfo;
            string culture = Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";
            DataSet ds = new ShipmentTraficoBLL(objLogin).GetInfoTramosTrafico(objST.IdShipmentTrafico, culture, "ALL");

            if (ds != null)
            {
                string estatus = objST.Status;

                if (estatus.Equals("1"))
                {
                    // Tables by loader: CargarTramoPE gets 16, 1, 2 and 3; CargarTramoPEPOS 4 and
                    // 5; CargarTramoPOS 6; CargarTramoPOSPDA 7 and 8; CargarTramosPDA 9, 10, 11
                    // and 14; CargarTramosPDADF 13 and 8; CargarTramoDF 15. CargarTramoPE always
                    // runs first because CargarTramoPEPOS checks whether it left
                    // lblEntidadUbicacionPEV empty. The flag passed to it is true for operation
                    // type 'I'.
                    CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I' ? true : false);
                }
                else if (estatus.Equals("2"))
                {
                    CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I' ? true : false);
                    CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico);
                }
                else if (estatus.Equals("3"))
                {
                    CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I' ? true : false);
                    CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico);
                    CargarTramoPOS(ds.Tables[6]);
                }
                else if (estatus.Equals("4"))
                {
                    CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I' ? true : false);
                    CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico);

                    CargarTramoPOS(ds.Tables[6]);
                    CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico);
                }
                else if (estatus.Equals("5") || estatus.Equals("6"))
                {

                    CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I' ? true : false);
                    CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico);
                    CargarTramoPOS(ds.Tables[6]);
                    CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico);
                    CargarTramosPDA(ds.Tables[9], ds.Tables[10], ds.Tables[11], ds.Tables[14], objST.IdShipmentTrafico);
                }
                else if (estatus.Equals("7.a"))
                {
                    CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I' ? true : false);
                    CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico);
                    CargarTramoPOS(ds.Tables[6]);
                    CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico);

                    CargarTramosPDA(ds.Tables[9], ds.Tables[10], ds.Tables[11], ds.Tables[14], objST.IdShipmentTrafico);
                    // CargarTramosPDADF receives table 8, the same table CargarTramoPOSPDA uses
                    // for its equipment.
                    CargarTramosPDADF(ds.Tables[13], ds.Tables[8], objST.IdShipmentTrafico);
                }
                else if (estatus.Equals("8") || estatus.Equals("7.b"))
                {
                    // Statuses "8" and "7.b" load every section, including the final destination
                    // from table 15.
                    CargarTramoPE(ds.Tables[16], ds.Tables[1], ds.Tables[2], ds.Tables[3], objST.OperationType == 'I' ? true : false);
                    CargarTramoPEPOS(ds.Tables[4], ds.Tables[5], objST.IdShipmentTrafico);
                    CargarTramoPOS(ds.Tables[6]);
                    CargarTramoPOSPDA(ds.Tables[7], ds.Tables[8], objST.IdShipmentTrafico);
                    CargarTramosPDA(ds.Tables[9], ds.Tables[10], ds.Tables[11], ds.Tables[14], objST.IdShipmentTrafico);
                    CargarTramosPDADF(ds.Tables[13], ds.Tables[8], objST.IdShipmentTrafico);
                    CargarTramoDF(ds.Tables[15], objST.IdShipmentTrafico);
                }
            }
        }

        /// <summary>
        /// Fills the origin entity, ship-from and location labels. One supplier row gives its
        /// ShipmentOf text, several rows give the Various caption, and none gives an empty text.
        /// Ship-from follows the same count rule with a "ShipFrom: " prefix, but a single row with
        /// an empty value leaves that label unchanged. Unless the location table has exactly one
        /// row, all three labels are hidden whatever text they received.
        /// </summary>
        private void CargarTramoPE(DataTable Proveedores, DataTable ShipFrom, DataTable UbiDir, DataTable PO, bool tipo)
        {
            if (Proveedores.Rows.Count == 1)
            {
                if (!string.IsNullOrEmpty(Proveedores.Rows[0]["ShipmentOf"].ToString()))
                {
                    lblEntidadUbicacionPEV.Text = Proveedores.Rows[0]["ShipmentOf"].ToString();
                }
                else
                {
                    lblEntidadUbicacionPEV.Text = string.Empty;
                }
            }
            else if (Proveedores.Rows.Count > 1)
            {
                lblEntidadUbicacionPEV.Text = Resources.SupplyTrack.Various;
            }
            else
            {
                lblEntidadUbicacionPEV.Text = string.Empty;
            }


            if (ShipFrom.Rows.Count == 1)
            {
                if (!string.IsNullOrEmpty(ShipFrom.Rows[0]["ShipFrom"].ToString()))
                {
                    lblEntidadShipFrom.Text = Resources.SupplyTrack.ShipFrom + ": " + ShipFrom.Rows[0]["ShipFrom"].ToString();
                }
            }
            else if (ShipFrom.Rows.Count > 1)
            {
                lblEntidadShipFrom.Text = Resources.SupplyTrack.ShipFrom + ": " + Resources.SupplyTrack.Various;
            }
            else
            {
                lblEntidadShipFrom.Text = string.Empty;
            }

            if (UbiDir.Rows.Count == 1)
            {
                lblUbicacionGeoPEV.Text = !string.IsNullOrEmpty(UbiDir.Rows[0]["UbicacionGeo"].ToString()) ? UbiDir.Rows[0]["UbicacionGeo"].ToString() : null;
            }
            else
            {
                lblEntidadShipFrom.Style.Add("display", "none");
                lblEntidadUbicacionPEV.Style.Add("display", "none");
                lblUbicacionGeoPEV.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Fills the first transit section. Its labels and equipment button start hidden; a single
        /// main row shows the entity, the guide and, when present, the shipment date. The equipment
        /// table gives one number inline or, with several rows, an "Equipment: " caption and a
        /// button calling AbrirDlgEquipos with the 'EQPEPOS' key. It ends by filling the origin
        /// entity when CargarTramoPE left it empty.
        /// </summary>
        private void CargarTramoPEPOS(DataTable TramoPEPO, DataTable TramoPEPOEquipos, int IdShipmentTrafico)
        {
            imgbtnEquipoPEPOS.Style.Add("display", "none");

            lblEmbarcadoPEPOSV.Style.Add("display", "none");
            lblEmbarcadoPEPOS.Style.Add("display", "none");
            lblGuiaPEPOSV.Style.Add("display", "none");

            if (TramoPEPO.Rows.Count == 1)
            {
                lblGuiaPEPOSV.Style.Add("display", "inline-block");

                // Entidad
                lblEntidadUbicacionPEPOSV.Text = !string.IsNullOrEmpty(TramoPEPO.Rows[0]["PEPOSENTIDAD"].ToString()) ? TramoPEPO.Rows[0]["PEPOSENTIDAD"].ToString() : null;

                // Guia
                if (!string.IsNullOrEmpty(TramoPEPO.Rows[0]["GUIA"].ToString()))
                {
                    // Joins GUIA and GUIAHOUSE with " / " when both are present, so "G1" and "H7"
                    // give "G1 / H7". Otherwise whichever one exists is shown; with neither, the
                    // label is made visible with its previous text.
                    if (!string.IsNullOrEmpty(TramoPEPO.Rows[0]["GUIAHOUSE"].ToString()))
                    {
                        lblGuiaPEPOSV.Text = TramoPEPO.Rows[0]["GUIA"].ToString() + " / " + TramoPEPO.Rows[0]["GUIAHOUSE"].ToString();
                    }
                    else
                    {
                        lblGuiaPEPOSV.Text = TramoPEPO.Rows[0]["GUIA"].ToString();
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(TramoPEPO.Rows[0]["GUIAHOUSE"].ToString()))
                    {
                        lblGuiaPEPOSV.Text = TramoPEPO.Rows[0]["GUIAHOUSE"].ToString();
                    }
                }

                string FechaEmbarcado = string.Empty;

                // Embarcado
                if (!string.IsNullOrEmpty(TramoPEPO.Rows[0]["FECHAEMBARQUE"].ToString()))
                {
                    DateTime FEmbarcado = Convert.ToDateTime(TramoPEPO.Rows[0]["FECHAEMBARQUE"].ToString());
                    // Dates here and in the later sections are written as the culture's short date
                    // followed by a 24-hour HH:mm time.
                    FechaEmbarcado = FEmbarcado.ToShortDateString() + " " + FEmbarcado.ToString("HH:mm");
                    lblEmbarcadoPEPOSV.Text = FechaEmbarcado;
                    lblEmbarcadoPEPOS.Style.Add("display", "inline-block");
                    lblEmbarcadoPEPOS.Text = Resources.SupplyTrack.DashboardEmbarcado;
                    lblEmbarcadoPEPOSV.Style.Add("display", "inline-block");
                }
            }
            else
            {
                lblGuiaPEPOSV.Style.Add("display", "none");
                lblEmbarcadoPEPOSV.Style.Add("display", "none");
            }

            if (TramoPEPOEquipos.Rows.Count == 1)
            {
                lblEquipoPEPOSV.Text = Resources.SupplyTrack.Equipment + ": " + (!string.IsNullOrEmpty(TramoPEPOEquipos.Rows[0]["EquipmentNumberPEPOS"].ToString()) ? TramoPEPOEquipos.Rows[0]["EquipmentNumberPEPOS"].ToString() : null);
                lblEquipoPEPOSV.Style.Add("display", "inline-block");
            }
            else if (TramoPEPOEquipos.Rows.Count > 1)
            {
                imgbtnEquipoPEPOS.Style.Add("display", "inline-block");
                lblEquipoPEPOSV.Style.Add("display", "inline-block");
                lblEquipoPEPOSV.Text = Resources.SupplyTrack.Equipment + ": ";
                imgbtnEquipoPEPOS.OnClientClick = "AbrirDlgEquipos(" + IdShipmentTrafico + ",'EQPEPOS');return false;";

            }
            else
            {
                lblEquipoPEPOSV.Style.Add("display", "none");
            }

            // Fallback for the origin entity: it runs only when CargarTramoPE set
            // lblEntidadUbicacionPEV to an empty string. The shipper reference linked to the
            // shipment's PEPO record then supplies ShipmentOf. Nothing changes without a PEPO
            // record or when its shipper reference id is null. The label stays hidden if
            // CargarTramoPE hid it.
            if (lblEntidadUbicacionPEV.Text == "")
            {
                //Consultar el Shipper Reference relacionado al Shipment
                //Si existe, sustituir datos

                LoginInfo objLogin = LoginInfo.CurrentLoginInfo;
                ShipmentTraficoPEPOBLL objShipmentTraficoPEPO = new ShipmentTraficoPEPOBLL(objLogin);
                ShipmentTraficoPEPO objST = new ShipmentTraficoPEPO();


                if (IdShipmentTrafico > 0 && objShipmentTraficoPEPO.ExistsShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico))
                {
                    objST = objShipmentTraficoPEPO.SelectShipmentTraficoPEPOByIdShipmentTrafico(IdShipmentTrafico);

                    if (objST.IdShipperReferences != null)
                    {

                        ShipperReferenceBLL shrefer = new ShipperReferenceBLL(objLogin);
                        Objects.ShipperReference shref = new Objects.ShipperReference();

                        shref = shrefer.SelectShipmentOfById((int)objST.IdShipperReferences);
                        lblEntidadUbicacionPEV.Text = shref.ShipmentOf;
                    }
                }
            }

        }

        /// <summary>
        /// Shows the POS location from the single row of its table; zero or several rows hide the
        /// label.
        /// </summary>
        private void CargarTramoPOS(DataTable TramoPOS)
        {
            if (TramoPOS.Rows.Count == 1)
            {
                lblUbicacionGeoPOSV.Text = !string.IsNullOrEmpty(TramoPOS.Rows[0]["UbiGeoPOS"].ToString()) ? TramoPOS.Rows[0]["UbiGeoPOS"].ToString() : null;
            }
            else
            {
                lblUbicacionGeoPOSV.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Fills the second transit section after clearing the arrival caption and value, emptying
        /// the equipment text and hiding those controls and the equipment button. A single row
        /// gives the entity from LINEATRASPORTE and either the arrival date, when FECHAARRIBO is
        /// set, or else the ETA, with the caption switched to match. The equipment table follows
        /// the same one-or-many rule as the first transit, with the 'EQPOPDA' key.
        /// </summary>
        private void CargarTramoPOSPDA(DataTable TramoPOSPDA, DataTable TramoPOSPDAEquipos, int IdShipmentTrafico)
        {
            lblArriboPOSPDAV.Text = lblArriboPOSPDA.Text = lblArriboPOSPDAV.Text = string.Empty;

            lblEquipoPOSPDAV.Text = "";

            imgbtnEquiposPOSPDA.Style.Add("display", "none");

            lblArriboPOSPDA.Style.Add("display", "none");
            lblEquipoPOSPDAV.Style.Add("display", "none");

            lblArriboPOSPDAV.Style.Add("display", "none");


            if (TramoPOSPDA.Rows.Count == 1)
            {
                //Entidad
                lblEntidadUbicacionPOSPDAV.Text = !string.IsNullOrEmpty(TramoPOSPDA.Rows[0]["LINEATRASPORTE"].ToString()) ? TramoPOSPDA.Rows[0]["LINEATRASPORTE"].ToString() : null;

                //Fecha Arribo
                if (!string.IsNullOrEmpty(TramoPOSPDA.Rows[0]["FECHAARRIBO"].ToString()))
                {
                    lblArriboPOSPDA.Style.Add("display", "inline-block");
                    lblArriboPOSPDA.Text = Resources.SupplyTrack.DashboardFechaArribo;

                    DateTime arr = Convert.ToDateTime(TramoPOSPDA.Rows[0]["FECHAARRIBO"].ToString());
                    string FechaArribo = arr.ToShortDateString() + " " + arr.ToString("HH:mm");
                    lblArriboPOSPDAV.Style.Add("display", "inline-block");
                    lblArriboPOSPDAV.Text = FechaArribo;
                }
                else if (!string.IsNullOrEmpty(TramoPOSPDA.Rows[0]["ETA"].ToString()))
                {
                    lblArriboPOSPDA.Style.Add("display", "inline-block");
                    lblArriboPOSPDA.Text = Resources.SupplyTrack.ETA + ":";

                    DateTime eta = Convert.ToDateTime(TramoPOSPDA.Rows[0]["ETA"].ToString());
                    string ETA = eta.ToShortDateString() + " " + eta.ToString("HH:mm");
                    lblArriboPOSPDAV.Style.Add("display", "inline-block");
                    lblArriboPOSPDAV.Text = ETA;
                }

            }
            else
            {
                // lblUbicacionGeoPOSPDAV is also written by CargarTramosPDA, which runs after this
                // method for statuses "5", "6", "7.a", "7.b" and "8". Clearing it here therefore
                // only lasts when that later call finds no single PDA row.
                lblEntidadUbicacionPOSPDAV.Text = "";
                lblUbicacionGeoPOSPDAV.Text = "";
            }

            //Equpos
            if (TramoPOSPDAEquipos.Rows.Count == 1)
            {
                lblEquipoPOSPDAV.Style.Add("display", "inline-block");
                lblEquipoPOSPDAV.Style.Add("display", "inline-block");
                lblEquipoPOSPDAV.Text = Resources.SupplyTrack.Equipment + ": " + (!string.IsNullOrEmpty(TramoPOSPDAEquipos.Rows[0]["EquipmentNumberPOSPDA"].ToString()) ? TramoPOSPDAEquipos.Rows[0]["EquipmentNumberPOSPDA"].ToString() : null);
            }
            else if (TramoPOSPDAEquipos.Rows.Count > 1)
            {
                lblEquipoPOSPDAV.Style.Add("display", "inline-block");

                lblEquipoPOSPDAV.Text = Resources.SupplyTrack.Equipment + ": ";

                imgbtnEquiposPOSPDA.Style.Add("display", "inline-block");
                imgbtnEquiposPOSPDA.OnClientClick = "AbrirDlgEquipos(" + IdShipmentTrafico + ",'EQPOPDA');return false;";
            }
            else
            {
                lblEquipoPOSPDAV.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Fills the PDA section. It first clears and hides its texts and the pedimento and events
        /// buttons. For a single PDA row it then writes the entity, the two locations and the
        /// warehouse date from FECHADFI. UbiGeoPDA goes to lblUbicacionGeoPOSPDAV, a label of the
        /// previous section.
        /// </summary>
        private void CargarTramosPDA(DataTable TramoPDA, DataTable TramoPDAPedimentos, DataTable TramoPDAEventos, DataTable Aduanamientos, int IdShipmentTrafico)
        {
            lblUbicacionGeoPDA.Text = lblEntidadUbicacionPDAV.Text = "";
            lblFechaBodegaPDAV.Text = lblFechaBodegaPDA.Text = "";
            lblEventosPDAV.Text = lblPedimentoPDA.Text = "";

            imgbtnPedimentosPDA.Style.Add("display", "none");
            imgbtnEventosPDA.Style.Add("display", "none");

            lblFechaBodegaPDA.Style.Add("display", "none");
            lblFechaBodegaPDAV.Style.Add("display", "none");
            lblPedimentoPDA.Style.Add("display", "none");
            lbtnPedimentoPDAV.Style.Add("display", "none");

            lblEventosPDAV.Style.Add("display", "none");

            if (TramoPDA.Rows.Count == 1)
            {
                lblEntidadUbicacionPDAV.Text = !string.IsNullOrEmpty(TramoPDA.Rows[0]["PDAENTIDAD"].ToString()) ? TramoPDA.Rows[0]["PDAENTIDAD"].ToString() : null;
                lblUbicacionGeoPDA.Text = !string.IsNullOrEmpty(TramoPDA.Rows[0]["UbiGeO"].ToString()) ? TramoPDA.Rows[0]["UbiGeO"].ToString() : null;
                lblUbicacionGeoPOSPDAV.Text = !string.IsNullOrEmpty(TramoPDA.Rows[0]["UbiGeoPDA"].ToString()) ? TramoPDA.Rows[0]["UbiGeoPDA"].ToString() : null;



                if (!string.IsNullOrEmpty(TramoPDA.Rows[0]["FECHADFI"].ToString()))
                {
                    lblFechaBodegaPDA.Style.Add("display", "inline-block");
                    lblFechaBodegaPDA.Text = Resources.SupplyTrack.DashboardTraficoDateDFI;

                    DateTime fecDFI = Convert.ToDateTime(TramoPDA.Rows[0]["FECHADFI"].ToString());
                    string fecDFI1 = fecDFI.ToShortDateString() + " " + fecDFI.ToString("HH:mm");
                    lblFechaBodegaPDAV.Style.Add("display", "inline-block");
                    lblFechaBodegaPDAV.Text = fecDFI1;
                }
            }

            // One pedimento row becomes a link to Prepedimento.aspx opening in a new tab, carrying
            // the row's IdPrepedimento and TipoOperacion. Several rows show only the caption and a
            // button calling AbrirDlgPedimentos, and no rows keep everything hidden.
            if (TramoPDAPedimentos.Rows.Count == 1)
            {
                lblPedimentoPDA.Style.Add("display", "inline-block");
                lblPedimentoPDA.Text = Resources.SupplyTrack.Pediment_Only + ":";
                lbtnPedimentoPDAV.Text = TramoPDAPedimentos.Rows[0]["NumeroPedimento"].ToString();
                lbtnPedimentoPDAV.Style.Add("display", "inline-block");
                lbtnPedimentoPDAV.Attributes.Add("href", ApplicationSettings.SiteAddress + string.Format("/Formas/Prepedimento.aspx?IdPrepedimento={0}&IdTipoOperacion={1}",
                     TramoPDAPedimentos.Rows[0]["IdPrepedimento"].ToString(),
                     TramoPDAPedimentos.Rows[0]["TipoOperacion"].ToString()));
                lbtnPedimentoPDAV.Attributes.Add("target", "_blank");

            }
            else if (TramoPDAPedimentos.Rows.Count > 1)
            {
                lblPedimentoPDA.Style.Add("display", "inline-block");
                lblPedimentoPDA.Text = Resources.SupplyTrack.Pediment_Only + ":";
                imgbtnPedimentosPDA.OnClientClick = "AbrirDlgPedimentos(" + IdShipmentTrafico + ");return false;";
                imgbtnPedimentosPDA.Style.Add("display", "inline-block");
            }

            // Events are loaded last because they reuse lblEventosPDA and lblEventosPDAV, which
            // the reset above emptied or hid.
            CargarEventosPDA(TramoPDAEventos, Aduanamientos, IdShipmentTrafico);
        }

        /// <summary>
        /// Fills the last transit section. With one row it shows the cargo order link, guide, ETA,
        /// receipt and equipment. With several rows it shows only a cargo order caption and a
        /// button calling AbrirDlgCargoOrder. With none it hides the ETA, the guide label and the
        /// button.
        /// </summary>
        private void CargarTramosPDADF(DataTable TramoPDADF, DataTable TramoPOSPDAEquipos, int IdShipmentTrafico)
        {
            imgbtnOrdenCargaPDADF.Style.Add("display", "none");
            imgbtnEquipoPDADF.Style.Add("display", "none");

            lblRecibioV.Text = "";
            lblEquipoPDADFV.Style.Add("display", "none");

            if (TramoPDADF.Rows.Count == 1)
            {
                if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["ORDEN"].ToString()))
                {
                    lblNumeroOrdenPDADF.Text = Resources.SupplyTrack.CargoOrderN + ":";

                    lblNumeroOrdenPDADFV.Text = TramoPDADF.Rows[0]["ORDEN"].ToString();
                    // The order link opens Pag_CargoOrder.aspx with the row's OperationType and
                    // IdCargoOrder and RefreshParent=false, and "return false" stops the postback.
                    lblNumeroOrdenPDADFV.OnClientClick = "window.open('" + ApplicationSettings.SiteAddress + string.Format(@"/WEB/Forms/Pag_CargoOrder.aspx?OperationType={0}&Id={1}&RefreshParent={2}",
                        TramoPDADF.Rows[0]["OperationType"].ToString(),
                        TramoPDADF.Rows[0]["IdCargoOrder"].ToString(), "false") + "',' _blank');return false;";
                    lblNumeroOrdenPDADF.Style.Add("display", "inline-block");
                    lblNumeroOrdenPDADFV.Style.Add("display", "inline-block");

                }
                else
                {
                    lblNumeroOrdenPDADF.Style.Add("display", "none");
                    lblNumeroOrdenPDADFV.Style.Add("display", "none");
                }

                if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["GUIA"].ToString()))
                {
                    lblOrdenCargaPDADFV.Text = Resources.SupplyTrack.CheckGuideNumber + " : " + TramoPDADF.Rows[0]["GUIA"].ToString();
                }
                else
                {
                    lblOrdenCargaPDADFV.Text = string.Empty;
                }

                if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["ETA"].ToString()))
                {
                    DateTime eta = Convert.ToDateTime(TramoPDADF.Rows[0]["ETA"].ToString());
                    string ETA = eta.ToShortDateString() + " " + eta.ToString("HH:mm");
                    lblETAPDADFV.Text = "ETA: " +ETA;
                }

                // The receipt line is written only when ReceivedBy is set. Its date part stays
                // empty when FECHARECIBO is missing, giving the DashboardRecibio caption, the
                // receiver and a trailing " - ".
                if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["ReceivedBy"].ToString()))
                {
                    string fecRecibido = string.Empty;

                    if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["FECHARECIBO"].ToString()))
                    {
                        DateTime rec = Convert.ToDateTime(TramoPDADF.Rows[0]["FECHARECIBO"].ToString());
                        fecRecibido = rec.ToShortDateString() + " " + (!string.IsNullOrEmpty(rec.ToString("HH:mm")) ? rec.ToString("HH:mm") : "");
                    }

                    lblRecibioV.Text = Resources.SupplyTrack.DashboardRecibio + " " + TramoPDADF.Rows[0]["ReceivedBy"].ToString() + " - " + fecRecibido;
                }

                if (TramoPDADF.Rows.Count == 1)
                {
                    // Equipment is shown as type and number joined by '/' only when both TEQUIPO
                    // and NOEQUIPO are present; otherwise the label stays hidden from the reset
                    // above.
                    if (!string.IsNullOrEmpty(TramoPDADF.Rows[0]["TEQUIPO"].ToString()) && !string.IsNullOrEmpty(TramoPDADF.Rows[0]["NOEQUIPO"].ToString()))
                    {
                        lblEquipoPDADFV.Style.Add("display", "inline-block");
                        lblEquipoPDADFV.Text = Resources.SupplyTrack.Equipment + ": " + TramoPDADF.Rows[0]["TEQUIPO"].ToString() + '/' + TramoPDADF.Rows[0]["NOEQUIPO"].ToString();
                    }
                }
                else if (TramoPDADF.Rows.Count > 1)
                {
                    lblEquipoPDADFV.Style.Add("display", "inline-block");
                    lblEquipoPDADFV.Text = Resources.SupplyTrack.Equipment + ": ";

                    imgbtnEquipoPDADF.Style.Add("display", "inline-block");
                    imgbtnEquipoPDADF.OnClientClick = "AbrirDlgEquipos(" + IdShipmentTrafico + ",'EQPDADF');return false;";
                }
                else
                {
                    lblEquipoPDADFV.Style.Add("display", "none");
                }
            }
            else if (TramoPDADF.Rows.Count > 1)
            {
                imgbtnOrdenCargaPDADF.OnClientClick = "AbrirDlgCargoOrder(" + IdShipmentTrafico + ");return false;";
                imgbtnOrdenCargaPDADF.Style.Add("display", "inline-block");
                lblOrdenCargaPDADFV.Style.Add("display", "inline-block");
                lblOrdenCargaPDADFV.Text = Resources.SupplyTrack.CargoOrderN + ": ";
            }
            else
            {
                lblETAPDADFV.Style.Add("display", "none");
                lblOrdenCargaPDADFV.Style.Add("display", "none");
                imgbtnOrdenCargaPDADF.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Fills the final destination. One row shows the location with the FinalDestination prefix
        /// and the entity, and hides the cargo order controls. Several rows show the cargo order
        /// caption and a button calling AbrirDlgCargoOrder instead and hide the location labels. No
        /// rows hide all four controls.
        /// </summary>
        private void CargarTramoDF(DataTable DFUbiGeo, int IdShipmentTrafico)
        {
            if (DFUbiGeo.Rows.Count == 1)
            {
                lblUbicacionGeoDFV.Text = !string.IsNullOrEmpty(DFUbiGeo.Rows[0]["UbiGeO"].ToString()) ? Resources.SupplyTrack.FinalDestination + ": " + DFUbiGeo.Rows[0]["UbiGeO"].ToString() : null;
                lblUbicacionGeoDFV.Style.Add("display", "inline-block");

                lblEntidadUbicacionDFV.Text = DFUbiGeo.Rows[0]["ENTIDAD"].ToString();
                lblEntidadUbicacionDFV.Style.Add("display", "inline-block");

                imgbtnOrdenCargaDFV.Style.Add("display", "none");
                lblOrdenCargaDFV.Style.Add("display", "none");
            }
            else if (DFUbiGeo.Rows.Count > 1)
            {
                imgbtnOrdenCargaDFV.Style.Add("display", "inline-block");
                lblOrdenCargaDFV.Style.Add("display", "inline-block");

                imgbtnOrdenCargaDFV.OnClientClick = "AbrirDlgCargoOrder(" + IdShipmentTrafico + ");return false;";
                lblOrdenCargaDFV.Text = Resources.SupplyTrack.CargoOrderN + ": ";
                lblEntidadUbicacionDFV.Style.Add("display", "none");
                lblUbicacionGeoDFV.Style.Add("display", "none");
            }
            else
            {
                lblEntidadUbicacionDFV.Style.Add("display", "none");
                lblUbicacionGeoDFV.Style.Add("display", "none");
                lblOrdenCargaDFV.Style.Add("display", "none");
                imgbtnOrdenCargaDFV.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// Shows the earliest PDA event with its date and a button for the full list. It runs only
        /// when the events table has exactly one row or the customs table has any rows. With two or
        /// more event rows and no customs row nothing happens here, leaving lblEventosPDAV and the
        /// button as CargarTramosPDA left them.
        /// </summary>
        public void CargarEventosPDA(DataTable TramoPDAEventos, DataTable Aduanamientos, int IdShipmentTrafico)
        {
            try
            {
                // Any exception in this method, such as a missing Session["culture"], a missing
                // column or a value that does not convert to a date, is caught and hides the three
                // events controls.
                string culture = Session["culture"].ToString().Contains("en") ? "en-US" : "es-MX";

                if (TramoPDAEventos.Rows.Count == 1 || Aduanamientos.Rows.Count > 0)
                {
                    #region asd
                    IList<EventoPDA> lstFechasEventos = new List<EventoPDA>();

                    // Only the first customs row counts, through its FechaModulacion date.
                    if (Aduanamientos.Rows.Count > 0)
                    {
                        EventoPDA evto = new EventoPDA();
                        evto.Evento = Resources.SupplyTrack.CustomsClearance + ": ";
                        evto.FechaOrdenar = Convert.ToDateTime(Aduanamientos.Rows[0]["FechaModulacion"]);
                        lstFechasEventos.Add(evto);
                    }

                    for (int i = 0; i < TramoPDAEventos.Rows.Count; i++)
                    {
                        EventoPDA evto = new EventoPDA();

                        // Each non-empty date column of every event row adds one entry with its
                        // own caption, so a single row can contribute up to eleven entries.
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["LLEGADAMERCANCIA"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["LLEGADAMERCANCIA"].ToString());
                            evto.Evento = Resources.SupplyTrack.DashboardLlegadaMercancia;
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["DOCCOMPLETOS"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["DOCCOMPLETOS"].ToString());
                            evto.Evento = Resources.SupplyTrack.DocumentReceptionDate + ": ";
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["SOLICITUDPREVIO"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["SOLICITUDPREVIO"].ToString());
                            evto.Evento = Resources.SupplyTrack.ApplicationDatePrevio + ": ";
                            lstFechasEventos.Add(evto);
                        }

                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["PREVIO"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["PREVIO"].ToString());
                            evto.Evento = Resources.SupplyTrack.PrevioDate + ": ";
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["SOLICITUDANTICIPO"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["SOLICITUDANTICIPO"].ToString());
                            evto.Evento = Resources.SupplyTrack.DashboardSolicitudAnticipo;
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["RECINTOFISCALIZADO"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["RECINTOFISCALIZADO"].ToString());
                            evto.Evento = Resources.SupplyTrack.DashboardRecintoFiscalizado + ": ";
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["REVALIDACIONBL"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["REVALIDACIONBL"].ToString());
                            evto.Evento = Resources.SupplyTrack.DashboardRevalidacionBL;
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["PEDIMENTOPAGADO"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["PEDIMENTOPAGADO"].ToString());
                            evto.Evento = Resources.SupplyTrack.PaidPedimento;
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["REMESACONCLUIDA"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["REMESACONCLUIDA"].ToString());
                            evto.Evento = Resources.SupplyTrack.LastRemesa;
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["CITADESPACHO"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["CITADESPACHO"].ToString());
                            evto.Evento = Resources.SupplyTrack.DispatchAppoiment;
                            lstFechasEventos.Add(evto);
                        }
                        if (!string.IsNullOrEmpty(TramoPDAEventos.Rows[i]["DESCONSOLIDACION"].ToString()))
                        {
                            evto = new EventoPDA();
                            evto.FechaOrdenar = Convert.ToDateTime(TramoPDAEventos.Rows[i]["DESCONSOLIDACION"].ToString());
                            evto.Evento = Resources.SupplyTrack.Desconsolidacion;
                            lstFechasEventos.Add(evto);
                        }

                    }

                    if (lstFechasEventos != null)
                    {
                        if (lstFechasEventos.Count > 0)
                        {
                            // Ascending sort by date, so First() is the earliest event; ties keep
                            // the order they were added in, because LINQ orderby is stable.
                            lstFechasEventos = (from e in lstFechasEventos orderby e.FechaOrdenar select e).ToList();

                            // Fecha y hora
                            if (culture == "es-MX")
                            {
                                // es-MX writes the day first and en-US the month first, both with
                                // a 24-hour time; the result is always 16 characters, which the
                                // width arithmetic below relies on.
                                lblEventosPDAV.Text = lstFechasEventos.First().FechaOrdenar.ToString("dd/MM/yyyy HH:mm");
                            }
                            else
                            {
                                lblEventosPDAV.Text = lstFechasEventos.First().FechaOrdenar.ToString("MM/dd/yyyy HH:mm");
                            }

                            // concepto
                            lblEventosPDA.Text = lstFechasEventos.First().Evento;

                            // The full caption and date are captured before any truncation, so
                            // both tooltips can show them whole; the tooltips set below replace
                            // the ones AgregarTooltip assigns.
                            string txttotal = lblEventosPDA.Text + lblEventosPDAV.Text;

                            // Caption and date share about 46 characters. A caption of 45 or more
                            // hides the date and is cut only when longer than 45. Otherwise the
                            // date gets what is left, but never less than 4. For example, a
                            // 30-character caption leaves 16, which fits the date. A 40-character
                            // caption leaves 6, so the date becomes its first 2 characters plus
                            // "...". A 44-character caption leaves 2, raised to 4, so the date
                            // shows only "...".
                            if (lblEventosPDA.Text.Length >= 45)
                            {
                                this.AgregarTooltip(lblEventosPDA, 45);

                                lblEventosPDA.Style.Add("display", "inline-block");
                                lblEventosPDAV.Style.Add("display", "none");

                                lblEventosPDA.ToolTip = txttotal;
                            }
                            else
                            {
                                int numr = 46 - lblEventosPDA.Text.Length;

                                // The floor of 4 keeps AgregarTooltip's Substring(0, p - 4) from
                                // getting a negative length.
                                if (numr > 4)
                                {
                                    this.AgregarTooltip(lblEventosPDAV, numr);
                                }
                                else
                                {
                                    this.AgregarTooltip(lblEventosPDAV, 4);
                                }
                                lblEventosPDA.Style.Add("display", "inline-block");
                                lblEventosPDAV.Style.Add("display", "inline-block");
                                lblEventosPDA.ToolTip = txttotal;
                                lblEventosPDAV.ToolTip = txttotal;
                            }

                            imgbtnEventosPDA.Style.Add("display", "inline-block");

                            // The events button calls AbrirDlgEventos for the shipment, and
                            // "return false" stops the ImageButton postback.
                            imgbtnEventosPDA.OnClientClick = "AbrirDlgEventos(" + IdShipmentTrafico + ");return false;";
                        }
                        else
                        {
                            lblEventosPDA.Text = "";
                            lblEventosPDA.Style.Add("display", "none");
                            lblEventosPDAV.Style.Add("display", "none");
                            imgbtnEventosPDA.Style.Add("display", "none");
                        }
                    }
                    else
                    {
                        lblEventosPDA.Text = "";
                        lblEventosPDA.Style.Add("display", "none");
                        lblEventosPDAV.Style.Add("display", "none");
                        imgbtnEventosPDA.Style.Add("display", "none");
                    }
                    #endregion
                }
            }
            catch (Exception)
            {
                imgbtnEventosPDA.Style.Add("display", "none");
                lblEventosPDA.Style.Add("display", "none");
                lblEventosPDAV.Style.Add("display", "none");
            }
        }

        /// <summary>
        /// One candidate event: Evento holds the caption shown in lblEventosPDA, and FechaOrdenar
        /// the date used both for sorting and for display.
        /// </summary>
        public class EventoPDA
        {
            public string Evento = "";
            public DateTime FechaOrdenar;
        }

        /// <summary>
        /// Final truncation pass, each label with its own maximum length. lblEventosPDA and
        /// lblEventosPDAV are left out because CargarEventosPDA already sized them against each
        /// other. Labels not filled for the current status are still processed with whatever text
        /// they hold, and any label within its limit has its tooltip cleared.
        /// </summary>
        public void Etiquetascontooltip()
        {

            AgregarTooltip(lkbTrafico, 19);
            AgregarTooltip(lbtnFacturasV, 16);
            AgregarTooltip(lblEntidadUbicacionPEV, 33);
            AgregarTooltip(lblUbicacionGeoPEV, 45);
            AgregarTooltip(lblEntidadShipFrom, 45);
            AgregarTooltip(lblEntidadUbicacionPEPOSV, 45);
            AgregarTooltip(lblGuiaPEPOSV, 45);
            AgregarTooltip(lblEquipoPEPOSV, 45);
            AgregarTooltip(lblEmbarcadoPEPOS, 26);
            AgregarTooltip(lblEmbarcadoPEPOSV, 26);

            AgregarTooltip(lblUbicacionGeoPOSV, 45);
            AgregarTooltip(lblEntidadUbicacionPOSPDAV, 45);
            AgregarTooltip(lblUbicacionGeoPOSPDAV, 38);
            AgregarTooltip(lblEquipoPOSPDAV, 45);
            AgregarTooltip(lblArriboPOSPDA, 26);
            AgregarTooltip(lblArriboPOSPDAV, 26);

            AgregarTooltip(lblEntidadUbicacionPDAV, 38);
            AgregarTooltip(lblUbicacionGeoPDA, 45);
            AgregarTooltip(lblFechaBodegaPDA, 26);
            AgregarTooltip(lblFechaBodegaPDAV, 26);
            AgregarTooltip(lblPedimentoPDA, 26);
            AgregarTooltip(lbtnPedimentoPDAV, 26);

            AgregarTooltip(lblEntidadUbicacionDFV, 45);
            AgregarTooltip(lblUbicacionGeoDFV, 45);
            AgregarTooltip(lblNumeroOrdenPDADFV, 17);
            AgregarTooltip(lblOrdenCargaPDADFV, 32);
            AgregarTooltip(lblEquipoPDADFV, 45);
            AgregarTooltip(lblETAPDADFV, 26);
            AgregarTooltip(lblRecibioV, 50);
        }

        /// <summary>
        /// Cuts a LinkButton's text to fit p characters and moves the full text into its tooltip.
        /// Text longer than p becomes its first p - 4 characters, trailing spaces removed, plus
        /// "...", so the result is at most p - 1 long. For example, 50 characters with p = 45 give
        /// 41 characters plus "...". Text of p or fewer characters, or a p of zero or below, clears
        /// the tooltip. A p from 1 to 3 would make Substring throw, which is why every caller
        /// passes 4 or more.
        /// </summary>
        private void AgregarTooltip(LinkButton lbl, int p)
        {
            if (lbl.Text.Length > p && p > 0)
            {
                string etiqueta = string.Empty;
                etiqueta = lbl.Text;
                etiqueta = lbl.Text.Substring(0, (p - 4)).TrimEnd(' ') + "...";
                lbl.ToolTip = lbl.Text;
                lbl.Text = etiqueta;
            }
            else
                lbl.ToolTip = null;
        }

        /// <summary>
        /// Label counterpart of the overload above, with the same truncation rule, the same p - 1
        /// maximum and the same tooltip handling.
        /// </summary>
        private void AgregarTooltip(Label lbl, int p)
        {
            if (lbl.Text.Length > p && p > 0)
            {
                string etiqueta = string.Empty;
                etiqueta = lbl.Text;
                etiqueta = lbl.Text.Substring(0, (p - 4)).TrimEnd(' ') + "...";
                lbl.ToolTip = lbl.Text;
                lbl.Text = etiqueta;
            }
            else
                lbl.ToolTip = null;
        }

        #region Acciones de los controles

        /// <summary>
        /// Reads the shipment id stored in hdnIdShipment and redirects to Pag_Dashboard.aspx with
        /// Msg=1; Response.Redirect with one argument ends the current response. Convert.ToInt32
        /// throws on an empty or non-numeric value, which is what the field holds if CargarTarjeta
        /// never stored an id.
        /// </summary>
        public void imgbtnMensajes_Click(object sender, EventArgs e)
        {
            int idshi = Convert.ToInt32(hdnIdShipment.Value);

            // REdirige ala pagina  Pag_Dashboard.aspx con las clases
            Response.Redirect(string.Concat(ApplicationSettings.SiteAddress, "/WEB/Forms/Pag_Dashboard.aspx?Id=", idshi, "&Msg=1"));
        }

        #endregion

        #endregion

        #endregion
    }
}
