/*
 * Data access for notification recipients. Each method runs one named iBATIS.NET statement with a
 * NotificationParam and returns NotificationActor rows for disputes, service windows, module and
 * action, HTS code changes, or customized notifications. The constructor sets only the inherited
 * select statement name, and every method sets mapper from Mapper.Instance() when it is null. Only
 * the customized lookup reshapes its result: it turns one stored comma-separated email list into
 * one actor per entry.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for NotificationActorDAL.
    /// </summary>
    public class NotificationActorDAL : GenericDAL<NotificationActor, int, NotificationActor>
    {
        /// <summary>
        /// Constructor del objeto de NotificationActorDAL
        /// </summary>
        public NotificationActorDAL()
        {
            selectString = "SelectNotificationActor";
        }

        /// <summary>
        /// Select the Actors for Dispute Windows.
        /// </summary>
        public virtual IList<NotificationActor> SelectNotificationActorDispute(NotificationParam param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<NotificationActor> returnIList = mapper.QueryForList<NotificationActor>("SelectNotificationActorDispute", param);
            return returnIList;
        }

        /// <summary>
        /// Select the Actors for Service Windows.
        /// </summary>
        public virtual IList<NotificationActor> SelectActorsForServiceWindow(NotificationParam param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<NotificationActor> returnIList = mapper.QueryForList<NotificationActor>("SelectActorsForServiceWindow", param);
            return returnIList;
        }

        /// <summary>
        /// Select the Actors with custom notifications from the table.
        /// </summary>
        public IList<NotificationActor> SelectCustomizedNotification(NotificationParam param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            IList<NotificationActor> _listNotificationsSplited = new List<NotificationActor>();
            string[] _BCCarray = null;
            IList<NotificationActor> listTemp = mapper.QueryForList<NotificationActor>("SelectNotificationPersonalizada", param);
            // Only the first returned row is used and later rows are ignored. An empty result
            // skips the split and returns the empty list.
            if (listTemp.Count > 0)
            {
                // Splits on commas without trimming or dropping empties. Three entries give three
                // actors, a space after a comma stays at the start of the next entry, and two
                // adjacent commas give an empty email.
                _BCCarray = listTemp[0].Email.Split(new Char[] { ',' });

                foreach (string _email in _BCCarray)
                {
                    // Each new actor copies only NotificationLanguage from the first row and gets
                    // its own email; every other field keeps its default.
                    NotificationActor _singleNotificationActor = new NotificationActor();
                    _singleNotificationActor.NotificationLanguage = listTemp[0].NotificationLanguage;
                    _singleNotificationActor.Email = _email;
                    _listNotificationsSplited.Add(_singleNotificationActor);
                }

            }
            return _listNotificationsSplited;
        }

        /// <summary>
        /// Select the Actors for Module and Action.
        /// </summary>
        public virtual IList<NotificationActor> SelectActorsByModuleAndAction(NotificationParam param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<NotificationActor> returnIList = mapper.QueryForList<NotificationActor>("SelectActorsByModuleAndAction", param);
            return returnIList;
        }

        /// <summary>
        /// Select the Actors notified when an HTS code changes.
        /// </summary>
        public virtual IList<NotificationActor> SelectNotificationActorHTSCodeChanged(NotificationParam param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            IList<NotificationActor> returnIList = mapper.QueryForList<NotificationActor>("SelectNotificationActorHTSCodeChanged", param);
            return returnIList;
        }
    }
}
