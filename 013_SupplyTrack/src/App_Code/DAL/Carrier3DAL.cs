/*
 * Maps carrier records to named iBATIS.NET SQL statements. The constructor gives the base class
 * its statement ids, and the two queries fetch a carrier list, or one carrier by name, through the
 * mapper singleton.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using System.Collections;

namespace SupplyTrack.DAL
{
    public class Carrier3DAL : GenericDAL<Carrier3, int, Carrier3Finder>
    {
        public Carrier3DAL()
        {
            selectString = "SelectCarrier3";
            selectObjectString = "SelectObjectCarrier3";
            insertString = "InsertCarrier3";
            selectAsCatalogue = "SelectAutoCompleteCarrier3";
        }

        public IList<Carrier3> SelectCarrier(Carrier3 param)
        {
            IBatisNet.DataMapper.ISqlMapper mapper = null;
            mapper = IBatisNet.DataMapper.Mapper.Instance();
            // Uses a local mapper fetched on every call, so the inherited mapper field is not set
            // here.
            return (IList<Carrier3>)mapper.QueryForList<Carrier3>("SelectCarrier", param);
        }

        public Carrier3 SelectCarrierByName(Carrier3 param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForObject<Carrier3>("SelectCarrierByName", param);
        }
    }
}
