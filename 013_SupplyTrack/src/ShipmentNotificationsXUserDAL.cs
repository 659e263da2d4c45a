/*
 * Works without a GenericDAL base, keeping its own lazily created mapper for inserting, deleting
 * by login and checking shipment notifications per user.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Validators;
using SupplyTrack.Exceptions;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;


namespace SupplyTrack.DAL
{
    public class ShipmentNotificationsXUserDAL
    {

        #region attributes
        /// <summary>
        /// Stays null until the first method call assigns Mapper.Instance(); each method checks it
        /// first.
        /// </summary>
        protected ISqlMapper mapper = null;
        #endregion


        public void InsertShipmentNotificationXUser(ShipmentNotificationXUser obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The statement name is InsertShipmentNotification, not the method's name.
            mapper.Insert("InsertShipmentNotification", obj);
        }

        public void DeleteShipmentNotificationsByUser(string login)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Deletes by the login string passed in.
            mapper.Delete("DeleteShipmentNotificationsByUser", login);
        }

        /// <summary>
        /// The inner braces only open a nested block; the result is the statement's value mapped to
        /// bool.
        /// </summary>
        public bool ExistShipmentNotification(ShipmentNotificationXUser obj)
        {
            {
                if (mapper == null)
                    mapper = Mapper.Instance();
                return mapper.QueryForObject<bool>("ExistShipmentNotification", obj);
            }
        }


    }
}
