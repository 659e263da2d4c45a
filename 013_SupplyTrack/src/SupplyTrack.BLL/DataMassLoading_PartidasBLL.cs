/*
 * Passes operations on mass-load item rows to DataMassLoading_PartidasDAL, creating a new DAL for
 * each call. It covers single select, update, delete and listing by processing file. getLoginInfo
 * is a static helper that reads the current user's LoginInfo from the web session.
 */
#region using section

using System.Web;
using System.Collections.Generic;

using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;

#endregion

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Business logic layer of DataMassLoading_Partidas
    /// </summary>
    public class DataMassLoading_PartidasBLL : GenericBLL<DataMassLoading_Partidas, DataMassLoading_PartidasDAL, int, DataMassLoading_Partidas>
    {
        #region constructor
        /// <summary>
        /// Business logic layer constructor
        /// </summary>
        /// <param name="li">Logic Info</param>
        public DataMassLoading_PartidasBLL(LoginInfo li)
            : base(li)
        { }

        #endregion

        #region Custom methods

        public DataMassLoading_Partidas SelectDataMassLoading_Partidas(DataMassLoading_Partidas Obj_DataMassLoading_Partidas)
        {
            // The passed object serves as the search criteria, and the DAL's match is returned.
            return new DataMassLoading_PartidasDAL().SelectDataMassLoading_Partidas(Obj_DataMassLoading_Partidas);

        }
        public void UpdateDataMassLoading_Partidas(DataMassLoading_Partidas objDataMassLoading_Partidas)
        {
            DataMassLoading_PartidasDAL general = new DataMassLoading_PartidasDAL();
            general.UpdateDataMassLoading_Partidas(objDataMassLoading_Partidas);
        }
        public IList<DataMassLoading_Partidas> SelectDMLPartidasByIdProcessingFile(int IdProcessingFile)
        {
            // Returns every item row the DAL associates with the given processing file id.
            return new DataMassLoading_PartidasDAL().SelectDMLPartidasByIdProcessingFile(IdProcessingFile);
        }

        public void DeleteDataMassLoading_Partidas(int IdDataMassLoadingPartidas)
        {
            DataMassLoading_PartidasDAL general = new DataMassLoading_PartidasDAL();
            general.DeleteDataMassLoading_Partidas(IdDataMassLoadingPartidas);
        }
     

        #endregion


        public static LoginInfo getLoginInfo()
        {
            // Reads the "objLoginInfo" session entry. The cast yields null if the entry is missing
            // and throws if it holds another type, and the call needs a current HTTP context with
            // session state.
            LoginInfo r = (LoginInfo)HttpContext.Current.Session["objLoginInfo"];
            return r;
        }
    }
}
