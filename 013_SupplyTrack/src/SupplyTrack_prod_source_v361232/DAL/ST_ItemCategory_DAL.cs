/*
 * Reads item categories through three iBATIS.NET mapped statements. Two of them return lists
 * filtered by the given ItemCategory object, and the third returns the category found for an
 * invoice detail id. Whichever method runs first creates the inherited mapper.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    public class ItemCategoryDAL : GenericDAL<ItemCategory, int, ItemCategory>
    {
        public ItemCategoryDAL():base()
        { }

        public IList<ItemCategory> SelectItemCategory(ItemCategory objItemCategory)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ItemCategory>("SelectItemCategory", objItemCategory);
        }

        /// <summary>
        /// This takes the same filter object as SelectItemCategory but runs a different statement.
        /// Which fields each statement matches on is defined in the statement, not here.
        /// </summary>
        public IList<ItemCategory> SelectItemCategoryByName(ItemCategory objItemCategory)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<ItemCategory>("SelectItemCategoryByName", objItemCategory);
        }

        /// <summary>
        /// Busca el categoria dandole el id de detalle de factura
        /// </summary>
        /// <param name="IdDetalleFactura">Id de detalle FRactura</param>
        /// <returns></returns>
        public ItemCategory SelectItemCategoryByInvoiceDetailId(int IdDetalleFactura)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForObject<ItemCategory>("SelectItemCategoryByInvoiceDetailId", IdDetalleFactura);
        }
    }
}
