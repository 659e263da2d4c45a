using SupplyTrack.Objects;
using SupplyTrack.Objects.Language;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class StatusSATBLL
    {
        #region Constructores

        public StatusSATBLL()
        {
        }

        #endregion

    }
}
