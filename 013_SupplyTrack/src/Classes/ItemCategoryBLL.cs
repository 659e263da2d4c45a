/*
 * Looks up item categories by filter, by name or by invoice detail ID. Each lookup creates a new
 * ItemCategoryDAL and returns its result unchanged, with no transaction or exception handling in
 * between.
 */
using System.Collections.Generic;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;

namespace SupplyTrack.BLL
{
    public class ItemCategoryBLL : GenericBLL<ItemCategory, ItemCategoryDAL, int, ItemCategory>
    {
        public ItemCategoryBLL(LoginInfo li) : base(li) { }

        public IList<ItemCategory> SelectItemCategory(ItemCategory objSelectItemCategory)
        {
            ItemCategoryDAL lObjItemCategoryDAL = new ItemCategoryDAL();
            return lObjItemCategoryDAL.SelectItemCategory(objSelectItemCategory);
        }

        public IList<ItemCategory> SelectItemCategoryByName(ItemCategory objSelectItemCategory)
        {
            ItemCategoryDAL lObjItemCategoryDAL = new ItemCategoryDAL();
            return lObjItemCategoryDAL.SelectItemCategoryByName(objSelectItemCategory);
        }

        /// <summary>
        /// Returns the category of a single invoice detail row, or whatever the DAL returns when
        /// that row has none.
        /// </summary>
        public ItemCategory SelectItemCategoryByInvoiceDetailId(int IdDetalleFactura)
        {
            ItemCategoryDAL lObjItemCategoryDAL = new ItemCategoryDAL();
            return lObjItemCategoryDAL.SelectItemCategoryByInvoiceDetailId(IdDetalleFactura);
        }
    }
}
