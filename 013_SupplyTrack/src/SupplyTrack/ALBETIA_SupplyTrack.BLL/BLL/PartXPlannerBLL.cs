/*
 * Looks up which planner is assigned to a part and saves part-to-planner assignments through a
 * PartXPlannerDAL that is given the inherited mapper. The lookups return a field of the first row
 * the finder matches, or an empty string when none match.
 */
#region Using Directives

using System.Data;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
    public class PartXPlannerBLL : GenericBLL<PartXPlanner, PartXPlannerDAL, int, ParteModeloFinder>
    {
        #region Inherited Constructors

        public PartXPlannerBLL(LoginInfo li)
            : base(li)
        {
        }

        #endregion

        public string SelectPlannerByPart(ParteModeloFinder finder)
        {
            var dao = new PartXPlannerDAL();
            dao.Map = mapper;
            if (dao.Select(finder).Count > 0)
                return dao.Select(finder)[0].Login;
            else
                return string.Empty;
        }

        public string SelectPlannerNameByPart(ParteModeloFinder finder)
        {
            var dao = new PartXPlannerDAL();
            dao.Map = mapper;
            if (dao.Select(finder).Count > 0)
                return dao.Select(finder)[0].PlannerName;
            else
                return string.Empty;
        }

        #region Insert

        /// <summary>
        /// Works as insert-or-update: any exception from the insert procedure, not only a duplicate
        /// key, sends the same object to the update procedure instead, and an exception from the
        /// update reaches the caller.
        /// </summary>
        public void InsertPartXPlanner(PartXPlanner obj)
        {
            var dao = new PartXPlannerDAL();
            dao.Map = mapper;
            try
            {
                    dao.InsertPartXPlanner("InsertPartXPlanner", obj);
            }
            catch
            {
                    dao.UpdatePartXPlanner("UpdatePartXPlanner", obj);
            }
        }

        #endregion

    }
}
