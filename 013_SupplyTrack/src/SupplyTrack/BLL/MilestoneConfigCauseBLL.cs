/*
 * Business-layer access to milestone-config causes, sitting on MilestoneConfigCauseDAL. Each
 * method creates a fresh DAL and a new MilestoneConfigCause probe that carries only the filter
 * values, so the mapped statements receive just those fields. The two lookups also copy the
 * culture from the login info held by the base class. The existence check tells whether another
 * stored row has the same config, cause and cause factor as a candidate.
 */
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class MilestoneConfigCauseBLL : GenericBLL<MilestoneConfigCause, MilestoneConfigCauseDAL, int, MilestoneConfigCause>
    {
        public MilestoneConfigCauseBLL(LoginInfo li)
            : base(li)
        {
        }

        /// <summary>
        /// Reads the configured default cause for one milestone config in the caller's culture; the
        /// probe object is the statement parameter.
        /// </summary>
        public MilestoneConfigCause GetCauseDefault(int p_idMilestoneConfig)
        {
            MilestoneConfigCauseDAL oMilestoneConfigCauseDAL = new MilestoneConfigCauseDAL();
            MilestoneConfigCause oMilestoneConfigCause = new MilestoneConfigCause();
            oMilestoneConfigCause.IdMilestoneConfig = p_idMilestoneConfig;
            oMilestoneConfigCause.Culture = this.li.Culture;
            return oMilestoneConfigCauseDAL.SelectCauseDefault(oMilestoneConfigCause);
        }

        /// <summary>
        /// Same probe as GetCauseDefault, but it returns every cause row that the DAL selects for
        /// the config.
        /// </summary>
        public IList<MilestoneConfigCause> GetCausesByMilestoneConfig(int p_idMilestoneConfig)
        {
            MilestoneConfigCauseDAL oMilestoneConfigCauseDAL = new MilestoneConfigCauseDAL();
            MilestoneConfigCause oMilestoneConfigCause = new MilestoneConfigCause();
            oMilestoneConfigCause.IdMilestoneConfig = p_idMilestoneConfig;
            oMilestoneConfigCause.Culture = this.li.Culture;
            return oMilestoneConfigCauseDAL.SelectCausesByMilestoneConfig(oMilestoneConfigCause);
        }

        /// <summary>
        /// Returns true only when the first matching row has a different id. For example, a
        /// candidate with id 7 that matches stored id 7 is the record itself and gives false; a
        /// stored match with id 9 gives true. No match gives false. The id is copied aside first
        /// because the probe carries only the three key fields.
        /// </summary>
        public bool ExistsMilestoneConfigCauseCausative(MilestoneConfigCause param)
        {
            MilestoneConfigCauseDAL oMilestoneConfigCauseDAL = new MilestoneConfigCauseDAL();
            int idMilestoneConfigCause = param.IdMilestoneConfigCause;
            MilestoneConfigCause oMilestoneConfigCause = new MilestoneConfigCause();
            oMilestoneConfigCause.IdMilestoneConfig = param.IdMilestoneConfig;
            oMilestoneConfigCause.IdCausa = param.IdCausa;
            oMilestoneConfigCause.IdCauseFactor = param.IdCauseFactor;
            IList<MilestoneConfigCause> result = oMilestoneConfigCauseDAL.Select(oMilestoneConfigCause);
            if (result.Count > 0)
            {
                if (result[0].IdMilestoneConfigCause == idMilestoneConfigCause)
                    return false;
                else
                    return true;
            }
            else
                return false;
        }
    }
}
