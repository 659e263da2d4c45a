/*
 * Reads PatenteType rows through the single statement selectpatentetype; Select is overridden so
 * it binds the mapper lazily and returns every row matching the finder.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class PatenteTypeDAL : GenericDAL<PatenteType, int, PatenteType>
    {
        public PatenteTypeDAL()
        {
            selectString = "selectpatentetype";
        }

        public override IList<PatenteType> Select(PatenteType PatenteTypeFinder)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            return mapper.QueryForList<PatenteType>(selectString, PatenteTypeFinder);
        }
    }
}
