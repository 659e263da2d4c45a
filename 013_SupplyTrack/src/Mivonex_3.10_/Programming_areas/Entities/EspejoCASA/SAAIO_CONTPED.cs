/*
 * Plain data holder: seven public read-write properties, each passing straight through to a
 * protected field of the same name with a lower-case first letter, so subclasses can reach the
 * stored values directly; no property checks or converts what it is given.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA {
    public class SAAIO_CONTPED {

        /// <summary>
        /// Strings start as String.Empty, so a fresh instance yields empty text rather than null
        /// until a caller assigns null.
        /// </summary>
        protected string nUM_REFE = String.Empty;
        protected string cVE_IMPU = String.Empty;
        protected string fPA_IMPU = String.Empty;
        protected decimal tOT_IMPU;
        protected decimal vAL_TASA;
        protected string tIP_TASA = String.Empty;
        protected string clave = String.Empty;

        public string NUM_REFE {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public string CVE_IMPU {
            get { return cVE_IMPU; }
            set { cVE_IMPU = value; }
        }
        public string FPA_IMPU {
            get { return fPA_IMPU; }
            set { fPA_IMPU = value; }
        }
        public decimal TOT_IMPU {
            get { return tOT_IMPU; }
            set { tOT_IMPU = value; }
        }
        public decimal VAL_TASA {
            get { return vAL_TASA; }
            set { vAL_TASA = value; }
        }
        public string TIP_TASA {
            get { return tIP_TASA; }
            set { tIP_TASA = value; }
        }
        public string Clave {
            get { return clave; }
            set { clave = value; }
        }
    }
}
