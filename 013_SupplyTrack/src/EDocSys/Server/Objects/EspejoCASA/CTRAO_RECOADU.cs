/*
 * Carries one record as public properties, each a direct pass-through to a protected field that
 * starts as an empty string or a default date. A new instance therefore never returns null from
 * its properties unless a caller assigns null. Nothing here parses, converts or checks values; the
 * types come from the fields alone.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class CTRAO_RECOADU
    {
        #region Miembros

        protected string nUM_REFE = string.Empty;
        protected string lIB_RECO1 = string.Empty;
        protected string vIS_RECO1 = string.Empty;
        /// <summary>
        /// FEC_RECO1 is a DateTime defaulting to DateTime.MinValue, while the matching FEC_RECO2 is
        /// a string defaulting to empty; code that treats the two alike has to parse or format one
        /// of them itself.
        /// </summary>
        protected DateTime fEC_RECO1 = new DateTime();
        protected string fEC_RECO2 = string.Empty;
        protected string lIB_RECO2 = string.Empty;
        protected string vIS_RECO2 = string.Empty;  
        protected string oBS_RECO = string.Empty;
        protected string cVE_CAPT = string.Empty;
        /// <summary>
        /// The times are kept as strings apart from the dates, so combining HOR_RECO1 with
        /// FEC_RECO1 into one moment is left to callers.
        /// </summary>
        protected string hOR_RECO1 = string.Empty;
        protected string hOR_RECO2 = string.Empty;
        protected string cVE_DEPE = string.Empty;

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

        public DateTime FEC_RECO1
        {
            get { return fEC_RECO1; }
            set { fEC_RECO1 = value; }
        }

        public string LIB_RECO1
        {
            get { return lIB_RECO1; }
            set { lIB_RECO1 = value; }
        }

        public string VIS_RECO1
        {
            get { return vIS_RECO1; }
            set { vIS_RECO1 = value; }
        }

        public string FEC_RECO2
        {
            get { return fEC_RECO2; }
            set { fEC_RECO2 = value; }
        }

        public string LIB_RECO2
        {
            get { return lIB_RECO2; }
            set { lIB_RECO2 = value; }
        }

        public string VIS_RECO2
        {
            get { return vIS_RECO2; }
            set { vIS_RECO2 = value; }
        }

        public string OBS_RECO
        {
            get { return oBS_RECO; }
            set { oBS_RECO = value; }
        }

        public string CVE_CAPT
        {
            get { return cVE_CAPT; }
            set { cVE_CAPT = value; }
        }

        public string HOR_RECO1
        {
            get { return hOR_RECO1; }
            set { hOR_RECO1 = value; }
        }

        public string HOR_RECO2
        {
            get { return hOR_RECO2; }
            set { hOR_RECO2 = value; }
        }

        public string CVE_DEPE
        {
            get { return cVE_DEPE; }
            set { cVE_DEPE = value; }
        }


        #endregion
    }
}
