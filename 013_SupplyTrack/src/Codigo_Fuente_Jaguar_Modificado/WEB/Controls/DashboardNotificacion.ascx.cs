/*
 * Renders the notification icons for one shipment-traffic row on a dashboard. A parent calls
 * LoadNotification with the record id, and it asks three helpers for the image URL of the
 * messages, risks and urgent icons. The urgent and messages helpers also set the client click
 * script of their ImageButton before returning the URL, so each call both reads data and wires up
 * the button. The urgent helper reads flags through ShipmentTraficoBLL under the current login.
 * The messages helper builds a link from the current request URL.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Controls
{
    public partial class DashboardNotificaciones : System.Web.UI.UserControl
    {
        #region Properties
        /// <summary>
        /// Built on every read from ApplicationSettings.SiteAddress plus the fixed service path, so
        /// it always reflects the current setting.
        /// </summary>
        public string URLWSMarcarUrgente
        {
            get { return ApplicationSettings.SiteAddress + "/Servicios/ShipmentTrafico.asmx/ActualizarTraficoUrgente"; }
        }

        #endregion

        #region Load

        protected void Page_Load(object sender, EventArgs e)
        {
            CargaEtiquetas();
        }

        #endregion
        
        #region Carga Etiquetas

        /// <summary>
        /// Carga Etiquetas
        /// </summary>
        private void CargaEtiquetas()
        {
        }

        /// <summary>
        /// Carga de imagenes de las notificaciones
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        internal void LoadNotification(int IdShipmentTrafico, int index)
        {              
             // Each helper returns the icon path, and the urgent and messages helpers also set
             // their button's OnClientClick as a side effect, so these calls must run before the
             // control renders.
             imgbtnMensajes.ImageUrl =  TieneMensajes(IdShipmentTrafico);
             imgbtnRiesgos.ImageUrl  =  TieneRiesgos(IdShipmentTrafico);
             imgbtnUrgente.ImageUrl  =  TraficoUrgente(IdShipmentTrafico);
             // The id also goes into a hidden field so it is present in the rendered page.
             hdnIdShipment.Value     = IdShipmentTrafico.ToString();
        }


        /// <summary>
        /// Activa la imagen de Urgente, si el Trafico el Urgente
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        /// <returns></returns>
        private string TraficoUrgente(int IdShipmentTrafico)
        {
            // IsUrgent chooses the icon and the second script argument, while SendNotification
            // only chooses the fourth script argument.
            bool IsUrgent                           = new ShipmentTraficoBLL(LoginInfo.CurrentLoginInfo).SelectShipmentByID(IdShipmentTrafico).IsUrgent;
            bool SendNotification                   = new ShipmentTraficoBLL(LoginInfo.CurrentLoginInfo).SelectShipmentByID(IdShipmentTrafico).SendNotification;

            // The two flags give four scripts; for example, id 42 with IsUrgent true and
            // SendNotification false gives AbrirDlgUrgente(42,1,this,0). The trailing return false
            // stops the ImageButton from posting back.
            if (IsUrgent)
            {
                if (SendNotification)
                {
                    imgbtnUrgente.OnClientClick     = "AbrirDlgUrgente(" + IdShipmentTrafico + ",1,this,1);return false;";
                }
                else
                {
                    imgbtnUrgente.OnClientClick     = "AbrirDlgUrgente(" + IdShipmentTrafico + ",1,this,0);return false;";
                }

                return "~/WEB/Images/icons/DashboardNotificaciones-urgente.png";
            }
            else
            {
                if (SendNotification)
                {
                    imgbtnUrgente.OnClientClick      = "AbrirDlgUrgente(" + IdShipmentTrafico + ",0,this,1);return false;";
                }
                else
                {
                    imgbtnUrgente.OnClientClick      = "AbrirDlgUrgente(" + IdShipmentTrafico + ",0,this,0);return false;";
                }

                // The dialog script is wired in the non-urgent branch too, so the button opens it
                // in both states; only the icon differs.
                return "~/WEB/Images/icons/DashboardNotificaciones-urgente-inactivo.png";
            }
        }

        /// <summary>
        /// Activa la imagen de riesgo si el Trafico tiene evidencias de riesgo
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        /// <returns></returns>
        private string TieneRiesgos(int IdShipmentTrafico)
        {
            bool TieneEvidencias = true;

            if (TieneEvidencias)
            {
                return "~/WEB/Images/icons/DashboardNotificaciones-riesgos.png";
            }
            else
                return "~/WEB/Images/icons/DashboardNotificaciones-riesgos-inactivo.png";

            
        }

        /// <summary>
        /// Activa la imagen de Mensajes si el trafico tiene Mensajes
        /// </summary>
        /// <param name="IdShipmentTrafico"></param>
        /// <returns></returns>
        private string TieneMensajes(int IdShipmentTrafico)
        {
            bool TieneMensajes                  = true;
            // Starts from the absolute URL of the current request, including any query string.
            string url                          = Request.Url.AbsoluteUri;

            if (url.Contains("?"))
            {
                url                             = url.Split('?')[0];
            }

            if (TieneMensajes)
            {
                // Clicking navigates the browser to the same page with Id set to this shipment and
                // Msg=1; the whole target sits inside a single-quoted JavaScript string.
                imgbtnMensajes.OnClientClick    = "location.href='" + url + ((!String.IsNullOrEmpty(Request.QueryString["IdCompany"])) ? "&" : "?") + "Id=" + IdShipmentTrafico.ToString() + "&Msg=1'";
                return "~/WEB/Images/icons/DashboardNotificaciones-mensajes.png";
            }
            else
            {
                return "~/WEB/Images/icons/DashboardNotificaciones-mensajes.png";


            }

            
        }

        #endregion        

    }
}
