/*
 * Persists FDAAffirmation records through iBatisNet mapped statements: insert, a filtered list
 * select, update, delete and a second delete statement. Every method first makes sure the
 * inherited mapper is set, filling it from the shared Mapper.Instance() on first use. It then
 * passes the whole object as the statement parameter, so which fields filter or match rows is
 * decided in the SQL map, not here.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class FDAAffirmationDAL : GenericDAL<FDAAffirmation, int, FDAAffirmation>
    {

        public FDAAffirmationDAL()
        {

        }

        public void InsertFDAAffirmation(FDAAffirmation objFDAAffirmation)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Insert("InsertFDAAffirmation", objFDAAffirmation);
        }

        public IList<FDAAffirmation> SelectFDAAffirmation(FDAAffirmation objFDAAffirmation)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<FDAAffirmation>("SelectFDAAffirmation", objFDAAffirmation);
        }

        public void UpdateFDAAffirmation(FDAAffirmation objFDAAffirmation)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Update("UpdateFDAAffirmation", objFDAAffirmation);
        }

        public void DeleteFDAAffirmation(FDAAffirmation objFDAAffirmation)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteFDAAffirmation", objFDAAffirmation);
        }


        /// <summary>
        /// Runs a different mapped statement from DeleteFDAAffirmation with the same kind of
        /// argument, so the rows it removes are set by that statement rather than by this method.
        /// </summary>
        public void DeleteFDAAffirmationByClassification(FDAAffirmation objFDAAffirmation)
        {
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();
            mapper.Delete("DeleteFDAAffirmationByClassification", objFDAAffirmation);
        }
    }
}
