/*
 * Wraps purchase-order stored procedures in static methods that share one pattern: build a
 * SqlParameter array, give each parameter a value only when its argument differs from a "nothing
 * given" marker, then hand the array to DataSetHelper with CommandType.StoredProcedure. The marker
 * depends on the argument: int.MinValue for most ids, 0, -1 or the text "-1" for others,
 * string.Empty for most text, and null for nullable values. Searches return the DataSet the
 * procedure produces. Saves and deletes use ExecuteScalar or ExecuteNonQuery and then record the
 * affected id through clsActionLog.Insert. The connection string comes either from the caller's
 * CNet/cNet argument or from ApplicationSettings.ConnectionString, depending on the method.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace MELTEMEX.SupplyTrack.Clases
{
    /// <summary>
    /// All members are static and the class declares no fields, so calls share nothing but the
    /// database and the connection string each one receives.
    /// </summary>
    public class clsOrdenesCompra
    {
        /// <summary>
        /// Empty constructor; no member reads instance state, so creating an instance has no effect
        /// on any call.
        /// </summary>
        public clsOrdenesCompra()
        {
        }

        /// <summary>
        /// Runs the main purchase-order search on the application connection string. Each argument
        /// maps to one of 29 parameters of ST_MotorBusquedaOrdenCompra. An argument equal to its
        /// marker leaves that parameter without a value. The markers are int.MinValue for most ids,
        /// -1 for the cost-center, ledger and petitioner ids, "-1" for ModoCreacion, string.Empty
        /// for most text, and null for saldo and Service. IdUbicacionDestino is skipped unless it
        /// is above zero.
        /// </summary>
        public static DataSet ConsultaOrdenCompra(int IdProveedor, string IdComprador,
                                                  string TipoOrden, int IdUnidadN, string numeroOrden,
                                                  string strFecOrdenIni, string strFecOrdenFin,
                                                  string strFecEntregaIni, string strFecEntregaFin,
                                                  string strCulture,
                                                  string strParteProv, string strPartePlanta, int intIdCompania, bool Activo, int Compra, string ModoCreacion,
                                                  int IdUbicacionCompania, bool? saldo, string releaseNumber, bool? Service, string Requisition,
                                                  int idCostCenter, int idLedgerAccount, int idSubLedgerAccount, int idPetitioner, string area, string petitioner, int IdUbicacionDestino,
                                                  string Flexfield)
        {
            try
            {
                // The array length must be one more than the highest index used (28). Adding a
                // filter means growing the array, creating the parameter at the new index and
                // adding its guard.
                SqlParameter[] param = new SqlParameter[29];

                param[0] = new SqlParameter("@IdProveedor", SqlDbType.Int);
                param[1] = new SqlParameter("@IdComprador", SqlDbType.VarChar);
                param[2] = new SqlParameter("@TipoOrden", SqlDbType.VarChar);
                param[3] = new SqlParameter("@IdUnidadN", SqlDbType.Int);
                param[4] = new SqlParameter("@numeroOrden", SqlDbType.VarChar);
                param[5] = new SqlParameter("@FecOrdenIni", SqlDbType.VarChar);
                param[6] = new SqlParameter("@FecOrdenFin", SqlDbType.VarChar);
                param[7] = new SqlParameter("@FecEntregaIni", SqlDbType.VarChar);
                param[8] = new SqlParameter("@FecEntregaFin", SqlDbType.VarChar);
                param[9] = new SqlParameter("@Culture", SqlDbType.Char);
                param[10] = new SqlParameter("@NumParteProv", SqlDbType.VarChar);
                param[11] = new SqlParameter("@NumPartePlanta", SqlDbType.VarChar);
                param[12] = new SqlParameter("@IdCompania", SqlDbType.Int);
                param[13] = new SqlParameter("@Activo", SqlDbType.Bit); 
                param[14] = new SqlParameter("@Compra", SqlDbType.Int);
                param[15] = new SqlParameter("@ModoCreacion", SqlDbType.VarChar);
                param[16] = new SqlParameter("@IdUbicacionCompania", SqlDbType.Int);
                param[17] = new SqlParameter("@Saldo", SqlDbType.Bit);
                param[18] = new SqlParameter("@ReleaseNumber", SqlDbType.VarChar);
                param[19] = new SqlParameter("@Service", SqlDbType.Bit);
                param[20] = new SqlParameter("@Requisition", SqlDbType.VarChar);
                param[21] = new SqlParameter("@IdCostCenter", SqlDbType.Int);
                param[22] = new SqlParameter("@IdLedgerAccount", SqlDbType.Int);
                param[23] = new SqlParameter("@IdSubLedgerAccount", SqlDbType.Int);
                param[24] = new SqlParameter("@IdPetitioner", SqlDbType.Int);
                param[25] = new SqlParameter("@Area", SqlDbType.VarChar);
                param[26] = new SqlParameter("@Solicitante", SqlDbType.VarChar);
                param[27] = new SqlParameter("@IdUbicacionDestino", SqlDbType.Int);
                param[28] = new SqlParameter("@FlexField", SqlDbType.VarChar);

                // ModoCreacion uses the text "-1" as its marker, not string.Empty, so an empty
                // string is sent as a real value. A null ModoCreacion throws
                // NullReferenceException here. The same happens for every other string argument
                // below that is checked with Equals.
                if (!ModoCreacion.Equals("-1"))
                    param[15].Value = ModoCreacion;
                // For example, IdProveedor = 15 is sent as 15, while int.MinValue leaves
                // @IdProveedor without a value. A value of 0 is not a marker here and is sent.
                if (!IdProveedor.Equals(int.MinValue))
                    param[0].Value = IdProveedor;
                if (!IdComprador.Equals(string.Empty))
                    param[1].Value = IdComprador;
                if (!TipoOrden.Equals(string.Empty))
                    param[2].Value = TipoOrden;
                if (!IdUnidadN.Equals(int.MinValue))
                    param[3].Value = IdUnidadN;
                if (!numeroOrden.Equals(string.Empty))
                    param[4].Value = numeroOrden;
                if (!strFecOrdenIni.Equals(string.Empty))
                    param[5].Value = strFecOrdenIni;
                if (!strFecOrdenFin.Equals(string.Empty))
                    param[6].Value = strFecOrdenFin;
                if (!strFecEntregaIni.Equals(string.Empty))
                    param[7].Value = strFecEntregaIni;
                if (!strFecEntregaFin.Equals(string.Empty))
                    param[8].Value = strFecEntregaFin;
                if (!strCulture.Equals(string.Empty))
                    param[9].Value = strCulture;
                if (!strParteProv.Equals(string.Empty))
                    param[10].Value = strParteProv;
                if (!strPartePlanta.Equals(string.Empty))
                    param[11].Value = strPartePlanta;
                if (!intIdCompania.Equals(int.MinValue))
                    param[12].Value = intIdCompania;
                // Activo has no marker; true or false is always sent.
                param[13].Value = Activo;
                if (!Compra.Equals(int.MinValue))
                    param[14].Value = Compra;
                if (!IdUbicacionCompania.Equals(int.MinValue))
                    param[16].Value = IdUbicacionCompania;
                // saldo only carries a value when the nullable bool has one. Assigning it stores
                // the boxed bool itself, so @Saldo receives true or false.
                if (saldo.HasValue)
                    param[17].Value = saldo;
                // This uses != rather than Equals, so a null releaseNumber passes the check and is
                // assigned as the value instead of throwing.
                if (releaseNumber != string.Empty)
                    param[18].Value = releaseNumber;
                if (Service.HasValue)
                    param[19].Value = Service;
                if (!Requisition.Equals(string.Empty))
                    param[20].Value = Requisition;
                // These four ids use -1 as their marker. Here int.MinValue is not a marker and
                // would be sent as a real value.
                if (idCostCenter != -1)
                    param[21].Value = idCostCenter;
                if (idLedgerAccount != -1)
                    param[22].Value = idLedgerAccount;
                if (idSubLedgerAccount != -1)
                    param[23].Value = idSubLedgerAccount;
                if (idPetitioner != -1)
                    param[24].Value = idPetitioner;
                if (area != string.Empty)
                    param[25].Value = area;
                if (petitioner != string.Empty)
                    param[26].Value = petitioner;
                // Only positive location ids are sent; 0 and negative values, including
                // int.MinValue, leave @IdUbicacionDestino without a value.
                if (IdUbicacionDestino > 0)
                    param[27].Value = IdUbicacionDestino;
                // IsNullOrEmpty accepts a null Flexfield, unlike the Equals checks above, and
                // leaves @FlexField without a value for both null and empty.
                if (!string.IsNullOrEmpty(Flexfield))
                    param[28].Value = Flexfield;


                // mend: through DataSetHelper (SqlHelper), which MariaDB serves, as the class's other searches run
                DataSet ds = DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_MotorBusquedaOrdenCompra", param);

                return ds;
            }

            catch (Exception f)
            {
                // The catch adds no handling: errors from building the parameters or from running
                // the procedure reach the caller.
                throw f;
            }

        }

        /// <summary>
        /// Looks up one order by id through ST_ConsultarOrdenCompraXId on the application
        /// connection string. Both values are always sent; there is no marker that means "any
        /// order".
        /// </summary>
        public static DataSet Consultar(
                                        int IdOrdenCompra, bool Activo
                                        )
        {

            try
            {
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);
                param[1] = new SqlParameter("@Activo", SqlDbType.Bit);

                param[0].Value = IdOrdenCompra;
                param[1].Value = Activo;

                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultarOrdenCompraXId", param);
            }
            catch (Exception e)
            {

                throw e;
            }

        }



        public static DataSet ConsultaProveedores(string CNet, int strCompania,bool Activo)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[2];
                param[0] = new SqlParameter("@Compania", SqlDbType.Int);
                param[1] = new SqlParameter("@Activo", System.Data.SqlDbType.Bit);

                if (!strCompania.Equals(int.MinValue))
                    param[0].Value = strCompania;

                param[1].Value = Activo;

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultaProveedor", param);

            }
            catch (Exception e)
            {

                throw e;
            }
        }
                
        /// <summary>
        /// Same parameter handling as ConsultaProveedores, but against
        /// dbo.ST_ConsultaRangoOrdenesCompra: int.MinValue skips the company, and Activo is always
        /// sent.
        /// </summary>
        public static DataSet ConsultaRangoOrdenCompra(string CNet, int strCompania,bool Activo)
        {

            try
            {
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@Compania", SqlDbType.Int);
                param[1] = new System.Data.SqlClient.SqlParameter("@Activo", System.Data.SqlDbType.Bit);

                if (!strCompania.Equals(int.MinValue))
                    param[0].Value = strCompania;

                param[1].Value = Activo;

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "dbo.ST_ConsultaRangoOrdenesCompra", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        public static DataSet ConsultaDetalleOrdenCompra(int intIdOrdenCompra)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);

                if (!intIdOrdenCompra.Equals(0))
                    param[0].Value = intIdOrdenCompra;

                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_ConsultaDetalleOrdenCompra", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Saves a provisional order line through ST_AplicaOrdenCompraProv and returns the id the
        /// procedure yields. The method has no try/catch, so failures reach the caller directly. It
        /// writes the log entry only after the id has been parsed, so a failed call leaves no log
        /// entry.
        /// </summary>
        public static int AplicaProvisional(string CNet, int IdOrdenCompraProv,
                                             string strNumOrdenProv,
                                             string strFecOrden, string IdTipoOrden,
                                             int IdProveedor, string strFecEntrega,
                                             int IdCompania, string Login,
                                             bool Activo, int IdComprador, int IdParte,
                                             float PrecioUnitario, float Cantidad, string culture)
        {

            SqlParameter[] param = new SqlParameter[14];

            param[0] = new SqlParameter("@IdOrdenCompraProv", SqlDbType.Int);
            param[1] = new SqlParameter("@OrdenCompraProv", SqlDbType.VarChar);
            param[2] = new SqlParameter("@FecOrdenCompra", SqlDbType.VarChar);
            param[3] = new SqlParameter("@IdTipoOrden", SqlDbType.VarChar);
            param[4] = new SqlParameter("@IdProveedor", SqlDbType.Int);
            param[5] = new SqlParameter("@FecEntrega", SqlDbType.VarChar);
            param[6] = new SqlParameter("@IdCompania", SqlDbType.Int);
            param[7] = new SqlParameter("@Login", SqlDbType.VarChar);
            param[8] = new SqlParameter("@Activo", SqlDbType.Bit);
            param[9] = new SqlParameter("@IdComprador", SqlDbType.Int);
            param[10] = new SqlParameter("@IdParte", SqlDbType.Int);
            param[11] = new SqlParameter("@PrecioUnitario", SqlDbType.Money);
            param[12] = new SqlParameter("@Cantidad", SqlDbType.Float);
            param[13] = new SqlParameter("@culture", SqlDbType.VarChar);


            // IdOrdenCompraProv, IdComprador and IdParte use int.MinValue as their marker, while
            // IdProveedor and IdCompania below use 0. The caller has to pass the right marker for
            // each argument.
            if (!IdOrdenCompraProv.Equals(int.MinValue))
                param[0].Value = IdOrdenCompraProv;
            if (!strNumOrdenProv.Equals(string.Empty))
                param[1].Value = strNumOrdenProv;
            if (!strFecOrden.Equals(string.Empty))
                param[2].Value = strFecOrden;
            if (!IdTipoOrden.Equals(0))
                param[3].Value = IdTipoOrden;
            if (!IdProveedor.Equals(0))
                param[4].Value = IdProveedor;
            if (!strFecEntrega.Equals(string.Empty))
                param[5].Value = strFecEntrega;
            if (!IdCompania.Equals(0))
                param[6].Value = IdCompania;
            if (!Login.Equals(string.Empty))
                param[7].Value = Login;
            if (!Activo.Equals(null))
                param[8].Value = Activo;
            if (!IdComprador.Equals(int.MinValue))
                param[9].Value = IdComprador;
            if (!IdParte.Equals(int.MinValue))
                param[10].Value = IdParte;
            param[11].Value = 0.0;
            if (!IdParte.Equals(float.MinValue))
                param[12].Value = Cantidad;
            // culture is always assigned, with no marker check, so an empty string is sent as
            // given.
            param[13].Value = culture;

            // The scalar result is converted to text and parsed as an int. A null result throws
            // NullReferenceException and non-numeric text throws FormatException, both before
            // anything is logged. The parsed id overwrites the IdOrdenCompraProv argument and
            // becomes the return value.
            IdOrdenCompraProv = int.Parse(DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure,
                                                "ST_AplicaOrdenCompraProv", param).ToString());
            // The log entry records action code 0, the procedure name and the id returned by the
            // procedure rather than the id passed in.
            clsActionLog.Insert(CNet, 0, "ST_AplicaOrdenCompraProv", IdOrdenCompraProv);
            return IdOrdenCompraProv;
        }

        /// <summary>
        /// Links a provisional order to an invoice through ST_AplicaOrdenCompraXDetFactura. The
        /// scalar result is discarded. The method logs action code 2 with IdOrdenCompraProv as
        /// passed in, and int.MinValue in either argument leaves that parameter without a value.
        /// </summary>
        public static void AplicaOrdenCompraXDetDactura(string CNet, int IdOrdenCompraProv, int IdFactura)
        {
            SqlParameter[] param = new SqlParameter[2];

            param[0] = new SqlParameter("@IdOrdenCompraProv", SqlDbType.Int);
            param[1] = new SqlParameter("@IdFactura", SqlDbType.Int);

            if (!IdOrdenCompraProv.Equals(int.MinValue))
                param[0].Value = IdOrdenCompraProv;
            if (!IdFactura.Equals(int.MinValue))
                param[1].Value = IdFactura;
            DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure,
                                                "ST_AplicaOrdenCompraXDetFactura", param);
            clsActionLog.Insert(CNet, 2, "ST_AplicaOrdenCompraXDetFactura", IdOrdenCompraProv);
        }


        //RECUPERAR PERFIL DE USUARIO PARA LISTAR ORDENES
        public static string ConsultaPerfilUsuario(string CNet, string Login, int intIdCompania)
        {
            // Login is skipped when empty and the company when 0. The scalar result is converted
            // to text and returned through the reused Login variable, so the string returned is
            // the procedure's answer, not the login passed in. A null result throws
            // NullReferenceException at ToString.
            SqlParameter[] param = new SqlParameter[2];


            param[0] = new SqlParameter("@Login", SqlDbType.VarChar);
            param[1] = new SqlParameter("@IdCompania", SqlDbType.Int);

            if (!Login.Equals(string.Empty))
                param[0].Value = Login;
            if (!intIdCompania.Equals(0))
                param[1].Value = intIdCompania;


            Login = DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure,
                                                "ST_ConsultaUsuarioParaBusquedaOC", param).ToString();

            return Login;
        }
        /// <summary>
        /// Searches orders by supplier on the application connection string. The two text filters
        /// are sent as patterns ending in %. The ids use int.MinValue as their marker, and Activo
        /// is always sent.
        /// </summary>
        public static DataSet PorProveedor(string Proveedor,
                                          string NumProveedor, int IdOrdenCompra, int IdComprador, bool Activo, int strCompania, int Compra)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[7];

                param[0] = new SqlParameter("@Proveedor", SqlDbType.VarChar);
                param[1] = new SqlParameter("@NumProveedor", SqlDbType.VarChar);
                param[2] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);
                param[3] = new SqlParameter("@IdComprador", SqlDbType.Int);
                param[4] = new SqlParameter("@Activo", SqlDbType.Bit);
                param[5] = new SqlParameter("@IdCompania", SqlDbType.Int);
                param[6] = new SqlParameter("@Compra", SqlDbType.Int);


                // For example, Proveedor "ACM" is sent as "ACM%", the SQL wildcard form of a
                // prefix pattern. An empty Proveedor leaves @Proveedor without a value.
                if (!Proveedor.Equals(string.Empty))
                    param[0].Value = Proveedor + "%";
                // NumProveedor uses "-1" as its marker, so an empty string is not skipped and is
                // sent as "%" on its own.
                if (!NumProveedor.Equals("-1"))
                    param[1].Value = NumProveedor + "%";
                if (!IdOrdenCompra.Equals(int.MinValue))
                    param[2].Value = IdOrdenCompra;
                if (!IdComprador.Equals(int.MinValue))
                    param[3].Value = IdComprador;
                param[4].Value = Activo;
                if (!strCompania.Equals(int.MinValue))
                    param[5].Value = strCompania;
                if (!Compra.Equals(int.MinValue))
                    param[6].Value = Compra;
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_ConsultaPorProveedor", param);

            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Searches orders by order number, type, supplier and buyer on the application connection
        /// string, with the same int.MinValue markers and always-sent Activo as PorProveedor.
        /// </summary>
        public static DataSet PorOrdenCompra(string OrdenCompra, string TipoOrden,
                                            int IdProveedor, int IdComprador, bool Activo, int strCompania, int Compra)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[7];

                param[0] = new SqlParameter("@OrdenCompra", SqlDbType.VarChar);
                param[1] = new SqlParameter("@TipoOrden", SqlDbType.VarChar);
                param[2] = new SqlParameter("@IdProveedor", SqlDbType.Int);
                param[3] = new SqlParameter("@IdComprador", SqlDbType.Int);
                param[4] = new SqlParameter("@Activo", SqlDbType.Bit); 
                param[5] = new SqlParameter("@IdCompania", SqlDbType.Int);
                param[6] = new SqlParameter("@Compra", SqlDbType.Int);

                // The order number is wrapped on both sides, so "120" becomes "%120%". That is the
                // wildcard form that, in a LIKE comparison, matches the text anywhere rather than
                // only at the start.
                if (!OrdenCompra.Equals(string.Empty))
                    param[0].Value = "%" + OrdenCompra + "%";
                if (!TipoOrden.Equals(string.Empty))
                    param[1].Value = TipoOrden;
                if (!IdProveedor.Equals(int.MinValue))
                    param[2].Value = IdProveedor;
                if (!IdComprador.Equals(int.MinValue))
                    param[3].Value = IdComprador;
                param[4].Value = Activo;
                if (!strCompania.Equals(int.MinValue))
                    param[5].Value = strCompania;
                if (!Compra.Equals(int.MinValue))
                    param[6].Value = Compra;
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_ConsultaPorOrdenCompra", param);

            }
            catch (Exception e)
            {

                throw e;
            }
        }
        /// <summary>
        /// Searches by buyer name with a trailing %, as in PorProveedor. The company is always
        /// sent, including int.MinValue, because it has no marker check.
        /// </summary>
        public static DataSet PorComprador(string Comprador, int strCompania)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[4];

                param[0] = new SqlParameter("@Comprador", SqlDbType.VarChar);
                param[1] = new SqlParameter("@IdCompania", SqlDbType.Int);
                if (!Comprador.Equals(string.Empty))
                    param[0].Value = Comprador + "%";
                param[1].Value = strCompania;

                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "dbo.ST_ConsultaPorComprador", param);

            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Fetches order data through ST_ConsultarDatosOrdenCompra on the caller's connection. The
        /// id is always sent; no marker applies.
        /// </summary>
        public static DataSet ConsultarDatos(string CNet, int IdOrdenCompra)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);

                param[0].Value = IdOrdenCompra;

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarDatosOrdenCompra", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Fetches the records related to an order through ST_ConsultarRelacionesOrdenCompra on the
        /// caller's connection. As in ConsultarDatos, the id is always sent.
        /// </summary>
        public static DataSet ConsultarRelacionesOrdenCompra(string CNet, int IdOrdenCompra)
        {

            try
            {
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);

                param[0].Value = IdOrdenCompra;

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarRelacionesOrdenCompra", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// This Consultar overload differs from the one above by its signature. It runs
        /// ST_OrdenCompraConsultar with 16 parameters on the caller's connection instead of looking
        /// up by id and active flag alone.
        /// </summary>
        public static DataSet Consultar(string CNet, int IdOrdenCompra, string Login, int IdProveedor, int IdCompania, string FechaCreacion, string FechaEntrega, string IdTipoOrden, string NumeroOrdenCompra, int IdMoneda, int IdFormaPago, int IdUbicacion, int IdIncoterm, bool Activo, int Compra, string Culture, int? Servicio)
        {
            try
            {
                

                SqlParameter[] param = new SqlParameter[16];

                param[0] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);
                param[1] = new SqlParameter("@Login", SqlDbType.VarChar);
                param[2] = new SqlParameter("@IdProveedor", SqlDbType.Int);
                param[3] = new SqlParameter("@IdCompania", SqlDbType.Int);
                // @FechaCreacion and @FechaEntrega are typed DateTime but receive string
                // arguments. The text is converted when the command runs and must be in a form
                // that conversion accepts; otherwise the call fails and the catch passes the error
                // on.
                param[4] = new SqlParameter("@FechaCreacion", SqlDbType.DateTime);
                param[5] = new SqlParameter("@FechaEntrega", SqlDbType.DateTime);
                param[6] = new SqlParameter("@IdTipoOrden", SqlDbType.VarChar);
                param[7] = new SqlParameter("@NumeroOrdenCompra", SqlDbType.VarChar);
                param[8] = new SqlParameter("@IdMoneda", SqlDbType.Int);
                param[9] = new SqlParameter("@IdFormaPago", SqlDbType.Int);
                param[10] = new SqlParameter("@IdUbicacion", SqlDbType.Int);
                param[11] = new SqlParameter("@IdIncoterm", SqlDbType.Int);
                param[12] = new SqlParameter("@Activo", SqlDbType.Int);
                param[13] = new SqlParameter("@Compra", SqlDbType.Int);
                param[14] = new SqlParameter("@Culture", SqlDbType.VarChar);
                param[15] = new SqlParameter("@Servicio", SqlDbType.Int);

                if (!IdOrdenCompra.Equals(int.MinValue))
                    param[0].Value = IdOrdenCompra;
                if (!Login.Equals(string.Empty))
                    param[1].Value = Login;
                if (!IdProveedor.Equals(int.MinValue))
                    param[2].Value = IdProveedor;
                // IdCompania is always sent. Compra is also always sent, a few lines below, with
                // no marker for either.
                param[3].Value = IdCompania;
                if (!FechaCreacion.Equals(string.Empty))
                    param[4].Value = FechaCreacion;
                if (!FechaEntrega.Equals(string.Empty))
                    param[5].Value = FechaEntrega;
                if (!IdTipoOrden.Equals(string.Empty))
                    param[6].Value = IdTipoOrden;
                if (!NumeroOrdenCompra.Equals(string.Empty))
                    param[7].Value = NumeroOrdenCompra;
                if (!IdMoneda.Equals(int.MinValue))
                    param[8].Value = IdMoneda;
                if (!IdFormaPago.Equals(int.MinValue))
                    param[9].Value = IdFormaPago;
                if (!IdUbicacion.Equals(int.MinValue))
                    param[10].Value = IdUbicacion;
                if (!IdIncoterm.Equals(int.MinValue))
                    param[11].Value = IdIncoterm;
                if (!Activo.Equals(null))
                    param[12].Value = Activo;
                param[13].Value = Compra;
                if (!Culture.Equals(string.Empty))
                    param[14].Value = Culture;
                // Servicio is unwrapped with .Value only after HasValue confirms it, so a null
                // Servicio leaves @Servicio without a value instead of throwing
                // InvalidOperationException.
                if (Servicio.HasValue)
                    param[15].Value = Servicio.Value;

                return DataSetHelper.ExecuteDataset( CNet, CommandType.StoredProcedure, "ST_OrdenCompraConsultar", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Lists the users of a group within a company through ST_ConsultarUsuariosXGrupoXCompania;
        /// int.MinValue leaves either filter without a value.
        /// </summary>
        public static DataSet ConsultarUsuariosXGrupoXCompania(string CNet, int IdGroup, int IdCompania)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@Idgroup", SqlDbType.Int);
                param[1] = new SqlParameter("@IdCompania", SqlDbType.Int);

                if (!IdGroup.Equals(int.MinValue))
                    param[0].Value = IdGroup;
                if (!IdCompania.Equals(int.MinValue))
                    param[1].Value = IdCompania;

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_ConsultarUsuariosXGrupoXCompania", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        public static DataSet ConsultarEntidadXTipo(string cNet, string tipo, int idCompania, bool activo)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[4];

                param[0] = new SqlParameter("@tipo", SqlDbType.Char);
                param[1] = new SqlParameter("@IdCompania", SqlDbType.Int);
                param[2] = new SqlParameter("@activo", SqlDbType.Bit);

                param[0].Value = tipo;
                param[1].Value = idCompania;
                param[2].Value = activo;


                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "GT_ConsultarEntidadXTipo", param);
            }
            catch (Exception f)
            {

                throw f;
            }
        }

        /// <summary>
        /// Saves an order header through ST_OrdenCompraAplicar and returns the id the procedure
        /// yields, which replaces the IdOrdenCompra argument. The longer overload below calls the
        /// same procedure with five more parameters. Both parameter lists have to match what
        /// ST_OrdenCompraAplicar accepts.
        /// </summary>
        public static int Aplicar(string CNet, int IdOrdenCompra, string Login, int IdProveedor, int IdCompania, string FechaCreacion, string FechaEntrega, string IdTipoOrden, string NumeroOrdenCompra, int IdMoneda, int IdFormaPago, int IdUbicacion,
            int IdIncoterm, bool Activo, bool Compra, string Observaciones, string Culture, string ModoCreacion, int IdUbicacionCompania, string FechaInicial, string FechaFinal, string FechaConfirmacion, int idUbicacionProveedor,
            bool spotbuy, int idCausaSpotBuy, string Petitioner, string Requisition, bool service,
            int idCostCenter, int idLedgerAccount, int idSubLedgerAccount, int idContrato)
        {
            try
            {
                // Parameters 17, 21, 22, 23 and 26 are built with the value constructor, so their
                // type is inferred from the int or bool argument and they hold a value from the
                // start. IdUbicacionCompania and idUbicacionProveedor therefore have no marker.
                SqlParameter[] param = new SqlParameter[31];
                param[0] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);
                param[1] = new SqlParameter("@Login", SqlDbType.VarChar);
                param[2] = new SqlParameter("@IdProveedor", SqlDbType.Int);
                param[3] = new SqlParameter("@IdCompania", SqlDbType.Int);
                param[4] = new SqlParameter("@FechaCreacion", SqlDbType.VarChar);
                param[5] = new SqlParameter("@FechaEntrega", SqlDbType.VarChar);
                param[6] = new SqlParameter("@IdTipoOrden", SqlDbType.VarChar);
                param[7] = new SqlParameter("@NumeroOrdenCompra", SqlDbType.VarChar);
                param[8] = new SqlParameter("@IdMoneda", SqlDbType.Int);
                param[9] = new SqlParameter("@IdFormaPago", SqlDbType.Int);
                param[10] = new SqlParameter("@IdUbicacion", SqlDbType.Int);
                param[11] = new SqlParameter("@IdIncoterm", SqlDbType.Int);
                param[12] = new SqlParameter("@Activo", SqlDbType.Int);
                param[13] = new SqlParameter("@Compra", SqlDbType.Bit);
                param[14] = new SqlParameter("@Observaciones", SqlDbType.VarChar);
                param[15] = new SqlParameter("@Culture", SqlDbType.VarChar);
                param[16] = new SqlParameter("@ModoCreacion", SqlDbType.VarChar);
                param[17] = new SqlParameter("@IdUbicacionCompania", IdUbicacionCompania);
                param[18] = new SqlParameter("@FechaInicial", SqlDbType.VarChar);
                param[19] = new SqlParameter("@FechaFinal", SqlDbType.VarChar);
                param[20] = new SqlParameter("@FechaConfirmacion", SqlDbType.VarChar);
                param[21] = new SqlParameter("@IdUbicacionProveedor", idUbicacionProveedor);
                param[22] = new SqlParameter("@SpotBuy", spotbuy);
                param[23] = new SqlParameter("@IdCausaSpotBuy", idCausaSpotBuy);
                // @IdPetitioner is typed Int while Petitioner is a string. A non-empty Petitioner
                // must be text that converts to an integer when the command runs, for example
                // "42".
                param[24] = new SqlParameter("@IdPetitioner", SqlDbType.Int);
                param[25] = new SqlParameter("@Requisition", SqlDbType.VarChar);
                param[26] = new SqlParameter("@Service", service);
                param[27] = new SqlParameter("@IdCostCenter", SqlDbType.Int);
                param[28] = new SqlParameter("@IdLedgerAccount", SqlDbType.Int);
                param[29] = new SqlParameter("@IdSubLedgerAccount", SqlDbType.Int);
                param[30] = new SqlParameter("@IdContrato", SqlDbType.Int);

                if (!IdOrdenCompra.Equals(int.MinValue))
                    param[0].Value = IdOrdenCompra;
                if (!Login.Equals(string.Empty))
                    param[1].Value = Login;
                if (!IdProveedor.Equals(int.MinValue))
                    param[2].Value = IdProveedor;
                param[3].Value = IdCompania;
                if (!FechaCreacion.Equals(string.Empty))
                    param[4].Value = FechaCreacion;
                if (!FechaEntrega.Equals(string.Empty))
                    param[5].Value = FechaEntrega;
                if (!IdTipoOrden.Equals(string.Empty))
                    param[6].Value = IdTipoOrden;
                if (!NumeroOrdenCompra.Equals(string.Empty))
                    param[7].Value = NumeroOrdenCompra;
                if (!IdMoneda.Equals(int.MinValue))
                    param[8].Value = IdMoneda;
                if (!IdFormaPago.Equals(int.MinValue))
                    param[9].Value = IdFormaPago;
                if (!IdUbicacion.Equals(int.MinValue))
                    param[10].Value = IdUbicacion;
                if (!IdIncoterm.Equals(int.MinValue))
                    param[11].Value = IdIncoterm;
                if (!Activo.Equals(null))
                    param[12].Value = Activo;
                param[13].Value = Compra;
                if (!Observaciones.Equals(string.Empty))
                    param[14].Value = Observaciones;
                if (!Culture.Equals(string.Empty))
                    param[15].Value = Culture;
                if (!ModoCreacion.Equals(string.Empty))
                    param[16].Value = ModoCreacion;
                // Indexes 17 and 21 need no assignment here, because their values were set in the
                // constructor above.
                if (!FechaInicial.Equals(string.Empty))
                    param[18].Value = FechaInicial;
                if (!FechaFinal.Equals(string.Empty))
                    param[19].Value = FechaFinal;
                if (!FechaConfirmacion.Equals(string.Empty))
                    param[20].Value = FechaConfirmacion;
                // An idCausaSpotBuy of -1 overrides spotbuy: @SpotBuy becomes false and
                // @IdCausaSpotBuy loses its value. Any other cause id keeps both as constructed;
                // for example, spotbuy true with cause 4 sends true and 4.
                if (idCausaSpotBuy == -1)
                {
                    param[22].Value = false;
                    param[23].Value = null;
                }
                if (!Petitioner.Equals(string.Empty))                
                    param[24].Value = Petitioner;
                
                if (!Requisition.Equals(string.Empty))
                    param[25].Value = Requisition;
                // The cost-center, ledger, sub-ledger and contract ids use -1 as their marker;
                // int.MinValue or 0 would be sent as values.
                if (idCostCenter != -1)
                    param[27].Value = idCostCenter;
                if (idLedgerAccount != -1)
                    param[28].Value = idLedgerAccount;
                if (idSubLedgerAccount != -1)
                    param[29].Value = idSubLedgerAccount;
                if (idContrato != -1)
                    param[30].Value = idContrato;


                // The scalar result is parsed as an int. A null or non-numeric result throws
                // before the log entry is written, so any id that gets logged came from a
                // successful parse.
                IdOrdenCompra = int.Parse(DataSetHelper.ExecuteScalar( CNet, CommandType.StoredProcedure, "ST_OrdenCompraAplicar", param).ToString());

                // The log entry records action code 0 with the id returned by
                // ST_OrdenCompraAplicar rather than the one passed in.
                clsActionLog.Insert(CNet, 0, "ST_OrdenCompraAplicar", IdOrdenCompra);

                return IdOrdenCompra;
            }
            catch (Exception e)
            {

                throw e;
            }

        }


        /// <summary>
        /// This longer Aplicar overload does the same header save, parse and logging as the one
        /// above. It also sends the applicant, revisionDate, authorized, requester and FlexField
        /// values. Petitioner uses "-1" as its marker here and is sent as text, and several
        /// optional text fields are explicitly cleared to null when missing.
        /// </summary>
        public static int Aplicar(string CNet, int IdOrdenCompra, string Login, int IdProveedor, int IdCompania, string FechaCreacion, string FechaEntrega, string IdTipoOrden, string NumeroOrdenCompra, int IdMoneda, int IdFormaPago, int IdUbicacion,
            int IdIncoterm, bool Activo, bool Compra, string Observaciones, string Culture, string ModoCreacion, int IdUbicacionCompania, string FechaInicial, string FechaFinal, string FechaConfirmacion, int idUbicacionProveedor,
            bool spotbuy, int idCausaSpotBuy, string Petitioner, string Requisition, bool service,
            int idCostCenter, int idLedgerAccount, int idSubLedgerAccount, int idContrato, string applicant, string revisionDate, string authorized,string requester, string FlexField)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[36];
                param[0] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);
                param[1] = new SqlParameter("@Login", SqlDbType.VarChar);
                param[2] = new SqlParameter("@IdProveedor", SqlDbType.Int);
                param[3] = new SqlParameter("@IdCompania", SqlDbType.Int);
                param[4] = new SqlParameter("@FechaCreacion", SqlDbType.VarChar);
                param[5] = new SqlParameter("@FechaEntrega", SqlDbType.VarChar);
                param[6] = new SqlParameter("@IdTipoOrden", SqlDbType.VarChar);
                param[7] = new SqlParameter("@NumeroOrdenCompra", SqlDbType.VarChar);
                param[8] = new SqlParameter("@IdMoneda", SqlDbType.Int);
                param[9] = new SqlParameter("@IdFormaPago", SqlDbType.Int);
                param[10] = new SqlParameter("@IdUbicacion", SqlDbType.Int);
                param[11] = new SqlParameter("@IdIncoterm", SqlDbType.Int);
                param[12] = new SqlParameter("@Activo", SqlDbType.Int);
                param[13] = new SqlParameter("@Compra", SqlDbType.Bit);
                param[14] = new SqlParameter("@Observaciones", SqlDbType.VarChar);
                param[15] = new SqlParameter("@Culture", SqlDbType.VarChar);
                param[16] = new SqlParameter("@ModoCreacion", SqlDbType.VarChar);
                param[17] = new SqlParameter("@IdUbicacionCompania", IdUbicacionCompania);
                param[18] = new SqlParameter("@FechaInicial", SqlDbType.VarChar);
                param[19] = new SqlParameter("@FechaFinal", SqlDbType.VarChar);
                param[20] = new SqlParameter("@FechaConfirmacion", SqlDbType.VarChar);
                param[21] = new SqlParameter("@IdUbicacionProveedor", idUbicacionProveedor);
                param[22] = new SqlParameter("@SpotBuy", spotbuy);
                param[23] = new SqlParameter("@IdCausaSpotBuy", idCausaSpotBuy);
                // Unlike the other overload, @IdPetitioner is built from the string value, so its
                // type is inferred as text rather than fixed to Int.
                param[24] = new SqlParameter("@IdPetitioner", Petitioner);
                param[25] = new SqlParameter("@Requisition", SqlDbType.VarChar);
                param[26] = new SqlParameter("@Service", service);
                param[27] = new SqlParameter("@IdCostCenter", SqlDbType.Int);
                param[28] = new SqlParameter("@IdLedgerAccount", SqlDbType.Int);
                param[29] = new SqlParameter("@IdSubLedgerAccount", SqlDbType.Int);
                param[30] = new SqlParameter("@IdContrato", SqlDbType.Int);
                param[31] = new SqlParameter("@AreaSolicitante", SqlDbType.VarChar);
                param[32] = new SqlParameter("@FechaRevision", SqlDbType.VarChar);
                param[33] = new SqlParameter("@Authorized", SqlDbType.VarChar);
                // @Solicitante and @FlexField get their values in the constructor. The
                // null-or-empty checks further down then overwrite them, so those checks decide
                // what is finally sent.
                param[34] = new SqlParameter("@Solicitante", requester);
                param[35] = new SqlParameter("@FlexField", FlexField);




                // This section applies the same marker checks as the shorter overload, written
                // with braces; indexes 17, 21, 22, 23 and 26 keep their constructor values unless
                // the spot-buy rule below changes 22 and 23.
                if (!IdOrdenCompra.Equals(int.MinValue))
                {
                    param[0].Value = IdOrdenCompra;
                }

                if (!Login.Equals(string.Empty))
                {
                    param[1].Value = Login;
                }

                if (!IdProveedor.Equals(int.MinValue))
                {
                    param[2].Value = IdProveedor;
                }

                param[3].Value = IdCompania;
                if (!FechaCreacion.Equals(string.Empty))
                {
                    param[4].Value = FechaCreacion;
                }

                if (!FechaEntrega.Equals(string.Empty))
                {
                    param[5].Value = FechaEntrega;
                }

                if (!IdTipoOrden.Equals(string.Empty))
                {
                    param[6].Value = IdTipoOrden;
                }

                if (!NumeroOrdenCompra.Equals(string.Empty))
                {
                    param[7].Value = NumeroOrdenCompra;
                }

                if (!IdMoneda.Equals(int.MinValue))
                {
                    param[8].Value = IdMoneda;
                }

                if (!IdFormaPago.Equals(int.MinValue))
                {
                    param[9].Value = IdFormaPago;
                }

                if (!IdUbicacion.Equals(int.MinValue))
                {
                    param[10].Value = IdUbicacion;
                }

                if (!IdIncoterm.Equals(int.MinValue))
                {
                    param[11].Value = IdIncoterm;
                }

                if (!Activo.Equals(null))
                {
                    param[12].Value = Activo;
                }

                param[13].Value = Compra;
                if (!Observaciones.Equals(string.Empty))
                {
                    param[14].Value = Observaciones;
                }

                if (!Culture.Equals(string.Empty))
                {
                    param[15].Value = Culture;
                }

                if (!ModoCreacion.Equals(string.Empty))
                {
                    param[16].Value = ModoCreacion;
                }

                if (!FechaInicial.Equals(string.Empty))
                {
                    param[18].Value = FechaInicial;
                }

                if (!FechaFinal.Equals(string.Empty))
                {
                    param[19].Value = FechaFinal;
                }

                if (!FechaConfirmacion.Equals(string.Empty))
                {
                    param[20].Value = FechaConfirmacion;
                }

                // An idCausaSpotBuy of -1 forces @SpotBuy to false and clears the cause, exactly
                // as in the shorter overload.
                if (idCausaSpotBuy == -1)
                {
                    param[22].Value = false;
                    param[23].Value = null;
                }

                // A Petitioner of "-1" clears the value. Any other string, including an empty one,
                // is sent as given. A null Petitioner throws NullReferenceException at Equals.
                if (!Petitioner.Equals("-1"))
                {
                    param[24].Value = Petitioner;
                }
                else
                {
                    param[24].Value = null;
                }

                // Requisition accepts null here through IsNullOrEmpty, whereas the shorter
                // overload calls Equals on it and throws for null.
                if (!string.IsNullOrEmpty(Requisition))
                {
                    param[25].Value = Requisition;
                }
                else
                {
                    param[25].Value = null;
                }

                if (idCostCenter != -1)
                {
                    param[27].Value = idCostCenter;
                }

                if (idLedgerAccount != -1)
                {
                    param[28].Value = idLedgerAccount;
                }

                if (idSubLedgerAccount != -1)
                {
                    param[29].Value = idSubLedgerAccount;
                }

                if (idContrato != -1)
                {
                    param[30].Value = idContrato;
                }

                // applicant and revisionDate are checked with Equals, so a null value for either
                // throws NullReferenceException, and an empty one leaves the parameter without a
                // value.
                if (!applicant.Equals(string.Empty))
                {
                    param[31].Value = applicant;
                }

                if (!revisionDate.Equals(string.Empty))
                {
                    param[32].Value = revisionDate;
                }

                // != lets a null authorized reach the first branch, which assigns null. That is
                // the same result the else branch gives for an empty string.
                if (authorized != string.Empty)
                {
                    param[33].Value = authorized;
                }
                else
                {
                    param[33].Value = null;
                }

                // An empty or null requester clears the value set in the constructor, so
                // @Solicitante never carries an empty string.
                if (!string.IsNullOrEmpty(requester))
                {
                    param[34].Value = requester;
                }
                else
                {
                    param[34].Value = null;
                }

                // The same clearing applies to FlexField: an empty string set in the constructor
                // is replaced by null before the call.
                if (!string.IsNullOrEmpty(FlexField))
                {
                    param[35].Value = FlexField;
                }
                else
                {
                    param[35].Value = null;
                }

                // As in the other overload, the id is parsed from the scalar result and replaces
                // IdOrdenCompra. Logging happens only after the parse succeeds.
                IdOrdenCompra = int.Parse(DataSetHelper.ExecuteScalar(CNet, CommandType.StoredProcedure, "ST_OrdenCompraAplicar", param).ToString());

                clsActionLog.Insert(CNet, 0, "ST_OrdenCompraAplicar", IdOrdenCompra);

                return IdOrdenCompra;
            }
            catch (Exception e)
            {

                throw e;
            }

        }


        /// <summary>
        /// Queries order lines by line id, part, order and department through
        /// ST_OrdenCompraConsultarDetalles; int.MinValue leaves any of them without a value. The
        /// next overload calls the same procedure with a different parameter set.
        /// </summary>
        public static DataSet ConsultarDetallesOrdenCompra(string CNet, int IdPartesXOrdenCompra, int IdParte, int IdOrdenCompra, int IdDepartamento)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[4];

                param[0] = new SqlParameter("@IdPartesXOrdenCompra", SqlDbType.Int);
                param[1] = new SqlParameter("@IdParte", SqlDbType.Int);
                param[2] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);
                param[3] = new SqlParameter("@IdDepartamento", SqlDbType.Int);


                if (!IdPartesXOrdenCompra.Equals(int.MinValue))
                    param[0].Value = IdPartesXOrdenCompra;
                if (!IdParte.Equals(int.MinValue))
                    param[1].Value = IdParte;
                if (!IdOrdenCompra.Equals(int.MinValue))
                    param[2].Value = IdOrdenCompra;
                if (!IdDepartamento.Equals(int.MinValue))
                    param[3].Value = IdDepartamento;



                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_OrdenCompraConsultarDetalles", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        public static DataSet ConsultarDetallesOrdenCompra(string CNet, int IdOrdenCompra, int IdPartesXOrdenCompra, string NumeroParte)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[3];

                param[0] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);
                param[1] = new SqlParameter("@IdPartesXOrdenCompra", SqlDbType.Int);
                param[2] = new SqlParameter("@NumeroParte", SqlDbType.VarChar);


                if (!IdOrdenCompra.Equals(int.MinValue))
                    param[0].Value = IdOrdenCompra;
                if (!IdPartesXOrdenCompra.Equals(int.MinValue))
                    param[1].Value = IdPartesXOrdenCompra;
                // A blank or whitespace-only NumeroParte is sent as an empty string. Any other
                // value is sent untrimmed, so " A12 " keeps its spaces. A null NumeroParte throws
                // NullReferenceException at Trim.
                if (!NumeroParte.Trim().Equals(string.Empty))
                    param[2].Value = NumeroParte;
                else
                    param[2].Value = "";


                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_OrdenCompraConsultarDetalles", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Inserts or updates one order line through ST_OrdenCompraAplicaDetalle and returns the
        /// line id the procedure yields. After parsing, the id is logged with action code 0.
        /// ActualizarExistente, bloqueado and CantidadUMCOriginal are always sent.
        /// </summary>
        public static int AplicaDetalleOrdenCompra(string cNet, int IdPartesXOrdenCompra, int Item, int IdParte, int IdOrdenCompra, double CantidadRequeridaUMC, double CantidadRequeridaUMP, double PrecioUnitario, int IdDepartamento, int Incremento, int IdUMP, int IdUMC, bool bloqueado, double CantidadUMCOriginal, bool ActualizarExistente)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[14];

                param[0] = new SqlParameter("@IdPartesXOrdenCompra", SqlDbType.Int);
                param[1] = new SqlParameter("@Item", SqlDbType.Int);
                param[2] = new SqlParameter("@IdParte", SqlDbType.Int);
                param[3] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);
                param[4] = new SqlParameter("@CantidadRequeridaUMC", SqlDbType.Float);
                param[5] = new SqlParameter("@CantidadRequeridaUMP", SqlDbType.Float);
                // PrecioUnitario, bloqueado and CantidadUMCOriginal use the value constructor, so
                // their types are inferred from the double and bool arguments and they hold values
                // before the checks below run.
                param[6] = new SqlParameter("@PrecioUnitario", PrecioUnitario);
                param[7] = new SqlParameter("@IdDepartamento", SqlDbType.Int);
                param[8] = new SqlParameter("@Incremento", SqlDbType.Int);
                param[9] = new SqlParameter("@IdUMP", SqlDbType.Int);
                param[10] = new SqlParameter("@IdUMC", SqlDbType.Int);
                param[11] = new SqlParameter("@bloqueado", bloqueado);
                param[12] = new SqlParameter("@CantidadUMCOriginal", CantidadUMCOriginal);
                param[13] = new SqlParameter("@ActualizarExistente", SqlDbType.Bit);
                param[13].Value = ActualizarExistente;



                if (!IdPartesXOrdenCompra.Equals(int.MinValue))
                    param[0].Value = IdPartesXOrdenCompra;
                // Item uses 0 as its marker, so item 0 leaves @Item without a value, while
                // int.MinValue would be sent.
                if (!Item.Equals(0))
                    param[1].Value = Item;
                if (!IdParte.Equals(int.MinValue))
                    param[2].Value = IdParte;
                if (!IdOrdenCompra.Equals(int.MinValue))
                    param[3].Value = IdOrdenCompra;
                // The double quantities are compared with int.MinValue converted to double,
                // -2147483648.0. Any other value, including 0 or a negative quantity, is sent.
                if (!CantidadRequeridaUMC.Equals(int.MinValue))
                    param[4].Value = CantidadRequeridaUMC;
                if (!CantidadRequeridaUMP.Equals(int.MinValue))
                    param[5].Value = CantidadRequeridaUMP;
                if (!PrecioUnitario.Equals(int.MinValue))
                    param[6].Value = PrecioUnitario;
                if (!IdDepartamento.Equals(int.MinValue))
                    param[7].Value = IdDepartamento;
                if (!Incremento.Equals(int.MinValue))
                    param[8].Value = Incremento;
                // Unit-of-measure ids are sent only when positive; 0, negative values and
                // int.MinValue all leave them without a value.
                if (IdUMP > 0)
                {
                    param[9].Value = IdUMP;
                }

                if (IdUMC > 0)
                {
                    param[10].Value = IdUMC;
                }


                // The scalar result is parsed into the returned line id. A null or non-numeric
                // result throws before the log entry is written.
                IdPartesXOrdenCompra = int.Parse(DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_OrdenCompraAplicaDetalle", param).ToString());

                clsActionLog.Insert(cNet, 0, "ST_OrdenCompraAplicaDetalle", IdPartesXOrdenCompra);

                return IdPartesXOrdenCompra;
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Deletes one order line through ST_OrdenCompraBorraDetalle using ExecuteNonQuery, then
        /// logs action code 1 with the id as passed in. int.MinValue leaves the id without a value.
        /// </summary>
        public static void BorraDetalleOrdenCompra(string cNet, int IdPartesXOrdenCompra)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@IdPartesXOrdenCompra", SqlDbType.Int);



                if (!IdPartesXOrdenCompra.Equals(int.MinValue))
                    param[0].Value = IdPartesXOrdenCompra;




                DataSetHelper.ExecuteNonQuery(cNet, CommandType.StoredProcedure, "ST_OrdenCompraBorraDetalle", param);

                clsActionLog.Insert(cNet, 1, "ST_OrdenCompraBorraDetalle", IdPartesXOrdenCompra);

            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Lists orders that are not yet invoiced through ST_OrdenCompraSinFacturar on the caller's
        /// connection. int.MinValue, or an empty Culture, leaves the matching filter without a
        /// value, and a null Culture throws at Equals.
        /// </summary>
        public static DataSet ConsultarOrdenCompraSinFacturar(string CNet, int IdProveedor, int IdCompania, int Compra, string Culture)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[4];

                param[0] = new SqlParameter("@IdProveedor", SqlDbType.Int);
                param[1] = new SqlParameter("@IdCompania", SqlDbType.Int);
                param[2] = new SqlParameter("@Compra", SqlDbType.Int);
                param[3] = new SqlParameter("@Culture", SqlDbType.VarChar);


                if (!IdProveedor.Equals(int.MinValue))
                    param[0].Value = IdProveedor;
                if (!IdCompania.Equals(int.MinValue))
                    param[1].Value = IdCompania;
                if (!Compra.Equals(int.MinValue))
                    param[2].Value = Compra;
                if (!Culture.Equals(string.Empty))
                    param[3].Value = Culture;



                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_OrdenCompraSinFacturar", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Checks an item number against an order through ST_OrdenCompraVerificaItem and returns
        /// the procedure's scalar result parsed as an int. A null or non-numeric result throws.
        /// int.MinValue leaves any of the three parameters without a value.
        /// </summary>
        public static int VerificaItem(string cNet, int IdPartesXOrdenCompra, int Item, int IdOrdenCompra)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[3];

                param[0] = new SqlParameter("@IdPartesXOrdenCompra", SqlDbType.Int);
                param[1] = new SqlParameter("@Item", SqlDbType.Int);
                param[2] = new SqlParameter("@IdOrdenCompra", SqlDbType.Int);


                if (!IdPartesXOrdenCompra.Equals(int.MinValue))
                    param[0].Value = IdPartesXOrdenCompra;
                if (!Item.Equals(int.MinValue))
                    param[1].Value = Item;
                if (!IdOrdenCompra.Equals(int.MinValue))
                    param[2].Value = IdOrdenCompra;


                return int.Parse(DataSetHelper.ExecuteScalar(cNet, CommandType.StoredProcedure, "ST_OrdenCompraVerificaItem", param).ToString());
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Asks ST_DeterminarSiguienteItemDetalleOrden for the next item of an order on the
        /// application connection string. The id is always sent, and its type is inferred as int by
        /// the value constructor.
        /// </summary>
        public static DataSet DeterminarSiguienteItemDetalleOrden(int IdOrdenCompra)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[1];

                param[0] = new SqlParameter("@IdOrdenCompra", IdOrdenCompra);

                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_DeterminarSiguienteItemDetalleOrden", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Loads an order by id for a culture through ST_ConsultarOrdenXId on the caller's
        /// connection. Both values go through the value constructor, so their types follow the
        /// arguments.
        /// </summary>
        public static DataSet ConsultarOrdenXId(string cNet, int idOrden, string culture)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@idOrden", idOrden);
                param[1] = new SqlParameter("@culture", culture);

                return DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarOrdenXId", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }


        public static DataSet ConsultarDatosImpresion(string cNet, int idOrden, string culture)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[3];

                param[0] = new SqlParameter("@idOrden", idOrden);
                param[1] = new SqlParameter("@culture", culture);
                param[2] = new SqlParameter("@showMessage", new SettingsBLL( LoginInfo.CurrentLoginInfo).SelectColumnValueFromSettinsByColumnNameBool("ShowMessageOrderReport").BoolResult );

                DataSet ds = DataSetHelper.ExecuteDataset(cNet, CommandType.StoredProcedure, "ST_ConsultarDatosImpresionOrden", param);

                // The first two result tables are renamed Encabezado and Detalle so callers can
                // address them by name. A result with fewer than two tables throws
                // IndexOutOfRangeException here.
                ds.Tables[0].TableName = "Encabezado";
                ds.Tables[1].TableName = "Detalle";

                return ds;
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Resolves an order number and order type to its id through GT_ConsultarIdOrden. Both
        /// strings are sent as given, with no marker check.
        /// </summary>
        public static DataSet ConsultarIdOrden(string CNet, string NumeroOrdenCompra, string tipo)
        {


            try
            {
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@NumeroOrdenCompra", NumeroOrdenCompra);
                param[1] = new SqlParameter("@tipoOrden", tipo);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "GT_ConsultarIdOrden", param);
            }
            catch (Exception e)
            {

                throw e;
            }

        }

        /// <summary>
        /// Finds the order line tied to a quote detail within an order through
        /// ST_SelectPurchaseOrderDetailByQuote. Both ids are always sent.
        /// </summary>
        public static DataSet selectPurchaseOrderDetailByQuote(string CNet,int IdQuoteDetail, int IdOrdenCompra)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[2];

                param[0] = new SqlParameter("@IdQuoteDetail", IdQuoteDetail);
                param[1] = new SqlParameter("@IdOrdenCompra", IdOrdenCompra);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_SelectPurchaseOrderDetailByQuote", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }

        /// <summary>
        /// Takes the same quote-detail and order ids plus Culture, and calls
        /// ST_SelectInfoPurchaseOrderByQuote on the caller's connection.
        /// </summary>
        public static DataSet selectInfoPurchaseOrderByQuote(string CNet,int IdQuoteDetail, int IdOrdenCompra, string Culture)
        {
            try
            {
                SqlParameter[] param = new SqlParameter[3];

                param[0] = new SqlParameter("@IdQuoteDetail", IdQuoteDetail);
                param[1] = new SqlParameter("@IdOrdenCompra", IdOrdenCompra);
                param[2] = new SqlParameter("@Culture", Culture);

                return DataSetHelper.ExecuteDataset(CNet, CommandType.StoredProcedure, "ST_SelectInfoPurchaseOrderByQuote", param);
            }
            catch (Exception e)
            {

                throw e;
            }
        }
    }
}
