/*
 * Queries temporary release-load data through iBATIS.NET and deletes it when asked.
 * TemporalLoadRelease serves as entity, finder type and parameter, so each list method passes the
 * caller's object straight to its named statement. The inherited mapper is set from
 * Mapper.Instance() on first use. The constructor points the inherited select id at the same
 * statement that SelectLastLoadRelease names directly.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;


namespace SupplyTrack.DAL
{
    public class TemporalLoadReleaseDAL : GenericDAL<TemporalLoadRelease, int, TemporalLoadRelease>
    {
        public TemporalLoadReleaseDAL()
            : base()
        {
            this.selectString = "SelectLastLoadRelease";
        }

        public TemporalLoadRelease SelectLastLoadRelease()
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            // Passes a null parameter, so the statement takes no input, and the mapped object is
            // returned as is.
            TemporalLoadRelease Load = mapper.QueryForObject<TemporalLoadRelease>("SelectLastLoadRelease", null);
            return Load;

        }

        public IList<TemporalLoadRelease> SelectLoadedReleases(TemporalLoadRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<TemporalLoadRelease>("SelectLoadedReleases", param);
        }

        public IList<TemporalLoadRelease> SelectReleasesNotFounded(TemporalLoadRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<TemporalLoadRelease>("SelectReleasesNotFounded", param);
        }

        public IList<TemporalLoadRelease> SelectReleasesNotAllowLoad(TemporalLoadRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<TemporalLoadRelease>("SelectReleasesNotAllowLoad", param);
        }

        public IList<TemporalLoadRelease> SelectReleasesTemporales(TemporalLoadRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<TemporalLoadRelease>("SelectReleasesTemporales", param);
        }

        public IList<TemporalLoadRelease> SelectErrorResults(TemporalLoadRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<TemporalLoadRelease>("SelectErrorResults", param);
        }

        /// <summary>
        /// Runs a Delete with param supplying its filter, and discards the affected-row count that
        /// Delete returns.
        /// </summary>
        public void PhysicalDeleteTemporalData(TemporalLoadRelease param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Delete("PhysicalDeleteTemporalData", param);
        }

    }
}
