/*
 * Keeps one record as get/set properties over protected fields with no validation; the two integer
 * fields start at 0 and most strings start empty.
 */
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_IDEFRA
    {
        #region Miembros

        protected string nUM_REFE = string.Empty;
        /// <summary>
        /// NUM_PART is an int in this record, so 0 is both the default and a value a caller might
        /// set; an unset part number cannot be told apart from 0.
        /// </summary>
        protected int nUM_PART = 0;
        protected int nUM_IDE = 0;
        protected string cVE_PERM = string.Empty;
        /// <summary>
        /// fEC_PERM has no initialiser, so FEC_PERM returns null on a new instance while every
        /// other string here returns empty; string methods called on it without a null check throw
        /// NullReferenceException.
        /// </summary>
        protected string fEC_PERM;
        protected string nUM_PERM2 = string.Empty;
        protected string nUM_PERM = string.Empty;
        protected string nUM_PERM3 = string.Empty;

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

        public int NUM_PART
        {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }

        public int NUM_IDE
        {
            get { return nUM_IDE; }
            set { nUM_IDE = value; }
        }

        public string CVE_PERM
        {
            get { return cVE_PERM; }
            set { cVE_PERM = value; }
        }

        public string FEC_PERM
        {
            get { return fEC_PERM; }
            set { fEC_PERM = value; }
        }

        public string NUM_PERM2
        {
            get { return nUM_PERM2; }
            set { nUM_PERM2 = value; }
        }

        public string NUM_PERM
        {
            get { return nUM_PERM; }
            set { nUM_PERM = value; }
        }

        public string NUM_PERM3
        {
            get { return nUM_PERM3; }
            set { nUM_PERM3 = value; }
        }


        #endregion
    }
}
