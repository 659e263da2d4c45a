/*
 * Passes invoice add and delete updates for RelPrePackageContentInvoiceOrder rows to its DAL, with
 * the entity type also serving as the finder type. Both methods bind the shared mapper. They
 * rethrow any failure as a plain Exception that carries only a fixed prefix and the original
 * message text.
 */
using System;
using System.Linq;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class RelPrePackageContentInvoiceOrderBLL : GenericBLL<RelPrePackageContentInvoiceOrder, RelPrePackageContentInvoiceOrderDAL,int,RelPrePackageContentInvoiceOrder>
    {
        public RelPrePackageContentInvoiceOrderBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// param reaches the DAL as given, with no checks here.
        /// </summary>
        public void UpdateAddInvoice(RelPrePackageContentInvoiceOrder param)
        {
            try
            {
                RelPrePackageContentInvoiceOrderDAL objRelPrePackageContentInvoiceOrderDAL = new RelPrePackageContentInvoiceOrderDAL();
                objRelPrePackageContentInvoiceOrderDAL.Map = mapper;

                objRelPrePackageContentInvoiceOrderDAL.UpdateAddInvoice(param);
            }
            catch (Exception e_stl)
            {
                throw new Exception("Error - Tier:Dal; Location:RelPrePackageContentInvoiceOrderBLL; Class:RelPrePackageContentInvoiceOrderDAL; Method:UpdateAddInvoice; " + e_stl.Message);
            }
        }

        public void UpdateDeleteInvoice(int idInvoice, int idReleaseDetail, int idOrderDetail)
        {
            try
            {
                RelPrePackageContentInvoiceOrder param = new RelPrePackageContentInvoiceOrder();
                RelPrePackageContentInvoiceOrderDAL objRelPrePackageContentInvoiceOrderDAL = new RelPrePackageContentInvoiceOrderDAL();

                OrdenDetalleBLL objOrderDetailBLL = new OrdenDetalleBLL(this.li);
                OrdenDetalle objOrderDetail = new OrdenDetalle();                

                // The DAL call needs the order id, so it is read from the order detail. When no
                // detail exists for idOrderDetail, the method does nothing. idOrderDetail itself
                // is not sent to the DAL.
                objOrderDetail = objOrderDetailBLL.Select(idOrderDetail);
                if (objOrderDetail != null)
                {
                    param.IdInvoice = idInvoice;
                    param.IdOrder = objOrderDetail.IdOrden;
                    param.IdReleaseDetail = idReleaseDetail;

                    objRelPrePackageContentInvoiceOrderDAL.Map = mapper;
                    objRelPrePackageContentInvoiceOrderDAL.UpdateDeleteInvoice(param);
                }
            }
            catch (Exception e_stl)
            {
                throw new Exception("Error - Tier:Dal; Location:RelPrePackageContentInvoiceOrderBLL; Class:RelPrePackageContentInvoiceOrderDAL; Method:UpdateDeleteInvoice; " + e_stl.Message);
            }
        }
    }
}
