/*
 * Static data-access methods for transport documents and the records hung off them: packing lists,
 * packages, parts per package, extra charges, shipper and receiver lists, and master BL links.
 * Most methods build a SqlParameter array and run one stored procedure through SqlHelper on the
 * connection string passed in (first argument everywhere except ExistenciaRecepcionesBL). Optional
 * arguments use sentinels such as -1, int.MinValue, float.MinValue, Double.MinValue, an empty
 * string or a non-positive id, and these leave the matching parameter without a value. Methods
 * that write data log an entry through clsActionLog.Insert after the procedure succeeds; read
 * methods return the DataSet or one of its tables. A few methods reshape results or chain other
 * methods of this class, such as DeterminarRecepcion and DeleteBLL; no state is kept between
 * calls.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Microsoft.ApplicationBlocks.Data;
using SupplyTrack.Tools;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// Holds no fields, so every call depends only on its arguments and the database. All members
    /// are static and are called on the type, never on an instance.
    /// </summary>
    public class clsDocumentoTransporte
    {
        /// <summary>
        /// Empty constructor; nothing in the class needs an instance.
        /// </summary>
        public clsDocumentoTransporte()
        {
        }

        /// <summary>
        /// Inserts or updates one transport document through ST_AplicarDocumentoTransporte and
        /// returns the document id the procedure yields. Pass int.MinValue as IdDocumentoTransporte
        /// to leave the id unset; the procedure then decides what that means. Every string argument
        /// checked with Equals(string.Empty) must be non-null, because calling Equals on a null
        /// string throws before the database is reached. The returned scalar must print as an
        /// integer, since it goes through ToString and int.Parse.
        /// </summary>
        public static int Aplicar(string CNet, int IdDocumentoTransporte, int IdTipoTransporte, int TipoOperacion, int IdRutaLogistica, int IdTransportista, string Guia1, string Guia2, string Guia3, string FechaSalida, string FechaETA, int IdCarrier, float TotalCollect, float TotalPrepaid, string preembarcador, string LugarRecepcion, string LugarEntrega, string Notificar1, string Notificar2, string NumeroOriginal, bool Activo, int IdEntidadFinal, int IdUbicacionFinal, string DatosEmbarque, int IdPatenteExpo, int IdPatenteImpo, int IdAduanaExpo, string ContactoEmbarcador, string ContactoReceptor, int idCompania, int IdMoneda, string createdBy, String strBLMaster)
        {
            try
            {
                // The array needs all 32 slots filled, because SqlHelper receives the whole array.
                // Slot order does not have to match the argument order (IdUbicacionFinal sits at
                // index 3); the procedure binds by parameter name, so the name string is what must
                // match.
                SqlParameter[] parametros = new SqlParameter[32];
                // Parameters built with only a SqlDbType start with no value. The sentinel checks
                // below assign a value only when the caller supplied a real one, so an unset
                // optional field reaches the procedure without a value.
                parametros[0] = new SqlParameter("@IdDocumentoTransporte", SqlDbType.Int);
                // These parameters take their value from the constructor and are always sent as
                // given. Empty strings for Guia1 to Guia3 are passed through unchanged instead of
                // being left unset.
                parametros[1] = new SqlParameter("@IdTipoTransporte", IdTipoTransporte);
                parametros[2] = new SqlParameter("@TipoOperacion", TipoOperacion);
                parametros[3] = new SqlParameter("@IdUbicacionFinal", SqlDbType.Int);
                parametros[4] = new SqlParameter("@IdRutaLogistica", SqlDbType.Int);
                parametros[5] = new SqlParameter("@IdTransportista", SqlDbType.Int);
                parametros[6] = new SqlParameter("@Guia1", Guia1);
                parametros[7] = new SqlParameter("@Guia2", Guia2);
                parametros[8] = new SqlParameter("@Guia3", Guia3);
                parametros[9] = new SqlParameter("@FechaSalida", SqlDbType.VarChar);
                parametros[10] = new SqlParameter("@FechaETA", SqlDbType.VarChar);
                parametros[11] = new SqlParameter("@IdCarrier", SqlDbType.Int);
                parametros[12] = new SqlParameter("@TotalCollect", SqlDbType.Float);
                parametros[13] = new SqlParameter("@TotalPrepaid", SqlDbType.Float);
                parametros[14] = new SqlParameter("@preembarcador", SqlDbType.VarChar);
                parametros[15] = new SqlParameter("@LugarRecepcion", SqlDbType.VarChar);
                parametros[16] = new SqlParameter("@LugarEntrega", SqlDbType.VarChar);
                parametros[17] = new SqlParameter("@Notificar1", SqlDbType.VarChar);
                parametros[18] = new SqlParameter("@Notificar2", SqlDbType.VarChar);
                parametros[19] = new SqlParameter("@NumeroOriginal", SqlDbType.VarChar);
                parametros[20] = new SqlParameter("@Activo", Activo);
                parametros[21] = new SqlParameter("@IdEntidadFinal", SqlDbType.Int);
                parametros[22] = new SqlParameter("@DatosEmbarque", SqlDbType.VarChar);
                parametros[23] = new SqlParameter("@IdPatenteExpo", SqlDbType.Int);
                parametros[24] = new SqlParameter("@IdPatenteImpo", SqlDbType.Int);
                parametros[25] = new SqlParameter("@IdAduanaExpo", SqlDbType.Int);
                parametros[26] = new SqlParameter("@ContactoEmbarcador", SqlDbType.VarChar);
                parametros[27] = new SqlParameter("@ContactoReceptor", SqlDbType.VarChar);
                parametros[28] = new SqlParameter("@idCompania", idCompania);
                parametros[29] = new SqlParameter("@IdMoneda", SqlDbType.Int);
                parametros[30] = new SqlParameter("@createdBy", createdBy);
                parametros[31] = new SqlParameter("@strBLMaster", strBLMaster);

                // int.MinValue is the "no id" marker for the document. Any other value, including
                // 0 or negatives, is passed as the id.
                if (!IdDocumentoTransporte.Equals(int.MinValue))
                    parametros[0].Value = IdDocumentoTransporte;

                // For the location, route, carrier-company and carrier ids, -1 means "not chosen"
                // and leaves the parameter unset. A value of 0 is still sent, unlike IdMoneda
                // further down, which uses a > 0 test.
                if (IdUbicacionFinal != -1)
                    parametros[3].Value = IdUbicacionFinal;

                if (IdRutaLogistica != -1)
                    parametros[4].Value = IdRutaLogistica;

                if (IdTransportista != -1)
                    parametros[5].Value = IdTransportista;

                // The dates travel as VarChar text, not as DateTime, so the caller must format
                // them in a form the procedure can read. An empty string leaves the parameter
                // unset, and a null string throws here.
                if (!FechaSalida.Equals(string.Empty))
                    parametros[9].Value = FechaSalida;

                if (!FechaETA.Equals(string.Empty))
                    parametros[10].Value = FechaETA;

                if (IdCarrier != -1)
                    parametros[11].Value = IdCarrier;

                // float.MinValue is the marker for "no total". Any other value is sent, including
                // 0, so a caller that means "unknown" has to pass float.MinValue, not 0.
                if (TotalCollect != float.MinValue)
                    parametros[12].Value = TotalCollect;

                if (TotalPrepaid != float.MinValue)
                    parametros[13].Value = TotalPrepaid;

                // Each free-text field is sent only when it is non-empty. An empty string leaves
                // the parameter unset instead of storing "", so the procedure cannot tell
                // "cleared" from "not supplied".
                if (!preembarcador.Equals(string.Empty))
                    parametros[14].Value = preembarcador;

                if (!LugarRecepcion.Equals(string.Empty))
                    parametros[15].Value = LugarRecepcion;

                if (!LugarEntrega.Equals(string.Empty))
                    parametros[16].Value = LugarEntrega;

                if (!Notificar1.Equals(string.Empty))
                    parametros[17].Value = Notificar1;

                if (!Notificar2.Equals(string.Empty))
                    parametros[18].Value = Notificar2;

                if (!NumeroOriginal.Equals(string.Empty))
                    parametros[19].Value = NumeroOriginal;

                if (IdEntidadFinal != -1)
                    parametros[21].Value = IdEntidadFinal;

                if (!DatosEmbarque.Equals(string.Empty))
                    parametros[22].Value = DatosEmbarque;

                if (IdPatenteExpo != -1)
                    parametros[23].Value = IdPatenteExpo;

                if (IdPatenteImpo != -1)
                    parametros[24].Value = IdPatenteImpo;

                if (IdAduanaExpo != -1)
                    parametros[25].Value = IdAduanaExpo;

                if (!ContactoEmbarcador.Equals(string.Empty))
                    parametros[26].Value = ContactoEmbarcador;

                if (!ContactoReceptor.Equals(string.Empty))
                    parametros[27].Value = ContactoReceptor;

                // The currency uses a positive-id test rather than -1: 0 and negative values both
                // leave @IdMoneda unset. For example, IdMoneda = 0 is not sent, while
                // IdTransportista = 0 above is sent.
                if (IdMoneda > 0)
                    parametros[29].Value = IdMoneda;

                // The constructor already placed strBLMaster in the parameter. This block sets the
                // value again when the text is non-empty and clears it to null when the argument
                // is null, so the null case is handled here and does not throw on Equals. An empty
                // string is not reassigned and stays as the constructor set it.
                if (strBLMaster != null)
                {
                    if (!strBLMaster.Equals(string.Empty))
                        parametros[31].Value = strBLMaster;
                }
                else
                    parametros[31].Value = null;

                // ExecuteScalar returns the first column of the first row. That result is turned
                // into text and parsed, so the procedure must select the document id; a
                // non-numeric result makes int.Parse throw, and the log line below is then
                // skipped.
                IdDocumentoTransporte = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarDocumentoTransporte", parametros).ToString());

                // The log entry is written only after the procedure has succeeded, using the id it
                // returned. A failure in the procedure therefore leaves no log entry.
                clsActionLog.Insert(CNet, 0, "ST_AplicarDocumentoTransporte", IdDocumentoTransporte);

                return IdDocumentoTransporte;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Searches transport documents by guide text through
        /// ST_ConsultarDocumentosTransporteXGuia. The carrier filter is left unset when it is -1,
        /// and the supplier filter is left unset unless it is positive. For example,
        /// idTransportista = 0 is sent as 0, while idProveedor = 0 is not sent.
        /// </summary>
        public static DataSet Consultar(String CNet, string Guia,string culture, int idCompania, int idTransportista, int idProveedor)
        {
            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@Guia", Guia);
            parametros[1] = new SqlParameter("@culture", culture);
            parametros[2] = new SqlParameter("@idCompania", idCompania);
            parametros[3] = new SqlParameter("@idTransportista", SqlDbType.Int);
            parametros[4] = new SqlParameter("@IdProveedor", SqlDbType.Int);

            if (idTransportista != -1)
                parametros[3].Value = idTransportista;
            
            if (idProveedor > 0)
                parametros[4].Value = idProveedor;

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDocumentosTransporteXGuia", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads one transport document by id, with culture passed to the procedure. The method
        /// does no checking of the id; whatever it returns is the procedure's DataSet unchanged.
        /// </summary>
        public static DataSet Consultar(string CNet, int IdDocumentoTransporte,string culture)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumentoTransporte);
            parametros[1] = new SqlParameter("@culture", culture);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDocumentoTransporteXId", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the attributes of a document type through ST_ConsultarAtributosTipoDocumento. It
        /// sends the type id and culture as given and returns the DataSet untouched.
        /// </summary>
        public static DataSet ConsultarAtributosTipoDocumento(string CNet, int IdTipoDocumento, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdTipoDocumento", IdTipoDocumento);
            parametros[1] = new SqlParameter("@culture", culture);

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarAtributosTipoDocumento", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Filtered document search through ST_ConsultarDocumentosTransporte. Every id filter uses
        /// -1 as "any" and every text filter uses an empty string as "any", which leaves the
        /// matching parameter without a value. All string arguments tested with Equals must be
        /// non-null. The filters release, serieInvoice and ReleaseReference are compared with !=
        /// instead, so a null for these three does not throw and is treated as a supplied value.
        /// </summary>
        public static DataSet Consultar(string CNet, int IdTipoTransporte, int IdEmbarcador, int IdReceptor, int IdProveedorTransporte, int IdOrigen, int IdDestino, String Parte, bool ArribanHoy, int Estatus, string culture, int IdEquipo, int TipoOperacion, string Factura, bool Activo, int IdCarrier, int idCompania, string Orden, string release, string FechaSalidaIni, string FechaSalidaFin, string FechaETAIni, string FechaETAFin, bool scmRelated, string serieInvoice, DateTime? invoiceDate, string ReleaseReference
                                          )
        {
            // There are 26 slots and every one is created before any filter is applied, so any
            // added filter must grow the array size to match. Only @Activo and @idCompania take
            // their values directly and are always sent.
            SqlParameter[] parametros = new SqlParameter[26];
            parametros[0] = new SqlParameter("@IdTipoTransporte", SqlDbType.Int);
            parametros[1] = new SqlParameter("@IdEmbarcador", SqlDbType.Int);
            parametros[2] = new SqlParameter("@IdReceptor", SqlDbType.Int);
            parametros[3] = new SqlParameter("@IdTransportista", SqlDbType.Int);
            parametros[4] = new SqlParameter("@IdOrigen", SqlDbType.Int);
            parametros[5] = new SqlParameter("@IdDestino", SqlDbType.Int);
            parametros[6] = new SqlParameter("@Parte", SqlDbType.VarChar);
            parametros[7] = new SqlParameter("@ArribanHoy", SqlDbType.Bit);
            parametros[8] = new SqlParameter("@Estatus", SqlDbType.Int);
            parametros[9] = new SqlParameter("@culture", SqlDbType.VarChar);
            parametros[10] = new SqlParameter("@IdEquipo", SqlDbType.Int);
            parametros[11] = new SqlParameter("@TipoOperacion", SqlDbType.Int);
            parametros[12] = new SqlParameter("@Factura", SqlDbType.VarChar);
            parametros[13] = new SqlParameter("@Activo", Activo);
            parametros[14] = new SqlParameter("@IdCarrier", SqlDbType.Int);
            parametros[15] = new SqlParameter("@idCompania", idCompania);
            parametros[16] = new SqlParameter("@Orden", SqlDbType.VarChar);
            parametros[17] = new SqlParameter("@FechaSalidaIni", SqlDbType.VarChar);
            parametros[18] = new SqlParameter("@FechaSalidaFin", SqlDbType.VarChar);
            parametros[19] = new SqlParameter("@FechaETAIni", SqlDbType.VarChar);
            parametros[20] = new SqlParameter("@FechaETAFin", SqlDbType.VarChar);
            parametros[21] = new SqlParameter("@Release", SqlDbType.VarChar);
            parametros[22] = new SqlParameter("@scmRelated", SqlDbType.Bit);
            parametros[23] = new SqlParameter("@Serie", SqlDbType.VarChar);
            parametros[24] = new SqlParameter("@invoiceDate", SqlDbType.DateTime);
            parametros[25] = new SqlParameter("@ReleaseReference", SqlDbType.VarChar);

            // Order number and the date-range bounds are text filters. An empty string leaves them
            // unset, so a half-open range such as only FechaSalidaIni is possible, and the
            // procedure handles the missing bound.
            if (!Orden.Equals(string.Empty))
                parametros[16].Value = Orden;

            if (!FechaSalidaIni.Equals(string.Empty))
                parametros[17].Value = FechaSalidaIni;

            if (!FechaSalidaFin.Equals(string.Empty))
                parametros[18].Value = FechaSalidaFin;

            if (!FechaETAIni.Equals(string.Empty))
                parametros[19].Value = FechaETAIni;

            if (!FechaETAFin.Equals(string.Empty))
                parametros[20].Value = FechaETAFin;

            // Integer Equals(-1) is an ordinary value comparison here. For example,
            // IdTipoTransporte = 3 is sent, IdTipoTransporte = -1 is not, and 0 is sent.
            if (!IdTipoTransporte.Equals(-1))
                parametros[0].Value = IdTipoTransporte;

            if (!IdEmbarcador.Equals(-1))
                parametros[1].Value = IdEmbarcador;

            if (!IdReceptor.Equals(-1))
                parametros[2].Value = IdReceptor;

            if (!IdProveedorTransporte.Equals(-1))
                parametros[3].Value = IdProveedorTransporte;

            if (!IdOrigen.Equals(-1))
                parametros[4].Value = IdOrigen;

            if (!IdDestino.Equals(-1))
                parametros[5].Value = IdDestino;

            if (!Parte.Equals(string.Empty))
                parametros[6].Value = Parte;

            // The argument is a non-nullable bool, and a bool compared with null through Equals
            // gives false. The negated test therefore passes for both true and false, and
            // @ArribanHoy is sent on every call.
            if (!ArribanHoy.Equals(null))
                parametros[7].Value = ArribanHoy;

            if (!Estatus.Equals(-1))
                parametros[8].Value = Estatus;

            // Unlike the other query methods, which send culture directly, this one treats an
            // empty culture as "not supplied" and leaves @culture unset.
            if (!culture.Equals(string.Empty))
                parametros[9].Value = culture;

            if (!IdEquipo.Equals(-1))
                parametros[10].Value = IdEquipo;

            if (!TipoOperacion.Equals(-1))
                parametros[11].Value = TipoOperacion;

            if (!Factura.Equals(string.Empty))
                parametros[12].Value = Factura;

            if (!IdCarrier.Equals(-1))
                parametros[14].Value = IdCarrier;

            // These three filters use != against string.Empty, not Equals. A null argument does
            // not throw here; it is assigned as the value, exactly as a non-empty string would be.
            if (release != string.Empty)
                parametros[21].Value = release;

            // As with ArribanHoy, a non-nullable bool never equals null, so @scmRelated is sent on
            // every call.
            if (!scmRelated.Equals(null))
                parametros[22].Value = scmRelated;

            if (serieInvoice != string.Empty)
                parametros[23].Value = serieInvoice;

            // invoiceDate is a nullable DateTime, and Equals(null) is true only when it has no
            // value. The parameter is therefore set only when a date is present, for example a
            // date with a value is sent and a null leaves @invoiceDate unset.
            if (!invoiceDate.Equals(null))
                parametros[24].Value = invoiceDate;

            if (ReleaseReference != string.Empty)
                parametros[25].Value = ReleaseReference;

            // This query is the only method in the search group that has no try/catch of its own;
            // any exception from SqlHelper propagates straight to the caller.
            return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDocumentosTransporte", parametros);
        }

        /// <summary>
        /// Loads the data for the document query screen through GT_PantallaConsultaDT. Company,
        /// parent entity and culture are all sent as given, with no sentinels.
        /// </summary>
        public static DataSet PantallaConsultaDT(string CNet, int IdCompania, int IdEntidadP, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@IdCompania", IdCompania);
            parametros[1] = new SqlParameter("@IdEntidadP", IdEntidadP);
            parametros[2] = new SqlParameter("@culture", culture);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_PantallaConsultaDT", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Loads the data for the document edit screen for a given user login and transport type
        /// through GT_ConsultarPantallaEdicionDT. All five values are sent as given, so a transport
        /// type of -1 is passed to the procedure as -1.
        /// </summary>
        public static DataSet PantallaEdicionDT(string CNet, int IdCompania, int IdEntidadP, string Login, string culture, int IdTipoTransporte)
        {
            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@IdCompania", IdCompania);
            parametros[1] = new SqlParameter("@IdEntidadP", IdEntidadP);
            parametros[2] = new SqlParameter("@Login", Login);
            parametros[3] = new SqlParameter("@culture", culture);
            parametros[4] = new SqlParameter("@IdTipoTransporte", IdTipoTransporte);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultarPantallaEdicionDT", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists transport suppliers for a set of parent entities passed as one string. The format
        /// of that string is whatever ST_ConsultarProveedoresTransporte expects; this method passes
        /// it through unchanged.
        /// </summary>
        public static DataSet ConsultarProveedoresTransporte(string CNet, string entidadesPadre)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@entidadesPadre", entidadesPadre);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarProveedoresTransporte", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists carriers for one transport type. The id is sent as given with no sentinel
        /// handling.
        /// </summary>
        public static DataSet ConsultarCarriersXTipoTransporte(string CNet, int IdTipoTransporte)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IdTipoTransporte", IdTipoTransporte);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCarriersXTipoTransporte", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts or updates one packing list under a transport document through
        /// ST_AplicarPackingList and returns the id the procedure selects. Ids use int.MinValue as
        /// "unset". The monetary totals use float.MinValue or Double.MinValue, matching each
        /// argument's own type. Currency and rate-table ids also treat -1 as unset. The cargo and
        /// service types are sent only when positive. Text arguments must be non-null because they
        /// are tested with Equals.
        /// </summary>
        public static int AplicarPackingList(string CNet, int IdPackingList, int IdDocumentoTransporte, int IdEquipo, float TotalImporteDeclarado, float TotalImporteDeclaradoUSD, double TotalImporte, float TotalImporteUSD, int IdMoneda, string NumeroEquipo, int IdTabulador, string TipoPago, string NumeroSerie, string EntidadFederativa, int Bultos, double Flete, int idCargoType, int idServiceType)
        {
            try
            {
                // The array has 19 slots and is handed to SqlHelper as a whole. Indexes 3 and 4
                // are not assigned in this method, so the array holds null entries at those
                // positions.
                SqlParameter[] parametros = new SqlParameter[19];

                parametros[0] = new SqlParameter("@IdPackingList", SqlDbType.Int);
                parametros[1] = new SqlParameter("@IdDocumentoTransporte", SqlDbType.Int);
                parametros[2] = new SqlParameter("@IdEquipo", SqlDbType.Int);
                parametros[5] = new SqlParameter("@TotalImporteDeclarado", SqlDbType.Float);
                parametros[6] = new SqlParameter("@TotalImporteDeclaradoUSD", SqlDbType.Float);
                parametros[7] = new SqlParameter("@TotalImporte", SqlDbType.Float);
                parametros[8] = new SqlParameter("@TotalImporteUSD", SqlDbType.Float);
                parametros[9] = new SqlParameter("@IdMoneda", SqlDbType.Int);
                parametros[10] = new SqlParameter("@NumeroEquipo", SqlDbType.VarChar);
                parametros[11] = new SqlParameter("@IdTabulador", SqlDbType.Int);
                parametros[12] = new SqlParameter("@TipoPago", SqlDbType.Char);
                parametros[13] = new SqlParameter("@NumeroSerie", SqlDbType.VarChar);
                parametros[14] = new SqlParameter("@EntidadFederativa", SqlDbType.VarChar);
                parametros[15] = new SqlParameter("@Bultos", SqlDbType.Int);
                parametros[16] = new SqlParameter("@Flete", SqlDbType.Float);
                parametros[17] = new SqlParameter("@idCargoType", SqlDbType.Int);
                parametros[18] = new SqlParameter("@idServiceType", SqlDbType.Int);

                if (!IdPackingList.Equals(int.MinValue))
                    parametros[0].Value = IdPackingList;

                if (!IdDocumentoTransporte.Equals(int.MinValue))
                    parametros[1].Value = IdDocumentoTransporte;

                if (!IdEquipo.Equals(int.MinValue))
                    parametros[2].Value = IdEquipo;

                // TotalImporte is a double and is compared with Double.MinValue, while the other
                // totals are floats compared with float.MinValue. Each marker must match its
                // argument type, because float.MinValue widened to double is not equal to
                // Double.MinValue.
                if (!TotalImporte.Equals(Double.MinValue))
                    parametros[7].Value = TotalImporte;

                if (!TotalImporteDeclarado.Equals(float.MinValue))
                    parametros[5].Value = TotalImporteDeclarado;

                if (!TotalImporteDeclaradoUSD.Equals(float.MinValue))
                    parametros[6].Value = TotalImporteDeclaradoUSD;

                if (!TotalImporteUSD.Equals(float.MinValue))
                    parametros[8].Value = TotalImporteUSD;

                // The currency is sent only when it is neither int.MinValue nor -1. For example,
                // -1 and int.MinValue are both left unset, while 0 is sent.
                if (!IdMoneda.Equals(int.MinValue) && IdMoneda != -1)
                    parametros[9].Value = IdMoneda;

                if (!NumeroEquipo.Equals(string.Empty))
                    parametros[10].Value = NumeroEquipo;

                if (!IdTabulador.Equals(int.MinValue) && IdTabulador != -1)
                    parametros[11].Value = IdTabulador;

                // TipoPago is declared as a SQL Char parameter, but the value is the caller's
                // string as is. An empty string leaves it unset.
                if (!TipoPago.Equals(string.Empty))
                    parametros[12].Value = TipoPago;
                if (!NumeroSerie.Equals(string.Empty))
                    parametros[13].Value = NumeroSerie;

                if (!EntidadFederativa.Equals(String.Empty))
                    parametros[14].Value = EntidadFederativa;

                if (!Bultos.Equals(int.MinValue))
                    parametros[15].Value = Bultos;

                if (!Flete.Equals(Double.MinValue))
                    parametros[16].Value = Flete;

                // For the cargo and service types only positive ids count. Both 0 and -1 leave the
                // parameter unset.
                if (idCargoType > 0)
                    parametros[17].Value = idCargoType;

                if (idServiceType > 0)
                    parametros[18].Value = idServiceType;


                // The packing-list id is replaced by the procedure's scalar result. On a new
                // insert the returned id differs from the int.MinValue passed in, and that
                // returned id is what gets logged and returned.
                IdPackingList = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarPackingList", parametros).ToString());

                clsActionLog.Insert(CNet, 0, "ST_AplicarPackingList", IdPackingList);
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // The return sits after the try/catch. It is reached only when the procedure and the
            // log call both succeed; otherwise the rethrow leaves the method first.
            return IdPackingList;
        }

        /// <summary>
        /// Lists the packing lists of one transport document. DeleteBLL relies on the first table
        /// of this result having an IdPackingList column for each packing list.
        /// </summary>
        public static DataSet ConsultarPackingListXDocumento(string CNet, int IdDocumento, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumento);
            parametros[1] = new SqlParameter("@culture", culture);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarPackingListXDocumento", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same inputs as ConsultarPackingListXDocumento, but it calls the Quoted variant of the
        /// procedure; any difference in rows comes from that procedure.
        /// </summary>
        public static DataSet ConsultarPackingListXDocumentoQuoted(string CNet, int IdDocumento, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumento);
            parametros[1] = new SqlParameter("@culture", culture);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarPackingListXDocumentoQuoted", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists invoices that can be linked, for supplier and client sets passed as strings and an
        /// operation type. All values are passed through unchanged.
        /// </summary>
        public static DataSet ConsultarFacturasXLigar(string CNet, string proveedores, string clientes, int TipoOperacion)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@proveedores", proveedores);
            parametros[1] = new SqlParameter("@clientes", clientes);
            parametros[2] = new SqlParameter("@TipoOperacion", TipoOperacion);

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarFacturasXLigar", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the invoice detail lines used to build packing-list details for one invoice id.
        /// </summary>
        public static DataSet ConsultarDetalleFacturasParaPL(string CNet, int IdFactura)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IdFactura", IdFactura);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDetalleFacturasParaPL", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists locations for a route, filtered by an entity set string. The array is sized 3 but
        /// only the first two slots are assigned.
        /// </summary>
        public static DataSet ConsultarUbicacionesXRuta(string CNet, string entidades, int IdRuta)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@entidades", entidades);
            parametros[1] = new SqlParameter("@IdRuta", IdRuta);

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarUbicacionesXRuta", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads packing lists of a document with culture. The array is sized 3 and only slots 0
        /// and 1 are assigned before SqlHelper receives it.
        /// </summary>
        public static DataSet ConsultarPackingList(string CNet, int IdDocumentoTransporte, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumentoTransporte);
            parametros[1] = new SqlParameter("@culture", culture);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarPackingList", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads packing-list details for a document, narrowed by a detail id, with culture. All
        /// three values are sent as given.
        /// </summary>
        public static DataSet ConsultarPackingListDetail(string CNet, int IdDocumentoTransporte, int IdDetallePackingList, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumentoTransporte);
            parametros[1] = new SqlParameter("@IdDetallePackingList", IdDetallePackingList);
            parametros[2] = new SqlParameter("@culture", culture);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarPackingListDetail", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts one packing-list detail line and returns the new detail id the procedure
        /// selects. This method has no try/catch, so exceptions propagate unchanged. Order,
        /// prepedimento, origin-location and release-detail ids use int.MinValue as "unset"; the
        /// max/min event is sent only when positive. The package type uses -1 differently: no
        /// parameter object is created for it.
        /// </summary>
        public static int InsertarDetallePackingList(string CNet, int IdPackingList, int IdDetalleFactura, int IdTipoEmpaque, int IdUnidadMedida, int IdParte, float Cantidad, float PrecioTotal, int IdUbicacion, int CantidadEmpaques, float CantidadXEmpaque, float PesoNeto, float PesoBruto, int idDetalleOrden, int idDetallePrepedimento, int IdUbicacionOrigen, float PesoUnitario, int idUMC, float cantidadUMC, float cantidadSinEmpaque, float altoParte, float anchoParte, float largoParte, int idReleaseDetail, int idMaxMinEvent, int idLocationUnpack)
        {
            SqlParameter[] parametros = new SqlParameter[25];
            parametros[0] = new SqlParameter("@IdPackingList", IdPackingList);
            parametros[1] = new SqlParameter("@IdDetalleFactura", IdDetalleFactura);
            // When IdTipoEmpaque is -1, slot 2 of the array stays null instead of holding a
            // parameter without a value. Every other slot is always populated.
            if (!IdTipoEmpaque.Equals(-1))
                parametros[2] = new SqlParameter("@IdTipoEmpaque", IdTipoEmpaque);
            parametros[3] = new SqlParameter("@IdUnidadMedida", IdUnidadMedida);
            parametros[4] = new SqlParameter("@IdParte", IdParte);
            parametros[5] = new SqlParameter("@Cantidad", Cantidad);
            parametros[6] = new SqlParameter("@PrecioTotal", PrecioTotal);
            parametros[7] = new SqlParameter("@IdUbicacion", IdUbicacion);
            parametros[8] = new SqlParameter("@CantidadEmpaques", CantidadEmpaques);
            parametros[9] = new SqlParameter("@CantidadXEmpaque", CantidadXEmpaque);
            parametros[10] = new SqlParameter("@PesoNeto", PesoNeto);
            parametros[11] = new SqlParameter("@PesoBruto", PesoBruto);
            parametros[12] = new SqlParameter("@idDetalleOrden", SqlDbType.Int);
            parametros[13] = new SqlParameter("@idDetallePrepedimento", SqlDbType.Int);
            parametros[14] = new SqlParameter("@IdUbicacionOrigen", SqlDbType.Int);
            parametros[15] = new SqlParameter("@PesoUnitario", PesoUnitario);
            parametros[16] = new SqlParameter("@idUMC", idUMC);
            parametros[17] = new SqlParameter("@cantidadUMC", cantidadUMC);
            parametros[18] = new SqlParameter("@cantidadSinEmpaque", cantidadSinEmpaque);
            parametros[19] = new SqlParameter("@altoParte", altoParte);
            parametros[20] = new SqlParameter("@anchoParte", anchoParte);
            parametros[21] = new SqlParameter("@largoParte", largoParte);
            parametros[22] = new SqlParameter("@IdReleaseDetail", SqlDbType.Int);
            parametros[23] = new SqlParameter("@idMaxMinEvent", SqlDbType.Int);
            // idLocationUnpack takes its value directly, so it is always sent, including 0 or
            // negative values.
            parametros[24] = new SqlParameter("@idLocationUnpack", idLocationUnpack);

            // These four assignments run in no particular order relative to the array indexes.
            // Each one only fills its own slot, so their order does not matter.
            if (!idDetalleOrden.Equals(int.MinValue))
                parametros[12].Value = idDetalleOrden;

            if (!idReleaseDetail.Equals(int.MinValue))
                parametros[22].Value = idReleaseDetail;

            if (!idDetallePrepedimento.Equals(int.MinValue))
                parametros[13].Value = idDetallePrepedimento;
            if (!IdUbicacionOrigen.Equals(int.MinValue))
                parametros[14].Value = IdUbicacionOrigen;

            // A non-positive max/min event id leaves @idMaxMinEvent unset, for example 0 is not
            // sent while 15 is.
            if (idMaxMinEvent > 0)
                parametros[23].Value = idMaxMinEvent;



            // The detail id comes back as the scalar result and is returned, while the log entry
            // below records the parent packing-list id rather than this new detail id.
            int idRetornado = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_InsertarDetallePackingList", parametros).ToString());

            clsActionLog.Insert(CNet, 2, "ST_InsertarDetallePackingList", IdPackingList);

            return idRetornado;
        }

        /// <summary>
        /// Lists the purchase orders linked to one packing-list detail. The culture argument is
        /// accepted but not added to the parameters, so only the detail id is sent.
        /// </summary>
        public static DataSet ConsultarOrdenesXDetallePacking(string CNet, int IdDetallePackingList, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IdDetallePackingList", IdDetallePackingList);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "SP_ConsultarOrdenesXDetallePacking", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks GT_CalcularFecha to offset a start date by an interval of a given kind, adjusted by
        /// a time difference. The start date is text and the result comes back as a DataSet; the
        /// date arithmetic itself happens in the procedure.
        /// </summary>
        public static DataSet CalcularFecha(string CNet, string TipoIntervalo, float Intervalo, string FechaIni, int DifereciaHorario)
        {
            SqlParameter[] parametros = new SqlParameter[4];
            parametros[0] = new SqlParameter("@TipoIntervalo", TipoIntervalo);
            parametros[1] = new SqlParameter("@Intervalo", Intervalo);
            parametros[2] = new SqlParameter("@FechaIni", FechaIni);
            parametros[3] = new SqlParameter("@DifereciaHorario", DifereciaHorario);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_CalcularFecha", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the charges of a document. The profile is sent only when non-empty; it is compared
        /// with != so a null profile does not throw and is assigned as the value.
        /// </summary>
        public static DataSet ConsultarCargosXDocumento(string CNet, int IdDocumento, string culture, string perfil)
        {
            SqlParameter[] parametros = new SqlParameter[3];
            parametros[0] = new SqlParameter("@IdDocumento", IdDocumento);
            parametros[1] = new SqlParameter("@culture", culture);
            parametros[2] = new SqlParameter("@Perfil", SqlDbType.VarChar);
            if (perfil != string.Empty)
                parametros[2].Value = perfil;
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCargosXDocumento", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts or updates an extra charge on a transport document or packing list through
        /// ST_AplicarCargosExtraXDocumento and returns the charge id. Ids use int.MinValue as
        /// unset, amounts use Double.MinValue, currency and service use -1, and text arguments must
        /// be non-null and non-empty to be sent. As in the other apply methods, the id argument is
        /// replaced by the procedure's scalar result.
        /// </summary>
        public static int AplicarCargosExtraXDocumento(string CNet, int IdCargoXDocumento, int IdDocumentoTransporte, int IdServicio, double Monto, int IdMoneda, string TipoPago, string Tipo, int idAnexo, double Total, int IdPackingList, double MontoOriginal)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[11];

                parametros[0] = new SqlParameter("@IdCargoXDocumento", SqlDbType.Int);
                parametros[1] = new SqlParameter("@IdDocumentoTransporte", SqlDbType.Int);
                parametros[2] = new SqlParameter("@Monto", SqlDbType.Float);
                parametros[3] = new SqlParameter("@IdMoneda", SqlDbType.Int);
                parametros[4] = new SqlParameter("@TipoPago", SqlDbType.VarChar);
                parametros[5] = new SqlParameter("@IdServicio", SqlDbType.Int);
                parametros[6] = new SqlParameter("@Tipo", SqlDbType.VarChar);
                parametros[7] = new SqlParameter("@IdAnexo", SqlDbType.Int);
                parametros[8] = new SqlParameter("@Total", SqlDbType.Float);
                parametros[9] = new SqlParameter("@IdPackingList", SqlDbType.Int);
                parametros[10] = new SqlParameter("@MontoOriginal", SqlDbType.Float);


                if (!IdCargoXDocumento.Equals(int.MinValue))
                    parametros[0].Value = IdCargoXDocumento;

                if (!IdDocumentoTransporte.Equals(int.MinValue))
                    parametros[1].Value = IdDocumentoTransporte;

                // Monto, Total and MontoOriginal are doubles, and only Double.MinValue leaves them
                // unset. For example, Monto = 0.0 is stored as zero, not left empty.
                if (!Monto.Equals(Double.MinValue))
                    parametros[2].Value = Monto;

                if (!IdMoneda.Equals(-1))
                    parametros[3].Value = IdMoneda;

                if (!TipoPago.Equals(String.Empty))
                    parametros[4].Value = TipoPago;

                if (!IdServicio.Equals(-1))
                    parametros[5].Value = IdServicio;

                if (!Tipo.Equals(string.Empty))
                    parametros[6].Value = Tipo;

                if (!idAnexo.Equals(int.MinValue))
                    parametros[7].Value = idAnexo;

                if (!Total.Equals(Double.MinValue))
                    parametros[8].Value = Total;

                if (!IdPackingList.Equals(int.MinValue))
                    parametros[9].Value = IdPackingList;

                if (!MontoOriginal.Equals(Double.MinValue))
                    parametros[10].Value = MontoOriginal;

                // On a new charge, IdCargoXDocumento comes in as int.MinValue and is replaced here
                // by the id the procedure selects. That replaced value is both logged and
                // returned.
                IdCargoXDocumento = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarCargosExtraXDocumento", parametros).ToString());

                clsActionLog.Insert(CNet, 2, "ST_AplicarCargosExtraXDocumento", IdCargoXDocumento);

            }
            catch (Exception ex)
            {
                throw ex;
            }
            return IdCargoXDocumento;
        }

        /// <summary>
        /// Reads the received status of one packing-list detail. The parameter name string ends
        /// with a trailing space, and it is passed to the procedure exactly as written.
        /// </summary>
        public static DataSet ValidarPackingRecibido(string CNet, int IdDetallePackingList)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IdDetallePackingList ", IdDetallePackingList);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ValidarPackingRecibido", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }

        /// <summary>
        /// Deletes one packing-list detail together with the purchase-order part link id given,
        /// then logs the detail id. The log runs only if the delete did not throw.
        /// </summary>
        public static void EliminarDetallePackingList(string CNet, int IdDetallePackingList, int IdPartesXOrdenCompra)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@IdDetallePackingList", IdDetallePackingList);
                parametros[1] = new SqlParameter("@IdPartesXOrdenCompra", IdPartesXOrdenCompra);

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarDetallePackingList", parametros);

                clsActionLog.Insert(CNet, 1, "ST_EliminarDetallePackingList", IdDetallePackingList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a packing list and returns whatever DataSet the procedure selects. DeleteBLL
        /// calls this once for each packing list of a BL before removing the BL itself.
        /// </summary>
        public static DataSet EliminarPackingList(string CNet, int IdPackingList)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdPackingList", IdPackingList);

                DataSet resultado = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_EliminarPackingList", parametros);

                clsActionLog.Insert(CNet, 1, "ST_EliminarPackingList", IdPackingList);

                return resultado;
            }
            catch (Exception ex)
            {
                throw ex;
            }

        }

        /// <summary>
        /// Deletes one extra charge by id through ST_EliminarCargosExtraDT and logs the charge id
        /// after success.
        /// </summary>
        public static void EliminarCargosExtra(string CNet, int IdCargoXDocumento)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdCargoXDocumento", IdCargoXDocumento);

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarCargosExtraDT", parametros);

                clsActionLog.Insert(CNet, 1, "ST_EliminarCargosExtraDT", IdCargoXDocumento);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the equipment of a transport document. The procedure name is schema-qualified with
        /// dbo here, unlike most calls in this class.
        /// </summary>
        public static DataSet ConsultarEquiposXDocumento(string CNet, int IdDocumento)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumento);

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultarEquiposXDocumento", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the package types used in one packing list, in the given culture.
        /// </summary>
        public static DataSet ConsultarTiposEmpaquesXPacking(string CNet, int IdPackingList, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdPackingList", IdPackingList);
            parametros[1] = new SqlParameter("@culture", culture);

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultarTiposEmpaquesXPacking", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks ST_GenerarDetallesEmpaques to build package details for a whole document and
        /// returns the integer it selects. The log entry records the document id, not that result.
        /// </summary>
        public static int GenerarDetallesEmpaques(string CNet, int IdDocumento)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdDocumento", IdDocumento);
                int IdResultado = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_GenerarDetallesEmpaques", parametros).ToString());
                clsActionLog.Insert(CNet, 0, "ST_GenerarDetallesEmpaques", IdDocumento);
                return IdResultado;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the packages of one package type within a packing list. Both ids are sent as
        /// given, so -1 is passed through rather than treated as "any".
        /// </summary>
        public static DataSet ConsultarEmpaquesXEquipo(string CNet, int IdPackingList, int IdTipoEmpaque)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdPackingList", IdPackingList);
            parametros[1] = new SqlParameter("@IdTipoEmpaque", IdTipoEmpaque);

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultarEmpaquesXEquipo", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the parts inside one package, filtered by supplier. Both ids are sent as given
        /// with no sentinel handling.
        /// </summary>
        public static DataSet ConsultarPartesXEmpaque(string CNet, int IdEmpaque, int IdProveedor)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdEmpaque", IdEmpaque);
            parametros[1] = new SqlParameter("@IdProveedor", IdProveedor);

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultarPartesXEmpaque", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts or updates a package record and returns its id. int.MinValue as IdEmpaque and an
        /// empty NumeroEmpaque leave those parameters unset; NumeroEmpaque must be non-null because
        /// it is tested with Equals. Packing list, type and document are always sent.
        /// </summary>
        public static int AplicarEmpaque(string CNet, int IdEmpaque, string NumeroEmpaque, int IdPackingList, int IdTipoEmpaque, int IdDocumento)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[5];
                parametros[0] = new SqlParameter("@IdEmpaque", SqlDbType.Int);
                parametros[1] = new SqlParameter("@NumeroEmpaque", SqlDbType.VarChar);
                parametros[2] = new SqlParameter("@IdPackingList", IdPackingList);
                parametros[3] = new SqlParameter("@IdTipoEmpaque", IdTipoEmpaque);
                parametros[4] = new SqlParameter("@IdDocumento", IdDocumento);

                if (!IdEmpaque.Equals(int.MinValue))
                    parametros[0].Value = IdEmpaque;

                if (!NumeroEmpaque.Equals(string.Empty))
                    parametros[1].Value = NumeroEmpaque;

                // The scalar result replaces IdEmpaque, so a new package comes back with the id
                // the procedure assigns, and that id is what is logged.
                IdEmpaque = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarEmpaque", parametros).ToString());

                clsActionLog.Insert(CNet, 0, "ST_AplicarEmpaque", IdEmpaque);

                return IdEmpaque;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists every part in one packing list, whatever package it is in.
        /// </summary>
        public static DataSet ConsultarPartesXPackingList(string CNet, int IdPackingList)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IdPackingList", IdPackingList);

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultarPartesXPackingList", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes a package, given its type, then logs the package id. Nothing is logged if the
        /// procedure throws.
        /// </summary>
        public static void EliminarEmpaques(string CNet, int IdEmpaque, int IdTipoEmpaque)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@IdEmpaque", IdEmpaque);
                parametros[1] = new SqlParameter("@IdTipoEmpaque", IdTipoEmpaque);

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarEmpaques", parametros);

                clsActionLog.Insert(CNet, 1, "ST_EliminarEmpaques", IdEmpaque);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Inserts or updates the quantity of one part inside a package and returns the row id.
        /// Only the row id has a sentinel (int.MinValue = unset); package, part, quantity, packing
        /// list and document are always sent.
        /// </summary>
        public static int AplicarPartesXEmpaque(string CNet, int IdParteXEmpaque, int IdEmpaque, int IdParte, float CantidadUMC, int IdPackingList, int IdDocumento)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[6];
                parametros[0] = new SqlParameter("@IdParteXEmpaque", SqlDbType.Int);
                parametros[1] = new SqlParameter("@IdEmpaque", IdEmpaque);
                parametros[2] = new SqlParameter("@IdParte", IdParte);
                parametros[3] = new SqlParameter("@CantidadUMC", CantidadUMC);
                parametros[4] = new SqlParameter("@IdPackingList", IdPackingList);
                parametros[5] = new SqlParameter("@IdDocumento", IdDocumento);

                if (!IdParteXEmpaque.Equals(int.MinValue))
                    parametros[0].Value = IdParteXEmpaque;

                IdParteXEmpaque = int.Parse(SqlHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_AplicarPartesXEmpaque", parametros).ToString());

                clsActionLog.Insert(CNet, 0, "ST_AplicarPartesXEmpaque", IdParteXEmpaque);

                return IdParteXEmpaque;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes one part-in-package row by id and logs that id after the delete succeeds.
        /// </summary>
        public static void EliminarParteXEmpaque(string CNet, int IdParteXEmpaque)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdParteXEmpaque", IdParteXEmpaque);

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarParteXEmpaque", parametros);

                clsActionLog.Insert(CNet, 1, "ST_EliminarParteXEmpaque", IdParteXEmpaque);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the parts of a document that are not yet in any package. The parameter array is
        /// built inside the try here, so construction errors are also rethrown.
        /// </summary>
        public static DataSet ConsultarPartesSinEmpaque(string CNet, int IdDocumento)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdDocumento", IdDocumento);

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultarPartesSinEmpaque", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarEmpaquesVacios(string CNet, int IdPackingList, int IdTipoEmpaque)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdPackingList", IdPackingList);
            parametros[1] = new SqlParameter("@IdTipoEmpaque", SqlDbType.Int);

            if (!IdTipoEmpaque.Equals(-1))
                parametros[1].Value = IdTipoEmpaque;

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultarEmpaquesVacios", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads print data for a transport document and shapes the tables for a report. The first
        /// four tables are renamed, then the first character of the Reporte column in the first row
        /// selects a layout: "O" computes equipment volumes, "R" reformats the departure date, and
        /// "A" copies up to three routing codes into the header. Any other first character leaves
        /// the tables as renamed. The result must contain a Reporte row and enough tables for the
        /// chosen layout, or the indexing throws.
        /// </summary>
        public static DataSet ConsultarDatosImpresion(string cNet, int idDocumentoTransporte, int idUbicacionEmbarcador, int idUbicacionReceptor, string culture)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[4];
                parametros[0] = new SqlParameter("@idDocumentoTransporte", idDocumentoTransporte);
                parametros[1] = new SqlParameter("@idUbicacionEmbarcador", idUbicacionEmbarcador);
                parametros[2] = new SqlParameter("@idUbicacionReceptor", idUbicacionReceptor);
                parametros[3] = new SqlParameter("@culture", culture);

                DataSet result = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionDocumentoTransporte", parametros);

                // Later code looks tables up by these names, so the renaming must come before any
                // by-name access. Each case below also relies on the table count: "O" and "A" read
                // index 4.
                result.Tables[0].TableName = "Reporte";
                result.Tables[1].TableName = "Encabezado";
                result.Tables[2].TableName = "Equipos";
                result.Tables[3].TableName = "Cargos";

                double volumenTotal;
                double alto = 0;
                double largo = 0;
                double ancho = 0;
                string[] volumen;
                // Only the first character of the first row matters. For example, "Ocean" picks
                // the "O" case, "Road" picks "R", and an empty value makes Substring throw.
                string TipoTransporte_Carrier = ((DataTable)result.Tables["Reporte"]).Rows[0]["Reporte"].ToString().Substring(0, 1);

                switch (TipoTransporte_Carrier)
                {
                    case "O":
                        // The fifth table becomes Empaques, while Equipos stays as the equipment
                        // table whose Volumen column is overwritten in the loop.
                        result.Tables[4].TableName = "Empaques";

                        volumenTotal = 0;
                        alto = 0;
                        largo = 0;
                        ancho = 0;

                        volumen = new string[3];

                        // idPackingList is never reassigned, so the test inside the loop always
                        // compares "0" with the first equipment row's IdPackingList. When that
                        // first row's value is "0", no row's volume is recomputed and every row
                        // gets the running value, which starts at 0.
                        string idPackingList = "0";

                        foreach (DataRow equipoRow in ((DataTable)result.Tables["Equipos"]).Rows)
                        {
                            if (idPackingList != ((DataTable)result.Tables["Equipos"]).Rows[0]["IdPackingList"].ToString())
                            {
                                // An empty Volumen text keeps the previous row's computed total,
                                // so that row is written with the last volume seen. volumenTotal
                                // is reset to 0 only once, before the loop.
                                if (!equipoRow["Volumen"].ToString().Equals(string.Empty))
                                {
                                    // The text is split on the capital letter X into at most three
                                    // parts, each parsed as a float. For example, "2X3.5X4" gives
                                    // 2, 3.5 and 4, so the volume is 28. An empty part counts as
                                    // 0, so "2XX4" yields 0. Parsing uses the current culture's
                                    // number format.
                                    volumen = equipoRow["Volumen"].ToString().Split(new char[] { Convert.ToChar("X") }, 3);
                                    if (volumen[0] != string.Empty)
                                    {
                                        alto = float.Parse(volumen[0]);
                                    }
                                    else
                                    {
                                        alto = 0;
                                    }

                                    if (volumen[1] != string.Empty)
                                    {
                                        largo = float.Parse(volumen[1]);
                                    }
                                    else
                                    {
                                        largo = 0;
                                    }

                                    if (volumen[2] != string.Empty)
                                    {
                                        ancho = float.Parse(volumen[2]);
                                    }
                                    else
                                    {
                                        ancho = 0;
                                    }

                                    // The result replaces the Volumen text in the row. From here
                                    // on, the column holds a number rather than the original
                                    // "AxBxC" string.
                                    volumenTotal = alto * largo * ancho;
                                }
                            }
                            equipoRow["Volumen"] = volumenTotal;
                        }

                        break;
                    // For "R", the third table is renamed to Empaques. No Equipos table then
                    // remains, and the departure date in the header is reformatted.
                    case "R":
                        result.Tables[2].TableName = "Empaques";

                        ((DataTable)result.Tables["Encabezado"]).Rows[0]["FechaSalida"] = Convert.ToDateTime(((DataTable)result.Tables["Encabezado"]).Rows[0]["FechaSalida"].ToString()).ToString("D");

                        break;
                    // For "A", tables are renamed for the air layout, and up to three routing
                    // codes from Vias are copied into the header columns IATADestino1,
                    // IATADestino2 and IATADestino3.
                    case "A":
                        result.Tables[2].TableName = "Empaques";
                        result.Tables[3].TableName = "CargosExtra";
                        result.Tables[4].TableName = "Vias";
                        // The loop stops at three rows even when Vias has more. For example, with
                        // five routes only the first three codes reach the header, and with one
                        // route only IATADestino1 is filled.
                        for (int i = 0; i < ((DataTable)result.Tables["Vias"]).Rows.Count && i < 3; i++)
                        {
                            ((DataTable)result.Tables["Encabezado"]).Rows[0]["IATADestino" + Convert.ToString(i + 1)] = ((DataTable)result.Tables["Vias"]).Rows[i]["IATA"];
                        }
                        break;
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads print data for one packing list. It folds the order, invoice and release numbers
        /// into comma-joined header columns and drops those three tables. The packageIdentifier
        /// flag selects a procedure variant that also returns a seventh table, named
        /// Identificadores. The result must have at least six tables, plus the seventh when the
        /// flag is set, or the renaming throws.
        /// </summary>
        public static DataSet ConsultarDatosImpresionPackingList(string cNet, int idPackingList, string culture, bool packageIdentifier)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@idPackingList", idPackingList);
                parametros[1] = new SqlParameter("@culture", culture);

                DataSet result;
                // false selects the standard procedure and true the package-identifier variant.
                // Both take the same two parameters.
                if (packageIdentifier.Equals(false))
                    result = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionPackingList", parametros);
                else
                    result = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionPackingListPackageIdentifier", parametros);

                result.Tables[0].TableName = "DocumentoTransporte";
                result.Tables[1].TableName = "Encabezado";
                result.Tables[2].TableName = "Detalles";
                result.Tables[3].TableName = "Orden";
                result.Tables[4].TableName = "Factura";
                result.Tables[5].TableName = "Release";

                if (packageIdentifier.Equals(true))
                    result.Tables[6].TableName = "Identificadores";


                DataTable dtEncabezado = result.Tables["Encabezado"];
                // These three text columns are added to the header and receive the joined numbers.
                // The header table must not already have columns with these names, or Add throws.
                dtEncabezado.Columns.Add(new DataColumn("Orden", typeof(string)));
                dtEncabezado.Columns.Add(new DataColumn("Factura", typeof(string)));
                dtEncabezado.Columns.Add(new DataColumn("Release", typeof(string)));
                string valor = string.Empty;

                DataRow row;

                // Every order row's Number is appended with a trailing comma. For example, rows
                // "PO1" and "PO2" build "PO1,PO2,", and the next step trims that to "PO1,PO2".
                foreach (DataRow li in result.Tables[3].Rows)
                {
                    row = li;
                    valor += row["Number"].ToString() + ",";
                }

                // Only one trailing comma is removed. With no rows, valor stays empty and the
                // header gets an empty string.
                if (valor.EndsWith(","))
                    valor = valor.Substring(0, valor.Length - 1);

                // Only the first header row receives the joined text. An empty header table is
                // skipped, so nothing throws when there is no header.
                if (dtEncabezado.Rows.Count > 0)
                    dtEncabezado.Rows[0]["Orden"] = valor;

                // valor is reset before each table so the invoice and release lists don't
                // accumulate the previous numbers.
                valor = string.Empty;

                foreach (DataRow li in result.Tables[4].Rows)
                {
                    row = li;
                    valor += row["Number"].ToString() + ",";
                }

                if (valor.EndsWith(","))
                    valor = valor.Substring(0, valor.Length - 1);

                if (dtEncabezado.Rows.Count > 0)
                    dtEncabezado.Rows[0]["Factura"] = valor;

                valor = string.Empty;

                foreach (DataRow li in result.Tables[5].Rows)
                {
                    row = li;
                    valor += row["Number"].ToString() + ",";
                }

                if (valor.EndsWith(","))
                    valor = valor.Substring(0, valor.Length - 1);

                if (dtEncabezado.Rows.Count > 0)
                    dtEncabezado.Rows[0]["Release"] = valor;

                // The three source tables are removed by name after their numbers are folded into
                // the header. The caller therefore sees DocumentoTransporte, Encabezado and
                // Detalles, plus Identificadores when requested.
                result.Tables.Remove("Orden");
                result.Tables.Remove("Factura");
                result.Tables.Remove("Release");

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the shippers linked to a document using a list encoded in one string, in the
        /// format ST_AplicarEmbarcadoresXDocumentoTransporte expects. The document id is logged
        /// after success.
        /// </summary>
        public static void AplicarEmbarcadoresXDocumentoTransporte(string CNet, int idDocumentoTransporte, string embarcadores)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@idDocumentoTransporte", idDocumentoTransporte);
                parametros[1] = new SqlParameter("@embarcadores", embarcadores);


                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarEmbarcadoresXDocumentoTransporte", parametros);

                clsActionLog.Insert(CNet, 0, "ST_AplicarEmbarcadoresXDocumentoTransporte", idDocumentoTransporte);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns only the first table of the shipper query for a document.
        /// </summary>
        public static System.Data.DataTable ConsultarEmbarcadores(string cNet, int idDocumentoTransporte)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@idDocumentoTransporte", idDocumentoTransporte);


                DataSet result = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarEmbarcadoresXDocumentoTransporte", parametros);

                return result.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static System.Data.DataTable ConsultarUbicacionesDestinoXDocumentoTransporte(string cNet, int idDocumentoTransporte, string culture, Boolean pendienteRecibir)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@idDocumentoTransporte", idDocumentoTransporte);
                parametros[1] = new SqlParameter("@culture", culture);
                parametros[1] = new SqlParameter("@recibida", !pendienteRecibir);

                DataSet result = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarUbicacionesDestinoXDocumentoTransporte", parametros);

                return result.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Lists the guides linked to one invoice id. The id is sent as given.
        /// </summary>
        public static System.Data.DataSet ConsultarGuiasXFactura(string CNet, int IdFactura)
        {
            SqlParameter[] parametros = new SqlParameter[1];
            parametros[0] = new SqlParameter("@IdFactura", IdFactura);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarGuiasXFactura", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarPlantillas(string CNet, int IdTipoTransporte, int IdEmbarcador, int IdReceptor, int IdProveedorTransporte, int IdOrigen, int IdDestino, String Parte, bool ArribanHoy, int Estatus, string culture, int IdEquipo, int TipoOperacion, string Factura, bool Activo, int IdCarrier, int idCompania, string Orden, string release, string FechaSalidaIni, string FechaSalidaFin, string FechaETAIni, string FechaETAFin
                                          )
        {
            SqlParameter[] parametros = new SqlParameter[22];
            parametros[0] = new SqlParameter("@IdTipoTransporte", SqlDbType.Int);
            parametros[1] = new SqlParameter("@IdEmbarcador", SqlDbType.Int);
            parametros[2] = new SqlParameter("@IdReceptor", SqlDbType.Int);
            parametros[3] = new SqlParameter("@IdTransportista", SqlDbType.Int);
            parametros[4] = new SqlParameter("@IdOrigen", SqlDbType.Int);
            parametros[5] = new SqlParameter("@IdDestino", SqlDbType.Int);
            parametros[6] = new SqlParameter("@Parte", SqlDbType.VarChar);
            parametros[7] = new SqlParameter("@ArribanHoy", SqlDbType.Bit);
            parametros[8] = new SqlParameter("@Estatus", SqlDbType.Int);
            parametros[9] = new SqlParameter("@culture", SqlDbType.VarChar);
            parametros[10] = new SqlParameter("@IdEquipo", SqlDbType.Int);
            parametros[11] = new SqlParameter("@TipoOperacion", SqlDbType.Int);
            parametros[12] = new SqlParameter("@Factura", SqlDbType.VarChar);
            parametros[13] = new SqlParameter("@Activo", Activo);
            parametros[14] = new SqlParameter("@IdCarrier", SqlDbType.Int);
            parametros[15] = new SqlParameter("@idCompania", idCompania);
            parametros[16] = new SqlParameter("@Orden", SqlDbType.VarChar);
            parametros[17] = new SqlParameter("@FechaSalidaIni", SqlDbType.VarChar);
            parametros[18] = new SqlParameter("@FechaSalidaFin", SqlDbType.VarChar);
            parametros[19] = new SqlParameter("@FechaETAIni", SqlDbType.VarChar);
            parametros[20] = new SqlParameter("@FechaETAFin", SqlDbType.VarChar);
            parametros[21] = new SqlParameter("@Release", SqlDbType.VarChar);

            if (!Orden.Equals(string.Empty))
                parametros[16].Value = Orden;

            if (!FechaSalidaIni.Equals(string.Empty))
                parametros[17].Value = FechaSalidaIni;

            if (!FechaSalidaFin.Equals(string.Empty))
                parametros[18].Value = FechaSalidaFin;

            if (!FechaETAIni.Equals(string.Empty))
                parametros[19].Value = FechaETAIni;

            if (!FechaETAFin.Equals(string.Empty))
                parametros[20].Value = FechaETAFin;

            if (!IdTipoTransporte.Equals(-1))
                parametros[0].Value = IdTipoTransporte;

            if (!IdEmbarcador.Equals(-1))
                parametros[1].Value = IdEmbarcador;

            if (!IdReceptor.Equals(-1))
                parametros[2].Value = IdReceptor;

            if (!IdProveedorTransporte.Equals(-1))
                parametros[3].Value = IdProveedorTransporte;

            if (!IdOrigen.Equals(-1))
                parametros[4].Value = IdOrigen;

            if (!IdDestino.Equals(-1))
                parametros[5].Value = IdDestino;

            if (!Parte.Equals(string.Empty))
                parametros[6].Value = Parte;

            if (!ArribanHoy.Equals(null))
                parametros[7].Value = ArribanHoy;

            if (!Estatus.Equals(-1))
                parametros[8].Value = Estatus;

            if (!culture.Equals(string.Empty))
                parametros[9].Value = culture;

            if (!IdEquipo.Equals(-1))
                parametros[10].Value = IdEquipo;

            if (!TipoOperacion.Equals(-1))
                parametros[11].Value = TipoOperacion;

            if (!Factura.Equals(string.Empty))
                parametros[12].Value = Factura;

            if (!IdCarrier.Equals(-1))
                parametros[14].Value = IdCarrier;

            if (release != string.Empty)
                parametros[21].Value = release;

            try
            {
                DataSet Plantillas = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarPlantillasDocumentosTransporte", parametros);

                // Deduplication runs on the DataSet returned by the procedure and changes its
                // first table in place before returning it.
                return EliminarPlantillasRepetidas(Plantillas);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes rows from the first table whose seven key columns match the previous kept row
        /// after trimming, so only runs of adjacent duplicates are collapsed. For example, keys A,
        /// A, B, A keep the first A, B and the last A. The result depends on the row order the
        /// procedure returns. The table must have all seven named columns.
        /// </summary>
        private static DataSet EliminarPlantillasRepetidas(DataSet dsDocumentos)
        {
            // The comparison keys start empty, so a first row whose seven columns are all blank or
            // whitespace counts as a duplicate and is removed.
            string tipotransporte = "";
            string ubicacionFinal = "";
            string provedorTransporte = "";
            string carrier = "";
            string embarcador = "";
            string destino = "";
            string origen = "";

            for (int i = 0; i < dsDocumentos.Tables[0].Rows.Count; i++)
            {
                if (dsDocumentos.Tables[0].Rows[i]["TipoTransporte"].ToString().Trim() == tipotransporte.Trim()
                    && dsDocumentos.Tables[0].Rows[i]["Origen"].ToString().Trim() == origen.Trim()
                    && dsDocumentos.Tables[0].Rows[i]["Destino"].ToString().Trim() == destino.Trim()
                    && dsDocumentos.Tables[0].Rows[i]["UbicacionFinal"].ToString().Trim() == ubicacionFinal.Trim()
                    && dsDocumentos.Tables[0].Rows[i]["ProveedorTransporte"].ToString().Trim() == provedorTransporte.Trim()
                    && dsDocumentos.Tables[0].Rows[i]["Carrier"].ToString().Trim() == carrier.Trim()
                    && dsDocumentos.Tables[0].Rows[i]["IdEmbarcador"].ToString().Trim() == embarcador.Trim()
                    )
                {
                    try
                    {
                        // After RemoveAt the next row shifts into index i. Stepping i back one
                        // makes the loop's i++ land on that shifted row, and continue skips
                        // updating the keys, so the kept row stays the reference.
                        dsDocumentos.Tables[0].Rows.RemoveAt(i);
                        i = i - 1;

                        continue;
                    }
                    catch
                    {
                    }
                }

                try
                {
                    // The keys are updated only for rows that are kept. Each new row is therefore
                    // compared with the last surviving row, not with the last row examined.
                    tipotransporte = dsDocumentos.Tables[0].Rows[i]["TipoTransporte"].ToString().Trim();
                    origen = dsDocumentos.Tables[0].Rows[i]["Origen"].ToString().Trim();
                    destino = dsDocumentos.Tables[0].Rows[i]["Destino"].ToString().Trim();
                    ubicacionFinal = dsDocumentos.Tables[0].Rows[i]["UbicacionFinal"].ToString().Trim();
                    provedorTransporte = dsDocumentos.Tables[0].Rows[i]["ProveedorTransporte"].ToString().Trim();
                    carrier = dsDocumentos.Tables[0].Rows[i]["Carrier"].ToString().Trim();
                    embarcador = dsDocumentos.Tables[0].Rows[i]["IdEmbarcador"].ToString().Trim();
                }
                catch
                {
                }


            }
            return dsDocumentos;
        }

        /// <summary>
        /// Reads shipping-instruction print data for a document and company, naming the four result
        /// tables so a report can bind to them by name. The procedure must return at least four
        /// tables.
        /// </summary>
        public static DataSet ConsultarDatosImpresionInstruccionesEmbarque(string cNet, int idDocumentoTransporte, int idCompania, string culture)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];
                parametros[0] = new SqlParameter("@idDocumentoTransporte", idDocumentoTransporte);
                parametros[1] = new SqlParameter("@idCompania", idCompania);
                parametros[2] = new SqlParameter("@culture", culture);
                DataSet result = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionInstruccionesEmbarque", parametros);

                result.Tables[0].TableName = "Encabezado";
                result.Tables[1].TableName = "PerfilesAduaneros";
                result.Tables[2].TableName = "Equipos";
                result.Tables[3].TableName = "Facturas";
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads BL data for one cargo release and names the five result tables Shippers,
        /// Receivers, Location, TransportSupplier and CargoRelease, in that order.
        /// </summary>
        public static DataSet ConsultarDatosBLCargoRelease(string cNet, int idCargoRelease)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@idCargoRelease", idCargoRelease);
                DataSet result = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarInfoBLCargoRelease", parametros);

                result.Tables[0].TableName = "Shippers";
                result.Tables[1].TableName = "Receivers";
                result.Tables[2].TableName = "Location";
                result.Tables[3].TableName = "TransportSupplier";
                result.Tables[4].TableName = "CargoRelease";

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Replaces the receivers linked to a document from a list encoded in one string, then logs
        /// the document id.
        /// </summary>
        public static void AplicarReceptoresXDocumentoTransporte(string CNet, int idDocumentoTransporte, string receptores)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@idDocumentoTransporte", idDocumentoTransporte);
                parametros[1] = new SqlParameter("@receptores", receptores);


                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarReceptoresXDocumentoTransporte", parametros);

                clsActionLog.Insert(CNet, 0, "ST_AplicarReceptoresXDocumentoTransporte", idDocumentoTransporte);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns only the first table of the receiver query for a document.
        /// </summary>
        public static System.Data.DataTable ConsultarReceptores(string cNet, int idDocumentoTransporte)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@idDocumentoTransporte", idDocumentoTransporte);


                DataSet result = SqlHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarReceptoresXDocumentoTransporte", parametros);

                return result.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Writes the prepaid and collect totals of a document directly, with no sentinel handling,
        /// so float.MinValue would be sent as a number here.
        /// </summary>
        public static void ActualizarTotalPrepaidCollect(string CNet, int idDocumentoTransporte, float totalPrepaid, float totalCollect)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];
                parametros[0] = new SqlParameter("@IdDocumentoTransporte", idDocumentoTransporte);
                parametros[1] = new SqlParameter("@totalPrepaid", totalPrepaid);
                parametros[2] = new SqlParameter("@totalCollect", totalCollect);
               

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_ActualizarTotalPrepaidCollect", parametros);

                clsActionLog.Insert(CNet, 3, "ST_ActualizarTotalPrepaidCollect", idDocumentoTransporte);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Picks a reception mode for a document from its first pending destination location: it
        /// returns 0 when that row's YMS column prints as "True", and 1 otherwise. For example, YMS
        /// True and WMS True give 0, WMS True alone gives 1, and YMS True alone gives 0. Both flags
        /// false, or no rows, give 1. Only the first row is examined.
        /// </summary>
        public static int DeterminarRecepcion(string cNet, int idDocumentoTransporte, string culture)
        {
            try
            {
                DataTable dtUbicacionesDestino = ConsultarUbicacionesDestinoXDocumentoTransporte(cNet, idDocumentoTransporte, culture, true);
                if (dtUbicacionesDestino.Rows.Count > 0)
                {
                    // The checks compare the column's text with "True", which is how a boolean
                    // value prints. A null (DBNull) prints as an empty string and counts as false.
                    if (dtUbicacionesDestino.Rows[0]["YMS"].ToString() == "True" && dtUbicacionesDestino.Rows[0]["WMS"].ToString() == "True")
                        return 0;
                    else if (dtUbicacionesDestino.Rows[0]["WMS"].ToString() == "True")
                        return 1;
                    else if (dtUbicacionesDestino.Rows[0]["YMS"].ToString() == "True")
                        return 0;
                    else
                        return 1;
                }
                else
                    return 1;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarCargosXCotizacion(string CNet, int IdCotizacion, string culture)
        {
            SqlParameter[] parametros = new SqlParameter[2];
            parametros[0] = new SqlParameter("@IdCotizacion", IdCotizacion);
            parametros[1] = new SqlParameter("@culture", culture);
            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarCargosXDocumento", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ImportarCargosExtraXTabulador(string CNet, int idTabulador, int IdEquipment, int idBL, DateTime blDate, int IdPackingList, float tipoCambio, int idMonedaTabulador)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[7];
                parametros[0] = new SqlParameter("@IdQuotation", idTabulador);
                parametros[1] = new SqlParameter("@IdBL", idBL);
                parametros[2] = new SqlParameter("@IdEquipment", IdEquipment);
                parametros[3] = new SqlParameter("@BlDate", blDate);
                parametros[4] = new SqlParameter("@IdPackingList", IdPackingList);
                parametros[5] = new SqlParameter("@tipoCambio", tipoCambio);
                parametros[6] = new SqlParameter("@idMonedaTabulador", idMonedaTabulador);

                DataSet result = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ImportarCargosExtraXTabuladorNew", parametros);

                clsActionLog.Insert(CNet, 2, "ST_ImportarCargosExtraXTabuladorNew, IdPackingList=" + IdPackingList.ToString(), -1);
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }



        /// <summary>
        /// Returns true when the document has at least one packing list with the given payment
        /// type, judged by whether the procedure's first table has any rows.
        /// </summary>
        public static bool IsPackingListTipoPago(string CNet, int idDocumentoTransporte, string tipoPago)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@IdDocumentoTransporte", idDocumentoTransporte);
                parametros[1] = new SqlParameter("@TipoPago", tipoPago);
                DataTable packingListXTipoPago = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarPackingListPorTipoPago", parametros).Tables[0];

                if (packingListXTipoPago.Rows.Count>0)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes the extra charges tied to one packing list of a document, then logs both ids
        /// inside the log text with -1 as the record id.
        /// </summary>
        public static void EliminiarCargosExtraXEquipo(string CNet, int IdDocumentoTransporte, int IdPackingList)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumentoTransporte);
                parametros[1] = new SqlParameter("@IdPackingList", IdPackingList);
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminiarCargosExtraXEquipo", parametros);

                clsActionLog.Insert(CNet, 1, "ST_EliminiarCargosExtraXEquipo, IdDocumentoTransporte=" + IdDocumentoTransporte.ToString() + " IdPackingList=" + IdPackingList.ToString(), -1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Sets the route-accepted flag of a document to the given value and logs the document id.
        /// </summary>
        public static void ActualizarDocumentoTransporteRutaAceptada(string CNet, int IdDocumentoTransporte, bool Aceptada)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumentoTransporte);
                parametros[1] = new SqlParameter("@Aceptada", Aceptada);

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_ActualizarDocumentoTransporteRutaAceptada", parametros);

                clsActionLog.Insert(CNet, 3, "ST_ActualizarDocumentoTransporteRutaAceptada", IdDocumentoTransporte);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the route-accepted flag from the first result row. Equals(true) on the boxed
        /// column value is true only for an actual boolean true, so DBNull or false give false, and
        /// no rows also gives false.
        /// </summary>
        public static bool ConsultarDocumentoTransporteRutaAceptada(string CNet, int IdDocumentoTransporte)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdDocumentoTransporte", IdDocumentoTransporte);

                DataTable resultados = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDocumentoTransporteRutaAceptada", parametros).Tables[0];

                if (resultados.Rows.Count > 0)
                {
                    if (resultados.Rows[0]["RutaAceptada"].Equals(true))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }


            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Asks ST_ActualizaFleteEstimado to recompute the estimated freight of one packing list,
        /// then logs the packing-list id.
        /// </summary>
        public static void ActualizaFleteEstimado(string CNet, int idPackingList)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@idPackingList", idPackingList);

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_ActualizaFleteEstimado", parametros);

                clsActionLog.Insert(CNet, 3, "ST_ActualizaFleteEstimado", idPackingList);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns true when the document has at least one invoice-service link row. Zero rows
        /// means it is not tied to an SCM invoice.
        /// </summary>
        public static bool IsTransportDocumentRelatedToSCMInvoice(string CNet, int idTransportDocument)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@idDocumentoTransporte", idTransportDocument);
                DataTable dt = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarRelDetalleFacturaServicioDocumento", parametros).Tables[0];

                return dt.Rows.Count > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads master BLs filtered by transport type, company and route. Each filter is sent only
        /// when positive, so 0 or -1 drop it. Array slots follow the parameter names, not the
        /// argument order: the company sits at index 1 and the route at index 2.
        /// </summary>
        public static DataSet ConsultarBLMaster(string CNet, int idTipoTransporte, int idRutaLogistica, int idCompañia)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[3];
                parametros[0] = new SqlParameter("@IdTransportType", SqlDbType.Int);
                parametros[1] = new SqlParameter("@IdCompany", SqlDbType.Int);
                parametros[2] = new SqlParameter("@IdLogisticRoute", SqlDbType.Int);

                if (idTipoTransporte > 0)
                    parametros[0].Value = idTipoTransporte;

                if (idCompañia > 0)
                    parametros[1].Value = idCompañia;

                if(idRutaLogistica>0)
                    parametros[2].Value = idRutaLogistica;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarBLMaster", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarBLMastersDisponibles(string CNet, int idTipoTransporte, int idRutaLogistica, int idCompañia, int idBL, int idCarrier)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[5];
                parametros[0] = new SqlParameter("@IdTransportType", SqlDbType.Int);
                parametros[1] = new SqlParameter("@IdCompany", SqlDbType.Int);
                parametros[2] = new SqlParameter("@IdLogisticRoute", SqlDbType.Int);
                parametros[3] = new SqlParameter("@IdBL", SqlDbType.Int);
                parametros[4] = new SqlParameter("@IdCarrier", SqlDbType.Int);

                if (idTipoTransporte > 0)
                    parametros[0].Value = idTipoTransporte;

                if (idCompañia > 0)
                    parametros[1].Value = idCompañia;

                if (idRutaLogistica > 0)
                    parametros[2].Value = idRutaLogistica;

                if (idBL > 0)
                    parametros[3].Value = idBL;

                if (idCarrier > 0)
                    parametros[4].Value = idCarrier;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarBLMastersDisponibles", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Links a BL to a master BL. Either id is left unset when not positive. The log text
        /// carries both ids, with -1 as the record id.
        /// </summary>
        public static void AplicarRelBLMaster(string CNet, int idBLMaster, int idBL)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[2];
                parametros[0] = new SqlParameter("@IdBLMaster", SqlDbType.Int);
                parametros[1] = new SqlParameter("@IdBL", SqlDbType.Int);

                if (idBLMaster > 0)
                    parametros[0].Value = idBLMaster;

                if (idBL > 0)
                    parametros[1].Value = idBL;

                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_AplicarRelBLMaster", parametros);

                clsActionLog.Insert(CNet, 2, "ST_AplicarRelBLMaster, IdBLMaster=" + idBLMaster.ToString() + ", IdBL=" + idBL.ToString(), -1);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarMastersXBL(string CNet, int idBL)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdBL", SqlDbType.Int);

                if (idBL > 0)
                    parametros[0].Value = idBL;

                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarMastersXBL", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the Resultado value from the first row of the reception check for a BL. Callers
        /// pass the BL id first and the connection string second, the reverse of the other methods.
        /// An empty result table makes Rows[0] throw, and a non-integer Resultado makes int.Parse
        /// throw.
        /// </summary>
        public static int ExistenciaRecepcionesBL(int idBL, string CNet)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdBL", idBL);
                DataTable dtresultado = SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarExistenciaRecepcionesBL", parametros).Tables[0];
                return int.Parse(dtresultado.Rows[0]["Resultado"].ToString());
            }
            catch (Exception ex )
            {
                throw ex;
            }
        }

        /// <summary>
        /// Removes the BL record through ST_EliminarInfoBL and logs its id. DeleteBLL calls this
        /// only after every packing list of the BL has been deleted.
        /// </summary>
        public static void EliminarBL(string CNet, int idBL)
        {
            try
            {
                SqlParameter[] parametros = new SqlParameter[1];
                parametros[0] = new SqlParameter("@IdBL", idBL);
                SqlHelper.ExecuteNonQuery(CNet, CommandType.StoredProcedure, "ST_EliminarInfoBL", parametros);

                clsActionLog.Insert(CNet, 1, "ST_EliminarInfoBL", idBL);
            }
            catch (Exception)
            {
                throw;
            }
        }

        /// <summary>
        /// Deletes a BL only when the reception check returns 0, and returns that check value in
        /// every case, so a non-zero result tells the caller nothing was deleted. The steps run in
        /// order: check receptions, delete each packing list found by
        /// ConsultarPackingListXDocumento, then delete the BL. Each step is a separate database
        /// call with its own log entry.
        /// </summary>
        public static int DeleteBLL(string CNet, int idBL, string culture)
        {
            try
            {
                int resultado = ExistenciaRecepcionesBL(idBL, CNet);

                if (resultado == 0)
                {
                    // The BL id is used as the transport-document id for the packing-list lookup.
                    // Each row's IdPackingList text is parsed and deleted one at a time before the
                    // BL itself is removed.
                    DataTable packingList = ConsultarPackingListXDocumento(CNet, idBL, culture).Tables[0];

                    foreach (DataRow pl in packingList.Rows)
                    {
                        EliminarPackingList(CNet, int.Parse(pl["IdPackingList"].ToString()));
                    }

                    EliminarBL(CNet, idBL);
                }


                return resultado;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public static DataSet ConsultarMaster(string CNet, string master, string culture, int idCompania, int idTransportista, int idProveedor)
        {
            SqlParameter[] parametros = new SqlParameter[5];
            parametros[0] = new SqlParameter("@Master", master);
            parametros[1] = new SqlParameter("@culture", culture);
            parametros[2] = new SqlParameter("@idCompania", idCompania);
            parametros[3] = new SqlParameter("@idTransportista", SqlDbType.Int);
            parametros[4] = new SqlParameter("@IdProveedor", SqlDbType.Int);

            if (idTransportista != -1)
                parametros[3].Value = idTransportista;

            if (idProveedor > 0)
                parametros[4].Value = idProveedor;

            try
            {
                return SqlHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDocumentosTransporteXMaster", parametros);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

    }
}
