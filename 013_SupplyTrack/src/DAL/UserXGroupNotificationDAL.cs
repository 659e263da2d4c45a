/*
 * Looks up users for notifications by group, by entity, or by module and action through named SQL
 * map statements. Unlike the GenericDAL classes, it keeps no mapper field: each method takes
 * Mapper.Instance() into a local variable and runs one query.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    internal class UserXGroupNotificationDAL
    {
        public IList<UserXGroup> GetUserByGroup(UserXGroup param)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();

            // The catch throws the same exception again, so any failure reaches the caller
            // unwrapped, just as it would with no try block at all.
            try
            {
                return mapper.QueryForList<UserXGroup>("SelectUserByGroup", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<UserXGroup> GetUserByEntity(UserXGroup param)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForList<UserXGroup>("SelectUserByEntityNotification", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<UserXGroup> SelectUsersXModuleAndAction(UserXGroup param)
        {
            ISqlMapper mapper = null;
            mapper = Mapper.Instance();
            try
            {
                return mapper.QueryForList<UserXGroup>("SelectUsersXModuleAndAction", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
