// Written for the build: the transport services data class of MELTEMEX.SupplyTrack.Clases that 013 calls (no first-commit
// file holds it). Each method runs the stored procedure its name names, as the sibling cls* classes do.
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    public class clsServiciosTransporte
    {
        public clsServiciosTransporte()
        {
        }

        static SqlParameter P(string name, object value) => clsPartes.P(name, value);

        /// <summary>Saves a carrier's transport service; returns its id.</summary>
        public static int Aplicar(string cNet, int idServicio, int idEntidad, int idTipoTransporte, string ejecutivo, string telefono, string email, bool activo)
        {
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_AplicarServiciosTransporte", P("@IdServicio", idServicio),
                P("@IdEntidad", idEntidad), P("@IdTipoTransporte", idTipoTransporte), P("@Ejecutivo", ejecutivo), P("@Telefono", telefono), P("@Email", email),
                P("@Activo", activo));
            return o == null || o == DBNull.Value ? int.MinValue : Convert.ToInt32(o);
        }

        public static DataSet Consultar(string cNet, int idEntidad, int idTipoTransporte, string ejecutivo, bool activo, string culture)
        {
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarServiciosTransporte", P("@IdEntidad", idEntidad),
                P("@IdTipoTransporte", idTipoTransporte), P("@Ejecutivo", string.IsNullOrEmpty(ejecutivo) ? null : ejecutivo), P("@Activo", activo), P("@Culture", culture));
        }

        /// <summary>Services of the entity of every transport type.</summary>
        public static DataSet Consultar(string cNet, int idEntidad, bool activo, bool todosTiposTransporte, string culture)
        {
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarServiciosTransporte", P("@IdEntidad", idEntidad),
                P("@Activo", activo), P("@TodosTiposTransporte", todosTiposTransporte), P("@Culture", culture));
        }

        /// <summary>Charges (services) of the company for a load type (3 = LCL) and transport type.</summary>
        public static DataTable ConsultarServicios(string cNet, int idCompania, bool activo, string culture, int tipoCarga, int idTipoTransporte)
        {
            return SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarServicios", P("@IdCompania", idCompania), P("@Activo", activo),
                P("@Culture", culture), P("@TipoCarga", tipoCarga), P("@IdTipoTransporte", idTipoTransporte)).Tables[0];
        }
    }
}
