/*
 * Holds thirty string values, each exposed through a get/set property named like its protected
 * field but with the first letter uppercased. No property validates, trims or converts anything,
 * so whatever is assigned, null included, is returned unchanged. Twenty-six fields start as
 * String.Empty and four start as null, so a fresh instance mixes empty and null values; code that
 * reads it has to allow for both.
 */
using System;
using Brimelor.Shared;

namespace SupplyTrack.Objects.EspejoCASA
{
    public class CTRAC_PROVED
    {
        /// <summary>
        /// With String.Empty as the default, an unset value reads as an empty string rather than
        /// null.
        /// </summary>
        protected string cVE_PRO = String.Empty;
        protected string nOM_PRO = String.Empty;
        protected string dIR_PRO = String.Empty;
        protected string pOB_PRO = String.Empty;
        protected string zIP_PRO = String.Empty;
        protected string tAX_PRO = String.Empty;
        protected string pAI_PRO = String.Empty;
        protected string cTA_PRO = String.Empty;
        protected string eFE_PRO = String.Empty;
        protected string nOI_PRO = String.Empty;
        protected string nOE_PRO = String.Empty;
        /// <summary>
        /// vIN_PRO has no initializer and stays null until set, unlike its empty-string neighbors.
        /// </summary>
        protected string vIN_PRO;
        protected string eFE_DESP = String.Empty;
        protected string tEL_PRO = String.Empty;
        /// <summary>
        /// aFE_PREC also starts as null.
        /// </summary>
        protected string aFE_PREC;
        protected string cVE_PROC = String.Empty;
        /// <summary>
        /// fEC_BAJA is a string, not a date, and starts as null, so an unset value differs from an
        /// empty one.
        /// </summary>
        protected string fEC_BAJA;
        /// <summary>
        /// iNT_PRO starts as null as well.
        /// </summary>
        protected string iNT_PRO;
        protected string eXP_CONF = String.Empty;
        protected string aPE_PATE = String.Empty;
        protected string aPE_MATE = String.Empty;
        protected string cOL_PRO = String.Empty;
        protected string lOC_PRO = String.Empty;
        protected string rEFE_PRO = String.Empty;
        protected string nOM_COVE = String.Empty;
        protected string mUN_COVE = String.Empty;
        protected string mAIL_COVE = String.Empty;
        protected string rUTA_USPPI = String.Empty;
        protected string tIP_OPER = String.Empty;
        protected string eFE_COVE = String.Empty;

        
        /// <summary>
        /// Assigning null here replaces the empty-string default; the getter then returns null.
        /// </summary>
        public String CVE_PRO
        {
            get { return cVE_PRO; }
            set { cVE_PRO = value; }
        }
        public String NOM_PRO
        {
            get { return nOM_PRO; }
            set { nOM_PRO = value; }
        }
        public String DIR_PRO
        {
            get { return dIR_PRO; }
            set { dIR_PRO = value; }
        }
        public String POB_PRO
        {
            get { return pOB_PRO; }
            set { pOB_PRO = value; }
        }
        public String ZIP_PRO
        {
            get { return zIP_PRO; }
            set { zIP_PRO = value; }
        }
        public String TAX_PRO
        {
            get { return tAX_PRO; }
            set { tAX_PRO = value; }
        }
        public String PAI_PRO
        {
            get { return pAI_PRO; }
            set { pAI_PRO = value; }
        }
        public String CTA_PRO
        {
            get { return cTA_PRO; }
            set { cTA_PRO = value; }
        }
        public String EFE_PRO
        {
            get { return eFE_PRO; }
            set { eFE_PRO = value; }
        }
        public String NOI_PRO
        {
            get { return nOI_PRO; }
            set { nOI_PRO = value; }
        }
        public String NOE_PRO
        {
            get { return nOE_PRO; }
            set { nOE_PRO = value; }
        }
        /// <summary>
        /// Returns null on a fresh instance because its field has no initializer.
        /// </summary>
        public String VIN_PRO
        {
            get { return vIN_PRO; }
            set { vIN_PRO = value; }
        }
        public String EFE_DESP
        {
            get { return eFE_DESP; }
            set { eFE_DESP = value; }
        }
        public String TEL_PRO
        {
            get { return tEL_PRO; }
            set { tEL_PRO = value; }
        }
        /// <summary>
        /// Null until assigned, like VIN_PRO.
        /// </summary>
        public String AFE_PREC
        {
            get { return aFE_PREC; }
            set { aFE_PREC = value; }
        }
        public String CVE_PROC
        {
            get { return cVE_PROC; }
            set { cVE_PROC = value; }
        }
        /// <summary>
        /// Holds whatever text is assigned; no date parsing or format check happens here, and it is
        /// null until set.
        /// </summary>
        public String FEC_BAJA
        {
            get { return fEC_BAJA; }
            set { fEC_BAJA = value; }
        }
        /// <summary>
        /// Null until assigned, like the other three fields without an initializer.
        /// </summary>
        public String INT_PRO
        {
            get { return iNT_PRO; }
            set { iNT_PRO = value; }
        }
        public String EXP_CONF
        {
            get { return eXP_CONF; }
            set { eXP_CONF = value; }
        }
        public String APE_PATE
        {
            get { return aPE_PATE; }
            set { aPE_PATE = value; }
        }
        public String APE_MATE
        {
            get { return aPE_MATE; }
            set { aPE_MATE = value; }
        }
        public String COL_PRO
        {
            get { return cOL_PRO; }
            set { cOL_PRO = value; }
        }
        public String LOC_PRO
        {
            get { return lOC_PRO; }
            set { lOC_PRO = value; }
        }
        public String REFE_PRO
        {
            get { return rEFE_PRO; }
            set { rEFE_PRO = value; }
        }
        public String NOM_COVE
        {
            get { return nOM_COVE; }
            set { nOM_COVE = value; }
        }
        public String MUN_COVE
        {
            get { return mUN_COVE; }
            set { mUN_COVE = value; }
        }
        public String MAIL_COVE
        {
            get { return mAIL_COVE; }
            set { mAIL_COVE = value; }
        }
        public String RUTA_USPPI
        {
            get { return rUTA_USPPI; }
            set { rUTA_USPPI = value; }
        }
        public String TIP_OPER
        {
            get { return tIP_OPER; }
            set { tIP_OPER = value; }
        }
        public String EFE_COVE
        {
            get { return eFE_COVE; }
            set { eFE_COVE = value; }
        }
        

        /// <summary>
        /// Does no work, so every field keeps its initializer: 26 empty strings and 4 nulls.
        /// </summary>
        public CTRAC_PROVED()
        {

        }
    }
}
