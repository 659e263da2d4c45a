/*
 * Holds one record of five values as get/set properties over protected backing fields: three
 * strings, a single character and a date. No property validates or converts its value.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_303PRU
    {
        #region "properties"

        protected string nUM_REFE = System.String.Empty;
        public string NUM_REFE
        {
            get
            {
                return nUM_REFE;
            }
            set
            {
                nUM_REFE = value;
            }
        }

        protected string pED_TLCN = System.String.Empty;
        public string PED_TLCN
        {
            get
            {
                return pED_TLCN;
            }
            set
            {
                pED_TLCN = value;
            }
        }


        /// <summary>
        /// A char field with no initializer starts as '\0', not a blank or a letter, until a value
        /// is assigned.
        /// </summary>
        protected char pRU_SUFI;
        public char PRU_SUFI
        {
            get
            {
                return pRU_SUFI;
            }
            set
            {
                pRU_SUFI = value;
            }
        }


        protected string pAI_DEST = System.String.Empty;
        public string PAI_DEST
        {
            get
            {
                return pAI_DEST;
            }
            set
            {
                pAI_DEST = value;
            }
        }


        /// <summary>
        /// With no initializer this starts at DateTime.MinValue, so a record that was never filled
        /// in carries that sentinel rather than the current time.
        /// </summary>
        protected DateTime pRU_FECH;
        public DateTime PRU_FECH
        {
            get
            {
                return pRU_FECH;
            }
            set
            {
                pRU_FECH = value;
            }
        }

        #endregion
    }
}
