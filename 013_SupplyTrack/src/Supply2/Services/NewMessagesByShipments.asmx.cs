/*
 * Exposes script-callable web methods that relay shipment message-notification queries to the SOAP
 * client returned by Tools.WebServiceTool.NewMessages. Each method converts the shipment id text
 * to int, opens a client in a using block for that call alone, forwards the id and e-mail, and
 * returns the client's answer unchanged. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

namespace SupplyTrack.Servicios
{
    /// <summary>
    /// Summary description for NewMessagesByShipments
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]
    public class NewMessagesByShipments : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        public bool CanGetNewNotifications(String IdShipment, String EmailUser)
        {
            bool result = false;

            // Int32.Parse throws on null or non-numeric text, so a bad id fails the call before
            // any remote request is made.
            int intIdShipment = Int32.Parse(IdShipment);

            using (WSShipmentMessagesNotifications.WSShipmentMessagesNotificationsSoapClient WS_NewMessages = Tools.WebServiceTool.NewMessages())
            {
                result = WS_NewMessages.CanGetNotificationsByShipments(intIdShipment, EmailUser);
            }

            return result;
        }

        [WebMethod(EnableSession = true)]
        public bool HasNewNotifications(String IdShipment, String EmailUser)
        {
            bool result = false;

            int intIdShipment = Int32.Parse(IdShipment);

            using (WSShipmentMessagesNotifications.WSShipmentMessagesNotificationsSoapClient WS_NewMessages = Tools.WebServiceTool.NewMessages())
            {
                result = WS_NewMessages.GetNewNotificationsByShipment(intIdShipment, EmailUser);
            }

            return result;
        }
        [WebMethod(EnableSession = true)]
        public int[] ShipmentsNewMsg(String IdShipment, String EmailUser)
        {
            List<Int32> IDs = new List<int>();
            List<Int32> response = new List<Int32>();
            // Takes a comma-separated list: "3,7,9" becomes three ids and three remote calls on
            // one client, and if only 7 has new messages the result is [7]. Order and duplicates
            // are kept, and an empty entry such as in "3,,9" makes Convert.ToInt32 throw before
            // any call.
            String[] Ids = IdShipment.Split(new char[]{','});
            IDs = Ids.Select(str => Convert.ToInt32(str)).ToList();

            WSShipmentMessagesNotifications.WSShipmentMessagesNotificationsSoapClient ws;
            bool bResult;
            using ( ws = Tools.WebServiceTool.NewMessages())
            {
                foreach (int position in IDs)
                {
                    bResult = ws.GetNewNotificationsByShipment(position, EmailUser);
                    if( bResult )
                        response.Add(position);
                }
            }

            int[] arrResult = response.ToArray();
            return arrResult;
        }

        [WebMethod(EnableSession = true)]
        public void CheckShipmentNotification(String IdShipment, String EmailUser)
        {
            int intIdShipment = Int32.Parse(IdShipment);

            using (WSShipmentMessagesNotifications.WSShipmentMessagesNotificationsSoapClient WS_NewMessages = Tools.WebServiceTool.NewMessages())
            {
                // Returns nothing; the effect is whatever the remote CheckNotificationsByShipment
                // does for that shipment and user.
                WS_NewMessages.CheckNotificationsByShipment(intIdShipment, EmailUser);
            }
        }
    }
}
