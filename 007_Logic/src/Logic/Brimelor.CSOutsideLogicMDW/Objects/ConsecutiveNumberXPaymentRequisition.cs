/*
 * Holds one consecutive-number record for a payment requisition as plain get and set properties
 * with no checks between them. Non-nullable ints read as 0 until assigned. The starting and ending
 * values are nullable, so an absent bound stays null instead of reading as 0.
 */
namespace SupplyTrack.Objects
{
    public class ConsecutiveNumberXPaymentRequisition
    {
        #region Setters & Getters

        private int idConsecutiveNumberXPaymentRequisition;

        public int IdConsecutiveNumberXPaymentRequisition
        {
            get { return idConsecutiveNumberXPaymentRequisition; }
            set { idConsecutiveNumberXPaymentRequisition = value; }
        }

        private int patentNumber;

        public int PatentNumber
        {
            get { return patentNumber; }
            set { patentNumber = value; }
        }

        private int consecutiveNumber;

        public int ConsecutiveNumber
        {
            get { return consecutiveNumber; }
            set { consecutiveNumber = value; }
        }

        /// <summary>
        /// Stored as a plain int with no range check on the day value.
        /// </summary>
        private int justinianoDay;

        public int JustinianoDay
        {
            get { return justinianoDay; }
            set { justinianoDay = value; }
        }

        private int? consecutiveNumberStarting;

        public int? ConsecutiveNumberStarting
        {
            get { return consecutiveNumberStarting; }
            set { consecutiveNumberStarting = value; }
        }

        private int? consecutiveNumberEnding;

        public int? ConsecutiveNumberEnding
        {
            get { return consecutiveNumberEnding; }
            set { consecutiveNumberEnding = value; }
        }

        /// <summary>
        /// Kept separately from PatentNumber; the class neither links nor synchronizes the two
        /// values.
        /// </summary>
        private int idPatente;

        public int IdPatente
        {
            get { return idPatente; }
            set { idPatente = value; }
        }


        #endregion
    }
}
