/*
 * Plain data holder of thirty-seven public read-write properties, each a direct pass-through to a
 * protected field, so subclasses may also touch the fields; it carries text, integer,
 * single-precision, date and character values and applies no validation, conversion or cross-field
 * rule.
 */
using System;

namespace SupplyTrack.Objects.EspejoCASA {
    public class SAGARO_MERCA {

        /// <summary>
        /// NUM_REFE, NUM_PART and CLASIFII share their names and types with properties of
        /// SAGARO_LOTES, but nothing in either class links an instance of one to the other.
        /// </summary>
        protected string nUM_REFE = String.Empty;
        protected int nUM_PART;
        protected string fRACCION = String.Empty;
        /// <summary>
        /// Integer fields default to 0, so an unset count or code cannot be told apart from an
        /// explicit zero.
        /// </summary>
        protected int uNI_TARI;
        /// <summary>
        /// CAN_TARI, PREC_UNI, CANT_AUT and MON_PAGO are float, holding about seven significant
        /// digits: for example 1234567.89 is stored as 1234568, and 0.1 is not held exactly, so
        /// sums and equality checks on these values can drift.
        /// </summary>
        protected float cAN_TARI;
        /// <summary>
        /// Every string field here starts as String.Empty, so reads on a new instance give empty
        /// text, not null.
        /// </summary>
        protected string rEQ_SAN1 = String.Empty;
        protected string rEQ_SAN2 = String.Empty;
        protected string nUM_RTI = String.Empty;
        protected float pREC_UNI;
        protected float cANT_AUT;
        /// <summary>
        /// PLANTA1 and PLANTA2, like REQ_SAN1 and REQ_SAN2, are independent fields; assigning one
        /// member of a pair does not fill or clear the other.
        /// </summary>
        protected string pLANTA1 = String.Empty;
        protected string pLANTA2 = String.Empty;
        protected string dES_FRAC = String.Empty;
        protected string pAI_ORIG = String.Empty;
        protected string pAI_PROC = String.Empty;
        protected int tIPO_REQSAN;
        protected int uNI_AUT;
        protected int cONS_FRAC;
        protected string cLASIFII = String.Empty;
        protected int tIP_LABO;
        protected string cVE_LABO = String.Empty;
        protected string lAB_OFIC = String.Empty;
        protected string uSO_PROD = String.Empty;
        protected string vAR_PROD = String.Empty;
        protected int cAN_MUESTRAS;
        protected int rEQ_FACTUR;
        /// <summary>
        /// FEC_PAGO has no initializer and reads as DateTime.MinValue until assigned.
        /// </summary>
        protected DateTime fEC_PAGO;
        protected float mON_PAGO;
        protected string nUM_CIE = String.Empty;
        /// <summary>
        /// CLASIF is a field separate from CLASIFII; the two are never kept in step.
        /// </summary>
        protected string cLASIF = String.Empty;
        protected string nUM_CNTA = String.Empty;
        protected int nUM_PLAUT;
        protected string cERT_SAN = String.Empty;
        protected int nUM_CAR;
        /// <summary>
        /// MOD_GEN is a single char with no initializer, so it reads as '\0' until assigned, not as
        /// a space or a digit.
        /// </summary>
        protected char mOD_GEN;
        protected string cVE_USO = String.Empty;
        /// <summary>
        /// CERT_SAN2 is stored apart from CERT_SAN and is not derived from it.
        /// </summary>
        protected string cERT_SAN2 = String.Empty;

