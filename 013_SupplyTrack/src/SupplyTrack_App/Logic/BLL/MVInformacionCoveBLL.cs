/*
 * Business logic for MVInformacionCove rows, which tie a COVE string and its Factura to an
 * NManifestacionValor record. Some methods run parameterized SQL against ST_Facturas and
 * ST_MVInformacionCove through DataSetHelper and rethrow failures. Others delegate to the shared
 * MVInformacionCoveDAL field, log exceptions through ErrorLogBLL and return null, false or 0
 * instead. AddCOVEList drives the main flow. For each COVE it finds the Factura, fills the
 * valuation method and, when there is exactly one, the incoterm. It then calls
 * InsertMVInformacionCove, which stores the row and attaches MVPedimentos links taken either from
 * the manifestation itself or from the Factura's pedimentos.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;
using System.Data;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class MVInformacionCoveBLL : GenericBLL<MVInformacionCove, MVInformacionCoveDAL, int, MVInformacionCove>
    {
        /// <summary>
        /// One DAL instance per BLL object, reused by every delegating method below.
        /// </summary>
        private MVInformacionCoveDAL objMVInformacionCoveDAL = new MVInformacionCoveDAL();
        public MVInformacionCoveBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// Counts matching ST_Facturas rows in SQL and converts the scalar through its string form,
        /// so a count of 0 gives false and 3 gives true. Any database or conversion error is
        /// rethrown.
        /// </summary>
        public bool ExistsCOVE(string COVE)
        {
            bool res = false;

            SqlParameter[] arrParams = new SqlParameter[1];
            arrParams[0] = new SqlParameter("@COVE", SqlDbType.VarChar);
            arrParams[0].Value = COVE;

            try
            {
                res = Convert.ToInt32(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM ST_Facturas WHERE eDocument = @COVE", arrParams).ToString()) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return res;
        }

        /// <summary>
        /// Same count as ExistsCOVE, but also filtered by IdCompania. A COVE that exists only under
        /// company 7 therefore returns false when 5 is passed.
        /// </summary>
        public bool FromCompanyCOVE(string COVE, int IdCompania)
        {
            bool res = false;

            SqlParameter[] arrParams = new SqlParameter[2];
            arrParams[0] = new SqlParameter("@COVE", SqlDbType.VarChar);
            arrParams[0].Value = COVE;
            arrParams[1] = new SqlParameter("@IdCompania", SqlDbType.Int);
            arrParams[1].Value = IdCompania;

            try
            {
                res = Convert.ToInt32(DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT COUNT(*) FROM ST_Facturas WHERE eDocument = @COVE AND IdCompania = @IdCompania", arrParams).ToString()) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return res;
        }

        /// <summary>
        /// Creates and inserts one MVInformacionCove per COVE, all under the same
        /// IdNManifestacionValor. A COVE listed twice produces two rows, because nothing here
        /// checks for repeats.
        /// </summary>
        public void AddCOVEList(string[] lstCOVEs, int IdNManifestacionValor)
        {
            FacturaBLL objFacturaBLL = new FacturaBLL(li);
            MVMetodoValoracionBLL objMVMetodoValoracionBLL = new MVMetodoValoracionBLL(li);
            MVINCOTERMBLL objMVINCOTERM = new MVINCOTERMBLL(li);
            Factura obj;
            IList<int> lstInt = new List<int>();
            IList<int> lstInt2 = new List<int>();

            foreach (string COVE in lstCOVEs)
            {
                MVInformacionCove objMVInformacionCove = new MVInformacionCove();
                // The Factura found for this COVE supplies the IdFactura used for the valuation
                // method and incoterm lookups below.
                obj = objFacturaBLL.SelectFacturaByCOVE(COVE);

                objMVInformacionCove.IdNManifestacionValor = IdNManifestacionValor;
                objMVInformacionCove.IdFactura = obj.IdFactura;
                objMVInformacionCove.IdMetodoValoracion = objMVMetodoValoracionBLL.SelectSingleMetodoValoracionByIdFactura(obj.IdFactura);
                objMVInformacionCove.Cove = COVE;
                lstInt2 = objMVINCOTERM.SelectIncotermByIdFactura(obj.IdFactura);
                // The incoterm is set only when the Factura has exactly one. With zero or several,
                // IdMVINCOTERM keeps its default and can be set later through UpdateIncoterm or
                // ActualizarIncotermByIdMVInformacionCove.
                if (lstInt2.Count == 1)
                {
                    objMVInformacionCove.IdMVINCOTERM = lstInt2[0];
                }

                // The returned id is discarded. Failures are logged inside
                // InsertMVInformacionCove, so the loop goes on to the next COVE.
                InsertMVInformacionCove(objMVInformacionCove);
            }
        }

        /// <summary>
        /// On any exception the error is logged and null is returned, so callers must handle null
        /// as well as an empty list.
        /// </summary>
        public IList<MVInformacionCove> SelectMVInformacionCoveByIdNManifestacionValor(int IdNManifestacionValor)
        {
            try
            {
                return objMVInformacionCoveDAL.SelectMVInformacionCoveByIdNManifestacionValor(IdNManifestacionValor);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Inserts the row and then adds MVPedimentos links for the new id. It returns that id, or
        /// 0 if the insert itself failed. If a later step fails, the id is still returned but the
        /// links may be partial, because errors are only logged.
        /// </summary>
        public int InsertMVInformacionCove(MVInformacionCove obj)
        {            
            int idItem = 0;
            try
            {
                PedimentoBLL objPedimentoBLL = new PedimentoBLL(li);
                MVPedimentosBLL objMVPediemtosBLL = new MVPedimentosBLL(li);
                // The converted DAL result becomes IdMVInformacionCove on every MVPedimentos
                // created below.
                idItem = Convert.ToInt32(objMVInformacionCoveDAL.InsertMVInformacionCove(obj));

                NManifestacionValorBLL objNManifestacionValorBLL = new NManifestacionValorBLL(li);
                NManifestacionValor objMV = new NManifestacionValor();
                // The parent manifestation decides where the pedimento data comes from.
                objMV = objNManifestacionValorBLL.SelectObjNManifestacionValorById(obj.IdNManifestacionValor);
                
                // The manifestation's own pedimento takes precedence: a single link is built from
                // its NumeroPedimento, Patente and Aduana, and the Factura's pedimentos are not
                // consulted.
                if (objMV.IdPedimento.HasValue)
                {
                    MVPedimentos objPedimento = new MVPedimentos();
                    objPedimento.NumeroPedimento = objMV.NumeroPedimento;
                    objPedimento.IdPedimento = objMV.IdPedimento;
                    objPedimento.IdMVInformacionCove = idItem;
                    objPedimento.Patente = objMV.Patente;
                    objPedimento.Aduana = objMV.Aduana;
                    objMVPediemtosBLL.InsertMVPedimentos(objPedimento);
                }
                else if (obj.IdFactura.HasValue)
                {
                    // Reached only when the manifestation has no IdPedimento. A row with neither
                    // IdPedimento nor IdFactura gets no links.
                    IList<Pedimento> lstPed = objPedimentoBLL.SelectPedimentoByIdFacturaIdDetalleFactura(obj.IdFactura.Value);
                    
                    //validacion el pedimento no llego y enviaron un null
                    if (lstPed == null || lstPed.Count < 1)
                        return idItem;

                    // Each Pedimento gets its own link. For example, three pedimentos on one
                    // Factura give three MVPedimentos rows, all pointing at idItem.
                    foreach (Pedimento p in lstPed)
                    {
                        MVPedimentos objPedimento = new MVPedimentos();
                        // Patente and Aduana come from the first row of the first table returned
                        // for this IdPrepedimento.
                        DataSet ds = objMVPediemtosBLL.GetPatenteAdunaByIdPedimento(p.IdPrepedimento);

                        objPedimento.NumeroPedimento = p.NumeroPedimento;

                        objPedimento.IdPedimento = p.IdPrepedimento;
                        objPedimento.IdMVInformacionCove = idItem;

                        // When no row comes back, Patente and Aduana stay unset and the link is
                        // still inserted. Values that are found are trimmed.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            objPedimento.Patente = ds.Tables[0].Rows[0]["Patente"].ToString().Trim();
                            objPedimento.Aduana = ds.Tables[0].Rows[0]["Aduana"].ToString().Trim();
                        }

                        objMVPediemtosBLL.InsertMVPedimentos(objPedimento);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors anywhere above are logged and swallowed. idItem keeps whatever value it
                // had reached, which is 0 if the insert failed.
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return idItem;
        }

        public DataSet GetMVInformacionCoveByIdNManifestacionValor(int IdMVInformacionCove)
        {
            SqlParameter[] arrParams = new SqlParameter[1];
            arrParams[0] = new SqlParameter("@IdNManifestacionValor", SqlDbType.Int);
            arrParams[0].Value = IdMVInformacionCove;

            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT * FROM ST_MVInformacionCove WHERE IdNManifestacionValor = @IdNManifestacionValor", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Direct SQL update of one row. An unknown id updates nothing without raising an error,
        /// while database errors are rethrown. ActualizarMetodoValByIdMVInformacionCove offers a
        /// DAL route that logs and returns false instead of throwing.
        /// </summary>
        public void UpdateMetodoValoracion(int IdMVInformacionCove, int IdMetodoValoracion)
        {
            SqlParameter[] arrParams = new SqlParameter[2];
            arrParams[0] = new SqlParameter("@IdMVInformacionCove", SqlDbType.Int);
            arrParams[1] = new SqlParameter("@IdMetodoValoracion", SqlDbType.Int);
            arrParams[0].Value = IdMVInformacionCove;
            arrParams[1].Value = IdMetodoValoracion;

            try
            {
                DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.Text, "UPDATE ST_MVInformacionCove SET IdMetodoValoracion = @IdMetodoValoracion WHERE IdMVInformacionCove = @IdMVInformacionCove", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same direct-SQL pattern as UpdateMetodoValoracion, applied to IdMVINCOTERM.
        /// </summary>
        public void UpdateIncoterm(int IdMVInformacionCove, int IdMVINCOTERM)
        {
            SqlParameter[] arrParams = new SqlParameter[2];
            arrParams[0] = new SqlParameter("@IdMVInformacionCove", SqlDbType.Int);
            arrParams[1] = new SqlParameter("@IdMVINCOTERM", SqlDbType.Int);
            arrParams[0].Value = IdMVInformacionCove;
            arrParams[1].Value = IdMVINCOTERM;

            try
            {
                DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.Text, "UPDATE ST_MVInformacionCove SET IdMVINCOTERM = @IdMVINCOTERM WHERE IdMVInformacionCove = @IdMVInformacionCove", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Same pattern again; the flag is sent as a SQL Bit.
        /// </summary>
        public void UpdateVinculacion(int IdMVInformacionCove, bool ExisteVinculacion)
        {
            SqlParameter[] arrParams = new SqlParameter[2];
            arrParams[0] = new SqlParameter("@IdMVInformacionCove", SqlDbType.Int);
            arrParams[1] = new SqlParameter("@ExisteVinculacion", SqlDbType.Bit);
            arrParams[0].Value = IdMVInformacionCove;
            arrParams[1].Value = ExisteVinculacion;

            try
            {
                DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.Text, "UPDATE ST_MVInformacionCove SET ExisteVinculacion = @ExisteVinculacion WHERE IdMVInformacionCove = @IdMVInformacionCove", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletion is done by the ST_DeleteMVInformacionCOVE stored procedure, and errors are
        /// rethrown.
        /// </summary>
        public void DeleteMVInformacionCoveById(int IdMVInformacionCove)
        {
            SqlParameter[] arrParams = new SqlParameter[1];
            arrParams[0] = new SqlParameter("@IdMVInformacionCove", SqlDbType.Int);
            arrParams[0].Value = IdMVInformacionCove;

            try
            {
                DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_DeleteMVInformacionCOVE", arrParams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns null both when the DAL finds nothing and when an exception was logged.
        /// </summary>
        public MVInformacionCove SelectMVInformacionCoveById(int id)
        {
            try
            {
                return objMVInformacionCoveDAL.SelectMVInformacionCoveById(id);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Logs and returns null on failure, like the other DAL-delegating selects.
        /// </summary>
        public IList<MVCoveInfo> SelectMVCoveInfoByIdPedimento(int id)
        {
            try
            {
                return objMVInformacionCoveDAL.SelectMVCoveInfoByIdPedimento(id);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Returns the new id from the DAL, or 0 when the insert throws and the error is logged.
        /// </summary>
        public int InsertMVInformacionCoveXFactura(MVInformacionCoveXFactura obj)
        {
            int idItem = 0;
            try
            {
                idItem = Convert.ToInt32(objMVInformacionCoveDAL.InsertMVInformacionCoveXFactura(obj));
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }

            return idItem;
        }

        /// <summary>
        /// Logs and returns null on failure.
        /// </summary>
        public IList<MVCoveInfoDT> SelectMVCoveInfoDTByIdMV(int id)
        {
            try
            {
                return objMVInformacionCoveDAL.SelectMVCoveInfoDTByIdMV(id);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Builds an object carrying only the id and IdMoneda and passes it to the DAL update. True
        /// means no exception was raised, not that a row changed.
        /// </summary>
        public bool ActualizarMonedaByIdMVInformacionCove(int idMVInformacionCove, int idMoneda)
        {
            try
            {
                MVInformacionCove obj = new MVInformacionCove();
                obj.IdMoneda = idMoneda;
                obj.IdMVInformacionCove = idMVInformacionCove;
                objMVInformacionCoveDAL.ActualizarMonedaByIdMVInformacionCove(obj);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return false;
            }
        }

        /// <summary>
        /// Same pattern as ActualizarMonedaByIdMVInformacionCove, carrying only the incoterm id.
        /// </summary>
        public bool ActualizarIncotermByIdMVInformacionCove(int idMVInformacionCove, int idincoterm)
        {
            try
            {
                MVInformacionCove obj = new MVInformacionCove();
                obj.IdMVINCOTERM = idincoterm;
                obj.IdMVInformacionCove = idMVInformacionCove;
                objMVInformacionCoveDAL.ActualizarIncotermByIdMVInformacionCove(obj);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return false;
            }
        }

        /// <summary>
        /// Same pattern, carrying only the valuation method id.
        /// </summary>
        public bool ActualizarMetodoValByIdMVInformacionCove(int idMVInformacionCove, int idmetodovaloracion)
        {
            try
            {
                MVInformacionCove obj = new MVInformacionCove();
                obj.IdMetodoValoracion = idmetodovaloracion;
                obj.IdMVInformacionCove = idMVInformacionCove;
                objMVInformacionCoveDAL.ActualizarMetodoValByIdMVInformacionCove(obj);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return false;
            }
        }

        /// <summary>
        /// Same pattern, carrying only the vinculacion flag.
        /// </summary>
        public bool ActualizarVinculacionByIdMVInformacionCove(int idMVInformacionCove, bool vinculacion)
        {
            try
            {
                MVInformacionCove obj = new MVInformacionCove();
                obj.ExisteVinculacion = vinculacion;
                obj.IdMVInformacionCove = idMVInformacionCove;
                objMVInformacionCoveDAL.ActualizarVinculacionByIdMVInformacionCove(obj);
                return true;
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return false;
            }
        }

        /// <summary>
        /// A null result comes back both when the DAL returns null and when an exception was
        /// logged, so the two cases cannot be told apart here.
        /// </summary>
        public int? SelectMonedaByIdMVInformacionCove(int idMVInformacionCove)
        {
            try
            {
                return objMVInformacionCoveDAL.SelectMonedaByIdMVInformacionCove(idMVInformacionCove);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }
    }
}
