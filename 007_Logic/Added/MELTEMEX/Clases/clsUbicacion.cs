// Written for the build: the locations (ubicaciones) data class of MELTEMEX.SupplyTrack.Clases that 013 calls (no
// first-commit file holds it). Each method runs the stored procedure its name names, as the sibling cls* classes do.
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// Wraps the location stored procedures. Each public method ends in one GT_ or ST_ procedure
    /// run on the connection string cNet, with parameters built through P, and gets back either a
    /// DataSet through Ds or one integer through Id or its own scalar call. Search overloads first
    /// pass filter values through Sin and Texto, so -1 ids and empty strings reach the procedure as
    /// int.MinValue and null. Save overloads pass most values as given. No state is kept between
    /// calls, and every member but CheckUserLocationAdmin is static.
    /// </summary>
    public class clsUbicacion
    {
        /// <summary>
        /// Holds nothing; an instance is needed only to call CheckUserLocationAdmin.
        /// </summary>
        public clsUbicacion()
        {
        }

        /// <summary>
        /// Every parameter in this class is built by clsPartes.P, so any change to how names or
        /// values are turned into SqlParameter objects belongs there.
        /// </summary>
        static SqlParameter P(string name, object value) => clsPartes.P(name, value);
        static DataSet Ds(string cNet, string sp, params SqlParameter[] p) => SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, sp, p);
        /// <summary>
        /// Reads the first column of the first row the procedure returns, so a save procedure must
        /// select the id for callers to receive it.
        /// </summary>
        static int Id(string cNet, string sp, params SqlParameter[] p)
        {
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, sp, p);
            // A missing row and a NULL value both give int.MinValue, so callers must test for that
            // value before using the result as an id.
            return o == null || o == DBNull.Value ? int.MinValue : Convert.ToInt32(o);
        }

        /// <summary>
        /// Same query with a null culture.
        /// </summary>
        public static DataSet Consultar(string cNet, int idEntidad, bool activo) => Consultar(cNet, idEntidad, activo, null);

        public static DataSet Consultar(string cNet, int idEntidad, bool activo, string culture)
            => Ds(cNet, "GT_ConsultarUbicaciones", P("@IdEntidad", idEntidad), P("@Activo", activo), P("@Culture", culture));

        public static DataSet Consultar(string cNet, int idEntidad, int idTipoUbicacion, bool activo, string culture)
            => Ds(cNet, "GT_ConsultarUbicaciones", P("@IdEntidad", idEntidad), P("@IdTipoUbicacion", idTipoUbicacion), P("@Activo", activo), P("@Culture", culture));

        /// <summary>
        /// Full search form: ids go through Sin and texts through Texto, so an idCiudad of -1 is
        /// sent as int.MinValue and a blank descripcion as null. The entity id and activo always go
        /// as given.
        /// </summary>
        public static DataSet Consultar(string cNet, int idEntidad, int idTipoUbicacion, string numeroUbicacion, string descripcion, string domicilio, int idCiudad,
            string estado, int idPais, string cp, bool activo, string culture)
        {
            return Ds(cNet, "GT_ConsultarUbicaciones", P("@IdEntidad", idEntidad), P("@IdTipoUbicacion", Sin(idTipoUbicacion)), P("@NumeroUbicacion", Texto(numeroUbicacion)),
                P("@Descripcion", Texto(descripcion)), P("@Domicilio", Texto(domicilio)), P("@IdCiudad", Sin(idCiudad)), P("@Estado", Texto(estado)),
                P("@IdPais", Sin(idPais)), P("@CP", Texto(cp)), P("@Activo", activo), P("@Culture", culture));
        }

        /// <summary>-1 and int.MinValue both mean "any" in the search forms.</summary>
        static int Sin(int value) => value == -1 ? int.MinValue : value;
        /// <summary>
        /// Both null and "" become null, so an empty text box sends the same value as an unset
        /// field.
        /// </summary>
        static string Texto(string value) => string.IsNullOrEmpty(value) ? null : value;

        public static DataSet ConsultarUbicacionXId(string cNet, int idUbicacion, string culture)
            => Ds(cNet, "GT_ConsultarUbicacionXId", P("@IdUbicacion", idUbicacion), P("@Culture", culture));

        /// <summary>
        /// The number goes as given, without Texto, so an empty string is sent as it stands.
        /// </summary>
        public static DataSet ConsultarNumeroUbicacion(string cNet, int idEntidad, string numeroUbicacion)
            => Ds(cNet, "GT_ConsultarNumeroUbicacion", P("@IdEntidad", idEntidad), P("@NumeroUbicacion", numeroUbicacion));

        /// <summary>Users that administer the location (notified of its documents).</summary>
        public static DataSet ConsultarAdministradores(string cNet, int idUbicacion) => Ds(cNet, "GT_ConsultarAdministradoresXUbicacion", P("@IdUbicacion", idUbicacion));

        public static DataSet ConsultarUbicacionesXUsuarioXEntidad(string cNet, int idCompania, int idEntidad, string login)
            => Ds(cNet, "GT_ConsultarUbicacionesXUsuarioXEntidad", P("@IdCompania", idCompania), P("@IdEntidad", idEntidad), P("@Login", login));

        /// <summary>
        /// Keeps the procedure's ST_ name and, unlike the neighbouring searches, takes both a
        /// number and an id plus a tipo selector.
        /// </summary>
        public static DataSet ST_ConsultarDatosUbicacion(string cNet, string numeroUbicacion, int idUbicacion, int tipo, string culture)
            => Ds(cNet, "ST_ConsultarDatosUbicacion", P("@NumeroUbicacion", numeroUbicacion), P("@IdUbicacion", idUbicacion), P("@Tipo", tipo), P("@Culture", culture));

        /// <summary>Locations of the entity that the user (login) may see.</summary>
        public static DataSet BuscarUbicaciones(string cNet, int idCompania, int idEntidad, string login, string culture)
            => Ds(cNet, "GT_BuscarUbicaciones", P("@IdCompania", idCompania), P("@IdEntidad", idEntidad), P("@Login", Texto(login)), P("@Culture", culture));

        /// <summary>
        /// Search by location id; the login goes through Texto, while the ids are sent unchanged,
        /// so -1 is not turned into int.MinValue here.
        /// </summary>
        public static DataSet BuscarUbicaciones(string cNet, int idCompania, int idUbicacion, string login, int idEntidad, string culture)
        {
            return Ds(cNet, "GT_BuscarUbicaciones", P("@IdCompania", idCompania), P("@IdUbicacion", idUbicacion), P("@Login", Texto(login)),
                P("@IdEntidad", idEntidad), P("@Culture", culture));
        }

        /// <summary>
        /// Search by location number; a blank number or login is sent as null.
        /// </summary>
        public static DataSet BuscarUbicaciones(string cNet, int idCompania, string numeroUbicacion, string login, int idEntidad, string culture)
        {
            return Ds(cNet, "GT_BuscarUbicaciones", P("@IdCompania", idCompania), P("@NumeroUbicacion", Texto(numeroUbicacion)), P("@Login", Texto(login)),
                P("@IdEntidad", idEntidad), P("@Culture", culture));
        }

        /// <summary>
        /// Free-text search over entity, names and places; every text goes through Texto, while
        /// culture and idEntidad go unchanged.
        /// </summary>
        public static DataSet BuscarUbicaciones(string cNet, int idCompania, string entidad, string numeroUbicacion, string razonSocial, string descripcion,
            string ciudad, string estado, string pais, string culture, int idEntidad)
        {
            return Ds(cNet, "GT_BuscarUbicaciones", P("@IdCompania", idCompania), P("@Entidad", Texto(entidad)), P("@NumeroUbicacion", Texto(numeroUbicacion)),
                P("@RazonSocial", Texto(razonSocial)), P("@Descripcion", Texto(descripcion)), P("@Ciudad", Texto(ciudad)), P("@Estado", Texto(estado)),
                P("@Pais", Texto(pais)), P("@Culture", culture), P("@IdEntidad", idEntidad));
        }

        /// <summary>
        /// Procedure name is spelt with "Compania" while the method name keeps the ñ, so search for
        /// the procedure by that spelling.
        /// </summary>
        public static DataSet BuscaUbicacionesCompañiaActual(string cNet, string culture, int idCompania)
            => Ds(cNet, "GT_BuscarUbicacionesCompaniaActual", P("@Culture", culture), P("@IdCompania", idCompania));

        public static DataSet BuscarUbicacionesShipment(string cNet, int idShipment, string culture)
            => Ds(cNet, "GT_BuscarUbicacionesShipment", P("@IdShipment", idShipment), P("@Culture", culture));

        /// <summary>
        /// Same parameters as BuscarUbicacionesShipment, run against the FromTrafico procedure.
        /// </summary>
        public static DataSet BuscarUbicacionesFromTrafico(string cNet, int idShipment, string culture)
            => Ds(cNet, "GT_BuscarUbicacionesFromTrafico", P("@IdShipment", idShipment), P("@Culture", culture));

        /// <summary>Inserts (idUbicacion int.MinValue) or updates a location; returns its id.</summary>
        public static int Aplicar(string cNet, int idUbicacion, int idTipoUbicacion, int idEntidad, string numeroUbicacion, string descripcion, string domicilio,
            int idCiudad, string estado, string ciudad, int idPais, int idEstado, string cp, bool activo, bool nacional, int idAduana, bool yms, bool wms,
            DateTime timeLimit, bool bank, bool canReceive, int idTimeZone, bool inspection, bool autoReleaseFinalConfirmation, bool recintoFiscal)
        {
            // Only idCiudad, idEstado, idAduana and idTimeZone go through Sin; idPais and all
            // texts are sent as given, so a blank description is passed as an empty string, not
            // null. The id comes back through Id, so int.MinValue means no id was returned.
            return Id(cNet, "GT_AplicarUbicaciones", P("@IdUbicacion", idUbicacion), P("@IdTipoUbicacion", idTipoUbicacion), P("@IdEntidad", idEntidad),
                P("@NumeroUbicacion", numeroUbicacion), P("@Descripcion", descripcion), P("@Domicilio", domicilio), P("@IdCiudad", Sin(idCiudad)),
                P("@Estado", estado), P("@Ciudad", ciudad), P("@IdPais", idPais), P("@IdEstado", Sin(idEstado)), P("@CP", cp), P("@Activo", activo),
                P("@Nacional", nacional), P("@IdAduana", Sin(idAduana)), P("@YMS", yms), P("@WMS", wms), P("@TimeLimit", timeLimit), P("@Bank", bank),
                P("@CanReceive", canReceive), P("@IdTimeZone", Sin(idTimeZone)), P("@Inspection", inspection),
                P("@AutoReleaseFinalConfirmation", autoReleaseFinalConfirmation), P("@RecintoFiscal", recintoFiscal));
        }

        /// <summary>Same as above with the time limit as text (mass loading); an empty or unreadable one goes as NULL.</summary>
        public static int Aplicar(string cNet, int idUbicacion, int idTipoUbicacion, int idEntidad, string numeroUbicacion, string descripcion, string domicilio,
            int idCiudad, string estado, string ciudad, int idPais, int idEstado, string cp, bool activo, bool nacional, int idAduana, bool yms, bool wms,
            string timeLimit, bool bank, bool canReceive, int idTimeZone, bool inspection, bool autoReleaseFinalConfirmation, bool recintoFiscal)
        {
            // DateTime.TryParse reads the text with the current culture, so the same text can
            // parse differently on servers with different regional settings.
            DateTime limite;
            // Empty, null or unreadable text, such as "abc", leaves limite at DateTime.MinValue,
            // which is then passed on like any other date.
            if (!DateTime.TryParse(timeLimit, out limite)) limite = DateTime.MinValue;
            // Hands over to the DateTime overload, so both paths apply the same Sin mapping and id
            // handling.
            return Aplicar(cNet, idUbicacion, idTipoUbicacion, idEntidad, numeroUbicacion, descripcion, domicilio, idCiudad, estado, ciudad, idPais, idEstado, cp,
                activo, nacional, idAduana, yms, wms, limite, bank, canReceive, idTimeZone, inspection, autoReleaseFinalConfirmation, recintoFiscal);
        }

        /// <summary>
        /// Save of a storage spot inside a location; clave and both description texts go as given
        /// and the id comes back through Id.
        /// </summary>
        public static int AplicarUbicacionesAlmacenamientoXUbicacion(string cNet, int idUbicacionAlmacenamiento, int idUbicacion, string clave, string descripcion,
            string description, bool activo)
        {
            return Id(cNet, "GT_AplicarUbicacionesAlmacenamientoXUbicacion", P("@IdUbicacionAlmacenamiento", idUbicacionAlmacenamiento), P("@IdUbicacion", idUbicacion),
                P("@Clave", clave), P("@Descripcion", descripcion), P("@Description", description), P("@Activo", activo));
        }

        public static DataSet ConsultarUbicacionesAlmacenamientoXUbicacion(string cNet, int idUbicacion, string clave, string descripcion, string description, bool activo)
        {
            // The filter texts go through Texto, so blank clave or description fields are sent as
            // null.
            return Ds(cNet, "GT_ConsultarUbicacionesAlmacenamientoXUbicacion", P("@IdUbicacion", idUbicacion), P("@Clave", Texto(clave)),
                P("@Descripcion", Texto(descripcion)), P("@Description", Texto(description)), P("@Activo", activo));
        }

        /// <summary>1 when the user administers the location (office), else 0.</summary>
        public int CheckUserLocationAdmin(string cNet, string login, int idUbicacion)
        {
            // Runs directly instead of through Id because the empty case must give 0, not
            // int.MinValue.
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_CheckUserLocationAdmin", P("@Login", login), P("@IdUbicacion", idUbicacion));
            // No row or NULL gives 0; any other value is converted as returned, so callers
            // comparing with 1 rely on the procedure returning just 0 or 1.
            return o == null || o == DBNull.Value ? 0 : Convert.ToInt32(o);
        }
    }
}
