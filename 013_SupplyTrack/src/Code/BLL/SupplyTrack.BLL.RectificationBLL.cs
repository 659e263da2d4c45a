/*
 * Builds report tables in which each pedimento that has a rectification is replaced by the rows of
 * that rectification, while pedimentos without one keep their own rows. ChooseRectification asks
 * PedimentoDAL which pedimento id is current for a given one, and a positive result that differs
 * from the input marks a rectification. ProcessRectifications copies rows into a clone of the
 * input table keyed on pedimento id plus detail id, so a pair already present is never added
 * twice. It then sends the ids it replaced to SelectValidRectifications and merges those rows the
 * same way. ProcessRectificationsProximosXVencer runs only the first pass, with its own row query.
 */
using System;
using System.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Summary description for RectificationBLL
    /// </summary>
    public class RectificationBLL
    {
        private static LoginInfo li;

        protected void Page_Load(object sender, EventArgs e)
        {
            li = LoginInfo.CurrentLoginInfo;
        }

        /// <summary>
        /// Returns the id that PedimentoDAL reports for the given pedimento. Every caller here
        /// treats a result above zero that differs from the argument as the rectification to use,
        /// and any other result as keeping the original.
        /// </summary>
        public int ChooseRectification(int IdPedimentoOriginal)
        {
            PedimentoDAL ped = new PedimentoDAL();
            return ped.ChooseRectification(IdPedimentoOriginal);

        }


        public DataTable ProcessRectifications(DataTable dsWithoutRectifications, DateTime? StartDate, DateTime? EndDate,
            int IdCompany, string RFCCompany, string SearchBy, string TipoReporte, int NumeroPedimento, int IdParte, string NumeroFactura, int IdProveedor, int idPais, int idPatente, string aduana)
        {

            // The key must be set before Clone, because the clone copies it and every
            // Rows.Contains check on dtSeleccionado needs a primary key. Setting it also throws if
            // the input already holds a duplicate pedimento and detail pair.
            dsWithoutRectifications.PrimaryKey = new DataColumn[] { dsWithoutRectifications.Columns["IdPedimento"], dsWithoutRectifications.Columns["IdDetallePrepedimento"] };
            DataTable dtSeleccionado = new DataTable();
            // Pedimento ids already replaced by a rectification; later detail rows of the same
            // pedimento are skipped, so the rectification rows are fetched only once.
            IList<int> RectificationsFinded = new List<int>();
            // Comma-separated list of the replaced ids, built newest first: replacing 10 and then
            // 25 gives "25,10," before the trailing comma is trimmed.
            string procesados = string.Empty;

            dtSeleccionado = dsWithoutRectifications.Clone();

            foreach (DataRow drow in dsWithoutRectifications.Rows) {
                if (!RectificationsFinded.Contains(int.Parse(drow["IdPedimento"].ToString()))) {
                    // Runs once for each row whose pedimento has not been replaced, so an
                    // unrectified pedimento with several detail rows is looked up once per row.
                    Int32 IdPrepedimentoModificado = ChooseRectification(int.Parse(drow["IdPedimento"].ToString()));
                    //Verificamos si tiene alguna rectificacion.
                    if (IdPrepedimentoModificado != int.Parse(drow["IdPedimento"].ToString()) && IdPrepedimentoModificado > 0) {
                        RectificationsFinded.Add(int.Parse(drow["IdPedimento"].ToString()));
                        DataRowCollection lstPedimentosR = SelectRowsByIdPrepedimento(IdPrepedimentoModificado);
                        procesados = drow["IdPedimento"].ToString() + ',' + procesados;

                        if (lstPedimentosR != null) {
                            //Debe de guardar la de rectificacion
                            foreach (DataRow drowRectificacion in lstPedimentosR) {
                                //Agregamos el registro que cumple con la rectificacion
                                drowRectificacion["clave_pedimento"] = drow["clave_pedimento"];
                                // The rectification rows take clave_pedimento and FechaPago from
                                // the original row, and these assignments change the fetched rows
                                // themselves before their values are copied.
                                drowRectificacion["FechaPago"] = drow["FechaPago"];
                                //Verificar que no exista dentro del Datatable
                                if (!dtSeleccionado.Rows.Contains(new object[] { int.Parse(drowRectificacion["IdPedimento"].ToString()), int.Parse(drowRectificacion["IdDetallePrepedimento"].ToString()) })) {
                                    // ItemArray values are placed by position, so the procedure's
                                    // columns must line up with the input table's. The original
                                    // pedimento's own detail rows are not copied in this branch.
                                    dtSeleccionado.Rows.Add(drowRectificacion.ItemArray);
                                }
                            }
                        }
                    } else {//Debe de guardar el original
                        if (!dtSeleccionado.Rows.Contains(new object[] { int.Parse(drow["IdPedimento"].ToString()), int.Parse(drow["IdDetallePrepedimento"].ToString()) })) {
                            // The original row is kept only when its pair is not already present,
                            // for example when an earlier rectification brought in the same pair.
                            dtSeleccionado.Rows.Add(drow.ItemArray);
                        }
                    }
                }
            }

            // Drops the trailing comma left by prepending each id in the loop above.
            procesados = procesados.TrimEnd(',');
            // SearchBy is passed as the @ImportForm value and the replaced ids go in
            // @ListaPedimentosProcesados. The stored procedure decides which rows come back.
            DataSet dsValidRectifications = SelectValidRectifications(StartDate, EndDate, IdCompany, RFCCompany, SearchBy, TipoReporte, NumeroPedimento,
                IdParte, NumeroFactura, IdProveedor, procesados, idPais, idPatente, aduana);
            if (dsValidRectifications != null) {
                // recorrer todas las rectificaciones validas
                foreach (DataRow drow in dsValidRectifications.Tables[0].Rows) {
                    // This pass reads IdPrepedimento from the procedure's rows, but the branch
                    // without a rectification fetches by the IdPedimento column, so each returned
                    // row needs both columns.
                    Int32 IdPrepedimentoModificado = ChooseRectification(int.Parse(drow["IdPrepedimento"].ToString()));
                    // Same test as in the first pass. Rectified rows again inherit clave_pedimento
                    // and FechaPago from the row that led to them.
                    if (IdPrepedimentoModificado != int.Parse(drow["IdPrepedimento"].ToString()) && IdPrepedimentoModificado > 0) {
                        DataRowCollection lstPedimentosR = SelectRowsByIdPrepedimento(IdPrepedimentoModificado);
                        foreach (DataRow drowRectificacion in lstPedimentosR) {
                            //Agregamos el registro que cumple con la rectificacion
                            drowRectificacion["clave_pedimento"] = drow["clave_pedimento"];
                            drowRectificacion["FechaPago"] = drow["FechaPago"];
                            //Verificar que no exista dentro del Datatable

                            if (!dtSeleccionado.Rows.Contains(new object[] { int.Parse(drowRectificacion["IdPedimento"].ToString()), int.Parse(drowRectificacion["IdDetallePrepedimento"].ToString()) })) {
                                dtSeleccionado.Rows.Add(drowRectificacion.ItemArray);
                            }
                        }
                    } else {
                        // Without a rectification, the pedimento's own rows are fetched anew
                        // instead of being taken from the procedure's row, and pairs already in
                        // the result are skipped.
                        DataRowCollection lstPedimentosR = SelectRowsByIdPrepedimento(int.Parse(drow["IdPedimento"].ToString()));
                        if (lstPedimentosR != null) {
                            foreach (DataRow drowRectificacion in lstPedimentosR) {
                                if (!dtSeleccionado.Rows.Contains(new object[] { int.Parse(drowRectificacion["IdPedimento"].ToString()), int.Parse(drowRectificacion["IdDetallePrepedimento"].ToString()) })) {
                                    dtSeleccionado.Rows.Add(drowRectificacion.ItemArray);
                                }
                            }
                        }
                    }
                }
            }

            return dtSeleccionado;
        }

        public DataRowCollection SelectRowsByIdPrepedimento(int IdPedimento) {
            // Runs the stored procedure with the current login's culture and returns the rows of
            // its first result set. Those rows still belong to their own table, which is why
            // callers copy them by ItemArray.
            String query = "EXEC [dbo].[ST_SelectRowByIdPrepedimento] @culture, @idPrepedimento";

            DataRowCollection drReturn;

            DataSet ds = DataSetHelper.ExecuteDateSet(query,
                    new object[,]{
                        {"@culture", LoginInfo.CurrentLoginInfo.Culture},
                        {"@idPrepedimento", IdPedimento}
                    }
                );

            drReturn = ds.Tables[0].Rows;

            return drReturn;
        }

        public DataSet SelectValidRectifications(DateTime? StartDate, DateTime? EndDate, int IdCompany, string RFCCompany,
            string ImportForm, string TipoReporte, int NumeroPedimento, int IdParte, string NumeroFactura, int IdProveedor,
            string ProcessedIds, int idPais, int idPatente, string aduana) {
            String query = "EXEC [dbo].[ST_SelectValidRectifications] @culture,@fechaInicial,@fechaFinal,@CompanyReport,@rfcCompany,@ImportForm," +
                    "@TipoReporte,@NumeroPedimento,@IdParte,@NumeroFactura,@IdProveedor,@IdPais,@ListaPedimentosProcesados,@Patente,@Aduana";
            DataSet ds;
            // Each row of the array pairs a parameter name with its value. The names must match
            // those in the EXEC text, and null start or end dates are handed over as given.
            ds = DataSetHelper.ExecuteDateSet(query,
                    new object[,]{
                        {"@culture", LoginInfo.CurrentLoginInfo.Culture},
                        {"@fechaInicial", StartDate},
                        {"@fechaFinal", EndDate},
                        {"@CompanyReport", IdCompany},
                        {"@rfcCompany", RFCCompany},
                        {"@ImportForm", ImportForm},
                        {"@TipoReporte", TipoReporte},
                        {"@NumeroPedimento", NumeroPedimento},
                        {"@IdParte", IdParte},
                        {"@NumeroFactura", NumeroFactura},
                        {"@IdProveedor", IdProveedor},
                        {"@IdPais", idPais},
                        {"@ListaPedimentosProcesados", ProcessedIds},
                        {"@Patente", idPatente},
                        {"@Aduana", aduana}
                    }
                );

            return ds;
        }
        /// <summary>
        /// Sustituye los pedimentos originales que tienen rectificacion por los registros de su rectificacion
        /// y conserva los pedimentos originales que no tengan rectificacion
        /// </summary>
        /// <param name="lstWithoutRectifications"></param>
        /// <param name="days_of_expiration"></param>
        /// <param name="cultura"></param>
        /// <returns></returns>
        public DataTable ProcessRectificationsProximosXVencer(DataTable lstWithoutRectifications, int? days_of_expiration, string cultura)
        {

            // Keys this table on IdPrepedimento rather than IdPedimento; the clone below copies
            // the key so Rows.Contains works on the result.
            lstWithoutRectifications.PrimaryKey = new DataColumn[] {
                lstWithoutRectifications.Columns["IdPrepedimento"], lstWithoutRectifications.Columns["IdDetallePrepedimento"] };
            DataTable pedimentosSeleccionados = new DataTable();

            pedimentosSeleccionados = lstWithoutRectifications.Clone();
            // Unlike ProcessRectifications, this method records an id only when the rectification
            // query returned a row collection, and it sends no list of replaced ids to a second
            // query.
            IList<int> RectificationsFinded = new List<int>();
            foreach (DataRow drow in lstWithoutRectifications.Rows){
                int IdPedimento = int.Parse(drow["IdPrepedimento"].ToString());
                int IdDetallePrepedimento = int.Parse(drow["IdDetallePrepedimento"].ToString());
                if (!RectificationsFinded.Contains(IdPedimento)){

                    int IdPrepedimentoModificado = ChooseRectification(IdPedimento);
                    //Verificamos si tiene alguna rectificacion.
                    if (IdPrepedimentoModificado != IdPedimento && IdPrepedimentoModificado > 0){
                        // Passes days_of_expiration and cultura unchanged to the ProximosXVencer
                        // row query.
                        DataRowCollection lstPedimentos = SelectRowsByIdPrepedimentoProximosXVencer(IdPrepedimentoModificado, days_of_expiration, cultura);

                        if (lstPedimentos != null){
                            RectificationsFinded.Add(IdPedimento);
                            //Debe de guardar la de rectificacion
                            foreach (DataRow drowRectificacion in lstPedimentos){
                                //Agregamos el registro que cumple con la rectificacion
                                drowRectificacion["ClavePedimento"] = drow["ClavePedimento"];
                                // PedimentoOriginal takes the original row's NumeroPedimento, so
                                // each rectification row carries the number of the pedimento it
                                // replaces.
                                drowRectificacion["PedimentoOriginal"] = drow["NumeroPedimento"];
                                int IdRectificacion = int.Parse(drowRectificacion["IdDetallePrepedimento"].ToString());
                                //Verificar que no exista dentro del Datatable
                                if (!pedimentosSeleccionados.Rows.Contains(new object[] { IdPrepedimentoModificado, IdRectificacion })){
                                    // The duplicate check assumes each rectification row's
                                    // IdPrepedimento equals IdPrepedimentoModificado, because that
                                    // id, not the row's own value, forms the lookup key.
                                    pedimentosSeleccionados.Rows.Add(drowRectificacion.ItemArray);
                                }
                            }
                        }
                    } else {//Debe de guardar el original
                        if (!pedimentosSeleccionados.Rows.Contains(new object[] { IdPedimento, IdDetallePrepedimento })){
                            pedimentosSeleccionados.Rows.Add(drow.ItemArray);
                        }
                    }
                }
            }

            return pedimentosSeleccionados;
        }

        public DataRowCollection SelectRowsByIdPrepedimentoProximosXVencer(int IdPrepedimento, int? days_of_expiration, string cultura)
        {
            // Unlike SelectRowsByIdPrepedimento, this query takes its culture from the caller
            // instead of the current login, and a null days_of_expiration is handed over as is.
            string query = "EXEC [dbo].[SelectRowsByIdPrepedimentoProximosXVencer] @IdPrepedimento, @days_of_expiration, @cultura";

            DataRowCollection drReturn;

            DataSet ds = DataSetHelper.ExecuteDateSet(query,
                    new object[,]{
                        {"@IdPrepedimento", IdPrepedimento},
                        {"@days_of_expiration", days_of_expiration},
                        {"@cultura", cultura}
                    }
                );

            drReturn = ds.Tables[0].Rows;

            return drReturn;
        }
    }
}
