/*
 * Forwards mass-loaded identifier rows to their DAL on top of the generic business layer. It lists
 * rows by processing file, deletes by row id, selects one row by example and updates. Each method
 * creates its own DAL and passes its argument unchanged. There is no validation or error handling
 * here, so DAL exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class DataMassLoading_IdentificadoresXFraccionBLL : GenericBLL<DataMassLoading_IdentificadoresXFraccion, DataMassLoading_IdentificadoresXFraccionDAL, Int32, DataMassLoading_IdentificadoresXFraccion>
    {
        public DataMassLoading_IdentificadoresXFraccionBLL(LoginInfo li) : base(li) { }

        #region Functions

        /// <summary>
        /// Returns every row tied to one processing file, as listed by the DAL.
        /// </summary>
        public IList<DataMassLoading_IdentificadoresXFraccion> SelectDMLIdentificadoresXFraccionByIdProcessingFile(int IdProcessingFile)
        {
            DataMassLoading_IdentificadoresXFraccionDAL objDao = new DataMassLoading_IdentificadoresXFraccionDAL();

            return objDao.SelectDMLIdentificadoresXFraccionByIdProcessingFile(IdProcessingFile);
        }

        /// <summary>
        /// Deletes a single row by its own id, not the whole processing file.
        /// </summary>
        public void DeleteDML_IdentificadoresXFraccion(int IdDataMassLoadingIdentificadoresXFraccion)
        {
            DataMassLoading_IdentificadoresXFraccionDAL objDao = new DataMassLoading_IdentificadoresXFraccionDAL();

            objDao.DeleteDML_IdentificadoresXFraccion(IdDataMassLoadingIdentificadoresXFraccion);
        }

        /// <summary>
        /// The lookup key is a whole entity; the DAL decides which of its fields to match on.
        /// </summary>
        public DataMassLoading_IdentificadoresXFraccion SelectDML_IdentificadoresXFraccion(DataMassLoading_IdentificadoresXFraccion dataMassLoading_IdentificadoresXFraccion)
        {
            DataMassLoading_IdentificadoresXFraccionDAL objDao = new DataMassLoading_IdentificadoresXFraccionDAL();

            return objDao.SelectDML_IdentificadoresXFraccion(dataMassLoading_IdentificadoresXFraccion);
        }

        /// <summary>
        /// Updates with the entity as given; nothing is checked before the DAL call.
        /// </summary>
        public void UpdateDataMassLoading_IdentificadoresXFraccion(DataMassLoading_IdentificadoresXFraccion objDML_IdentificadoresXFraccion)
        {
            DataMassLoading_IdentificadoresXFraccionDAL objDao = new DataMassLoading_IdentificadoresXFraccionDAL();

            objDao.UpdateDataMassLoading_IdentificadoresXFraccion(objDML_IdentificadoresXFraccion);
        }
        #endregion
    }
}
