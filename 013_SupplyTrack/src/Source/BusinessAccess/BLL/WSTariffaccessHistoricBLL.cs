/*
 * Business layer for WSTariffaccessHistoric records. It forwards each call to a new
 * WSTariffaccessHistoricDAL created inside the method, alongside whatever GenericBLL provides from
 * the LoginInfo given to its constructor.
 */
using System;
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
   public class WSTariffaccessHistoricBLL : GenericBLL<WSTariffaccessHistoric, WSTariffaccessHistoricDAL, int, WSTariffaccessHistoric>
    {
        public WSTariffaccessHistoricBLL(LoginInfo info)
            : base(info)
        {
        }

        /// <summary>
        /// Returns the int that the DAL insert returns, without checking it.
        /// </summary>
        public int InsertWSTariffaccessHistoric(WSTariffaccessHistoric objWSRH)
        {
            WSTariffaccessHistoricDAL dc = new WSTariffaccessHistoricDAL();
            return dc.InsertWSTariffaccessHistoric(objWSRH);
        }
        public void UpdateWSTariffaccessHistoric(WSTariffaccessHistoric objWSRH)
        {
            WSTariffaccessHistoricDAL dc = new WSTariffaccessHistoricDAL();
            dc.UpdateWSTariffaccessHistoric(objWSRH);
        }
        public WSTariffaccessHistoric SelectWSTariffaccessHistoricById(int IdWSTariffaccessHistoric)
        {
            WSTariffaccessHistoricDAL dc = new WSTariffaccessHistoricDAL();
            return dc.SelectWSTariffaccessHistoricById(IdWSTariffaccessHistoric);
        }
        /// <summary>
        /// Returns the DAL's last updated date unchanged; as in the other methods, no DAL instance
        /// is shared between calls.
        /// </summary>
        public DateTime SelectLastUpadatedDate()
        {
            WSTariffaccessHistoricDAL dc = new WSTariffaccessHistoricDAL();
            return dc.SelectLastUpadatedDate();
        }
    }
}
