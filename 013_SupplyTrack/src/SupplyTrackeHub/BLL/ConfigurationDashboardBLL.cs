/*
 * Stores and reads per-login dashboard configuration by passing each call straight to a new
 * ConfigurationDashboardDAL, without the login or mapper that the generic BLL classes carry.
 * Callers can use ExistsConfigurationDashboardByLogin to choose between the insert and update
 * methods.
 */
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ConfigurationDashboardBLL
    {
        public void InsertConfigurationByUser(ConfigurationDashboard objConfig)
        {
            ConfigurationDashboardDAL objConfigDal = new ConfigurationDashboardDAL();
            objConfigDal.InsertConfigurationByUser(objConfig);
        }
        public void UpdateConfigurationByUser(ConfigurationDashboard objConfig)
        {
            ConfigurationDashboardDAL objConfigDal = new ConfigurationDashboardDAL();
            objConfigDal.UpdateConfigurationByUser(objConfig);
        }
        /// <summary>
        /// Returns whatever configuration the DAL finds for the login string.
        /// </summary>
        public ConfigurationDashboard SelectConfigurationDashboardByLogin(string Login)
        {
            ConfigurationDashboardDAL objConfigDal = new ConfigurationDashboardDAL();
            return objConfigDal.SelectConfigurationDashboardByLogin(Login);
        }
        public bool ExistsConfigurationDashboardByLogin(ConfigurationDashboard objConfig)
        {
            ConfigurationDashboardDAL objConfigDal = new ConfigurationDashboardDAL();
            return objConfigDal.ExistsConfigurationDashboardByLogin(objConfig);
        }
    }
}
