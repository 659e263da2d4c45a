/*
 * Plain holder that pairs a NUM_REFE and a NUM_PART with a NUM_CONT value. The properties pass
 * straight through to protected fields.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_PA2CONT
    {
        #region Properties ///////////////////////////////////////////////////////////////////////////////////////////

        protected string nUM_REFE = string.Empty;
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }


        /// <summary>
        /// NUM_PART is an int, so it defaults to 0, while the string fields default to empty.
        /// </summary>
        protected int nUM_PART;
        public int NUM_PART
        {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }


        protected string nUM_CONT = string.Empty;
        public string NUM_CONT
        {
            get { return nUM_CONT; }
            set { nUM_CONT = value; }
        }

        #endregion ///////////////////////////////////////////////////////////////////////////////////////////////////
    }
}
