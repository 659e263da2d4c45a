/*
 * Fetches one ErrorCatalogMovementNotice through the SelectErrorCatalogMovementNotice statement,
 * using the filled fields of the passed object as parameters and taking the shared iBATIS mapper
 * on first use.
 */
using SupplyTrack.Objects;
using System.Data.SqlClient;
using Brimelor.Shared;
using System.ServiceModel;

namespace SupplyTrack.DAL
{
    public class ErrorCatalogMovementNoticeDAL : GenericDAL<ErrorCatalogMovementNotice, int, ErrorCatalogMovementNotice>
    {
         #region METHODS

        public ErrorCatalogMovementNoticeDAL()
        {
        }

        public ErrorCatalogMovementNotice SelectErrorCatalogMovementNotice(ErrorCatalogMovementNotice obj)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<ErrorCatalogMovementNotice>("SelectErrorCatalogMovementNotice", obj);
        }
        #endregion
    }
}
