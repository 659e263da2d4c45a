/*
 * Reads and writes MVPersonaConsulta rows, keyed by their own id or by IdNManifestacionValor. The
 * single-row and list methods forward to a shared MVPersonaConsultaDAL. On failure they log
 * through ErrorLogBLL with the login and return null, 0 or nothing, so callers see failure only as
 * those values. The two bulk methods run SQL directly through DataSetHelper and let errors
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
     public class MVPersonaConsultaBLL : GenericBLL<MVPersonaConsulta, MVPersonaConsultaDAL, int, MVPersonaConsulta>
    {
         /// <summary>
         /// One DAL instance per BLL object, shared by the forwarding methods below.
         /// </summary>
         private MVPersonaConsultaDAL objMVPersonaConsultaDAL = new MVPersonaConsultaDAL();

         public MVPersonaConsultaBLL(LoginInfo li)
             : base(li)
        {

        }

         public MVPersonaConsulta SelectMVPersonaConsultaById(int IdMVPersonaConsulta)
         {
             try
             {
                 return objMVPersonaConsultaDAL.SelectMVPersonaConsultaById(IdMVPersonaConsulta);
             }
             catch (Exception ex)
             {
                 ErrorLogBLL.InsertErrorLog(ex, li);
                 return null;
             }
         }

         /// <summary>
         /// After a logged failure this returns null, not an empty list.
         /// </summary>
         public IList<MVPersonaConsulta> SelectMVPersonaConsultaByIdNManifestacionValor(int IdNManifestacionValor)
         {
             try
             {
                 return objMVPersonaConsultaDAL.SelectMVPersonaConsultaByIdNManifestacionValor(IdNManifestacionValor);
             }
             catch (Exception ex)
             {
                 ErrorLogBLL.InsertErrorLog(ex, li);
                 return null;
             }
         }

         /// <summary>
         /// Update and delete failures are logged and swallowed, so the caller gets no signal that
         /// nothing changed.
         /// </summary>
         public void UpdateMVPersonaConsulta(MVPersonaConsulta obj)
         {
             try
             {
                 objMVPersonaConsultaDAL.UpdateMVPersonaConsulta(obj);
             }
             catch (Exception ex)
             {
                 ErrorLogBLL.InsertErrorLog(ex, li);
             }
         }


         /// <summary>
         /// 0 doubles as the failure value after logging.
         /// </summary>
         public int InsertMVPersonaConsulta(MVPersonaConsulta obj)
         {
             try
             {
                 return objMVPersonaConsultaDAL.InsertMVPersonaConsulta(obj);
             }
             catch (Exception ex)
             {
                 ErrorLogBLL.InsertErrorLog(ex, li);
                 return 0;
             }
         }

         public void DeleteMVPersonaConsultaById(int Id)
         {
             try
             {
                 objMVPersonaConsultaDAL.DeleteMVPersonaConsultaById(Id);
             }
             catch (Exception ex)
             {
                 ErrorLogBLL.InsertErrorLog(ex, li);
             }
         }

         /// <summary>
         /// Removes one manifestation's rows through the
         /// ST_DeleteMVPersonaConsultaByIdNManifestacionValor procedure; unlike the DAL wrappers
         /// above, errors are rethrown to the caller.
         /// </summary>
         public void DeleteMVPersonaConsultaByIdNManifestacionValor(int IdNManifestacionValor)
         {
             string strSQL = "DELETE ST_MVPersonaConsulta WHERE IdNManifestacionValor = @IdNManifestacionValor";

             SqlParameter[] sqlParameters = new SqlParameter[2];

             sqlParameters[0] = new SqlParameter("@IdNManifestacionValor", SqlDbType.Int);
             sqlParameters[0].Value = IdNManifestacionValor;

             try
             {
                 DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "ST_DeleteMVPersonaConsultaByIdNManifestacionValor", sqlParameters); // strSQL as a procedure (db/modules/04-customs.sql)
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }

         /// <summary>
         /// Copies the RFC, Nombre and IdMVTipoFigura rows stored for one IdFIELXUser into
         /// ST_MVPersonaConsulta, stamping each with the given IdNManifestacionValor. DISTINCT
         /// removes duplicates only within this copy. The statement does not check for rows already
         /// present, so a second call for the same pair inserts them again.
         /// </summary>
         public void SetRFCsConsultaByIdFIELXUser(int IdFIELXUser, int IdNManifestacionValor)
         {
             string strSQL = @"INSERT INTO ST_MVPersonaConsulta(IdNManifestacionValor,RFC,Nombre,IdMVTipoFigura)
								SELECT DISTINCT
								@IdNManifestacionValor AS IdNManifestacionValor,
								RFC AS RFC,
                                Nombre AS Nombre,
                                IdMVTipoFigura AS IdMVTipoFigura
								FROM ST_FIELXUserRFCConsult
								WHERE IdFIELXUser = @IdFIELXUser";
             SqlParameter[] sqlParameters = new SqlParameter[2];

             sqlParameters[0] = new SqlParameter("@IdNManifestacionValor", SqlDbType.Int);
             sqlParameters[0].Value = IdNManifestacionValor;
             sqlParameters[1] = new SqlParameter("@IdFIELXUser", SqlDbType.Int);
             sqlParameters[1].Value = IdFIELXUser;

             try
             {
                 DataSetHelper.ExecuteNonQuery(ApplicationSettings.ConnectionString, CommandType.Text, strSQL, sqlParameters);
             }
             catch (Exception ex)
             {
                 throw ex;
             }
         }


    }
}
