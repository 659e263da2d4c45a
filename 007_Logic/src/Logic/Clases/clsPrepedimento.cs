/*
 * Data-access layer for pedimento and prepedimento records, built entirely from static methods.
 * Each method turns its arguments into SqlParameter objects and runs one stored procedure or
 * scalar SQL function through DataSetHelper, SqlHelper or a raw SqlCommand, then returns a
 * DataSet, a DataTable, a scalar or nothing. Optional filters follow a per-method sentinel
 * convention, among them Int32.MinValue, -1, the text "-1", string.Empty and null: such a
 * parameter is created with only a SqlDbType and gets a value only when its argument differs from
 * the sentinel. Several write methods chain recalculation procedures on the same prepedimento, and
 * many finish with a clsActionLog.Insert entry. Report methods rename their result tables by
 * position, and apart from CalcularVencimientoPedimento, which reads the company from
 * LoginInfo.CurrentLoginInfo, every input arrives through the arguments, starting with the
 * connection string.
 */
#region using directives
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using DataSetHelper = SupplyTrack.Tools.DataSetHelper;
using ApplicationSettings = SupplyTrack.Tools.ApplicationSettings;
using SqlExceptionWrap = SupplyTrack.Tools.SqlExceptionWrap;
using LoginInfo = SupplyTrack.Objects.LoginInfo;
#endregion

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// Clase que provee operaciones para la configuración por prepedimentos
    /// </summary>
    public class clsPrepedimento
    {
        /// <summary>
        /// Constructor que no hace nada :V
        /// </summary>
        public clsPrepedimento()
        {
        }

        /// <summary>
        /// Metodo para consultar los tipo de claves
        /// a partir del pais de la entidad
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="idEntidad"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="fechaPago"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataSet ConsultarClavesPedimentoXEntidad(string CNet, int idEntidad, string tipoOperacion, string fechaPago, bool? Consolidated = null, int? idClavePedimento = null)
        {
            // Looks up pedimento keys for an entity through
            // dbo.GT_ConsultarClavesPedimentoXEntidad with five parameters. idEntidad and
            // tipoOperacion are always sent with their values. The two trailing nullable arguments
            // box to a null Value when they hold nothing, so a call with only the four required
            // arguments carries neither a consolidated flag nor a key filter. Any exception is
            // rethrown to the caller as it arrived.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[5];
                arrParams[0] = new SqlParameter("@idEntidad", idEntidad);
                arrParams[1] = new SqlParameter("@tipoOperacion", tipoOperacion);
                // @fechaPago is typed VarChar and starts without a value; it is filled only by the
                // check below, so an empty date string is never sent as text.
                arrParams[2] = new SqlParameter("@fechaPago", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@Consolidated", Consolidated);
                arrParams[4] = new SqlParameter("@idClavePedimento", idClavePedimento);
                // string.Empty is the "no date" marker. Any other text is assigned as is, and a
                // null fechaPago also passes this test and leaves the Value null.
                if (fechaPago != string.Empty) arrParams[2].Value = fechaPago;
                // ExecuteDataset runs the named stored procedure with the whole array and returns
                // every result set in one DataSet; the parameter names in the array must match the
                // procedure's own names.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultarClavesPedimentoXEntidad", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static DataSet ConsultarClavesPedimentoXEntidad(string CNet, int idEntidad, string tipoOperacion, string fechaPago, int idRegimen)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@idEntidad", idEntidad);
                // Unlike the first overload, tipoOperacion is optional here, so an empty operation
                // type is not sent at all.
                arrParams[1] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);
                arrParams[2] = new SqlParameter("@fechaPago", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@idRegimen", SqlDbType.Int);
                if (tipoOperacion != string.Empty) arrParams[1].Value = tipoOperacion;
                if (fechaPago != string.Empty) arrParams[2].Value = fechaPago;
                // Only Int32.MinValue counts as "no régimen"; 0 or -1 are sent as real filter
                // values.
                if (idRegimen != Int32.MinValue) arrParams[3].Value = idRegimen;
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultarClavesPedimentoXEntidad", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar la validación del tipo de clave pedimento para una entidad
        /// </summary>
        /// <param name="CNet"></param>
        /// <returns></returns>
        public static DataSet ValidarClavePedimento(string CNet, int idEntidad, string tipoOperacion, string fechaPago, int idClavePedimento)
        {
            // Runs the same dbo.GT_ConsultarClavesPedimentoXEntidad procedure as the lookup
            // overloads, here with a specific key id to check against the entity, operation type
            // and payment date. tipoOperacion is always sent, fechaPago is optional on
            // string.Empty and idClavePedimento on Int32.MinValue. A SqlException is converted
            // into a SqlExceptionWrap before it leaves the method, while every other exception
            // passes through unchanged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@idEntidad", idEntidad);
                arrParams[1] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[2] = new SqlParameter("@fechaPago", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@idClavePedimento", SqlDbType.Int);
                if (fechaPago != string.Empty) arrParams[2].Value = fechaPago;
                // Int32.MinValue means no key id; any other number, 0 included, is sent and
                // becomes part of the lookup.
                if (idClavePedimento != Int32.MinValue) arrParams[3].Value = idClavePedimento;
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarClavesPedimentoXEntidad", arrParams);
            }
            catch (SqlException ex)
            {
                // Only SqlException is wrapped; argument or conversion errors fall through to the
                // general catch below.
                throw new SqlExceptionWrap(ex);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar codigos x dominio desde catalogos
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="IdDominio"></param>
        /// <param name="IdEntidad"></param>
        /// <param name="Tipo"></param>
        /// <returns></returns>
        public static DataSet ConsultarCodigosXDominioCatalogo(string CNet, int IdDominio, int IdEntidad, string Tipo)
        {
            // Looks up catalogue codes for a domain. IdDominio is always sent; Tipo and IdEntidad
            // are optional with string.Empty and Int32.MinValue as their sentinels.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@IdDominio", IdDominio);
                arrParams[1] = new SqlParameter("@Tipo", SqlDbType.VarChar);
                arrParams[2] = new SqlParameter("@IdEntidad", SqlDbType.Int);
                // Tipo.Equals is called on the argument itself, so a null Tipo raises
                // NullReferenceException before any database work; callers must pass string.Empty
                // to mean "no type".
                if (!Tipo.Equals(string.Empty)) arrParams[1].Value = Tipo;
                if (!IdEntidad.Equals(Int32.MinValue)) arrParams[2].Value = IdEntidad;
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarCodigosXDominioCatalogo", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación que calcula la fecha de vencimiento para un pedimento
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="fechaPago"></param>
        /// <param name="idClavePedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet CalcularVencimientoPedimento(string CNet, string fechaPago, string idClavePedimento, string culture)
        {
            // Computes the due date for a pedimento through SqlHelper. The four values are sent
            // without sentinel checks, and idClavePedimento arrives as a string and is forwarded
            // without parsing.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                // fechaPago is forwarded as text without checks; an empty string is sent as an
                // empty string.
                arrParams[0] = new SqlParameter("@fechaPago", fechaPago);
                arrParams[1] = new SqlParameter("@idClavePedimento", idClavePedimento);
                arrParams[2] = new SqlParameter("@culture", culture);
                // The company is not an argument of the method: it is read from
                // LoginInfo.CurrentLoginInfo at call time, so the same arguments can give
                // different results under different logins.
                arrParams[3] = new SqlParameter("@IdCompany", LoginInfo.CurrentLoginInfo.IdCompany);
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure,
                    "dbo.GT_CalcularVencimientoPedimento", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Operación que consulta las zonas aduaneras
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idEntidad"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarZonasAduanerasXPaisEntidad(string cNet, int idEntidad, string culture)
        {
            // Both arguments are forwarded unchanged; there is no sentinel, so every call filters
            // by one entity and one culture.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idEntidad", idEntidad);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarZonasAduanerasXPaisEntidad", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Operación para consultar las facturas con tráfico cerrado y sin pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idEntidadDespacho"></param>
        /// <param name="idUbicacion"></param>
        /// <param name="tipoOperacion"></param>
        /// <returns></returns>
        public static DataSet ConsultarFacturasEnTransitoSinPrepedimento(string cNet, int idEntidadOperacion,
            int idEntidadDespacho, int idUbicacion, int tipoOperacion)
        {
            // All four filters are sent with their values every time; there is no sentinel, so a
            // caller cannot leave any of them out.
            try
            {
                // The array order differs from ConsultarFacturasRecibidasSinPrepedimento, which
                // does not matter because stored procedure parameters are matched by name.
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[1] = new SqlParameter("@idEntidadDespacho", idEntidadDespacho);
                arrParams[2] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[3] = new SqlParameter("@idUbicacion", idUbicacion);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarFacturasEnTransitoSinPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar las facturas recibidas sin pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idEntidadDespacho"></param>
        /// <param name="idUbicacion"></param>
        /// <returns></returns>
        public static DataSet ConsultarFacturasRecibidasSinPrepedimento(string cNet, int idEntidadOperacion,
            int idEntidadDespacho, int idUbicacion, int tipoOperacion)
        {
            // Same four values as the in-transit lookup against a different procedure; every value
            // is sent as given, with no way to omit one.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[1] = new SqlParameter("@idEntidadDespacho", idEntidadDespacho);
                arrParams[2] = new SqlParameter("@idUbicacion", idUbicacion);
                arrParams[3] = new SqlParameter("@tipoOperacion", tipoOperacion);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarFacturasRecibidasSinPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar los detalles de la factura sin pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idEntidadDespacho"></param>
        /// <param name="idUbicacion"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="fechaPago"></param>
        /// <param name="idFactura"></param>
        /// <param name="estatusFactura">C O P</param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarDetalleFacturaParaPrepedimento(string cNet, int idEntidadOperacion,
            int idEntidadDespacho, int idUbicacion, int tipoOperacion, string fechaPago, int idFactura, string estatusFactura, string culture, float tipoCambio)
        {
            // Passes all nine arguments directly to dbo.ST_ConsultarDetalleFacturaParaPrepedimento
            // with no sentinel checks, so fechaPago, estatusFactura and culture are sent even when
            // empty.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[9];
                arrParams[0] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[1] = new SqlParameter("@idEntidadDespacho", idEntidadDespacho);
                arrParams[2] = new SqlParameter("@idUbicacion", idUbicacion);
                arrParams[3] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[4] = new SqlParameter("@fechaPago", fechaPago);
                arrParams[5] = new SqlParameter("@idFactura", idFactura);
                arrParams[6] = new SqlParameter("@estatusFactura", estatusFactura);
                arrParams[7] = new SqlParameter("@culture", culture);
                // tipoCambio is a float, so the parameter's type is inferred as Real from the
                // boxed value.
                arrParams[8] = new SqlParameter("@tipoCambio", tipoCambio);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarDetalleFacturaParaPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Operación para consultar la negociación de formularios
        /// rebuild (New consult for Purchase or sales)
        /// </summary>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idEntidadDespacho"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="referencia"></param>
        /// <param name="idClavePedimento"></param>
        /// <param name="fechaPagoInicial"></param>
        /// <param name="fechaPagoFinal"></param>
        /// <returns></returns>
        public static DataSet ConsultarPrepedimentos(string cNet, int idEntidadOperacion,
            int idEntidadDespacho, string tipoOperacion, string referencia, int idClavePedimento,
            string fechaPagoInicial, string fechaPagoFinal, string culture, bool Activo,
            bool Prepedimento, string estatus, int idUbicacion, string numeroPedimento, int idRegimen,
            int idAduanaDespacho, string patente, string autorizado, bool notRelatedToSCMOnly, string createdBy,
            bool? saaim3, bool? relatedToInvoiceDetails, int multiLocation, string trackingNumber, int consolidado, bool? sentToCustomBroker)
        {
            // Builds the 25 search filters of dbo.GT_ConsultarPrepedimentos. Most filters are
            // created with only a SqlDbType and filled below when their argument differs from that
            // filter's sentinel, so an unfilled slot carries a null Value; culture, Activo and
            // Prepedimento are constructed with their values and always sent. The sentinels vary
            // and callers must match them exactly: -1 for the entity and key ids, the text "-1"
            // for tipoOperacion, string.Empty for text filters and Int32.MinValue for idUbicacion,
            // idRegimen and idAduanaDespacho.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[25];
                arrParams[0] = new SqlParameter("@idEntidadOperacion", SqlDbType.Int);
                arrParams[1] = new SqlParameter("@idEntidadDespacho", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@referencia", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@idClavePedimento", SqlDbType.Int);
                arrParams[5] = new SqlParameter("@fechaPagoInicial", SqlDbType.VarChar);
                arrParams[6] = new SqlParameter("@fechaPagoFinal", SqlDbType.VarChar);
                arrParams[7] = new SqlParameter("@culture", culture);
                arrParams[8] = new SqlParameter("@Activo", Activo);
                arrParams[9] = new SqlParameter("@Prepedimento", Prepedimento);
                arrParams[10] = new SqlParameter("@estatus", SqlDbType.VarChar);
                arrParams[11] = new SqlParameter("@idUbicacion", SqlDbType.Int);
                arrParams[12] = new SqlParameter("@numeroPedimento", SqlDbType.VarChar);
                arrParams[13] = new SqlParameter("@idRegimen", SqlDbType.Int);
                arrParams[14] = new SqlParameter("@idAduanaDespacho", SqlDbType.Int);
                arrParams[15] = new SqlParameter("@patente", SqlDbType.VarChar);
                arrParams[16] = new SqlParameter("@autorizado", SqlDbType.Bit);
                arrParams[17] = new SqlParameter("@notRelatedToSCMOnly", SqlDbType.Bit);
                arrParams[18] = new SqlParameter("@createdBy", SqlDbType.Char);
                arrParams[19] = new SqlParameter("@saaim3", SqlDbType.Bit);
                arrParams[20] = new SqlParameter("@relatedToInvoiceDetails", SqlDbType.Bit);
                arrParams[21] = new SqlParameter("@multiLocation", SqlDbType.Bit);
                arrParams[22] = new SqlParameter("@trackingNumber", SqlDbType.VarChar);
                arrParams[23] = new SqlParameter("@consolidado", SqlDbType.Int);
                arrParams[24] = new SqlParameter("@sentToCustomBroker", SqlDbType.Bit);

                
                // idEntidadOperacion = -1, not Int32.MinValue, means any entity; passing
                // Int32.MinValue here is sent as a real filter value.
                if (idEntidadOperacion != -1) arrParams[0].Value = idEntidadOperacion;
                if (idEntidadDespacho != -1) arrParams[1].Value = idEntidadDespacho;
                // tipoOperacion uses the text "-1" as its "any" marker, so an empty string is sent
                // as a real value; ConsultarPrepedimentosCuentaGastos uses string.Empty for the
                // same purpose instead.
                if (tipoOperacion != "-1") arrParams[2].Value = tipoOperacion;
                if (referencia != string.Empty)
                    arrParams[3].Value = referencia;

                // Example: idClavePedimento = -1 leaves the key filter unset, while 0 is sent and
                // filters on key 0.
                if (idClavePedimento != -1) arrParams[4].Value = idClavePedimento;
                if (fechaPagoInicial != string.Empty) arrParams[5].Value = fechaPagoInicial;
                if (fechaPagoFinal != string.Empty) arrParams[6].Value = fechaPagoFinal;
                    // An empty estatus leaves the filter unset; any other code is passed through
                    // without validation.
                    if (estatus != string.Empty) arrParams[10].Value = estatus;
                // From here on the numeric sentinels switch to Int32.MinValue, so -1 for
                // idUbicacion, idRegimen or idAduanaDespacho is sent as a value.
                if (idUbicacion != Int32.MinValue) arrParams[11].Value = idUbicacion;
                if (numeroPedimento != string.Empty) arrParams[12].Value = numeroPedimento;
                if (idRegimen != Int32.MinValue) arrParams[13].Value = idRegimen;
                if (idAduanaDespacho != Int32.MinValue) arrParams[14].Value = idAduanaDespacho;
                if (patente != string.Empty) arrParams[15].Value = patente;
                // autorizado is three-state: "A" sends true, "N" sends false, and any other text,
                // including "-1", an empty string or null, matches no case and leaves the bit
                // unset. Example: autorizado = "X" falls through and @autorizado stays null.
                switch (autorizado)
                {
                    case "A":
                        arrParams[16].Value = true;
                        break;
                    case "N":
                        arrParams[16].Value = false;
                        break;
                }
                // notRelatedToSCMOnly is only ever sent as true; false leaves the bit unset, so
                // from this method's side false and "no filter" are the same request.
                if (notRelatedToSCMOnly) arrParams[17].Value = notRelatedToSCMOnly;
                if (createdBy != string.Empty) arrParams[18].Value = createdBy;
                // The two nullable flags are copied only when they hold a value, giving each three
                // states: true, false or unset.
                if (saaim3 != null) arrParams[19].Value = saaim3.Value;
                if (relatedToInvoiceDetails != null) arrParams[20].Value = relatedToInvoiceDetails;
                // multiLocation maps an integer choice onto a bit: 0 explicitly clears the Value,
                // 1 sends 1, 2 sends 0, and any other number falls through the switch with the
                // Value still unset. Example: multiLocation = 2 filters on the 0 bit, while 3
                // behaves like 0.
                switch (multiLocation)
                {
                    case 0:
                        arrParams[21].Value = null;
                        break;
                    case 1:
                        arrParams[21].Value = 1;
                        break;
                    case 2:
                        arrParams[21].Value = 0;
                        break;
                }

                // Equals is called on trackingNumber itself, so a null value throws
                // NullReferenceException; pass string.Empty for no tracking filter.
                if (!trackingNumber.Equals(string.Empty)) arrParams[22].Value = trackingNumber;
                // consolidado has no sentinel and is always sent, 0 included.
                arrParams[23].Value = consolidado;
                if(sentToCustomBroker != null)
                {
                    arrParams[24].Value = sentToCustomBroker.Value;
                }
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarPrepedimentos", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Shorter overload for the same dbo.GT_ConsultarPrepedimentos procedure that sends only
        /// ten of its filters, each with rules of its own. idEntidadOperacion and culture are
        /// always sent, idEntidadDespacho uses Int32.MinValue instead of -1, and the text arguments
        /// CreateBy, SAAIM3 and InvoiceDetail are forwarded as given when not empty. Filters this
        /// overload does not create, such as operation type, dates or status, are simply absent
        /// from the call.
        /// </summary>
        public static DataSet ConsultarPrepedimentos(string cNet, int idEntidadOperacion,
     int idEntidadDespacho, string referencia, string culture, bool notRelatedToSCMOnly, string CreateBy,
     string SAAIM3, string autorizado, string InvoiceDetail, int Consolidado)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[10];
                // idEntidadOperacion has no sentinel in this overload, so every call is tied to
                // one operation entity.
                arrParams[0] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[1] = new SqlParameter("@idEntidadDespacho", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@referencia", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@culture", culture);
                arrParams[4] = new SqlParameter("@autorizado", SqlDbType.Bit);
                arrParams[5] = new SqlParameter("@notRelatedToSCMOnly", SqlDbType.Bit);
                arrParams[6] = new SqlParameter("@createdBy", SqlDbType.VarChar);
                arrParams[7] = new SqlParameter("@saaim3", SqlDbType.Bit);
                arrParams[8] = new SqlParameter("@relatedToInvoiceDetails", SqlDbType.Bit);
                arrParams[9] = new SqlParameter("@consolidado", SqlDbType.Int);



                // Here Int32.MinValue, not -1, means any dispatch entity.
                if (idEntidadDespacho != Int32.MinValue) arrParams[1].Value = idEntidadDespacho;
                // The reference is wrapped in percent signs before sending: "ABC" goes out as
                // "%ABC%", since a char added to a string concatenates into a string. The full
                // overload sends referencia without wrapping.
                if (referencia != string.Empty)
                    arrParams[2].Value = '%' + referencia + '%';

                // Same one-sided rule as in the full overload: the flag is sent only as true and
                // false leaves it unset.
                if (notRelatedToSCMOnly)
                {
                    arrParams[5].Value = notRelatedToSCMOnly;
                }

                // A null CreateBy passes this test and assigns null, which leaves the slot just as
                // unset as an empty string would.
                if(CreateBy != string.Empty)
                {
                    arrParams[6].Value = CreateBy;
                }

                if(SAAIM3 != string.Empty)
                {
                    arrParams[7].Value = SAAIM3;
                }

                // Here "-1" means no filter, "A" sends true, and every other value sends false. So
                // "N" and an empty string both filter on false, unlike the full overload where an
                // empty string leaves the flag unset.
                if(autorizado != "-1")
                {
                    if (autorizado == "A")
                        arrParams[4].Value = true;
                    else
                        arrParams[4].Value = false;
                }
                    

                if(InvoiceDetail != string.Empty)
                {
                    arrParams[8].Value = InvoiceDetail;
                }

                // Consolidado is sent unconditionally, 0 included.
                arrParams[9].Value = Consolidado;


                
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarPrepedimentos", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        /// <summary>
        /// Operación para consultar la negociación de Cuenta de gastos
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idEntidadDespacho"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="referencia"></param>
        /// <param name="idClavePedimento"></param>
        /// <param name="fechaPagoInicial"></param>
        /// <param name="fechaPagoFinal"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarPrepedimentosCuentaGastos(string cNet, int idEntidadOperacion,
            int idEntidadDespacho, string tipoOperacion, string referencia, int idClavePedimento,
            string fechaPagoInicial, string fechaPagoFinal, string culture,bool Activo,
            bool Prepedimento)
        {
            // Sends the ten filters of dbo.GT_ConsultarPrepedimentosCuentaGastos. The entity and
            // key ids use -1 and the text filters, tipoOperacion included, use string.Empty as
            // their "any" markers; culture, Activo and Prepedimento are always sent. The filter
            // list stops at these ten, with no status, location or flag filters.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[10];
                arrParams[0] = new SqlParameter("@idEntidadOperacion", SqlDbType.Int);
                arrParams[1] = new SqlParameter("@idEntidadDespacho", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@referencia", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@idClavePedimento", SqlDbType.Int);
                arrParams[5] = new SqlParameter("@fechaPagoInicial", SqlDbType.VarChar);
                arrParams[6] = new SqlParameter("@fechaPagoFinal", SqlDbType.VarChar);
                arrParams[7] = new SqlParameter("@culture", culture);
                arrParams[8] = new SqlParameter("@Activo", Activo);
                arrParams[9] = new SqlParameter("@Prepedimento", Prepedimento);

                if (idEntidadOperacion != -1) arrParams[0].Value = idEntidadOperacion;
                if (idEntidadDespacho != -1) arrParams[1].Value = idEntidadDespacho;
                // string.Empty, not "-1", is the "any operation type" marker here; a caller
                // reusing the full search's "-1" would send it as a real value.
                if (tipoOperacion != string.Empty) arrParams[2].Value = tipoOperacion;
                if (referencia != string.Empty) arrParams[3].Value = referencia;

                // Example: idClavePedimento = -1 sends no key filter; fechaPagoInicial = ""
                // together with a non-empty fechaPagoFinal sends only the upper date.
                if (idClavePedimento != -1) arrParams[4].Value = idClavePedimento;
                if (fechaPagoInicial != string.Empty) arrParams[5].Value = fechaPagoInicial;
                if (fechaPagoFinal != string.Empty) arrParams[6].Value = fechaPagoFinal;

                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarPrepedimentosCuentaGastos", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar un pedimento por el Id
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarPrepedimentoXId(string cNet, int idPrepedimento, string culture)
        {
            // Both values are sent as given and the result sets come back unnamed, in whatever
            // order dbo.GT_ConsultarPrepedimentoXId produces them.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarPrepedimentoXId", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operacion para aplicar un incrementable
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="id"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="incrementable"></param>
        /// <param name="descripcion"></param>
        /// <param name="factura"></param>
        /// <param name="fecha"></param>
        /// <param name="importe"></param>
        /// <param name="idMoneda"></param>
        /// <param name="factorMoneda"></param>
        /// <returns></returns>
        public static int AplicarIncrementablesXPrepedimento(string cNet, int id, int idPrepedimento,
            string incrementable, string descripcion, string factura, string fecha, float importe,
            int idMoneda, float factorMoneda, int IdInsurance)
        {
            // Saves one incrementable and then brings the prepedimento in line with it. The order
            // is: insert or update the incrementable and read its id, roll the incrementables up
            // into the prepedimento, recalculate the customs value per partida, then write the
            // action-log entry. These are separate procedure calls and nothing here opens a
            // transaction around them, so if a later step throws, the earlier writes stay in place
            // and the caller gets the exception instead of the id.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[10];
                // @id is typed and starts without a value; it is filled below only when id is not
                // Int32.MinValue, so Int32.MinValue sends the call with no id.
                arrParams[0] = new SqlParameter("@id", SqlDbType.Int);
                arrParams[1] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[2] = new SqlParameter("@incrementable", incrementable);
                arrParams[3] = new SqlParameter("@descripcion", descripcion);
                arrParams[4] = new SqlParameter("@factura", factura);
                arrParams[5] = new SqlParameter("@fecha", fecha);
                // importe and factorMoneda are floats, so these parameters are inferred as Real;
                // the description, invoice and date are sent as given.
                arrParams[6] = new SqlParameter("@importe", importe);
                arrParams[7] = new SqlParameter("@idMoneda", idMoneda);
                arrParams[8] = new SqlParameter("@factorMoneda", factorMoneda);
                arrParams[9] = new SqlParameter("@idInsurance", SqlDbType.Int);
                // Only a positive insurance id is sent; 0 or a negative value leaves @idInsurance
                // unset.
                if (IdInsurance > 0) arrParams[9].Value = IdInsurance;
                if (id != Int32.MinValue) arrParams[0].Value = id;
                // A null invoice text is replaced with string.Empty, so @factura is never sent as
                // null.
                if (factura == null) arrParams[4].Value = string.Empty;
                // The scalar returned by the procedure is turned into text and parsed, so it must
                // be a value whose text is an integer: a null result throws NullReferenceException
                // and any other text throws FormatException, both before the follow-up steps run.
                int _idIncrementable = int.Parse(DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,
                    "GT_AplicarIncrementablesXPrepedimento", arrParams).ToString());
                // A new parameter object is built for each follow-up call; SqlClient refuses to
                // add a SqlParameter that another command's collection still holds.
                arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                // The roll-up into the prepedimento runs after the incrementable is saved and
                // before the per-partida recalculation; its scalar result is ignored.
                DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,
                   "GT_AplicarIncrementablesXPrepedimentoEnGT_Prepedimento", arrParams);
                arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                // Recalculates the customs value per partida for the same prepedimento; this
                // scalar result is also discarded.
                DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,
                    "GT_RecalculaValorAduanaXPartida", arrParams);
                // The log entry is written only after all three procedures succeed and carries the
                // incrementable id returned by the first call.
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Creation, "GT_AplicarIncrementablesXPrepedimento", _idIncrementable);

                return _idIncrementable;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar los incrementables x prepedimento.
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarIncrementablesXPrepedimento(string cNet, int idPrepedimento,
            string culture)
        {
            // Sends the prepedimento id and culture unchanged; there is no sentinel, so every call
            // lists the incrementables of exactly one prepedimento.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarIncrementablesXPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para eliminar el incrementable de un pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="incrementables"></param>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public static DataSet EliminarIncrementablesXPrepedimento(string cNet,string incrementables, int idPrepedimento)
        {
            // Deletes incrementables and then repeats the roll-up and customs-value recalculation
            // that AplicarIncrementablesXPrepedimento runs after a save, so the prepedimento's
            // totals reflect the removal. The DataSet from the delete procedure is kept until the
            // follow-up calls and the log entry succeed, and is then returned; if a later step
            // throws, the caller gets the exception and the rows are already gone.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                // incrementables is a single string sent as is; the method neither splits nor
                // validates it, and the same string is copied into the log text below.
                arrParams[0] = new SqlParameter("@incrementables", incrementables);
                DataSet _dsIncrementables = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_EliminarIncrementablesXPrepedimento", arrParams);
                arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                // The roll-up's scalar result is converted to text and then dropped; a null result
                // here would throw NullReferenceException before the recalculation runs.
                DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,
                    "GT_AplicarIncrementablesXPrepedimentoEnGT_Prepedimento", arrParams).ToString();
                arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, 
                    CommandType.StoredProcedure, "GT_RecalculaValorAduanaXPartida", arrParams);
                // The log passes -1 as record id and carries the incrementables string in its
                // description text instead.
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Deletion, "GT_EliminarIncrementablesXPrepedimento,Incrementables=" + incrementables, -1);
                return _dsIncrementables;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar los incrementables x prepedimento x concepto
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataSet ConsultarIncrementablesXPrepedimentoXConcepto(string cNet, int idPrepedimento)
        {
            // Sends only the prepedimento id to the per-concept procedure; no culture is passed,
            // unlike ConsultarIncrementablesXPrepedimento.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarIncrementablesXPrepedimentoXConcepto", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar la Tasa TL
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="IdPais"></param>
        /// <param name="IdFraccion"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataSet ConsultarTL(string CNet, int IdPais, int IdFraccion)
        {
            // Sends the country and fraction ids as given and returns the procedure's DataSet
            // unchanged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@IdPais", IdPais);
                arrParams[1] = new SqlParameter("@IdFraccion", IdFraccion);
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.GT_ConsultarTL", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar las facturas x pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarFacturasPrepedimentos(string cNet, int idPrepedimento,
            string culture)
        {
            // Passes the prepedimento id and culture directly; the result sets come back unnamed.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarFacturasPrepedimentos", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar los traficos sin pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="login"></param>
        /// <param name="trafico"></param>
        /// <returns></returns>
        public static DataSet ConsultarTraficosSinPrepedimento(string cNet, int idCompania,
            int idUbicacion, string login, string trafico, string tipoOperacion,
            int idPaisOperacion, int IdUbicacionPedimento, string code, bool multiLocation)
        {
            // Queries dbo.ST_ConsultarTraficosSinPrepedimento with nine parameters. idCompania,
            // tipoOperacion, idPaisOperacion and code are always sent; idUbicacion
            // (Int32.MinValue), login and trafico (string.Empty) and IdUbicacionPedimento (-1) are
            // optional and stay unset on their sentinels. ConsultarFacturasSinPrepedimento calls
            // this same procedure with three more parameters.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[9];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@idUbicacion", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@login", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@trafico", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[5] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                // The IdUbicacionPedimento argument is sent under the name @IdUbicacionExportador,
                // and its sentinel is -1 rather than the Int32.MinValue used for idUbicacion.
                arrParams[6] = new SqlParameter("@IdUbicacionExportador", SqlDbType.Int);
                arrParams[7] = new SqlParameter("@Code", code);
                arrParams[8] = new SqlParameter("@multiLocation", SqlDbType.Bit);
                if (idUbicacion != Int32.MinValue)
                    arrParams[1].Value = idUbicacion;
                if (login != string.Empty)
                    arrParams[2].Value = login;
                if (trafico != string.Empty)
                    arrParams[3].Value = trafico;
                // Example: IdUbicacionPedimento = -1 leaves @IdUbicacionExportador unset, while
                // Int32.MinValue would be sent as a value.
                if (!IdUbicacionPedimento.Equals(-1))
                    arrParams[6].Value = IdUbicacionPedimento;
                // multiLocation is a plain bool and always sent, so this method offers no "either"
                // state.
                arrParams[8].Value = multiLocation;

                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarTraficosSinPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// Operación para consultar las facturas sin pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="login"></param>
        /// <param name="trafico"></param>
        /// <param name="factura"></param>
        /// <returns></returns>
        public static DataSet ConsultarFacturasSinPrepedimento(string cNet, int idCompania,
            int idUbicacion, string login, string trafico, string factura, string tipoOperacion,
            int idPaisOperacion, int IdUbicacionPedimento, string code, bool multiLocation, int IdPepedimento)
        {
            // Calls the same dbo.ST_ConsultarTraficosSinPrepedimento procedure as
            // ConsultarTraficosSinPrepedimento, adding an invoice filter, a fixed @resultado and
            // the prepedimento id. The sentinels match the traffic lookup: Int32.MinValue for
            // idUbicacion, string.Empty for login, trafico and factura, and -1 for
            // IdUbicacionPedimento. IdPepedimento has no sentinel and is always sent.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[12];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@idUbicacion", SqlDbType.VarChar);
                arrParams[2] = new SqlParameter("@login", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@trafico", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@factura", SqlDbType.VarChar);
                // @resultado is always the constant "F"; ConsultarTraficosSinPrepedimento does not
                // send this parameter at all.
                arrParams[5] = new SqlParameter("@resultado", "F");
                arrParams[6] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[7] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[8] = new SqlParameter("@IdUbicacionExportador", SqlDbType.Int);
                arrParams[9] = new SqlParameter("@Code", code);
                arrParams[10] = new SqlParameter("@multiLocation", SqlDbType.Bit);
                arrParams[11] = new SqlParameter("@IdPrepedimento", SqlDbType.Int);
                if (idUbicacion != Int32.MinValue)
                    arrParams[1].Value = idUbicacion;
                if (login != string.Empty)
                    arrParams[2].Value = login;
                if (trafico != string.Empty)
                    arrParams[3].Value = trafico;
                if (factura != string.Empty)
                    arrParams[4].Value = factura;
                if (!IdUbicacionPedimento.Equals(-1))
                    arrParams[8].Value = IdUbicacionPedimento;
                arrParams[10].Value = multiLocation;
                // The prepedimento id goes out as @IdPrepedimento with whatever value the caller
                // passed, Int32.MinValue or -1 included.
                arrParams[11].Value = IdPepedimento;
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarTraficosSinPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar los detalles de una factura para guardarlos en un prepedimiento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idTrafico"></param>
        /// <param name="trafico"></param>
        /// <param name="idFactura"></param>
        /// <param name="factura"></param>
        /// <param name="idUbicacion"></param>
        /// <param name="login"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="fechaPago"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        [Obsolete]
        public static DataSet ConsultarDetalleParaPrepedimentoXFactura(string cNet, int idCompania,
            int idEntidadOperacion, int idTrafico, string trafico, int idFactura,
            string factura, int idUbicacion, string login, string tipoOperacion, string fechaPago,
            string culture, int idPaisOperacion, string code, bool multiLocation, string defaultUMKg)
        {
            // Builds the 15 parameters of dbo.ST_ConsultarDetalleParaPrepedimentoXFactura and is
            // marked Obsolete. Traffic and invoice can each be given by id, where Int32.MinValue
            // means unset, and by text, where string.Empty means unset, and any mix is forwarded
            // as is. The company, operation entity, operation type, culture, country, code,
            // multiLocation and default unit are always sent.
            // ConsultarDetalleTraficoParaPrepedimento takes the same arguments except the default
            // unit.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[15];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[2] = new SqlParameter("@idTrafico", SqlDbType.Int);
                arrParams[3] = new SqlParameter("@trafico", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@idFactura", SqlDbType.Int);
                arrParams[5] = new SqlParameter("@factura", SqlDbType.VarChar);
                arrParams[6] = new SqlParameter("@idUbicacion", SqlDbType.Int);
                arrParams[7] = new SqlParameter("@login", SqlDbType.VarChar);
                arrParams[8] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[9] = new SqlParameter("@fechaPago", SqlDbType.VarChar);
                arrParams[10] = new SqlParameter("@culture", culture);
                arrParams[11] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[12] = new SqlParameter("@code", code);
                arrParams[13] = new SqlParameter("@multiLocation", multiLocation);
                arrParams[14] = new SqlParameter("@defaultUMKG", defaultUMKg);
                // Example: idTrafico = 42 with trafico = "" sends only the traffic id; passing
                // both sends both, and the method does not check that they agree.
                if (idTrafico != Int32.MinValue)
                    arrParams[2].Value = idTrafico;
                if (trafico != string.Empty)
                    arrParams[3].Value = trafico;
                if (idFactura != Int32.MinValue)
                    arrParams[4].Value = idFactura;
                if (factura != string.Empty)
                    arrParams[5].Value = factura;
                if (idUbicacion != Int32.MinValue)
                    arrParams[6].Value = idUbicacion;
                if (login != string.Empty)
                    arrParams[7].Value = login;
                // fechaPago is text and sent as VarChar only when not empty; no date parsing
                // happens here.
                if (fechaPago != string.Empty)
                    arrParams[9].Value = fechaPago;
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarDetalleParaPrepedimentoXFactura", arrParams);
            }
            catch (SqlException ex)
            {
                // SQL errors are wrapped in SqlExceptionWrap; other exceptions are rethrown
                // unchanged in type.
                throw new SqlExceptionWrap(ex);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// ST_ConsultarDetalleParaPrepedimentoXTrafico
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idTrafico"></param>
        /// <param name="trafico"></param>
        /// <param name="idFactura"></param>
        /// <param name="factura"></param>
        /// <param name="idUbicacion"></param>
        /// <param name="login"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="fechaPago"></param>
        /// <param name="culture"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="code"></param>
        /// <param name="multiLocation"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataSet ConsultarDetalleTraficoParaPrepedimento(string cNet, int idCompania,
            int idEntidadOperacion, int idTrafico, string trafico, int idFactura,
            string factura, int idUbicacion, string login, string tipoOperacion, string fechaPago,
            string culture, int idPaisOperacion, string code, bool multiLocation)
        {
            // Same sentinel scheme as the obsolete invoice variant, Int32.MinValue for ids and
            // string.Empty for text, but against dbo.ST_ConsultarDetalleTraficoParaPrepedimento
            // and with no default-unit parameter, so 14 slots instead of 15.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[14];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[2] = new SqlParameter("@idTrafico", SqlDbType.Int);
                arrParams[3] = new SqlParameter("@trafico", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@idFactura", SqlDbType.Int);
                arrParams[5] = new SqlParameter("@factura", SqlDbType.VarChar);
                arrParams[6] = new SqlParameter("@idUbicacion", SqlDbType.Int);
                arrParams[7] = new SqlParameter("@login", SqlDbType.VarChar);
                arrParams[8] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[9] = new SqlParameter("@fechaPago", SqlDbType.VarChar);
                arrParams[10] = new SqlParameter("@culture", culture);
                arrParams[11] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[12] = new SqlParameter("@code", code);
                arrParams[13] = new SqlParameter("@multiLocation", multiLocation);
                if (idTrafico != Int32.MinValue)
                    arrParams[2].Value = idTrafico;
                if (trafico != string.Empty)
                    arrParams[3].Value = trafico;
                if (idFactura != Int32.MinValue)
                    arrParams[4].Value = idFactura;
                if (factura != string.Empty)
                    arrParams[5].Value = factura;
                if (idUbicacion != Int32.MinValue)
                    arrParams[6].Value = idUbicacion;
                if (login != string.Empty)
                    arrParams[7].Value = login;
                if (fechaPago != string.Empty)
                    arrParams[9].Value = fechaPago;
                // The DataSet is returned as the procedure produced it; SQL errors leave the
                // method as SqlExceptionWrap.
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarDetalleTraficoParaPrepedimento", arrParams);
            }
            catch (SqlException ex)
            {
                throw new SqlExceptionWrap(ex);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para aplicar el prepedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="referencia"></param>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idEntidadDespacho"></param>
        /// <param name="idUbicacion"></param>
        /// <param name="tipoCambio"></param>
        /// <param name="activo"></param>
        /// <param name="numeroPedimento"></param>
        /// <param name="idClavePedimento"></param>
        /// <param name="idRegimen"></param>
        /// <param name="idPatente"></param>
        /// <param name="idAduanaDespacho"></param>
        /// <param name="fechaPago"></param>
        /// <param name="pesoBruto"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static int AplicarPrepedimento(string cNet, int idPrepedimento,
            string tipoOperacion, string referencia, int idEntidadOperacion, int idEntidadDespacho,
            int idUbicacion, float tipoCambio, bool activo, string numeroPedimento,
            int idClavePedimento, int idRegimen, int idPatente, int idAduanaDespacho, string fechaPago, int IdUbicacionPedimento
            , string dateExtraction, bool multiLocation, int idDestinoOrigen, int idTransporteEntrada, int idTransporteArribo,
            int idTransporteSalida, int idAduana, string fechaPresentacion, decimal pesoBruto, int bulks, bool ElectronicPayment,
            decimal valorUSD, string fechaVencimiento, string Observaciones, decimal incrementables, decimal valorComercial,
            decimal valorAduana, int valorSeguros, int seguros, int fletes, int embalajes, int otrosIncrementables, string marcasBultos,

            string EntidadOperacionRazonSocial, string EntidadOperacionNumeroEntidad, string EntidadOperacionRFC, string EntidadOperacionTelefono,
            string EntidadOperacionContacto, string EntidadOperacionEmail, int EntidadOperacionIdPais, int EntidadOperacionIdEstado, string EntidadOperacionEstado,
            int EntidadOperacionIdCiudad, string EntidadOperacionCiudad, string EntidadOperacionCurp, string EntidadOperacionCodigoPostal, string UbicacionMercanciaNumeroUbicacion,
            string UbicacionMercanciaTipoUbicacion, string UbicacionMercanciaDescripcion, string UbicacionMercanciaDireccion, string UbicacionMercanciaCP, int UbicacionMercanciaIdPais,
            int UbicacionMercanciaIdEstado, string UbicacionMercanciaEstado, int UbicacionMercanciaIdCiudad, string UbicacionMercanciaCiudad, string UbicacionPedimentoNumeroUbicacion,
            string UbicacionPedimentoTipoUbicacion, string UbicacionPedimentoDescripcion, string UbicacionPedimentoDireccion, string UbicacionPedimentoCP, int UbicacionPedimentoIdPais,
            int UbicacionPedimentoIdEstado, string UbicacionPedimentoEstado, int UbicacionPedimentoIdCiudad, string UbicacionPedimentoCiudad, string EntidadDespachoRazonSocial,
            string EntidadDespachoNumeroEntidad, string EntidadDespachoRFC, string EntidadDespachoDireccion, string EntidadDespachoTelefono, string EntidadDespachoContacto,
            string EntidadDespachoEmail, int EntidadDespachoIdPais, int EntidadDespachoIdEstado, string EntidadDespachoEstado, int EntidadDespachoIdCiudad, string EntidadDespachoCiudad,
            string EntidadDespachoCodigoPostal, string AgenteAduanalNombre, string AgenteAduanalRFC, string AgenteAduanalCurp, string EntidadOperacionStreet,
            string EntidadOperacionExtNumber, string EntidadOperacionIntNumber, string EntidadOperacionNeighborhood, char CreatedBy = 'U', int? IdPedimentoARectificar = null, string FechaOriginal = null, string PartnerPedimentoNumber 
            = null, string Login = null, bool isRectification = false, string fechaPagoPedimentoOriginal = null, int IdSatPedimento = -1, int idRFCFacturacionXAduana = -1, int idRecintoFiscalizado = -1)
        {
            // Saves a whole prepedimento header in one call to GT_AplicarPrepedimento: ids, dates,
            // totals and snapshot copies of the operation entity, dispatch entity, goods location,
            // pedimento location and customs agent. Values that may be absent are created with
            // only a SqlDbType and filled below when their argument passes its own test. The order
            // is: build every slot, apply the conditional values, run the procedure, parse the
            // returned id and log the creation. SQL errors leave as SqlExceptionWrap.
            try
            {
                // The array is sized by hand and each index is paired with a name by hand, so
                // adding a parameter means growing the size and keeping every index unique.
                SqlParameter[] arrParams = new SqlParameter[101];
                arrParams[0] = new SqlParameter("@idPrepedimento", SqlDbType.Int);
                arrParams[1] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[2] = new SqlParameter("@referencia", referencia);
                arrParams[3] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[4] = new SqlParameter("@idEntidadDespacho", idEntidadDespacho);
                arrParams[5] = new SqlParameter("@idUbicacion", SqlDbType.Int);
                // tipoCambio is a float, inferred as a Real parameter; activo and numeroPedimento
                // are sent as given.
                arrParams[6] = new SqlParameter("@tipoCambio", tipoCambio);
                arrParams[7] = new SqlParameter("@activo", activo);
                arrParams[8] = new SqlParameter("@numeroPedimento", numeroPedimento);
                arrParams[9] = new SqlParameter("@idClavePedimento", SqlDbType.Int);
                arrParams[10] = new SqlParameter("@idRegimen", SqlDbType.Int);
                arrParams[11] = new SqlParameter("@idPatente", SqlDbType.Int);
                arrParams[12] = new SqlParameter("@idAduanaDespacho", SqlDbType.Int);
                arrParams[13] = new SqlParameter("@fechaPago", SqlDbType.VarChar);
                arrParams[14] = new SqlParameter("@IdUbicacionPedimento", SqlDbType.Int);
                arrParams[15] = new SqlParameter("@DateExtraction", SqlDbType.VarChar);
                arrParams[16] = new SqlParameter("@multiLocation", SqlDbType.Bit);
                arrParams[17] = new SqlParameter("@idDestinoOrigen", SqlDbType.Int);
                arrParams[18] = new SqlParameter("@idTransporteEntrada", SqlDbType.Int);
                arrParams[19] = new SqlParameter("@idTransporteArribo", SqlDbType.Int);
                arrParams[20] = new SqlParameter("@idTransporteSalida", SqlDbType.Int);
                arrParams[21] = new SqlParameter("@idAduana", SqlDbType.Int);
                arrParams[22] = new SqlParameter("@fechaPresentacion", SqlDbType.VarChar);
                arrParams[23] = new SqlParameter("@pesoBruto", SqlDbType.Decimal);
                arrParams[24] = new SqlParameter("@valorUSD", SqlDbType.Money);
                arrParams[25] = new SqlParameter("@fechaVencimiento", SqlDbType.VarChar);
                arrParams[26] = new SqlParameter("@Observaciones", SqlDbType.VarChar);
                arrParams[27] = new SqlParameter("@incrementables", SqlDbType.Money);
                arrParams[28] = new SqlParameter("@valorComercial", SqlDbType.Money);
                arrParams[29] = new SqlParameter("@valorAduana", SqlDbType.Money);
                arrParams[30] = new SqlParameter("@seguros", SqlDbType.Int);
                arrParams[31] = new SqlParameter("@fletes", SqlDbType.Int);
                arrParams[32] = new SqlParameter("@embalajes", SqlDbType.Int);
                arrParams[33] = new SqlParameter("@otrosIncrementables", SqlDbType.Int);
                arrParams[34] = new SqlParameter("@marcasBultos", SqlDbType.VarChar);

                // CreatedBy is a char that defaults to 'U' and is placed in the parameter when it
                // is constructed.
                arrParams[36] = new SqlParameter("@CreatedBy", CreatedBy);
                // IdPedimentoARectificar is a nullable int; the default null boxes to a null
                // Value, so only a caller that passes an id sends one.
                arrParams[37] = new SqlParameter("@IdPedimentoARectificar", IdPedimentoARectificar);
                arrParams[38] = new SqlParameter("@FechaOriginal", SqlDbType.VarChar);

                arrParams[39] = new SqlParameter("@PartnerPedimentoNumber", SqlDbType.VarChar);
                arrParams[40] = new SqlParameter("@Login", SqlDbType.VarChar);
                arrParams[41] = new SqlParameter("@bulks", SqlDbType.Int);
                arrParams[42] = new SqlParameter("@ElectronicPayment", SqlDbType.Bit);
                arrParams[43] = new SqlParameter("@fechaPagoRectificacion", SqlDbType.VarChar);

                // The operation-entity snapshot values are constructed with their values and sent
                // as given, even when empty or null.
                arrParams[44] = new SqlParameter("@EntidadOperacionRazonSocial", EntidadOperacionRazonSocial);
                arrParams[45] = new SqlParameter("@EntidadOperacionNumeroEntidad", EntidadOperacionNumeroEntidad);
                arrParams[46] = new SqlParameter("@EntidadOperacionRFC", EntidadOperacionRFC);
                arrParams[47] = new SqlParameter("@EntidadOperacionTelefono", EntidadOperacionTelefono);
                arrParams[48] = new SqlParameter("@EntidadOperacionContacto", EntidadOperacionContacto);
                arrParams[49] = new SqlParameter("@EntidadOperacionEmail", EntidadOperacionEmail);
                arrParams[50] = new SqlParameter("@EntidadOperacionIdPais", EntidadOperacionIdPais);
                arrParams[51] = new SqlParameter("@EntidadOperacionIdEstado", EntidadOperacionIdEstado);
                arrParams[52] = new SqlParameter("@EntidadOperacionIdCiudad", EntidadOperacionIdCiudad);
                arrParams[53] = new SqlParameter("@EntidadOperacionCurp", EntidadOperacionCurp);

                // The goods-location text slots are typed but empty at construction; they get
                // values only inside the idUbicacion check below, so text supplied without a
                // location id is never sent.
                arrParams[54] = new SqlParameter("@UbicacionMercanciaNumeroUbicacion", SqlDbType.VarChar);
                arrParams[55] = new SqlParameter("@UbicacionMercanciaTipoUbicacion", SqlDbType.VarChar);
                arrParams[56] = new SqlParameter("@UbicacionMercanciaDescripcion", SqlDbType.VarChar);
                arrParams[57] = new SqlParameter("@UbicacionMercanciaDireccion", SqlDbType.VarChar);
                arrParams[58] = new SqlParameter("@UbicacionMercanciaCP", SqlDbType.VarChar);
                arrParams[59] = new SqlParameter("@UbicacionMercanciaIdPais", SqlDbType.Int);
                arrParams[60] = new SqlParameter("@UbicacionMercanciaIdEstado", SqlDbType.Int);
                arrParams[61] = new SqlParameter("@UbicacionMercanciaIdCiudad", SqlDbType.Int);

                // The pedimento-location text follows the same rule, gated by IdUbicacionPedimento
                // instead.
                arrParams[62] = new SqlParameter("@UbicacionPedimentoNumeroUbicacion", SqlDbType.VarChar);
                arrParams[63] = new SqlParameter("@UbicacionPedimentoTipoUbicacion", SqlDbType.VarChar);
                arrParams[64] = new SqlParameter("@UbicacionPedimentoDescripcion", SqlDbType.VarChar);
                arrParams[65] = new SqlParameter("@UbicacionPedimentoDireccion", SqlDbType.VarChar);
                arrParams[66] = new SqlParameter("@UbicacionPedimentoCP", SqlDbType.VarChar);
                arrParams[67] = new SqlParameter("@UbicacionPedimentoIdPais", SqlDbType.Int);
                arrParams[68] = new SqlParameter("@UbicacionPedimentoIdEstado", SqlDbType.Int);
                arrParams[69] = new SqlParameter("@UbicacionPedimentoIdCiudad", SqlDbType.Int);

                // Dispatch-entity snapshot values are sent as given, with no gating.
                arrParams[70] = new SqlParameter("@EntidadDespachoRazonSocial", EntidadDespachoRazonSocial);
                arrParams[71] = new SqlParameter("@EntidadDespachoNumeroEntidad", EntidadDespachoNumeroEntidad);
                arrParams[72] = new SqlParameter("@EntidadDespachoRFC", EntidadDespachoRFC);
                arrParams[73] = new SqlParameter("@EntidadDespachoDireccion", EntidadDespachoDireccion);
                arrParams[74] = new SqlParameter("@EntidadDespachoTelefono", EntidadDespachoTelefono);
                arrParams[75] = new SqlParameter("@EntidadDespachoContacto", EntidadDespachoContacto);
                arrParams[76] = new SqlParameter("@EntidadDespachoEmail", EntidadDespachoEmail);
                arrParams[77] = new SqlParameter("@EntidadDespachoIdPais", EntidadDespachoIdPais);
                arrParams[78] = new SqlParameter("@EntidadDespachoIdEstado", EntidadDespachoIdEstado);
                arrParams[79] = new SqlParameter("@EntidadDespachoIdCiudad", EntidadDespachoIdCiudad);

                // Customs-agent name, RFC and CURP are sent as given.
                arrParams[80] = new SqlParameter("@AgenteAduanalNombre", AgenteAduanalNombre);
                arrParams[81] = new SqlParameter("@AgenteAduanalRFC", AgenteAduanalRFC);
                arrParams[82] = new SqlParameter("@AgenteAduanalCurp", AgenteAduanalCurp);

                arrParams[83] = new SqlParameter("@EntidadOperacionStreet", EntidadOperacionStreet);
                arrParams[84] = new SqlParameter("@EntidadOperacionExtNumber", EntidadOperacionExtNumber);
                arrParams[85] = new SqlParameter("@EntidadOperacionIntNumber", EntidadOperacionIntNumber);
                arrParams[86] = new SqlParameter("@EntidadOperacionNeighborhood", EntidadOperacionNeighborhood);
                arrParams[87] = new SqlParameter("@IdPedimentoSat", IdSatPedimento);
				arrParams[88] = new SqlParameter("@IdRFCFacturacionXAduana", idRFCFacturacionXAduana);
                arrParams[89] = new SqlParameter("@IdRecintoFiscalizado", idRecintoFiscalizado);

                // The state and city names of every snapshot go into their own slots and are
                // always sent, regardless of the location ids.
                arrParams[90] = new SqlParameter("@EntidadOperacionEstado", EntidadOperacionEstado);
                arrParams[91] = new SqlParameter("@EntidadOperacionCiudad", EntidadOperacionCiudad);

                arrParams[92] = new SqlParameter("@UbicacionMercanciaEstado", UbicacionMercanciaEstado);
                arrParams[93] = new SqlParameter("@UbicacionMercanciaCiudad", UbicacionMercanciaCiudad);

                arrParams[94] = new SqlParameter("@UbicacionPedimentoEstado", UbicacionPedimentoEstado);
                arrParams[95] = new SqlParameter("@UbicacionPedimentoCiudad", UbicacionPedimentoCiudad);

                arrParams[96] = new SqlParameter("@EntidadDespachoEstado", EntidadDespachoEstado);
                arrParams[97] = new SqlParameter("@EntidadDespachoCiudad", EntidadDespachoCiudad);
                arrParams[98] = new SqlParameter("@EntidadDespachoCodigoPostal", EntidadDespachoCodigoPostal);

                arrParams[99] = new SqlParameter("@EntidadOperacionCodigoPostal", EntidadOperacionCodigoPostal);

                // valorSeguros goes to @ValorSeguros as given; it is separate from seguros, which
                // reaches @seguros only when positive.
                arrParams[100] = new SqlParameter("@ValorSeguros", valorSeguros);

                // Choosing a goods location fills its id and its five text fields together; with
                // idUbicacion = Int32.MinValue none of them is sent, even if the strings are
                // filled.
                if (idUbicacion != Int32.MinValue)
                {
                    arrParams[5].Value = idUbicacion;
                    arrParams[54].Value = UbicacionMercanciaNumeroUbicacion;
                    arrParams[55].Value = UbicacionMercanciaTipoUbicacion;
                    arrParams[56].Value = UbicacionMercanciaDescripcion;
                    arrParams[57].Value = UbicacionMercanciaDireccion;
                    arrParams[58].Value = UbicacionMercanciaCP;
                }
                // For the prepedimento id, key, régimen, patente and dispatch office,
                // Int32.MinValue means "not given"; any other number, 0 included, is sent.
                // Example: idPrepedimento = Int32.MinValue sends the save with no id.
                if (idPrepedimento != Int32.MinValue) arrParams[0].Value = idPrepedimento;
                if (idClavePedimento != Int32.MinValue) arrParams[9].Value = idClavePedimento;
                if (idRegimen != Int32.MinValue) arrParams[10].Value = idRegimen;
                if (idPatente != Int32.MinValue) arrParams[11].Value = idPatente;
                if (idAduanaDespacho != Int32.MinValue) arrParams[12].Value = idAduanaDespacho;
                // Equals is called on dateExtraction itself, so it must not be null; string.Empty
                // means no extraction date.
                if (!dateExtraction.Equals(string.Empty)) arrParams[15].Value = dateExtraction;
                // Same pairing for the pedimento location: id and text are sent together or not at
                // all.
                if (IdUbicacionPedimento != Int32.MinValue)
                {
                    arrParams[14].Value = IdUbicacionPedimento;
                    arrParams[62].Value = UbicacionPedimentoNumeroUbicacion;
                    arrParams[63].Value = UbicacionPedimentoTipoUbicacion;
                    arrParams[64].Value = UbicacionPedimentoDescripcion;
                    arrParams[65].Value = UbicacionPedimentoDireccion;
                    arrParams[66].Value = UbicacionPedimentoCP;
                }
                arrParams[16].Value = multiLocation;
                // The transport, destination and customs ids use -1 as their sentinel, not
                // Int32.MinValue; Int32.MinValue passed here would be sent as a value.
                if (idDestinoOrigen != -1) arrParams[17].Value = idDestinoOrigen;
                if (idTransporteEntrada != -1) arrParams[18].Value = idTransporteEntrada;
                if (idTransporteArribo != -1) arrParams[19].Value = idTransporteArribo;
                if (idTransporteSalida != -1) arrParams[20].Value = idTransporteSalida;
                if (idAduana != -1) arrParams[21].Value = idAduana;
                // fechaPresentacion, fechaVencimiento, Observaciones and marcasBultos treat
                // string.Empty as unset; a null string passes the test and is assigned as null.
                if (fechaPresentacion != string.Empty) arrParams[22].Value = fechaPresentacion;
                // Thresholds differ by field: pesoBruto and bulks accept zero, while valorUSD, the
                // money totals and the incrementable components must be strictly positive.
                // Example: pesoBruto = 0 is sent as 0, but valorAduana = 0 leaves @valorAduana
                // unset.
                if (pesoBruto >= 0) arrParams[23].Value = pesoBruto;
                if (valorUSD > 0) arrParams[24].Value = valorUSD;
                if (fechaVencimiento != string.Empty) arrParams[25].Value = fechaVencimiento;
                if (Observaciones != string.Empty) arrParams[26].Value = Observaciones;
                if (incrementables > 0) arrParams[27].Value = incrementables;
                if (valorComercial > 0) arrParams[28].Value = valorComercial;
                if (valorAduana > 0) arrParams[29].Value = valorAduana;
                if (seguros > 0) arrParams[30].Value = seguros;
                if (fletes > 0) arrParams[31].Value = fletes;
                if (embalajes > 0) arrParams[32].Value = embalajes;
                if (otrosIncrementables > 0) arrParams[33].Value = otrosIncrementables;
                if (marcasBultos != string.Empty) arrParams[34].Value = marcasBultos;

                if (!CreatedBy.Equals(string.Empty)) arrParams[36].Value = CreatedBy;

                // FechaOriginal and PartnerPedimentoNumber default to null and are tested against
                // null, not string.Empty, so an empty string is sent as an empty string.
                if (FechaOriginal != null) arrParams[38].Value = FechaOriginal;

                if (PartnerPedimentoNumber != null) arrParams[39].Value = PartnerPedimentoNumber;
                // Login is assigned without a check, so the default null leaves the Value null.
                arrParams[40].Value = Login;
                if (bulks >= 0) arrParams[41].Value = bulks;
                // ElectronicPayment is a bool and always sent.
                arrParams[42].Value = ElectronicPayment;

                // A rectification changes where the two dates go. With isRectification = true,
                // @fechaPago gets fechaPagoPedimentoOriginal when it is not null and
                // @fechaPagoRectificacion gets fechaPago. Otherwise fechaPago goes to @fechaPago
                // and the rectification date is explicitly cleared. Example: original paid on date
                // A, rectified on date B, called with fechaPago = B and fechaPagoPedimentoOriginal
                // = A; @fechaPago receives A and @fechaPagoRectificacion receives B.
                if (isRectification)
                {
                    if (fechaPagoPedimentoOriginal != null) arrParams[13].Value = fechaPagoPedimentoOriginal;
                    if (fechaPago != string.Empty) arrParams[43].Value = fechaPago;
                }
                else
                {
                    if (fechaPago != string.Empty) arrParams[13].Value = fechaPago;
                    arrParams[43].Value = null;
                }

                if (EntidadOperacionIdPais > 0) arrParams[50].Value = EntidadOperacionIdPais;
                if (EntidadOperacionIdEstado > 0) arrParams[51].Value = EntidadOperacionIdEstado;
                if (EntidadOperacionIdCiudad > 0) arrParams[52].Value = EntidadOperacionIdCiudad;

                // The country, state and city ids of both locations are typed slots and are sent
                // only when positive, independently of whether the matching location id was set
                // above.
                if (UbicacionMercanciaIdPais > 0) arrParams[59].Value = UbicacionMercanciaIdPais;
                if (UbicacionMercanciaIdEstado > 0) arrParams[60].Value = UbicacionMercanciaIdEstado;
                if (UbicacionMercanciaIdCiudad > 0) arrParams[61].Value = UbicacionMercanciaIdCiudad;

                if (UbicacionPedimentoIdPais > 0) arrParams[67].Value = UbicacionPedimentoIdPais;
                if (UbicacionPedimentoIdEstado > 0) arrParams[68].Value = UbicacionPedimentoIdEstado;
                if (UbicacionPedimentoIdCiudad > 0) arrParams[69].Value = UbicacionPedimentoIdCiudad;

                if (EntidadDespachoIdPais > 0) arrParams[77].Value = EntidadDespachoIdPais;
                if (EntidadDespachoIdEstado > 0) arrParams[78].Value = EntidadDespachoIdEstado;
                if (EntidadDespachoIdCiudad > 0) arrParams[79].Value = EntidadDespachoIdCiudad;
				if (idRFCFacturacionXAduana > 0) arrParams[88].Value = idRFCFacturacionXAduana;
                if (idRecintoFiscalizado > 0) arrParams[89].Value = idRecintoFiscalizado;


                // The procedure's scalar result is parsed as the saved prepedimento id; a null or
                // non-integer result throws before the log entry is written.
                int _idPrepedimento = int.Parse(DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,
                    "GT_AplicarPrepedimento", arrParams).ToString());
                // Logged as Creation with the returned id, whether or not an idPrepedimento was
                // passed in.
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Creation, "GT_AplicarPrepedimento", _idPrepedimento);
                return _idPrepedimento;
            }
            catch (SqlException ex)
            {
                throw new SqlExceptionWrap(ex);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static int AplicarDetallePrepedimento(string cNet, int idPrepedimento, int idFactura,
            int item, int idDetalleFactura, int idDetalleRecepcion, int seccion, int idParte, float cantidadUMC,
            decimal cantidadUMT, int idUMC, int idUMT, int idUMP,
            decimal precioUnitario, float factorUMCaUMP,float factorMoneda, int idMetodoValoracion,
            int idFraccionReal, string identificador, float tasa, int idPaisVendedorComprador,
            int idPaisOrigenDestino, int idTratado, int idSector, int idDetalleCertificadoOrigen,
            int idParteProveedor, float tipoCambio, string tipoOperacion, int idPaisOperacion,
            float valorAgregadoUnitario, float cantidadUMCFactura, int idUMCFactura, decimal UMPInicial = -79228162514264337593543950335m, decimal UMPActual = -79228162514264337593543950335m, bool EXECFROMDML = false)
        {
            try
            {                
                SqlParameter[] arrParams = new SqlParameter[34];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idFactura", idFactura);
                arrParams[2] = new SqlParameter("@item", item);
                arrParams[3] = new SqlParameter("@idDetalleFactura", idDetalleFactura);
                // @idDetalleRecepcion and the other typed-only slots in this array are filled by
                // the sentinel checks after it.
                arrParams[4] = new SqlParameter("@idDetalleRecepcion", SqlDbType.Int);
                arrParams[5] = new SqlParameter("@seccion", SqlDbType.Int);
                arrParams[6] = new SqlParameter("@idParte", idParte);
                arrParams[7] = new SqlParameter("@cantidadUMC", cantidadUMC);
                arrParams[8] = new SqlParameter("@cantidadUMT", cantidadUMT);
                arrParams[9] = new SqlParameter("@idUMC", idUMC);
                arrParams[10] = new SqlParameter("@idUMT", idUMT);
                arrParams[11] = new SqlParameter("@idUMP", idUMP);
                arrParams[12] = new SqlParameter("@precioUnitario", precioUnitario);
                arrParams[13] = new SqlParameter("@factorUMCaUMP", factorUMCaUMP);
                arrParams[14] = new SqlParameter("@factorMoneda", factorMoneda);
                arrParams[15] = new SqlParameter("@idMetodoValoracion", SqlDbType.Int);
                arrParams[16] = new SqlParameter("@idFraccionReal", idFraccionReal);
                arrParams[17] = new SqlParameter("@identificador", identificador);
                arrParams[18] = new SqlParameter("@tasa", tasa);
                arrParams[19] = new SqlParameter("@idPaisVendedorComprador", idPaisVendedorComprador);
                arrParams[20] = new SqlParameter("@idPaisOrigenDestino", idPaisOrigenDestino);
                arrParams[21] = new SqlParameter("@idTratado", SqlDbType.Int);
                arrParams[22] = new SqlParameter("@idSector", SqlDbType.Int);
                arrParams[23] = new SqlParameter("@idDetalleCertificadoOrigen", SqlDbType.Int);
                arrParams[24] = new SqlParameter("@idParteProveedor", idParteProveedor);
                arrParams[25] = new SqlParameter("@tipoCambio", tipoCambio);
                arrParams[26] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[27] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[28] = new SqlParameter("@valorAgregadoUnitario", valorAgregadoUnitario);
                arrParams[29] = new SqlParameter("@CantidadUMCFactura ", cantidadUMCFactura);
                arrParams[30] = new SqlParameter("@IdUMCFactura", idUMCFactura);
                arrParams[31] = new SqlParameter("@CurrentQuantity", SqlDbType.Decimal);
                arrParams[32] = new SqlParameter("@CantidadInicialUMP", SqlDbType.Decimal);
                arrParams[33] = new SqlParameter("@EXECFROMDML", EXECFROMDML);

                // Optional ids use Int32.MinValue; an id of 0 is sent as 0.
                if (idDetalleRecepcion != Int32.MinValue) arrParams[4].Value = idDetalleRecepcion;
                if (seccion != Int32.MinValue) arrParams[5].Value = seccion;                
                if (idMetodoValoracion != Int32.MinValue) arrParams[15].Value = idMetodoValoracion;
                if (idTratado != Int32.MinValue) arrParams[21].Value = idTratado;
                if (idSector != Int32.MinValue) arrParams[22].Value = idSector;
                if (idDetalleCertificadoOrigen != Int32.MinValue) arrParams[23].Value = idDetalleCertificadoOrigen;
                // The decimal defaults equal decimal.MinValue, so this test is what detects an
                // omitted argument; any real quantity, even 0 or a negative one, is sent.
                if (UMPActual != decimal.MinValue) arrParams[31].Value = UMPActual;
                if (UMPInicial != decimal.MinValue) arrParams[32].Value = UMPInicial;


                // The returned scalar must parse as an integer; otherwise parsing throws and no
                // log entry is written.
                int _idDetallePrepedimento = int.Parse(DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,
                    "GT_AplicarDetallePrepedimento_", arrParams).ToString());                
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Creation, "GT_AplicarDetallePrepedimento_", _idDetallePrepedimento);
                return _idDetallePrepedimento;
            }
            catch (SqlException ex) { throw new SqlExceptionWrap(ex); } catch (Exception e) { throw e; }
        }

        public static int AplicarDetallePrepedimento2(string cNet, int idPrepedimento, int idPartida, int idFactura,
            int item, int idDetalleFactura, int idDetalleRecepcion, int seccion, int idParte, decimal cantidadUMC,
            decimal cantidadUMT, int idUMC, int idUMT, int idUMP,
            decimal precioUnitario, float factorUMCaUMP, float factorMoneda, int idMetodoValoracion,
            int idFraccionReal, string identificador, float tasa, int idPaisVendedorComprador,
            int idPaisOrigenDestino, int idTratado, int idSector, int idDetalleCertificadoOrigen,
            int idParteProveedor, float tipoCambio, string tipoOperacion, int idPaisOperacion,
            float valorAgregadoUnitario, decimal cantidadUMCFactura, int idUMCFactura, decimal UMPInicial = -79228162514264337593543950335m, decimal UMPActual = -79228162514264337593543950335m, bool EXECFROMDML = false, bool EXECFROMPS = false)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[36];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idFactura", idFactura);
                arrParams[2] = new SqlParameter("@item", item);
                arrParams[3] = new SqlParameter("@idDetalleFactura", idDetalleFactura);
                arrParams[4] = new SqlParameter("@idDetalleRecepcion", SqlDbType.Int);
                arrParams[5] = new SqlParameter("@seccion", SqlDbType.Int);
                arrParams[6] = new SqlParameter("@idParte", idParte);
                arrParams[7] = new SqlParameter("@cantidadUMC", cantidadUMC);
                arrParams[8] = new SqlParameter("@cantidadUMT", cantidadUMT);
                arrParams[9] = new SqlParameter("@idUMC", idUMC);
                arrParams[10] = new SqlParameter("@idUMT", idUMT);
                arrParams[11] = new SqlParameter("@idUMP", idUMP);
                arrParams[12] = new SqlParameter("@precioUnitario", precioUnitario);
                arrParams[13] = new SqlParameter("@factorUMCaUMP", factorUMCaUMP);
                arrParams[14] = new SqlParameter("@factorMoneda", factorMoneda);
                arrParams[15] = new SqlParameter("@idMetodoValoracion", SqlDbType.Int);
                arrParams[16] = new SqlParameter("@idFraccionReal", idFraccionReal);
                arrParams[17] = new SqlParameter("@identificador", identificador);
                arrParams[18] = new SqlParameter("@tasa", tasa);
                arrParams[19] = new SqlParameter("@idPaisVendedorComprador", idPaisVendedorComprador);
                arrParams[20] = new SqlParameter("@idPaisOrigenDestino", idPaisOrigenDestino);
                arrParams[21] = new SqlParameter("@idTratado", SqlDbType.Int);
                arrParams[22] = new SqlParameter("@idSector", SqlDbType.Int);
                arrParams[23] = new SqlParameter("@idDetalleCertificadoOrigen", SqlDbType.Int);
                arrParams[24] = new SqlParameter("@idParteProveedor", idParteProveedor);
                arrParams[25] = new SqlParameter("@tipoCambio", tipoCambio);
                arrParams[26] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[27] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[28] = new SqlParameter("@valorAgregadoUnitario", valorAgregadoUnitario);
                arrParams[29] = new SqlParameter("@CantidadUMCFactura ", cantidadUMCFactura);
                arrParams[30] = new SqlParameter("@IdUMCFactura", idUMCFactura);
                arrParams[31] = new SqlParameter("@CurrentQuantity", SqlDbType.Decimal);
                arrParams[32] = new SqlParameter("@CantidadInicialUMP", SqlDbType.Decimal);
                arrParams[33] = new SqlParameter("@EXECFROMDML", EXECFROMDML);
                arrParams[34] = new SqlParameter("@EXECFROMPS", EXECFROMPS);
                // idPartida is always sent; there is no sentinel for it.
                arrParams[35] = new SqlParameter("@idPartidaP", idPartida);



                if (idDetalleRecepcion != Int32.MinValue) arrParams[4].Value = idDetalleRecepcion;
                if (seccion != Int32.MinValue) arrParams[5].Value = seccion;                
                if (idMetodoValoracion != Int32.MinValue) arrParams[15].Value = idMetodoValoracion;
                if (idTratado != Int32.MinValue) arrParams[21].Value = idTratado;
                if (idSector != Int32.MinValue) arrParams[22].Value = idSector;
                if (idDetalleCertificadoOrigen != Int32.MinValue) arrParams[23].Value = idDetalleCertificadoOrigen;
                // Example: leaving UMPActual at its default keeps @CurrentQuantity unset, while
                // UMPActual = 0 sends 0.
                if (UMPActual != decimal.MinValue) arrParams[31].Value = UMPActual;
                if (UMPInicial != decimal.MinValue) arrParams[32].Value = UMPInicial;


                // Same parse-then-log sequence as AplicarDetallePrepedimento; a non-integer result
                // stops the method before logging.
                int _idDetallePrepedimento = int.Parse(DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,
                    "GT_AplicarDetallePrepedimento_", arrParams).ToString());                
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Creation, "GT_AplicarDetallePrepedimento_", _idDetallePrepedimento);
                return _idDetallePrepedimento;
            }
            catch (SqlException ex)
            {
                throw new SqlExceptionWrap(ex);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para aplicar la carga SAAIM3 en detalle pedimentos
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static void AplicarDetallePrepedimento(string cNet, int idPrepedimento)
        {
            // Single call to GT_AplicarDetallePrepedimentoSAAIM with the prepedimento id; no
            // result is read and, unlike the detail-saving overloads, no action-log entry is
            // written.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];                
                arrParams[0] = new SqlParameter("@IdPrepedimento", idPrepedimento);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_AplicarDetallePrepedimentoSAAIM", arrParams);
            }
            catch (SqlException ex)
            {
                throw new SqlExceptionWrap(ex);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para eliminar el detalle del prepedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="detallesPrepedimento"></param>
        /// <param name="idPrepedimento"></param>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static void EliminarDetallesPrepedimento(string cNet, string detallesPrepedimento, int idPrepedimento, float tipoCambio)
        {
            // Deletes detail lines, then recalculates gross weight and packages for the
            // prepedimento, then logs the deletion with the detail list in the description. The
            // recalculation runs after the delete as a separate call, so if it fails the lines
            // stay deleted. Only SqlException is caught and wrapped here; any other exception
            // propagates unchanged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                // detallesPrepedimento is one string sent as is, and tipoCambio, a float, goes out
                // as Real.
                arrParams[0] = new SqlParameter("@detallesPrepedimento", detallesPrepedimento);
                arrParams[1] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[2] = new SqlParameter("@tipoCambio", tipoCambio);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_EliminarDetallePrepedimento_", arrParams);
                //ACTUALIZAR EL PESO BRUTO
                arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_UpdateCalcularPesoBrutoYBultos", arrParams);
                // The log carries the prepedimento id as record id and the detail list inside the
                // description text.
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Deletion, "GT_EliminarDetallePrepedimento_, detallesPrepedimento=" + detallesPrepedimento, idPrepedimento);
            }
            catch (SqlException ex)
            {
                throw new SqlExceptionWrap(ex);
            }
        }

        /// <summary>
        /// Runs only the gross-weight-and-packages recalculation that EliminarDetallesPrepedimento
        /// performs after deleting lines; there is no try block and no log entry, so any exception
        /// reaches the caller as thrown.
        /// </summary>
        public static void UpdateCalcularPesoBrutoyBultos(string cNet, int idPrepedimento)
        {
            SqlParameter[] arrParams = new SqlParameter[1];
            arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
            DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_UpdateCalcularPesoBrutoYBultos", arrParams);
        }
        /// <summary>
        /// Operación para consultar los detalles por parte y por prepedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataSet ConsultarPartidasXPrepedimento(string cNet, int idPrepedimento,
            int idPaisOperacion, string culture){
            // Sends the prepedimento id, country and culture as given; SQL errors are wrapped and
            // other exceptions rethrown.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[2] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarPartidasXPrepedimento", arrParams);
            }
            catch (SqlException ex) { throw new SqlExceptionWrap(ex); } catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar los detalles por parte y por prepedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPartida"></param>
        /// <param name="culture"></param>
        /// <returns></returns>        
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataSet ConsultarDetalleXPrepedimento(string cNet, int idPrepedimento,
            int idPartida, string culture)
        {
            // idPartida = Int32.MinValue leaves @idPartida unset, so only the prepedimento id and
            // culture carry values; any other number, 0 included, is sent.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPartida", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@culture", culture);
                if (idPartida != Int32.MinValue) arrParams[1].Value = idPartida;
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarDetallePrepedimento", arrParams);
            }
            catch (SqlException ex){ throw new SqlExceptionWrap(ex); } catch (Exception e){throw e;}
        }

        /// <summary>
        /// Operación para consultar los datos del pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedButNotDone, Description = "More tests could be needed.")]
        public static DataSet ConsultarPrepedimento(string cNet, int idPrepedimento, string culture)
        {
            // Both values go to dbo.GT_ConsultarPrepedimento, a different procedure from
            // dbo.GT_ConsultarPrepedimentoXId used by ConsultarPrepedimentoXId.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarPrepedimento", arrParams);
            }
            catch (SqlException ex) {throw new SqlExceptionWrap(ex); } catch (Exception e){throw e;}
        }

        /// <summary>
        /// DESGLOSE DE CONTRIBUCIONES POR PARTIDA
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public static DataSet ConsultarDesgloseContribucionesPartida(string cNet, int idPrepedimento)
        {
            // Only the prepedimento id is sent; the DataSet is returned exactly as the procedure
            // produced it.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarContribucionesPartidaXPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public static DataSet ConsultarDesgloseContribucionesPartidaXTaxName(string cNet, int idPrepedimento, int idCuota)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idCuota", idCuota);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarContribucionesPartidaXPrepedimentoYTaxName", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// DESGLOSE DE CONTRIBUCIONES POR ENCABEZADO DE PEDIMENTO
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public static DataSet ConsultarDesgloseContribucionesEncabezado(string cNet, int idPrepedimento)
        {
            // Header-level counterpart of the per-partida breakdown, with the same single
            // parameter.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarContribucionesEncabezadoXPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
        /// <summary>
        /// DESGLOSE DE CONTRIBUCIONES PARA LOS PEDIMENTOS DE RECTIFICCION
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <returns></returns>
        public static DataSet ConsultarDiferenciasContribucionesXPedimento(string cNet, int idPrepedimento)
        {
            // Same single-parameter pattern against the rectification differences procedure; the
            // DataSet is returned unchanged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarDiferenciasContribucionesXPedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para actualizar el estatus del pedimento desde Patentes
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="estatus"></param>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static void ActualizarEstatusPrepedimento(string cNet, int idPrepedimento, string estatus, string login)
        {
            // Sends id, status and login as given, then logs an Update for the prepedimento; the
            // log entry is written only if the procedure call succeeds.
            try
            {                
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@estatus", estatus);
                arrParams[2] = new SqlParameter("@login", login);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_ActualizaEstatusPrepedimento", arrParams);
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_ActualizaEstatusPrepedimento", idPrepedimento);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para insertar un pedimento desde la carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idEntidadOperacion"></param>
        /// <param name="idEntidadDespacho"></param>
        /// <param name="numeroPedimento"></param>
        /// <param name="patente"></param>
        /// <param name="aduanaDespacho"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="aduanaES"></param>
        /// <param name="rfcEntidadOperacion"></param>
        /// <param name="curpAgenteAduanal"></param>
        /// <param name="tipoCambio"></param>
        /// <param name="fletes"></param>
        /// <param name="seguros"></param>
        /// <param name="embalajes"></param>
        /// <param name="otrosIncrementables"></param>
        /// <param name="pesoBruto"></param>
        /// <param name="transporteEntrada"></param>
        /// <param name="transporteArribo"></param>
        /// <param name="transporteSalida"></param>
        /// <param name="destinoOrigen"></param>
        /// <param name="archivo"></param>
        /// <param name="login"></param>
        /// <param name="idCompania"></param>
        /// <param name="fechaPago"></param>
        /// <param name="observaciones"></param>
        /// <param name="clavePedimento"></param>
        /// <param name="referencia"></param>
        /// <param name="rectificacion"></param>
        /// <param name="numeroPedimentoOriginal"></param>
        /// <param name="patenteOriginal"></param>
        /// <param name="aduanaDespachoOriginal"></param>
        /// <param name="RFCFacturacion"></param>
        /// <returns></returns>
        public static DataTable InsertarPedimentoSAAIM3(string cNet, int idEntidadOperacion, int idEntidadDespacho,
            string numeroPedimento, string patente, string aduanaDespacho, string tipoOperacion,
            string aduanaES, string rfcEntidadOperacion, string curpAgenteAduanal,
            float tipoCambio, int fletes, int seguros, int embalajes, int otrosIncrementables, float pesoBruto,
            string transporteEntrada, string transporteArribo, string transporteSalida, string destinoOrigen,
            string archivo, string login, int idCompania, string fechaPresentacion, string fechaPago, string observaciones,
            string clavePedimento, string referencia, bool rectificacion, string numeroPedimentoOriginal,
            string patenteOriginal, string aduanaDespachoOriginal, string fechaPagoRectificacion, string trackingNumber
            , string RFCFacturacion, decimal? DecrementablesXFletes, decimal? DecrementablesXSeguros, decimal? DecrementablesXCarga
            , decimal? DecrementablesXDescarga, decimal? OtrosDecrementables)
        {
            // Creates a pedimento from a SAAIM3 load with 39 parameters, nearly all sent exactly
            // as given; the nullable decrementables box to null when they hold nothing. Only
            // fechaPagoRectificacion is conditional. The first table of the result is returned
            // after its first row's IdPrepedimento has been logged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[39];
                arrParams[0] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[1] = new SqlParameter("@idEntidadDespacho", idEntidadDespacho);
                arrParams[2] = new SqlParameter("@numeroPedimento", numeroPedimento);
                arrParams[3] = new SqlParameter("@patente", patente);
                arrParams[4] = new SqlParameter("@aduanaDespacho", aduanaDespacho);
                arrParams[5] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[6] = new SqlParameter("@aduanaES", aduanaES);
                arrParams[7] = new SqlParameter("@rfcEntidadOperacion", rfcEntidadOperacion);
                arrParams[8] = new SqlParameter("@curpAgenteAduanal", curpAgenteAduanal);
                arrParams[9] = new SqlParameter("@tipoCambio", tipoCambio);
                arrParams[10] = new SqlParameter("@fletes", fletes);
                arrParams[11] = new SqlParameter("@seguros", seguros);
                arrParams[12] = new SqlParameter("@embalajes", embalajes);
                arrParams[13] = new SqlParameter("@otrosIncrementables", otrosIncrementables);
                arrParams[14] = new SqlParameter("@pesoBruto", pesoBruto);
                arrParams[15] = new SqlParameter("@transporteEntrada", transporteEntrada);
                arrParams[16] = new SqlParameter("@transporteArribo", transporteArribo);
                arrParams[17] = new SqlParameter("@transporteSalida", transporteSalida);
                arrParams[18] = new SqlParameter("@destinoOrigen", destinoOrigen);
                arrParams[19] = new SqlParameter("@archivo", archivo);
                arrParams[20] = new SqlParameter("@login", login);
                arrParams[21] = new SqlParameter("@idCompania", idCompania);
                arrParams[22] = new SqlParameter("@fechaPresentacion", fechaPresentacion);
                arrParams[23] = new SqlParameter("@fechaPago", fechaPago);
                arrParams[24] = new SqlParameter("@observaciones", observaciones);
                arrParams[25] = new SqlParameter("@clavePedimento", clavePedimento);
                arrParams[26] = new SqlParameter("@referencia", referencia);
                arrParams[27] = new SqlParameter("@rectificacion", rectificacion);
                arrParams[28] = new SqlParameter("@numeroPedimentoOriginal", numeroPedimentoOriginal);
                arrParams[29] = new SqlParameter("@patenteOriginal", patenteOriginal);
                arrParams[30] = new SqlParameter("@aduanaDespachoOriginal", aduanaDespachoOriginal);
                arrParams[31] = new SqlParameter("@fechaPagoRectificacion", SqlDbType.VarChar);
                arrParams[32] = new SqlParameter("@trackingNumber", trackingNumber);
                arrParams[33] = new SqlParameter("@RFCFacturacion", RFCFacturacion);
                arrParams[34] = new SqlParameter("@DecrementablesXFletes", DecrementablesXFletes);
                arrParams[35] = new SqlParameter("@DecrementablesXSeguros", DecrementablesXSeguros);
                arrParams[36] = new SqlParameter("@DecrementablesXCarga", DecrementablesXCarga);
                arrParams[37] = new SqlParameter("@DecrementablesXDescarga", DecrementablesXDescarga);
                arrParams[38] = new SqlParameter("@OtrosDecrementables", OtrosDecrementables);
                // string.Empty leaves @fechaPagoRectificacion unset; a null argument passes the
                // test and also leaves it null, while rectificacion itself is always sent as a
                // bool.
                if (fechaPagoRectificacion != string.Empty) arrParams[31].Value = fechaPagoRectificacion;
                // Tables[0] is read directly, so the procedure must return at least one result set
                // or IndexOutOfRangeException is thrown.
                DataTable _dtPedimentos = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_AplicarPedimentoSAAIM3", arrParams).Tables[0];
                 // Logging reads Rows[0]["IdPrepedimento"] and parses it; an empty table or a
                 // non-integer id throws here, after the procedure has already written its data,
                 // and the table is then not returned.
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Creation, "GT_AplicarPedimentoSAAIM3", int.Parse(_dtPedimentos.Rows[0]["IdPrepedimento"].ToString() ?? "-1"));
                return _dtPedimentos;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para insertar una factura desde la carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="numeroFactura"></param>
        /// <param name="fecha"></param>
        /// <param name="incoterm"></param>
        /// <param name="moneda"></param>
        /// <param name="valorFactura"></param>
        /// <param name="factorMoneda"></param>
        /// <param name="valorUSD"></param>
        /// <param name="rfcProveedorCliente"></param>
        /// <param name="razonSocial"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="RFCCompania"></param>
        /// <returns></returns>
        public static DataTable InsertarFacturaPedimentoSAAIM3(string cNet, int idCompania,
            int idPrepedimento, string numeroFactura, string fecha, string incoterm, string moneda,
            float valorFactura, double factorMoneda, float valorUSD, string rfcProveedorCliente, 
            string razonSocial, int idPaisOperacion, string RFCCompania)
        {
            // Inserts one invoice of a SAAIM3 load under an existing prepedimento through
            // SqlHelper, sending all 13 values as given, and returns the first result table. The
            // first row's idFactura is parsed for the log entry, so the procedure must return a
            // row with an integer idFactura or the method throws after the insert has run.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[13];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[2] = new SqlParameter("@numeroFactura", numeroFactura);
                arrParams[3] = new SqlParameter("@fecha", fecha);
                arrParams[4] = new SqlParameter("@incoterm", incoterm);
                arrParams[5] = new SqlParameter("@moneda", moneda);
                arrParams[6] = new SqlParameter("@valorFactura", valorFactura);
                // factorMoneda is a double, inferred as Float, while valorFactura and valorUSD are
                // floats inferred as Real.
                arrParams[7] = new SqlParameter("@factorMoneda", factorMoneda);
                arrParams[8] = new SqlParameter("@valorUSD", valorUSD);
                arrParams[9] = new SqlParameter("@rfcProveedorCliente", rfcProveedorCliente);
                arrParams[10] = new SqlParameter("@razonSocial", razonSocial);
                arrParams[11] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[12] = new SqlParameter("@RFCCompania", RFCCompania);
                DataTable _dtFacturas = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_InsertarFacturaPedimentoSAAIM3", arrParams).Tables[0];
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Creation, "GT_InsertarFacturaPedimentoSAAIM3", int.Parse(_dtFacturas.Rows[0]["idFactura"].ToString() ?? "-1"));
                return _dtFacturas;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para insertar una tasa por pedimento desde una carga  SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idPartida"></param>
        /// <param name="idCuota"></param>
        /// <param name="tipoTasa"></param>
        /// <param name="tasa"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="actualizaDetalles"></param>
        public static void InsertarTasaXPedimentoSAAIM3(string cNet, int idPrepedimento, int idPartida,
            int idCuota, string tipoTasa, float tasa, int idPaisOperacion, string tipoOperacion,
            bool actualizaDetalles, int idTasaXPedimento, string formaPago)
        {
            // Saves one rate for a prepedimento, optionally tied to a partida. idPartida uses
            // Int32.MinValue and idTasaXPedimento uses -1 as their unset markers; everything else,
            // including actualizaDetalles as @actDetalles and formaPago, is sent as given. The
            // log's record id is idPartida, so a call without a partida logs Int32.MinValue as
            // that id.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[10];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPartida", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@idCuota", idCuota);
                arrParams[3] = new SqlParameter("@tipoTasa", tipoTasa);
                arrParams[4] = new SqlParameter("@tasa", tasa);
                arrParams[5] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[6] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[7] = new SqlParameter("@actDetalles", actualizaDetalles);
                // The (object)null cast makes the object-valued constructor explicit, giving a
                // parameter whose Value is null and whose type is inferred later from any value
                // assigned below.
                arrParams[8] = new SqlParameter("@idTasasXPedimento", (object)null);
                arrParams[9] = new SqlParameter("@formaPago", formaPago);
                if (idPartida != Int32.MinValue) arrParams[1].Value = idPartida;
                // Example: idTasaXPedimento = 7 sends 7; -1 keeps the null Value.
                if (idTasaXPedimento != -1) arrParams[8].Value = idTasaXPedimento;
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_InsertarTasaXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertarTasaXPedimentoSAAIM3 /nTasa=" + tasa, idPartida);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para insertar un contribución por pedimento desde una carga  SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idPartida"></param>
        /// <param name="idCuota"></param>
        /// <param name="formaPago"></param>
        /// <param name="importe"></param>
        /// <param name="idPaisOperacion"></param>
        public static void InsertarContribucionXPedimentoSAAIM3(string cNet, int idPrepedimento, int idPartida,
            int idCuota, string formaPago, float importe, int idPaisOperacion
            , string tipoTasa, float tasa, int idTasaXPedimento)
        {
            // Saves one contribution amount for a prepedimento, optionally tied to a partida, with
            // its quota id, payment form, rate type and rate. idPartida (Int32.MinValue) and
            // idTasaXPedimento (-1) are optional; the rest is sent as given, and the log records
            // idPartida with the quota id in the description.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[9];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPartida", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@idCuota", idCuota);
                arrParams[3] = new SqlParameter("@formaPago", formaPago);
                arrParams[4] = new SqlParameter("@importe", importe);
                arrParams[5] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[6] = new SqlParameter("@tipoTasa", tipoTasa);
                arrParams[7] = new SqlParameter("@tasa", tasa);
                // Same null-valued rate-row slot as in the rate insert; it gets a value only when
                // idTasaXPedimento is not -1.
                arrParams[8] = new SqlParameter("@idTasasXPedimento", (object)null);
                if (idPartida != Int32.MinValue) arrParams[1].Value = idPartida;
                if (idTasaXPedimento != -1) arrParams[8].Value = idTasaXPedimento;
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_InsertarContribucionXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertarContribucionXPedimentoSAAIM3 /nCuota=" + idCuota, idPartida);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para insertar una tasa por pedimento desde una carga  SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idPartida"></param>
        /// <param name="contribucion"></param>
        /// <param name="tipoTasa"></param>
        /// <param name="tasa"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="actualizaDetalles"></param>                
        public static void InsertarTasaXPedimentoSAAIM3(string cNet, int idPrepedimento, int idPartida,
            string contribucion, string tipoTasa, float tasa, int idPaisOperacion, string tipoOperacion,
            bool actualizaDetalles)
        {
            // Overload that names the contribution by text in @contribucion instead of a quota id
            // and has neither a rate-row id nor a payment form. It calls the same
            // GT_InsertarTasaXPedimentoSAAIM3 procedure with eight parameters, where only
            // idPartida is optional, via Int32.MinValue.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[8];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPartida", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@contribucion", contribucion);
                arrParams[3] = new SqlParameter("@tipoTasa", tipoTasa);
                arrParams[4] = new SqlParameter("@tasa", tasa);
                arrParams[5] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[6] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[7] = new SqlParameter("@actDetalles", actualizaDetalles);
                if (idPartida != Int32.MinValue) arrParams[1].Value = idPartida;
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_InsertarTasaXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertarTasaXPedimentoSAAIM3", idPartida);
            }
            catch (Exception e){throw e;}
        }

        /// <summary>
        /// Operación para insertar una contribución por pedimento desde una carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idPartida"></param>
        /// <param name="contribucion"></param>
        /// <param name="formaPago"></param>
        /// <param name="importe"></param>
        /// <param name="idPaisOperacion"></param>               
        public static void InsertarContribucionXPedimentoSAAIM3(string cNet, int idPrepedimento, int idPartida,
            string contribucion, string formaPago, float importe, int idPaisOperacion)
        {
            // Text-keyed overload of the contribution insert: same procedure, six parameters,
            // contribution named by text, and only idPartida optional via Int32.MinValue.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[6];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPartida", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@contribucion", contribucion);
                arrParams[3] = new SqlParameter("@formaPago", formaPago);
                arrParams[4] = new SqlParameter("@importe", importe);
                arrParams[5] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                if (idPartida != Int32.MinValue) arrParams[1].Value = idPartida;
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_InsertarContribucionXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertarContribucionXPedimentoSAAIM3", idPartida);
            }
            catch (Exception e) { throw e; }
        }        
        /// <summary>
        /// Operación para insertar el desglose de contribuciones del encabezado de pedimento(diferencias) de la carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="contribucion"></param>
        /// <param name="formaPago"></param>
        /// <param name="importe"></param>
        /// <param name="idPaisOperacion"></param>         
        public static void InsertarDiferenciasContribucionXPedimentoSAAIM3(string cNet,
            int idPrepedimento, string contribucion, string formaPago, float importe, int idPaisOperacion)
        {
            // Header-level contribution difference for a SAAIM3 load: five values sent as given,
            // no partida, and the log records the prepedimento id.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[5];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@contribucion", contribucion);
                arrParams[2] = new SqlParameter("@formaPago", formaPago);
                arrParams[3] = new SqlParameter("@importe", importe);
                arrParams[4] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_InsertarDiferenciasContribucionXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertarDiferenciasContribucionXPedimentoSAAIM3", idPrepedimento);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Passes both prepedimento ids, rectification and original, to
        /// GT_InsertaDiferenciasContribucionesXPedimentoSAAIM3 and logs under the rectification id.
        /// Not to be confused with InsertarDiferenciasContribucionXPedimentoSAAIM3 just above,
        /// which inserts one contribution named by text.
        /// </summary>
        public static void InsertaDiferenciasContribucionXPedimentoSAAIM3(string cNet, int idPrepedimentoRectificacion,
            int idPrepedimentoOriginal)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@IdPrepedimentoRectificacion", idPrepedimentoRectificacion);
                arrParams[1] = new SqlParameter("@IdPrepedimentoOriginal", idPrepedimentoOriginal);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_InsertaDiferenciasContribucionesXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertaDiferenciasContribucionesXPedimentoSAAIM3",
                    idPrepedimentoRectificacion);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para insertar la contribución del pedimento desde la rectificación del pedimento (Rectificaciones)
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idCuota"></param>
        /// <param name="formaPago"></param>
        /// <param name="importe"></param>
        public static void InsertarDiferenciasContribucionXPedimento(string cNet, int idPrepedimento, int idCuota,
            int idFormaPago, float importe, int oldIdCuota, int oldIdFormaPago)
        {
            // oldIdCuota and oldIdFormaPago use -1 as their sentinel and stay unset when not
            // given; the new quota, payment form and amount are always sent.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[6];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idCuota", idCuota);
                arrParams[2] = new SqlParameter("@idFormaPago", idFormaPago);
                arrParams[3] = new SqlParameter("@importe", importe);
                arrParams[4] = new SqlParameter("@oldIdCuota", SqlDbType.Int);
                arrParams[5] = new SqlParameter("@oldIdFormaPago", SqlDbType.Int);
                // Example: oldIdCuota = 3 with oldIdFormaPago = -1 sends the old quota but no old
                // payment form.
                if (oldIdCuota != -1) arrParams[4].Value = oldIdCuota;
                if (oldIdFormaPago != -1) arrParams[5].Value = oldIdFormaPago;
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_InsertarDiferenciasContribucionXPedimento", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertarDiferenciasContribucionXPedimento", idPrepedimento);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para insertar una partida desde la carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="numeroPartida"></param>
        /// <param name="fraccion"></param>
        /// <param name="descripcion"></param>
        /// <param name="subdivision"></param>
        /// <param name="vinculacion"></param>
        /// <param name="metodoValoracion"></param>
        /// <param name="umc"></param>
        /// <param name="cantidadUMC"></param>
        /// <param name="umt"></param>
        /// <param name="cantidadUMT"></param>
        /// <param name="paisVendedorComprador"></param>
        /// <param name="paisOrigenDestino"></param>
        /// <param name="valorAduana"></param>
        /// <param name="valorUSD"></param>
        /// <param name="valorComercial"></param>
        /// <param name="precioUnitario"></param>
        /// <param name="valorAgregado"></param>
        /// <returns></returns>
        public static DataSet InsertaPartidaSAAIM3(string cNet, int idPrepedimento,
            int numeroPartida, string fraccion, string descripcion, int subdivision, int vinculacion,
            string metodoValoracion, string umc, float cantidadUMC, string umt, decimal cantidadUMT,
            string paisVendedorComprador, string paisOrigenDestino, decimal valorAduana, decimal valorUSD,
            decimal valorComercial, decimal precioUnitario, float valorAgregado)
        {
            // Inserts one partida of a SAAIM3 load with all 18 values as given, logs under the
            // prepedimento id, and returns the procedure's DataSet without reading it.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[18];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@numeroPartida", numeroPartida);
                arrParams[2] = new SqlParameter("@fraccion", fraccion);
                arrParams[3] = new SqlParameter("@descripcion", descripcion);
                arrParams[4] = new SqlParameter("@subdivision", subdivision);
                arrParams[5] = new SqlParameter("@vinculacion", vinculacion);
                arrParams[6] = new SqlParameter("@metodoValoracion", metodoValoracion);
                arrParams[7] = new SqlParameter("@umc", umc);
                // cantidadUMC and valorAgregado are floats inferred as Real, while the money
                // values and cantidadUMT are decimals inferred as Decimal.
                arrParams[8] = new SqlParameter("@cantidadUMC", cantidadUMC);
                arrParams[9] = new SqlParameter("@umt", umt);
                arrParams[10] = new SqlParameter("@cantidadUMT", cantidadUMT);
                arrParams[11] = new SqlParameter("@paisVendedorComprador", paisVendedorComprador);
                arrParams[12] = new SqlParameter("@paisOrigenDestino", paisOrigenDestino);
                arrParams[13] = new SqlParameter("@valorAduana", valorAduana);
                arrParams[14] = new SqlParameter("@valorUSD", valorUSD);
                arrParams[15] = new SqlParameter("@valorComercial", valorComercial);
                arrParams[16] = new SqlParameter("@precioUnitario", precioUnitario);
                arrParams[17] = new SqlParameter("@valorAgregado", valorAgregado);
                DataSet _dsPartidas = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_InsertarPartidaXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertarPartidaXPedimentoSAAIM3", idPrepedimento);
                return _dsPartidas;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para actualizar la partida de la carga SAAIM3 (Observaciones)
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPartida"></param>
        /// <param name="observaciones"></param>
        public static void ActualizarPartidaSAAIM3(string cNet, int idPartida, string observaciones)
        {
            // Updates only the observations text of one partida and logs it as an Update under the
            // partida id.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPartida", idPartida);
                arrParams[1] = new SqlParameter("@observaciones", observaciones);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_ActualizarPartidaSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_ActualizarPartidaSAAIM3", idPartida);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para insertar un identificador de una partida desde la carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idPartida"></param>
        /// <param name="identificador"></param>
        /// <param name="complemento1"></param>
        /// <param name="complemento2"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="actualizaDetalles"></param>
        /// <param name="origen"></param>
        public static void InsertarIdentificadorXPedimentoSAAIM3(string cNet, int idPrepedimento,
            int idPartida, string identificador, string complemento1, string complemento2, string complemento3,int idPaisOperacion,
            bool actualizaDetalles, char origen)
        {
            // Adds one identifier with up to three complements, optionally tied to a partida;
            // idPartida = Int32.MinValue leaves @idPartida unset and everything else is sent as
            // given, origen as a char. The log uses -1 as record id and puts both ids into the
            // description, so a call without a partida writes idPartida=-2147483648 in that text.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[9];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPartida", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@identificador", identificador);
                arrParams[3] = new SqlParameter("@complemento1", complemento1);
                arrParams[4] = new SqlParameter("@complemento2", complemento2);
                arrParams[5] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[6] = new SqlParameter("@actDetalles", actualizaDetalles);
                arrParams[7] = new SqlParameter("@complemento3", complemento3);
                arrParams[8] = new SqlParameter("@origen", origen);
                if (idPartida != Int32.MinValue) arrParams[1].Value = idPartida;
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_InsertarIdentificadorXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "GT_InsertarIdentificadorXPedimentoSAAIM3: idPrepedimento=" + idPrepedimento + ", idPartida=" + idPartida, -1);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para actualizar las partidas del detalle de pedimento desde la carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="tipoCambio"></param>
        /// <param name="groupPartidas"></param>
        [Obsolete]
        public static void ActualizarPartidasXPedimentoSAAIM3(string cNet, int idPrepedimento, float tipoCambio,
            bool groupPartidas, int? DTA)
        {
            // Passes the prepedimento id, exchange rate and grouping flag, the last as @groupBy,
            // to GT_ActualizarPartidasXPedimentoSAAIM3, plus @DTA when the nullable DTA has a
            // value. The method is marked Obsolete and logs an Update under the prepedimento id.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@tipoCambio", tipoCambio);
                arrParams[2] = new SqlParameter("@groupBy", groupPartidas);
                arrParams[3] = new SqlParameter("@DTA", SqlDbType.Int);
                // Assigning the nullable int boxes its value, so DTA = 5 sends 5; a null DTA skips
                // the assignment and the Int slot stays unset.
                if (DTA != null) arrParams[3].Value = DTA;
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_ActualizarPartidasXPedimentoSAAIM3", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_ActualizarPartidasXPedimentoSAAIM3", idPrepedimento);
            }
            catch (SqlException ex){ throw new SqlExceptionWrap(ex); } catch (Exception e){throw e;}
        }

        /// <summary>
        /// Operación para eliminar el prepedimento seleccionado
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedButNotDone, Description = "Need to establish what to do when an Import-Export form has relationships in GT_PrepedimentoCuentaGastos and ST_BankStatement")]
        public static DataSet EliminarPrepedimento(string cNet, int idPrepedimento)
        {
            // Deletes a prepedimento, logs the deletion and returns the procedure's DataSet. Known
            // database refusals are translated into a SupplyTrackValidationException that carries
            // a short code, which callers receive instead of the raw SqlException.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                DataSet _dsResult = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_EliminarPrepedimento", arrParams);
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Deletion, "GT_EliminarPrepedimento", idPrepedimento);
                return _dsResult;
            }catch (SqlException ex)
            {
                // Each refusal is recognised either by its error number or by its code appearing
                // in the message, checked in this order; the first match decides. Example: error
                // number 44444 becomes a validation exception with code "BLL334" even if the
                // message text differs.
                if (ex.Number == 44443 || ex.Message.Contains("ClosedRemesa"))
                    throw new global::SupplyTrack.Exceptions.SupplyTrackValidationException("ClosedRemesa");
                if (ex.Number == 44444 || ex.Message.Contains("BLL334"))
                    throw new global::SupplyTrack.Exceptions.SupplyTrackValidationException("BLL334");
                if (ex.Number == 44445 || ex.Message.Contains("BLL336"))
                    throw new global::SupplyTrack.Exceptions.SupplyTrackValidationException("BLL336");

                // Any other SqlException is rethrown as the same object, so its number and message
                // stay available to callers.
                throw ex;

            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar las guías por pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarGuiasXPrepedimento(string cNet, int idPrepedimento,
            string culture)
        {
            // Sends the prepedimento id and culture as given and returns the DataSet unchanged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarGuiasXPrepedimento", arrParams);
            }
            catch (Exception e) { throw e; }
        }

        

        /// <summary>
        /// Operación para ligar un detalle de pedimento a una partida
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <param name="idDetallePrepedimento"></param>
        /// <param name="numeroPartida"></param>
        public static void LigarDetallePartida(string cNet, int idPrepedimento, int idDetallePrepedimento, int numeroPartida)
        {
            // Links one prepedimento detail to a partida number, all sent as given, and logs an
            // Update under the prepedimento id with the detail id in the description.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idDetallePrepedimento", idDetallePrepedimento);
                arrParams[2] = new SqlParameter("@numeroPartida", numeroPartida);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_LigarDetallePartida", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_LigarDetallePartida: idDetallePrepedimento=" + idDetallePrepedimento, idPrepedimento);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Sets the suggested payment form of a partida and logs an Update under the partida id;
        /// SQL errors are wrapped in SqlExceptionWrap.
        /// </summary>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static void ActualizarFormaPagoSugerida(string cNet, int idPartida, int idFormaPagoSugerida)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPartida", idPartida);
                arrParams[1] = new SqlParameter("@idFormaPagoSugerida", idFormaPagoSugerida);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_ActualizarFormaPagoSugerida", arrParams);
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_ActualizarFormaPagoSugerida", idPartida);
            }
            catch (SqlException ex) { throw new SqlExceptionWrap(ex); } catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para actualizar el pago del pedimento desde PatentesService
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="aduanaDespacho"></param>
        /// <param name="patente"></param>
        /// <param name="numeroPedimento"></param>
        /// <param name="caja"></param>
        /// <param name="operacion"></param>
        /// <param name="electronico"></param>
        /// <param name="fechaPago"></param>
        /// <param name="turno"></param>
        /// <param name="login"></param>
        /// <param name="archivo"></param>
        /// <param name="idCompania"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataTable ActualizarPago(string cNet, string aduanaDespacho, string patente, string numeroPedimento,
            int caja, string operacion, string electronico, string fechaPago, string turno, string login,
            string archivo, int idCompania, string culture, string NumeroTransaccionSAT, bool isPECEActive)
        {
            // Records the payment of a pedimento identified by customs office, patente and number,
            // sending all fourteen values as given. The first table of the result is returned, and
            // the log uses -1 as record id with the pedimento number in the description.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[14];
                arrParams[0] = new SqlParameter("@aduanaDespacho", aduanaDespacho);
                arrParams[1] = new SqlParameter("@patente", patente);
                arrParams[2] = new SqlParameter("@numeroPedimento", numeroPedimento);
                arrParams[3] = new SqlParameter("@caja", caja);
                arrParams[4] = new SqlParameter("@operacion", operacion);
                arrParams[5] = new SqlParameter("@electronico", electronico);
                arrParams[6] = new SqlParameter("@fechaPago", fechaPago);
                arrParams[7] = new SqlParameter("@turno", turno);
                arrParams[8] = new SqlParameter("@login", login);
                arrParams[9] = new SqlParameter("@archivo", archivo);
                arrParams[10] = new SqlParameter("@idCompania", idCompania);
                arrParams[11] = new SqlParameter("@culture", culture);
                arrParams[12] = new SqlParameter("@NumeroTransaccionSAT", NumeroTransaccionSAT);
                // isPECEActive is a bool and is always sent; caja is an int sent as given.
                arrParams[13] = new SqlParameter("@IsPECEActive", isPECEActive);
                // Tables[0] is read directly, so a procedure that returns no result set makes this
                // line throw before anything is logged.
                DataTable _dtPagos =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ActualizarPagoPedimentoSAAIM3", arrParams).Tables[0];
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_ActualizarPagoPedimentoSAAIM3: numeroPedimento=" + numeroPedimento, -1);
                return _dtPagos;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para insertar la auditoria del pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idAuditoria"></param>
        /// <param name="idAuditoriaPadre"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="campo"></param>
        /// <param name="observaciones"></param>
        /// <param name="login"></param>
        /// <param name="estatus"></param>
        /// <returns></returns>
        public static int AplicarAuditoriaPrepedimento(string cNet, int idAuditoria, int idAuditoriaPadre,
            int idPrepedimento, string campo, string observaciones, string login, string estatus)
        {
            // Saves an audit entry for a field of a prepedimento and returns its id. idAuditoria
            // and idAuditoriaPadre are optional with Int32.MinValue as sentinel; the prepedimento,
            // field, observations, login and status are sent as given.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[7];
                arrParams[0] = new SqlParameter("@idAuditoria", SqlDbType.Int);
                arrParams[1] = new SqlParameter("@idAuditoriaPadre", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[3] = new SqlParameter("@campo", campo);
                arrParams[4] = new SqlParameter("@observaciones", observaciones);
                arrParams[5] = new SqlParameter("@login", login);
                arrParams[6] = new SqlParameter("@estatus", estatus);
                if (idAuditoria != Int32.MinValue) arrParams[0].Value = idAuditoria;
                if (idAuditoriaPadre != Int32.MinValue) arrParams[1].Value = idAuditoriaPadre;
                // The returned scalar is parsed as the audit id; a null or non-integer result
                // throws before logging.
                int _idAuditoria = int.Parse(DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure,
                    "GT_AplicarAuditoriaPrepedimento", arrParams).ToString());
                 // The log entry uses -1 as record id, not the audit id just obtained.
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Creation, "GT_AplicarAuditoriaPrepedimento", -1);
                return _idAuditoria;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar la auditoria del pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarAuditoriaPrepedimento(string cNet, int idPrepedimento, string culture)
        {
            // Sends the prepedimento id and culture; the overload below adds @padres to the same
            // procedure.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarAuditoriaPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Adds the padres flag to the plain audit lookup; both overloads call
        /// dbo.GT_ConsultarAuditoriaPrepedimento, the shorter one without that parameter.
        /// </summary>
        public static DataSet ConsultarAuditoriaPrepedimento(string cNet, int idPrepedimento, string culture, bool padres)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                arrParams[2] = new SqlParameter("@padres", padres);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarAuditoriaPrepedimento", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar las transferencias a SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="fechaInicial"></param>
        /// <param name="fechaFinal"></param>
        /// <param name="tipo"></param>
        /// <param name="archivo"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarBitacoraTransferencias(string cNet, int idCompania, string fechaInicial,
            string fechaFinal, string tipo, string archivo, string culture)
        {
            // idCompania and culture are always sent; the date range and file filters use
            // string.Empty as "no filter", while tipo uses the text "-1".
            try
            {
                SqlParameter[] arrParams = new SqlParameter[6];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@fechaInicial", SqlDbType.VarChar);
                arrParams[2] = new SqlParameter("@fechaFinal", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@tipo", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@archivo", SqlDbType.VarChar);
                arrParams[5] = new SqlParameter("@culture", culture);
                if (fechaInicial != string.Empty) arrParams[1].Value = fechaInicial;
                if (fechaFinal != string.Empty) arrParams[2].Value = fechaFinal;
                // Example: tipo = "" is sent as an empty string, because only "-1" counts as "any
                // type" here.
                if (tipo != "-1") arrParams[3].Value = tipo;
                if (archivo != string.Empty) arrParams[4].Value = archivo;
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarBitacoraTransferencias", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para actualizar el valor de la aduana de las partidas del pedimento
        /// </summary>
        /// <param name="idPrepedimento"></param>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static void ActualizarValorAduanaPartidas(string cNet, int idPrepedimento)
        {
            // Runs GT_ActualizarValorAduanaPartidas for the prepedimento, then logs an Update;
            // this procedure is distinct from GT_RecalculaValorAduanaXPartida, which the
            // incrementable methods call.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_ActualizarValorAduanaPartidas", arrParams);
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_ActualizarValorAduanaPartidas", idPrepedimento);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar el resumen de pagos
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="fechaInicial"></param>
        /// <param name="fechaFinal"></param>
        /// <param name="patente"></param>
        /// <param name="culture"></param>
        /// <param name="idCompania"></param>
        /// <param name="idEntidadDespacho"></param>
        /// <returns></returns>
        public static DataSet ConsultarResumenPagos(string cNet, string fechaInicial, string fechaFinal,
            string patente, string culture, int idCompania, int idEntidadDespacho)
        {
            // The two dates and the patente use string.Empty as unset and idEntidadDespacho uses
            // Int32.MinValue; company and culture are always sent.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[6];
                arrParams[0] = new SqlParameter("@fechaInicial", SqlDbType.VarChar);
                arrParams[1] = new SqlParameter("@fechaFinal", SqlDbType.VarChar);
                arrParams[2] = new SqlParameter("@patente", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@culture", culture);
                arrParams[4] = new SqlParameter("@idCompania", idCompania);
                arrParams[5] = new SqlParameter("@idEntidadDespacho", SqlDbType.Int);
                if (fechaInicial != string.Empty) arrParams[0].Value = fechaInicial;
                if (fechaFinal != string.Empty) arrParams[1].Value = fechaFinal;
                if (patente != string.Empty) arrParams[2].Value = patente;
                if (idEntidadDespacho != Int32.MinValue) arrParams[5].Value = idEntidadDespacho;
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarResumenPagos", arrParams);
            }
            catch (Exception e){throw e;}
        }

        /// <summary>
        /// Operación para consultar las facturas SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarFacturasSAAIM3(string cNet, int idPrepedimento,
            int idPaisOperacion, string culture)
        {
            // Sends the three values as given and returns the DataSet unchanged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[2] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarFacturasPedimentoSAAIM3", arrParams);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar los regimenes por clave de pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idClavePedimento"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedButNotDone, Description = "More tests could be needed.")]
        public static DataSet ConsultarRegimenesXClavePedimento(string cNet, int idClavePedimento,
            string tipoOperacion, string culture)
        {
            // Sends key, operation type and culture as given; there are no sentinels here.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idClavePedimento", idClavePedimento);
                arrParams[1] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[2] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarRegimenesXClavePedimento", arrParams);
            }
            catch (Exception e){throw e;}
        }

        /// <summary>
        /// Operación para consultar el datastet del validador de pedimentos
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarRptValidacion(string cNet, int idPrepedimento, string culture)
        {
            // Runs the validation report procedure and renames its result sets by position, so the
            // procedure must return at least six tables in the order header, partidas, invoices,
            // detail, contributions, identifiers. If fewer come back, the first missing index
            // throws IndexOutOfRangeException and nothing is returned.
            try {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                DataSet _dsResulValidacion =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ReporteValidacionPedimento", arrParams);
                _dsResulValidacion.Tables[0].TableName = "Encabezado";
                _dsResulValidacion.Tables[1].TableName = "Partidas";
                _dsResulValidacion.Tables[2].TableName = "Facturas";
                _dsResulValidacion.Tables[3].TableName = "Detalle";
                _dsResulValidacion.Tables[4].TableName = "Contribuciones";
                _dsResulValidacion.Tables[5].TableName = "Identificadores";

                return _dsResulValidacion;

            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar el datastet de auditoria
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarRptAuditoria(string cNet, int idPrepedimento, string culture)
        {
            // Three result sets are renamed by position; a result with fewer than three tables
            // makes the renaming throw.
            try {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                DataSet _dsAuditoria = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ReporteAuditoriaPedimento", arrParams);
                _dsAuditoria.Tables[0].TableName = "Encabezado";
                _dsAuditoria.Tables[1].TableName = "Detalle";
                _dsAuditoria.Tables[2].TableName = "Identificadores";
                return _dsAuditoria;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar los identificadores por pedimento de una carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataSet ConsultarIdentificadoresXPedimentoSAAIM3(string cNet,
            int idPrepedimento, string culture)
        {
            // Sends the prepedimento id and culture as given and returns the DataSet unchanged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarIdentificadoresXPedimentoSAAIM3", arrParams);
            }
            catch (Exception e) { throw e; }
        }
        /// <summary>
        /// Operación para consultar la hoja de calculo para valor aduana
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="fechaElaboracion"></param>
        /// <param name="userLogin"></param>
        /// <returns></returns>
        public static DataSet ConsultarHojaCalculoValorAduana(string cNet, int idPrepedimento,
            string fechaElaboracion, string userLogin)
        {
            // The elaboration date and user login are optional with string.Empty as sentinel. The
            // procedure must return at least eight result sets, renamed by position; a shorter
            // result makes one of the renames throw.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@fechaElaboracion", SqlDbType.VarChar);
                arrParams[2] = new SqlParameter("@userLogin", SqlDbType.VarChar);
                if (fechaElaboracion != string.Empty) arrParams[1].Value = fechaElaboracion;
                if (userLogin != string.Empty) arrParams[2].Value = userLogin;
                DataSet _dsHojaCalculoValorAduana = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_HojaCalculoValorAduana", arrParams);
                _dsHojaCalculoValorAduana.Tables[0].TableName = "Encabezado";
                _dsHojaCalculoValorAduana.Tables[1].TableName = "Mercancia";
                _dsHojaCalculoValorAduana.Tables[2].TableName = "Facturas";
                _dsHojaCalculoValorAduana.Tables[3].TableName = "Proveedores";
                _dsHojaCalculoValorAduana.Tables[4].TableName = "Identificadores";
                _dsHojaCalculoValorAduana.Tables[5].TableName = "Firma";
                _dsHojaCalculoValorAduana.Tables[6].TableName = "Anexo";
                _dsHojaCalculoValorAduana.Tables[7].TableName = "Mercancia2";
                return _dsHojaCalculoValorAduana;
            }
            catch (Exception e){throw e;}
        }
        /// <summary>
        /// Operación para consultar la manifestación de valor
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="fechaElaboracion"></param>
        /// <param name="userLogin"></param>
        /// <returns></returns>
        public static DataSet ConsultarManifestacionValor(string cNet, int idPrepedimento,
            string fechaElaboracion, string userLogin)
        {
            // Same optional date and login handling as the spreadsheet report, with each parameter
            // created and filled in turn. The seven result sets are renamed by position and must
            // all be present.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@fechaElaboracion", SqlDbType.VarChar);
                if (fechaElaboracion != string.Empty) arrParams[1].Value = fechaElaboracion;
                arrParams[2] = new SqlParameter("@userLogin", SqlDbType.VarChar);
                if (userLogin != string.Empty) arrParams[2].Value = userLogin;
                DataSet _dsManifestacionValor = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ManifestacionValor", arrParams);
                _dsManifestacionValor.Tables[0].TableName = "Group1";
                _dsManifestacionValor.Tables[1].TableName = "Group1Detail";
                _dsManifestacionValor.Tables[2].TableName = "Firma";
                _dsManifestacionValor.Tables[3].TableName = "PrecioPagado";
                _dsManifestacionValor.Tables[4].TableName = "BGravable";
                _dsManifestacionValor.Tables[5].TableName = "ValoresDistintos";
                _dsManifestacionValor.Tables[6].TableName = "DocAnexosMercancia";
                return _dsManifestacionValor;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Report form of the value declaration that takes prepedimento, provider and per-period
        /// ids, all nullable and boxed to null when absent. The date and login use
        /// string.IsNullOrEmpty, so null and empty both leave them unset, where
        /// ConsultarManifestacionValor leaves them unset only for an empty string. The seven result
        /// sets get the same names as in ConsultarManifestacionValor.
        /// </summary>
        public static DataSet GetReporteManifestacionValor(string cNet, int? idPrepedimento, string fechaElaboracion,
            string userLogin, int? idProveedor, int? IdManifestacionValorXPeriodo)
        {
            try {
                SqlParameter[] arrParams = new SqlParameter[5];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@fechaElaboracion", SqlDbType.VarChar);
                if (!string.IsNullOrEmpty(fechaElaboracion)) {
                    arrParams[1].Value = fechaElaboracion;
                }
                arrParams[2] = new SqlParameter("@userLogin", SqlDbType.VarChar);
                if (!string.IsNullOrEmpty(userLogin)) {
                    arrParams[2].Value = userLogin;
                }
                arrParams[3] = new SqlParameter("@idProveedor", idProveedor);
                arrParams[4] = new SqlParameter("@IdManifestacionValorXPeriodo", IdManifestacionValorXPeriodo);
                DataSet _dsManifestacionValor = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "ST_GetReporteManifestacionValor", arrParams);
                _dsManifestacionValor.Tables[0].TableName = "Group1";
                _dsManifestacionValor.Tables[1].TableName = "Group1Detail";
                _dsManifestacionValor.Tables[2].TableName = "Firma";
                _dsManifestacionValor.Tables[3].TableName = "PrecioPagado";
                _dsManifestacionValor.Tables[4].TableName = "BGravable";
                _dsManifestacionValor.Tables[5].TableName = "ValoresDistintos";
                _dsManifestacionValor.Tables[6].TableName = "DocAnexosMercancia";
                return _dsManifestacionValor;
            } catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para actualziar pedimento de SAAIM3
        /// GT_ActualizarPedimentoSAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="tipoOperacion"></param>
        /// <returns></returns>
        public static DataTable ActualizarPedimentoSAAIM3(string cNet, int idPrepedimento, string tipoOperacion)
        {
            // Runs the update and logs it, and only then looks at the result: the first table is
            // returned when the procedure produced any result set, otherwise null, so callers must
            // handle a null return.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@tipoOperacion", tipoOperacion);

                DataSet _dsResult =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ActualizarPedimentoSAAIM3", arrParams);
                clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_ActualizarPedimentoSAAIM3", idPrepedimento);
                if (_dsResult.Tables.Count > 0)
                {
                    DataTable _dtResult = _dsResult.Tables[0];
                    return _dtResult;
                }
                else
                    return null;

            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para Consultar los detalles de trafico disponibles x partida
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="trafico"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="tipoOperacion"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="idPartida"></param>
        /// <returns></returns>        
        public static DataSet ConsultarDetallesTraficoDisponiblesXPartida(string cNet, int idCompania,
            string trafico, int idPrepedimento, string tipoOperacion, int idPaisOperacion, string fechaPago, int idPartida)
        {
            // All seven values are forwarded as given, fechaPago included; there are no sentinels
            // in this method.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[7];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@trafico", trafico);
                arrParams[2] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[3] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[4] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[5] = new SqlParameter("@fechaPago", fechaPago);
                arrParams[6] = new SqlParameter("@idPartida", idPartida);

                DataSet _ds = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ConsultarDetallesTraficoDisponibles", arrParams);
                return _ds;
            }
            catch(Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Records a payment request for a pedimento identified by customs office, patente and
        /// number, sending all eleven values as given and returning the first result table. Unlike
        /// ActualizarPago, no action-log entry is written, and a procedure that returns no result
        /// set makes the Tables[0] read throw.
        /// </summary>
        public static DataTable ActualizarSolicitudPago(string cNet, string aduanaDespacho, string patente, string numeroPedimento,
            string numeroBanco, string cuenta, decimal pagoTotal, int pagoEfectivo, string login,
            string archivo, int idCompania, bool isPECEActive)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[11];
                arrParams[0] = new SqlParameter("@aduanaDespacho", aduanaDespacho);
                arrParams[1] = new SqlParameter("@patente", patente);
                arrParams[2] = new SqlParameter("@numeroPedimento", numeroPedimento);
                arrParams[3] = new SqlParameter("@numeroBanco", numeroBanco);
                arrParams[4] = new SqlParameter("@cuenta", cuenta);
                arrParams[5] = new SqlParameter("@pagoTotal", pagoTotal);
                arrParams[6] = new SqlParameter("@pagoEfectivo", pagoEfectivo);
                arrParams[7] = new SqlParameter("@login", login);
                arrParams[8] = new SqlParameter("@archivo", archivo);
                arrParams[9] = new SqlParameter("@idCompania", idCompania);
                arrParams[10] = new SqlParameter("@IsPECEActive", isPECEActive);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ActualizarSolicitudPagoPedimentoSAAIM3", arrParams).Tables[0];
            }
            catch (Exception e) { throw e; }
        }


        /// <summary>
        /// Report search over the pedimentos of a company. Text filters use string.Empty as unset,
        /// transferencia and culture are always sent, and autorizado follows the three-state rule
        /// of the full prepedimento search: "A" sends true, "N" sends false and any other value
        /// leaves it unset.
        /// </summary>
        public static DataSet ConsultarRptPedimentos(string cNet, int idCompania, string tipoOperacion,
            string patente, string aduanaDespacho, string fechaPagoInicial, string fechaPagoFinal,
            string clavePedimento, string regimen, bool transferencia, string estatus, string autorizado,
            string culture)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[12];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);
                arrParams[2] = new SqlParameter("@patente", SqlDbType.VarChar);
                arrParams[3] = new SqlParameter("@aduanaDespacho", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@fechaPagoInicial", SqlDbType.VarChar);
                arrParams[5] = new SqlParameter("@fechaPagoFinal", SqlDbType.VarChar);
                arrParams[6] = new SqlParameter("@clavePedimento", SqlDbType.VarChar);
                arrParams[7] = new SqlParameter("@regimen", SqlDbType.VarChar);
                arrParams[8] = new SqlParameter("@transferencia", transferencia);
                arrParams[9] = new SqlParameter("@estatus", SqlDbType.VarChar);
                arrParams[10] = new SqlParameter("@autorizado", SqlDbType.Bit);
                arrParams[11] = new SqlParameter("@culture", culture);
                if (tipoOperacion != string.Empty) arrParams[1].Value = tipoOperacion;
                if (patente != string.Empty) arrParams[2].Value = patente;
                if (aduanaDespacho != string.Empty) arrParams[3].Value = aduanaDespacho;
                if (fechaPagoInicial != string.Empty) arrParams[4].Value = fechaPagoInicial;
                if (fechaPagoFinal != string.Empty) arrParams[5].Value = fechaPagoFinal;
                if (clavePedimento != string.Empty) arrParams[6].Value = clavePedimento;
                if (regimen != string.Empty) arrParams[7].Value = regimen;
                if (estatus != string.Empty) arrParams[9].Value = estatus;
                switch (autorizado)
                {
                    case "A":
                        arrParams[10].Value = true;
                        break;
                    case "N":
                        arrParams[10].Value = false;
                        break;
                }
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.GT_ConsultarRptPedimentos", arrParams);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// //operaciones para OBRILIO
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompaniaOBRILIO"></param>
        /// <returns></returns>
        public static DataSet ConsultarPedimentosOBRILIO(string cNet, string idCompaniaOBRILIO)
        {
            // Fetches data for the given OBRILIO company id and names its seven result sets by
            // position; the procedure must return all seven. ConfirmarTransferenciaOBRILIO takes
            // the same id.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idCompaniaOBRILIO", idCompaniaOBRILIO);
                DataSet _ds =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ConsultarPedimentosOBRILIO", arrParams);
                _ds.Tables[0].TableName = "Pedimentos";
                _ds.Tables[1].TableName = "Facturas";
                _ds.Tables[2].TableName = "Detalles";
                _ds.Tables[3].TableName = "ProveedoresClientes";
                _ds.Tables[4].TableName = "PartesModelos";
                _ds.Tables[5].TableName = "Transferencia";
                _ds.Tables[6].TableName = "Incrementables";

                return _ds;

            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Sends the same company id used by ConsultarPedimentosOBRILIO to
        /// GT_ConfirmarTransferenciaOBRILIO; nothing is returned and nothing is logged.
        /// </summary>
        public static void ConfirmarTransferenciaOBRILIO(string cNet, string idCompaniaOBRILIO)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idCompaniaOBRILIO", idCompaniaOBRILIO);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_ConfirmarTransferenciaOBRILIO", arrParams);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar la configuración de servicio web
        /// </summary>
        /// <param name="cNet"></param>
        /// <returns></returns>
        public static DataTable ConsultarConfiguracionServicioWeb(string cNet, int idCompania)
        {
            // Returns only the first table of the configuration procedure's result; a result with
            // no tables throws.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ConsultarConfiguracionServicioWeb", arrParams).Tables[0];
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para aplicar la configurción de servicios automatizados
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="pagados"></param>
        public static void AplicarConfiguracionServicioWeb(string cNet, int idCompania, bool pagados)
        {
            // Saves the paid-flag setting for a company and logs an Update under the company id.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@pagados", pagados);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_AplicarConfiguracionServicioWeb", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_AplicarConfiguracionServicioWeb", idCompania);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para aplicar el motivo de rectificación
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="motivoRectificacion"></param>
        /// <param name="clavePedimento"></param>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static void AplicarMotivoRectificacion(string cNet, int idPrepedimento, string motivoRectificacion, string clavePedimento)
        {
            // Stores the rectification reason and key for a prepedimento, both as given, then logs
            // an Update.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@motivoRectificacion", motivoRectificacion);
                arrParams[2] = new SqlParameter("@clavePedimento", clavePedimento);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "GT_AplicarMotivoRectificacion", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Update, "GT_AplicarMotivoRectificacion", idPrepedimento);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar la UMC de la factura
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="IdPaisOperacion"></param>
        /// <param name="Tipo"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static bool ConsultarUMCFactura(string cNet, int IdPaisOperacion, int IdUMCFactura,
            string Tipo,string culture)
        {
            // Turns the unit lookup into a yes/no answer: false when the first result table has no
            // rows, true when it has one or more. Example: two matching rows still return true.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@IdPaisOperacion", IdPaisOperacion);
                arrParams[1] = new SqlParameter("@IdUMCFactura", IdUMCFactura);
                arrParams[2] = new SqlParameter("@Tipo", Tipo);
                arrParams[3] = new SqlParameter("@culture", culture);
                if (DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarUMCFactura", arrParams).Tables[0].Rows.Count.Equals(0)) return false;
                else return true;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar la UMC a Anexo22
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="IdPaisOperacion"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataTable ConsultarUMAnexo22(string cNet, int IdPaisOperacion, string culture)
        {
            // Returns the first table for the country and culture; SQL errors are wrapped in
            // SqlExceptionWrap.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@IdPaisOperacion", IdPaisOperacion);
                arrParams[1] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarUMAnexo22", arrParams).Tables[0];
            }
            catch (SqlException sqlEx)
            { throw new SqlExceptionWrap(sqlEx); }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Operación para consultar las UMCs
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="IdPaisOperacion"></param>
        /// <param name="Tipo"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataTable ConsultarUnidadesMedida(string cNet, int IdPaisOperacion,
            string Tipo, string culture)
        {
            // Calls the same dbo.GT_ConsultarUMCFactura as ConsultarUMCFactura but leaves
            // @IdUMCFactura typed and unset, and returns the whole first table instead of a yes/no
            // answer.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@IdPaisOperacion", IdPaisOperacion);
                arrParams[1] = new SqlParameter("@IdUMCFactura", SqlDbType.Int);
                arrParams[2] = new SqlParameter("@Tipo", Tipo);
                arrParams[3] = new SqlParameter("@culture", culture);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.GT_ConsultarUMCFactura", arrParams).Tables[0];
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar los métodos de valoración x tipo de operación
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="IdTipoOperacion"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        public static DataTable ConsultarMetodoValoracion(string cNet, int IdTipoOperacion, string culture)
        {
            // Sends the operation type and culture to dbo.ST_ConsultarMetodoValoracion and returns
            // the first table of the result.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@IdTipoOperacion", IdTipoOperacion);
                arrParams[3] = new SqlParameter("@culture", culture);
                DataTable _DtResult = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "dbo.ST_ConsultarMetodoValoracion", arrParams).Tables[0];             
                return _DtResult;

            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar la conversion de una UMC
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="IdUMCFactura"></param>
        /// <param name="IdUMCPedimento"></param>
        /// <param name="IdParteProveedor"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataTable ConsultarConversion(string cNet, int IdUMCFactura, int IdUMCPedimento, int IdParteProveedor)
        {
            // IdParteProveedor = Int32.MinValue leaves the part filter unset; both unit ids are
            // always sent, and the first table is returned.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];
                arrParams[0] = new SqlParameter("@IdUMCFactura", IdUMCFactura);
                arrParams[1] = new SqlParameter("@IdUMCPedimento", IdUMCPedimento);
                arrParams[2] = new SqlParameter("@IdParteProveedor", SqlDbType.Int);
                if (!IdParteProveedor.Equals(Int32.MinValue)) arrParams[2].Value = IdParteProveedor;
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarConversion", arrParams).Tables[0];
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar la vinculación x pedimento desde glosas
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="IdFile"></param>
        /// <param name="Pedimento"></param>
        /// <param name="Patente"></param>
        /// <param name="SeccionAduanera"></param>
        /// <returns></returns>
        public static DataTable ST_SelectPedimentoFromGLOSA(string cNet, int IdFile, string Pedimento, string Patente, string SeccionAduanera)
        {
            // Four values sent as given; only the first table of the result is returned.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@IdFile", IdFile);
                arrParams[1] = new SqlParameter("@Pedimento", Pedimento);
                arrParams[2] = new SqlParameter("@Patente", Patente);
                arrParams[3] = new SqlParameter("@SeccionAduanera", SeccionAduanera);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_SelectPedimentoFromGLOSA", arrParams).Tables[0];
            }
            catch (Exception e){throw e;}
        }

        /// <summary>
        /// Operación para consultar los datasource para el pedimento agente aduanal en format pdf
        /// </summary>
        /// <param name="IdPedimento"></param>
        /// <returns>DataSet</returns>
        public static DataSet ST_GetPedimentoAgenteAduanal(string cNet, int IdPrepedimento)
        {
            // Builds the data source of the customs-agent pedimento format: the procedure must
            // return at least 22 result sets, renamed by position from Encabezado to
            // PermisosPartidas, and a shorter result makes a rename throw.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdPrepedimento", IdPrepedimento);
                DataSet _ds =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "ST_GetPedimentoFormatoAgenteAduanal", arrParams);
                _ds.Tables[0].TableName = "Encabezado";
                _ds.Tables[1].TableName = "TasasPedimento";
                _ds.Tables[2].TableName = "TasasPedimento1";
                _ds.Tables[3].TableName = "CuadroLiquidacion";
                _ds.Tables[4].TableName = "CuadroLiquidacionTotales";
                _ds.Tables[5].TableName = "ProveedorComprador";
                _ds.Tables[6].TableName = "Facturas";
                _ds.Tables[7].TableName = "DatosDestinatario";
                _ds.Tables[8].TableName = "DatosTransporte";
                _ds.Tables[9].TableName = "Candados";
                _ds.Tables[10].TableName = "Guias";
                _ds.Tables[11].TableName = "Contenedores";
                _ds.Tables[12].TableName = "IdentificadoresPedimento";
                _ds.Tables[13].TableName = "CuentasAduaneras";
                _ds.Tables[14].TableName = "Descargos";
                _ds.Tables[15].TableName = "Compensaciones";
                _ds.Tables[16].TableName = "DocumentoPagos";
                _ds.Tables[17].TableName = "Partidas";
                _ds.Tables[18].TableName = "IdentificadoresPartidas";
                _ds.Tables[19].TableName = "TasasPartidas";
                _ds.Tables[20].TableName = "Rectificaciones";
                _ds.Tables[21].TableName = "PermisosPartidas";

                return _ds;
            }
            catch (Exception e) { throw e; }
        }

        public static DataSet ST_GetLayoutImportExportForms(string cNet, string selectedValues)
        {
            SqlParameter[] arrParams = new SqlParameter[1];
            arrParams[0] = new SqlParameter("@StringValues", SqlDbType.VarChar);
            if (selectedValues != null) arrParams[0].Value = selectedValues;
            DataSet _ds = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                "ST_GetImportExportFormLayout", arrParams);
            _ds.Tables[0].TableName = "Pedimentos";
            _ds.Tables[1].TableName = "Partidas";
            _ds.Tables[2].TableName = "Facturas";
            _ds.Tables[3].TableName = "DetallesFactura";
            return _ds;
        }

        /// <summary>
        /// Operación para consultar los datasource para el pedimento agente aduanal en format pdf
        /// </summary>
        /// <param name="IdPedimento"></param>
        /// <returns>DataSet</returns>
        public static DataSet ST_GetPedimentoAgenteAduanalGLOSA(string cNet, string seccionAduanera, string patente,
            string pedimento, string idFile, string curpAA)
        {
            // Converts patente, seccionAduanera and idFile from text with int.Parse before any
            // database work, so a non-numeric value throws FormatException and nothing is queried;
            // pedimento and curpAA stay text. The SAT-format procedure must return at least 21
            // result sets, named like those of ST_GetPedimentoAgenteAduanal but without
            // PermisosPartidas.
            try
            {
                int _patente = int.Parse(patente);
                int _seccionAduanera = int.Parse(seccionAduanera);
                int _idFIle = int.Parse(idFile);
                SqlParameter[] arrParams = new SqlParameter[5];
                arrParams[0] = new SqlParameter("@NumeroPedimento", pedimento);
                arrParams[1] = new SqlParameter("@Patente", _patente);
                arrParams[2] = new SqlParameter("@SeccionAduanera", _seccionAduanera);
                arrParams[3] = new SqlParameter("@IdFile", _idFIle);
                arrParams[4] = new SqlParameter("@CurpAA", curpAA);
                DataSet _ds =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "ST_GetPedimentoFormatoAgenteAduanalSAT", arrParams);
                _ds.Tables[0].TableName = "Encabezado";
                _ds.Tables[1].TableName = "TasasPedimento";
                _ds.Tables[2].TableName = "TasasPedimento1";
                _ds.Tables[3].TableName = "CuadroLiquidacion";
                _ds.Tables[4].TableName = "CuadroLiquidacionTotales";
                _ds.Tables[5].TableName = "ProveedorComprador";
                _ds.Tables[6].TableName = "Facturas";
                _ds.Tables[7].TableName = "DatosDestinatario";
                _ds.Tables[8].TableName = "DatosTransporte";
                _ds.Tables[9].TableName = "Candados";
                _ds.Tables[10].TableName = "Guias";
                _ds.Tables[11].TableName = "Contenedores";
                _ds.Tables[12].TableName = "IdentificadoresPedimento";
                _ds.Tables[13].TableName = "CuentasAduaneras";
                _ds.Tables[14].TableName = "Descargos";
                _ds.Tables[15].TableName = "Compensaciones";
                _ds.Tables[16].TableName = "DocumentoPagos";
                _ds.Tables[17].TableName = "Partidas";
                _ds.Tables[18].TableName = "IdentificadoresPartidas";
                _ds.Tables[19].TableName = "TasasPartidas";
                _ds.Tables[20].TableName = "Rectificaciones";
                return _ds;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para consultar el reporte de validación de valores
        /// </summary>
        /// <param name="datestart"></param>
        /// <param name="dateend"></param>
        /// <returns></returns>
        public static DataSet ST_ReportValuesAudit(string cNet, DateTime datestart, DateTime dateend,
            string Patente, string Pedimento, string AduanaSec, string ClaveDoc, string TipoOperacion,
            int IdCompany)
        {
            // TipoOperacion is parsed into a nullable int: null stays null, digits become the
            // number, and any other text, an empty string included, throws FormatException. The
            // four text filters below turn "" into null, so empty and missing behave the same.
            try
            {
                int? tipoOperacion = null;
                if (TipoOperacion != null) tipoOperacion = int.Parse(TipoOperacion);
                if (Patente == "") Patente = null;
                if (Pedimento == "") Pedimento = null;
                if (AduanaSec == "") AduanaSec = null;
                if (ClaveDoc == "") ClaveDoc = null;
                SqlParameter[] arrParams = new SqlParameter[8];
                arrParams[0] = new SqlParameter("@dateStart", datestart);
                arrParams[1] = new SqlParameter("@dateEnd", dateend);
                arrParams[2] = new SqlParameter("@Patente", Patente);
                arrParams[3] = new SqlParameter("@Pedimento", Pedimento);
                arrParams[4] = new SqlParameter("@AduanaSec", AduanaSec);
                arrParams[5] = new SqlParameter("@ClaveDocumento", ClaveDoc);
                arrParams[6] = new SqlParameter("@TipoOperacion", tipoOperacion);
                arrParams[7] = new SqlParameter("@ClaveCompany", IdCompany);
                // Six result sets must come back; they are renamed DataTable1 to DataTable6 by
                // position.
                DataSet _ds =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ReportValuesAuditSAT", arrParams);
                _ds.Tables[0].TableName = "DataTable1";
                _ds.Tables[1].TableName = "DataTable2";
                _ds.Tables[2].TableName = "DataTable3";
                _ds.Tables[3].TableName = "DataTable4";
                _ds.Tables[4].TableName = "DataTable5";
                _ds.Tables[5].TableName = "DataTable6";

                return _ds;
            }
            catch (Exception e){throw e;}
        }

        /// <summary>
        /// Operación para consultar el reporte de descargo de facturas
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="DateIni"></param>
        /// <param name="DateEnd"></param>
        /// <param name="IdCustomer"></param>
        /// <param name="IdInvoice"></param>
        /// <returns></returns>
        public static DataSet ST_ReportInvoiceDischarge(string cNet, DateTime DateIni, DateTime DateEnd,
            int? IdCustomer, int? IdInvoice, int IdCompany, string Culture)
        {
            // Customer and invoice ids are nullable and box to null when absent; dates, company
            // and culture are always sent. Two result sets must come back, the first named Output
            // and the second Input.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[6];
                arrParams[0] = new SqlParameter("@IdCustomer", IdCustomer);
                arrParams[1] = new SqlParameter("@IdInvoice", IdInvoice);
                arrParams[2] = new SqlParameter("@InitDate", DateIni);
                arrParams[3] = new SqlParameter("@EndDate", DateEnd);
                arrParams[4] = new SqlParameter("@IdCompany", IdCompany);
                arrParams[5] = new SqlParameter("@Culture", Culture);
                DataSet _ds =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "ST_ReportInvoiceDischarge", arrParams);
                _ds.Tables[0].TableName = "Output";
                _ds.Tables[1].TableName = "Input";
                return _ds;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Operación para insertar los descargos por pedimento de una carga SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idPartida"></param>
        /// <param name="numeroPedimentoOriginal"></param>
        /// <param name="numeroPatenteOriginal"></param>
        /// <param name="seccionAduaneraOriginal"></param>
        /// <param name="claveDocumentoOriginal"></param>
        /// <param name="fechaOperacionOriginal"></param>
        /// <param name="fraccionArancelariaOriginal"></param>
        /// <param name="unidadMedidaOriginal"></param>
        /// <param name="cantidadMercanciaDescargada"></param>
        public static void InsertarDescargosXPedimentoSAAIM3(string cNet,
            int idPrepedimento, int idPartida, string numeroPedimentoOriginal,
            string numeroPatenteOriginal, string seccionAduaneraOriginal, string claveDocumentoOriginal,
            DateTime fechaOperacionOriginal, string fraccionArancelariaOriginal, int? unidadMedidaOriginal,
            double? cantidadMercanciaDescargada, int idPrepedimentoDescargo, bool active, string AnioPedimentoOriginal)
        {
            // Records one discharge against an original pedimento, sending every value as given;
            // the nullable unit and quantity box to null, and idPrepedimentoDescargo is optional
            // via Int32.MinValue. The log uses -1 as record id with the prepedimento and partida
            // ids in the description.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[12];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@numeroPedimentoOriginal", numeroPedimentoOriginal);
                arrParams[2] = new SqlParameter("@numeroPatenteOriginal", numeroPatenteOriginal);
                arrParams[3] = new SqlParameter("@seccionAduaneraOriginal", seccionAduaneraOriginal);
                arrParams[4] = new SqlParameter("@claveDocumentoOriginal", claveDocumentoOriginal);
                arrParams[5] = new SqlParameter("@fechaOperacionOriginal", fechaOperacionOriginal);
                arrParams[6] = new SqlParameter("@fraccionArancelariaOriginal", fraccionArancelariaOriginal);
                arrParams[7] = new SqlParameter("@unidadMedidaOriginal", unidadMedidaOriginal);
                arrParams[8] = new SqlParameter("@cantidadMercanciaDescargada", cantidadMercanciaDescargada);
                arrParams[9] = new SqlParameter("@IdPrepedimentoDescargo", SqlDbType.Int);
                arrParams[10] = new SqlParameter("@Active", active);
                arrParams[11] = new SqlParameter("@AnioPedimentoOriginal", AnioPedimentoOriginal);
                if (idPrepedimentoDescargo != Int32.MinValue) arrParams[9].Value = idPrepedimentoDescargo;
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure,
                    "ST_CreatePedimentoDescargo", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Insert, "ST_CreatePedimentoDescargo: idPrepedimento=" +
                    idPrepedimento + ", idPartida=" + idPartida, -1);
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Get All remesas
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="p_IdPrepedimento"></param>
        public static DataSet ST_GetRemesas(string cNet, int p_IdPrepedimento)
        {
            // Sends only the prepedimento id; SQL errors are wrapped in SqlExceptionWrap.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdPrepedimento", p_IdPrepedimento);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_GetRemesa", arrParams);
            }
            catch (SqlException sqlEx)
            { throw new SqlExceptionWrap(sqlEx); }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// get remesas detail
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="p_IdPrepedimento"></param>
        public static DataSet ST_GetRemesasDetail(string cNet, int p_IdPrepedimento)
        {
            // Same single-id pattern for the remesa detail procedure, with the same error
            // wrapping.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdPrepedimento", p_IdPrepedimento);
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_GetRemesaDetail", arrParams);
            }
            catch (SqlException sqlEx){ throw new SqlExceptionWrap(sqlEx); } catch (Exception ex){ throw ex; }
        }

        /// <summary>
        /// Operación para eliminar una remesa
        /// </summary>
        /// <param name="cNet">Cadena de conexion</param>
        /// <param name="p_IdRemesa">Id seleccionado</param>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static void ST_EliminaRemesa(string cNet, int p_IdRemesa)
        { 
            // The deletion goes through ExecuteDataset and its result is ignored; no action-log
            // entry is written, unlike EliminarPrepedimento.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdRemesa", p_IdRemesa);
                DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_EliminaRemesa", arrParams);
            }
            catch (Exception ex){ throw ex;
            }
        }

        /// <summary>
        /// Operación para eliminar el detalle de una remesa
        /// </summary>
        /// <param name="cNet">Cadena de conexion</param>
        /// <param name="p_IdRemesaDetail">Id seleccionado</param>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static void ST_EliminaRemesaDetail(string cNet, int p_IdRemesaDetail)
        {
            // Same pattern for one remesa detail row: result ignored, nothing logged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdRemesaDetail", p_IdRemesaDetail);
                 DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_EliminaRemesaDetail", arrParams);
            }
            catch (Exception ex){ throw ex;
            }
        }

        /// <summary>
        /// Obtenemos el reporte de remesa 
        /// </summary>
        /// <param name="cNet">Cadena de conexion</param>
        /// <param name="p_IdRemesa">Identificador de la remesa</param>
        public static DataSet ST_ReporteRemesa(string cNet, int p_IdRemesa)
        {
            // Names the two result sets in reverse order, the second as RemesaDS and the first as
            // RemesaSeals, so both must be present.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdRemesa", p_IdRemesa);
                DataSet _ds =  DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "ST_ReporteRemesa", arrParams);
                _ds.Tables[1].TableName = "RemesaDS";
                _ds.Tables[0].TableName = "RemesaSeals";
                // The seals table is padded with 6 minus (row count mod 6) blank rows. Example: 8
                // seals give 8 mod 6 = 2, so 4 blanks are added for 12 rows; 0 seals give 6
                // blanks.
                int _diferencia = _ds.Tables[0].Rows.Count % 6;
                _diferencia = 6 - _diferencia;
                for (int i = 0; i < _diferencia; i++)
                {
                    // Each blank row sets only the first column to an empty string, so the seals
                    // table needs at least one column that accepts a string; the other columns
                    // take their defaults.
                    _ds.Tables[0].Rows.Add(new object[] { "" });
                }
                return _ds;
            }
            catch (Exception e) { throw e; }
        }

        /// <summary>
        /// Consulta para obtener los datos del reporte de lista de materiales
        /// </summary>
        /// <param name="dtpStartDate"></param>
        /// <param name="dtpEndDate"></param>
        /// <param name="PartModel"></param>
        /// <param name="BOM"></param>
        /// <returns></returns>
        public static DataSet ST_ReportBillOfMaterialsWithoutWasteScrap(string cNet, DateTime? dtpStartDate, DateTime? dtpEndDate,
            int PartModel, int BOM, int IdCompany, string Culture, Boolean Scrap, Boolean Waste)
        {
            // The level is fixed at 1 and there is no try block. The nullable dates box to null
            // when absent, while BOM, company and the two flags are always sent.
            int _nivel = 1;
            SqlParameter[] arrParams = new SqlParameter[8];
            arrParams[0] = new SqlParameter("@dtpStartDate", dtpStartDate);
            arrParams[1] = new SqlParameter("@dtpEndDate", dtpEndDate);
            // PartModel = 0 becomes a null parameter value, so 0 means "no part model"; any other
            // number is sent.
            if (PartModel != 0) arrParams[2] = new SqlParameter("@PartModel", PartModel);
            else arrParams[2] = new SqlParameter("@PartModel", null);
            arrParams[3] = new SqlParameter("@BOM", BOM);
            arrParams[4] = new SqlParameter("@Nivel", _nivel);
            arrParams[5] = new SqlParameter("@IdCompany", IdCompany);
            arrParams[6] = new SqlParameter("@Scrap", Scrap);
            arrParams[7] = new SqlParameter("@Waste", Waste );
            DataSet _ds = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ReportBillOfMaterialsWithoutWasteScrap", arrParams);
            _ds.Tables[0].TableName = "BillOfMaterialsWithoutWasteScrap";
            return _ds;
        }

        /// <summary>
        /// Operación para consultar el reporte de variación de piezas
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompany"></param>
        /// <param name="idPart"></param>
        /// <param name="dateStart"></param>
        /// <param name="dateEnd"></param>
        /// <param name="workOrder"></param>
        /// <returns></returns>
        public static DataSet ST_ReportMaterialVariance(string cNet, string idPart, DateTime dateStart,
            DateTime dateEnd, string workOrder, int idCompany)
        {
            // idPart is parsed only to test it, so it must be numeric text or int.Parse throws;
            // when positive, the original string rather than the parsed number is sent. workOrder
            // uses IsNullOrEmpty and the two dates use DateTime.MinValue as "unset". Example:
            // idPart "0" with dateStart = DateTime.MinValue sends null for both.
            SqlParameter[] arrParams = new SqlParameter[5];
            if (int.Parse(idPart) > 0)
                arrParams[0] = new SqlParameter("@IdPart", idPart);
            else
                arrParams[0] = new SqlParameter("@IdPart", null);
            if (!string.IsNullOrEmpty(workOrder))
                arrParams[1] = new SqlParameter("@WorkOrder", workOrder);
            else
                arrParams[1] = new SqlParameter("@WorkOrder", null);
            if (dateStart != DateTime.MinValue)
                arrParams[2] = new SqlParameter("@ModifiedDateStart", dateStart);
            else
                arrParams[2] = new SqlParameter("@ModifiedDateStart", null);
            if (dateEnd != DateTime.MinValue)
                arrParams[3] = new SqlParameter("@ModifiedDateEnd", dateEnd);
            else
                arrParams[3] = new SqlParameter("@ModifiedDateEnd", null);
            arrParams[4] = new SqlParameter("@IdCompany", idCompany);
            DataSet _ds = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                "ST_ReportMaterialVariance", arrParams);
            _ds.Tables[0].TableName = "MaterialVariance";
            return _ds;
        }

        /// <summary>
        /// Operación para consultar las claves de equipamiento
        /// </summary>
        /// <param name="cNet"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataTable ST_GetClavesEquipment(string cNet)
        {
            // No parameters; the first table of the procedure's result is returned.
            try {
                DataTable _dtClaves = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "ST_GetClavesEquipment").Tables[0];
                return _dtClaves;
            }
            catch (Exception ex) { throw ex; }
        }

        public static DataSet ConsultarPedimentosConFacturas(string cNet, int idCompania, string tipoOperacion,
            string patente, string aduanaDespacho, string fechaPagoInicial, string fechaPagoFinal,
            string clavePedimento, string regimen, string estatus, string autorizado,
            string culture) {

            SqlParameter[] arrParams = new SqlParameter[12];
            arrParams[0] = new SqlParameter("@idCompania", idCompania);
            arrParams[1] = new SqlParameter("@tipoOperacion", SqlDbType.VarChar);
            arrParams[2] = new SqlParameter("@patente", SqlDbType.VarChar);
            arrParams[3] = new SqlParameter("@aduanaDespacho", SqlDbType.VarChar);
            arrParams[4] = new SqlParameter("@fechaPagoInicial", SqlDbType.VarChar);
            arrParams[5] = new SqlParameter("@fechaPagoFinal", SqlDbType.VarChar);
            arrParams[6] = new SqlParameter("@clavePedimento", SqlDbType.VarChar);
            arrParams[7] = new SqlParameter("@regimen", SqlDbType.VarChar);
            arrParams[8] = new SqlParameter("@transferencia", null);
            arrParams[9] = new SqlParameter("@estatus", SqlDbType.VarChar);
            arrParams[10] = new SqlParameter("@autorizado", SqlDbType.Bit);
            arrParams[11] = new SqlParameter("@culture", culture);
            if (tipoOperacion != string.Empty) arrParams[1].Value = tipoOperacion;
            if (patente != string.Empty) arrParams[2].Value = patente;
            if (aduanaDespacho != string.Empty) arrParams[3].Value = aduanaDespacho;
            if (fechaPagoInicial != string.Empty) arrParams[4].Value = fechaPagoInicial;
            if (fechaPagoFinal != string.Empty) arrParams[5].Value = fechaPagoFinal;
            if (clavePedimento != string.Empty) arrParams[6].Value = clavePedimento;
            if (regimen != string.Empty) arrParams[7].Value = regimen;
            if (estatus != string.Empty) arrParams[9].Value = estatus;
            switch (autorizado)
            {
                case "A":
                    arrParams[10].Value = true;
                    break;
                case "N":
                    arrParams[10].Value = false;
                    break;
            }
            return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                "dbo.ST_ConsultarPedimentosConFacturas", arrParams);
        }

        /// <summary>
        /// Openremesa from adc
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="IdPrepedimento"></param>
        public static void OpenRemesas(string cNet, int IdPrepedimento)
        {
            // Runs remesaOpen through ExecuteDataset with its result ignored, then logs an Open
            // entry under the prepedimento id.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdPrepedimento", IdPrepedimento);
                DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "remesaOpen", arrParams);
                 clsActionLog.Insert(cNet, (int)ActionLogTypes.Open, "openRemesas", IdPrepedimento);
            }
            catch (SqlException sqlEx) { throw new SqlExceptionWrap(sqlEx); } catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Operación para consultar los métodos de valoración de los pedimentos
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="p_IdPrepedimento"></param>
        /// <returns></returns>
        public static string ConsultarMetodoValoracion(string cNet, int p_IdPrepedimento)
        {
            // Runs a text query against the scalar function and returns row 0, column 0 as a
            // string; a NULL result turns into an empty string through DBNull's ToString. The id
            // goes in as a parameter, not as part of the SQL text.
            try
            {
                string _result = "";
                string _sql = "SELECT dbo.GT_MetodoValoracionXPedimento(@idPrepedimento) as MetodosValoracion";
                _result = SqlHelper.ExecuteDataset(cNet, CommandType.Text, _sql, new SqlParameter("@idPrepedimento", p_IdPrepedimento)).Tables[0].Rows[0][0].ToString();

                return _result;
            }
            catch (SqlException sqlEx)
            {
                throw new SqlExceptionWrap(sqlEx);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Operación para intentar vincular una factura
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idInvoice"></param>
        /// <returns></returns>
        public static bool CanLinkInvoice(string cNet, int idInvoice, int idCompania, int tipoOperacion,
            int multiLocation, int idUbicacion, int idPaisOperacion, string code)
        {
            // Evaluates dbo.CanLinkInvoice on a connection of its own, opened here and disposed by
            // the using block. The scalar is compared with the text "True", which is how a true
            // SQL bit reads after ToString; a false bit, a NULL (empty text) or any other value
            // gives false.
            try
            {
                bool _result = false;
                string _sql = "SELECT dbo.CanLinkInvoice(@idInvoice,@idCompania,@tipoOperacion,@multiLocation,@idUbicacion,@idPaisOperacion,@code)";
                // The using block disposes the connection even when ExecuteScalar throws, so the
                // explicit Close is only reached on success.
                using (SqlConnection conn = new SqlConnection(cNet))
                {
                    SqlCommand cmd = new SqlCommand(_sql, conn);
                    cmd.Parameters.Add("@idInvoice", SqlDbType.Int);
                    cmd.Parameters.Add("@idCompania", SqlDbType.Int);
                    cmd.Parameters.Add("@tipoOperacion", SqlDbType.Int);
                    cmd.Parameters.Add("@multiLocation", SqlDbType.Int);
                    cmd.Parameters.Add("@idUbicacion", SqlDbType.Int);
                    cmd.Parameters.Add("@idPaisOperacion", SqlDbType.Int);
                    cmd.Parameters.Add("@code", SqlDbType.Text);
                    cmd.Parameters["@idInvoice"].Value = idInvoice;
                    cmd.Parameters["@idCompania"].Value = idCompania;
                    cmd.Parameters["@tipoOperacion"].Value = tipoOperacion;
                    cmd.Parameters["@multiLocation"].Value = multiLocation;
                    cmd.Parameters["@idUbicacion"].Value = idUbicacion;
                    cmd.Parameters["@idPaisOperacion"].Value = idPaisOperacion;
                    cmd.Parameters["@code"].Value = code;
                    conn.Open();
                    // A SELECT of a scalar function always returns one row, so ExecuteScalar
                    // yields a value or DBNull here rather than null.
                    _result = cmd.ExecuteScalar().ToString() == "True";
                    conn.Close();
                }

                return _result;
            }
            catch (SqlException sqlEx)
            {
                throw new SqlExceptionWrap(sqlEx);
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Operación para consultar la suma de cantidad UMC x fracción
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idFraccion"></param>
        /// <param name="fechaIni"></param>
        /// <param name="fechaFin"></param>
        /// <param name="idCompania"></param>
        /// <returns></returns>
        public static decimal SUMCantidadUMCXFraccion(string cNet, int idFraccion, DateTime fechaIni,
            DateTime fechaFin, int idCompania)
        {
            // Same single-connection scalar pattern as CanLinkInvoice for the quantity sum over a
            // fraction, date range and company.
            try
            {
                decimal _result = 0;
                string _sql = "SELECT dbo.SUMCantidadUMCXFraccion(@IdFraccion,@FechaIni,@FechaFin,@IdCompania)";
                using (SqlConnection conn = new SqlConnection(cNet))
                {
                    SqlCommand cmd = new SqlCommand(_sql, conn);
                    cmd.Parameters.Add("@IdFraccion", SqlDbType.Int);
                    cmd.Parameters.Add("@FechaIni", SqlDbType.DateTime);
                    cmd.Parameters.Add("@FechaFin", SqlDbType.DateTime);
                    cmd.Parameters.Add("@IdCompania", SqlDbType.Int);
                    cmd.Parameters["@IdFraccion"].Value = idFraccion;
                    cmd.Parameters["@FechaIni"].Value = fechaIni;
                    cmd.Parameters["@FechaFin"].Value = fechaFin;
                    cmd.Parameters["@IdCompania"].Value = idCompania;
                    conn.Open();
                    // Convert.ToDecimal turns the scalar into a decimal; a NULL result arrives as
                    // DBNull, which Convert.ToDecimal rejects with InvalidCastException, so the
                    // function must return a number.
                    _result = Convert.ToDecimal(cmd.ExecuteScalar());
                    conn.Close();
                }

                return _result;
            }
            catch (SqlException sqlEx){ throw new SqlExceptionWrap(sqlEx); }
            catch (Exception ex){ throw ex; } 
        }

        /// <summary>
        /// Opeación para verificar si existe una descripción en el prepedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idFraccion"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="Descripcion"></param>
        /// <returns></returns>
        public static bool FraccionEnPrepedimento(string cNet, int idFraccion, int idPrepedimento, string Descripcion)
        {
            try
            {
                bool _result = false;
                string _sql = "SELECT dbo.FraccionEnPrepedimento(@IdFraccion, @IdPrepedimento, @Descripcion)";
                using (SqlConnection conn = new SqlConnection(cNet))
                {
                    SqlCommand cmd = new SqlCommand(_sql, conn);
                    cmd.Parameters.Add("@IdFraccion", SqlDbType.Int);
                    cmd.Parameters.Add("@IdPrepedimento", SqlDbType.Int);
                    cmd.Parameters.Add("@Descripcion", SqlDbType.VarChar);
                    cmd.Parameters["@IdFraccion"].Value = idFraccion;
                    cmd.Parameters["@IdPrepedimento"].Value = idPrepedimento;
                    cmd.Parameters["@Descripcion"].Value = Descripcion;
                    conn.Open();
                    // true only when the scalar's text is exactly "1"; 0 or NULL both give false.
                    _result = cmd.ExecuteScalar().ToString() == "1";
                    conn.Close();
                }

                return _result;
            }
            catch (SqlException sqlEx){ throw new SqlExceptionWrap(sqlEx); }
            catch (Exception ex){ throw ex; }
        }

        /// <summary>
        /// Consulta para obtener los comentarios de cada Identificador en la partida
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="IdCompania"></param>
        /// <param name="IdPartida"></param>
        /// <param name="IdPedimento"></param>
        /// <param name="Culture"></param>
        /// <returns></returns>
        public static DataSet AgregarComentariosIdentificadoresXPedimento(string CNet, int IdCompania, int IdPartida, int IdPedimento, string Culture)
        {
            // Sends company, partida, pedimento and culture as given and returns the DataSet
            // unchanged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[4];
                arrParams[0] = new SqlParameter("@IdCompania", IdCompania);
                arrParams[1] = new SqlParameter("@IdPartida", IdPartida);
                arrParams[2] = new SqlParameter("@IdPedimento", IdPedimento);
                arrParams[3] = new SqlParameter("@Culture", Culture);
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_AgregarComentariosIdentificadoresXPedimento", arrParams);
            }
            catch (Exception ex) { throw ex; }
        }

        public static DataSet ST_Auditoria_Pedimentos(string CNet, int IdPedimento)
        {
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdPrepedimento", IdPedimento);
               return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_Auditoria_Pedimentos", arrParams);
            }

            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Operación para actualizar el numero de remesas x pedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="IdPrepedimento"></param>
        /// <param name="RemesaNumber"></param>
        public static void GT_UpdateRemesaNumber(string cNet, int IdPrepedimento, int RemesaNumber)
        {
            // Sets the remesa number of a prepedimento via ExecuteDataset with the result ignored;
            // nothing is logged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", IdPrepedimento);
                arrParams[1] = new SqlParameter("@number", RemesaNumber);
                DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,"GT_UpdateRemesaNumber", arrParams);
            }
            catch (Exception ex) { throw ex; }
        }

        /// <summary>
        /// Insertar los comentarios por identificadores del encabezado
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="IdPrepedimento"></param>
        /// <returns></returns>
        public static DataSet ST_InsertarIdentificadoresXPedimentoEncabezado(string CNet, int IdPrepedimento)
        {
            // Sends only the prepedimento id and returns whatever the insert procedure produces.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdPrepedimento", IdPrepedimento);
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_InsertarIdentificadoresXPedimentoEncabezado", arrParams);
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// The caller builds the parameter array, which is passed to dbo.ST_ValidacionMLDTSReport
        /// untouched.
        /// </summary>
        public static DataSet GetValidacionMLDTSReport(string CNet, System.Data.SqlClient.SqlParameter[] arrParameters)
        {
            try
            {
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ValidacionMLDTSReport", arrParameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Operación para consultar las partidas x prepedimento
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="culture"></param>
        /// <param name="resumen"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataSet ConsultarPartidasXPrepedimentoResumen(string cNet, int idPrepedimento,
            int idPaisOperacion, string culture, bool resumen)
        {
            // resumen picks the procedure: true runs dbo.ConsultarPartidasXPrepedimentoResumen and
            // false runs dbo.ConsultarPartidasXPrepedimentoCompleto, both with the same three
            // parameters; the id goes out under @IdPedimento here.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[3];            
                arrParams[0] = new SqlParameter("@IdPedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[2] = new SqlParameter("@Culture", culture);
                if (resumen)
                    return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                        "dbo.ConsultarPartidasXPrepedimentoResumen", arrParams);
                else
                    return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                        "dbo.ConsultarPartidasXPrepedimentoCompleto", arrParams);
            }
            catch (SqlException sqlEx)
            { throw new SqlExceptionWrap(sqlEx); } catch (Exception ex){ throw ex; }
        }

        /// <summary>
        /// Operación para actualizar el detalle de pedimento SAAIM3
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idPrepedimento"></param>
        public static void ActualizarDetallePrepedimentoSAAIM3(string cNet, int idPrepedimento)
        {
            // Runs GT_ActualizarDetallePrepedimentoSAAIM3 for the prepedimento; no result is read
            // and nothing is logged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "GT_ActualizarDetallePrepedimentoSAAIM3", arrParams);
            }
            catch (Exception ex) { throw ex; }
        }
        /// <summary>
        /// Metodo Consultar las facturas que tienen una misma manifestacion de valor en el pedimento seleccionado,
        /// </summary>
        /// <param name="CNet"> </param>
        /// <param name="arrParameters"></param>
        /// <returns></returns>
        public static DataSet ManifestacionValorXPeriodoPedimento(string CNet, System.Data.SqlClient.SqlParameter[] arrParameters)
        {
            try
            {
                // The caller supplies the complete parameter array; the method only picks the
                // procedure.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ManifestacionValorXPeriodoPedimento", arrParameters);
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// Metodo qye consulta las manifestacion de valores 
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="arrParams"></param>
        /// <returns></returns>
        public static DataSet ConsultarManifestacionValorXPeriodo(string cNet, SqlParameter[] arrParams)
        {
            try
            {              
                // Same caller-built-array pattern; the DataSet is returned unchanged.
                DataSet _dsResult = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "GT_ManifestacionValorXPeriodo", arrParams);

                return _dsResult;
            }
            catch (Exception ex){ throw ex; }
        }

        public static DataSet GetManifestacionValorAnexo(string CNet, System.Data.SqlClient.SqlParameter[] arrParameters)
        {
            try {
                // Caller-built parameters passed straight to dbo.ST_ManifestacionValorAnexo.
                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ManifestacionValorAnexo", arrParameters);
            } catch (Exception e) {
                throw e;
            }
        }

        /// <summary>
        /// Consultar la negociación para formularios de exportación.
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="idCompania"></param>
        /// <param name="idPaisOperacion"></param>
        /// <param name="culture"></param>
        /// <returns></returns>
        [global::SupplyTrack.Attrs.UnitTestInfo(global::SupplyTrack.Attrs.UnitTestDevelopmentStatusEnum.CodedAndDone)]
        public static DataSet ConsultarDetalleParaPrepedimentoShipmentTrafico(string cNet, int idCompania,
            int idEntidadOperacion, int idTrafico, string trafico, int idFactura,
            string factura, int idUbicacion, string login, string tipoOperacion, string fechaPago,
            string culture, int idPaisOperacion, string code, bool multiLocation, int idShipmentTrafico)
        {
            // Shipment-traffic variant with the same 14 filters and sentinels as
            // ConsultarDetalleTraficoParaPrepedimento plus @IdShipmentTrafico, which is always
            // sent; it calls dbo.ST_ConsultarDetalleParaPrepedimentoXTrafico, a different
            // procedure from the one that method uses.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[15];
                arrParams[0] = new SqlParameter("@idCompania", idCompania);
                arrParams[1] = new SqlParameter("@idEntidadOperacion", idEntidadOperacion);
                arrParams[2] = new SqlParameter("@idTrafico", SqlDbType.Int);
                arrParams[3] = new SqlParameter("@trafico", SqlDbType.VarChar);
                arrParams[4] = new SqlParameter("@idFactura", SqlDbType.Int);
                arrParams[5] = new SqlParameter("@factura", SqlDbType.VarChar);
                arrParams[6] = new SqlParameter("@idUbicacion", SqlDbType.Int);
                arrParams[7] = new SqlParameter("@login", SqlDbType.VarChar);
                arrParams[8] = new SqlParameter("@tipoOperacion", tipoOperacion);
                arrParams[9] = new SqlParameter("@fechaPago", SqlDbType.VarChar);
                arrParams[10] = new SqlParameter("@culture", culture);
                arrParams[11] = new SqlParameter("@idPaisOperacion", idPaisOperacion);
                arrParams[12] = new SqlParameter("@Code", code);
                arrParams[13] = new SqlParameter("@multiLocation", multiLocation);
                arrParams[14] = new SqlParameter("@IdShipmentTrafico", idShipmentTrafico);
                if (idTrafico != Int32.MinValue)
                    arrParams[2].Value = idTrafico;
                if (trafico != string.Empty)
                    arrParams[3].Value = trafico;
                if (idFactura != Int32.MinValue)
                    arrParams[4].Value = idFactura;
                if (factura != string.Empty)
                    arrParams[5].Value = factura;
                if (idUbicacion != Int32.MinValue)
                    arrParams[6].Value = idUbicacion;
                if (login != string.Empty)
                    arrParams[7].Value = login;
                if (fechaPago != string.Empty)
                    arrParams[9].Value = fechaPago;
                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure,
                    "dbo.ST_ConsultarDetalleParaPrepedimentoXTrafico", arrParams);
            }
            catch (SqlException ex)
            {
                throw new SqlExceptionWrap(ex);
            }
            catch (Exception e)
            {
                throw e;
            }
        }



        /// <summary>
        /// Actualizar el banco seleccionado del pedimento.
        /// </summary>
        /// <param name="cNet"></param>
        /// <param name="NumeroPedimento"></param>
        /// <param name="ClaveBanco"></param>
        public static void UpdateBancoFromClave(string cNet, string NumeroPedimento, string ClaveBanco)
        {

            // Pedimento number and bank key are sent as given; the result of ExecuteDataset is
            // ignored and nothing is logged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@NumeroPedimento", NumeroPedimento);
                arrParams[1] = new SqlParameter("@ClaveBanco", ClaveBanco);
                DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_UpdateBancoFromClave", arrParams);
            }
            catch (Exception ex) { throw ex; }
        }


        /// <summary>
        /// Desde infLayout o DashBoard Prepedimentos
        /// crear un duplicado del prepedimento
        /// solo cambiar el numero
        /// </summary>
        /// <param name="idPrepedimento"></param>
        /// <param name="idCompania"></param>
        public static void DuplicarPedimentoMLtoInfoLayout(string cNet, int idPrepedimento, int idCompania)
        {
            // Single call with the prepedimento and company ids; nothing is returned or logged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[2];
                arrParams[0] = new SqlParameter("@idPrepedimento", idPrepedimento);
                arrParams[1] = new SqlParameter("@idCompania", idCompania);
                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "DuplicarPedimentoMLtoInfoLayout", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Delete Data From 
        /// ComentariosIdentificadoresXPedimento
        /// ItemsDetailNote
        /// </summary>
        /// <param name="CNet"></param>
        /// <param name="idPrepedimento"></param>
        public static void EliminarTodoPedimentoDetailNote(string CNet, int idPrepedimento)
        {
            // The procedure run is dbo.ST_EliminarComentariosXPartida with the prepedimento id as
            // @IdPedimento; its result is discarded and nothing is logged.
            try
            {
                SqlParameter[] arrParams = new SqlParameter[1];
                arrParams[0] = new SqlParameter("@IdPedimento", idPrepedimento);
                DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_EliminarComentariosXPartida", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
