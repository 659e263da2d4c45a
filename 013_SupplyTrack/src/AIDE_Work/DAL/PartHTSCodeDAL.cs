/*
 * Maps PartHTSCode records to named IBatisNet statements. The constructor gives the generic base
 * its select, insert and update names, and the other methods run further summary, update and
 * existence statements, each creating the inherited mapper first if needed.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PartHTSCodeDAL : GenericDAL<PartHTSCode, int, PartHTSCodeFinder>
    {
        public PartHTSCodeDAL()
		{
            selectString = "SelectPartHTSCode";
            insertString = "InsertPartHTSCode";
            updateString = "UpdatePartHTSCode";
		}

        public IList<PartHTSCode> SelectHTSSummary(int p_IdPart)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<PartHTSCode>("SelectHTSSummary", p_IdPart);
        }

        public void UpdatePartHTSCodeXPais(PartHTSCode param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();
            mapper.Update("UpdatePartHTSCodeXPais", param);
        }

        public int ExistPartHTSCodeByCountry(PartHTSCode obj)
        {
            if (mapper == null) mapper = Mapper.Instance();

            // Returns the int the statement yields; callers decide what a value such as 0 means.
            return mapper.QueryForObject<int>("ExistPartHTSCodeByCountry", obj);
        }

        /// <summary>
        /// Internal, so only code in the same assembly can call this method.
        /// </summary>
        internal void UpdateHTSCodebyIdParteIdCountry(PartHTSCode objPartHTSCode)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("UpdateHTSCodebyIdParteIdCountry", objPartHTSCode);
        }

        public void UpdateBlockHTSCode(PartHTSCode objParam)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("UpdateBlockHTSCode", objParam);
        }
    }
}
