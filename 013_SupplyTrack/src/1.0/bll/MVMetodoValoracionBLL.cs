/*
 * Business-layer access to valuation method records. Lookups and deletes use a field-held DAL and
 * log failures to the error log instead of throwing. The culture lookup and the stored-procedure
 * search rethrow. The per-invoice queries give the DAL this BLL's mapper, so they run in the
 * caller's session, and they roll back an open transaction before rethrowing.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.SqlClient;
using System.Data;

namespace SupplyTrack.BLL
{
    public class MVMetodoValoracionBLL : GenericBLL<MVMetodoValoracion, MVMetodoValoracionDAL, int, MVMetodoValoracion>
    {
        /// <summary>
        /// Used by the id lookup and the delete. The other methods create their own DAL.
        /// </summary>
        private MVMetodoValoracionDAL objMVMetodoValoracionDAL = new MVMetodoValoracionDAL();

        public MVMetodoValoracionBLL(LoginInfo li)
            : base(li)
        {
        }

        public MVMetodoValoracion SelectMVMetodoValoracionById(int IdMVMetodoValoracion)
        {
            try
            {
                return objMVMetodoValoracionDAL.SelectMVMetodoValoracionById(IdMVMetodoValoracion);
            }
            catch (System.Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                // Null means the lookup failed and was logged. Callers cannot tell this apart from
                // a missing record.
                return null;
            }
        }


        public void DeleteMVMetodoValoracionById(int IdMVMetodoValoracion)
        {
            try
            {
                objMVMetodoValoracionDAL.DeleteMVMetodoValoracionById(IdMVMetodoValoracion);
            }
            catch (System.Exception ex)
            {
                // Delete failures are logged and not rethrown, so the caller sees no error.
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        public IList<MVMetodoValoracion> SelectMVMetodoValoracionByCulture(string param)
        {
            MVMetodoValoracionDAL obj = new MVMetodoValoracionDAL();
            try
            {
                IList<MVMetodoValoracion> list = obj.SelectMVMetodoValoracionByCulture(param);
                return list;
            }
            catch (System.Exception ex)
            {
                // Rethrown as a plain Exception that carries only the original message.
                throw new System.Exception("Error-Tier:DAL; Class: MVMetodoValoracion; Method: Select; Error " + ex.Message);
            }
        }

        public DataSet SearchMetodoValoracion(SqlParameter[] parameters)
        {
            try
            {
                // Runs the ST_SearchNManifestacionValor stored procedure with the caller's
                // parameters as given; the caller must build them.
                return SupplyTrack.Tools.DataSetHelper.ExecuteDataset(SupplyTrack.Tools.ApplicationSettings.ConnectionString,
                    CommandType.StoredProcedure, "dbo.ST_SearchNManifestacionValor", parameters);
            }
            catch (System.Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Selects the metodo valoracion by id factura.
        /// </summary>
        /// <param name="IdFactura">The id factura.</param>
        /// <returns></returns>
        public IList<int> SelectMetodoValoracionByIdFactura(int IdFactura)
        {
            MVMetodoValoracionDAL mvMetodoValoracionDAL;
            mvMetodoValoracionDAL = new MVMetodoValoracionDAL();
            // Sharing the mapper puts the DAL query inside whatever session or transaction this
            // BLL already has open.
            mvMetodoValoracionDAL.Map = this.mapper;

            try
            {
                return mvMetodoValoracionDAL.SelectMetodoValoracionByIdFactura(IdFactura);
            }
            catch (System.Exception ex)
            {
                // An open transaction is rolled back before rethrowing, so a failed read also
                // undoes earlier uncommitted work in the same session.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
        }

        /// <summary>
        /// Selects the single metodo valoracion by id factura.
        /// </summary>
        /// <param name="IdFactura">The id factura.</param>
        /// <returns></returns>
        public int? SelectSingleMetodoValoracionByIdFactura(int IdFactura)
        {
            MVMetodoValoracionDAL mvMetodoValoracionDAL;
            MVInformacionCoveBLL mvInformacionCoveBLL = new MVInformacionCoveBLL(this.li);
            mvMetodoValoracionDAL = new MVMetodoValoracionDAL();
            mvMetodoValoracionDAL.Map = this.mapper;

            try
            {
                IList<int> listResult = new List<int>();
                // Reuses the list query above, which handles its own rollback on failure.
                listResult = this.SelectMetodoValoracionByIdFactura(IdFactura);

                // Only an invoice with exactly one valuation method gives an id. Zero or several
                // give null; for example, [3] gives 3, while [3, 5] gives null.
                if (listResult.Count == 1)
                {
                    return listResult[0];
                }

                return null;
            }
            catch (System.Exception ex)
            {
                // If the session is still open, it is rolled back before the exception is
                // rethrown.
                if (this.mapper.IsSessionStarted)
                    this.mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}
