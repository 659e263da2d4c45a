/*
 * Plain property holder for an SAAIO_INCREM row. Each property reads and writes its own protected
 * field with no checks.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_INCREM
    {
        /// <summary>
        /// The string fields start as string.Empty, so unset values read as empty rather than null.
        /// IMP_INCR starts at zero.
        /// </summary>
        protected string nUM_REFE = string.Empty;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }

        protected string cVE_INCR = string.Empty;
        public string CVE_INCR
        {
            get { return cVE_INCR; }
            set { cVE_INCR = value; }
        }

        protected decimal iMP_INCR;
        public decimal IMP_INCR
        {
            get { return iMP_INCR; }
            set { iMP_INCR = value; }
        }

        protected string mON_INCR = string.Empty;
        public string MON_INCR
        {
            get { return mON_INCR; }
            set { mON_INCR = value; }
        }

        protected string incrementable = string.Empty;
        public string Incrementable
        {
            get { return incrementable; }
            set { incrementable = value; }
        }
        protected string descripcion = string.Empty;
    }
}
