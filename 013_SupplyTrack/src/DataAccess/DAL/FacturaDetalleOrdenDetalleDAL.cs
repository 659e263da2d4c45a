/*
 * Reads and updates the links between invoice details and order details through iBATIS statements.
 * The constructor names the generic select, insert, update and physical-delete statements. The
 * extra queries and the balance update each fall back to the shared mapper when none was assigned,
 * and none of them opens a transaction, so a caller that needs atomic work must begin one on the
 * mapper it assigns.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class FacturaDetalleOrdenDetalleDAL
        : GenericDAL<
           FacturaDetalleOrdenDetalle,
           int,
              FacturaDetalleOrdenDetalleFinder>
    {
        public FacturaDetalleOrdenDetalleDAL()
        {
            base.selectString = "SelectFacturaDetalleOrdenDetalle";
            base.insertString = "InsertObjectFacturaDetalleOrdenDetalle";
            base.updateString = "UpdateObjectFacturaDetalleOrdenDetalle";
            base.physicalDeleteObjectString = "PhysicalDeleteObjectFacturaDetalleOrdenDetalle";
        }

        public virtual IList<FacturaDetalleOrdenDetalle> SelectLogisticInvoiceDetailOrderDetail(FacturaDetalleOrdenDetalleFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<FacturaDetalleOrdenDetalle> objList = mapper.QueryForList<FacturaDetalleOrdenDetalle>("SelectLogisticInvoiceDetailOrderDetail", param);

            return objList;
        }

        /// <summary>
        /// Runs the same statement that selectString names, so it returns the same rows as the
        /// generic select for an equal finder.
        /// </summary>
        public IList<FacturaDetalleOrdenDetalle> SelectFacturaDetalleByOrdenDetalle(FacturaDetalleOrdenDetalleFinder param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            IList<FacturaDetalleOrdenDetalle> objList = mapper.QueryForList<FacturaDetalleOrdenDetalle>("SelectFacturaDetalleOrdenDetalle", param);

            return objList;
        }

        /// <summary>
        /// Runs the balance statement through Update with the link record as parameter; the
        /// affected-row count that Update returns is discarded.
        /// </summary>
        public void ST_UpdatePOBalance(FacturaDetalleOrdenDetalle param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("ST_UpdatePOBalance",param);
        }

        public IList<FacturaDetalleOrdenDetalle> SelectFacturaDetalleOrdenDetalleByIdInvoice(int p_IdInvoice)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // The bare invoice id is passed as the parameter object, not wrapped in a finder.
            return mapper.QueryForList<FacturaDetalleOrdenDetalle>("SelectFacturaDetalleOrdenDetalleByIdInvoice", p_IdInvoice);
        }
    }
}
