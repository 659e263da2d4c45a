/*
 * Exposes the generic business-layer operations for ConfigurationNotification records, using the
 * entity type itself as the search filter.
 */
using System.Web;
using System.Runtime.Serialization.Json;

using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ConfigurationNotificationBLL : GenericBLL<ConfigurationNotification, ConfigurationNotificationDAL, int, ConfigurationNotification>
    {
        public ConfigurationNotificationBLL(LoginInfo loginInfo) : base(loginInfo)
        { }
    }
}
