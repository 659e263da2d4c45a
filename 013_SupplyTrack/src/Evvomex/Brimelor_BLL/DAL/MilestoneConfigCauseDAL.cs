/*
 * Gives database access to milestone-config cause rows. The constructor names the inherited
 * select, insert, update and physical-delete statements, and two more queries run named iBATIS.NET
 * statements with a cause object as the parameter.
 */
using System.Collections.Generic;
using Brimelor.Shared.Objects;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// The entity type also serves as the finder type, so a partly filled cause is the search
    /// parameter.
    /// </summary>
    public class MilestoneConfigCauseDAL : GenericDAL<MilestoneConfigCause, int, MilestoneConfigCause>
    {
        public MilestoneConfigCauseDAL()
        {
            // Statement ids differ in case and number (Milestoneconfig, CausesMilestoneConfig), so
            // copy them exactly when editing the SQL map.
            selectString = "SelectMilestoneConfigCause";
            insertString = "InsertCauseMilestoneconfig";
            updateString = "UpdateCausesMilestoneConfig";
            physicalDeleteString = "DeleteCauseMilestoneconfig";
        }
        public IList<MilestoneConfigCause> SelectCausesByMilestoneConfig(MilestoneConfigCause Param)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForList<MilestoneConfigCause>("SelectCausesByMilestoneConfig", Param);
        }
        /// <summary>
        /// Returns one cause, or null when none matches the passed cause.
        /// </summary>
        public MilestoneConfigCause SelectCauseDefault(MilestoneConfigCause Param)
        {
            if (this.mapper == null) mapper = IBatisNet.DataMapper.Mapper.Instance();

            return mapper.QueryForObject<MilestoneConfigCause>("SelectCauseDefaultMilestoneConfig", Param);
        }
    }
}
