/*
 * Data access for service-order invoice data. It reads service orders, their headers and details,
 * and writes invoice detail and invoice-order rows through named iBATIS.NET statements. The
 * constructor sets only the inherited insert statement name; the other methods name their
 * statements directly. Each method sets mapper from Mapper.Instance() when it is null. Parameters
 * come in two shapes: some statements get a bare int, others a FacturaOrdenServicio with one id
 * field filled in.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;


namespace SupplyTrack.DAL
{
    public class FacturaOrdenServicioDAL : GenericDAL<FacturaOrdenServicio, int, FacturaOrdenServicio>
    {
        public FacturaOrdenServicioDAL()
        {
            insertString = "insertDetalleFactura";
        }

        /// <summary>
        /// Passes idSupplier as a bare int parameter, not wrapped in an object.
        /// </summary>
        public IList<FacturaOrdenServicio> selectServicesOrder(int idSupplier)
        {
            string sentence = string.Empty;
            if (mapper == null) mapper = Mapper.Instance();
            sentence = "selectServicesOrder";
            return mapper.QueryForList<FacturaOrdenServicio>(sentence, idSupplier);
        }

        public IList<FacturaOrdenServicio> selectServicesOrderHeaders(FacturaOrdenServicio objFacturaOrdenServicioFinder)
        {
            string sentence = string.Empty;
            if (mapper == null) mapper = Mapper.Instance();
            sentence = "selectServicesOrderHeaders";
            return mapper.QueryForList<FacturaOrdenServicio>(sentence, objFacturaOrdenServicioFinder);
        }

        public IList<FacturaOrdenServicio> selectOrderDetail(int idOrder)
        {
            // Wraps idOrder in an otherwise default FacturaOrdenServicio, setting only IdOrder,
            // and passes that object as the parameter.
            FacturaOrdenServicio obj = new FacturaOrdenServicio();
            obj.IdOrder = idOrder;
            string sentence = string.Empty;
            if (mapper == null) mapper = Mapper.Instance();
            sentence = "selectOrderDetail";
            return mapper.QueryForList<FacturaOrdenServicio>(sentence, obj);
        }

        public IList<FacturaOrdenServicio> SelectOrderDetails(FacturaOrdenServicio objFacturaOrdenServicioFinder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<FacturaOrdenServicio>("selectOrderDetails", objFacturaOrdenServicioFinder);
        }

        /// <summary>
        /// Both overloads run the same statement. This one builds the parameter from idOrderDetail
        /// alone; the other passes the caller's object unchanged.
        /// </summary>
        public FacturaOrdenServicio selectObjectOrderDetail(int idOrderDetail)
        {
            FacturaOrdenServicio obj = new FacturaOrdenServicio();
            obj.IdOrderDetail = idOrderDetail;
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<FacturaOrdenServicio>("selectObjectOrderDetail", obj);
        }

        public FacturaOrdenServicio selectObjectOrderDetail(FacturaOrdenServicio param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<FacturaOrdenServicio>("selectObjectOrderDetail", param);
        }

        public int insertInvDetService(FacturaOrdenServicio obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The unboxing cast needs mapper.Insert to return a boxed int. A null, or a boxed long
            // or decimal, throws instead.
            int id = (Int32)mapper.Insert("insertDetalleFacturaServicio", obj);
            return id;
        }

        public void insertInvOrder(FacturaOrdenServicio obj)
        {
            if (mapper == null) mapper = Mapper.Instance();
            mapper.Insert("insertFacturaOrden",obj);
        }


        public IList<FacturaOrdenServicio> selectOrderDetailPremium(int idOrder)
        {
            string sentence = string.Empty;
            if (mapper == null) mapper = Mapper.Instance();
            sentence = "selectOrderDetailPremium";
            return mapper.QueryForList<FacturaOrdenServicio>(sentence, idOrder);
        }
    }
}
