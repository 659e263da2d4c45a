/*
 * Hands out consecutive numbers for payment requisition files, with one counter row per patent
 * number that restarts whenever the day of the year changes. GetConsecutiveNumberRequisitionFile
 * does the work under a process-wide lock. It reads the patent's row through PedimentoDAL, creates
 * it at 1 when absent, or otherwise advances it, resets it, or starts it from the stored starting
 * value. It then writes the row back and returns the number. The other methods pass a record or
 * patent id straight to ConsecutiveNumberXPaymentRequisitionDAL to insert rows, list them, or
 * update the starting and ending bounds that the counter reads.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using SupplyTrack.DAL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.BLL
{
    /// <summary>
    /// Siguiendo la regla de la aduana, los consecutivos del archivo Requisición de Pago son por patente,
    /// cada día (número Juliano del día) va de 1 a 999.
    /// Además agregué un campo ConsecutiveNumberStarting que sirve para en lugar de empezar los consecutivos
    /// en 1 are empiezen en ConsecutiveNumberStarting.
    /// </summary>
    public class ConsecutiveNumberXPaymentRequisitionBLL : GenericBLL<ConsecutiveNumberXPaymentRequisition, ConsecutiveNumberXPaymentRequisitionDAL, int, ConsecutiveNumberXPaymentRequisition>
    {
        public ConsecutiveNumberXPaymentRequisitionBLL(LoginInfo loginInfo) : base(loginInfo) { }
        /// <summary>
        /// Builds a new DAL per call and forwards the record unchanged; nothing is validated or
        /// locked here.
        /// </summary>
        public void InsertConsecutiveNumberArchivoPago(ConsecutiveNumberXPaymentRequisition obj)
        {

            var dal = new ConsecutiveNumberXPaymentRequisitionDAL();
            dal.InsertConsecutiveNumberArchivoPago(obj);
            

        }

        /// <summary>
        /// Metodo Obtiene el Número secuencial del Archivo de Pago
        /// </summary>
        public int GetConsecutiveNumberRequisitionFile(int intPatentNumber)
        {
            // The read, increment and write must stay inside this lock so two requests in the same
            // process cannot read the same row and both return the same number; a C# lock only
            // serializes threads within one process.
            lock (Locks.ConsecutiveNumberPaymentRequisitionFileLock)
            {
                PedimentoDAL clsPedimentoDAL = new PedimentoDAL();
                IList<ConsecutiveNumberXPaymentRequisition> lstConsecutiveNumbers = clsPedimentoDAL.SelectGetConsecutiveNumberPaymentRequisitionFileDAL(new ConsecutiveNumberXPaymentRequisition
                                                                                              {
                                                                                                  PatentNumber = intPatentNumber
                                                                                              });

                ConsecutiveNumberXPaymentRequisition clsConsecutiveNumber = new ConsecutiveNumberXPaymentRequisition();

                // No row exists yet for this patent, so the first number of the day is 1;
                // ConsecutiveNumberStarting is not applied on this path.
                if (lstConsecutiveNumbers.Count == 0)
                {
                    clsConsecutiveNumber.PatentNumber = intPatentNumber;
                    clsConsecutiveNumber.ConsecutiveNumber = 1;
                    clsConsecutiveNumber.JustinianoDay = GetDayOfYear();

                    clsPedimentoDAL.InsertGetConsecutiveNumberPaymentRequisitionFileDAL(clsConsecutiveNumber);
                }
                else if (lstConsecutiveNumbers.Count == 1)
                {
                    clsConsecutiveNumber = lstConsecutiveNumbers[0];
                    int day = GetDayOfYear();
                    
                    // Without a starting value the counter runs from 1 to 999 per day. For
                    // example, a stored 998 from today gives 999, and a stored 999 gives 1000,
                    // which wraps to 1. A stored day that differs from today resets the counter to
                    // 1.
                    if (clsConsecutiveNumber.ConsecutiveNumberStarting == null)
                    {
                        if (clsConsecutiveNumber.JustinianoDay == day)
                        {
                            clsConsecutiveNumber.ConsecutiveNumber += 1;
                            if (clsConsecutiveNumber.ConsecutiveNumber > 999)
                            {
                                clsConsecutiveNumber.ConsecutiveNumber = 1;
                            }

                        }
                        else
                        {
                            clsConsecutiveNumber.JustinianoDay = day;
                            clsConsecutiveNumber.ConsecutiveNumber = 1;
                        }
                    }
                    else
                    {
                        // With a starting value the counter begins there each day and rises by
                        // one. For example, with Starting 500 and Ending 600, a stored 3 from
                        // today jumps to 500, and a stored 600 becomes 601 and throws.
                        if (clsConsecutiveNumber.JustinianoDay == day)
                        {
                            if (clsConsecutiveNumber.ConsecutiveNumber >= clsConsecutiveNumber.ConsecutiveNumberStarting)
                            {
                                clsConsecutiveNumber.ConsecutiveNumber += 1;
                            }
                            else
                            {
                                clsConsecutiveNumber.ConsecutiveNumber = (int)clsConsecutiveNumber.ConsecutiveNumberStarting;
                            }

                            if (clsConsecutiveNumber.ConsecutiveNumber > clsConsecutiveNumber.ConsecutiveNumberEnding)
                            {
                                // The exception is raised before the update, so the stored row
                                // keeps its last number and the caller receives no number.
                                throw new Exception(Resources.Errors.ConsecutiveNumberError); 
                            }

                        }
                        else
                        {
                            clsConsecutiveNumber.JustinianoDay = day;
                            clsConsecutiveNumber.ConsecutiveNumber = (int)clsConsecutiveNumber.ConsecutiveNumberStarting;
                        }
                    }

                    // Every outcome of the single-row case, including a day change, is persisted
                    // here before the number is returned.
                    clsPedimentoDAL.UpdateGetConsecutiveNumberPaymentRequisitionFileDAL(clsConsecutiveNumber);

                }
                else if (lstConsecutiveNumbers.Count > 1)
                {
                }
                return clsConsecutiveNumber.ConsecutiveNumber;
            }
        }


        /// <summary>
        /// método que devuelve el número juliano de la fecha actual.
        /// </summary>
        private int GetDayOfYear()
        {
            // Returns the day of the year (1 to 366) for the current local time under the Julian
            // calendar; only this day number is stored and compared, not the year.
            JulianCalendar j = new JulianCalendar();
            int day = j.GetDayOfYear(DateTime.Now);

            return day;
        }


        /// <summary>
        /// Each call builds its own DAL instance and returns its list as given.
        /// </summary>
        public IList<ConsecutiveNumberXPaymentRequisition> SelectConsecutiveNumberArchivoPagoByIdPatente(int IdPatente)
        {
            var dal = new ConsecutiveNumberXPaymentRequisitionDAL();
            return dal.SelectConsecutiveNumberArchivoPagoByIdPatente(IdPatente);
        }

        /// <summary>
        /// Writes the starting and ending bounds that GetConsecutiveNumberRequisitionFile reads on
        /// its next call; this write takes no lock.
        /// </summary>
        public void UpdateConsecutiveNumberXArchivoPagoStarEnd(ConsecutiveNumberXPaymentRequisition obj)
        {
            var dal = new ConsecutiveNumberXPaymentRequisitionDAL();
            dal.UpdateConsecutiveNumberXArchivoPagoStarEnd(obj);
        
        }
    }
}
