/*
 * Holds a broadcast message mapped to the ST_BroadcastMessage table and renders its text into an
 * HTML page. The fields start at fixed defaults: -1 for the id, DateTime.MinValue for the date, an
 * empty message and a null company. GenerateBroadcastMessageBody reads the template from the web
 * application on each call and puts the message text into it.
 */
using System;
using System.Web;
using System.IO;
using System.Text;

using Brimelor.Shared.ORM;

namespace SupplyTrack.Objects
{
    [SupplyTrackTableAttribute("ST_BroadcastMessage")]
    public class BroadcastMessage : Generic
    {
        #region Atributes
        /// <summary>
        /// Identificador del broadcastMessage
        /// </summary>
        [KeyPropertyAttribute]
        public int IdBroadcastMessage
        {
            get { return idBroadcastMessage; }
            set { idBroadcastMessage = value; }
        }
        /// <summary>
        /// Starts at -1 until a key value is assigned.
        /// </summary>
        protected int idBroadcastMessage = -1;

        /// <summary>
        /// Fecha del Mensaje
        /// </summary>
        public DateTime BroadcastDate
        {

            get { return broadcastDate; }
            set { broadcastDate = value; }
        }
        protected DateTime broadcastDate = DateTime.MinValue;
        /// <summary>
        /// Mensaje a enviar
        /// </summary>
        public string BroadcastMessageStr
        {
            get { return broadcastMessage; }
            set { broadcastMessage = value; }
        }
        protected string broadcastMessage = String.Empty;

        public int? IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        /// <summary>
        /// Nullable, so a message can exist without any company id.
        /// </summary>
        protected int? idCompany = null;

        #endregion

        public String GenerateBroadcastMessageBody()
        {
            // Needs HttpContext.Current to map the template path, so calling this outside a web
            // request fails. The file is read from disk on every call.
            StringBuilder bodyMail = new StringBuilder(File.ReadAllText(HttpContext.Current.Server.MapPath("~/Recursos/Plantillas/BroadcastMessage.htm")));
            // StringBuilder.Replace changes every occurrence of the #Body# marker to the message
            // text.
            bodyMail.Replace("#Body#", BroadcastMessageStr);

            return bodyMail.ToString();
        }
    }
}
