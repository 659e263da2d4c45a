/*
 * Business-layer access to the RFC consult rows linked to a FIEL user. The read runs a
 * parameterized SQL join directly through DataSetHelper. Inserts and deletes go through a single
 * DAL instance held by this object.
 */
using System;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class FIELXUserRFCConsultBLL : GenericBLL<FIELXUserRFCConsult, FIELXUserRFCConsultDAL, int, FIELXUserRFCConsult>
    {
        /// <summary>
        /// One DAL per BLL instance, shared by the insert and delete methods below.
        /// </summary>
        private FIELXUserRFCConsultDAL objFIELXUserRFCConsultDAL = new FIELXUserRFCConsultDAL();
        public FIELXUserRFCConsultBLL(LoginInfo li) : base(li) { }

        public System.Data.DataSet SelectRFCConsultaByFIELXUserId(int id)
        {
            // The id is bound as an SQL Int parameter, not concatenated into the query text.
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@IdFIELXUser", System.Data.SqlDbType.Int);
            parameters[0].Value = id;
            
            try
            {
                // The inner join adds TipoFigura, the default description of each row's figure
                // type. Consult rows whose IdMVTipoFigura has no match in ST_MVTipoFigura are left
                // out of the DataSet.
                return Tools.DataSetHelper.ExecuteDataset(Tools.ApplicationSettings.ConnectionString, System.Data.CommandType.Text, "SELECT RFCC.*,TF.DescripcionDefault AS TipoFigura FROM ST_FIELXUserRFCConsult AS RFCC INNER JOIN ST_MVTipoFigura AS TF ON TF.IdMVTipoFigura = RFCC.IdMVTipoFigura WHERE RFCC.IdFIELXUser = @IdFIELXUser", parameters);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns whatever integer the DAL reports for the insert.
        /// </summary>
        public int InsertFIELXUserRFCConsult(FIELXUserRFCConsult obj)
        {
            return objFIELXUserRFCConsultDAL.InsertFIELXUserRFCConsult(obj);
        }

        public void DeleteFIELXUserRFCConsultByID(int id)
        {
            objFIELXUserRFCConsultDAL.DeleteFIELXUserRFCConsultByID(id);
        }
    }
}
