/*
 * Adds four update operations to the invoice business class. Each one creates its own
 * FacturaDetalleVentaDAL and hands the FacturaVenta to the data-layer method with the same name.
 * Nothing is shared between calls, and they can be made in any order. Any exception from the data
 * layer is rethrown to the caller.
 */
using System;
using SupplyTrack.Objects;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public partial class FacturaVentaBLL : GenericBLL<FacturaVenta, FacturaVentaDAL, int, FacturaFinder>
    {
        public void UpdateFacturaLiteStateCityDeliverTo(FacturaVenta obj)
        {
            // These updates go through the detail-invoice DAL, not the FacturaVentaDAL named in
            // the base type. A new instance is built on every call.
            FacturaDetalleVentaDAL dal = new FacturaDetalleVentaDAL();

            try
            {
                dal.UpdateFacturaLiteStateCityDeliverTo(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void UpdateFacturaLiteStateEmisor(FacturaVenta obj)
        {
            FacturaDetalleVentaDAL dal = new FacturaDetalleVentaDAL();

            try
            {
                dal.UpdateFacturaLiteStateEmisor(obj);
                dal.UpdateFacturaLiteStateEmisor(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void UpdateFacturaLiteStateCityReseptor(FacturaVenta obj)
        {
            FacturaDetalleVentaDAL dal = new FacturaDetalleVentaDAL();

            try
            {
                dal.UpdateFacturaLiteStateCityReseptor(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public void UpdateFacturaCityStateCheked(FacturaVenta obj)
        {
            FacturaDetalleVentaDAL dal = new FacturaDetalleVentaDAL();

            try
            {
                dal.UpdateFacturaCityStateCheked(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