        public string NUM_REFE {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        public int NUM_PART {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }
        public string FRACCION {
            get { return fRACCION; }
            set { fRACCION = value; }
        }
        public int UNI_TARI {
            get { return uNI_TARI; }
            set { uNI_TARI = value; }
        }
        public float CAN_TARI {
            get { return cAN_TARI; }
            set { cAN_TARI = value; }
        }
        public string REQ_SAN1 {
            get { return rEQ_SAN1; }
            set { rEQ_SAN1 = value; }
        }
        public string REQ_SAN2 {
            get { return rEQ_SAN2; }
            set { rEQ_SAN2 = value; }
        }
        public string NUM_RTI {
            get { return nUM_RTI; }
            set { nUM_RTI = value; }
        }
        public float PREC_UNI {
            get { return pREC_UNI; }
            set { pREC_UNI = value; }
        }
        public float CANT_AUT {
            get { return cANT_AUT; }
            set { cANT_AUT = value; }
        }
        public string PLANTA1 {
            get { return pLANTA1; }
            set { pLANTA1 = value; }
        }
        public string PLANTA2 {
            get { return pLANTA2; }
            set { pLANTA2 = value; }
        }
        public string DES_FRAC {
            get { return dES_FRAC; }
            set { dES_FRAC = value; }
        }
        public string PAI_ORIG {
            get { return pAI_ORIG; }
            set { pAI_ORIG = value; }
        }
        public string PAI_PROC {
            get { return pAI_PROC; }
            set { pAI_PROC = value; }
        }
        public int TIPO_REQSAN {
            get { return tIPO_REQSAN; }
            set { tIPO_REQSAN = value; }
        }
        public int UNI_AUT {
            get { return uNI_AUT; }
            set { uNI_AUT = value; }
        }
        public int CONS_FRAC {
            get { return cONS_FRAC; }
            set { cONS_FRAC = value; }
        }
        public string CLASIFII {
            get { return cLASIFII; }
            set { cLASIFII = value; }
        }
        public int TIP_LABO {
            get { return tIP_LABO; }
            set { tIP_LABO = value; }
        }
        public string CVE_LABO {
            get { return cVE_LABO; }
            set { cVE_LABO = value; }
        }
        public string LAB_OFIC {
            get { return lAB_OFIC; }
            set { lAB_OFIC = value; }
        }
        public string USO_PROD {
            get { return uSO_PROD; }
            set { uSO_PROD = value; }
        }
        public string VAR_PROD {
            get { return vAR_PROD; }
            set { vAR_PROD = value; }
        }
        public int CAN_MUESTRAS {
            get { return cAN_MUESTRAS; }
            set { cAN_MUESTRAS = value; }
        }
        public int REQ_FACTUR {
            get { return rEQ_FACTUR; }
            set { rEQ_FACTUR = value; }
        }
        public DateTime FEC_PAGO {
            get { return fEC_PAGO; }
            set { fEC_PAGO = value; }
        }
        /// <summary>
        /// MON_PAGO keeps the float precision of its field, so a value passed through it may come
        /// back rounded.
        /// </summary>
        public float MON_PAGO {
            get { return mON_PAGO; }
            set { mON_PAGO = value; }
        }
        public string NUM_CIE {
            get { return nUM_CIE; }
            set { nUM_CIE = value; }
        }
        public string CLASIF {
            get { return cLASIF; }
            set { cLASIF = value; }
        }
        public string NUM_CNTA {
            get { return nUM_CNTA; }
            set { nUM_CNTA = value; }
        }
        public int NUM_PLAUT {
            get { return nUM_PLAUT; }
            set { nUM_PLAUT = value; }
        }
        public string CERT_SAN {
            get { return cERT_SAN; }
            set { cERT_SAN = value; }
        }
        public int NUM_CAR {
            get { return nUM_CAR; }
            set { nUM_CAR = value; }
        }
        /// <summary>
        /// The char type holds exactly one UTF-16 code unit, so a longer value has to be cut or
        /// mapped by the caller before it can be assigned.
        /// </summary>
        public char MOD_GEN {
            get { return mOD_GEN; }
            set { mOD_GEN = value; }
        }
        public string CVE_USO {
            get { return cVE_USO; }
            set { cVE_USO = value; }
        }
        public string CERT_SAN2 {
            get { return cERT_SAN2; }
            set { cERT_SAN2 = value; }
        }
    }
}
