/*
 * Business-layer class for ProcurementType that answers three lookups, creating a fresh
 * ProcurementTypeDAL for each call: procurement types matching a filter object, item categories
 * for a procurement type, and the procurement type of one IdParte. Nothing is cached or caught, so
 * DAL exceptions reach the caller.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public  class ProcurementTypeBLL : GenericBLL<ProcurementType, DAL.ProcurementTypeDAL, int, SupplyTrack.Objects.ProcurementType>
    {
        public ProcurementTypeBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// The same ProcurementType type serves as both the filter and the result.
        /// </summary>
        public IList<ProcurementType> SelectProcurementType(SupplyTrack.Objects.ProcurementType objProcurementType)
        {
            SupplyTrack.DAL.ProcurementTypeDAL objProcurmentypeDAL = new SupplyTrack.DAL.ProcurementTypeDAL();
            return objProcurmentypeDAL.SelectProcurementType(objProcurementType);
        }

        public IList<ProcurementType> SelectItemCategoryByProcurementType(ProcurementType objProcurementType)
        {
            SupplyTrack.DAL.ProcurementTypeDAL objProcurmentypeDAL = new SupplyTrack.DAL.ProcurementTypeDAL();
            return objProcurmentypeDAL.SelectItemCategoryByProcurementType(objProcurementType);
        }

        public ProcurementType SelectProcurementTypeByIdParte(int IdParte)
        {
            SupplyTrack.DAL.ProcurementTypeDAL objProcurmentypeDAL = new SupplyTrack.DAL.ProcurementTypeDAL();
            return objProcurmentypeDAL.SelectProcurementTypeByIdParte(IdParte);
        }
    }

}
