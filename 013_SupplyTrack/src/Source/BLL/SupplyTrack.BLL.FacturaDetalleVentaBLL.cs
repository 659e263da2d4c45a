/*
 * Business-layer entry point for sale invoice detail records that hands every request straight to
 * FacturaDetalleVentaDAL. Each method builds a fresh DAL instance, passes its argument through
 * unchanged and returns whatever the DAL returns. Lookups, the COVE detail list, the block/unblock
 * flag and the pedimento send update therefore behave exactly as the DAL defines them. None of
 * these methods gives the DAL the base class mapper or opens a transaction, so each call stands
 * alone and any exception from the DAL reaches the caller as raised.
 */
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class FacturaDetalleVentaBLL : GenericBLL<FacturaDetalleVenta, FacturaDetalleVentaDAL, int, FacturaDetalleFinder>
    {
        /// <summary>
        /// The login info goes to GenericBLL; no method in this class reads it.
        /// </summary>
        public FacturaDetalleVentaBLL(LoginInfo li) : base(li) { }

        /// <summary>
        /// The criteria object is of type FacturaDetalleCompra; how the match is made and what
        /// comes back when nothing matches are decided by the DAL.
        /// </summary>
        public FacturaDetalleVenta SelectFacturaDetalleVentaValidate(FacturaDetalleCompra param)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            return objDAL.SelectFacturaDetalleVentaValidate(param);
        }

        public IList<FacturaDetalleVenta> SelectFacturaDetallesCOVE(FacturaDetalleFinder finder)
        {
            return new FacturaDetalleVentaDAL().SelectFacturaDetallesCOVE(finder);
        }
        /// <summary>
        /// Bloquea o Desbloquea factura para poder enviar
        /// </summary>
        /// <param name="param"></param>
        public void BlockUnblockCTM(FacturaDetalleVenta param)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            objDAL.BlockUnblockCTM(param);
        }

        /// <summary>
        /// Busca un registro factura detalle venta por idItem y foundbyvin -uso para abrir soporte de vin
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public FacturaDetalleVenta SelectObjectFacturaDetalleVentaByItem(FacturaDetalleVenta param)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            return objDAL.SelectObjectFacturaDetalleVentaByItem(param);
        }

        /// <summary>
        /// The int is returned as the DAL produces it, so whether it is a count or a flag is set by
        /// the DAL query.
        /// </summary>
        public int ExistsReferenceNumber(FacturaDetalleVenta obj)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            return objDAL.ExistsReferenceNumber(obj);
        }

        /// <summary>
        /// Arguments are forwarded in the same order to the DAL: reference number, invoice id, part
        /// id.
        /// </summary>
        public FacturaDetalleVenta SelectObjectFacturaDetalleVentaByReferenceNumber(string ReferenceNumber, int IdFactura, int IdParte)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            return objDAL.SelectObjectFacturaDetalleVentaByReferenceNumber( ReferenceNumber, IdFactura, IdParte);
        }

        public IList<ImportPedimentoDataResponseDetail> SelectDataResponseDetail(int idFactura)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            return objDAL.SelectDataResponseDetail(idFactura);
        }

        public void UpdateSendByImportPedimento(FacturaDetalleVenta obj)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            objDAL.UpdateSendByImportPedimento(obj);
        }

        public FacturaDetalleVenta SelectObjectFacturaDetalleVentaByItemData(FacturaDetalleVenta obj)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            return objDAL.SelectObjectFacturaDetalleVentaByItemData(obj);
        }

        public FacturaDetalleVenta SelectFacturaDetalleVentaByItemReferenceOrder(FacturaDetalleVenta obj)
        {
            FacturaDetalleVentaDAL objDAL = new FacturaDetalleVentaDAL();
            return objDAL.SelectFacturaDetalleVentaByItemReferenceOrder(obj);
        }
    }
}
