/*
 * Holds one record as seven settable properties, with no behaviour of its own. The five string
 * values start as empty strings, FEC_PAGOO starts at DateTime.MinValue and TOT_IMPU starts at 0.
 * Each value sits in a protected backing field, so a subclass can read or write it without going
 * through the property.
 */
using System;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_COMPEN
    {
        /// <summary>
        /// Starts as an empty string rather than null, but the setter accepts null unchanged. The
        /// other string fields in this class work the same way.
        /// </summary>
        protected string nUM_REFE = string.Empty;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        protected string nUM_PEDIO = string.Empty;
        public string NUM_PEDIO
        {
            get { return nUM_PEDIO; }
            set { nUM_PEDIO = value; }
        }
        protected string cVE_IMPU = string.Empty;
        public string CVE_IMPU
        {
            get { return cVE_IMPU; }
            set { cVE_IMPU = value; }
        }
        protected string pAT_ORIG = string.Empty;
        public string PAT_ORIG
        {
            get { return pAT_ORIG; }
            set { pAT_ORIG = value; }
        }
        protected string aDU_ORIG = string.Empty;
        public string ADU_ORIG
        {
            get { return aDU_ORIG; }
            set { aDU_ORIG = value; }
        }
        /// <summary>
        /// No initializer, so an unset value reads as DateTime.MinValue.
        /// </summary>
        protected DateTime fEC_PAGOO;
        public DateTime FEC_PAGOO
        {
            get { return fEC_PAGOO; }
            set { fEC_PAGOO = value; }
        }
        /// <summary>
        /// Stored as a single-precision float, so it keeps only about seven significant digits.
        /// </summary>
        protected float tOT_IMPU;
        public float TOT_IMPU
        {
            get { return tOT_IMPU; }
            set { tOT_IMPU = value; }
        }


    }
}
