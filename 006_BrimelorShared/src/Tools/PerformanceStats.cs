using System;
using Brimelor.Shared.ORM.DataAccess;
using Microsoft.ApplicationBlocks.Data;
using System.Data;
using System.Data.SqlClient;

namespace Brimelor.Shared.Tools
{
    /// <summary>
    /// Herramientas específicas para el registro de evidencias de rendimiento
    /// </summary>
    public static class PerformanceStats
    {
        /// <summary>
        /// Método para salvar evidencias estadisticas
        /// </summary>
        /// <param name="DirSitio">Path URL principal</param>
        /// <param name="TypeSolicitude">Tipo de Solicitud</param>
        /// <param name="IPAddress">IP del solicitante</param>
        /// <param name="TransmitedBytes">Bytes transmitidos durante la sesión</param>
        /// <param name="PerformanceStatsConnectionString">Connection a la base de datos de evidencias de rendimiento</param>
        public static void SaveRequestResponseStats(string DirSitio, bool TypeSolicitude,string IPAddress, long TransmitedBytes, string PerformanceStatsConnectionString)
        {
            try
            {
                SqlParameter[] objParams = new SqlParameter[6];
                objParams[0] = new SqlParameter("@Url_Application", DirSitio);
                objParams[1] = new SqlParameter("@DateTransference", SqlDbType.Date);
                objParams[2] = new SqlParameter("@HourTransference", SqlDbType.Int);
                objParams[3] = new SqlParameter("@TypeSolicitude", SqlDbType.Bit);
                objParams[4] = new SqlParameter("@IP_AddressRequester", IPAddress);
                objParams[5] = new SqlParameter("@TransmitedBytes", SqlDbType.BigInt);

                objParams[1].Value = DateTime.Now.Date;
                objParams[2].Value = DateTime.Now.Hour;
                objParams[3].Value = TypeSolicitude ? 1 : 0;
                objParams[5].Value = TransmitedBytes;

                SqlHelper.ExecuteScalar(PerformanceStatsConnectionString, CommandType.StoredProcedure, "dbo.PS_SavePerformanceStats", objParams);
            }
            catch (Exception Ex)
            {
            }
        }
    }
}
