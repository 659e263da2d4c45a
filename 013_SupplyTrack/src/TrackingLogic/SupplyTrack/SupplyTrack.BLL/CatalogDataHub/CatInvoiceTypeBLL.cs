/*
 * Binds the invoice-type catalog entity, its data-access class, an int key and CatalogFinder to
 * GenericCatalogBLL, adding nothing more.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools.CatalogsSynchronizer;

namespace SupplyTrack.BLL
{
    public class CatInvoiceTypeBLL : GenericCatalogBLL<CatInvoiceType, CatInvoiceTypeDAL, int, CatalogFinder> 
    {
        public CatInvoiceTypeBLL(LoginInfo info) : base(info)
        {
        }
    }
}
