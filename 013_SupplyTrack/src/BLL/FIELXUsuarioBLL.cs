/*
 * Reads and maintains FIELX user records and their RFC lists for the logged-in user. Methods that
 * change or fetch a single record go through one FIELXUsuarioDAL created with each BLL instance.
 * The RFC and user-name lookups instead run parameterized SQL text directly against the
 * application connection string, filtered by the caller's login and, for the user list, by
 * company. Failures in the direct queries propagate to the caller, while SelectFIELXUserByID logs
 * the error and returns null.
 */
using IBatisNet.DataMapper;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Data;
using System.Data.SqlClient;


namespace SupplyTrack.BLL
{
    public class FIELXUsuarioBLL : GenericBLL<FIELXUsuario, FIELXUsuarioDAL, int, FIELXUsuario>
    {
        /// <summary>
        /// Created once per BLL instance and shared by every DAL-backed method below. It is never
        /// given this BLL's mapper.
        /// </summary>
        FIELXUsuarioDAL objFIELXUsuarioDAL = new FIELXUsuarioDAL();
        public FIELXUsuarioBLL(LoginInfo li):base(li)
        {
          
        }

        public FIELXUsuario SelectFIELXUserByID(int IdFIELXUser)
        {
            try
            {
                return objFIELXUsuarioDAL.SelectFIELXUserByID(IdFIELXUser);
            }
            catch (Exception e)
            {
                // The error is logged with the login info and swallowed, so a null return can mean
                // a failure; callers need a null check.
                SupplyTrack.BLL.ErrorLogBLL.InsertErrorLog(e, li);
                return null;
                
            }
        }

        public DataSet SelectRFCsByUser()
        {
            // Login and company come from the login info, so the query returns only the caller's
            // rows for the current company.
            SqlParameter[] parameters = new SqlParameter[2];
            parameters[0] = new SqlParameter("@UserLogin", SqlDbType.VarChar);
            parameters[1] = new SqlParameter("@IdCompany", SqlDbType.Int);
            parameters[0].Value = li.Login.ToString();
            parameters[1].Value = li.IdCompany.ToString();
            try
            {
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                                    CommandType.Text,
                                                    "SELECT * " +
                                                    "FROM ST_FIELXUser " +
                                                    "WHERE UserLogin = @UserLogin AND IdCompany = @IdCompany",
                                                    parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public object getUserName()
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@UserLogin", SqlDbType.VarChar);
            parameters[0].Value = li.Login.ToString();
            try
            {
                // Returns the raw scalar as an object; callers convert it themselves.
                return DataSetHelper.ExecuteScalar(ApplicationSettings.ConnectionString,
                                                    CommandType.Text,
                                                    "SELECT UserName FROM GT_Users WHERE Login = @UserLogin",
                                                    parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet SelectRFCsById(int id)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@IdFIELXUser", SqlDbType.Int);
            parameters[0].Value = id;
            try
            {
                // Fetches FIELX user rows by id alone, with no login or company filter.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                                    CommandType.Text,
                                                    "SELECT * " +
                                                    "FROM ST_FIELXUser " +
                                                    "WHERE IdFIELXUser = @IdFIELXUser",
                                                    parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataSet SelectRFCConsultaByFIELXUserId(int id)
        {
            SqlParameter[] parameters = new SqlParameter[1];
            parameters[0] = new SqlParameter("@IdFIELXUser", SqlDbType.Int);
            parameters[0].Value = id;
            try
            {
                // Reads the RFC consultation rows linked to the given FIELX user id.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString,
                                                    CommandType.Text,
                                                    "SELECT * " +
                                                    "FROM ST_FIELXUserRFCConsult " +
                                                    "WHERE IdFIELXUser = @IdFIELXUser",
                                                    parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int InsertFIELXUser(FIELXUsuario obj)
        {
            // Returns the int produced by the DAL insert, unchanged.
            return objFIELXUsuarioDAL.InsertFIELXUser(obj);
        }

        public void UpdateFIELXUser(FIELXUsuario obj)
        {
            objFIELXUsuarioDAL.UpdateFIELXUser(obj);
        }

        public void UpdateFIELXUserNoFiles(FIELXUsuario obj)
        {
            // Like UpdateFIELXUser, this forwards the object unchanged; choosing between the two
            // updates is up to the caller.
            objFIELXUsuarioDAL.UpdateFIELXUserNoFiles(obj);
        }


        public void DeleteFIELXUserByID(int id)
        {
            objFIELXUsuarioDAL.DeleteFIELXUserByID(id);
        }

        public bool SelectFielXUQ(FIELXUsuario obj)
        {
            // Returns the DAL's boolean check for the given record unchanged.
            return objFIELXUsuarioDAL.SelectFielXUQ(obj);
        }
    }
}
