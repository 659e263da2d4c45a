/*
 * Renders one traffic result on the dashboard. LoadControl stores the traffic id and index in
 * ViewState, fills this control's labels and links through CargarInformacionTrafico, and passes
 * the same id and index to the notification and timeline child controls. CargarInformacionTrafico
 * loads the traffic and builds the client script of the tracking-number link, depending on whether
 * the traffic belongs to the current company. It then shows or hides the order and invoice links
 * by the row counts of two datasets, and sets the status icon and text from GetEstatusTrafico.
 * OnInit runs earlier in the request and can switch the current company from the IdCompany query
 * string before any of this reads it.
 */
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using WebControlsEx;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    ///   Clase que se utiliza para mostrar un resultado de cada tráfico demandado en el /Public/Dashboard.aspx
    /// </summary>
    public class DashboardResultadoTrafico : System.Web.UI.UserControl
    {
        #region Controles

        protected Label lblIdshipmenttrafico;
        protected SupplyTrack.WEB.Controls.DashboardNotificaciones DashboardNotificacion;
        protected LinkButton lbtnTrafico;
        protected Button btnCambioCompaniaDRT;
        protected System.Web.UI.HtmlControls.HtmlGenericControl DivPOLista;
        protected LinkButton lblPOValue;
        protected System.Web.UI.HtmlControls.HtmlGenericControl DivFactLista;
        protected LinkButton lbtnFacturasV;
        protected Image IconoEstatusTrafico;
        protected Label lblEstatusTrafico;
        protected DashboardTimeline DashboardTimeline;

        #endregion

        #region Propiedades

        /// <summary>
        /// Propiedad para almacenar el IdShipmentTrafico de cada resultado
        /// </summary>
        public int IdShipmentTrafico
        {
            // Kept in ViewState as a string so it survives postbacks; before it is ever set it
            // reads as 0.
            get { return System.Convert.ToInt32((ViewState["IdShipmentTrafico"] ?? "0").ToString()); }
            set { ViewState["IdShipmentTrafico"] = value.ToString(); }
        }

        /// <summary>
        /// Position of this result, stored the same way as IdShipmentTrafico and handed to the
        /// child controls in LoadControl.
        /// </summary>
        public int Index
        {
            get { return System.Convert.ToInt32((ViewState["Index"] ?? "0").ToString()); }
            set { ViewState["Index"] = value.ToString(); }
        }

        /// <summary>
        /// Plain fields rather than ViewState entries, so CommandName and CommandArgument hold only
        /// what is set during the current request.
        /// </summary>
        private string commandName;

        public string CommandName
        {
            get { return commandName; }
            set { commandName = value; }
        }

        private string commandArgument;

        public string CommandArgument
        {
            get { return commandArgument; }
            set { commandArgument = value; }
        }
        #endregion

        #region Eventos

        protected override void OnInit(EventArgs e)
        {
            // When IdCompany is in the query string, it overrides the current login's company
            // before base.OnInit, so every later read of CurrentLoginInfo.IdCompany in this
            // request sees it. Only one session key is updated: IdCompany if it already exists,
            // otherwise IdCompania if that exists. With neither key present the session is left
            // untouched, and a non-numeric value makes Convert.ToInt32 throw.
            if (!string.IsNullOrEmpty(Request.QueryString["IdCompany"]))
            {
                Objects.LoginInfo.CurrentLoginInfo.IdCompany = Convert.ToInt32(Request.QueryString["IdCompany"].ToString());
                if (Session["IdCompany"] != null)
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

        /// <summary>
        ///   Evento del Page_Load de la Clase
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
        }
        #endregion

        #region Metodos

        /// <summary>
        ///   Método que se encarga de inicializar la información del control
        /// </summary>
        /// <param name = "stIdShipmentTrafico">ID del Tráfico correspondiente al resultado a mostrar</param>
        public void LoadControl(string stIdShipmentTrafico, int index)
        {
            // A null or empty id leaves this control and its children unloaded.
            if (!string.IsNullOrEmpty(stIdShipmentTrafico))
            {
                // Both properties are set first because CargarInformacionTrafico and the child
                // loads read IdShipmentTrafico back from ViewState; a non-numeric id makes
                // Convert.ToInt32 throw.
                Index = index;
                IdShipmentTrafico = System.Convert.ToInt32(stIdShipmentTrafico);

                CargarInformacionTrafico(index);
                DashboardNotificacion.LoadNotification(IdShipmentTrafico, index);
                this.DashboardTimeline.LoadTimeline(IdShipmentTrafico, index);

                // Forwards the button's click to a page element whose id ends with the traffic id,
                // so id "42" targets btnCambioCompania_42.
                btnCambioCompaniaDRT.OnClientClick = "document.getElementById('btnCambioCompania_" + stIdShipmentTrafico + "').click();";

            }
            
        }

        /// <summary>
        ///   Método que se encarga de cargar la información básica de cada tráfico
        /// </summary>
        private void CargarInformacionTrafico(int index)
        {
            Objects.LoginInfo loginInfo = Objects.LoginInfo.CurrentLoginInfo;

            Objects.ShipmentTrafico shipmentTrafico = new BLL.ShipmentTraficoBLL(loginInfo).SelectShipmentByID(IdShipmentTrafico);

            // A traffic that isn't found skips all the filling below and leaves the controls as
            // declared; only the tooltip step at the end still runs.
            if (shipmentTrafico != null)
            {



                //Modificar acceso a nueva compañia
                if (Session["Desarrollo"] == (object)"true")
                {
                    // Reached when the Desarrollo session value matches "true".
                    var entidadBLL = new BLL.EntidadBLL(new Objects.LoginInfo());
                    Objects.EntidadFinder entidadFinder = new Objects.EntidadFinder();
                    IList<Objects.Entidad> entities = new List<Objects.Entidad>();
                    List<Objects.Entidad> listEntities = new List<Objects.Entidad>();

                    entidadFinder.Tipo = 'C';
                    entities = entidadBLL.SelectAllEntitiesByType(entidadFinder);

                    // Pass and login must be present in the session here, or ToString throws.
                    string password = Session["Pass"].ToString();
                    string usuario = Session["login"].ToString();

                    // For a traffic of another company, the click shows a notice and sends the
                    // window to the sign-in page with that company and the session's Pass and
                    // login values. It also opens the shipment in a new tab with IdCompany added,
                    // and this script does not end with return false.
                    if (Objects.LoginInfo.CurrentLoginInfo.IdCompany != shipmentTrafico.IdCompany)
                    {
                        //Asigno URL con nuevo hash en el click del boton
                        var url = ApplicationSettings.SiteAddress + "/WEB/Public/SignIn.aspx?auto=true&company=" + shipmentTrafico.IdCompany +
                                  "&hash=" + password + "&login=" + usuario;

                        lbtnTrafico.OnClientClick = "alert('" + Resources.SupplyTrack.DashboardChangeCompany + "');window.location.href='" + url + "'; window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + IdShipmentTrafico + "&IdCompany=" + shipmentTrafico.IdCompany + "','_blank'); ";
                    }
                    else
                    {
                        //Esto aplicaria cuando no tiene que cambiar de compañía
                        lbtnTrafico.OnClientClick = "window.open('" + ApplicationSettings.SiteAddress +
                                "/web/forms/Pag_Shipment.aspx?Id=" + IdShipmentTrafico + "','_blank'); " +
                                    "return false;";
                    }

                }
                else
                {
                    // Outside that session mode, the same-company case uses the same new-tab
                    // script.
                    if (Objects.LoginInfo.CurrentLoginInfo.IdCompany == shipmentTrafico.IdCompany)
                    {
                        lbtnTrafico.OnClientClick = "window.open('" + ApplicationSettings.SiteAddress +
                                "/web/forms/Pag_Shipment.aspx?Id=" + IdShipmentTrafico + "','_blank'); " +
                                    "return false;";
                    }
                    else
                    {
                        // For another company, the user's available companies come from a web
                        // service queried by the email of the user named in the Login session
                        // value; the client is disposed at the end of the using block.
                        using (var wsgetCompaniesInformation = WebServiceTool.GetCompanies())
                        {
                            var idEntidad = Session["IdEntidad"].ToString();

                            var striLogin = Session["Login"].ToString();
                            var loginBLL = new BLL.UserBLL(loginInfo);
                            var login = new Objects.User { Login = striLogin };
                            var objLogin = loginBLL.SelectUserLoginEmail(login);
                            IList<WSGetCompaniesInformationByUser.Company> wsCompanies = new List<WSGetCompaniesInformationByUser.Company>();
                            var entidadBLL = new BLL.EntidadBLL(loginInfo);
                            var companyWS = new SupplyTrack.WSGetCompaniesInformationByUser.Company();
                            IList<SupplyTrack.WSGetCompaniesInformationByUser.Company> companiesWS = new List<SupplyTrack.WSGetCompaniesInformationByUser.Company>();

                            wsCompanies = wsgetCompaniesInformation.ST_GetCompaniesInformationByUser(objLogin.Email);

                            // Keeps only companies with a positive id that
                            // EntidadBLL.ExistsCompanyById also finds.
                            foreach (var company in wsCompanies)
                            {
                                companyWS = company;
                                var companyId = companyWS.IdCompany;
                                if (companyId > 0)
                                {
                                    if (entidadBLL.ExistsCompanyById(companyId))
                                    {
                                        companiesWS.Add(companyWS);
                                    }

                                }
                            }

                            if (companiesWS.Count > 0)
                            {
                                // The kept company matching the traffic's company supplies the URL
                                // the window is sent to before the shipment opens in a new tab; if
                                // none matches, OnClientClick is not set here and keeps whatever
                                // it had.
                                foreach (var company in companiesWS)
                                {
                                    companyWS = company;

                                    if (shipmentTrafico.IdCompany == companyWS.IdCompany)
                                    {
                                        var url = companyWS.URL;
                                        lbtnTrafico.OnClientClick = "alert('" + Resources.SupplyTrack.DashboardChangeCompany + "');window.location.href='" + url + "'; window.open('" + ApplicationSettings.SiteAddress + "/web/forms/Pag_Shipment.aspx?Id=" + IdShipmentTrafico + "&IdCompany=" + shipmentTrafico.IdCompany + "','_blank'); ";
                                    }
                                }
                            }
                        }
                    }
                }

                lbtnTrafico.Text = shipmentTrafico.TrackingNumber;
                // This label carries the traffic's company id, not the traffic id.
                lblIdshipmenttrafico.Text = shipmentTrafico.IdCompany.ToString();
                // Orders linked to the traffic; only the first table's row count decides what is
                // shown.
                DataSet FacturasPOsw = new BLL.OrderXInvoiceXTraficoBLL(loginInfo).SelectOrderByIdShipmentTraficoOrderNumber(IdShipmentTrafico);

                if (FacturasPOsw != null)
                {
                    // With no rows, the link is emptied and hidden but its container stays
                    // visible.
                    if (FacturasPOsw.Tables[0].Rows.Count == 0)
                    {
                        lblPOValue.Text = "";
                        lblPOValue.Style.Add("display", "none");
                        DivPOLista.Style.Add("display", "block");
                    }
                    else if (FacturasPOsw.Tables[0].Rows.Count >= 1)
                    {
                        // Si estamos consultando un tráfico de importación se muestra etiqueta y accion especifica.
                        if (shipmentTrafico.OperationType == 'I')
                        {
                            lblPOValue.Text = Resources.SupplyTrack.SeePO;
                        }
                        else
                        {
                            lblPOValue.Text = Resources.SupplyTrack.SeeSO;
                        }

                        lblPOValue.Style.Add("display", "inline-block");
                        // Opens the orders dialog on the client: traffic 42 of type 'I' gives
                        // AbrirDlgOrders(42,'I');return false;, which also stops the postback.
                        lblPOValue.OnClientClick = "AbrirDlgOrders(" + shipmentTrafico.IdShipmentTrafico + ",'" + shipmentTrafico.OperationType + "');return false;";

                        DivPOLista.Style.Add("display", "block");
                    }
                    else
                    {
                        DivPOLista.Style.Add("display", "none");
                    }
                }
                else
                {
                    // A null dataset hides the whole container.
                    DivPOLista.Style.Add("display", "none");
                }

                // Invoices follow the same rules: no rows hides only the link, one or more rows
                // shows it wired to AbrirDlgFacturas, and a null dataset hides the container.
                DataSet dsInvoice = new BLL.ShipmentTraficoBLL(loginInfo).SelectFacturasByIdShipmentTrafico(shipmentTrafico.IdShipmentTrafico);
                if (dsInvoice != null)
                {

                    if (dsInvoice.Tables[0].Rows.Count == 0)
                    {
                        lbtnFacturasV.Text = "";
                        lbtnFacturasV.Style.Add("display", "none");
                        DivFactLista.Style.Add("display", "block");
                    }
                    else if (dsInvoice.Tables[0].Rows.Count >= 1)
                    {
                        lbtnFacturasV.Text = Resources.SupplyTrack.SeeInvoices;
                        DivFactLista.Style.Add("display", "block");
                        lbtnFacturasV.Style.Add("display", "inline-block");
                        lbtnFacturasV.OnClientClick = "AbrirDlgFacturas(" + shipmentTrafico.IdShipmentTrafico + ");return false;";


                    }

                }
                else
                {
                    DivFactLista.Style.Add("display", "none");
                }

                // GetEstatusTrafico returns either [icon URL, text] or an empty list; only the
                // two-item form is applied, so an unknown status keeps the icon and text as they
                // were.
                List<string> status1 = GetEstatusTrafico(shipmentTrafico.IdShipmentTrafico, shipmentTrafico.Status);
                if (status1.Count == 2)
                {
                    IconoEstatusTrafico.ImageUrl = status1[0];
                    lblEstatusTrafico.Text = status1[1];
                }
            }

            // Runs even when the traffic was not found.
            Etiquetascontooltip();
        }

        /// <summary>
        ///   Método que se encarga de obtener el estatus del tráfico para mostrar posteriormente la etiqueta y el icono que le corresponden
        /// </summary>
        /// <param name = "IdShipmentTrafico">ID del Tráfico, del cuál se desea obtener el Status</param>
        /// <param name = "status">ID del Status</param>
        private List<string> GetEstatusTrafico(int IdShipmentTrafico, string status)
        {
            Objects.LoginInfo loginInfo = Objects.LoginInfo.CurrentLoginInfo;
            List<string> ReturnValue = new List<string>();

            int intStatus;
            bool result = Int32.TryParse(status, out intStatus);

            if (!result)
            {
                if (status.Equals("7.a") == true)
                {
                    intStatus = 7;
                }
                else if (status.Equals("7.b") == true)
                {
                    intStatus = 7;
                }
            }

            // The BLL supplies the icon URLs for this traffic and status, and the switch below
            // picks one by position, so status "8" needs at least nine entries.
            List<string> statusIcons = new BLL.ShipmentTraficoBLL(loginInfo).StatusIconsTrafico(IdShipmentTrafico, status);
            // Matches on the original status string, so "7.a" and "7.b" keep separate icons
            // (indexes 6 and 7) and texts; for example "3" yields statusIcons[2] with the InPOS
            // text.
            switch (status)
            {

                case "1":
                    ReturnValue.Add(statusIcons[0]);
                    ReturnValue.Add(Resources.SupplyTrack.PendingShipmentSP);
                    return ReturnValue;
                case "2":
                    ReturnValue.Add(statusIcons[1]);
                    ReturnValue.Add(Resources.SupplyTrack.InTransitSPOP);
                    return ReturnValue;
                case "3":
                    ReturnValue.Add(statusIcons[2]);
                    ReturnValue.Add(Resources.SupplyTrack.InPOS);
                    return ReturnValue;
                case "4":
                    ReturnValue.Add(statusIcons[3]);
                    ReturnValue.Add(Resources.SupplyTrack.InTransitOPDAP);
                    return ReturnValue;
                case "5":
                    ReturnValue.Add(statusIcons[4]);
                    ReturnValue.Add(Resources.SupplyTrack.InDAP);
                    return ReturnValue;
                case "6":
                    ReturnValue.Add(statusIcons[5]);
                    ReturnValue.Add(Resources.SupplyTrack.DispatchProcess);
                    return ReturnValue;
                case "7.a":
                    ReturnValue.Add(statusIcons[6]);
                    ReturnValue.Add(Resources.SupplyTrack.InTransitToFinalDestination);
                    return ReturnValue;
                case "7.b":
                    ReturnValue.Add(statusIcons[7]);
                    ReturnValue.Add(Resources.SupplyTrack.InTransitPartiallyDelivered);
                    return ReturnValue;
                case "8":
                    ReturnValue.Add(statusIcons[8]);
                    ReturnValue.Add(Resources.SupplyTrack.ShipmentsDelivered);
                    return ReturnValue;
                default:
                    {
                        // Any other status, including an empty one, gives an empty list, which
                        // CargarInformacionTrafico does not apply.
                        return new List<string>();
                    }
            }
        }
        /// <summary>
        ///   Mtodo que se encarga de establecer el tooltip con la informacion completa de los elementos del dashboard
        /// </summary>
        public void Etiquetascontooltip()
        {
            // Each call passes the control's current text length as the limit p.
            AgregarTooltip(lblPOValue, lblPOValue.Text.Length); //etiqueta PO/SO/RMA
            AgregarTooltip(lbtnFacturasV, (lbtnFacturasV.Text.Length)); //etiqueta facturas
            // The status tooltip always repeats the full status text.
            lblEstatusTrafico.ToolTip = lblEstatusTrafico.Text; //estatus del tráfico
        }


        /// <summary>
        /// Shortens the text only when it is longer than p and p is positive. It keeps the first
        /// p-1 characters, trims trailing spaces, appends "..." and moves the full text to the
        /// tooltip. For example, "Ver facturas" with p=6 becomes "Ver f..." with the tooltip "Ver
        /// facturas".
        /// </summary>
        private void AgregarTooltip(LinkButton lbl, int p)
        {
            //recibe etiqueta y tamanno que saldra en etiqueta de la cadena

            if (lbl.Text.Length > p && p > 0)
            {//el tamaño de la etiqueta es mayor al tamaño indicado y es mayor a 0

                string newTexto = string.Empty;

                newTexto = lbl.Text;
                newTexto = lbl.Text.Substring(0, (p - 1)).TrimEnd(' ') + "...";//almacena el nuevo tamaño de la cadena+...
                lbl.ToolTip = lbl.Text;//almacena la cadena completa al tooltip
                lbl.Text = newTexto;//almacena la nueva cadena recortada +"..."
            }
        }
        /// <summary>
        /// Same truncation as the LinkButton overload, for Label controls.
        /// </summary>
        private void AgregarTooltip(Label lbl, int p)
        {
            //recibe etiqueta y tamanno que saldra en etiqueta de la cadena

            if (lbl.Text.Length > p && p > 0)
            {//el tamaño de la etiqueta es mayor al tamaño indicado y es mayor a 0

                string newTexto = string.Empty;

                newTexto = lbl.Text;
                newTexto = lbl.Text.Substring(0, (p - 1)).TrimEnd(' ') + "...";//almacena el nuevo tamaño de la cadena+...
                lbl.ToolTip = lbl.Text;//almacena la cadena completa al tooltip
                lbl.Text = newTexto;//almacena la nueva cadena recortada +"..."
            }
        }

        #endregion
    }
}
