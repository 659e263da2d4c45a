/*
 * Keeps a single stored counter that gives the consecutive number for MAINX30 files. The counter
 * restarts at 1 when the day changes and wraps from 999 back to 1, with the day taken from the
 * day-of-year of the current date in the Julian calendar.
 */
using SupplyTrack.Objects;
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using System.Collections;

namespace SupplyTrack.BLL
{
    public class MAINX30ConsecutiveBLL : GenericBLL<SupplyTrack.Objects.MAINX30Consecutive, SupplyTrack.DAL.MAINX30ConsecutiveDAL, int, SupplyTrack.Objects.MAINX30Consecutive>
    {
        public MAINX30ConsecutiveBLL(SupplyTrack.Objects.LoginInfo loginInfo) : base(loginInfo) { }
        /// <summary>
        /// Obtener el número de consecutivo del X30
        /// </summary>
        /// <param name="ShipmentNumber"></param>
        /// <returns></returns>
        public int GetConsecutiveNumberMAINX30File(long? ShipmentNumber)
        {
            MAINX30ConsecutiveDAL MAINX30CDAL = new MAINX30ConsecutiveDAL();
            // An empty row filter reads every stored counter row. One row is expected, and none
            // means this is the first use.
            IList<MAINX30Consecutive> iLista = MAINX30CDAL.Select(new MAINX30Consecutive());
            MAINX30Consecutive consecutivo = new SupplyTrack.Objects.MAINX30Consecutive();
            if (iLista.Count == 0)
            {
                consecutivo.ShipmentNumber = ShipmentNumber;
                consecutivo.ConsecutiveNumber = 1;
                consecutivo.JulianoDay = GetDayOfYear();
                // The first call stores the counter at 1, and this is the only time ShipmentNumber
                // is saved.
                Insert(consecutivo);
            }
            else if(iLista.Count == 1)
            {
                consecutivo = iLista[0];
                int JulianoDay = GetDayOfYear();
                if(consecutivo.JulianoDay == JulianoDay)
                {
                    // On the same day the counter goes up by 1. For example, 999 becomes 1000,
                    // which is over the limit, so it wraps to 1.
                    consecutivo.ConsecutiveNumber += 1;
                    if (consecutivo.ConsecutiveNumber > 999)
                        consecutivo.ConsecutiveNumber = 1;
                }
                else
                {
                    consecutivo.JulianoDay = JulianoDay;
                    consecutivo.ConsecutiveNumber = 1;
                }
                this.Update(consecutivo);
            }
            else if(iLista.Count > 1)
            {

            }
            // With more than one stored row, nothing is saved and the ConsecutiveNumber of a newly
            // created object is returned.
            return consecutivo.ConsecutiveNumber;
        }
        private int GetDayOfYear()
        {
            System.Globalization.JulianCalendar jc = new System.Globalization.JulianCalendar();
            // The stored day is only compared for equality, so what matters is that the value
            // changes from one day to the next.
            int DayOfYear = jc.GetDayOfYear(DateTime.Now);
            return DayOfYear;
        }
    }
}
