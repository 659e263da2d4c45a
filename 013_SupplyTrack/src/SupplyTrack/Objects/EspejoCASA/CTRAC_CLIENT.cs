/*
 * Holds one CTRAC_CLIENT record as a flat set of public string properties, each a direct get/set
 * over a protected field declared after all the properties, with no validation, trimming or
 * conversion. Most fields start as an empty string, so a new object reads as blanks rather than
 * nulls. Five fields have no initializer and start as null: bAJ_IMP, dES_ORIG, vCOM_VAGRE,
 * mOD_FACPAR and fEC_ALTA. No property depends on another, so they can be set in any order and
 * setting one never changes another.
 */
using IBatisNet.DataMapper;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class CTRAC_CLIENT
    {
        /// <summary>
        /// The getter returns the stored reference unchanged and the setter accepts any string,
        /// null included. The empty-string default therefore lasts only until a caller assigns
        /// null, so code reading CVE_IMP after the object has been filled cannot assume it is
        /// non-null.
        /// </summary>
        public string CVE_IMP
        {
            get { return cVE_IMP; }
            set { cVE_IMP = value; }
        }
        public string NOM_IMP
        {
            get { return nOM_IMP; }
            set { nOM_IMP = value; }
        }
        public string DIR_IMP
        {
            get { return dIR_IMP; }
            set { dIR_IMP = value; }
        }
        public string POB_IMP
        {
            get { return pOB_IMP; }
            set { pOB_IMP = value; }
        }
        public string CP_IMP
        {
            get { return cP_IMP; }
            set { cP_IMP = value; }
        }
        public string RFC_IMP
        {
            get { return rFC_IMP; }
            set { rFC_IMP = value; }
        }
        public string CUR_IMP
        {
            get { return cUR_IMP; }
            set { cUR_IMP = value; }
        }
        public string NOI_IMP
        {
            get { return nOI_IMP; }
            set { nOI_IMP = value; }
        }
        public string NOE_IMP
        {
            get { return nOE_IMP; }
            set { nOE_IMP = value; }
        }
        public string EFE_IMP
        {
            get { return eFE_IMP; }
            set { eFE_IMP = value; }
        }
        public string PAI_IMP
        {
            get { return pAI_IMP; }
            set { pAI_IMP = value; }
        }
        public string EFE_DESI
        {
            get { return eFE_DESI; }
            set { eFE_DESI = value; }
        }
        public string TEL_IMP
        {
            get { return tEL_IMP; }
            set { tEL_IMP = value; }
        }
        public string FAX_IMP
        {
            get { return fAX_IMP; }
            set { fAX_IMP = value; }
        }
        public string ATN_IMP
        {
            get { return aTN_IMP; }
            set { aTN_IMP = value; }
        }
        public string CVE_COMI
        {
            get { return cVE_COMI; }
            set { cVE_COMI = value; }
        }
        public string FIR_TRAD
        {
            get { return fIR_TRAD; }
            set { fIR_TRAD = value; }
        }
        public string PUE_FIRM
        {
            get { return pUE_FIRM; }
            set { pUE_FIRM = value; }
        }
        public string PAG_ELEC
        {
            get { return pAG_ELEC; }
            set { pAG_ELEC = value; }
        }
        public string COM_ENOM
        {
            get { return cOM_ENOM; }
            set { cOM_ENOM = value; }
        }
        /// <summary>
        /// BAJ_IMP reads null, not empty, on a new object because bAJ_IMP has no initializer;
        /// calling a string method on it before assignment throws a NullReferenceException.
        /// </summary>
        public string BAJ_IMP
        {
            get { return bAJ_IMP; }
            set { bAJ_IMP = value; }
        }
        /// <summary>
        /// DES_ORIG has the same null default through its field dES_ORIG, so comparing it with
        /// string.Empty on an unfilled object gives false.
        /// </summary>
        public string DES_ORIG
        {
            get { return dES_ORIG; }
            set { dES_ORIG = value; }
        }
        public string CVE_CTABAN
        {
            get { return cVE_CTABAN; }
            set { cVE_CTABAN = value; }
        }
        /// <summary>
        /// VCOM_VAGRE, and the MOD_FACPAR property after it, also start as null because their
        /// fields have no initializer.
        /// </summary>
        public string VCOM_VAGRE
        {
            get { return vCOM_VAGRE; }
            set { vCOM_VAGRE = value; }
        }
        public string MOD_FACPAR
        {
            get { return mOD_FACPAR; }
            set { mOD_FACPAR = value; }
        }
        public string RUT_IMAG
        {
            get { return rUT_IMAG; }
            set { rUT_IMAG = value; }
        }
        public string CVE_EJEC
        {
            get { return cVE_EJEC; }
            set { cVE_EJEC = value; }
        }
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
        public string COL_IMP
        {
            get { return cOL_IMP; }
            set { cOL_IMP = value; }
        }
        public string LOC_IMP
        {
            get { return lOC_IMP; }
            set { lOC_IMP = value; }
        }
        public string REFE_IMP
        {
            get { return rEFE_IMP; }
            set { rEFE_IMP = value; }
        }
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
        public string CONV_BANC
        {
            get { return cONV_BANC; }
            set { cONV_BANC = value; }
        }
        public string BAJ_DESC
        {
            get { return bAJ_DESC; }
            set { bAJ_DESC = value; }
        }
        /// <summary>
        /// ATN_IMP2 has its own field, aTN_IMP2, separate from the aTN_IMP field behind ATN_IMP, so
        /// writing one leaves the other untouched.
        /// </summary>
        public string ATN_IMP2
        {
            get { return aTN_IMP2; }
            set { aTN_IMP2 = value; }
        }
        /// <summary>
        /// FEC_ALTA is typed as a string, so any text passes through with no date parsing or format
        /// check; on a new object it is null.
        /// </summary>
        public string FEC_ALTA
        {
            get { return fEC_ALTA; }
            set { fEC_ALTA = value; }
        }
        public string DAT_ADIC
        {
            get { return dAT_ADIC; }
            set { dAT_ADIC = value; }
        }
        public string RUTA_FPPI
        {
            get { return rUTA_FPPI; }
            set { rUTA_FPPI = value; }
        }
        public string CVE_PROVE
        {
            get { return cVE_PROVE; }
            set { cVE_PROVE = value; }
        }
        /// <summary>
        /// The fields are protected, so a subclass can assign them directly and bypass the
        /// properties. string.Empty gives each initialized field a non-null, zero-length starting
        /// value, which string.IsNullOrEmpty still reports as empty.
        /// </summary>
        protected string cVE_IMP = string.Empty;
        protected string nOM_IMP = string.Empty;
        protected string dIR_IMP = string.Empty;
        protected string pOB_IMP = string.Empty;
        protected string cP_IMP = string.Empty;
        protected string rFC_IMP = string.Empty;
        protected string cUR_IMP = string.Empty;
        protected string nOI_IMP = string.Empty;
        protected string nOE_IMP = string.Empty;
        protected string eFE_IMP = string.Empty;
        protected string pAI_IMP = string.Empty;
        protected string eFE_DESI = string.Empty;
        protected string tEL_IMP = string.Empty;
        protected string fAX_IMP = string.Empty;
        protected string aTN_IMP = string.Empty;
        protected string cVE_COMI = string.Empty;
        protected string fIR_TRAD = string.Empty;
        protected string pUE_FIRM = string.Empty;
        protected string pAG_ELEC = string.Empty;
        protected string cOM_ENOM = string.Empty;
        /// <summary>
        /// A string field without an initializer gets the C# default of null; this applies here and
        /// to dES_ORIG, vCOM_VAGRE, mOD_FACPAR and fEC_ALTA.
        /// </summary>
        protected string bAJ_IMP;
        protected string dES_ORIG;
        protected string cVE_CTABAN = string.Empty;
        protected string vCOM_VAGRE;
        protected string mOD_FACPAR;
        protected string rUT_IMAG = string.Empty;
        protected string cVE_EJEC = string.Empty;
        protected string aPE_PATE = string.Empty;
        protected string aPE_MATE = string.Empty;
        protected string cOL_IMP = string.Empty;
        protected string lOC_IMP = string.Empty;
        protected string rEFE_IMP = string.Empty;
        protected string nOM_COVE = string.Empty;
        protected string mUN_COVE = string.Empty;
        protected string cONV_BANC = string.Empty;
        protected string bAJ_DESC = string.Empty;
        protected string aTN_IMP2 = string.Empty;
        /// <summary>
        /// Because fEC_ALTA is one of the null-default fields, FEC_ALTA can come back null even
        /// while every initialized field still reads as an empty string.
        /// </summary>
        protected string fEC_ALTA;
        protected string dAT_ADIC = string.Empty;
        protected string rUTA_FPPI = string.Empty;
        protected string cVE_PROVE = string.Empty;
        
    }
}
