/*
 * Runs three named mapper statements for NotificationsCopy rows: two queries that take a
 * NotificationsCopyFinder and return lists, and one combined insert-or-update. Each method creates
 * the shared mapper if it is still null, so the calls can be made in any order.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Web;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Description: NotificationsCopyDAL.
    /// </summary>
    public class NotificationsCopyDAL : GenericDAL<NotificationsCopy, int, NotificationsCopyFinder>
    {
        /// <summary>
        ///Constructor
        /// </summary>
        public NotificationsCopyDAL()
        {
            // Each method below repeats this check, so a mapper that is cleared after construction
            // is created again on the next call.
            if (mapper == null)
                mapper = Mapper.Instance();
        }

        /// <summary>
        /// Filter by all parameters.
        /// </summary>
        /// <param name="param">Contain all data to filter.</param>
        /// <returns>A list of custom class.</returns>
        public IList<NotificationsCopy> SelectNotificationsCopy(NotificationsCopyFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<NotificationsCopy>("SelectNotificationsCopy", param);
        }

        public IList<NotificationsCopy> SelectNotificationsCopyActive(NotificationsCopyFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Takes the same finder as SelectNotificationsCopy but runs a different statement;
            // which rows count as active is decided by that statement's mapping.
            return mapper.QueryForList<NotificationsCopy>("SelectNotificationsCopyActive", param);
        }

        public void InsertUpdateNotificationsCopy(NotificationsCopy param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // QueryForObject only runs the statement here and its result is thrown away, so the
            // caller cannot tell whether a row was inserted or updated.
            mapper.QueryForObject("InsertUpdateNotificationsCopy", param);
        }
    }
}
