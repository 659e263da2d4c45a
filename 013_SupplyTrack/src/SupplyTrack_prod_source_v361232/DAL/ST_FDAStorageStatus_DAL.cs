/*
 * Lists FDA storage statuses by running the SelectFDAStorageStatus mapped statement, with the
 * culture string as its only parameter; the mapper is created on first use.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using IBatisNet.Common.Exceptions;

namespace SupplyTrack.DAL
{
    public class FDAStorageStatusDAL : GenericDAL<FDAStorageStatus, int, FDAStorageStatus>
    {
        public FDAStorageStatusDAL()
            : base()
        { }

        public IList<FDAStorageStatus> SelectFDAStorageStatus(string culture)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            return mapper.QueryForList<FDAStorageStatus>("SelectFDAStorageStatus", culture);
        }
    }
}
