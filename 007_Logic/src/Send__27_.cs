/*
 * Pairs IdPedimento with ExpiredDate as two public fields.
 */
using System; 

namespace SupplyTrack.Objects.Discharge
{
    public class DInputExpired
    {
        #region Variables
        public int IdPedimento;
        public DateTime ExpiredDate;
        #endregion
    }
}
