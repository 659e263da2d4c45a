/*
 * Plain data holder of thirteen public read-write properties, each a direct pass-through to a
 * protected field, mixing three strings, two integers and eight dates; nothing is validated, and
 * the properties can be set in any order.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA {
    public class SAGARO_LOTES {

        protected string nUM_REFE = String.Empty;
        /// <summary>
        /// Both integer fields start at 0 when never assigned, so an unset value cannot be told
        /// apart from an explicit zero.
        /// </summary>
        protected int nUM_PART;
        protected int nUM_LOTE;
        /// <summary>
        /// The date fields have no initializer, so an unset date reads back as DateTime.MinValue;
        /// comparing with that value is the only way to spot a date that was never assigned, and it
        /// cannot be told apart from one explicitly set to it.
        /// </summary>
        protected DateTime fEC_SAC1;
        protected DateTime fEC_SAC2;
        protected DateTime fEC_EMP1;
        protected DateTime fEC_EMP2;
        protected DateTime fEC_CAD;
        protected DateTime fEC_ELAB;
        protected string cLASIFII = String.Empty;
        /// <summary>
        /// FEC_CAD2 and FEC_ELAB2 are stored separately from FEC_CAD and FEC_ELAB; setting one pair
        /// leaves the other untouched.
        /// </summary>
        protected DateTime fEC_CAD2;
        protected DateTime fEC_ELAB2;
        protected string lOTE = String.Empty;


        public string NUM_REFE {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public int NUM_PART {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }
        public int NUM_LOTE {
            get { return nUM_LOTE; }
            set { nUM_LOTE = value; }
        }
        public DateTime FEC_SAC1 {
            get { return fEC_SAC1; }
            set { fEC_SAC1 = value; }
        }
        public DateTime FEC_SAC2 {
            get { return fEC_SAC2; }
            set { fEC_SAC2 = value; }
        }
        public DateTime FEC_EMP1 {
            get { return fEC_EMP1; }
            set { fEC_EMP1 = value; }
        }
        public DateTime FEC_EMP2 {
            get { return fEC_EMP2; }
            set { fEC_EMP2 = value; }
        }
        public DateTime FEC_CAD {
            get { return fEC_CAD; }
            set { fEC_CAD = value; }
        }
        public DateTime FEC_ELAB {
            get { return fEC_ELAB; }
            set { fEC_ELAB = value; }
        }
        public string CLASIFII {
            get { return cLASIFII; }
            set { cLASIFII = value; }
        }
        public DateTime FEC_CAD2 {
            get { return fEC_CAD2; }
            set { fEC_CAD2 = value; }
        }
        public DateTime FEC_ELAB2 {
            get { return fEC_ELAB2; }
            set { fEC_ELAB2 = value; }
        }
        public string LOTE {
            get { return lOTE; }
            set { lOTE = value; }
        }
    }
}
