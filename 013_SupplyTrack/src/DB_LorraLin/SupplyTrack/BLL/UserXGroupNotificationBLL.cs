/*
 * Exposes three user lookups, by group, by entity, and by module and action, as direct
 * pass-throughs to a DAL created on each call. Unlike the mapper-based classes, it takes no login
 * and sets no Map on the DAL.
 */
namespace SupplyTrack.BLL
{
    using System.Collections.Generic;
    using SupplyTrack.Objects;
    using SupplyTrack.DAL;

    internal class UserXGroupNotificationBLL
    {
        public IList<UserXGroup> GetUsersXGroup(UserXGroup param)
        {
            UserXGroupNotificationDAL DAL = new UserXGroupNotificationDAL();
            return DAL.GetUserByGroup(param);
        }

        public IList<UserXGroup> GetUsersByEntity(UserXGroup param)
        {
            UserXGroupNotificationDAL DAL = new UserXGroupNotificationDAL();
            return DAL.GetUserByEntity(param);
        }

        public IList<UserXGroup> SelectUsersXModuleAndAction(UserXGroup param)
        {
            UserXGroupNotificationDAL DAL = new UserXGroupNotificationDAL();
            return DAL.SelectUsersXModuleAndAction(param);
        }
    }
}
