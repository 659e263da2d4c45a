/*
 * Manages notification content through GenericDAL statement names plus a delete that removes all
 * content tied to one template id. That delete wraps any failure in a new Exception. The new
 * exception carries the inner exception's message when there is one, otherwise the outer message.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class NotificationContentDAL : GenericDAL<NotificationContent, Int32, NotificationContentFinder>
    {
        #region Constructors
        public NotificationContentDAL()
        {
            selectObjectString = "SelectObjectNotificationContent";
            selectString = "SelectNotificationContent";
            insertString = "InsertNotificationContent";
            updateString = "UpdateNotificationContent";
            physicalDeleteString = "DeleteNotificationContent";
        }

        #endregion

        public void DeleteNotificationContentByTemplate(int idNotificationTamplate)
        {
            try
            {
                if (mapper == null)
                {
                    mapper = IBatisNet.DataMapper.Mapper.Instance();
                }
                mapper.Delete("DeleteNotificationContentByTemplate", idNotificationTamplate);
            }
            catch (Exception ex)
            {

                // The rethrown Exception keeps only a message string; the original exception
                // object, its type and its stack trace are not attached.
                throw new Exception(ex.InnerException != null ? ex.InnerException.Message : ex.Message);
            }
        }
    }
}
