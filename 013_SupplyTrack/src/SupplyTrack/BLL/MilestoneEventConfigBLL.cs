/*
 * Business-layer class for MilestoneEventConfig records. The constructor passes the login info to
 * GenericBLL. ReturnMilestoneEventConfing hands its filter object to a new
 * MilestoneEventConfigDAL's selectMilestoneEventConfig and returns that list unchanged.
 */
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Objeto de capa de Logica del Objeto MilestoneEventConfig
    /// </summary>
    public class MilestoneEventConfigBLL : GenericBLL<MilestoneEventConfig, MilestoneEventConfigDAL, int, MilestoneEventConfig>
    {
        public MilestoneEventConfigBLL(LoginInfo info)
            : base(info)
        {

        }

        public IList<MilestoneEventConfig> ReturnMilestoneEventConfing(MilestoneEventConfig param)
        {
            MilestoneEventConfigDAL milestoneEventConfigDAL = new MilestoneEventConfigDAL();
            return milestoneEventConfigDAL.selectMilestoneEventConfig(param);
        }
    }// END Class        
}
