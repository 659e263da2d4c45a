/*
 * Holds one record's values as plain get/set properties. Each property is backed by a protected
 * field that a subclass can read or write directly, bypassing the property. No property checks,
 * trims or converts what it is given, and no value is computed from another. Most strings start
 * empty, but five start as null, so code that reads a new instance must handle both. Numbers start
 * at zero, which cannot be told apart from a zero that was set on purpose.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIO_FACPAR
    {
        /// <summary>
        /// Empty: every starting value comes from the field initializers below.
        /// </summary>
        public SAAIO_FACPAR()
        {
        }
        /// <summary>
        /// Identificador de la tabla padre, pedimento, llave primaria.
        /// </summary>
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }
        /// <summary>
        /// Starts as an empty string rather than null, so calls such as Trim or Length work on a
        /// fresh instance.
        /// </summary>
        protected string nUM_REFE = string.Empty;

        public int CONS_FACT
        {
            get { return cONS_FACT; }
            set { cONS_FACT = value; }
        }
        /// <summary>
        /// An int here, while CONS_FACT in SAAIO_PERPAR is a string, so copying between the two
        /// needs a conversion; for example, 3 becomes "3" one way and must be parsed the other way.
        /// </summary>
        protected int cONS_FACT = 0;

        public int CONS_PART
        {
            get { return cONS_PART; }
            set { cONS_PART = value; }
        }
        /// <summary>
        /// SAAIO_PERPAR has the same three names, NUM_REFE, CONS_FACT and CONS_PART, and CONS_PART
        /// is an int in both.
        /// </summary>
        protected int cONS_PART = 0;

        public string NUM_PART
        {
            get { return nUM_PART; }
            set { nUM_PART = value; }
        }
        protected string nUM_PART = string.Empty;

        public string PAI_ORIG
        {
            get { return pAI_ORIG; }
            set { pAI_ORIG = value; }
        }
        protected string pAI_ORIG = string.Empty;

        public string PAI_VEND
        {
            get { return pAI_VEND; }
            set { pAI_VEND = value; }
        }
        protected string pAI_VEND = string.Empty;

        public string FRACCION
        {
            get { return fRACCION; }
            set { fRACCION = value; }
        }
        protected string fRACCION = string.Empty;

        public string CAS_TLCS
        {
            get { return cAS_TLCS; }
            set { cAS_TLCS = value; }
        }
        protected string cAS_TLCS = string.Empty;

        public string COM_TLC
        {
            get { return cOM_TLC; }
            set { cOM_TLC = value; }
        }
        protected string cOM_TLC = string.Empty;

        public string ADVAL
        {
            get { return aDVAL; }
            set { aDVAL = value; }
        }
        /// <summary>
        /// No initializer, so this starts as null, unlike the string fields before it; ADVAL,
        /// PORC_IVA, TIP_MERC, USO_CARA and CVE_VINC all behave this way.
        /// </summary>
        protected string aDVAL;

        public string PORC_IVA
        {
            get { return pORC_IVA; }
            set { pORC_IVA = value; }
        }
        /// <summary>
        /// Null until set, like ADVAL.
        /// </summary>
        protected string pORC_IVA;

        public decimal MON_FACT
        {
            get { return mON_FACT; }
            set { mON_FACT = value; }
        }
        /// <summary>
        /// Decimal zero by default, so a caller cannot tell an unset amount from an amount of 0
        /// without tracking that itself.
        /// </summary>
        protected decimal mON_FACT = 0;

        public string TIP_MONE
        {
            get { return tIP_MONE; }
            set { tIP_MONE = value; }
        }
        protected string tIP_MONE = string.Empty;

        public string TIP_MERC
        {
            get { return tIP_MERC; }
            set { tIP_MERC = value; }
        }
        /// <summary>
        /// Null until set.
        /// </summary>
        protected string tIP_MERC;

        public string USO_CARA
        {
            get { return uSO_CARA; }
            set { uSO_CARA = value; }
        }
        /// <summary>
        /// Null until set, the same as TIP_MERC above.
        /// </summary>
        protected string uSO_CARA;

        public string CVE_VALO
        {
            get { return cVE_VALO; }
            set { cVE_VALO = value; }
        }
        protected string cVE_VALO = string.Empty;

        public string CVE_VINC
        {
            get { return cVE_VINC; }
            set { cVE_VINC = value; }
        }
        /// <summary>
        /// The last of the five strings with no initializer; CVE_VALO just above starts empty, so
        /// neighbouring fields differ.
        /// </summary>
        protected string cVE_VINC;

        public decimal PES_UNIT
        {
            get { return pES_UNIT; }
            set { pES_UNIT = value; }
        }
        protected decimal pES_UNIT = 0;

        public string UNI_PESO
        {
            get { return uNI_PESO; }
            set { uNI_PESO = value; }
        }
        protected string uNI_PESO = string.Empty;

        public decimal PES_NETO
        {
            get { return pES_NETO; }
            set { pES_NETO = value; }
        }
        /// <summary>
        /// Stored as given: setting PES_UNIT or CAN_FACT never changes this value or any other.
        /// </summary>
        protected decimal pES_NETO = 0;

        public decimal CAN_FACT
        {
            get { return cAN_FACT; }
            set { cAN_FACT = value; }
        }
        protected decimal cAN_FACT = 0;

        public string UNI_FACT
        {
            get { return uNI_FACT; }
            set { uNI_FACT = value; }
        }
        protected string uNI_FACT = string.Empty;

        public decimal CAN_TARI
        {
            get { return cAN_TARI; }
            set { cAN_TARI = value; }
        }
        protected decimal cAN_TARI = 0;

        public string UNI_TARI
        {
            get { return uNI_TARI; }
            set { uNI_TARI = value; }
        }
        protected string uNI_TARI = string.Empty;

        public string DES_MERC
        {
            get { return dES_MERC; }
            set { dES_MERC = value; }
        }
        protected string dES_MERC = string.Empty;

        public string OBS_FRAC
        {
            get { return oBS_FRAC; }
            set { oBS_FRAC = value; }
        }
        protected string oBS_FRAC = string.Empty;

        public decimal VAL_AGRE
        {
            get { return vAL_AGRE; }
            set { vAL_AGRE = value; }
        }
        protected decimal vAL_AGRE = 0;

        public decimal VAL_UNIT
        {
            get { return vAL_UNIT; }
            set { vAL_UNIT = value; }
        }
        /// <summary>
        /// Independent of MON_FACT, CAN_FACT and VAL_AGRE; no property works out one value from the
        /// others.
        /// </summary>
        protected decimal vAL_UNIT = 0;

        public string FEC_TLC
        {
            get { return fEC_TLC; }
            set { fEC_TLC = value; }
        }
        /// <summary>
        /// Kept as a string, so any format is accepted and nothing is parsed or checked here.
        /// </summary>
        protected string fEC_TLC = string.Empty;

        public string NUM_PEDIDO
        {
            get { return nUM_PEDIDO; }
            set { nUM_PEDIDO = value; }
        }
        protected string nUM_PEDIDO = string.Empty;

        public string POS_PEDIDO
        {
            get { return pOS_PEDIDO; }
            set { pOS_PEDIDO = value; }
        }
        protected string pOS_PEDIDO = string.Empty;

        public string OBS_ADIC
        {
            get { return oBS_ADIC; }
            set { oBS_ADIC = value; }
        }
        protected string oBS_ADIC = string.Empty;

        public string DECR_TLC
        {
            get { return dECR_TLC; }
            set { dECR_TLC = value; }
        }
        protected string dECR_TLC = string.Empty;

        public string MAR_MERC
        {
            get { return mAR_MERC; }
            set { mAR_MERC = value; }
        }
        protected string mAR_MERC = string.Empty;

        public string SUB_MODE
        {
            get { return sUB_MODE; }
            set { sUB_MODE = value; }
        }
        protected string sUB_MODE = string.Empty;

        public string NUM_SERI
        {
            get { return nUM_SERI; }
            set { nUM_SERI = value; }
        }
        protected string nUM_SERI = string.Empty;

        public decimal CANT_COVE
        {
            get { return cANT_COVE; }
            set { cANT_COVE = value; }
        }
        /// <summary>
        /// Zero by default, like the other decimal fields.
        /// </summary>
        protected decimal cANT_COVE = 0;

        public string UNI_COVE
        {
            get { return uNI_COVE; }
            set { uNI_COVE = value; }
        }
        protected string uNI_COVE = string.Empty;

        public string DESC_COVE
        {
            get { return dESC_COVE; }
            set { dESC_COVE = value; }
        }
        protected string dESC_COVE = string.Empty;

        public string SUB_PART
        {
            get { return sUB_PART; }
            set { sUB_PART = value; }
        }
        protected string sUB_PART = string.Empty;

        public string NOTA_PART
        {
            get { return nOTA_PART; }
            set { nOTA_PART = value; }
        }
        /// <summary>
        /// Like every field here, this one is protected rather than private, so a derived class can
        /// change it without going through the setter.
        /// </summary>
        protected string nOTA_PART = string.Empty;
    }
}
