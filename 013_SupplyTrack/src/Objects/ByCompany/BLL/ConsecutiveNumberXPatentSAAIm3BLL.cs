/*
 * Hands out consecutive numbers per patent, kept in one row per patent with a day stamp and an
 * optional start and end value. GetConsecutiveNumber does a locked read-modify-write: it selects
 * the patent's row, works out the next number from the stored day and range, then inserts or
 * updates the row and returns the number. GetDayOfYear supplies the day stamp, so the sequence
 * restarts on the first call of each new day. The two remaining public methods go straight to a
 * new DAL instance.
 */
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace SupplyTrack.BLL
{
    public class ConsecutiveNumberXPatentSAAIm3BLL : GenericBLL<ConsecutiveNumberXPatentSAAIm3, ConsecutiveNumberXPatentSAAIm3DAL, int, ConsecutiveNumberXPatentSAAIm3>
    {
        public ConsecutiveNumberXPatentSAAIm3BLL(LoginInfo loginInfo):base(loginInfo) { }

        /// <summary>
        /// Obtener consecutivo utilizado con la patente
        /// </summary>
        /// <param name="intPatentNumber">numero de la patente</param>
        /// <returns>numero consecutivo utilizado y actualizado en el objeto</returns>
        public int GetConsecutiveNumber(int intPatentNumber)
        {
            // Select, compute and Update must run as one step, or two callers reading the same row
            // could both return the same number; only calls that lock this same object are
            // serialized.
            lock (Locks.ConsecutiveNumberSAAIM3FileLock)
            {
                IList<ConsecutiveNumberXPatentSAAIm3> lstConsecutiveNumberXPatentSAAIm3 = new List<ConsecutiveNumberXPatentSAAIm3>();
                ConsecutiveNumberXPatentSAAIm3 objConsecutiveNumberXPatentSAAIm3 = new ConsecutiveNumberXPatentSAAIm3();

                // The lookup filters on PatentNumber alone, and the branches below handle zero
                // rows and exactly one row.
                lstConsecutiveNumberXPatentSAAIm3 = Select(new ConsecutiveNumberXPatentSAAIm3() { PatentNumber = intPatentNumber });

                objConsecutiveNumberXPatentSAAIm3 = new ConsecutiveNumberXPatentSAAIm3();

                if (lstConsecutiveNumberXPatentSAAIm3.Count == 0)
                {
                    // On first use of a patent a row is inserted with number 1 and today's day
                    // stamp, and 1 is returned.
                    objConsecutiveNumberXPatentSAAIm3.PatentNumber = intPatentNumber;
                    objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber = 1;
                    objConsecutiveNumberXPatentSAAIm3.JustinianoDay = GetDayOfYear();
                    Insert(objConsecutiveNumberXPatentSAAIm3);
                }
                else if (lstConsecutiveNumberXPatentSAAIm3.Count == 1)
                {
                    objConsecutiveNumberXPatentSAAIm3 = lstConsecutiveNumberXPatentSAAIm3[0];
                    int intCurrentDay = GetDayOfYear();

                    // Without a start value the counter runs from 1 to 999 within a day. On the
                    // same day it adds 1 and wraps past 999, so a stored 999 becomes 1000 and then
                    // 1; on a new day it restarts at 1.
                    if (objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumberStarting == null)
                    {
                        if (objConsecutiveNumberXPatentSAAIm3.JustinianoDay == intCurrentDay)
                        {
                            objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber = objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber + 1;

                            if (objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber > 999)
                            {
                                objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber = 1;
                            }
                        }
                        else
                        {
                            objConsecutiveNumberXPatentSAAIm3.JustinianoDay = intCurrentDay;
                            objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber = 1;
                        }
                    }
                    else
                    {
                        if (objConsecutiveNumberXPatentSAAIm3.JustinianoDay == intCurrentDay)
                        {
                            // With a start value, a number already at or above the start is
                            // advanced by 1. A stored number below the start, for example 5 with a
                            // start of 500, jumps to the start itself, 500.
                            if (objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber >= objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumberStarting.GetValueOrDefault()
                                && objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumberStarting != null)
                            {
                                objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber += 1;
                            }
                            else
                            {
                                objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber = objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumberStarting.Value;
                            }

                            // The end value is optional. Going past it throws before Update runs,
                            // so the stored number stays put; for example, with start 500, end 502
                            // and a stored 502 on the same day, the number becomes 503 and an
                            // exception is thrown.
                            if (objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber > objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumberEnding.GetValueOrDefault()
                                && objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumberEnding != null)
                            {
                                throw new Exception(Resources.Errors.ConsecutiveNumberError);
                            }
                        }
                        else
                        {
                            // On a new day a ranged counter restarts at its start value, not at 1.
                            objConsecutiveNumberXPatentSAAIm3.JustinianoDay = intCurrentDay;
                            objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber =
                                objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumberStarting.Value;
                        }
                    }

                    Update(objConsecutiveNumberXPatentSAAIm3);
                }

                // When more than one row matched, neither branch runs and nothing is saved, and
                // the number of the blank object created after the select is returned.
                return objConsecutiveNumberXPatentSAAIm3.ConsecutiveNumber;
            }
        }

        /// <summary>
        /// The result is only compared for equality with the stored day stamp, so what counts is
        /// that it changes from one day to the next; it is the Julian-calendar day of year for the
        /// local current time.
        /// </summary>
        private int GetDayOfYear()
        {
            JulianCalendar jc = new JulianCalendar();
            int intResult = jc.GetDayOfYear(DateTime.Now);

            return intResult;
        }

        public IList<ConsecutiveNumberXPatentSAAIm3> SelectConsecutiveNumberSAAIM3ByIdPatente(int IdPatente)
        {
            ConsecutiveNumberXPatentSAAIm3DAL objConsecutiveNumberXPatentSAAIm3DAL = new ConsecutiveNumberXPatentSAAIm3DAL();
            return objConsecutiveNumberXPatentSAAIm3DAL.SelectConsecutiveNumberSAAIM3ByIdPatente(IdPatente);
        }
        
        /// <summary>
        /// Writes through a new DAL instance without taking the lock that GetConsecutiveNumber
        /// holds.
        /// </summary>
        public void UpdateConsecutiveNumberXSAAIM3(ConsecutiveNumberXPatentSAAIm3 obj)
        {
            ConsecutiveNumberXPatentSAAIm3DAL objConsecutiveNumberXPatentSAAIm3DAL = new ConsecutiveNumberXPatentSAAIm3DAL();
            objConsecutiveNumberXPatentSAAIm3DAL.UpdateConsecutiveNumberXSAAIM3(obj);
        }
    }
}
