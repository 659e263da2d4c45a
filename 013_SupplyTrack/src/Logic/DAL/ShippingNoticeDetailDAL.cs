/*
 * Data access for shipping notice details over iBatisNet. The constructor registers the mapped
 * statement ids the GenericDAL base uses for its standard select, insert, update and delete, and
 * the extra methods each run one named statement directly. Every extra method falls back to the
 * default Mapper.Instance() only when no mapper has been assigned, so a mapper set beforehand is
 * kept and used.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class ShippingNoticeDetailDAL : GenericDAL<ShippingNoticeDetail, int, ShippingNoticeDetail>
    {
        public ShippingNoticeDetailDAL()
            : base()
        {
            // Each string is a statement id looked up in the SQL map when the matching base
            // operation runs.
            this.selectString = "SelectShippingNoticeDetail";
            this.selectObjectString = "SelectObjectShippingNoticeDetail";
            this.insertString = "InsertObjectShippingNoticeDetail";
            this.updateString = "UpdateObjectShippingNoticeDetail";
            this.physicalDeleteObjectString = "PhysicalDeleteObjectsShippingNoticeDetail";
            this.physicalDeleteString = "PhysicalDeleteShippingNoticeDetail";
        }

        /// <summary>
        /// Get quantity of shipping notice
        /// </summary>
        /// <param name="p_IdSalesOrderDetail"></param>
        /// <returns></returns>
        public decimal GetAlreadyQtyInShippingNotice(int p_IdSalesOrderDetail)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The sales order detail id is the statement's whole parameter, and its single scalar
            // result is returned as a decimal.
            return mapper.QueryForObject<decimal>("GetAlreadyQtyInShippingNotice", p_IdSalesOrderDetail);
        }

        public ShippingNoticeDetail GetQuantitySND(int p_IdInvoice)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Passes the invoice id as the parameter and returns the one mapped
            // ShippingNoticeDetail the statement yields.
            return mapper.QueryForObject<ShippingNoticeDetail>("GetQuantitySND", p_IdInvoice);
        }

        /// <summary>
        /// Update status in Shipping Notice
        /// </summary>
        /// <param name="obj"></param>
        public void UpdateShippingNotice(ShippingNoticeDetail obj)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Runs the UpdateShippingNoticeDetails statement, not the updateString registered in
            // the constructor, with the whole object as parameter.
            mapper.Update("UpdateShippingNoticeDetails", obj);
        }

        public IList<ShippingNoticeDetail> SelectDetailsMaterialNotConsumption(string MaterialType)
        {
            IList<ShippingNoticeDetail> liShippingNoticeDetailFinal = new List<ShippingNoticeDetail>();
            ShippingNoticeDetail shippingNoticeDetail = new ShippingNoticeDetail();
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // MaterialType is the sole parameter, and the list iBatis returns replaces the empty
            // list created above.
            liShippingNoticeDetailFinal = mapper.QueryForList<ShippingNoticeDetail>("SelectDetailsMaterialNotConsumption", MaterialType);
            return liShippingNoticeDetailFinal;
        }
    }
}
