/*
 * Loads EntryType rows with the mapped statement SelectEntryTypeList, filtered by the given
 * EntryType, and gets the IBatisNet mapper instance on first use.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.Objects.Utils;

namespace SupplyTrack.DAL
{
    public class EntryTypeDAL:GenericDAL<EntryType, int, EntryType>
    {
        public IList<EntryType> SelectEntryType(EntryType param)
        {
            if (mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();
            return mapper.QueryForList<EntryType>("SelectEntryTypeList", param);
        }
    }
}
