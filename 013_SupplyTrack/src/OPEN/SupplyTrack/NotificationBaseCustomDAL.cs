/*
 * Data access for NotificationBaseCustom records that only wires up GenericDAL.
 */
using System;
 
using SupplyTrack.Objects; 
using IBatisNet.DataMapper;
 
namespace SupplyTrack.DAL
{
    public class NotificationBaseCustomDAL : GenericDAL<NotificationBaseCustom, Int32, NotificationBaseCustom>
    {

        /// <summary>
        /// Registers select, select-object, insert and update statement ids for the base class; no
        /// delete id is set here.
        /// </summary>
        public NotificationBaseCustomDAL()
        {

            selectString = "SelectNotificationBaseCustom";
            selectObjectString = "SelectObjectNotificationBaseCustom";
            insertString = "InsertObjectNotificationBaseCustom";
            updateString = "UpdateObjectNotificationBaseCustom";
        }
    }
}
