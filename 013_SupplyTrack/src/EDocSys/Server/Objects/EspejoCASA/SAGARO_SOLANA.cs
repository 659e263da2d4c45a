/*
 * Holds one record as get/set properties over protected fields: strings start empty, the integers
 * and the float amount start at 0, and the date starts at DateTime.MinValue.
 */
using System;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAGARO_SOLANA
    {
        #region Miembros

        protected string nUM_REFE = string.Empty;
        /// <summary>
        /// NUM_PART and CONS_SOL are ints defaulting to 0, so a record built without setting them
        /// carries 0 in both, and that cannot be told apart from an explicit zero.
        /// </summary>
        protected int nUM_PART = 0;
        protected int cONS_SOL = 0;
        protected string eSPECIE = string.Empty;
        protected string tIP_TEJIDO = string.Empty;
        protected string cVE_ANALISIS = string.Empty;
        /// <summary>
        /// IMP_PAGO is a float: an amount such as 0.1 is held as about 0.100000001, so summing many
        /// of them drifts from the exact decimal total.
        /// </summary>
        protected float iMP_PAGO = 0;
        protected DateTime fEC_MUESTRA = new DateTime();

        #endregion

        #region Propiedades

        /// <summary>
        /// Campo de tipo: key
        /// </summary>        
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }

        public int NUM_PART
        {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }

        public int CONS_SOL
        {
            get { return cONS_SOL; }
            set { cONS_SOL = value; }
        }

        public string ESPECIE
        {
            get { return eSPECIE; }
            set { eSPECIE = value; }
        }

        public string TIP_TEJIDO
        {
            get { return tIP_TEJIDO; }
            set { tIP_TEJIDO = value; }
        }

        public string CVE_ANALISIS
        {
            get { return cVE_ANALISIS; }
            set { cVE_ANALISIS = value; }
        }

        public float IMP_PAGO
        {
            get { return iMP_PAGO; }
            set { iMP_PAGO = value; }
        }

        public DateTime FEC_MUESTRA
        {
            get { return fEC_MUESTRA; }
            set { fEC_MUESTRA = value; }
        }


        #endregion
    }
}
