/*
 * Business-layer pass-through for milestone status lookups. Each method creates a fresh
 * MilestoneStatusDAL and returns the result of the DAL method of the same name unchanged, with no
 * checks or transformation in between.
 */
using System.Collections.Generic;

namespace SupplyTrack.BLL
{
    public class MilestoneStatusBLL : GenericBLL<SupplyTrack.Objects.MilestoneStatus, SupplyTrack.DAL.MilestoneStatusDAL, string, 
        SupplyTrack.Objects.MilestoneStatus>
    {
        /// <summary>
        /// The LoginInfo is only handed to the GenericBLL base constructor; the methods below do
        /// not read it.
        /// </summary>
        public MilestoneStatusBLL(SupplyTrack.Objects.LoginInfo li) : base(li) {}

        public SupplyTrack.Objects.MilestoneStatus SelectMilestoneStatus(SupplyTrack.Objects.MilestoneStatus param) 
        {
            SupplyTrack.DAL.MilestoneStatusDAL dal = new SupplyTrack.DAL.MilestoneStatusDAL();
            return dal.SelectMilestoneStatus(param);
        }

        public SupplyTrack.Objects.DataCatalog SelectMilestoneStatusFull(SupplyTrack.Objects.MilestoneStatus param)
        {
            SupplyTrack.DAL.MilestoneStatusDAL dal = new SupplyTrack.DAL.MilestoneStatusDAL();
            return dal.SelectMilestoneStatusFull(param);
        }

        public IList<SupplyTrack.Objects.MilestoneStatus> SelectOrderStatusWId(SupplyTrack.Objects.MilestoneStatus param)
        {
            SupplyTrack.DAL.MilestoneStatusDAL dal = new SupplyTrack.DAL.MilestoneStatusDAL();
            return dal.SelectOrderStatusWId(param);
        }
    }
}
