/*
 * Plain holder for SAAIO_TRANSP values keyed by NUM_REFE. Each property reads and writes its
 * protected field without validation.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_TRANSP
    {
        protected string nUM_REFE = string.Empty;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }

        protected string cVEIDE_TRA = string.Empty;
        public string CVEIDE_TRA
        {
            get { return cVEIDE_TRA; }
            set { cVEIDE_TRA = value; }
        }

        protected string cVE_TRANSP = string.Empty;
        public string CVE_TRANSP
        {
            get { return cVE_TRANSP; }
            set { cVE_TRANSP = value; }
        }

        protected string iDE_TRANSP = string.Empty;
        public string IDE_TRANSP
        {
            get { return iDE_TRANSP; }
            set { iDE_TRANSP = value; }
        }

        /// <summary>
        /// Unlike the other strings in this class, cAN_BULT has no initializer, so CAN_BULT reads
        /// null until it is set.
        /// </summary>
        protected string cAN_BULT;
        public string CAN_BULT
        {
            get { return cAN_BULT; }
            set { cAN_BULT = value; }
        }
    }
}
