using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Shared;
using IBatisNet.DataMapper;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    public class PrePackingListDAL : GenericDAL<MLDPrePackingList, Int32, PrePackingListFinder>
    {
        /// <summary>
        /// Inicializa los strings de selects, update, inserts, deletes, etc.
        /// </summary>
        public PrePackingListDAL() : base()
        {
            selectString = "SelectPrePackingList";
            selectObjectString = "SelectObjectPrePackingList";
            insertString = "InsertObjectPrePackingList";
            updateString = "UpdateObjectPrePackingList";
            physicalDeleteString = "PhysicalDeleteObjectPrePackingList";
        }

        /// <summary>
        /// Selección del prepacking list por ID Release
        /// </summary>
        /// <returns>Prepacking list</returns>
        public MLDPrePackingList SelectPrePackingListByRelease(Int32 idRelease)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForObject<MLDPrePackingList>("SelectPrePackingListByRelease", idRelease);
        }

        /// <summary>
        /// Selección del prepacking list por ID Detalle de Factura
        /// </summary>
        /// <returns>Prepacking list</returns>
        public MLDPrePackingList SelectPrePackingListByInvoiceDetail(Int32 idInvoiceDetail)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForObject<MLDPrePackingList>("SelectPrePackingListByInvoiceDetail", idInvoiceDetail);
        }

        /// <summary>
        /// Cierra un prepacking list
        /// </summary>
        /// <param name="idPrePackingList">id de prepacking list</param>
        public void ClosePrePackingList(Int32 idPrePackingList)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("ClosePrePackingList", idPrePackingList);
            LogActionBLL.InsertLogAction(BLLAction.Delete, typeof(int), idPrePackingList);
        }

        /// <summary>
        /// Get Prepackings list filtered
        /// </summary>
        /// <param name="finder">Parameter model to filer and order</param>
        /// <returns></returns>
        public IList<MLDPrePackingList> SelectPrePackingListForSearch(PrePackingListFinder finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            IList<MLDPrePackingList> prePackingLists = mapper.QueryForList<MLDPrePackingList>("SelectPrePackingListForSearch", finder);
            return prePackingLists;
        }

        /// <summary>
        /// Updates history of PrePacking List
        /// </summary>
        /// <param name="idPrepackingListOld">Former prepacking list id</param>
        /// <param name="idPrepackingListNew">New prepacking list id</param>
        public void SetPrePackingListHistory(Int32 idPrepackingListOld, Int32 idPrepackingListNew)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("SetPrePackingListHistory", new PrePackingListFinder() 
            { 
                IdPrePackingListOld = idPrepackingListOld, 
                IdPrePackingListNew = idPrepackingListNew 
            });
        }
        
        /// <summary>
        /// Retrieves the PrePackingListHistory
        /// </summary>
        /// <param name="idPrepackingList">Prepacking list id</param>
        /// <returns>List of prepacking lists</returns>
        public IList<MLDPrePackingList> SelectHistory(Int32 idPrepackingList)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<MLDPrePackingList>("SelectHistory", idPrepackingList);
        }

        public void PhysicalDeleteRelationPrePackingListAndDetail(PrePackingListFinder finder)
        {
            if (finder.IdInvoiceDetail <= 0 && finder.IdReleaseDetail <= 0) { return; }
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Delete("PhysicalDeleteRelationPrePackingListAndDetail", finder); 
        }

        /// <summary>
        /// Retrieves the number of prepackings of an invoice
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        public Int32 NumberOfPrePackingListInInvoice(Int32 IdFactura)
        {
            Int32 number = 0;
            IList<MLDPrePackingList> prePackings = SelectPrePackingListsByInvoice(IdFactura);
            if (prePackings != null)
                number = prePackings.Count;
            return number;
        }

        /// <summary>
        /// Retrieves the prepackings of an invoice
        /// </summary>
        /// <param name="IdFactura"></param>
        /// <returns></returns>
        public IList<MLDPrePackingList> SelectPrePackingListsByInvoice(Int32 IdFactura)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<MLDPrePackingList>("SelectPrePackingListByInvoice", IdFactura);
        }

        public Int32 SelectNumberOfInvoicesInPrepacking(Int32 IdInvoice)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForObject<Int32>("SelectNumberOfInvoicesInPrepacking", IdInvoice);
        }

        public Int32 InsertPrePackingList(MLDPrePackingList param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return (Int32)mapper.Insert("InsertPrePackingList", param);
        }

        /// <summary>
        /// Updates the last IdRow sent in the transference
        /// </summary>
        /// <param name="prePackingListDocument"></param>
        public void UpdateLastTransference(MLDPrePackingList prePackingListDocument)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            try
            {
                mapper.BeginTransaction();
                mapper.Update("UpdateLastTransferencePrePackingList", prePackingListDocument);
                mapper.CommitTransaction();
            }
            catch (System.Exception ex)
            {
                mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}
