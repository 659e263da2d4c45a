/*
 * Catalog BLL for transport measure units; it adds nothing to GenericCatalogBLL beyond passing the
 * login through its constructor.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper.Configuration;
using System.Web;

namespace SupplyTrack.BLL
{
    public class CatTransportMeasureUnitBLL : GenericCatalogBLL<CatTransportMeasureUnit, CatTransportMeasureUnitDAL, int, CatalogFinder>
    {
        public CatTransportMeasureUnitBLL(LoginInfo info)
            : base(info)
        {
        }
    }                        
}
