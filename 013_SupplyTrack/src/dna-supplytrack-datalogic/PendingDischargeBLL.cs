/*
 * Business-layer class for pending discharges that neither inherits GenericBLL nor takes login
 * information. Each method builds a new PendingDischargeDAL and forwards its argument, so no state
 * is shared between calls.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
   public  class PendingDischargeBLL
    {
        public int InsertPendingDischarge(PendingDischarge objPD)
            {

                PendingDischargeDAL DAL = new PendingDischargeDAL();
                // Any exception from the insert is rethrown to the caller; the int returned is
                // whatever the DAL yields.
                try
                {
                    return DAL.InsertPendingDischarge(objPD);
                }
                catch (Exception error)
                {
                    throw error;
                }
            }


            public IList<PendingDischarge> selectPendingDischarge(PendingDischargeFinder finder)
        {
            PendingDischargeDAL DAL = new PendingDischargeDAL();
            return DAL.SelectPendingDischarge(finder);
        }

        public void UpdatePendingDischarge(PendingDischarge Discharge)
        {
            PendingDischargeDAL DAL = new PendingDischargeDAL();
            DAL.UpdatePendingDischarge(Discharge);
        }

        /// <summary>
        /// Takes only a company id, so the update is scoped by company rather than by one discharge
        /// record.
        /// </summary>
        public void OpenSyncWindowUpdate(int IdCompany)
        {
            PendingDischargeDAL DAL = new PendingDischargeDAL();
            DAL.OpenSyncWindowUpdate(IdCompany);
        }

        /// <summary>
        /// The status comes back as a plain int whose meaning is set by the DAL.
        /// </summary>
        public int CheckDischargeStatus(PendingDischargeFinder finder)
        {
            PendingDischargeDAL DAL = new PendingDischargeDAL();
            return DAL.CheckDischargeStatus(finder);
        }

    }
}
