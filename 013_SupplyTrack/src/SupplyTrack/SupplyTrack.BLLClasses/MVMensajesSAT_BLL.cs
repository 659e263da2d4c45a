/*
 * Business-layer access to MVMensajesSAT records, keyed by their own id or by
 * IdNManifestacionValor. Most methods forward to a single DAL instance held by the object. They
 * catch every exception, log it through ErrorLogBLL with the login info, and return null or 0 or
 * nothing. One method skips the DAL and runs its own SQL query into a DataSet, and it lets errors
 * propagate.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class MVMensajesSATBLL : GenericBLL<MVMensajesSAT, MVMensajesSATDAL, int, MVMensajesSAT>
    {
        /// <summary>
        /// A single DAL instance is created for each BLL object and shared by every method except
        /// SelectDSMVMensajesSATByIdNManifestacionValor.
        /// </summary>
        private MVMensajesSATDAL objMVMensajesSATDAL = new MVMensajesSATDAL();

        public MVMensajesSATBLL(LoginInfo li) : base(li)
        {
        }

        public MVMensajesSAT SelectMVMensajesSATById(int IdMVMensajesSAT)
        {
            try
            {
                return objMVMensajesSATDAL.SelectMVMensajesSATById(IdMVMensajesSAT);
            }
            catch (Exception ex)
            {
                // After logging, the caller receives null instead of an exception.
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        public void DeleteMVMensajesSATById(int IdMVMensajesSAT)
        {
            try
            {
                objMVMensajesSATDAL.DeleteMVMensajesSATById(IdMVMensajesSAT);
            }
            catch(Exception ex)
            {
                // The delete failure is logged and swallowed, so the caller gets no signal that
                // nothing was removed.
                ErrorLogBLL.InsertErrorLog(ex, li); ;
            }
        }

        public MVMensajesSAT SelectMVMensajesSATByIdNManifestacionValor(int IdNManifestacionValor)
        {
            try
            {
                return objMVMensajesSATDAL.SelectMVMensajesSATByIdNManifestacionValor(IdNManifestacionValor);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        /// <summary>
        /// Returns every column of all matching rows, newest CreatedDateML first. The id is bound
        /// as an SqlDbType.Int parameter rather than concatenated into the SQL text.
        /// </summary>
        public DataSet SelectDSMVMensajesSATByIdNManifestacionValor(int IdNManifestacionValor)
        {
            SqlParameter[] par = new SqlParameter[1];
            par[0] = new SqlParameter("@IdNManifestacionValor", SqlDbType.Int);
            par[0].Value = IdNManifestacionValor;

            try
            {
                return DataSetHelper.ExecuteDataset(
                   ApplicationSettings.ConnectionString, CommandType.Text, "SELECT * FROM ST_MVMensajesSAT WHERE IdNManifestacionValor = @IdNManifestacionValor ORDER BY CreatedDateML DESC", par);
            }
            catch (Exception ex)
            {
                // Unlike the other methods, this one does not log the error and passes the
                // exception on to the caller.
                throw ex;
            }
        }

        public int InsertMVMensajesSAT(MVMensajesSAT obj)
        {
            try
            {
                return objMVMensajesSATDAL.InsertMVMensajesSAT(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                // A failed insert returns 0, so callers should check for 0 before using the result
                // as an id.
                return 0;
            }
        }

        public void DeleteMVMensajesSATByIdNManifestacionValor(int IdNManifestacionValor)
        {
            try
            {
                objMVMensajesSATDAL.DeleteMVMensajesSATByIdNManifestacionValor(IdNManifestacionValor);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li); ;
            }
        }
    }
}
