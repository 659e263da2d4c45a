/*
 * Keeps two parallel groups of values, each a pair of strings and a date, as get/set properties
 * over protected fields. Nothing links or checks the groups against each other.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_REGVAL
    {
        #region Miembros

        protected string nUM_REFE = string.Empty;
        protected string aRCH_VAL = string.Empty;
        protected string rESP_VAL = string.Empty;
        /// <summary>
        /// Both date fields start at DateTime.MinValue (0001-01-01 00:00:00) because a DateTime
        /// cannot be null; a caller checking whether FEC_VAL or FEC_PAG was ever set has to compare
        /// against that value.
        /// </summary>
        protected DateTime fEC_VAL = new DateTime();
        protected string aRCH_PAG = string.Empty;
        protected string rESP_PAG = string.Empty;
        protected DateTime fEC_PAG = new DateTime();

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>        
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }

        public string ARCH_VAL
        {
            get { return aRCH_VAL; }
            set { aRCH_VAL = value; }
        }

        public string RESP_VAL
        {
            get { return rESP_VAL; }
            set { rESP_VAL = value; }
        }

        public DateTime FEC_VAL
        {
            get { return fEC_VAL; }
            set { fEC_VAL = value; }
        }

        public string ARCH_PAG
        {
            get { return aRCH_PAG; }
            set { aRCH_PAG = value; }
        }

        public string RESP_PAG
        {
            get { return rESP_PAG; }
            set { rESP_PAG = value; }
        }

        public DateTime FEC_PAG
        {
            get { return fEC_PAG; }
            set { fEC_PAG = value; }
        }


        #endregion
    }
}
