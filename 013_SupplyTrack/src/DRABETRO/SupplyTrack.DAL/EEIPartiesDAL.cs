/*
 * Names the select, select-object, insert and update statements for EEIParties, with
 * EEIPartiesFinder as the search type; no delete statements are named.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class EEIPartiesDAL : GenericDAL<EEIParties, int, EEIPartiesFinder>
    {
        #region Constructors

        public EEIPartiesDAL()
        {
            selectString = "selectEEIParties";
            selectObjectString = "selectObjectEEIParties";
            insertString = "insertEEIParties";
            updateString = "updateEEIParties";

        }
        #endregion
    }
}
