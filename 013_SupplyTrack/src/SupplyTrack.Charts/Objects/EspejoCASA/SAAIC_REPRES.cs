/*
 * Holds a flat set of 24 string values under upper-case, underscore-separated names, each exposed
 * by a property that passes straight through to a protected lower-camel field. No value is
 * converted, parsed or checked for format, length or presence, so the class only carries data.
 * Date-like and credential-like entries are plain text like the rest.
 */
namespace SupplyTrack.Objects.EspejoCASA
{
    public class SAAIC_REPRES
    {
        #region Constructors

        public SAAIC_REPRES()
        {
        }

        #endregion

        #region Getters and Setters

        /// <summary>
        /// Values are stored exactly as assigned; assigning null replaces the string.Empty default
        /// with null.
        /// </summary>
        public string CVE_REP
        {
            get { return cVE_REP; }
            set { cVE_REP = value; }
        }

        public string NOM_REP
        {
            get { return nOM_REP; }
            set { nOM_REP = value; }
        }

        public string RFC_REP
        {
            get { return rFC_REP; }
            set { rFC_REP = value; }
        }

        public string CUR_REP
        {
            get { return cUR_REP; }
            set { cUR_REP = value; }
        }

        /// <summary>
        /// NUM_FIRM and TIP_REPRE have no initializer and read null on a fresh instance, unlike
        /// their neighbours, which read empty.
        /// </summary>
        public string NUM_FIRM
        {
            get { return nUM_FIRM; }
            set { nUM_FIRM = value; }
        }

        public string TIP_REPRE
        {
            get { return tIP_REPRE; }
            set { tIP_REPRE = value; }
        }

        public string RUTA_ARCHVAL
        {
            get { return rUTA_ARCHVAL; }
            set { rUTA_ARCHVAL = value; }
        }

        public string CVE_ARCHVAL
        {
            get { return cVE_ARCHVAL; }
            set { cVE_ARCHVAL = value; }
        }

        public string CER_FIRM
        {
            get { return cER_FIRM; }
            set { cER_FIRM = value; }
        }

        public string RUTA_ARCHCER
        {
            get { return rUTA_ARCHCER; }
            set { rUTA_ARCHCER = value; }
        }

        /// <summary>
        /// IMAG_FIR, ARCH_CERT and ARCH_KEY are strings too, so no length limit or encoding is
        /// applied to whatever text they are given.
        /// </summary>
        public string IMAG_FIR
        {
            get { return iMAG_FIR; }
            set { iMAG_FIR = value; }
        }

        public string ARCH_CERT
        {
            get { return aRCH_CERT; }
            set { aRCH_CERT = value; }
        }

        public string ARCH_KEY
        {
            get { return aRCH_KEY; }
            set { aRCH_KEY = value; }
        }

        /// <summary>
        /// BAJ_REPR and BAJ_DESC accept any text; no set of allowed values is checked here.
        /// </summary>
        public string BAJ_REPR
        {
            get { return bAJ_REPR; }
            set { bAJ_REPR = value; }
        }

        public string BAJ_DESC
        {
            get { return bAJ_DESC; }
            set { bAJ_DESC = value; }
        }

        public string CVE_CIEC
        {
            get { return cVE_CIEC; }
            set { cVE_CIEC = value; }
        }

        public string USR_VU
        {
            get { return uSR_VU; }
            set { uSR_VU = value; }
        }

        public string PASS_VU
        {
            get { return pASS_VU; }
            set { pASS_VU = value; }
        }

        public string CORR_COVE
        {
            get { return cORR_COVE; }
            set { cORR_COVE = value; }
        }

        /// <summary>
        /// FEC_VIG is a string, not a DateTime, so any text is accepted with no parsing or range
        /// check, and it starts null.
        /// </summary>
        public string FEC_VIG
        {
            get { return fEC_VIG; }
            set { fEC_VIG = value; }
        }

        public string USER_AVC
        {
            get { return uSER_AVC; }
            set { uSER_AVC = value; }
        }

        public string PASS_AVC
        {
            get { return pASS_AVC; }
            set { pASS_AVC = value; }
        }

        public string TOKEN_AVC
        {
            get { return tOKEN_AVC; }
            set { tOKEN_AVC = value; }
        }

        /// <summary>
        /// AVC_VIG is also stored as text, but it starts as string.Empty rather than null like
        /// FEC_VIG, so the two need different emptiness checks, for example string.IsNullOrEmpty
        /// for both.
        /// </summary>
        public string AVC_VIG
        {
            get { return aVC_VIG; }
            set { aVC_VIG = value; }
        }

        #endregion

        #region Attributes

        protected string cVE_REP = string.Empty;
        protected string nOM_REP = string.Empty;
        protected string rFC_REP = string.Empty;
        protected string cUR_REP = string.Empty;
        /// <summary>
        /// Only nUM_FIRM, tIP_REPRE and fEC_VIG lack an initializer; every other field starts as
        /// string.Empty. On a fresh instance, only these three need a null check before use.
        /// </summary>
        protected string nUM_FIRM;
        protected string tIP_REPRE;
        protected string rUTA_ARCHVAL = string.Empty;
        protected string cVE_ARCHVAL = string.Empty;
        protected string cER_FIRM = string.Empty;
        protected string rUTA_ARCHCER = string.Empty;
        protected string iMAG_FIR = string.Empty;
        protected string aRCH_CERT = string.Empty;
        protected string aRCH_KEY = string.Empty;
        protected string bAJ_REPR = string.Empty;
        protected string bAJ_DESC = string.Empty;
        protected string cVE_CIEC = string.Empty;
        protected string uSR_VU = string.Empty;
        protected string pASS_VU = string.Empty;
        protected string cORR_COVE = string.Empty;
        protected string fEC_VIG;
        protected string uSER_AVC = string.Empty;
        protected string pASS_AVC = string.Empty;
        protected string tOKEN_AVC = string.Empty;
        protected string aVC_VIG = string.Empty;
        #endregion
    }
}
