/*
 * Adds a list query for milestone event configurations and sets no statement names of its own.
 */
using System.Collections.Generic;


using SupplyTrack.Objects;
using Brimelor.Logic;
using SupplyTrack.Exceptions;
using SupplyTrack.Presentation.Services;
using SupplyTrack.Resources;

namespace SupplyTrack.DAL
{
    public class MilestoneEventConfigDAL : GenericDAL<MilestoneEventConfig, int, MilestoneEventConfig>
    {

        public IList<MilestoneEventConfig> selectMilestoneEventConfig(MilestoneEventConfig param)
        {
            // Falls back to the IBatisNet singleton mapper only when none has been assigned
            // beforehand.
            if (mapper == null)
                mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<MilestoneEventConfig>("selectMilestoneEventConfig", param);

        }
    }
   
}
