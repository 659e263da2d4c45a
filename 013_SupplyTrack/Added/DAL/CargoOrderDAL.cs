// Written for the build: data access of CargoOrder (its statements in the CargoOrder SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Maps CargoOrder calls onto named SqlMap statements through the inherited Map. Each member
    /// makes a single call, so the SQL behind each name decides filtering, ordering and the shape
    /// of the result. This class adds no checks of its own.
    /// </summary>
    public class CargoOrderDAL : GenericDAL<CargoOrder, int, CargoOrder>
    {
        public CargoOrderDAL()
        {
            // These ids go into inherited fields and are not used in this class. Each must match a
            // statement id in the SqlMap exactly, because iBATIS looks statements up by name, and
            // an unknown id fails only when that call runs.
            selectString = "SelectCargoOrder";
            selectObjectString = "SelectObjectCargoOrder";
            insertString = "InsertObjectCargoOrder";
            updateString = "UpdateObjectCargoOrder";
            physicalDeleteString = "PhysicalDeleteCargoOrder";
        }

        public CargoOrder SelectCargoOrderById(int idCargoOrder)
        {
            return Map.QueryForObject<CargoOrder>("SelectCargoOrderById", idCargoOrder);
        }

        /// <summary>
        /// Close and Open pass only the id. The affected-row count from Update is dropped, so an id
        /// that matches no row raises no error.
        /// </summary>
        public void CloseCargoOrder(int idCargoOrder)
        {
            Map.Update("CloseCargoOrder", idCargoOrder);
        }

        public void OpenCargoOrder(int idCargoOrder)
        {
            Map.Update("OpenCargoOrder", idCargoOrder);
        }

        /// <summary>
        /// Passes the whole CargoOrder so its properties can fill the statement's parameters, and
        /// reads the single result as a bool.
        /// </summary>
        public bool ExistsCargoOrderNumber(CargoOrder param)
        {
            return Map.QueryForObject<bool>("ExistsCargoOrderNumber", param);
        }

        public IList<int> ObtieneDestinosFinalesOrden(int idCargoOrder)
        {
            return Map.QueryForList<int>("ObtieneDestinosFinalesOrden", idCargoOrder);
        }

        public IList<CargoOrderMonitor> SelectCargoOrderForMonitor(CargoOrderParams param)
        {
            return Map.QueryForList<CargoOrderMonitor>("SelectCargoOrderForMonitor", param);
        }

        public IList<CargoOrderMonitor> SelectCargoOrderScanned(CargoOrderParams param)
        {
            return Map.QueryForList<CargoOrderMonitor>("SelectCargoOrderScanned", param);
        }

        public IList<ObjectWS> GetListCargoOrderClose(CargoOrder param)
        {
            return Map.QueryForList<ObjectWS>("GetListCargoOrderClose", param);
        }

        public bool ExistsCargoOrderScanned(int idCargoOrder)
        {
            return Map.QueryForObject<bool>("ExistsCargoOrderScanned", idCargoOrder);
        }

        public IList<ObjectWS> GetListOrderPurchaseSales(CargoOrder param)
        {
            return Map.QueryForList<ObjectWS>("GetListOrderPurchaseSales", param);
        }

        public IList<CargoOrder> GetReceiptDateCarrierOutDateByIdShipmentTrafico(int idShipmentTrafico)
        {
            return Map.QueryForList<CargoOrder>("GetReceiptDateCarrierOutDateByIdShipmentTrafico", idShipmentTrafico);
        }

        /// <summary>
        /// This writes back the same type that GetReceiptDateCarrierOutDateByIdShipmentTrafico
        /// returns as a list, so items from that list can be edited and saved one at a time.
        /// </summary>
        public void UpdateReceiptDateCarrierOutDate(CargoOrder obj)
        {
            Map.Update("UpdateReceiptDateCarrierOutDate", obj);
        }

        public int GetIdShipmentTraficoByIdCargoOrder(int idCargoOrder)
        {
            return Map.QueryForObject<int>("GetIdShipmentTraficoByIdCargoOrder", idCargoOrder);
        }

        public IList<CargoOrder> SelectCargoOrderByIdOfficeLocation(CargoOrder param)
        {
            return Map.QueryForList<CargoOrder>("SelectCargoOrderByIdOfficeLocation", param);
        }
    }
}
