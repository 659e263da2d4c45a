/*
 * Forwards mass-loaded pedimento number rows to their DAL on top of the generic business layer. It
 * lists rows by processing file, deletes by row id, selects by example and updates. Each method
 * creates a new DAL and lets any exception reach the caller.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class DataMassLoading_NumeroPedimentoBLL : GenericBLL<DataMassLoading_NumeroPedimento, DataMassLoading_NumeroPedimentoDAL, Int32, DataMassLoading_NumeroPedimento>
    {
        public DataMassLoading_NumeroPedimentoBLL(LoginInfo li) : base(li) { }

        #region Functions

        /// <summary>
        /// Returns the rows belonging to one processing file.
        /// </summary>
        public IList<DataMassLoading_NumeroPedimento> SelectDMLNumeroPedimentoByIdProcessingFile(int IdProcessingFile)
        {
            DataMassLoading_NumeroPedimentoDAL objDao = new DataMassLoading_NumeroPedimentoDAL();

            return objDao.SelectDMLNumeroPedimentoByIdProcessingFile(IdProcessingFile);
        }

        /// <summary>
        /// Removes a single row by its own id.
        /// </summary>
        public void DeleteDML_NumerosPedimentos(int IdDataMassLoadingPedimentoNumber)
        {
            DataMassLoading_NumeroPedimentoDAL objDAL = new DataMassLoading_NumeroPedimentoDAL();
            objDAL.DeleteDML_NumerosPedimentos(IdDataMassLoadingPedimentoNumber);
        }

        /// <summary>
        /// The passed entity acts as the search key for the DAL.
        /// </summary>
        public DataMassLoading_NumeroPedimento SelectDML_NumeroPedimento(DataMassLoading_NumeroPedimento dataMassLoading_NumeroPedimento)
        {
            DataMassLoading_NumeroPedimentoDAL objDAL = new DataMassLoading_NumeroPedimentoDAL();
            return objDAL.SelectDML_NumeroPedimento(dataMassLoading_NumeroPedimento);
        }

        public void UpdateDataMassLoading_NumeroPedimento(DataMassLoading_NumeroPedimento objDML_NumeroPedimento)
        {
            DataMassLoading_NumeroPedimentoDAL objDAL = new DataMassLoading_NumeroPedimentoDAL();
            objDAL.UpdateDataMassLoading_NumeroPedimento(objDML_NumeroPedimento);
        }

        #endregion
    }
}
