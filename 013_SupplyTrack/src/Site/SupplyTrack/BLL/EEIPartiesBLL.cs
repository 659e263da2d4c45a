/*
 * Exposes EEIParties records through GenericBLL's shared operations, keyed by int and filtered by
 * EEIPartiesFinder, with no added logic.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class EEIPartiesBLL : GenericBLL<EEIParties, EEIPartiesDAL, int, EEIPartiesFinder>
    {

        #region Methods

        public EEIPartiesBLL(LoginInfo li)
            : base(li)
        {
        }

        #endregion
    }
}
