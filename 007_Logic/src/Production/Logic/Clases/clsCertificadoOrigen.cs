/*
 * Wraps stored procedures for certificates of origin, their details, producers and importers, and
 * affidavit reports. Each method puts its arguments into SqlParameter objects and runs one stored
 * procedure through DataSetHelper or SqlHelper. It returns a DataSet, an integer parsed from the
 * procedure's scalar result, or nothing. Optional arguments use "not supplied" markers:
 * Int32.MinValue, -1 or an empty string, and sometimes a non-positive number. A marker leaves the
 * matching parameter without a value instead of sending the marker itself. Methods that write data
 * add an entry through clsActionLog only after the procedure call has succeeded. No state is kept
 * between calls, so the methods can be called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;

using Microsoft.ApplicationBlocks.Data;

using SupplyTrack.Tools;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// All members are static and the class has no fields, so each call depends only on its
    /// arguments and on the database reached through the CNet connection string.
    /// </summary>
    public class clsCertificadOrigen
    {
        /// <summary>
        /// Does nothing; no method here needs an instance.
        /// </summary>
        public clsCertificadOrigen() { }

        /// <summary>
        /// Saves a certificate header through ST_CertificadOrigenAplicar and returns the integer
        /// the procedure yields as its scalar result. The same value is written to the action log.
        /// Int32.MinValue marks IdCertificadoOrigen as not supplied, an empty string marks the
        /// reference and the three date strings, and -1 marks IdTransportType. Every other argument
        /// is always sent as given.
        /// </summary>
        public static int Aplicar(String CNet, Int32 IdCompania, Int32 IdCertificadoOrigen, String TipoCertificado, String Referencia,
                                  Boolean Vigencia, String FechaIni, String FechaFin, Int32 IdPaisOperacion, Int32 IdPaisImportacion,
                                  Int32 IdExportador, Int32 IdTratado, String RepresLegal, String RepresEmpresa, String RepresCargo, String RepresTelefono,
                                  String RepresFax, String FechaFirma, Int32 NumHojas, Boolean Activo, String Observaciones, String Culture, Boolean IsCertificate,
                                  Int32 IdTransportType)
        {
            // Any exception from building parameters, running the procedure, parsing the result or
            // writing the log reaches the caller. Because the log is written last, a failed save
            // leaves no log entry.
            try
            {
                // Twenty-three slots, one per parameter, indexed as assigned below. Adding a
                // parameter means growing this size too, or the new index throws
                // IndexOutOfRangeException.
                SqlParameter[] param = new SqlParameter[23];
                param[0] = new SqlParameter("@IdCompania", IdCompania);
                // Parameters built with only a SqlDbType are the optional ones. Their Value is
                // attached further down only when the argument is not its marker. Parameters built
                // from the argument itself take their SQL type from the CLR type of the value.
                param[1] = new SqlParameter("@IdCertificadoOrigen", SqlDbType.Int);
                param[2] = new SqlParameter("@TipoCertificado", TipoCertificado);
                param[3] = new SqlParameter("@Referencia", SqlDbType.VarChar);
                param[4] = new SqlParameter("@Vigencia", Vigencia);
                param[5] = new SqlParameter("@FechaIni", SqlDbType.VarChar);
                param[6] = new SqlParameter("@FechaFin", SqlDbType.VarChar);
                param[7] = new SqlParameter("@IdPaisOperacion", IdPaisOperacion);
                param[8] = new SqlParameter("@IdPaisImportacion", IdPaisImportacion);
                param[9] = new SqlParameter("@IdExportador", IdExportador);
                param[10] = new SqlParameter("@IdTratado", IdTratado);
                param[11] = new SqlParameter("@RepresLegal", RepresLegal);
                param[12] = new SqlParameter("@RepresEmpresa", RepresEmpresa);
                param[13] = new SqlParameter("@RepresCargo", RepresCargo);
                param[14] = new SqlParameter("@RepresTelefono", RepresTelefono);
                param[15] = new SqlParameter("@RepresFax", RepresFax);
                param[16] = new SqlParameter("@FechaFirma", SqlDbType.VarChar);
                param[17] = new SqlParameter("@NumHojas", NumHojas);
                param[18] = new SqlParameter("@Activo", Activo);
                param[19] = new SqlParameter("@Observaciones", Observaciones);
                param[20] = new SqlParameter("@Culture", Culture);
                param[21] = new SqlParameter("@IsCertificate", IsCertificate);
                param[22] = new SqlParameter("@IdTransportType", SqlDbType.Int);
                
                // Int32.MinValue means no id was passed. For example, Int32.MinValue leaves
                // @IdCertificadoOrigen without a value, while 42 is sent as 42.
                if (!IdCertificadoOrigen.Equals(Int32.MinValue))
                    param[1].Value = IdCertificadoOrigen;

                // Calling Equals on the string argument throws NullReferenceException if
                // Referencia is null. Callers must pass String.Empty, not null, to omit it, and
                // the same holds for the three date strings below.
                if (!Referencia.Equals(String.Empty))
                    param[3].Value = Referencia;

                // Dates travel as VarChar text, not DateTime, so the procedure receives exactly
                // the text the caller formatted. An empty FechaIni leaves @FechaIni without a
                // value.
                if (!FechaIni.Equals(String.Empty))
                    param[5].Value = FechaIni;

                if (!FechaFin.Equals(String.Empty))
                    param[6].Value = FechaFin;

                if (!FechaFirma.Equals(String.Empty))
                    param[16].Value = FechaFirma;

                // This is the only argument in the method whose marker is -1. For example, -1
                // leaves @IdTransportType without a value, but Int32.MinValue would be sent as a
                // real number.
                if (!IdTransportType.Equals(-1))
                    param[22].Value = IdTransportType;

                // The scalar is turned into text and parsed. A null result throws at ToString, and
                // text that is not an integer throws FormatException from Int32.Parse. The
                // argument variable is reused to hold the returned value, so the input id is no
                // longer available after this line.
                IdCertificadoOrigen = Int32.Parse(DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_CertificadOrigenAplicar", param).ToString());

                // Logs action code 0 with the procedure name and the id just returned, not the id
                // that was passed in.
                clsActionLog.Insert(CNet, 0, "ST_CertificadOrigenAplicar", IdCertificadoOrigen);

                return IdCertificadoOrigen;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Looks up certificates by reference, company and active flag through
        /// ST_ConsultarCertOrigenXReferencia, and returns the helper's DataSet as is.
        /// </summary>
        public static DataSet Consultar(String CNet, String Referencia, Int32 IdCompania, Boolean Activo)
        {
            SqlParameter[] param = new SqlParameter[3];
            param[0] = new SqlParameter("@Referencia", SqlDbType.VarChar);
            param[1] = new SqlParameter("@IdCompania", SqlDbType.Int);
            param[2] = new SqlParameter("@Activo", SqlDbType.Bit);
            // An empty Referencia leaves @Referencia without a value, and a null one throws
            // NullReferenceException. An IdCompania of Int32.MinValue likewise leaves @IdCompania
            // without a value.
            if (!Referencia.Equals(String.Empty))
                param[0].Value = Referencia;
            if (!IdCompania.Equals(Int32.MinValue))
                param[1].Value = IdCompania;
            if (!Activo.Equals(null))
                param[2].Value = Activo;

            return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCertOrigenXReferencia", param);
        }

        public static DataSet Consultar(String CNet, Int32 IdCompania, Int32 IdCertificadoOrigen, String TipoCertificado, String FechaIni,
                                        String FechaFin, String Referencia, Int32 IdExportador, Int32 IdImportador, Int32 IdTratado, 
                                        String Culture, bool IsCertificate, Int32 IdProducer)
        {
            // Exceptions from the helper reach the caller unchanged in type.
            try
            {
                // Twelve slots, one per parameter. Each one is created typed but empty and filled
                // in only when its argument passes the check below.
                SqlParameter[] param = new SqlParameter[12];
                param[0] = new SqlParameter("@IdCompania", SqlDbType.VarChar);
                param[1] = new SqlParameter("@IdCertificadoOrigen", SqlDbType.Int);
                param[2] = new SqlParameter("@TipoCertificado", SqlDbType.VarChar);
                param[3] = new SqlParameter("@FechaIni", SqlDbType.VarChar);
                param[4] = new SqlParameter("@FechaFin", SqlDbType.VarChar);
                param[5] = new SqlParameter("@Referencia", SqlDbType.VarChar);
                param[6] = new SqlParameter("@IdExportador", SqlDbType.Int);
                param[7] = new SqlParameter("@IdImportador", SqlDbType.Int);
                param[8] = new SqlParameter("@IdTratado", SqlDbType.Int);
                param[9] = new SqlParameter("@Culture", SqlDbType.VarChar);
                param[10] = new SqlParameter("@IsCertificate", SqlDbType.Bit);
                param[11] = new SqlParameter("@IdProducer", SqlDbType.Int);

                // IdCompania uses -1 as its marker, unlike the other ids in this method, which use
                // Int32.MinValue. For example, -1 leaves @IdCompania without a value, while
                // Int32.MinValue would be sent as a company id.
                if (!IdCompania.Equals(-1))
                    param[0].Value = IdCompania;
                
                if (!IdCertificadoOrigen.Equals(Int32.MinValue))
                    param[1].Value = IdCertificadoOrigen;
                
                // Each string filter is omitted when empty and throws NullReferenceException when
                // null.
                if (!TipoCertificado.Equals(String.Empty))
                    param[2].Value = TipoCertificado;
                
                if (!FechaIni.Equals(String.Empty))
                    param[3].Value = FechaIni;
                
                if (!FechaFin.Equals(String.Empty))
                    param[4].Value = FechaFin;

                if (!Referencia.Equals(String.Empty))
                    param[5].Value = Referencia;

                // Exporter, importer, treaty and producer ids are omitted when they equal
                // Int32.MinValue; 0 and -1 are sent as real values.
                if (!IdExportador.Equals(Int32.MinValue))
                    param[6].Value = IdExportador;

                if (!IdImportador.Equals(Int32.MinValue))
                    param[7].Value = IdImportador;

                if (!IdTratado.Equals(Int32.MinValue))
                    param[8].Value = IdTratado;

                if (!Culture.Equals(String.Empty))
                    param[9].Value = Culture;

                // IsCertificate has no marker, so false is sent as an actual filter value rather
                // than meaning "either".
                param[10].Value = IsCertificate;

                if (!IdProducer.Equals(Int32.MinValue))
                    param[11].Value = IdProducer;
                
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_CertificadOrigenConsultar", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Queries ST_ConsultarCertifFacturasA. It builds exactly the same fourteen parameters as
        /// ST_ConsultarCertifFacturasS, and the two methods differ only in the procedure name.
        /// Changes to one usually need to be mirrored in the other.
        /// </summary>
        public static DataSet ST_ConsultarCertifFacturasA(String CNet, Int32 IdCompania, Int32 IdCertificadoOrigen, String TipoCertificado,
                                                          Boolean Vigencia, String FechaIni, String FechaFin, Int32 IdPaisOperacion,
                                                          Int32 IdPaisImportacion, Int32 IdPaisProduccion, Int32 IdExportador, Int32 IdImportador,
                                                          Int32 IdProductor, Boolean Activo, String Culture)
        {
            try
            {
                // Fourteen slots in a fixed order. The procedure is called with
                // CommandType.StoredProcedure, where SqlClient binds parameters by name, so the
                // order here does not change which value reaches which parameter.
                SqlParameter[] param = new SqlParameter[14];
                param[0] = new SqlParameter("@IdCompania", SqlDbType.VarChar);
                param[1] = new SqlParameter("@IdCertificadoOrigen", SqlDbType.Int);
                param[2] = new SqlParameter("@TipoCertificado", SqlDbType.VarChar);
                param[3] = new SqlParameter("@Vigencia", SqlDbType.Bit);
                // The dates are declared DateTime but receive the caller's strings. The text is
                // converted when the command runs, so text that cannot be read as a date fails at
                // execution rather than here.
                param[4] = new SqlParameter("@FechaIni", SqlDbType.DateTime);
                param[5] = new SqlParameter("@FechaFin", SqlDbType.DateTime);
                param[6] = new SqlParameter("@IdPaisOperacion", SqlDbType.Int);
                param[7] = new SqlParameter("@IdPaisImportacion", SqlDbType.Int);
                param[8] = new SqlParameter("@IdPaisProduccion", SqlDbType.Int);
                param[9] = new SqlParameter("@IdExportador", SqlDbType.Int);
                param[10] = new SqlParameter("@IdImportador", SqlDbType.Int);
                param[11] = new SqlParameter("@IdProductor", SqlDbType.Int);
                param[12] = new SqlParameter("@Activo", SqlDbType.Int);
                param[13] = new SqlParameter("@Culture", SqlDbType.VarChar);
                
                // As in the search overload, the company marker is -1, while the certificate,
                // country, exporter, importer and producer markers are Int32.MinValue.
                if (!IdCompania.Equals(-1))
                    param[0].Value = IdCompania;

                if (!IdCertificadoOrigen.Equals(Int32.MinValue))
                    param[1].Value = IdCertificadoOrigen;

                if (!TipoCertificado.Equals(String.Empty))
                    param[2].Value = TipoCertificado;

                if (!Vigencia.Equals(null))
                    param[3].Value = Vigencia;

                // An empty FechaIni or FechaFin leaves the range bound without a value.
                if (!FechaIni.Equals(String.Empty))
                    param[4].Value = FechaIni;

                if (!FechaFin.Equals(String.Empty))
                    param[5].Value = FechaFin;

                // The operating, importing and producing country ids are omitted only when they
                // equal Int32.MinValue.
                if (!IdPaisOperacion.Equals(Int32.MinValue))
                    param[6].Value = IdPaisOperacion;

                if (!IdPaisImportacion.Equals(Int32.MinValue))
                    param[7].Value = IdPaisImportacion;

                if (!IdPaisProduccion.Equals(Int32.MinValue))
                    param[8].Value = IdPaisProduccion;

                if (!IdExportador.Equals(Int32.MinValue))
                    param[9].Value = IdExportador;

                if (!IdImportador.Equals(Int32.MinValue))
                    param[10].Value = IdImportador;

                if (!IdProductor.Equals(Int32.MinValue))
                    param[11].Value = IdProductor;

                if (!Activo.Equals(null))
                    param[12].Value = Activo;

                // An empty Culture leaves @Culture without a value.
                if (!Culture.Equals(String.Empty))
                    param[13].Value = Culture;
                
                // Returns the procedure's DataSet without renaming or changing its tables.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCertifFacturasA", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Mirror of ST_ConsultarCertifFacturasA: same arguments, same parameter list and same
        /// markers, but runs ST_ConsultarCertifFacturasS.
        /// </summary>
        public static DataSet ST_ConsultarCertifFacturasS(String CNet, Int32 IdCompania, Int32 IdCertificadoOrigen, String TipoCertificado, 
                                                          Boolean Vigencia, String FechaIni, String FechaFin, Int32 IdPaisOperacion, 
                                                          Int32 IdPaisImportacion, Int32 IdPaisProduccion, Int32 IdExportador, Int32 IdImportador, 
                                                          Int32 IdProductor, Boolean Activo, String Culture)
        {
            try
            {
                // The same fourteen parameters and SQL types as the A variant, kept in the same
                // order.
                SqlParameter[] param = new SqlParameter[14];
                param[0] = new SqlParameter("@IdCompania", SqlDbType.VarChar);
                param[1] = new SqlParameter("@IdCertificadoOrigen", SqlDbType.Int);
                param[2] = new SqlParameter("@TipoCertificado", SqlDbType.VarChar);
                param[3] = new SqlParameter("@Vigencia", SqlDbType.Bit);
                param[4] = new SqlParameter("@FechaIni", SqlDbType.DateTime);
                param[5] = new SqlParameter("@FechaFin", SqlDbType.DateTime);
                param[6] = new SqlParameter("@IdPaisOperacion", SqlDbType.Int);
                param[7] = new SqlParameter("@IdPaisImportacion", SqlDbType.Int);
                param[8] = new SqlParameter("@IdPaisProduccion", SqlDbType.Int);
                param[9] = new SqlParameter("@IdExportador", SqlDbType.Int);
                param[10] = new SqlParameter("@IdImportador", SqlDbType.Int);
                param[11] = new SqlParameter("@IdProductor", SqlDbType.Int);
                param[12] = new SqlParameter("@Activo", SqlDbType.Int);
                param[13] = new SqlParameter("@Culture", SqlDbType.VarChar);

                // A company id of -1 leaves @IdCompania without a value; every other id uses
                // Int32.MinValue as its marker.
                if (!IdCompania.Equals(-1))
                    param[0].Value = IdCompania;

                if (!IdCertificadoOrigen.Equals(Int32.MinValue))
                    param[1].Value = IdCertificadoOrigen;

                if (!TipoCertificado.Equals(String.Empty))
                    param[2].Value = TipoCertificado;

                if (!Vigencia.Equals(null))
                    param[3].Value = Vigencia;

                if (!FechaIni.Equals(String.Empty))
                    param[4].Value = FechaIni;

                if (!FechaFin.Equals(String.Empty))
                    param[5].Value = FechaFin;

                if (!IdPaisOperacion.Equals(Int32.MinValue))
                    param[6].Value = IdPaisOperacion;

                if (!IdPaisImportacion.Equals(Int32.MinValue))
                    param[7].Value = IdPaisImportacion;

                if (!IdPaisProduccion.Equals(Int32.MinValue))
                    param[8].Value = IdPaisProduccion;

                if (!IdExportador.Equals(Int32.MinValue))
                    param[9].Value = IdExportador;

                if (!IdImportador.Equals(Int32.MinValue))
                    param[10].Value = IdImportador;

                if (!IdProductor.Equals(Int32.MinValue))
                    param[11].Value = IdProductor;

                if (!Activo.Equals(null))
                    param[12].Value = Activo;

                if (!Culture.Equals(String.Empty))
                    param[13].Value = Culture;
                
                // This procedure name is the only difference from the A variant.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCertifFacturasS", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes certificate relations through ST_EliminarCertifRelacion. It returns the integer
        /// the procedure yields and logs a DELETE action with that same value.
        /// </summary>
        public static Int32 EliminarRelacion(String CNet, Int32 IdCertificadoOrigen)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[1];
                param[0] = new SqlParameter("@IdCertificadoOrigen", SqlDbType.Int);
              
                // Int32.MinValue leaves @IdCertificadoOrigen without a value, so the procedure
                // runs with no certificate id from the caller.
                if (!IdCertificadoOrigen.Equals(Int32.MinValue))
                    param[0].Value = IdCertificadoOrigen;

                // The parsed result replaces the argument. A null scalar throws at ToString and a
                // non-integer one throws FormatException.
                IdCertificadoOrigen = Int32.Parse(DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_EliminarCertifRelacion", param).ToString());

                // Written only after the procedure and the parse have succeeded. It records the
                // returned value, which the code does not require to equal the id passed in.
                clsActionLog.Insert(CNet, ACTIONVALUE.DELETE, "ST_EliminarCertifRelacion", IdCertificadoOrigen);

                return IdCertificadoOrigen;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene la lista de tratados entre pais exportador e importador de la cobinación de paises de un productor
        /// </summary>
        /// <param name="CNet">DataBase Connection</param>
        /// <param name="paisexp">Pais Exportación</param>
        /// <param name="paisimp">Pais Importación</param>
        /// <param name="activo">si esta activo</param>
        /// <param name="culture">Culture</param>
        /// <returns></returns>        
        public static DataSet ConsultarTratados2Paises(String CNet, Int32 paisexp, Int32 paisimp, Boolean activo, String culture)
        {
            try
            {
                // All four arguments are always sent, with no markers, and the SQL types are
                // inferred from the CLR types: int, bool and string.
                SqlParameter[] param = new SqlParameter[4];

                param[0] = new SqlParameter("@paisexp", paisexp);
                param[1] = new SqlParameter("@paisimp", paisimp);
                param[2] = new SqlParameter("@activo", activo);
                param[3] = new SqlParameter("@culture", culture);

                // Returns the treaties DataSet from ST_ConsultarTratados2Paises as produced.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarTratados2Paises", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Lists producers for a company and country through ST_CertificadOrigenConsultarProductor.
        /// </summary>
        public static DataSet ConsultarProductorXPais(string CNet, int idCompania, bool activo, int idPais, string culture)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[4];

                // Every parameter is declared with an explicit type before its value is set.
                param[0] = new SqlParameter("@idCompania", SqlDbType.Int);
                param[1] = new SqlParameter("@activo", SqlDbType.Bit);
                param[2] = new SqlParameter("@idPais", SqlDbType.Int);
                param[3] = new SqlParameter("@culture", SqlDbType.Char);

                // Company, active flag and country are assigned unconditionally, so no marker
                // value omits them here.
                param[0].Value = idCompania;
                param[1].Value = activo;
                param[2].Value = idPais;
                if (!culture.Equals((Int32.MinValue)))
                    param[3].Value = culture;

                // Returns the helper's DataSet as is.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_CertificadOrigenConsultarProductor", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Elimina detalles de certificados de origen
        /// </summary>
        /// <param name="CNet">Cadena de conexión</param>
        /// <param name="detalles">Detalles separados por comas </param>
        public static void CertificadOrigenEliminarDetalle(String CNet, string detalles)
        {
            try
            {
                // Runs through SqlHelper from the application blocks library directly rather than
                // DataSetHelper. The whole comma-separated detail list goes as one string
                // parameter, so its parsing happens on the database side.
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_CertificadOrigenEliminarDetalle",
                                                new SqlParameter("@detalles", detalles));

                // The log message embeds the detail list itself, and the id is -1 because one call
                // can affect several details. The entry is written only if the delete call did not
                // throw.
                clsActionLog.Insert(CNet, ACTIONVALUE.DELETE, "ST_CertificadOrigenEliminarDetalle:detalles:" + detalles, -1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the stored details of one certificate through
        /// ST_CertificadOrigenConsultarDetalles.
        /// </summary>
        public static DataSet ConsultarDetalles(String CNet,int IdCertificadoOrigen)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[1];
                param[0] = new SqlParameter("@IdCertificadoOrigen", SqlDbType.Int);

                // Int32.MinValue leaves @IdCertificadoOrigen without a value; any other number is
                // sent.
                if (!IdCertificadoOrigen.Equals(Int32.MinValue))
                    param[0].Value = IdCertificadoOrigen;

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_CertificadOrigenConsultarDetalles", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Aplica el detalle de un certificado de origen nuevo
        /// </summary>
        /// <param name="CNet">Cadena de conexión</param>
        /// <param name="idCertificadoOrigen">Certificado de origen</param>
        /// <param name="idDetalleFactura">detalle de factura</param>
        /// <param name="idParte">parte de factura</param>
        /// <param name="idFraccion">fracción</param>
        /// <param name="idCriterioPreferen">criterio preferencial</param>
        /// <param name="idProduce">productor</param>
        /// <param name="idMetodoCosteo">metodo de costeo</param>
        /// <param name="fechaInicial">fecha inicial de costeo</param>
        /// <param name="fechaFinal">fecha final de costeo</param>
        /// <param name="idPaisOrigen">idpais origen</param>  
        /// <param name="idOtrasInstancias">Otras instancias</param> 
        /// <param name="idProductor">siglas del productor en catálogo de productores</param> 
        /// <param name="idImpoExpo">para el caso de CO? nada mas</param> 
        /// <param name="TraceValue">Valor declarado</param> 
        /// <param name="idCurrency">Tipo de moneda de valor declarado</param> 
        /// <returns>Id detalle certificado</returns>
        public static int AplicaDetalleCertificado(string CNet, int idCertificadoOrigen, int idDetalleFactura, int idParte, int idFraccion,
                                                    int idCriterioPreferen, int idProduce, int idMetodoCosteo, string fechaInicial, string fechaFinal,
                                                    int idPaisOrigen, int idOtrasInstancias, int idProductor, int idImpoExpo, decimal TraceValue, 
                                                    int idCurrency)
        {
            try
            {
                // Fifteen slots for the detail fields. Every one is created typed and empty, and
                // filled only when its argument is not its marker.
                SqlParameter[] param = new SqlParameter[15];
                param[0] = new SqlParameter("@idCertificadoOrigen", SqlDbType.Int);
                param[1] = new SqlParameter("@idDetalleFactura", SqlDbType.Int);
                param[2] = new SqlParameter("@idParte", SqlDbType.Int);
                param[3] = new SqlParameter("@idFraccion", SqlDbType.Int);
                param[4] = new SqlParameter("@idCriterioPreferen", SqlDbType.Int);
                param[5] = new SqlParameter("@idProduce", SqlDbType.Int);
                param[6] = new SqlParameter("@idMetodoCosteo", SqlDbType.Int);
                param[7] = new SqlParameter("@fechaInicial", SqlDbType.VarChar);
                param[8] = new SqlParameter("@fechaFinal", SqlDbType.VarChar);
                param[9] = new SqlParameter("@idPaisOrigen", SqlDbType.Int);
                param[10] = new SqlParameter("@idOtrasInstancias", SqlDbType.Int);
                param[11] = new SqlParameter("@idProductor", SqlDbType.Int);
                param[12] = new SqlParameter("@idImpoExpo", SqlDbType.Int);
                param[13] = new SqlParameter("@traceValue", SqlDbType.Decimal);
                param[14] = new SqlParameter("@idCurrency", SqlDbType.Int);

                // The id arguments through idProductor use Int32.MinValue as the "not supplied"
                // marker; 0 and -1 are sent as real values.
                if (!idCertificadoOrigen.Equals(Int32.MinValue))
                    param[0].Value = idCertificadoOrigen;

                if (!idDetalleFactura.Equals(Int32.MinValue))
                    param[1].Value = idDetalleFactura;

                if (!idParte.Equals(Int32.MinValue))
                    param[2].Value = idParte;

                if (!idFraccion.Equals(Int32.MinValue))
                    param[3].Value = idFraccion;

                if (!idCriterioPreferen.Equals(Int32.MinValue))
                    param[4].Value = idCriterioPreferen;

                if (!idProduce.Equals(Int32.MinValue))
                    param[5].Value = idProduce;

                if (!idMetodoCosteo.Equals(Int32.MinValue))
                    param[6].Value = idMetodoCosteo;

                // The costing dates are strings. An empty one leaves its parameter without a
                // value, and a null one throws NullReferenceException.
                if (!fechaInicial.Equals(String.Empty))
                    param[7].Value = fechaInicial;

                if (!fechaFinal.Equals(String.Empty))
                    param[8].Value = fechaFinal;

                if (!idPaisOrigen.Equals(Int32.MinValue))
                    param[9].Value = idPaisOrigen;

                if (!idOtrasInstancias.Equals(Int32.MinValue))
                    param[10].Value = idOtrasInstancias;

                if (!idProductor.Equals(Int32.MinValue))
                    param[11].Value = idProductor;

                if (!idImpoExpo.Equals(Int32.MinValue) || idImpoExpo == -1)
                    param[12].Value = idImpoExpo;

                // Only a positive declared value is sent. For example, a TraceValue of 0 or -3.5
                // leaves @traceValue without a value, while 12.50 is sent as 12.50.
                if (TraceValue > 0)
                    param[13].Value = TraceValue;

                // Currency follows the same rule: 0 or any negative id leaves @idCurrency without
                // a value.
                if (idCurrency > 0)
                    param[14].Value = idCurrency;

                // Returns the integer parsed from the procedure's scalar. A null or non-integer
                // result throws here. Unlike Aplicar, this method writes no action log entry.
                return Int32.Parse(DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_CertificadOrigenAplicarDetalles", param).ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Obtiene el detalle de certificados de origen que no se han almacenado en la tabla ST_CertificadOrigenDetalle
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="IdCertificadoOrigen"></param>
        /// <param name="IdFactura"></param>
        /// <param name="IdParte"></param>
        /// <returns></returns>
        public static DataSet ConsultarDetallesNuevos(String CNet, int IdCertificadoOrigen, int IdFactura, int IdParte)
        {
            try
            {
                // Three optional filters, each omitted when it equals Int32.MinValue. Passing the
                // marker for all three leaves every parameter of
                // ST_CertificadOrigenConsultarDetallesNuevos without a value.
                SqlParameter[] param = new SqlParameter[3];
                param[0] = new SqlParameter("@IdCertificadoOrigen", SqlDbType.Int);
                param[1] = new SqlParameter("@IdFactura", SqlDbType.Int);
                param[2] = new SqlParameter("@IdParte", SqlDbType.Int);

                if (!IdCertificadoOrigen.Equals(Int32.MinValue))
                    param[0].Value = IdCertificadoOrigen;

                if (!IdFactura.Equals(Int32.MinValue))
                    param[1].Value = IdFactura;

                if (!IdParte.Equals(Int32.MinValue))
                    param[2].Value = IdParte;

                // Returns the helper's DataSet unchanged.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_CertificadOrigenConsultarDetallesNuevos", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene si el CertificadoOriggen tiene detalles aplicados en la tabla ST_CertificadOrigenDetalle
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="IdCertificadoOrigen"></param>
        /// <returns></returns>
        public static int ExisteDetalle(String CNet, int IdCertificadoOrigen)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[1];
                // Int32.MinValue leaves the certificate id without a value.
                param[0] = new SqlParameter("@IdCertificadoOrigen", SqlDbType.Int);

                if (!IdCertificadoOrigen.Equals(Int32.MinValue))
                    param[0].Value = IdCertificadoOrigen;


                // The result is whatever integer ST_CertificadOrigenExisteDetalle returns as its
                // scalar. A null or non-integer result throws rather than returning a default.
                return Int32.Parse(DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_CertificadOrigenExisteDetalle", param).ToString());
            }
            catch (Exception ex)
            {
                throw ex;
            }


        }

        /// <summary>
        /// Obtiene los datos del certificado de origen seleccionado
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="idCertificadoOrigen">id Certificado</param>
        /// <param name="culture">culture</param>
        /// <returns></returns>
        public static DataSet ConsultarCertificadoOrigenXId( string CNet, int idCertificadoOrigen, string culture)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[2];
                // Both arguments are always sent, with types inferred from int and string; no
                // marker applies.
                param[0] = new SqlParameter("@idCertificadoOrigen", idCertificadoOrigen);
                param[1] = new SqlParameter("@culture", culture);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCertificadoOrigenXId", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene los datos del certificado de origen seleccionado
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="idCertificadoOrigen">id Certificado</param>
        /// <param name="culture">culture</param>
        /// <returns></returns>
        public static DataSet ConsultarDatosImpresion(string CNet, int idCertificadoOrigen, string culture, int digitosFraccion, int producerPrint, bool importerPrint)
        {
            try
            {
                // Five parameters, all always sent. producerPrint feeds @productorConfidencial and
                // importerPrint feeds @importadorConfidencial.
                SqlParameter[] param = new SqlParameter[5];
                param[0] = new SqlParameter("@idCertificadoOrigen", idCertificadoOrigen);
                param[1] = new SqlParameter("@culture", culture);
                param[2] = new SqlParameter("@digitosFraccion", digitosFraccion);
                param[3] = new SqlParameter("@productorConfidencial", producerPrint);
                param[4] = new SqlParameter("@importadorConfidencial", importerPrint);
                 
                // The procedure has to return at least three result tables. If it returns fewer,
                // the indexers below throw IndexOutOfRangeException and nothing is returned.
                DataSet dataToReport = DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionCertificadoOrigen", param);
                // The first three tables are renamed Reporte, Encabezado and Detalle in result
                // order, so callers can reach them by name instead of position.
                dataToReport.Tables[0].TableName = "Reporte";
                dataToReport.Tables[1].TableName = "Encabezado";
                dataToReport.Tables[2].TableName = "Detalle";

                return dataToReport;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene las listas de catalogos para el certificado de origen
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="culture">cultura de la compañía</param>
        /// <param name="idTratado">id tratado</param>
        /// <returns></returns>
        public static DataSet ConsultarCatalogosCO(string CNet, string culture, int idTratado)
        {
            try
            {
                // Culture and treaty id are always sent. The catalog lists come from
                // GT_ConsultarCatalogosCO in whatever table layout that procedure returns.
                SqlParameter[] param = new SqlParameter[2];
                param[0] = new SqlParameter("@culture", culture);
                param[1] = new SqlParameter("@idTratado", idTratado);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultarCatalogosCO", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene los productores de un tratado
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="culture">idioma</param>
        /// <param name="idTratado">id tratado</param>
        /// <returns></returns>
        public static DataSet ConsultarProductoresXTratado(string CNet, int idCompania, int idTratado, int idPaisOrigen, string culture)
        {
            try
            {
                // Treaty, culture and company are always sent. Only the origin country is
                // optional.
                SqlParameter[] param = new SqlParameter[4];
                param[0] = new SqlParameter("@idTratado", idTratado);
                param[1] = new SqlParameter("@culture", culture);
                param[2] = new SqlParameter("@idPaisOrigen", SqlDbType.Int);
                param[3] = new SqlParameter("@idCompania", idCompania);

                // An idPaisOrigen of Int32.MinValue leaves @idPaisOrigen without a value. For
                // example, 52 is sent as 52, while Int32.MinValue sends no country filter.
                if (idPaisOrigen != Int32.MinValue)
                    param[2].Value = idPaisOrigen;

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarProductoresXTratado", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene los productores de un certificado de origen
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="idCompania">id compañia</param>
        /// <param name="idCertificadoOrigen">id certificado de origen</param>
        /// <param name="culture">idioma</param>
        /// <returns></returns>
        public static DataSet ConsultarProductoresXCertificadoOrigen(string CNet, int idCompania, int idCertificadoOrigen, string culture)
        {
            try
            {
                // Calls the same ST_ConsultarProductoresXTratado procedure as
                // ConsultarProductoresXTratado. It passes @idCertificadoOrigen, @culture and
                // @idCompania, and neither @idTratado nor @idPaisOrigen.
                SqlParameter[] param = new SqlParameter[4];
                param[0] = new SqlParameter("@idCertificadoOrigen", idCertificadoOrigen);
                param[1] = new SqlParameter("@culture", culture);
                param[2] = new SqlParameter("@idCompania", idCompania);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarProductoresXTratado", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene las listas de productores relacionadas a un certificado de origen
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="idCertificadoOrigen">id de certificado de origen</param>
        /// <returns></returns>
        public static DataSet ConsultarProductoresXCertificadoOrigen(string CNet, int idCertificadoOrigen)
        {
            try
            {
                // This two-argument overload goes straight through SqlHelper and uses a different
                // procedure, ST_ConsultarProductoresXCertificadoOrigen, with the certificate id as
                // its only parameter.
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarProductoresXCertificadoOrigen",
                                                    new SqlParameter("@idCertificadoOrigen", idCertificadoOrigen));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserta en la tabla ST_ImportadorCertificadoOrigen la lista de importadores seleccionados para un certificado de origen
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="idCertificadoOrigen">id de certificado de origen</param>
        /// <param name="importadores">Lista de importadores seleccionados</param>
        public static void AplicarImportadoresXCertificadoOrigen(string CNet, int idCertificadoOrigen, string importadores)
        {
            try
            {
                // The importer selection travels as a single string, and the procedure is
                // responsible for splitting it.
                SqlParameter[] param = new SqlParameter[2];
                param[0] = new SqlParameter("@idCertificadoOrigen", idCertificadoOrigen);
                param[1] = new SqlParameter("@importadores", importadores);

                // Runs as a non-query, so nothing the procedure returns is read.
                DataSetHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarImportadoresXCertificadoOrigen", param);

                // Logs an INSERT against the certificate id that was passed in, only after the
                // procedure call succeeded.
                clsActionLog.Insert(CNet, ACTIONVALUE.INSERT, "ST_AplicarImportadoresXCertificadoOrigen", idCertificadoOrigen);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserta en la tabla ST_ProductorcertificadoOrigen la lista de productores seleccionados de productores de una compañia a un tratado 
        /// en la tabla ST_ProductorCertificadoOrigen
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="idCertificadoOrigen">id de certificado de origen</param>
        /// <param name="productores">Lista de productores seleccionados</param>
        /// <returns></returns>
        public static void AplicarProductoresXCertificadoOrigen(string CNet, int idCertificadoOrigen, string productores)
        {
            try
            {
                // As with importers, the producer selection is sent as one string for the
                // procedure to split.
                SqlParameter[] param = new SqlParameter[2];
                param[0] = new SqlParameter("@idCertificadoOrigen", idCertificadoOrigen);
                param[1] = new SqlParameter("@productores", productores);

                DataSetHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarProductoresXCertificadoOrigen", param);

                // The INSERT log entry uses the caller's certificate id and is skipped if the
                // procedure throws.
                clsActionLog.Insert(CNet, ACTIONVALUE.INSERT, "ST_AplicarProductoresXCertificadoOrigen", idCertificadoOrigen);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene los idiomas y formatos relacionados a un certificado de origen
        /// </summary>
        /// <param name="CNet">String de conexión base de datos</param>
        /// <param name="idCertificadoOrigen">id Certificado de origen</param>
        /// <param name="culture">cultura</param>
        /// <returns></returns>
        public static DataSet ConsultarIdiomasFormatosCO(string CNet, int idCertificadoOrigen, string culture)
        {
            try
            {
                // Certificate id and culture are always sent, with no markers.
                SqlParameter[] param = new SqlParameter[2];
                param[0] = new SqlParameter("@idCertificadoOrigen", idCertificadoOrigen);
                param[1] = new SqlParameter("@culture", culture);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarIdiomasFormatosCO", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene los datos de productores del certificado de origen seleccionado
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="idCertificadoOrigen">id Certificado</param>
        /// <param name="culture">culture</param>
        /// <returns></returns>
        public static DataSet ConsultarDatosImpresionProductores(string CNet, int idCertificadoOrigen, string culture)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[2];
                param[0] = new SqlParameter("@idCertificadoOrigen", idCertificadoOrigen);
                param[1] = new SqlParameter("@culture", culture);

                // ST_ConsultarDatosImpresionListaProductores has to return at least three tables,
                // or the renaming below throws IndexOutOfRangeException.
                DataSet dataToReport = DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionListaProductores", param);
                // Renames the first three tables Reporte, Productores and Bienes, in result order.
                dataToReport.Tables[0].TableName = "Reporte";
                dataToReport.Tables[1].TableName = "Productores";
                dataToReport.Tables[2].TableName = "Bienes";

                return dataToReport;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Obtiene los datos para la impresión de los certificados de origen
        /// </summary>
        /// <param name="CNet">conexión base de datos</param>
        /// <param name="IdAffidavit">id Certificado</param>
        /// <param name="Culture">culture</param>
        /// <param name="login">Usuario</param>
        /// <returns></returns>
        public static DataSet ReportAffidavitOfOrigin(String CNet, Int32 IdAffidavit, String Culture, String login)
        {
            try
            {
                // IdAffidavit is sent as @idAffidavitOrigin. Each of the three values is omitted
                // by its marker: Int32.MinValue for the id and an empty string for culture and
                // login. A null Culture or login throws NullReferenceException at its check.
                SqlParameter[] param = new SqlParameter[4];
                param[0] = new SqlParameter("@idAffidavitOrigin", SqlDbType.Int);
                param[1] = new SqlParameter("@culture", SqlDbType.VarChar);
                param[2] = new SqlParameter("@login", SqlDbType.VarChar);
                
                if (!IdAffidavit.Equals(Int32.MinValue))
                    param[0].Value = IdAffidavit;
                
                if (!Culture.Equals(String.Empty))
                    param[1].Value = Culture;

                if (!login.Equals(String.Empty))
                    param[2].Value = login;

                // Returns the report DataSet from ST_ReportAffidavitOfOrigin without renaming its
                // tables.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ReportAffidavitOfOrigin", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ReportAffidavitOfOriginOtherCountries(String CNet, Int32 IdAffidavitOriginDetail)
        {
            try
            {
                // The detail id is always sent as given, with no marker check, and its type is
                // inferred as int.
                SqlParameter[] param = new SqlParameter[1];
                param[0] = new SqlParameter("@IdAffidavitOriginDetail", IdAffidavitOriginDetail);

                // Returns the helper's DataSet for ST_ReportAffidavitOfOriginOtherCountries
                // unchanged.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ReportAffidavitOfOriginOtherCountries", param);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
