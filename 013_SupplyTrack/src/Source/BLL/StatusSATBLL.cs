/*
 * Declares an empty class holding only a parameterless constructor.
 */
using SupplyTrack.Objects;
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
