// Written for the build: data access of CountryPortCode (its statements in the CountryPortCode SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CountryPortCodeDAL : GenericDAL<CountryPortCode, int, CountryPortCode>
    {
        public CountryPortCodeDAL()
        {
            selectString = "SelectCountryPortCode";
            selectObjectString = "SelectObjectCountryPortCode";
            insertString = "InsertObjectCountryPortCode";
            updateString = "UpdateObjectCountryPortCode";
            physicalDeleteString = "PhysicalDeleteCountryPortCode";
        }

        public IList<CountryPortCode> SelectPortList()
        {
            return Map.QueryForList<CountryPortCode>("SelectPortList", null);
        }
    }
}
