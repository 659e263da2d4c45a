/*
 * Business-layer access to part-to-production-line assignments and to their mass-loading staging
 * records. A single PartsByProductionLinesDAL, created with the BLL instance, serves every call.
 * Each method forwards its argument unchanged and returns the DAL's result. Nothing is validated
 * or caught here, so data-layer exceptions reach the caller.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class PartsByProductionLinesBLL : GenericBLL<PartsByProductionLines, PartsByProductionLinesDAL, Int32, PartsByProductionLines>
    {
        private PartsByProductionLinesDAL dal = new PartsByProductionLinesDAL();

        #region Constructor
        public PartsByProductionLinesBLL(LoginInfo li) : base(li)
        {
        } 
        #endregion

        public IList<PartsByProductionLines> GetPartsByProductionLine(SupplyTrack.Objects.PartsByProductionLines param)
        {
            return dal.GetPartsByProductionLine(param);
        }

        /// <summary>
        /// The int returned is whatever the DAL insert reports; this layer does not interpret it.
        /// </summary>
        public int InsertPartByProductionLine(SupplyTrack.Objects.PartsByProductionLines param)
        {
            return dal.InsertPartByProductionLine(param);
        }

        public void DeletePartByProductionLine(PartsByProductionLines param)
        {
            dal.DeletePartByProductionLine(param);
        }

        /// <summary>
        /// The three DataMassLoading_PartsByProductionLine methods read and delete staged bulk-load
        /// rows rather than the assignments themselves.
        /// </summary>
        public DataMassLoading_PartsByProductionLine SelectPartsByProductionLineUnprocessedRecord(DataMassLoading_PartsByProductionLine obj)
        {
            return dal.SelectPartsByProductionLineUnprocessedRecord(obj);
        }

        public IList<DataMassLoading_PartsByProductionLine> SelectPartsByProductionLineIdProcessingFile(DataMassLoading_PartsByProductionLine obj)
        {
            return dal.SelectPartsByProductionLineIdProcessingFile(obj);
        }

        public void DeleteDataMassLoading_PartsByProductionLines(DataMassLoading_PartsByProductionLine obj)
        {
            dal.DeleteDataMassLoading_PartsByProductionLines(obj);
        }

        public PartsByProductionLines SelectPartsByProductionLine(PartsByProductionLines obj)
        {
            return dal.SelectPartsByProductionLine(obj);
        }
        
    }
}
