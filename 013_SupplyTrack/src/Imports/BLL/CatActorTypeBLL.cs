/*
 * Catalog BLL for CatActorType rows; all behaviour comes from GenericCatalogBLL, and the
 * constructor only passes the login on.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using IBatisNet.DataMapper.Configuration;
using System.Web;

namespace SupplyTrack.BLL
{
    public class CatActorTypeBLL : GenericCatalogBLL<CatActorType, CatActorTypeDAL, int, CatalogFinder>
    {
        public CatActorTypeBLL(LoginInfo info)
            : base(info)
        {
        }

    }
}
