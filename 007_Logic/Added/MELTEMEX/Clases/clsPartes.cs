// Written for the build: the parts (partes) data class of MELTEMEX.SupplyTrack.Clases that 013 calls (no first-commit file
// holds it). Each method runs the stored procedure its name names, as the sibling cls* classes do through SqlHelper.
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// Static wrappers over GT_ and ST_ stored procedures for parts, their units, tariff items,
    /// catalogs, costs, supplier parts and purchase orders. All run on the connection string the
    /// caller passes, except GetReporteActivosFijos. Every parameter this class builds goes through
    /// P, so callers mark an unset argument with its type's MinValue or null.
    /// </summary>
    public class clsPartes
    {
        public clsPartes()
        {
        }

        /// <summary>A parameter whose "no value" marks (int.MinValue, float.MinValue, null) go as NULL.</summary>
        internal static SqlParameter P(string name, object value)
        {
            // Only values boxed as exactly int, float, double or DateTime are checked, and only
            // against their MinValue. A decimal, bool or char is never turned into NULL, and an
            // empty string is sent as an empty string, which is why several methods below map
            // string.Empty to null first. For example, int.MinValue sends DBNull while -1 sends
            // -1.
            if (value == null || (value is int i && i == int.MinValue) || (value is float f && f == float.MinValue)
                || (value is double d && d == double.MinValue) || (value is DateTime t && t == DateTime.MinValue))
                value = DBNull.Value;
            // The SqlParameter(name, value) constructor infers the SQL type from the value's
            // runtime type, for example Real for a float and NVarChar for a string.
            return new SqlParameter(name, value);
        }

        /// <summary>
        /// Returns every result set the procedure selects.
        /// </summary>
        static DataSet Ds(string cNet, string sp, params SqlParameter[] p) => SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, sp, p);
        /// <summary>
        /// The rows-affected count is discarded.
        /// </summary>
        static void Exec(string cNet, string sp, params SqlParameter[] p) => SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, sp, p);
        /// <summary>
        /// Reads the first column of the first row the procedure selects. No row or a NULL gives
        /// int.MinValue, which P would send as NULL if the result is passed on, and Convert.ToInt32
        /// throws on a value that is not numeric or is outside int's range.
        /// </summary>
        static int Id(string cNet, string sp, params SqlParameter[] p)
        {
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, sp, p);
            return o == null || o == DBNull.Value ? int.MinValue : Convert.ToInt32(o);
        }

        #region Partes
        /// <summary>
        /// The char tipo is sent as a one-character string. Every other argument passes its
        /// no-value mark through P, so int.MinValue for idUMP, idAnexo or idSector leaves that
        /// filter as NULL.
        /// </summary>
        public static DataSet Consultar(string cNet, string numeroParte, int idUMP, int idUMC, string fraccion, int idAnexo, int idSector, string numeroSerie,
            string descripcion, string descripcionIngles, int idCompania, bool activo, char tipo)
        {
            return Ds(cNet, "GT_ConsultarPartes", P("@NumeroParte", numeroParte), P("@IdUMP", idUMP), P("@IdUMC", idUMC), P("@Fraccion", fraccion),
                P("@IdAnexo", idAnexo), P("@IdSector", idSector), P("@NumeroSerie", numeroSerie), P("@Descripcion", descripcion),
                P("@DescripcionIngles", descripcionIngles), P("@IdCompania", idCompania), P("@Activo", activo), P("@Tipo", tipo.ToString()));
        }

        public static DataSet ConsultarXIdParte(string cNet, int idParte) => Ds(cNet, "GT_ConsultarPartesXIdParte", P("@IdParte", idParte));

        public static DataSet ConsultarParte(string cNet, int idParte, int idCompania) => Ds(cNet, "GT_ConsultarParte", P("@IdParte", idParte), P("@IdCompania", idCompania));

        public static DataSet ConsultarXNumero(string cNet, string numeroParte, int idCompania, int idEntidad, string culture, bool compra)
        {
            return Ds(cNet, "GT_ConsultarPartesXNumero", P("@NumeroParte", numeroParte), P("@IdCompania", idCompania), P("@IdEntidad", idEntidad),
                P("@Culture", culture), P("@Compra", compra));
        }

        /// <summary>The part's type ("P" part, "M" model, "S" ...): first column of the first row, empty when none.</summary>
        public static string ConsultarTipoXIDParte(string cNet, int idParte)
        {
            // ExecuteScalar gives the first column of the first row. A missing row or NULL yields
            // string.Empty, and trailing or leading spaces are trimmed before the value is
            // returned.
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_ConsultarTipoXIdParte", P("@IdParte", idParte));
            return o == null || o == DBNull.Value ? string.Empty : o.ToString().Trim();
        }

        /// <summary>
        /// Returns the id the procedure selects, or int.MinValue when it selects none.
        /// </summary>
        public static int Aplicar(string cNet, int idParte, string numeroParte, int idUMP, int idUMC, string fraccion, int idAnexo, string numeroSerie,
            string descripcion, string descripcionIngles, int idCompania, bool activo, int idTipoMaterial, float peso, int tipoParte, int idProyecto,
            int idPais, string descripcionFraccion, float tigi, float tige, int idModeloEquivalente, bool numerosSerie, bool vehiculo, bool aGranel,
            bool commodity, double alto, double ancho, double largo, int nivelCritico, bool lineStopper, int grupo, int familia, bool sensitiveMaterial,
            string eccn, int tipoLicencia, int tipoMaterialUS, int tipoProcurement, string htsNonDutiable, decimal valorNonDutiable, decimal valorDutiable,
            int idPaisEntidad, bool hazmat, float pesoNeto, bool replicateAsModel)
        {
            return Id(cNet, "GT_AplicarPartes", ParametrosParte(idParte, numeroParte, idUMP, idUMC, fraccion, idAnexo, numeroSerie, descripcion,
                descripcionIngles, idCompania, activo, idTipoMaterial, peso, tipoParte, idProyecto, idPais, descripcionFraccion, tigi, tige,
                idModeloEquivalente, numerosSerie, vehiculo, aGranel, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia,
                sensitiveMaterial, eccn, tipoLicencia, tipoMaterialUS, tipoProcurement, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad,
                hazmat, pesoNeto, replicateAsModel));
        }

        /// <summary>Saves only the part (not its related model), same data as Aplicar.</summary>
        public static int AplicarSoloParte(string cNet, int idParte, string numeroParte, int idUMP, int idUMC, string fraccion, int idAnexo, string numeroSerie,
            string descripcion, string descripcionIngles, int idCompania, bool activo, int idTipoMaterial, float peso, int tipoParte, int idProyecto,
            int idPais, string descripcionFraccion, float tigi, float tige, int idModeloEquivalente, bool numerosSerie, bool vehiculo, bool aGranel,
            bool commodity, double alto, double ancho, double largo, int nivelCritico, bool lineStopper, int grupo, int familia, bool sensitiveMaterial,
            string eccn, int tipoLicencia, string htsNonDutiable, decimal valorNonDutiable, decimal valorDutiable, int idPaisEntidad, int tipoMaterialUS,
            int tipoProcurement, bool hazmat, float pesoNeto, bool replicateAsModel)
        {
            // This method's own signature puts tipoMaterialUS and tipoProcurement after
            // idPaisEntidad, unlike Aplicar, while this call hands them to ParametrosParte in
            // Aplicar's order. Positional callers must therefore follow each method's own
            // signature.
            return Id(cNet, "GT_AplicarSoloParte", ParametrosParte(idParte, numeroParte, idUMP, idUMC, fraccion, idAnexo, numeroSerie, descripcion,
                descripcionIngles, idCompania, activo, idTipoMaterial, peso, tipoParte, idProyecto, idPais, descripcionFraccion, tigi, tige,
                idModeloEquivalente, numerosSerie, vehiculo, aGranel, commodity, alto, ancho, largo, nivelCritico, lineStopper, grupo, familia,
                sensitiveMaterial, eccn, tipoLicencia, tipoMaterialUS, tipoProcurement, htsNonDutiable, valorNonDutiable, valorDutiable, idPaisEntidad,
                hazmat, pesoNeto, replicateAsModel));
        }

        /// <summary>
        /// Builds the parameter array shared by Aplicar and AplicarSoloParte, so both procedures
        /// receive the same 43 named parameters. The floats peso, tigi, tige and pesoNeto go as
        /// NULL at float.MinValue and the double dimensions at double.MinValue, while the two
        /// decimal values are always sent.
        /// </summary>
        static SqlParameter[] ParametrosParte(int idParte, string numeroParte, int idUMP, int idUMC, string fraccion, int idAnexo, string numeroSerie,
            string descripcion, string descripcionIngles, int idCompania, bool activo, int idTipoMaterial, float peso, int tipoParte, int idProyecto,
            int idPais, string descripcionFraccion, float tigi, float tige, int idModeloEquivalente, bool numerosSerie, bool vehiculo, bool aGranel,
            bool commodity, double alto, double ancho, double largo, int nivelCritico, bool lineStopper, int grupo, int familia, bool sensitiveMaterial,
            string eccn, int tipoLicencia, int tipoMaterialUS, int tipoProcurement, string htsNonDutiable, decimal valorNonDutiable, decimal valorDutiable,
            int idPaisEntidad, bool hazmat, float pesoNeto, bool replicateAsModel)
        {
            return new[] { P("@IdParte", idParte), P("@NumeroParte", numeroParte), P("@IdUMP", idUMP), P("@IdUMC", idUMC), P("@Fraccion", fraccion),
                P("@IdAnexo", idAnexo), P("@NumeroSerie", numeroSerie), P("@Descripcion", descripcion), P("@DescripcionIngles", descripcionIngles),
                P("@IdCompania", idCompania), P("@Activo", activo), P("@IdTipoMaterial", idTipoMaterial), P("@Peso", peso), P("@TipoParte", tipoParte),
                P("@IdProyecto", idProyecto), P("@IdPais", idPais), P("@DescripcionFraccion", descripcionFraccion), P("@TIGI", tigi), P("@TIGE", tige),
                P("@IdModeloEquivalente", idModeloEquivalente), P("@NumerosSerie", numerosSerie), P("@Vehiculo", vehiculo), P("@AGranel", aGranel),
                P("@Commodity", commodity), P("@Alto", alto), P("@Ancho", ancho), P("@Largo", largo), P("@NivelCritico", nivelCritico),
                P("@LineStopper", lineStopper), P("@Grupo", grupo), P("@Familia", familia), P("@SensitiveMaterial", sensitiveMaterial), P("@ECCN", eccn),
                P("@TipoLicencia", tipoLicencia), P("@TipoMaterialUS", tipoMaterialUS), P("@TipoProcurement", tipoProcurement),
                P("@HTSNonDutiable", htsNonDutiable), P("@ValorNonDutiable", valorNonDutiable), P("@ValorDutiable", valorDutiable),
                P("@IdPaisEntidad", idPaisEntidad), P("@Hazmat", hazmat), P("@PesoNeto", pesoNeto), P("@ReplicateAsModel", replicateAsModel) };
        }

        /// <summary>
        /// Runs on ApplicationSettings.ConnectionString rather than a caller's cNet. The caller
        /// builds the parameters, so the no-value conversion of P applies only if the caller used
        /// it.
        /// </summary>
        public static DataSet GetReporteActivosFijos(SqlParameter[] parametros) => Ds(global::SupplyTrack.Tools.ApplicationSettings.ConnectionString, "GT_ReporteActivosFijos", parametros);
        #endregion

        #region Unidades de medida
        /// <summary>
        /// The Eliminar calls of this region pass only the part or supplier-part id, with no unit
        /// id.
        /// </summary>
        public static DataSet ConsultarPartesUMT(string cNet, int idParte) => Ds(cNet, "GT_ConsultarPartesUMT", P("@IdParte", idParte));
        public static void InsertarPartesUMT(string cNet, int idParte, int idUMT) => Exec(cNet, "GT_InsertarPartesUMT", P("@IdParte", idParte), P("@IdUMT", idUMT));
        public static void EliminarPartesUMT(string cNet, int idParte) => Exec(cNet, "GT_EliminarPartesUMT", P("@IdParte", idParte));
        public static DataSet ConsultarPartesProveedorUMT(string cNet, int idParteProveedor) => Ds(cNet, "GT_ConsultarPartesProveedorUMT", P("@IdParteProveedor", idParteProveedor));
        public static void InsertarPartesProveedorUMT(string cNet, int idParteProveedor, int idUMT) => Exec(cNet, "GT_InsertarPartesProveedorUMT", P("@IdParteProveedor", idParteProveedor), P("@IdUMT", idUMT));
        public static void EliminarPartesProveedorUMT(string cNet, int idParteProveedor) => Exec(cNet, "GT_EliminarPartesProveedorUMT", P("@IdParteProveedor", idParteProveedor));

        /// <summary>
        /// In both overloads -1 for idParteProveedor (and for idParte in the second) becomes
        /// int.MinValue, which P sends as NULL, while 0 is sent as 0. An empty numeroParte becomes
        /// NULL as well.
        /// </summary>
        public static DataSet ConsultarConversionesUnidadesMedida(string cNet, int idUMOrigen, int idUMDestino, string numeroParte, bool activo, string culture, int idParteProveedor)
        {
            return Ds(cNet, "GT_ConsultarConversionesUnidadesMedida", P("@IdUMOrigen", idUMOrigen), P("@IdUMDestino", idUMDestino), P("@IdParteProveedor", idParteProveedor == -1 ? int.MinValue : idParteProveedor),
                P("@NumeroParte", numeroParte == string.Empty ? null : numeroParte), P("@Activo", activo), P("@Culture", culture));
        }

        public static DataSet ConsultarConversionesUnidadesMedida(string cNet, int idUMOrigen, int idUMDestino, int idParteProveedor, bool activo, string culture, int idParte, int idCompania, float factor)
        {
            return Ds(cNet, "GT_ConsultarConversionesUnidadesMedida", P("@IdUMOrigen", idUMOrigen), P("@IdUMDestino", idUMDestino), P("@IdParteProveedor", idParteProveedor == -1 ? int.MinValue : idParteProveedor),
                P("@Activo", activo), P("@Culture", culture), P("@IdParte", idParte == -1 ? int.MinValue : idParte), P("@IdCompania", idCompania), P("@Factor", factor));
        }

        public static DataSet ConsultarFactorConversion(string cNet, int idUMOrigen, int idUMDestino, int idParteProveedor)
        {
            return Ds(cNet, "GT_ConsultarFactorConversion", P("@IdUMOrigen", idUMOrigen), P("@IdUMDestino", idUMDestino), P("@IdParteProveedor", idParteProveedor == -1 ? int.MinValue : idParteProveedor));
        }

        /// <summary>Saves a unit conversion; returns its id as text (-1 when it was not saved).</summary>
        public static string AplicarConversionesUnidadesMedida(string cNet, int idConversion, int idUMOrigen, int idUMDestino, decimal factor, int idParteProveedor, bool activo, int idParte, bool actualizar)
        {
            // -1 for idConversion, idParteProveedor or idParte goes as NULL. The decimal factor is
            // never turned into NULL.
            int id = Id(cNet, "GT_AplicarConversionesUnidadesMedida", P("@IdConversion", idConversion == -1 ? int.MinValue : idConversion), P("@IdUMOrigen", idUMOrigen),
                P("@IdUMDestino", idUMDestino), P("@Factor", factor), P("@IdParteProveedor", idParteProveedor == -1 ? int.MinValue : idParteProveedor), P("@Activo", activo),
                P("@IdParte", idParte == -1 ? int.MinValue : idParte), P("@Actualizar", actualizar));
            // Id's int.MinValue for no selected id becomes "-1", and any other id becomes its
            // digits, for example 57 gives "57".
            return (id == int.MinValue ? -1 : id).ToString();
        }

        public static string AplicarConversionesUnidadesMedida(string cNet, int idConversion, int idUMOrigen, int idUMDestino, float factor, int idParteProveedor, bool activo, int idParte)
        {
            // actualizar is derived from the id: idConversion 15 gives true, while 0 or -1 gives
            // false (and -1 also goes as NULL). The float-to-decimal cast throws OverflowException
            // for NaN, infinities or values outside decimal's range, float.MinValue included.
            return AplicarConversionesUnidadesMedida(cNet, idConversion, idUMOrigen, idUMDestino, (decimal)factor, idParteProveedor, activo, idParte, idConversion > 0);
        }
        #endregion

        #region Fracciones, tratados, prosec y restricciones
        public static DataSet ConsultarIdFraccion(string cNet, string fraccion, int idPais) => Ds(cNet, "GT_ConsultarIdFraccion", P("@Fraccion", fraccion), P("@IdPais", idPais));
        public static DataSet ConsultarFracciones(string cNet, int idPais, int idCompania) => Ds(cNet, "GT_ConsultarFracciones", P("@IdPais", idPais), P("@IdCompania", idCompania));
        public static DataSet ConsultarProsec(string cNet, int idFraccion, int idSector) => Ds(cNet, "GT_ConsultarProsec", P("@IdFraccion", idFraccion), P("@IdSector", idSector));
        public static DataSet ConsultarProsecXParte(string cNet, int idParte) => Ds(cNet, "GT_ConsultarProsecXParte", P("@IdParte", idParte));
        public static DataSet ConsultarTratadosXParte(string cNet, int idParte) => Ds(cNet, "GT_ConsultarTratadosXParte", P("@IdParte", idParte));
        public static DataSet ConsultarRestriccionesXParte(string cNet, int idParte) => Ds(cNet, "GT_ConsultarRestriccionesXParte", P("@IdParte", idParte));

        /// <summary>
        /// The string filters pass through P unchanged, so empty strings are sent as empty text,
        /// not NULL.
        /// </summary>
        public static DataSet ConsultarPartesFraccion(string cNet, int idPais, string numeroParteCompania, string numeroParteProveedor, string fraccion, string sector, int idCompania)
        {
            return Ds(cNet, "GT_ConsultarPartesFraccion", P("@IdPais", idPais), P("@NumParteCompania", numeroParteCompania), P("@NumParteProveedor", numeroParteProveedor),
                P("@Fraccion", fraccion), P("@Sector", sector), P("@IdCompania", idCompania));
        }

        public static DataSet ConsultaGeneralRestricciones(string cNet, int idPais, string numeroParte, string numeroParteProveedor, string fraccion, string sector, int idCompania)
        {
            return Ds(cNet, "GT_ConsultaGeneralRestricciones", P("@IdPais", idPais), P("@NumeroParte", numeroParte), P("@NumParteProveedor", numeroParteProveedor),
                P("@Fraccion", fraccion), P("@Sector", sector), P("@IdCompania", idCompania));
        }

        /// <summary>
        /// These three procedures are called with no parameters; the params array is empty.
        /// </summary>
        public static void EliminarFraccionesTratados(string cNet) => Exec(cNet, "GT_EliminarFraccionesTratados");
        public static void EliminarProsec(string cNet) => Exec(cNet, "GT_EliminarProsec");
        public static void EliminarFraccionesXRestricciones(string cNet) => Exec(cNet, "GT_EliminarFraccionesXRestricciones");

        /// <summary>Loads one treaty rate of a tariff item; returns the ISO key of the country when it is not found, else empty.</summary>
        public static string ActualizarTratados(string cNet, string claveISOPais, string tratado, string fraccion, float tasa, string vigenciaIni, string vigenciaFin,
            int idTipo, bool activo, int idPais, string claveTratado)
        {
            // An empty vigenciaIni or vigenciaFin becomes NULL, while an empty tratado, fraccion
            // or claveTratado is sent as empty text.
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_ActualizarTratados", P("@ClaveISOPais", claveISOPais), P("@Tratado", tratado),
                P("@Fraccion", fraccion), P("@Tasa", tasa), P("@VigenciaIni", vigenciaIni == string.Empty ? null : vigenciaIni),
                P("@VigenciaFin", vigenciaFin == string.Empty ? null : vigenciaFin), P("@IdTipo", idTipo), P("@Activo", activo), P("@IdPais", idPais),
                P("@ClaveTratado", claveTratado));
            // The scalar result is returned as text; no row or a NULL gives string.Empty.
            return o == null || o == DBNull.Value ? string.Empty : o.ToString();
        }

        public static int ActualizarProcec(string cNet, string fraccion, string numero, float tasa, string fechaOficial, string fechaHasta, string descripcion, bool activo)
        {
            // Returns ExecuteNonQuery's rows-affected count rather than an id. SQL Server reports
            // -1 when the procedure runs with SET NOCOUNT ON. The empty-to-NULL mapping applies
            // only to the two dates.
            return SqlHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_ActualizarProsec", P("@Fraccion", fraccion), P("@Numero", numero), P("@Tasa", tasa),
                P("@FechaOficial", fechaOficial == string.Empty ? null : fechaOficial), P("@FechaHasta", fechaHasta == string.Empty ? null : fechaHasta),
                P("@Descripcion", descripcion), P("@Activo", activo));
        }

        public static void ActualizarRestricciones(string cNet, string fraccion, int tipo, string descripcion, string claveAnexo, string justificacion, string secretaria,
            string secretariaLink, string publicacion, bool activo)
        {
            Exec(cNet, "GT_ActualizarRestricciones", P("@Fraccion", fraccion), P("@Tipo", tipo), P("@Descripcion", descripcion), P("@ClaveAnexo", claveAnexo),
                P("@Justificacion", justificacion), P("@Secretaria", secretaria), P("@SecretariaLink", secretariaLink), P("@Publicacion", publicacion), P("@Activo", activo));
        }
        #endregion

        #region Catalogos
        public static DataSet ConsultarCatalogosXParte(string cNet, int idParte) => Ds(cNet, "GT_ConsultarCatalogosXParte", P("@IdParte", idParte));
        public static DataSet ConsultarCatalogosXParte(string cNet, int idParte, int idDominio, string culture)
            => Ds(cNet, "GT_ConsultarCatalogosXParte", P("@IdParte", idParte), P("@IdDominio", idDominio), P("@Culture", culture));
        public static void AplicarCatalogosXParte(string cNet, int idParte, int idCatalogo, int idDominio)
            => Exec(cNet, "GT_AplicarCatalogosXParte", P("@IdParte", idParte), P("@IdCatalogo", idCatalogo), P("@IdDominio", idDominio));
        public static void EliminarCatalogosXParte(string cNet, int idParte) => Exec(cNet, "GT_EliminarCatalogosXParte", P("@IdParte", idParte));
        public static void InsertarParteXCatalogo(string cNet, int idParte, int idCatalogo) => Exec(cNet, "GT_InsertarParteXCatalogo", P("@IdParte", idParte), P("@IdCatalogo", idCatalogo));
        public static void EliminarParteXCatalogo(string cNet, int idParte, int idCatalogo) => Exec(cNet, "GT_EliminarParteXCatalogo", P("@IdParte", idParte), P("@IdCatalogo", idCatalogo));
        #endregion

        #region Costos
        /// <summary>
        /// P leaves strings alone, so an empty vigenciaIni or vigenciaFin is sent as empty text
        /// here, unlike ConsultarCostoHistoricoXParte, which maps empty to NULL. Returns the
        /// selected id or int.MinValue.
        /// </summary>
        public static int AplicarCostoEstandar(string cNet, int idCostoEstandar, int idParte, float costo, string vigenciaIni, string vigenciaFin, int idMoneda, string culture)
        {
            return Id(cNet, "GT_AplicarCostoEstandar", P("@IdCostoEstandar", idCostoEstandar), P("@IdParte", idParte), P("@Costo", costo), P("@VigenciaIni", vigenciaIni),
                P("@VigenciaFin", vigenciaFin), P("@IdMoneda", idMoneda), P("@Culture", culture));
        }

        public static void EliminarCostoEstandar(string cNet, int idCostoEstandar) => Exec(cNet, "GT_EliminarCostoEstandar", P("@IdCostoEstandar", idCostoEstandar));
        public static DataSet ConsultarCostoEstandarXParte(string cNet, int idParte, string culture) => Ds(cNet, "GT_ConsultarCostoEstandarXParte", P("@IdParte", idParte), P("@Culture", culture));

        /// <summary>
        /// Same shape as AplicarCostoEstandar with idEntidad in place of culture, and the same
        /// handling of empty dates. Returns int.MinValue when no id is selected.
        /// </summary>
        public static int AplicarCostoHistorico(string cNet, int idCostoHistorico, int idParte, float costo, string vigenciaIni, string vigenciaFin, int idMoneda, int idEntidad)
        {
            return Id(cNet, "GT_AplicarCostoHistorico", P("@IdCostoHistorico", idCostoHistorico), P("@IdParte", idParte), P("@Costo", costo), P("@VigenciaIni", vigenciaIni),
                P("@VigenciaFin", vigenciaFin), P("@IdMoneda", idMoneda), P("@IdEntidad", idEntidad));
        }

        public static void EliminarCostosHistoricos(string cNet, int idCostoHistorico) => Exec(cNet, "GT_EliminarCostosHistoricos", P("@IdCostoHistorico", idCostoHistorico));

        public static DataSet ConsultarCostoHistoricoXParte(string cNet, int idParte, int idEntidad, string vigenciaIni, string vigenciaFin, string culture)
        {
            return Ds(cNet, "GT_ConsultarCostoHistoricoXParte", P("@IdParte", idParte), P("@IdEntidad", idEntidad), P("@VigenciaIni", vigenciaIni == string.Empty ? null : vigenciaIni),
                P("@VigenciaFin", vigenciaFin == string.Empty ? null : vigenciaFin), P("@Culture", culture));
        }

        public static DataSet ConsultarEntidadesXParte(string cNet, int idParte) => Ds(cNet, "GT_ConsultarEntidadesXParte", P("@IdParte", idParte));

        /// <summary>
        /// A float importe at float.MinValue goes as NULL. Returns the selected id or int.MinValue.
        /// </summary>
        public static int AplicarEstructuraCostos(string cNet, int idEstructuraCostos, int idParte, int idConcepto, float importe)
        {
            return Id(cNet, "GT_AplicarEstructuraCostos", P("@IdEstructuraCostos", idEstructuraCostos), P("@IdParte", idParte), P("@IdConcepto", idConcepto), P("@Importe", importe));
        }

        /// <summary>Deletes the cost-structure rows whose ids are in the comma-separated list.</summary>
        public static void EliminarEstructuraCostos(string cNet, int idParte, string idsEstructuraCostos)
            => Exec(cNet, "GT_EliminarEstructuraCostos", P("@IdParte", idParte), P("@IdsEstructuraCostos", idsEstructuraCostos));

        public static DataSet ConsultarEstructuraCostos(string cNet, int idParte) => Ds(cNet, "GT_ConsultarEstructuraCostos", P("@IdParte", idParte));
        #endregion

        #region Partes por proveedor
        public static DataSet ConsultarXProveedores(string cNet, int idParte) => Ds(cNet, "GT_ConsultarPartesXProveedores", P("@IdParte", idParte));
        public static DataSet ConsultarXProveedores(string cNet, int idParte, string culture, int idEntidad)
            => Ds(cNet, "GT_ConsultarPartesXProveedores", P("@IdParte", idParte), P("@Culture", culture), P("@IdEntidad", idEntidad));
        public static DataSet ConsultarParteProveedor(string cNet, int idParteProveedor, int idCompania, string culture)
            => Ds(cNet, "GT_ConsultarParteProveedor", P("@IdParteProveedor", idParteProveedor), P("@IdCompania", idCompania), P("@Culture", culture));
        public static void EliminarParteXProveedor(string cNet, int idParteProveedor) => Exec(cNet, "GT_EliminarParteXProveedor", P("@IdParteProveedor", idParteProveedor));

        public static int AplicarPartesProveedor(string cNet, int idParteProveedor, int idParte, int idEntidad, string numeroParteProveedor, string fraccion, int idPais,
            int idUnidadMedida, string descripcionFraccion, string tipo, int metodoValoracion, decimal precio, int idMoneda, double alto, double ancho, double largo,
            double peso, string planner, string buyer, int idTipoTransporte, int idEquipo, decimal porcentaje, int diasAntesNotificacion, int idCarrier,
            DateTime vencimientoCarrier, string idAgenteAduanal, DateTime vencimientoAgenteAduanal, string seller, string solmeren, string rev, string status,
            string supplierData, string idProgramManager, int idSpecialProgram, int idEligibilityStatus, string certificateNumber, DateTime eligibilityStartDate,
            DateTime eligibilityEndDate)
        {
            // DateTime arguments at DateTime.MinValue (vencimientoCarrier,
            // vencimientoAgenteAduanal, the eligibility dates) go as NULL. The decimals precio and
            // porcentaje are always sent, and the double dimensions and peso become NULL only at
            // double.MinValue. Returns the selected id or int.MinValue.
            return Id(cNet, "GT_AplicarPartesProveedor", P("@IdParteProveedor", idParteProveedor), P("@IdParte", idParte), P("@IdEntidad", idEntidad),
                P("@NumeroParteProveedor", numeroParteProveedor), P("@Fraccion", fraccion), P("@IdPais", idPais), P("@IdUnidadMedida", idUnidadMedida),
                P("@DescripcionFraccion", descripcionFraccion), P("@Tipo", tipo), P("@MetodoValoracion", metodoValoracion), P("@Precio", precio), P("@IdMoneda", idMoneda),
                P("@Alto", alto), P("@Ancho", ancho), P("@Largo", largo), P("@Peso", peso), P("@Planner", planner), P("@Buyer", buyer),
                P("@IdTipoTransporte", idTipoTransporte), P("@IdEquipo", idEquipo), P("@Porcentaje", porcentaje), P("@DiasAntesNotificacion", diasAntesNotificacion),
                P("@IdCarrier", idCarrier), P("@VencimientoCarrier", vencimientoCarrier), P("@IdAgenteAduanal", idAgenteAduanal),
                P("@VencimientoAgenteAduanal", vencimientoAgenteAduanal), P("@Seller", seller), P("@SOLMEREN", solmeren), P("@REV", rev), P("@Status", status),
                P("@SupplierData", supplierData), P("@IdProgramManager", idProgramManager), P("@IdSpecialProgram", idSpecialProgram),
                P("@IdEligibilityStatus", idEligibilityStatus), P("@CertificateNumber", certificateNumber), P("@EligibilityStartDate", eligibilityStartDate),
                P("@EligibilityEndDate", eligibilityEndDate));
        }

        /// <summary>True when the location is already tied to the supplier part (the caller saves it only when false).</summary>
        public static bool ValidarInsert(string cNet, int idParteProveedor, int idUbicacion)
        {
            // Any positive first column counts as true; no row, NULL, zero or a negative value
            // gives false. A non-numeric value makes Convert.ToInt32 throw.
            object o = SqlHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "GT_ValidarUbicacionXParte", P("@IdParteProveedor", idParteProveedor), P("@IdUbicacion", idUbicacion));
            return o != null && o != DBNull.Value && Convert.ToInt32(o) > 0;
        }

        public static void GuardarUbicacionXParte(string cNet, int idParteProveedor, int idUbicacion)
            => Exec(cNet, "GT_GuardarUbicacionXParte", P("@IdParteProveedor", idParteProveedor), P("@IdUbicacion", idUbicacion));
        #endregion

        #region Ordenes de compra y certificados de origen
        public static DataSet OrdenesCompraConsultarPartes(string cNet, int idCompania, string numeroParte, string provisional, string numeroParteProveedor,
            string descripcion, string descripcionIngles, int activo, int idProveedor, int idCliente, string tipoOrden, string culture)
        {
            // activo is an int here, so int.MinValue sends NULL for it. The string filters go as
            // given, empty strings included.
            return Ds(cNet, "ST_OrdenesCompraConsultarPartes", P("@IdCompania", idCompania), P("@NumeroParte", numeroParte), P("@Provisional", provisional),
                P("@NumeroParteProveedor", numeroParteProveedor), P("@Descripcion", descripcion), P("@DescripcionIngles", descripcionIngles), P("@Activo", activo),
                P("@IdProveedor", idProveedor), P("@IdCliente", idCliente), P("@TipoOrden", tipoOrden), P("@Culture", culture));
        }

        public static DataSet ConsultaOrdenCompraPorPartes(string cNet, string numeroParte, string tipoParte, bool activo, int idCompania, int idProveedor, string culture)
        {
            // Only culture has its empty string mapped to NULL; the other strings are sent as
            // given.
            return Ds(cNet, "ST_ConsultaOrdenCompraPorPartes", P("@NumeroParte", numeroParte), P("@TipoParte", tipoParte), P("@Activo", activo),
                P("@IdCompania", idCompania), P("@IdProveedor", idProveedor), P("@Culture", culture == string.Empty ? null : culture));
        }

        public static DataSet CertificadOrigenConsultarPartesFacturas(string cNet, int idCompania, string idRelacionComercial, string numeroParte, string numeroDocumento,
            int idDocumento, bool vigente, bool importable, string culture)
        {
            // vigente and importable are bools, so P always sends them. idRelacionComercial is a
            // string and goes as text, NULL only when null.
            return Ds(cNet, "GT_CertificadoOrigenConsultarPartesFacturas", P("@IdCompania", idCompania), P("@IdRelacionComercial", idRelacionComercial),
                P("@NumeroParte", numeroParte), P("@NumeroDocumento", numeroDocumento), P("@IdDocumento", idDocumento), P("@Vigente", vigente),
                P("@Importable", importable), P("@Culture", culture));
        }
        #endregion
    }
}
