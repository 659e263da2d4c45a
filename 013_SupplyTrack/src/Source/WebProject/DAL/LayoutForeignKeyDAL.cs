/*
 * DAL for LayoutForeignKey with a list query by finder and a scalar lookup that passes a rule
 * string straight to the GetForeignKeyValue statement.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Shared;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class LayoutForeignKeyDAL : GenericDAL<LayoutForeignKey, Int32, LayoutForeignKeyFinder>
    {
        public LayoutForeignKeyDAL() : base()
        {

        }

        public IList<LayoutForeignKey> SelectLayoutForeignKey(LayoutForeignKeyFinder param)
        {
            // Falls back to the shared Mapper.Instance() when no mapper was assigned, as every
            // method here does.
            if (mapper == null) { mapper = Mapper.Instance(); }
            IList<LayoutForeignKey> result = mapper.QueryForList<LayoutForeignKey>("SelectLayoutForeignKey", param);
            return (result);
        }

        public String GetForeignKeyValue(String strRule)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForObject<String>("GetForeignKeyValue", strRule);
        }
    }
}
