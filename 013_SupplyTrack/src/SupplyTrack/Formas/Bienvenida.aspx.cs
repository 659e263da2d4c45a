/*
 * Builds the welcome page. On the first request it reads the signed-in user's entity record and
 * renders the company details plus a contact panel that can be shown or hidden. It also loads one
 * localized content block into a literal. The content id is the idContent query value when there
 * is one. Otherwise it is an app setting chosen by the Perfil profile stored in session. Each
 * request first sets the thread cultures from Session["culture"] and opens the resource manager
 * that supplies every label, so that session value must exist before anything else works.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using SupplyTrack.Objects;

namespace SupplyTrack.Forms
{
    public class Bienvenida : SupplyTrackPage
    {
        private const int CONTENT_ID = 1;

        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtMensaje;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divContactos;
        protected System.Web.UI.HtmlControls.HtmlGenericControl divDatosContacto;
        protected System.Web.UI.WebControls.Literal ltrContent;
        protected System.Web.UI.WebControls.Label Sings;
        protected System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
        protected System.Web.UI.HtmlControls.HtmlGenericControl lblProceso;
        protected System.Resources.ResourceManager LocRM;

        /// <summary>
        /// A missing idContent becomes "-1" and so -1. A present but non-numeric value makes
        /// TryParse yield 0: ?idContent=abc gives 0, which bypasses the profile default and queries
        /// content 0.
        /// </summary>
        private int IdContent { get { int id; int.TryParse(Request.QueryString["idContent"] ?? "-1", out id); return id; } }
        /// <summary>
        /// Stored in ViewState so it survives postbacks, and reads as -1 until set. The stored
        /// object must be a boxed int for the unboxing cast to succeed.
        /// </summary>
        private int IdGroup { get { return (Int32)(ViewState["idGroup"] ?? -1); } set { ViewState["idGroup"] = value; } }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only SupplyTrackValidationException is caught below. Any other exception propagates
            // to ASP.NET, including a NullReferenceException from a missing session value.
            try
            {
                // Modificar el idioma
                System.Threading.Thread.CurrentThread.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture(Session["culture"].ToString());
                // CurrentCulture gets a specific culture for number and date formatting.
                // CurrentUICulture, which resource lookups use, takes the session culture name
                // exactly as given.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(Session["culture"].ToString());
                // The resource base name comes from the AppStrings setting and is resolved in this
                // assembly. Every LocRM.GetString call on the page depends on this line running
                // first.
                LocRM = new System.Resources.ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());


                // The panels and content are built only on the first request. The query needs
                // Session["IdEntidad"] to be numeric, or int.Parse throws.
                if (!IsPostBack)
                {
                    String Conn = SupplyTrack.Tools.ApplicationSettings.ConnectionString;
                    DataSet dsUsuario = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultarDatosUsuario(Conn, User.Identity.Name.ToString(), int.Parse(Session["IdEntidad"].ToString()), Session["culture"].ToString());

                    // Only the first row of the first table is read. With no rows, both contact
                    // panels keep their declared markup and IdGroup is not set.
                    if (dsUsuario.Tables[0].Rows.Count > 0)
                    {
                        divContactos.InnerHtml = String.Empty;
                        String urlJallelor = dsUsuario.Tables[0].Rows[0]["pgWeb1"].ToString();                        
                        String urlLogo = dsUsuario.Tables[0].Rows[0]["pgWeb1"].ToString();
                        if (dsUsuario.Tables[0].Rows[0]["URLLogo"].ToString().Trim() != String.Empty)
                            urlLogo = "<img border='0' src='" + dsUsuario.Tables[0].Rows[0]["URLLogo"].ToString().Trim() + "' height='60'>";

                        // Each value is the DataRow field converted with ToString, so a DBNull
                        // column gives an empty string rather than an exception. A column name
                        // that is absent from the result throws.
                        String RazonSocial = dsUsuario.Tables[0].Rows[0]["RazonSocial"].ToString();
                        String Numero = dsUsuario.Tables[0].Rows[0]["NumeroEntidad"].ToString();
                        String RFC = dsUsuario.Tables[0].Rows[0]["RFC"].ToString();
                        String Domicilio = dsUsuario.Tables[0].Rows[0]["Dir1"].ToString();
                        String DomicilioFiscal = dsUsuario.Tables[0].Rows[0]["Dir2"].ToString();
                        String Telefono = dsUsuario.Tables[0].Rows[0]["Telefono1"].ToString();
                        String Contacto = dsUsuario.Tables[0].Rows[0]["Contacto"].ToString();
                        String LoginContacto = dsUsuario.Tables[0].Rows[0]["LoginContacto"].ToString();
                        String EmailContacto = dsUsuario.Tables[0].Rows[0]["email"].ToString();
                        String TelefonoContacto = dsUsuario.Tables[0].Rows[0]["TelefonoContacto"].ToString();
                        String Perfil = dsUsuario.Tables[0].Rows[0]["PerfilContacto"].ToString();

                        int idGroup = -1;
                        // TryParse overwrites the -1 default on failure. An empty or non-numeric
                        // IdGroup, for example an empty string from DBNull, stores 0 rather than
                        // -1.
                        int.TryParse(dsUsuario.Tables[0].Rows[0]["IdGroup"].ToString(), out idGroup);
                        IdGroup = idGroup;

                        // The company name links to Entidades.aspx with Tipo and IdEntidad taken
                        // from session. The contact login link toggles divDatosContacto between
                        // hidden and shown in the browser, so that element's client id must stay
                        // divDatosContacto.
                        divContactos.InnerHtml = "<table border='0' width='100%' class='InfoCompany'><tr><td width='35%' style='FONT-SIZE: 10px; FONT-FAMILY: Arial'>" + LocRM.GetString("RazonSocial") + ":</td> <td width='65%'><font color='#1f4f73'" +
                        "style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'" +
                        "><A href='Entidades.aspx?Tipo=" + Session["Tipo"].ToString() + "&IdEntidad=" + Session["IdEntidad"].ToString() + "' class='LinkUnderline'>" + RazonSocial + "</A></font></td></tr>" +
                        "<tr><td font='Arial' style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'>" + LocRM.GetString("Numero") + ":</td>" +
                        "<td style='FONT-SIZE: 10px; FONT-FAMILY: Arial;' ><font color='#1f4f73'>" + Numero + "</font></td></tr>" +
                        "<tr><td font='Arial' style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'>" + LocRM.GetString("RFC") + ":</td>" +
                        "<td style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'><font color='#1f4f73'>" + RFC + "</font></td></tr>" +
                        "<tr><td font='Arial' style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'>" + LocRM.GetString("Domicilio") + ":</td>" +
                        "<td style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'><font color='#1f4f73'>" + Domicilio + "</font></td></tr>" +
                        "<tr><td font='Arial' style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'>" + LocRM.GetString("DomicilioFiscal") + ":</td>" +
                        "<td style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'><font color='#1f4f73'>" + DomicilioFiscal + "</font></td></tr>" +
                        "<tr><td font='Arial' style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'>" + LocRM.GetString("Telefono") + ":</td>" +
                        "<td style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'><font color='#1f4f73'>" + Telefono + "</font></td> " +
                        "</tr><tr><td font='Arial' style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'>" + LocRM.GetString("Contacto") + ":</td>" +
                        "<td style='FONT-SIZE: 10px; FONT-FAMILY: Arial;'><font color='#1f4f73'>" +
                        "<A href=\"#\" onclick=\"if (divDatosContacto.style.display=='none')divDatosContacto.style.display=''; else divDatosContacto.style.display='none';\" " +
                        "class='LinkUnderLine'>" + LoginContacto + "</A></font></td> </tr" +
                        "></table>";

                        // This is the contact detail panel that the login link toggles. The email
                        // is rendered both as the link target and as its text.
                        divDatosContacto.InnerHtml = " <table><tr><th colspan='2'>" + LocRM.GetString("DatosContacto") + "</th></tr>" +
                            "<tr><td >" + LocRM.GetString("Nombre") + ":</td><td >" + Contacto + "</td></tr>" +
                            "<tr><td >" + LocRM.GetString("Perfil") + ":</td><td >" + Perfil + "</td></tr>" +
                            "<tr><td >" + LocRM.GetString("Telefono") + "</td><td >" + TelefonoContacto + "</td></tr>" +
                            "<tr><td >" + LocRM.GetString("Email") + "</td><td ><A href='mailto:" + EmailContacto + "'>" + EmailContacto + "</A></font></td> </tr></table>";
                    }
                    // The hidden field carries the localized ConectandoEspere string to the
                    // browser on every first load, whether or not a user row was found.
                    txtMensaje.Value = LocRM.GetString("ConectandoEspere");

                    //Load content
                    LoginInfo li = new LoginInfo();
                    // The content lookup runs under a LoginInfo with the session culture, an empty
                    // login, company 0 and no rights.
                    li.Culture = Session["culture"].ToString();
                    li.Login = String.Empty;
                    li.IdCompany = 0;
                    li.Rights = new String[0];

                    BLL.GeneralContentBLL blContent = new SupplyTrack.BLL.GeneralContentBLL(li);
                    SupplyTrack.Objects.GeneralContentFinder finderContent = new SupplyTrack.Objects.GeneralContentFinder();

                    // An idContent other than -1, including 0 from a bad parse, takes precedence
                    // over the profile default; -1 from getDefaultContent is also passed through
                    // as the id.
                    if (IdContent != -1)
                        finderContent.IdContent = IdContent;
                    else
                        finderContent.IdContent = getDefaultContent();

                    finderContent.Culture = Session["Culture"].ToString();
                    IList<GeneralContent> contents = blContent.Select(finderContent);

                    // The literal shows content only when exactly one record matches. A null
                    // result, no match or several matches leave it empty.
                    if (contents != null && contents.Count == 1)
                    {
                        ltrContent.Text = contents[0].Content;
                    }
                    else
                    {
                        ltrContent.Text = String.Empty;
                    }

                    UserSign us = new  UserSign();
                    BLL.UserSignBLL blus = new SupplyTrack.BLL.UserSignBLL(new LoginInfo());
                    SupplyTrack.Objects.UserSignFinder finderus = new SupplyTrack.Objects.UserSignFinder();

                    IList<UserSign> userSigns = new List<UserSign>();
                }
            }
            catch (Exceptions.SupplyTrackValidationException ex)
            {
            }
        }

        /// <summary>
        /// Maps the session profile name to the app setting that holds that profile's default
        /// content id. Empresa, Company and Planner share IdCompanyContent, and any unmatched
        /// profile gets IdErrorContent. For example, Perfil "Comprador" with IdBuyerContent set to
        /// "12" returns 12.
        /// </summary>
        private int getDefaultContent()
        {
            try
            {
                String Perfil = Session["Perfil"].ToString();

                // Matching is exact and case-sensitive, including accents and spelling, so a
                // profile stored under another spelling falls to the default branch.
                switch (Perfil)
                {
                    case "Admon. Ubic.":    //Warehouse administrator
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdLocAdminContent"].ToString());
                    case "Agente Aduanal":  //Custom Broker
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdCustomsBrokerContent"].ToString());
                    case "Comprador":   //Buyer
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdBuyerContent"].ToString());
                    case  "Cordinación":    //Coordination
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdCoordContent"].ToString());
                    case "Empresa":     //Company
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdCompanyContent"].ToString());
                    case "Company":     //Company
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdCompanyContent"].ToString());
                    case "Guard":       //Guard
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdGuardContent"].ToString());
                    case "Daldaro Supplier":      //Daldaro Supplier
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdDaldaroSupContent"].ToString());
                    case "Proveedor":   //Supplier
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdSupplierContent"].ToString());
                    case "Transportista":       //Transportation Supplier
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdTransportSupContent"].ToString());
                    case "Vendedor":    //Seller
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdSellerContent"].ToString());
                    case "Warehouseman":    //Warehouseman
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdWarehousemanContent"].ToString());
                    case "Planner":     //Planner
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdCompanyContent"].ToString());
                    default:
                        return int.Parse(System.Configuration.ConfigurationSettings.AppSettings["IdErrorContent"].ToString());
                }
            }
            catch
            {
                // Any failure here returns -1: a missing Perfil, a missing setting key or a
                // non-numeric setting value.
                return -1;
            }
        }

        /// <summary>
        /// InitializeComponent runs before base.OnInit so any designer wiring is in place when Init
        /// handlers fire. Its body is empty.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            InitializeComponent();
            base.OnInit(e);
        }

        private void InitializeComponent()
        {
        }
    }
}
