/*
 * Port data access keyed by int, searched with PortFinder.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using DataAccessDotNet;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for PortDAL.
    /// </summary>
    public class PortDAL : GenericDAL<Port, int, PortFinder>
    {
        #region Constructors

        public PortDAL() : base()
        {
            // Only the select name is overridden here; the other statement names keep whatever
            // values the base constructor gave them.
            selectString = "SelectPort";
        }
        #endregion

    }
}
