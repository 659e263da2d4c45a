/*
 * Lists OcurrenceProbability rows matching a finder through the statement id that the constructor
 * stores as selectString.
 */
using System.Collections.Generic;
using BrimelorD.Dataprovider;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using SupplyTrack.Objects;




namespace SupplyTrack.DAL
{
    public class OcurrenceProbabilityDAL : GenericDAL<OcurrenceProbability, int, OcurrenceProbability>
    {
        public OcurrenceProbabilityDAL()
        {
            this.selectString = "SelectOcurrenceProbability";
        }

        public IList<OcurrenceProbability> SelectOcurrenceProbability(OcurrenceProbability Finder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            
            // Reads the selectString field instead of a literal, so changing that field in the
            // constructor changes this query too.
            return mapper.QueryForList<OcurrenceProbability>(this.selectString, Finder);
        }
    }
}
