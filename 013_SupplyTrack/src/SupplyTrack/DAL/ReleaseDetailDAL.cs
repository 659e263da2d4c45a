using System;
using System.Collections.Generic;
using SupplyTrack.Utils;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public partial class ReleaseDetailDAL : GenericDAL<ReleaseDetail, int, ReleaseDetailFinder>
    {
        public ReleaseDetailDAL() :
            base()
        {
            selectString = "SelectReleaseDetail";
            selectObjectString = "SelectObjectReleaseDetail";
            insertString = "InsertObjectReleaseDetail";
            updateString = "UpdateObjectReleaseDetail";
            physicalDeleteString = "PhysicalDeleteReleaseDetail";
            physicalDeleteObjectString = "PhysicalDeleteObjectReleaseDetail";
            selectAsCatalogue = "SelectAutoCompleteOrderNumber";
        }

        public override IList<ReleaseDetail> Select(ReleaseDetailFinder param)
        {
            if (param.ComparativeChart)
                selectString = "SelectReleaseDetailComparativeScheduledInvoiced";
            return mapper.QueryForList<ReleaseDetail>(selectString, param);
        }

        public IList<ReleaseDetail> SelectEventsForExceptions(ReleaseDetailFinder param)
        {
            selectString = "SelectEventsForExceptions";
            return mapper.QueryForList<ReleaseDetail>(selectString, param);
        }

        public IList<ReleaseDetail> SelectDetail(ReleaseDetailFinder param)
        {
            selectString = "ConsultarDatosNotificacionReleaseDetail";
            return mapper.QueryForList<ReleaseDetail>(selectString, param);
        }

        public IList<ReleaseDetail> SelectReleaseDetailForNextEvents(ReleaseDetailFinder param)
        {
            selectString = "SelectReleaseDetailForNextEvents";
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>(selectString, param); ;
        }

        public IList<ReleaseDetail> SelectReleaseDetailWithPickupConfirmation(ReleaseDetailFinder param)
        {
            selectString = "SelectReleaseDetailWithPickupConfirmation";
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>(selectString, param); ;
        }

        // Start Nuevo Catalogo
        public virtual IList<ReleaseDetail> SelectAllFromRelease(ReleaseDetailFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>("SelectAllFromRelease", param);
        }
        // End Nuevo Catalogo

        // Start Releases Search
        public virtual IList<ReleaseDetail> SelectReleaseDetailSearch(ReleaseDetailFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>("SelectReleaseDetailSearch", param);
        }
        // END Releases Search

        // start  Validation of 2 releases with the same order number and order detail 
        public IList<ReleaseDetail> SelectObjectDuplicated(ReleaseDetail param)
        {
            string selectOD = "SelectObjectDuplicated";
            if (mapper == null)
                mapper = Mapper.Instance();
            return (IList<ReleaseDetail>)mapper.QueryForList<ReleaseDetail>(selectOD, param);
        }

        
        public IList<ReleaseDetail> SelectDetailByReleaseNumber(ReleaseDetailFinder param)
        {
            string selectOD = "SelectDetailByReleaseNumberAndInvoiceDate";
            if (mapper == null)
                mapper = Mapper.Instance();
            return (IList<ReleaseDetail>)mapper.QueryForList<ReleaseDetail>(selectOD, param);
        }

        // end Validation of 2 releases with the same order number and order detail 
        // Insert de Release Detail Object from WS
        public int InsertWSObjectReleaseDetail(ReleaseDetail param)
        {
            string OD = "InsertWSObjectReleaseDetail";
            if (mapper == null)
                mapper = Mapper.Instance();
            return (int)mapper.Insert(OD, param);
        }

        // Start GetReleaseDetailByOrderDetail
        public IList<ReleaseDetail> SelectByOrderDetail(ReleaseDetailFinder param)
        {
            string selectOD = "SelectReleaseDetailByOrderDetail";
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>(selectOD, param);
        }
        // End GetReleaseDetailByOrderDetail

        // Start GetAllReleaseDetailByOrderDetail
        public IList<ReleaseDetail> SelectAllReleaseDetailByOrderDetail(ReleaseDetailFinder param)
        {
            string selectOD = "SelectAllReleaseDetailByOrderDetail";
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>(selectOD, param);
        }
        // End GetAllReleaseDetailByOrderDetail

        // Start GetNextAndPreviousReleaseDetailByOrderDetail
        public IList<ReleaseDetail> SelectNextAndPreviousReleaseDetailByOrderDetail(ReleaseDetailFinder param)
        {
            string selectOD = "SelectNextAndPreviousReleaseDetailByOrderDetail";
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>(selectOD, param);
        }
        // End GetNextAndPreviousReleaseDetailByOrderDetail


        /// <summary>
        /// Select Release Events Available to be Scheduled and Split
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public IList<ReleaseDetail> SelectAvailableReleaseEvents(ReleaseDetailFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>("SelectAvailableReleaseEvents", param);
        }

         // Start Release Detail Object with Available Qty
        public ReleaseDetail SelectObjectReleaseDetailWithAvailableQty(int idReleaseDetail)
        {
            ReleaseDetail releaseDetail = new ReleaseDetail();
            releaseDetail.IdReleaseDetail = idReleaseDetail;
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ReleaseDetail>("SelectObjectReleaseDetailWithAvailableQty", releaseDetail);
        }
         // End Release Detail Object with Available Qty

        // Start Change Control Support Tickets
        public ReleaseDetail SelectReleaseDetailObjectWithPrePacking(int idReleaseDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<ReleaseDetail>("SelectReleaseDetailObjectWithPrePacking", idReleaseDetail);
        }
        // End Change Control Support Tickets

        // Start Get Top Release Detail 
        /// <summary>
        /// Method to get the releaseHeader and the releaseDetail from the first release detail
        /// </summary>
        /// <param name="idRelease">Release identifier</param>
        /// <returns>Release details</returns>
        public virtual ReleaseDetail SelectTopReleaseDetail(int idRelease)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ReleaseDetail>("SelectTopReleaseDetail", idRelease);
        }
        // End Get Top Release Detail

        

        #region Updates
        /// <summary>
        /// Actualizar un registro de ReleaseDetail
        /// Update ReleaseDetail from web service
        /// </summary>
        /// <param name="param">Objeto release detail a afectar</param>
        public void UpdateReleaseDetail(ReleaseDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateReleaseDetail", param);
        }
        public void UpdateAllReleaseDetailStatus(ReleaseDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateAllReleaseDetailStatus", param);
        }

        /// <summary>
        /// Actualizar el estatus de un registro de ReleaseDetail
        /// Update ReleaseDetail status from web service
        /// </summary>
        /// <param name="param">Objeto release detail a afectar</param>
        public void UpdateReleaseDetailStatus(ReleaseDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateReleaseDetailStatus", param);
        }

        public void UpdateReleaseConfirmationWhenIsClosed(ReleaseDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateReleaseConfirmationWhenIsClosed", param);
        }


        #endregion

        #region Customer Integration
        //Se mantiene la nomenclatura de "Billed" porque no se inserta en BD. Se consulta de ReleaseDetailBilled
        public IList<ReleaseDetail> SelectObjectReleaseBilled(ReleaseDetail param)
        {
            string selectString = string.Empty;
            if (mapper == null)
                mapper = Mapper.Instance();
            selectString = "SelectObjectReleaseBilled";
            IList<ReleaseDetail> list = mapper.QueryForList<ReleaseDetail>(selectString, param);
            return list;
        }
        #endregion

        #region
        /// <summary>
        /// Obtener un objeto de detalle de liberación con información de la factura de servicios
        /// </summary>
        /// <param name="idReleaseDetail"></param>
        /// <returns></returns>
        public virtual ReleaseDetail SelectReleaseDetailInvoiced(int idReleaseDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ReleaseDetail>("SelectReleaseDetailInvoiced", idReleaseDetail);
        }
        #endregion

        #region
        public virtual IList<ReleaseDetail> SelectReleaseDetailForPrePacking(int idRelease)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>("SelectReleaseDetailForPrePacking", idRelease);
        }

        /// <summary>
        /// Select release detail without PrePacking detail.
        /// </summary>
        /// <param name="idSupplier">Supplier identifier</param>
        /// <returns></returns>
        public virtual IList<ReleaseDetail> SelectReleaseDetailWithoutPrePackingDetail(int idSupplier)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>("SelectReleaseDetailWithoutPrePackingDetail", idSupplier);
        }

        /// <summary>
        /// Select the release reception detail has PrePacking and missing qty to confirm
        /// </summary>
        /// <param name="idRelease">Release identifier</param>
        /// <returns></returns>
        public virtual IList<ReleaseDetail> SelectReleaseDetailPendingPrePacking(int idRelease)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>("SelectReleaseDetailPendingPrePacking", idRelease);
        }
        #endregion

        // Get Release Id Query
        public int SelectIdRelease(ReleaseDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance(); 
            
            return mapper.QueryForObject<int>("SelectIdRelease", obj);
        }

        /// <summary>
        /// Ajustar la cantidad confirmada final de la liberación
        /// </summary>
        /// <param name="parms"></param>
        public void UpdateReleaseFinalConfirmation(ReleaseDetail parms)
        {
            if (mapper == null)
                mapper = Mapper.Instance(); 
            mapper.QueryForObject<int>("UpdateReleaseFinalConfirmation", parms);
        }

        // SelectPurchaseReleasesWS
        public IList<ObjectWS> SelectPurchaseReleasesWS(ReleaseDetailFinder Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectPurchaseReleasesWS", Finder);
        }

        // SelectReleaseDetailByReleaseDate
        /// <summary>
        /// Select release header and release detail of lowest date 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public ReleaseDetail SelectReleaseDetailByReleaseDate(ReleaseDetail obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<ReleaseDetail>("SelectReleaseDetailByReleaseDate", obj);
        }

        /// <summary>
        /// SelectReleaseDetailXPurchaseOrder
        /// </summary>
        /// <param name="idPurchaseOrder"></param>
        /// <returns></returns>
        public IList<ReleaseDetail> SelectReleaseDetailXPurchaseOrder(int idPurchaseOrder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>("SelectReleaseDetailXPurchaseOrder", idPurchaseOrder);
        }

        // UpdateReleaseFinalConfirmationWhenIsConfirmed
        /// <summary>
        /// Actualizar el estatus de un registro de ReleaseDetail
        /// </summary>
        /// <param name="ObjReleaseDetail">Objeto release detail a afectar</param>
        public void UpdateReleaseFinalConfirmationWhenIsConfirmed(ReleaseDetail ObjReleaseDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateReleaseFinalConfirmationWhenIsConfirmed", ObjReleaseDetail);
        }

        #region Fleet Monitoring
        /// <summary>
        /// Devuelve los eventos de liberación para una compañía que aún no tienen inicio físico de evento
        /// </summary>
        /// <param name="p_IdCompany">id de la compañía</param>
        /// <returns></returns>
        public IList<ReleaseDetail> GetCompanyReleaseEventsToConfirm(int p_IdCompany)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<ReleaseDetail>("GetCompanyReleaseEventsToConfirm", p_IdCompany);
        }
        #endregion
        }
}
