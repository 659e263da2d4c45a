/*
 * Ties LoggedUser to its DAL with a String key, using LoggedUser itself as the finder.
 */
using System;

using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class LoggedUserBLL : GenericBLL<LoggedUser, LoggedUserDAL, String, LoggedUser>
    {
        public LoggedUserBLL(LoginInfo info)
            : base(info)
        {
        }
    }
}
