/*
 * Holds one record of string values, each exposed through a public property whose name is the
 * upper-case form of a protected backing field. Every field starts as string.Empty, so a fresh
 * instance reads as empty text rather than null until a setter stores something else, null
 * included. The fields are protected, so a subclass can read or change them directly without going
 * through the properties; no property validates, trims or converts what it receives.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class CTRAC_DESTIN
    {
        /// <summary>
        /// All 27 fields are strings, so any parsing or formatting of their contents happens in the
        /// code that fills or reads the record, not here.
        /// </summary>
        protected string cVE_PRO = string.Empty;
        protected string nOM_PRO = string.Empty;
        protected string dIR_PRO = string.Empty;
        protected string pOB_PRO = string.Empty;
        protected string zIP_PRO = string.Empty;
        protected string tAX_PRO = string.Empty;
        protected string pAI_PRO = string.Empty;
        protected string cTA_PRO= string.Empty;
        protected string eFE_PRO = string.Empty;
        protected string nOI_PRO = string.Empty;
        protected string nOE_PRO = string.Empty;
        protected string vIN_PRO = string.Empty;
        protected string eFE_DESP = string.Empty;
        protected string tEL_PRO = string.Empty;
        protected string cVE_PROC = string.Empty;
        protected string fEC_BAJA = string.Empty;
        protected string iNT_PRO= string.Empty;
        protected string eXP_CONF= string.Empty;
        protected string aPE_PATE = string.Empty;
        protected string aPE_MATE = string.Empty;
        protected string cOL_PRO = string.Empty;
        protected string lOC_PRO = string.Empty;
        protected string rEFE_PRO = string.Empty;
        protected string nOM_COVE = string.Empty;
        protected string mUN_COVE = string.Empty;
        protected string mAIL_COVE = string.Empty;
        protected string eFE_COVE = string.Empty;

        /// <summary>
        /// Each getter returns its field unchanged and each setter overwrites it, so assigning null
        /// replaces the empty-string default and later readers get null.
        /// </summary>
        public string CVE_PRO
        {
            get { return cVE_PRO; }
            set { cVE_PRO = value; }
        }
        public string NOM_PRO
        {
            get { return nOM_PRO; }
            set { nOM_PRO = value; }
        }
        public string DIR_PRO
        {
            get { return dIR_PRO; }
            set { dIR_PRO = value; }
        }
        public string POB_PRO
        {
            get { return pOB_PRO; }
            set { pOB_PRO = value; }
        }
        /// <summary>
        /// ZIP_PRO is text, so leading zeros are kept as assigned.
        /// </summary>
        public string ZIP_PRO
        {
            get { return zIP_PRO; }
            set { zIP_PRO = value; }
        }
        public string TAX_PRO
        {
            get { return tAX_PRO; }
            set { tAX_PRO = value; }
        }
        public string PAI_PRO
        {
            get { return pAI_PRO; }
            set { pAI_PRO = value; }
        }
        public string CTA_PRO
        {
            get { return cTA_PRO; }
            set { cTA_PRO = value; }
        }
        /// <summary>
        /// EFE_PRO, EFE_DESP and EFE_COVE are independent fields; setting one does not touch the
        /// others.
        /// </summary>
        public string EFE_PRO
        {
            get { return eFE_PRO; }
            set { eFE_PRO = value; }
        }
        public string NOI_PRO
        {
            get { return nOI_PRO; }
            set { nOI_PRO = value; }
        }
        public string NOE_PRO
        {
            get { return nOE_PRO; }
            set { nOE_PRO = value; }
        }
        public string VIN_PRO
        {
            get { return vIN_PRO; }
            set { vIN_PRO = value; }
        }
        public string EFE_DESP
        {
            get { return eFE_DESP; }
            set { eFE_DESP = value; }
        }
        public string TEL_PRO
        {
            get { return tEL_PRO; }
            set { tEL_PRO = value; }
        }
        public string CVE_PROC
        {
            get { return cVE_PROC; }
            set { cVE_PROC = value; }
        }
        public string FEC_BAJA
        {
            get { return fEC_BAJA; }
            set { fEC_BAJA = value; }
        }
        public string INT_PRO
        {
            get { return iNT_PRO; }
            set { iNT_PRO = value; }
        }
        public string EXP_CONF
        {
            get { return eXP_CONF; }
            set { eXP_CONF = value; }
        }
        /// <summary>
        /// APE_PATE and APE_MATE are stored separately from NOM_PRO; no property combines them.
        /// </summary>
        public string APE_PATE
        {
            get { return aPE_PATE; }
            set { aPE_PATE = value; }
        }
        public string APE_MATE
        {
            get { return aPE_MATE; }
            set { aPE_MATE = value; }
        }
        public string COL_PRO
        {
            get { return cOL_PRO; }
            set { cOL_PRO = value; }
        }
        public string LOC_PRO
        {
            get { return lOC_PRO; }
            set { lOC_PRO = value; }
        }
        public string REFE_PRO
        {
            get { return rEFE_PRO; }
            set { rEFE_PRO = value; }
        }
        /// <summary>
        /// The three _COVE properties at the end are plain strings like the rest; MAIL_COVE is not
        /// checked for any address format.
        /// </summary>
        public string NOM_COVE
        {
            get { return nOM_COVE; }
            set { nOM_COVE = value; }
        }
        public string MUN_COVE
        {
            get { return mUN_COVE; }
            set { mUN_COVE = value; }
        }
        public string MAIL_COVE
        {
            get { return mAIL_COVE; }
            set { mAIL_COVE = value; }
        }
        /// <summary>
        /// EFE_COVE is the last property; because there is no constructor, a caller fills the
        /// record one property at a time with assignments or an object initializer.
        /// </summary>
        public string EFE_COVE
        {
            get { return eFE_COVE; }
            set { eFE_COVE = value; }
        }
    }
}
