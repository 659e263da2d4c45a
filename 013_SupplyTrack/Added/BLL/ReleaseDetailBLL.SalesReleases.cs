// Written for the build: the sales-release counterpart of ReleaseDetailBLL.SelectPurchaseReleasesWS that the releases
// autocomplete service (Reportes/Autocomplete/Documents.asmx) calls; no first-commit file holds it.
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public partial class ReleaseDetailBLL
    {
        /// <summary>The company's sales release events, as SelectPurchaseReleasesWS gives the purchase ones.</summary>
        public IList<ObjectWS> SelectSalesReleasesWS()
        {
            ReleaseDetailDAL releaseDetailDAL = new ReleaseDetailDAL();
            releaseDetailDAL.Map = mapper;
            ReleaseDetailFinder releaseDetailFinder = new ReleaseDetailFinder();
            releaseDetailFinder.IdCompany = li.IdCompany;

            try
            {
                return releaseDetailDAL.SelectSalesReleasesWS(releaseDetailFinder);
            }
            catch (Exception ex)
            {
                if (mapper.IsSessionStarted)
                    mapper.RollBackTransaction();
                throw ex;
            }
        }
    }
}

namespace SupplyTrack.DAL
{
    public partial class ReleaseDetailDAL
    {
        public IList<ObjectWS> SelectSalesReleasesWS(ReleaseDetailFinder Finder)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<ObjectWS>("SelectSalesReleasesWS", Finder);
        }
    }
}
