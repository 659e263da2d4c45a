using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
// using SupplyTrack.Objects.Catalogos; // namespace declared nowhere
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for PrePackingListDetailDAL
    /// </summary>
    public class PrePackingListDetailDAL : GenericDAL<PrePackingListDetail, int, PrePackingListDetailFinder>
    {
        /// <summary>
        /// Inicializa las variables necesarias para el uso de iBatis
        /// </summary>
        public PrePackingListDetailDAL()
        {
            selectString = "SelectPrePackingListDetail";
            selectObjectString = "SelectObjectPrePackingListDetail";
            insertString = "InsertObjectPrePackingListDetail";
            updateString = "UpdateObjectPrePackingListDetail";
            physicalDeleteString = "PhysicalDeleteObjectPrePackingListDetail";
        }


        /// <summary>
        /// SELECCIONA TODOS LOS ITEMS A PARTIR DE UN PREPACKINGLIST PARA INVOICE
        /// </summary>
        /// <param name="param">PrePackingListDetailFinder</param>
        /// <returns>IList<PrePackingListDetail></returns>
        public virtual IList<PrePackingListDetail> SelectPrePackingListDetailForCustomPackage(PrePackingListDetailFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<PrePackingListDetail> lstPrePackingListDetail = mapper.QueryForList<PrePackingListDetail>("SelectPrePackingListDetailForCustomPackage", param);
            return lstPrePackingListDetail;
        }
        /// <summary>
        /// BORRA LOS REGISTROS ASOCIADOS AL ID DE RELEASE DETAIL
        /// </summary>
        /// <param name="idReleaseDetail">int</param>
        public void DeletePrePackingListDetailXidReleaseDetail(int idReleaseDetail)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("DeletePrePackingListDetailXidReleaseDetail", idReleaseDetail);
        }
        /// <summary>
        /// ACTUALIZA EL ID_INVOICE TABLA PREPACKINGLISTDETAIL ASOCIADO A IDINVOICEDETAIL
        /// </summary>
        public void UpdateInvoiceDetail(PrePackingListDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateInvoiceDetail", param);
        }

        /// <summary>
        /// ACTUALIZA EL ID_PREPACKINGLIST TABLA PREPACKINGLISTDETAIL ASOCIADO A IDRELEASE
        /// </summary>
        public void UpdateIdPrePackingList(PrePackingListDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateIdPrePackingList", param);
        }

        /// <summary>
        /// SUMA EL QUANTITY DE LOS ITEMS EN PREPACKINGLISTDETAIL QUE CORRESPONDEN A UN PACKAGE EN ESPECIFICO 
        /// </summary>
        public IList<PrePackingListDetail> SelectQuantitytPrePackingListDetail(PrePackingListDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            IList<PrePackingListDetail> lstPrePackingListDetailQuantity = mapper.QueryForList<PrePackingListDetail>("SelectQuantitytPrePackingListDetail", param);
            return lstPrePackingListDetailQuantity;
        }

        /// <summary>
        /// ACTUALIZA EL ID_PREPAKINGLIST TABLA PREPACKINGLISTDETAIL EN NULL DE LOS ITEMS 
        /// RELACIONADOS A UN PACKAGE PARA LOS CUALES SE DETECTO EXCEDENTE DURANTE TRIANGULO
        /// </summary>
        public void UpdateDeleteRelationInvoice(PrePackingListDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateDeleteRelationInvoice", param);
        }

        /// <summary>
        /// COMPARA EL QUANTITY TABLA PREPACKINGLISTDETAIL CON EL QUANTITY TABLA INVOICEDETAIL
        /// SEGUN LA SIGUIENTE REGLA:
        /// -PrePackingListDetail.quantity = 1
        /// -IdReleseDetail/IdPurchaseOrderReleaseLineitem = PE-1,PE-2 Y PE-3
        /// -PrePackingListDetail.IdLicense = PrePackingListDetail.IdLicense
        /// </summary>
        public int CompareInvoiceDetailsVsPrePackingListDetails(int IdFactura)
        {
            int resultado = 0;

            if (mapper == null)
                mapper = Mapper.Instance();
            resultado = mapper.QueryForObject<int>("CompareInvoiceDetailsVsPrePackingListDetails", IdFactura);
            return resultado;
        }

        /// <summary>
        /// SELECCIONA SI UN RELEASEDETAIL TIENE UN PREPACKINGLISTDETAIL
        /// Regla:
        /// IdReleaseDetail = PrePackingListDetail.IdReleaseDetail
        /// </summary>
        /// <param name="IdInvoiceDetail">int</param>
        /// <returns>bool</returns>
        public bool IsPackagedItem(int IdInvoiceDetail)
        {
            int quantity = 0;

            if (mapper == null)
                mapper = Mapper.Instance();
            quantity = mapper.QueryForObject<int>("SelectItemWithOutPackage", IdInvoiceDetail);

            if (quantity == 0) return true;
            else return false;
        }
        /// <summary>
        /// SELECCIONA LOS DETALLES DE PREPACKINGLIST ASOCIADOS A LA FACTURA
        /// </summary>
        /// <param name="idInvoice">int</param>
        /// <returns>IList<SupplyTrack.Objects.PrePackingListDetail></returns>
        public IList<SupplyTrack.Objects.PrePackingListDetail> SelectPrePackingListDetailsByInvoice(int idInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PrePackingListDetail>("SelectPrePackingListDetailsByInvoice", idInvoice);
        }

        /// <summary>
        /// ELIMINA LA RELACION DE PREPACKINGLIST DEL INVOICE
        /// </summary>
        /// <param name="idInvoice">int</param>
        public void RemoveInvoiceRelationship(int idInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("RemoveInvoiceRelationship", idInvoice);
        }

        /// <summary>
        /// CUENTA LOS DETALLES DE PREPACKINGLIST ASOCIADOS A LA FACTURA SIN EL EXCEDENTE DEL RELEASE
        /// </summary>
        /// <param name="idInvoice">int</param>
        /// <returns>int</returns>
        public int SelectCountPrePackingListDetailsOfInvoiceWithoutRelease(int idInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectCountPrePackingListDetailsOfInvoiceWithoutRelease", idInvoice);
        }
        /// <summary>
        /// ACTUALIZA EL ID_PREPACKINGLIST TABLA PREPACKINGLISTDETAIL EN NULL
        /// </summary>
        public void UpdateIdPrePackingListToNull(PrePackingListDetail param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdateIdPrePackingListToNull", param);
        }
    }
}
