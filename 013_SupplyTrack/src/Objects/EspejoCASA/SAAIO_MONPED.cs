/*
 * Holds three values as a plain data object: two strings that default to empty and a float that
 * defaults to zero, each behind an unchecked property.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_MONPED
    {

        protected string nUM_REFE = string.Empty;

        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        protected string cVE_MONE = string.Empty;

        public string CVE_MONE
        {
            get { return cVE_MONE; }
            set { cVE_MONE = value; }
        }
        /// <summary>
        /// float keeps only about seven significant digits.
        /// </summary>
        protected float eQU_DLLS = 0;

        public float EQU_DLLS
        {
            get { return eQU_DLLS; }
            set { eQU_DLLS = value; }
        }

    }


}
