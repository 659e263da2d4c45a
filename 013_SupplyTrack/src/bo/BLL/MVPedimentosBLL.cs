/*
 * Reads, inserts and deletes pedimento records linked to an MVInformacionCove, and looks up aduana
 * and patente data for a prepedimento. Methods that use the shared MVPedimentosDAL field log any
 * exception with ErrorLogBLL and then return null or return normally. The three DataSet methods
 * run parameterized SQL on ApplicationSettings.ConnectionString and rethrow.
 * GetPatenteAdunaByIdPedimento and getPedimentosByNumeroPedimento resolve aduana and patente
 * through the same joins. The first reads the pair from a prepedimento id; the second finds
 * prepedimentos from the pair plus a pedimento number.
 */
using System;
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data;
using System.Data.SqlClient;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    public class MVPedimentosBLL : GenericBLL<MVPedimentos, MVPedimentosDAL, int, MVPedimentos>
    {
        /// <summary>
        /// Single DAL instance used by the Select, Insert and Delete methods of this object.
        /// </summary>
        MVPedimentosDAL objMVPedimentosDAL = new MVPedimentosDAL();

        public MVPedimentosBLL(LoginInfo li)
            : base(li)
        {

        }

        #region Métodos generados

        //Traen todos los pedimentos de la CoveXML
        public IList<MVPedimentos> SelectMVPedimentosByIdMVInformacionCove(int IdMVInformacionCove)
        {
            try
            {
                // A failure is logged and turned into null, which the caller receives in place of
                // the list.
                return objMVPedimentosDAL.SelectMVPedimentosByIdMVInformacionCove(IdMVInformacionCove);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        //Selecciona toda la información de un pedimento en especifico de la Cove Xml
        public MVPedimentos SelectMVPedimentosByIdMVPedimentos(int IdMVPedimentos)
        {
            try
            {
                // Same rule: null means the DAL call failed and the error was logged.
                return objMVPedimentosDAL.SelectMVPedimentosByIdMVPedimentos(IdMVPedimentos);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
                return null;
            }
        }

        #endregion


        #region Métodos Personalizados

        #region Métodos Modificados
        
        
        public DataSet GetPedimentosByIdMVInformacionCove(int IdMVInformacionCove)
        {
            SqlParameter[] _params = new SqlParameter[1];
            _params[0] = new SqlParameter("@IdMVInformacionCove", SqlDbType.Int);
            _params[0].Value = IdMVInformacionCove;

            try
            {
                // SELECT * returns every ST_MVPedimentos column, so the DataSet's columns follow
                // the table's definition.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, "SELECT * FROM ST_MVPedimentos WHERE IdMVInformacionCove = @IdMVInformacionCove", _params);
            }
            catch (Exception ex)
            {
                throw ex;
            }                        
        }

        #endregion

        public DataSet GetPatenteAdunaByIdPedimento(int IdPedimento)
        {

            // The catalog row is chosen by IdAduana, or by IdAduanaDespacho when IdAduana is NULL.
            // The patente number is reached through GT_EntidadesXPatente, because PP.IdPatente is
            // joined on IdEntidadesXPatente rather than on a GT_Patentes id.
            string Query = @"SELECT 
								CT.StringVar1 AS Aduana
								,PT.Numero AS Patente
								FROM GT_Prepedimento PP
								INNER JOIN GT_Catalogos CT ON CT.IdCatalogo = ISNULL(PP.IdAduana,PP.IdAduanaDespacho)
								INNER JOIN GT_EntidadesXPatente EP ON EP.IdEntidadesXPatente = PP.IdPatente
								INNER JOIN GT_Patentes PT ON PT.IdPatente = EP.IdPatente
								WHERE PP.IdPrepedimento = @IdPedimento";            

            SqlParameter[] _params = new SqlParameter[1];
            
            _params[0] = new SqlParameter("@IdPedimento", SqlDbType.Int);
            _params[0].Value = IdPedimento;

            try
            {
                // With inner joins only, a prepedimento lacking a catalog, link or patente row
                // yields an empty table rather than an error.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, Query, _params);
            }
            catch (Exception ex)
            {
                throw ex;
            }            
        }
        

        //Trae la información del pedimento de la CoveXml
        public DataSet getPedimentosByNumeroPedimento(string NumeroPedimento
                                                        , string Aduana
                                                        , string Patente)
        {
            // All three filters must match at once. The joins mirror GetPatenteAdunaByIdPedimento,
            // so the aduana and patente values it returns can be passed back here.
            SqlParameter[] _params = new SqlParameter[3];
            _params[0] = new SqlParameter("@NumeroPedimento", SqlDbType.VarChar);
            _params[1] = new SqlParameter("@Aduana", SqlDbType.VarChar);
            _params[2] = new SqlParameter("@Patente", SqlDbType.VarChar);

            _params[0].Value = NumeroPedimento;            
            _params[1].Value = Aduana;
            _params[2].Value = Patente;

            try
            {
                // SELECT * over four joined tables returns the columns of all of them, so names
                // such as IdPatente appear more than once in the result.
                return DataSetHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.Text, @"SELECT * FROM GT_Prepedimento AS P
                                                                                                                INNER JOIN GT_EntidadesXPatente AS PXE ON PXE.IdEntidadesXPatente = P.IdPatente
                                                                                                                INNER JOIN GT_Patentes AS PAT ON PAT.IdPatente = PXE.IdPatente
                                                                                                                INNER JOIN GT_Catalogos AS CAT ON CAT.IdCatalogo = ISNULL(P.IdAduana,P.IdAduanaDespacho)
                                                                                                                WHERE NumeroPedimento = @NumeroPedimento
                                                                                                                AND PAT.Numero = @Patente
                                                                                                                AND CAT.StringVar1 = @Aduana", _params);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void InsertMVPedimentos(MVPedimentos obj)
        {
            try
            {
                // Insert failures are logged and swallowed, so the caller gets no sign that the
                // row was not stored.
                objMVPedimentosDAL.InsertMVPedimentos(obj);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        public void DeleteMVPedimentosById(int IdMVPedimentos)
        {
            try
            {
                // Delete failures are handled the same way: logged, then the method returns
                // normally.
                objMVPedimentosDAL.DeleteMVPedimentosById(IdMVPedimentos);
            }
            catch (Exception ex)
            {
                ErrorLogBLL.InsertErrorLog(ex, li);
            }
        }

        #endregion

    }


}
