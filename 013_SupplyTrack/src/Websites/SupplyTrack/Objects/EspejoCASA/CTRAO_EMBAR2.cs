using System;
using SupplyTrack.Tools;

namespace SupplyTrack.Objects.EspejoCASA
{
    /// <summary>
    /// File CTRAO_ORDEN.CSV CTRAO_EMBAR2.cs
    /// </summary>
    public class CTRAO_EMBAR2
    {
        // Data members
        protected string nUM_REFE = String.Empty;
        protected string cVE_EJEC = String.Empty;
        protected string tRANSPORTA = String.Empty;
        protected string tERMINAL = String.Empty;
        protected string fECHA = String.Empty;
        protected string tIPO = String.Empty;
        protected string rEALIZO = String.Empty;
        protected string mASTER = String.Empty;
        protected string dET_MASTER = String.Empty;
        protected string tIP_CARGA = String.Empty;
        protected string sELLO_ORIG = String.Empty;
        protected string aLMACEN = String.Empty;
        protected string dIM_CARGA = String.Empty;
        protected string aVERIAS = String.Empty;
        protected string tIP_EMBA = String.Empty;
        protected string fEC_PROG = String.Empty;
        protected string tIP_REV = String.Empty;
        protected string fEC_PROG2 = String.Empty;
        protected string fEC_INI2 = String.Empty;
        protected string fEC_FIN2 = String.Empty;
        protected string hOR_INI2 = String.Empty;
        protected string hOR_FIN2 = String.Empty;
        protected string fEC_RECO = String.Empty;
        protected string nUM_FACT = String.Empty;
        protected string fEC_FACT = String.Empty;
        protected string iNS_ESPE = String.Empty;
        protected string fEC_PROG1 = String.Empty;
        protected string pAI_GUIA = String.Empty;
        protected string oBS_ETAPAS = String.Empty;
        protected string uSU_ARECT = String.Empty;
        protected string rEFAC = String.Empty;
        protected string cVE_OFNA = String.Empty;
        protected string iNST_FAC = String.Empty;


        public CTRAO_EMBAR2()
        {
        }

        #region Getters y Setters

       
        /// <summary>
        /// File CTRAO_ORDEN.CSV NUM_REFE
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string NUM_REFE
        {
            get { return nUM_REFE; }
            set { nUM_REFE = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV CVE_EJEC
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string CVE_EJEC
        {
            get { return cVE_EJEC; }
            set { cVE_EJEC = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV TRANSPORTA
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string TRANSPORTA
        {
            get { return tRANSPORTA; }
            set { tRANSPORTA = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV TERMINAL
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string TERMINAL
        {
            get { return tERMINAL; }
            set { tERMINAL = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV FECHA
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string FECHA
        {
            get { return fECHA; }
            set { fECHA = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV TIPO
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string TIPO
        {
            get { return tIPO; }
            set { tIPO = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV REALIZO
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string REALIZO
        {
            get { return rEALIZO; }
            set { rEALIZO = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV MASTER
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string MASTER
        {
            get { return mASTER; }
            set { mASTER = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV DET_MASTER
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string DET_MASTER
        {
            get { return dET_MASTER; }
            set { dET_MASTER = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV TIP_CARGA
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string TIP_CARGA
        {
            get { return tIP_CARGA; }
            set { tIP_CARGA = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV SELLO_ORIG
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string SELLO_ORIG
        {
            get { return sELLO_ORIG; }
            set { sELLO_ORIG = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV ALMACEN
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string ALMACEN
        {
            get { return aLMACEN; }
            set { aLMACEN = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV DIM_CARGA
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string DIM_CARGA
        {
            get { return dIM_CARGA; }
            set { dIM_CARGA = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV AVERIAS
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string AVERIAS
        {
            get { return aVERIAS; }
            set { aVERIAS = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV TIP_EMBA
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string TIP_EMBA
        {
            get { return tIP_EMBA; }
            set { tIP_EMBA = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV FEC_PROG
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string FEC_PROG
        {
            get { return fEC_PROG; }
            set { fEC_PROG = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV TIP_REV
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string TIP_REV
        {
            get { return tIP_REV; }
            set { tIP_REV = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV FEC_PROG2
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string FEC_PROG2
        {
            get { return fEC_PROG2; }
            set { fEC_PROG2 = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV FEC_INI2
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string FEC_INI2
        {
            get { return fEC_INI2; }
            set { fEC_INI2 = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV FEC_FIN2
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string FEC_FIN2
        {
            get { return fEC_FIN2; }
            set { fEC_FIN2 = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV HOR_INI2
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string HOR_INI2
        {
            get { return hOR_INI2; }
            set { hOR_INI2 = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV HOR_FIN2
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string HOR_FIN2
        {
            get { return hOR_FIN2; }
            set { hOR_FIN2 = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV FEC_RECO
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string FEC_RECO
        {
            get { return fEC_RECO; }
            set { fEC_RECO = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV NUM_FACT
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string NUM_FACT
        {
            get { return nUM_FACT; }
            set { nUM_FACT = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV FEC_FACT
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string FEC_FACT
        {
            get { return fEC_FACT; }
            set { fEC_FACT = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV INS_ESPE
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string INS_ESPE
        {
            get { return iNS_ESPE; }
            set { iNS_ESPE = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV FEC_PROG1
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string FEC_PROG1
        {
            get { return fEC_PROG1; }
            set { fEC_PROG1 = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV PAI_GUIA
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string PAI_GUIA
        {
            get { return pAI_GUIA; }
            set { pAI_GUIA = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV OBS_ETAPAS
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string OBS_ETAPAS
        {
            get { return oBS_ETAPAS; }
            set { oBS_ETAPAS = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV USU_ARECT
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string USU_ARECT
        {
            get { return uSU_ARECT; }
            set { uSU_ARECT = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV REFAC
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string REFAC
        {
            get { return rEFAC; }
            set { rEFAC = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV CVE_OFNA
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string CVE_OFNA
        {
            get { return cVE_OFNA; }
            set { cVE_OFNA = value; }
        }

        /// <summary>
        /// File CTRAO_ORDEN.CSV INST_FAC
        /// </summary>
        /// <value>
        /// String
        /// </value>    
        public string INST_FAC
        {
            get { return iNST_FAC; }
            set { iNST_FAC = value; }
        }
        #endregion
    }
}
