/*
 * Maps shipping notices to named statements. The constructor names the statements for the
 * inherited select, insert, update and both physical-delete operations. The extra methods look up
 * a notice's customer id, list notices as ObjectWS items, run the cancel statement for an invoice
 * id, and search by sales order and model, by pedimento or by invoice detail. Most methods fill
 * the mapper field from Mapper.Instance() on first use, while SearchShippingNotices goes through
 * Map instead.
 */
using IBatisNet.DataMapper;
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper.Configuration;
using SupplyTrack.Tools;
using SupplyTrack.Objects;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class ShippingNoticeDAL : GenericDAL<ShippingNotice, Int32, ShippingNotice>
    {
        //Constructor
        public ShippingNoticeDAL()
        {
            selectString = "SelectShippingNotice";
            selectObjectString = "SelectObjectShippingNotice";
            insertString = "InsertObjectShippingNotice";
            updateString = "UpdateObjectShippingNotice";
            physicalDeleteObjectString = "PhysicalDeleteObjectShippingNotice";
            physicalDeleteString = "PhysicalDeleteShippingNotice";
        }

        public Int32 GetShippingNoticeCustomer(Int32 p_idShippingNotice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            //Ejecutar el procedimiento
            return mapper.QueryForObject<Int32>("SelectShippingNoticeCustomer", p_idShippingNotice);
        }

        /// <summary>
        /// The caller builds the filter dictionary, so its keys must match the parameter names used
        /// by GetListShippingNotice.
        /// </summary>
        public IList<ObjectWS> GetListShippingNotice(IDictionary<String, Object> Finder)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<ObjectWS>)mapper.QueryForList<ObjectWS>("GetListShippingNotice", Finder);
        }

        public void CancelShippingNoticeInvoice(int p_idInvoice)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("CancelShippingNoticeInvoice", p_idInvoice);
        }


        public IList<ShippingNotice> SearchShippingNotices(int? IdSalesOrder, int? IdModel)
        {
            Dictionary<string, object> parameters = new Dictionary<string, object>();
            // Both keys are always added, even when the value is null, so the statement always
            // receives IdSalesOrder and IdModel entries.
            parameters.Add("IdSalesOrder", IdSalesOrder);
            parameters.Add("IdModel", IdModel);
            return Map.QueryForList<ShippingNotice>("SearchShippingNotices", parameters);
        }


        public IList<ShippingNotice> SelectShippingByPedimento(int param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return (IList<ShippingNotice>)mapper.QueryForList<ShippingNotice>("SelectShippingByPedimento", param);
        }



        public ShippingNotice SelectShippingNoticeByIdDetalleFactura(int IdDetalleFactura) {

            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ShippingNotice>("SelectShippingNoticeByIdDetalleFactura", IdDetalleFactura);
        }
    }
}
