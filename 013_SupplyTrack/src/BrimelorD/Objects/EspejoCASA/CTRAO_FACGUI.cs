/*
 * Holds one record of six values as plain get/set properties with no validation or other logic:
 * five text values and one integer. Each public property reads and writes its protected backing
 * field directly, so a subclass can work with the fields without going through the accessors.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class CTRAO_FACGUI
    {
        #region "properties"

        /// <summary>
        /// Starts as an empty string rather than null, as do the other text fields here, so a new
        /// instance can be read without null checks; the setter still accepts null.
        /// </summary>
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


        /// <summary>
        /// Unlike the text fields, this integer has no initializer and starts at 0, so a caller
        /// cannot tell an unset value from a real 0.
        /// </summary>
        protected int nUM_LISTA;
        public int NUM_LISTA
        {
            get
            {
                return nUM_LISTA;
            }
            set
            {
                nUM_LISTA = value;
            }
        }

        protected string cONS_GUIA = System.String.Empty;
        public string CONS_GUIA
        {
            get
            {
                return cONS_GUIA;
            }
            set
            {
                cONS_GUIA = value;
            }
        }


        protected string cONS_FACT = System.String.Empty;
        public string CONS_FACT
        {
            get
            {
                return cONS_FACT;
            }
            set
            {
                cONS_FACT = value;
            }
        }


        protected string nUM_OPER = System.String.Empty;
        public string NUM_OPER
        {
            get
            {
                return nUM_OPER;
            }
            set
            {
                nUM_OPER = value;
            }
        }

        protected string cONS_SIST = System.String.Empty;
        public string CONS_SIST
        {
            get
            {
                return cONS_SIST;
            }
            set
            {
                cONS_SIST = value;
            }
        }

        #endregion
    }
}
