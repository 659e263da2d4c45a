/*
 * Gives EEI records their statement names for the GenericDAL base and adds two direct queries.
 * Each query creates the inherited mapper on first use and returns a typed list from a named
 * IBatisNet statement.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class EEIDAL : GenericDAL<EEI, int, EEIFinder>
    {
        public EEIDAL() 
		{
		    selectString       = "SelectEEI";
    	    selectObjectString = "SelectObjectEEI";
	        insertString       = "InsertEEI";
	        updateString       = "UpdateEEI";	        
		}

        public IList<ObjectWS> SelectITNWS(EEIFinder Finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<ObjectWS>("SelectITNWS", Finder);
        }

        public IList<EEI> SearchEEIsByText(string Text)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<EEI>("SearchEEIsByText", Text);
        }
    }
}
