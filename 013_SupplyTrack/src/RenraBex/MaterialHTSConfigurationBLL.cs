/*
 * Business-layer class for material HTS configuration records that inherits its generic operations
 * from GenericBLL and adds one report method, which runs a stored procedure on the application
 * connection string and returns the resulting DataSet.
 */
using System.Data.SqlClient;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class MaterialHTSConfigBLL : GenericBLL<MaterialHTSConfig, MaterialHTSConfigDAL, int, MaterialHTSConfig>
    {

        public MaterialHTSConfigBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// The caller builds the parameter array, and it reaches the stored procedure unchanged.
        /// </summary>
        public System.Data.DataSet GenerateReportMaterialHTSConfig(SqlParameter[] arrParameters)
        {
          
            return DataSetHelper.ExecuteDataset(
                        ApplicationSettings.ConnectionString,
                        System.Data.CommandType.StoredProcedure,
                        "ST_HTSConfigurationReport",
                         arrParameters);
        }
    }
}
