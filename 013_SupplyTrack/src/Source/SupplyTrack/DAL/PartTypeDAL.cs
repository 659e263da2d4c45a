/*
 * Data access for part types: runs the mapped statement SelectPartTypeList with the given PartType
 * as its filter and returns the matching list.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using System.Collections.Generic;

namespace SupplyTrack.DAL
{
    public class PartTypeDAL : GenericDAL<PartType, int, PartType>
    {
        internal IList<PartType> SelectPartTypeList(PartType param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<PartType>("SelectPartTypeList", param);
        }
    }
}
