/*
 * Rebuilds the notification log of new shipment messages for one user. It looks up the user's
 * email from the login and deletes the rows already stored for that login. It then asks a web
 * service for the shipments that have new messages for that email. It inserts one row for each
 * shipment that exists locally and is not already logged. Unlike the other BLLs, it does not
 * derive from GenericBLL and uses LoginInfo.CurrentLoginInfo.
 */
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Data.SqlClient;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ShipmentNotificationsXUserBLL
    {
        private ShipmentNotificationsXUserDAL shipmentNotifications = new ShipmentNotificationsXUserDAL();
        /// <summary>
        /// Metodo para registrar la tabla de Log de la notificacion de los mensajes nuevos de los embarques
        /// </summary>
        /// <param name="loginUser">Usuario</param>
        public void SetShipmentNotificationListBLL(string loginUser)
        {
            UserBLL userBLL = new UserBLL(LoginInfo.CurrentLoginInfo);
            User user = new User();
            user.Login = loginUser;
            user = userBLL.SelectUserLoginEmail(user);
            string userEmail = user.Email;
            // The old rows are cleared before the service is called, so the table ends up with
            // only the current list; if the service call throws after this, the user is left with
            // no rows.
            shipmentNotifications.DeleteShipmentNotificationsByUser(loginUser);
            // The using block disposes the service client once the loop finishes or an exception
            // leaves the block.
            using (WSShipmentMessagesNotifications.WSShipmentMessagesNotificationsSoapClient service = SupplyTrack.Tools.WebServiceTool.NewMessages())
            {
                WSShipmentMessagesNotifications.ShipmentNotificationXUser[] shipments = service.GetNotificationShipments(userEmail);
                ShipmentTraficoBLL shipmentBLL = new ShipmentTraficoBLL(SupplyTrack.Objects.LoginInfo.CurrentLoginInfo);
                // One object is reused for every shipment, and its fields are overwritten before
                // each insert.
                ShipmentNotificationXUser objShipmentNotification = new ShipmentNotificationXUser();
                foreach (var shipment in shipments)
                {
                    // Shipments the service reports but that have no local traffic record are
                    // skipped.
                    if (shipmentBLL.ExistTraficoByIdTrafico(shipment.IdShipment))
                    {
                        objShipmentNotification.IdShipment = shipment.IdShipment;
                        objShipmentNotification.Login = loginUser;
                        objShipmentNotification.NewMessages = shipment.NewMessages;

                        // This check stops a shipment from being logged twice if the service
                        // returns it more than once.
                        if (!shipmentNotifications.ExistShipmentNotification(objShipmentNotification))
                        {
                            shipmentNotifications.InsertShipmentNotificationXUser(objShipmentNotification);
                        }
                    }
                }
            }
        }
    }
}
