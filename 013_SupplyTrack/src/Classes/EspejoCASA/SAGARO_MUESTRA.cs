/*
 * Holds one record's values as a plain data object, where each protected field backs a public
 * property that reads and writes it directly, with no validation, conversion or shared state.
 * Strings start empty rather than null, numbers start at zero and FEC_PAGO starts at new
 * DateTime(), so an object that was never filled in can be read without null checks.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA
{

    public class SAGARO_MUESTRA
    {
        /// <summary>
        /// Protected rather than private, so a derived class can read or set the value directly
        /// instead of going through the property.
        /// </summary>
        protected string nUM_REFE = string.Empty;

        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }

        /// <summary>
        /// Setters accept any int, including negatives; the zero default is the only value the
        /// class supplies.
        /// </summary>
        protected int nUM_PART = 0;
        public int NUM_PART
        {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }
        protected int cONS_MUES = 0;

        public int CONS_MUES
        {
            get { return cONS_MUES; }
            set { cONS_MUES = value; }
        }

        protected int tIP_LABO = 0;

        public int TIP_LABO
        {
            get { return tIP_LABO; }
            set { tIP_LABO = value; }
        }

        protected string cVE_LABO = string.Empty;

        public string CVE_LABO
        {
            get { return cVE_LABO; }
            set { cVE_LABO = value; }
        }

        protected string lAB_OFIC = string.Empty;

        public string LAB_OFIC
        {
            get { return lAB_OFIC; }
            set { lAB_OFIC = value; }
        }

        protected string uSO_PROD = string.Empty;

        public string USO_PROD
        {
            get { return uSO_PROD; }
            set { uSO_PROD = value; }
        }

        protected string vAR_PROD = string.Empty;

        public string VAR_PROD
        {
            get { return vAR_PROD; }
            set { vAR_PROD = value; }
        }

        protected int cAN_MUESTRAS = 0;

        public int CAN_MUESTRAS
        {
            get { return cAN_MUESTRAS; }
            set { cAN_MUESTRAS = value; }
        }

        protected int rEQ_FACTUR = 0;

        public int REQ_FACTUR
        {
            get { return rEQ_FACTUR; }
            set { rEQ_FACTUR = value; }
        }

        /// <summary>
        /// new DateTime() equals DateTime.MinValue, so an unset FEC_PAGO reads as that value and
        /// can be detected by comparing against DateTime.MinValue.
        /// </summary>
        protected DateTime fEC_PAGO = new DateTime();

        public DateTime FEC_PAGO
        {
            get { return fEC_PAGO; }
            set { fEC_PAGO = value; }
        }

        /// <summary>
        /// float keeps only about seven significant digits, so larger amounts stored here lose
        /// their lower digits.
        /// </summary>
        protected float mON_PAGO = 0;

        public float MON_PAGO
        {
            get { return mON_PAGO; }
            set { mON_PAGO = value; }
        }

        protected string nUM_CIE = string.Empty;

        public string NUM_CIE
        {
            get { return nUM_CIE; }
            set { nUM_CIE = value; }
        }

        protected string nUM_CNTA = string.Empty;

        public string NUM_CNTA
        {
            get { return nUM_CNTA; }
            set { nUM_CNTA = value; }
        }

    }
}
