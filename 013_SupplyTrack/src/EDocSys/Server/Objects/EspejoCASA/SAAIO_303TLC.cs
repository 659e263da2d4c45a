/*
 * Stores a single record as get/set properties over protected fields: text values start empty and
 * numeric ones start at 0. The class performs no arithmetic or checks and only keeps what it is
 * given.
 */
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_303TLC
    {
        #region Miembros

        protected string nUM_REFE = string.Empty;
        protected string nUM_PART = string.Empty;
        /// <summary>
        /// The numeric fields are single-precision float, holding about seven significant digits:
        /// assigning 1234567.89 stores 1234567.875, so large amounts lose cents and values read
        /// back may differ from the decimal source.
        /// </summary>
        protected float cONS_TLC = 0;
        protected string uNI_TLCN = string.Empty;
        protected float cAN_TLCN = 0;
        protected float uMT_TLCN = 0;
        protected float tAS_TLCN = 0;
        protected float aRA_TLCN = 0;
        protected string mON_TLCN = string.Empty;
        protected string fRA_TLCN = string.Empty;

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

        /// <summary>
        /// NUM_PART is text here, so "10" sorts before "9" in ordinal string order, unlike a
        /// numeric key.
        /// </summary>
        public string NUM_PART
        {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }

        public float CONS_TLC
        {
            get { return cONS_TLC; }
            set { cONS_TLC = value; }
        }

        public string UNI_TLCN
        {
            get { return uNI_TLCN; }
            set { uNI_TLCN = value; }
        }

        public float CAN_TLCN
        {
            get { return cAN_TLCN; }
            set { cAN_TLCN = value; }
        }

        public float UMT_TLCN
        {
            get { return uMT_TLCN; }
            set { uMT_TLCN = value; }
        }

        public float TAS_TLCN
        {
            get { return tAS_TLCN; }
            set { tAS_TLCN = value; }
        }

        public float ARA_TLCN
        {
            get { return aRA_TLCN; }
            set { aRA_TLCN = value; }
        }

        public string MON_TLCN
        {
            get { return mON_TLCN; }
            set { mON_TLCN = value; }
        }

        public string FRA_TLCN
        {
            get { return fRA_TLCN; }
            set { fRA_TLCN = value; }
        }


        #endregion
    }
}
