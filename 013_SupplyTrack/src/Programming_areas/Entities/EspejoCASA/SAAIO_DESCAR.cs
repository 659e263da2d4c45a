/*
 * Plain data holder of eleven public read-write properties, each a direct pass-through to a
 * protected field, holding eight strings, one integer, one decimal and one date, with no
 * validation.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA {
    public class SAAIO_DESCAR {
        protected string nUM_REFE = String.Empty;
        /// <summary>
        /// The integer and decimal fields start at 0 when never assigned.
        /// </summary>
        protected int cONS_DESC;
        protected string cVE_ADOR = String.Empty;
        protected string pAT_AAOR = String.Empty;
        protected string nUM_PEOR = String.Empty;
        protected string fRA_OPOR = String.Empty;
        protected decimal cAN_DESC;
        /// <summary>
        /// Unlike the other strings here, which start as String.Empty, this field has no
        /// initializer, so UNI_DESC returns null on a new instance and readers have to allow for
        /// null.
        /// </summary>
        protected string uNI_DESC;
        /// <summary>
        /// With no initializer, FEC_OPOR reads as DateTime.MinValue until set.
        /// </summary>
        protected DateTime fEC_OPOR;
        protected string cVE_PEOR = String.Empty;
        protected string pREF_PED = String.Empty;

        public string NUM_REFE {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public int CONS_DESC {
            get { return cONS_DESC; }
            set { cONS_DESC = value; }
        }
        public string CVE_ADOR {
            get { return cVE_ADOR; }
            set { cVE_ADOR = value; }
        }
        public string PAT_AAOR {
            get { return pAT_AAOR; }
            set { pAT_AAOR = value; }
        }
        public string NUM_PEOR {
            get { return nUM_PEOR; }
            set { nUM_PEOR = value; }
        }
        public string FRA_OPOR {
            get { return fRA_OPOR; }
            set { fRA_OPOR = value; }
        }
        public decimal CAN_DESC {
            get { return cAN_DESC; }
            set { cAN_DESC = value; }
        }
        public string UNI_DESC {
            get { return uNI_DESC; }
            set { uNI_DESC = value; }
        }
        public DateTime FEC_OPOR {
            get { return fEC_OPOR; }
            set { fEC_OPOR = value; }
        }
        public string CVE_PEOR {
            get { return cVE_PEOR; }
            set { cVE_PEOR = value; }
        }
        public string PREF_PED {
            get { return pREF_PED; }
            set { pREF_PED = value; }
        }
    }
}
