/*
 * Looks up Impact records through named IBatisNet statements, using an Impact instance itself as
 * the search filter. The list query reuses the constructor's select name, while the single-object
 * query uses a fixed statement name.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ImpactDAL : GenericDAL<Impact, int, Impact>
    {
        #region Constructors
        public ImpactDAL() 
		{
		    selectString       = "SelectImpact";            
		}
        #endregion Constructors

        #region SelectMethods

        /// <summary>
        /// Method for searching impacts by parameters.
        /// </summary>
        public IList<Impact> SelectImpact(Impact Finder)
        {

            if (mapper == null)
                mapper = Mapper.Instance();

            // Uses selectString, so renaming it in the constructor changes this query as well.
            return mapper.QueryForList<Impact>(selectString, Finder);
        }

        public Impact SelectIDImpact(Impact Finder) {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Impact>("SelectIDImpact", Finder);
        }

        #endregion SelectMethods


    } 
}
