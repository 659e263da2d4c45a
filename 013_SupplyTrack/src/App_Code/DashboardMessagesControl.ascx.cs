/*
 * Loads the message thread for one shipment and hands it to the page, together with the
 * web-service addresses that client script calls back to. IniciarMsg reads the login, culture and
 * company from session and looks up the user's email. It loads the shipment and its company names,
 * then asks the message service for the messages. Hidden fields carry the user's email, the
 * shipment id and the list of loaded message ids to the browser. Page_Load must run first because
 * it resets the error label and creates the resource manager.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Resources;
using System.Reflection;
using System.Configuration;
using SupplyTrack.Objects;
using SupplyTrack.Implementations;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using SupplyTrack.WSConsultMessagesForMLD;


namespace SupplyTrack.WEB.UserControls
{
    public class DashboardMessagesControl : UserControl
    {
        /// <summary>
        /// Created fresh on every Page_Load from the resource base name stored in the "AppStrings"
        /// app setting, so it is null until the first load.
        /// </summary>
        protected ResourceManager LocRM;

        #region UI

        protected UpdatePanel UpdpMessages;
        protected Label lblExceptions;
        protected Button btnUpdatelbls;
        protected HiddenField MessagesIDsforInterval;
        protected HiddenField EmailUser;
        protected HiddenField idShipment;
        protected HiddenField ShowAll;
        protected MessageParent messageItemDB;
        protected HiddenField limit;
        protected HiddenField hdfParamFilter;
        protected HiddenField hdfGroup;
        protected HiddenField hdfActiveRepeater;

        #endregion

        
        /// <summary>
        /// Each URL property joins the configured site address with a fixed service path, so script
        /// posted to the browser follows whatever SiteAddress holds at render time.
        /// </summary>
        public string URLService { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/SendChilds"; } }
        public string URLToggleLike { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/ToggleLike"; } }
        public string URLToggleImportant { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/ToggleImportant"; } }
        public string URLShowDirectory { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/ShowDirectory"; } }
        public string URLShowRecipients { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/ShowRecipients"; } }
        public string URLDeleteChild { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/DeleteChild"; } }
        public string URLPeopleLikes { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/LikesPeople"; } }
        public string URLSendNotification { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/SendNotification"; } }
        public string URLGetAbuseReport { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/GetAbuseReport"; } }
        public string URLGetEmail { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/GetEmail"; } }        
        public string URLEmailToMLD { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/EmailToMLD"; } }        
        public string URLShowDirectoryEmail { get { return ApplicationSettings.SiteAddress + "/Servicios/WSUpdatesMyML.asmx/ShowDirectoryEmail"; } }
        public string URLWSCheckNotifications { get { return ApplicationSettings.SiteAddress + "/Servicios/NewMessagesByShipments.asmx/CheckShipmentNotification"; } }

        /// <summary>
        /// Keeps the client element id unique per control instance by appending the ClientID hash
        /// in hex; a negative hash prints in two's-complement form, e.g. -1 becomes "ffffffff".
        /// </summary>
        protected string ElementID { get { return "messagecontainer" + Convert.ToString(this.ClientID.GetHashCode(), 16); } }

        /// <summary>
        /// Holds the last list returned by the message service; it stays null until IniciarMsg
        /// reaches the service call.
        /// </summary>
        IList<MessageMLD> ddo;

        protected IList<MessageMLD> Messages
        {
            get { return ddo; }
            set { ddo = value; }
        }

        #region Methods
        
        protected void Page_Load(object sender, EventArgs e)
        {
            lblExceptions.Text = string.Empty;
            LocRM = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());                             
        }

        /// <summary>
        /// Fills Messages and the hidden fields for one shipment. Everything from the session reads
        /// through the service call runs inside the try, so a missing session key or lookup result
        /// ends the method early.
        /// </summary>
        public void IniciarMsg(int IdTrafico)
        {
            try
            {
                // Cleared first so the id list never carries ids left over from an earlier call;
                // if a later step throws, the field stays empty.
                MessagesIDsforInterval.Value = null;

                string login;
                login = Session["Login"].ToString();
                string language;
                language = Session["culture"].ToString();
                string enterprise;
                enterprise = Session["identidad"].ToString();
                LoginInfo li = LoginInfo.CurrentLoginInfo;
                UserBLL ubll = new UserBLL(li);
                User userLogin = new SupplyTrack.Objects.User();
                userLogin.Login = login;
                User user = ubll.SelectUserLoginEmail(userLogin);

                ShipmentTraficoBLL shipBLL = new ShipmentTraficoBLL(li);
                ShipmentTrafico shipData = new ShipmentTrafico();

                shipData = shipBLL.SelectShipmentByID(IdTrafico);


                // The same finder is passed to both company lookups, and the NombreCorto of each
                // result is what the service receives.
                EntidadFinder efCompany = new EntidadFinder();
                Compania ddn = new Compania();
                Compania shortname = new Compania();
                CompaniaBLL businesscompany = new CompaniaBLL(li);

                efCompany.IdEntidad = shipData.IdCompany;
                ddn = businesscompany.SelectCompanyRazonSocial(efCompany);
                shortname = businesscompany.SelectCompanyShortName(efCompany);

                string myreference = shipData.TrackingNumber;
                        
                // Only the value 1 turns on show-all; 0, 2 or any other number gives false. An
                // empty field makes Convert.ToInt32 throw, while a null one reads as 0.
                int allchild = Convert.ToInt32(ShowAll.Value);
                bool showall;

                if(allchild == 1)
                    showall = true;
                else 
                    showall = false;

                EmailUser.Value = user.Email;
                idShipment.Value = IdTrafico.ToString();
  
                // The SOAP client is disposed when the using block ends, and the loop over
                // Messages runs inside it.
                using (ConsultMessagesForMLDSoapClient consulta = WebServiceTool.SendMessage())
                {  

                    // The page size comes straight from the limit hidden field, so that field must
                    // hold an integer before this call.
                    Messages = consulta.ConsultMessages(IdTrafico, user.Email, Convert.ToInt32(limit.Value), language, 
                        shipData.IdCompany, myreference, showall, ddn.NombreCorto, 
                        shortname.NombreCorto);


                foreach (MessageMLD d in Messages)
                {
                    // Builds a comma-led list: starting from null, ids 12 then 15 give ",12" and
                    // then ",12,15".
                    MessagesIDsforInterval.Value = MessagesIDsforInterval.Value + "," + d.MessageID.ToString();
                }

               }

          
            }
            catch (Exception)
            {
            }
        }

        #endregion
    }
}
