using System.Web;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for PartXPlannerDAL
    /// </summary>
    public class PartXPlannerDAL : GenericDAL<PartXPlanner, int, ParteModeloFinder>
    {
        public PartXPlannerDAL()
        {
            insertString = "InsertPartXPlanner";
            selectString = "SelectPlanner";
            updateString = "UpdatePartXPlanner";
        }

        /// <summary>
        /// Method insert 
        /// </summary>
        /// <param name="command">string with the name of the query to the inner file</param>
        /// <param name="obj">entity to be inserted</param>
        public void InsertPartXPlanner(string command, PartXPlanner obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            insertString = "InsertPartXPlanner";
            mapper.Insert(insertString, obj);
        }

        /// <summary>
        /// Method update 
        /// </summary>
        /// <param name="command">string with the name of the query to the inner file</param>
        /// <param name="obj">entity to be updated</param>
        public void UpdatePartXPlanner(string command, PartXPlanner obj)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            updateString = "UpdatePartXPlanner";
            mapper.Update(updateString, obj);
        }
    }
}
