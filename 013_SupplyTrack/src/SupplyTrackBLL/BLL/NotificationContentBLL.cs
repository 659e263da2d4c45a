/*
 * Fetches notification content for a template through the inherited Select with a
 * NotificationContentFinder: for one culture, as a single fallback record, or as the full list. It
 * also deletes a template's content through the DAL. The single-record lookups return null when
 * Select finds nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class NotificationContentBLL : GenericBLL<NotificationContent, NotificationContentDAL, int, NotificationContentFinder>
    {
        public NotificationContentBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// When several records share the same template and culture, the first one in Select's
        /// order wins.
        /// </summary>
        public NotificationContent SelectNotificationContent(int idNotificationTemplate, string culture)
        {
            IList<NotificationContent> notificationContents = this.Select(new NotificationContentFinder(){IdNotificationTemplate=idNotificationTemplate, Culture=culture});
            
            if (notificationContents.Count > 0)
                return notificationContents[0];
            else
                return null;
        }

        /// <summary>
        /// Picks a fallback among all cultures of the template: first a record with IsDefault true,
        /// else the first en-US record, else the first one returned. For example, {fr-FR, es-MX
        /// marked default, en-US} gives es-MX, and without the flag it gives en-US.
        /// </summary>
        public NotificationContent SelectDefaultNotificationContent(int idNotificationTemplate)
        {
            IList<NotificationContent> notificationContents = new List<NotificationContent>();
            NotificationContentFinder finder = new NotificationContentFinder();
            finder.IdNotificationTemplate = idNotificationTemplate;
            notificationContents = this.Select(finder);

            if (notificationContents.Count > 0)
            {
                // A null IsDefault counts as false.
                NotificationContent notificationContent = notificationContents.FirstOrDefault(o => o.IsDefault.GetValueOrDefault() == true);

                if (notificationContent != null)
                    return notificationContent;

                // The culture match is exact and case-sensitive.
                notificationContent = notificationContents.FirstOrDefault(o => o.Culture == "en-US");

                if (notificationContent != null)
                    return notificationContent;

                return notificationContents[0];
            }
            else
                return null;
        }
        public IList<NotificationContent> SelectNotificationContent(int idNotificationTemplate)
        {
            IList<NotificationContent> notificationContents = this.Select(new NotificationContentFinder() { IdNotificationTemplate = idNotificationTemplate });
           
                return notificationContents;          
        }


        /// <summary>
        /// metodo para borrar fisicamente los contenidos de notificacion 
        /// relacionados a una plantilla. 
        /// </summary>
        /// <param name="idNotificationTamplate">id de la plantilla cuyos contenidos se eliminan</param>
        public void DeleteNotificationContentByTemplate(int idNotificationTamplate)
        {
            try
            {
                NotificationContentDAL dal = new NotificationContentDAL();
                dal.DeleteNotificationContentByTemplate(idNotificationTamplate);
            }
            catch (Exception e)
            {
                // Rethrows as a plain Exception that carries only the inner message when there is
                // one, so the original exception type and stack trace are dropped.
                throw new Exception(e.InnerException != null ? e.InnerException.Message : e.Message);
            }
        }


    }
}
