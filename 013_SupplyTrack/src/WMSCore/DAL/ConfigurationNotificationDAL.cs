/*
 * Sets the two select command names held in fields inherited from GenericDAL for
 * ConfigurationNotification records, and adds no other behavior.
 */
using System.Data.SqlClient;
using Brimelor.Shared;
using BrimelorD.Logic;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ConfigurationNotificationDAL: GenericDAL<ConfigurationNotification, int, ConfigurationNotification>
    {
        public ConfigurationNotificationDAL()
        {
            selectObjectString = "SelectObjectConfigurationNotification";
            selectString = "SelectConfigurationNotification";
        }
    }
}
