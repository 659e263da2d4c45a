/*
 * Data access for State over GenericDAL, keyed by int and searched with StateFinder; the
 * constructor only sets the five command names it uses.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    #region State
    public class StateDAL : GenericDAL<State, int, StateFinder>
    {

        public StateDAL()
        {
            selectString = "SelectState1";
            selectObjectString = "SelectObjectState1";
            insertString = "InsertObjectState1";
            updateString = "UpdateObjectState1";
            physicalDeleteString = "PhysicalDeleteState1";
        }
    }
    #endregion
}
