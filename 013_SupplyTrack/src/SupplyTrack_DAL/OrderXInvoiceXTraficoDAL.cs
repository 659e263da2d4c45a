using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class OrderXInvoiceXTraficoDAL : GenericDAL<OrderXInvoiceXTrafico, int, OrderXInvoiceXTrafico>
    {
        #region Constructores

        public OrderXInvoiceXTraficoDAL()
            : base()
        {
        }

        #region Public methods

        public int InsertOrderXInvoiceXTrafico(OrderXInvoiceXTrafico objParam)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<int>("InsertOrderXInvoiceXTrafico", objParam);
        }

        /// <summary>
        /// Se actualiza el numero de Orden, disponible solo al ajustar desde Gastos.
        /// Se actualizan campos relacionados con la recepcion de la orden
        /// </summary>
        /// <param name="objParam">Parametros</param>
        public void UpdateOrderXInvoiceXTrafico(OrderXInvoiceXTrafico objParam)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Update("UpdateOrderXInvoiceXTrafico", objParam);
        }

        /// <summary>
        /// Obtiene una lista de todas las relaciones Order X Invoice X Trafico que contengan el Id de la 
        /// relacion de Invoice X Shipment Trafico
        /// </summary>
        /// <param name="objParam">Id de la relacion de InvoiceXShipmentTrafico</param>
        /// <returns>Lista</returns>
        public IList<OrderXInvoiceXTrafico> SelectOITByIdInvoiceXShipmentTrafico(int objParam)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<OrderXInvoiceXTrafico>("SelectOITByIdInvoiceXShipmentTrafico", objParam);
        }

        /// <summary>
        /// Se elimina una relacion de OIT a traves de la relacion de ISN
        /// </summary>
        /// <param name="Id">Id de la relacion de ISN</param>
        public void DeleteOXIXTByIdInvoiceXShipmentTrafico(int Id)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            mapper.Delete("DeleteOXIXTByIdInvoiceXShipmentTrafico", Id);
        }

        #endregion
        #endregion
    }
}
