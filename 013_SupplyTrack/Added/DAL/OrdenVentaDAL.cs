// Written for the build: data access of OrdenVenta (its statements in the OrdenVenta SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Sales-order data access over the OrdenVenta SqlMap, filtered by OrdenFinder, which is also
    /// the third generic argument. Besides an insert and two updates of OrdenVenta, its queries map
    /// rows into three result types (OrdenVenta, Orden and ObjectWS), chosen per statement. Each
    /// method is a single statement call on the inherited Map.
    /// </summary>
    public class OrdenVentaDAL : GenericDAL<OrdenVenta, int, OrdenFinder>
    {
        public OrdenVentaDAL()
        {
            selectString = "SelectOrdenVenta";
            selectObjectString = "SelectObjectOrdenVenta";
            insertString = "InsertObjectOrdenVenta";
            updateString = "UpdateObjectOrdenVenta";
            physicalDeleteString = "PhysicalDeleteOrdenVenta";
        }

        public int InsertSalesOrder(OrdenVenta order)
        {
            // Unboxes the key that Insert returns. The statement must produce an int; a null or
            // other type throws.
            return (int)Map.Insert("InsertSalesOrder", order);
        }

        public void UpdateFlexField1(OrdenVenta obj)
        {
            Map.Update("UpdateFlexField1", obj);
        }

        public void UpdateSalesOrder(OrdenVenta obj)
        {
            // The affected-row count is discarded, so an order that no longer exists is not
            // reported.
            Map.Update("UpdateSalesOrder", obj);
        }

        public IList<OrdenVenta> SelectByNumber(OrdenFinder param)
        {
            return Map.QueryForList<OrdenVenta>("SelectByNumber", param);
        }

        public IList<OrdenVenta> SelectByNumberAndIdCompany(OrdenFinder param)
        {
            return Map.QueryForList<OrdenVenta>("SelectByNumberAndIdCompany", param);
        }

        public IList<ObjectWS> SelectSalesOrderWSfilterProgramManager(OrdenFinder param)
        {
            return Map.QueryForList<ObjectWS>("SelectSalesOrderWSfilterProgramManager", param);
        }

        public bool SelectByFlexField(OrdenFinder param)
        {
            // Bool result: when the statement returns no row, this reads as false, so a missing
            // order and a false answer look the same.
            return Map.QueryForObject<bool>("SelectByFlexField", param);
        }

        public bool IsNotShipped(OrdenFinder param)
        {
            // For example, if the finder matches no order at all, this returns false, the same
            // answer as for an order that is shipped.
            return Map.QueryForObject<bool>("IsNotShipped", param);
        }

        public IList<OrdenVenta> SelectShipmentStatusOfSalesOrder(OrdenFinder param)
        {
            return Map.QueryForList<OrdenVenta>("SelectShipmentStatusOfSalesOrder", param);
        }

        public IList<Orden> SelectParaAutocompletarVenta(OrdenFinder param)
        {
            // Maps into Orden, not OrdenVenta, so only Orden's properties are filled.
            return Map.QueryForList<Orden>("SelectParaAutocompletarVenta", param);
        }

        public IList<ObjectWS> SelectSalesOrderWS(OrdenFinder param)
        {
            // Returns ObjectWS rows, not OrdenVenta, and an empty list when nothing matches.
            return Map.QueryForList<ObjectWS>("SelectSalesOrderWS", param);
        }

        public IList<ObjectWS> SelectSalesOrderAndCustomerWS(OrdenFinder param)
        {
            return Map.QueryForList<ObjectWS>("SelectSalesOrderAndCustomerWS", param);
        }

        public IList<OrdenVenta> SelectOrdenVentaAddDetalleFactura(OrdenFinder param)
        {
            return Map.QueryForList<OrdenVenta>("SelectOrdenVentaAddDetalleFactura", param);
        }
    }
}
