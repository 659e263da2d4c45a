/*
 * Reads and writes TraficoNumberPattern records through iBATIS.NET mapped statements, each looked
 * up by its string id in the SQL map configuration. The constructor gives the GenericDAL base the
 * statement ids for insert, update and physical delete. Every query method first makes sure a
 * mapper exists, then runs one named statement with its argument as the parameter object.
 */
using System.Collections.Generic;

using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class TraficoNumberPatternDAL : GenericDAL<TraficoNumberPattern, int, TraficoNumberPattern>
    {
        public TraficoNumberPatternDAL()
            : base()
        {
            // These ids must match statement names in the SQL map; the base class runs them for
            // insert, update and physical delete.
            this.insertString = "InsertTraficoNumberPattern";
            this.updateString = "UpdateTraficoNumberPattern";
            this.physicalDeleteString = "DeleteTraficoNumberPattern";
        }

        public TraficoNumberPattern SelectTraficoNumberPatternById(int IdTraficoNumberPattern)
        {
            // The mapper is fetched from the shared Mapper.Instance() on first use, so a query
            // works even when the base constructor left it null.
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<TraficoNumberPattern>("SelectTraficoNumberPatternById", IdTraficoNumberPattern);
        }

        public int SelectIdTraficoNumberPattern(TraficoNumberPattern Pattern)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<int>("SelectIdTraficoNumberPattern", Pattern);
        }

        public IList<TraficoNumberPattern> SelectAllTraficoNumberPattern()
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Passes null as the parameter object because this statement selects every pattern
            // without a filter.
            return mapper.QueryForList<TraficoNumberPattern>("SelectAllTraficoNumberPattern", null);
        }

        public bool ExistTraficoNumberPattern(TraficoNumberPattern pattern)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // The bool comes straight from the mapped statement's result, so its meaning depends
            // on what that statement returns for the given pattern.
            return mapper.QueryForObject<bool>("ExistTraficoNumberPattern", pattern);
        }

        public TraficoNumberPattern SelectObjTraficoNumberPattern(TraficoNumberPattern Pattern)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<TraficoNumberPattern>("SelectObjTraficoNumberPattern", Pattern);
        }
    }
}
