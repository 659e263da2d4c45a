/*
 * Business-layer class for certificate-of-origin configuration rows. GenericBLL supplies the
 * standard operations through CertificateOfOriginConfigDAL, and one extra method returns a report
 * as a DataSet.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class CertificateOfOriginConfigBLL : GenericBLL<CertificateOfOriginConfig, CertificateOfOriginConfigDAL, int, CertificateOfOriginConfig>
    {

        /// <summary>
        /// Inicializa una nueva instancia de la clase CertificateOfOriginConfigBLL
        /// </summary>
        public CertificateOfOriginConfigBLL(LoginInfo li) : base(li) { }

        public System.Data.DataSet CertificateOfOriginLogReport(SqlParameter[] arrParameters)
        {
            // Skips the DAL and runs the stored procedure directly, passing the caller's parameter
            // array through unchanged.
            return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, System.Data.CommandType.StoredProcedure, "ST_CertificateOfOriginConfigReport", arrParameters);
        }
    }
}
