using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class CTRAO_FACGUIRenglon
    {
        private string nUM_REFEField;
        private string nUM_LISTAField;
        private string cONS_GUIAField;
        private string cONS_FACTField;
        private string nUM_OPERField;
        private string cONS_SISTField;

        public string NUM_REFE
        {
            get { return nUM_REFEField; }
            set { nUM_REFEField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string NUM_LISTA
        {
            get { return nUM_LISTAField; }
            set { nUM_LISTAField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string CONS_GUIA
        {
            get { return cONS_GUIAField; }
            set { cONS_GUIAField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string CONS_FACT
        {
            get { return cONS_FACTField; }
            set { cONS_FACTField = value; }
        }

        public string NUM_OPER
        {
            get { return nUM_OPERField; }
            set { nUM_OPERField = value; }
        }

        public string CONS_SIST
        {
            get { return cONS_SISTField; }
            set { cONS_SISTField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class CTRAO_GUILIS
    {
        private CTRAO_GUILISRenglon[] renglonField;

        [XmlElement("renglon")]
        public CTRAO_GUILISRenglon[] renglon
        {
            get { return renglonField; }
            set { renglonField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class CTRAO_GUILISRenglon
    {
        private string nUM_REFEField;
        private string nUM_LISTAField;
        private string cONS_GUIAField;
        private string mAS_GUIAField;
        private string hOU_GUIAField;
        private string fEC_ENTRField;
        private string rEG_ENTRField;
        private string cVE_REFIField;
        private decimal iMP_FLETField;
        private decimal iMP_SEGUField;
        private decimal iMP_EMBAField;
        private decimal iMP_OTROField;
        private string cOB_FLETField;
        private string cOB_SEGUField;
        private string cOB_EMBAField;
        private string cOB_OTROField;
        private string iNC_FLETField;
        private string iNC_SEGUField;
        private string iNC_EMBAField;
        private string iNC_OTROField;
        private string mON_GUIAField;
        private decimal iMP_VASEField;
        private decimal tCA_GUIAField;
        private string mAR_NUMEField;
        private decimal pES_BRUTField;
        private decimal cAN_BULTField;
        private string tIP_BULTField;
        private string dES_MERCField;
        private string cVE_TRANField;
        private string iDE_TRANField;
        private string cVE_DESCField;

        public string NUM_REFE
        {
            get { return nUM_REFEField; }
            set { nUM_REFEField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string NUM_LISTA
        {
            get { return nUM_LISTAField; }
            set { nUM_LISTAField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string CONS_GUIA
        {
            get { return cONS_GUIAField; }
            set { cONS_GUIAField = value; }
        }

        public string MAS_GUIA
        {
            get { return mAS_GUIAField; }
            set { mAS_GUIAField = value; }
        }

        public string HOU_GUIA
        {
            get { return hOU_GUIAField; }
            set { hOU_GUIAField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string FEC_ENTR
        {
            get { return fEC_ENTRField; }
            set { fEC_ENTRField = value; }
        }

        public string REG_ENTR
        {
            get { return rEG_ENTRField; }
            set { rEG_ENTRField = value; }
        }

        public string CVE_REFI
        {
            get { return cVE_REFIField; }
            set { cVE_REFIField = value; }
        }

        public decimal IMP_FLET
        {
            get { return iMP_FLETField; }
            set { iMP_FLETField = value; }
        }

        public decimal IMP_SEGU
        {
            get { return iMP_SEGUField; }
            set { iMP_SEGUField = value; }
        }

        public decimal IMP_EMBA
        {
            get { return iMP_EMBAField; }
            set { iMP_EMBAField = value; }
        }

        public decimal IMP_OTRO
        {
            get { return iMP_OTROField; }
            set { iMP_OTROField = value; }
        }

        public string COB_FLET
        {
            get { return cOB_FLETField; }
            set { cOB_FLETField = value; }
        }

        public string COB_SEGU
        {
            get { return cOB_SEGUField; }
            set { cOB_SEGUField = value; }
        }

        public string COB_EMBA
        {
            get { return cOB_EMBAField; }
            set { cOB_EMBAField = value; }
        }

        public string COB_OTRO
        {
            get { return cOB_OTROField; }
            set { cOB_OTROField = value; }
        }

        public string INC_FLET
        {
            get { return iNC_FLETField; }
            set { iNC_FLETField = value; }
        }

        public string INC_SEGU
        {
            get { return iNC_SEGUField; }
            set { iNC_SEGUField = value; }
        }

        public string INC_EMBA
        {
            get { return iNC_EMBAField; }
            set { iNC_EMBAField = value; }
        }

        public string INC_OTRO
        {
            get { return iNC_OTROField; }
            set { iNC_OTROField = value; }
        }

        public string MON_GUIA
        {
            get { return mON_GUIAField; }
            set { mON_GUIAField = value; }
        }

        public decimal IMP_VASE
        {
            get { return iMP_VASEField; }
            set { iMP_VASEField = value; }
        }

        public decimal TCA_GUIA
        {
            get { return tCA_GUIAField; }
            set { tCA_GUIAField = value; }
        }

        public string MAR_NUME
        {
            get { return mAR_NUMEField; }
            set { mAR_NUMEField = value; }
        }

        public decimal PES_BRUT
        {
            get { return pES_BRUTField; }
            set { pES_BRUTField = value; }
        }

        public decimal CAN_BULT
        {
            get { return cAN_BULTField; }
            set { cAN_BULTField = value; }
        }

        public string TIP_BULT
        {
            get { return tIP_BULTField; }
            set { tIP_BULTField = value; }
        }

        public string DES_MERC
        {
            get { return dES_MERCField; }
            set { dES_MERCField = value; }
        }

        public string CVE_TRAN
        {
            get { return cVE_TRANField; }
            set { cVE_TRANField = value; }
        }

        public string IDE_TRAN
        {
            get { return iDE_TRANField; }
            set { iDE_TRANField = value; }
        }

        public string CVE_DESC
        {
            get { return cVE_DESCField; }
            set { cVE_DESCField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class CTRAO_LISREM
    {
        private CTRAO_LISREMRenglon[] renglonField;

        [XmlElement("renglon")]
        public CTRAO_LISREMRenglon[] renglon
        {
            get { return renglonField; }
            set { renglonField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class CTRAO_LISREMRenglon
    {
        private string nUM_REFEField;
        private string nUM_LISTAField;
        private string fEC_LISTField;
        private string dAT_VEHIField;
        private string cAN_FISCField;
        private string oBS_LISTField;

        public string NUM_REFE
        {
            get { return nUM_REFEField; }
            set { nUM_REFEField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string NUM_LISTA
        {
            get { return nUM_LISTAField; }
            set { nUM_LISTAField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string FEC_LIST
        {
            get { return fEC_LISTField; }
            set { fEC_LISTField = value; }
        }

        public string DAT_VEHI
        {
            get { return dAT_VEHIField; }
            set { dAT_VEHIField = value; }
        }

        public string CAN_FISC
        {
            get { return cAN_FISCField; }
            set { cAN_FISCField = value; }
        }

        public string OBS_LIST
        {
            get { return oBS_LISTField; }
            set { oBS_LISTField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class CTRAO_RECOADU
    {
        private CTRAO_RECOADURenglon[] renglonField;

        [XmlElement("renglon")]
        public CTRAO_RECOADURenglon[] renglon
        {
            get { return renglonField; }
            set { renglonField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class CTRAO_RECOADURenglon
    {
        private string nUM_REFEField;
        private string fEC_RECO1Field;
        private string lIB_RECO1Field;
        private string vIS_RECO1Field;
        private string fEC_RECO2Field;
        private string lIB_RECO2Field;
        private string vIS_RECO2Field;
        private string oBS_RECOField;
        private string cVE_CAPTField;
        private string hOR_RECO1Field;
        private string hOR_RECO2Field;
        private string cVE_DEPEField;

        public string NUM_REFE
        {
            get { return nUM_REFEField; }
            set { nUM_REFEField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string FEC_RECO1
        {
            get { return fEC_RECO1Field; }
            set { fEC_RECO1Field = value; }
        }

        public string LIB_RECO1
        {
            get { return lIB_RECO1Field; }
            set { lIB_RECO1Field = value; }
        }

        public string VIS_RECO1
        {
            get { return vIS_RECO1Field; }
            set { vIS_RECO1Field = value; }
        }

        public string FEC_RECO2
        {
            get { return fEC_RECO2Field; }
            set { fEC_RECO2Field = value; }
        }

        public string LIB_RECO2
        {
            get { return lIB_RECO2Field; }
            set { lIB_RECO2Field = value; }
        }

        public string VIS_RECO2
        {
            get { return vIS_RECO2Field; }
            set { vIS_RECO2Field = value; }
        }

        public string OBS_RECO
        {
            get { return oBS_RECOField; }
            set { oBS_RECOField = value; }
        }

        public string CVE_CAPT
        {
            get { return cVE_CAPTField; }
            set { cVE_CAPTField = value; }
        }

        public string HOR_RECO1
        {
            get { return hOR_RECO1Field; }
            set { hOR_RECO1Field = value; }
        }

        public string HOR_RECO2
        {
            get { return hOR_RECO2Field; }
            set { hOR_RECO2Field = value; }
        }

        public string CVE_DEPE
        {
            get { return cVE_DEPEField; }
            set { cVE_DEPEField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class PROFPO_DOCCER
    {
        private PROFPO_DOCCERRenglon[] renglonField;

        [XmlElement("renglon")]
        public PROFPO_DOCCERRenglon[] renglon
        {
            get { return renglonField; }
            set { renglonField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class PROFPO_DOCCERRenglon
    {
        private string nUM_REFEField;
        private string nUM_PARTField;
        private string cONS_CERField;
        private string tIP_DOCField;
        private string nUM_CERTField;
        private string eNT_CERTField;
        private string eXP_CERTField;
        private string vIG_CERTField;
        private decimal mON_CERTField;

        public string NUM_REFE
        {
            get { return nUM_REFEField; }
            set { nUM_REFEField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string NUM_PART
        {
            get { return nUM_PARTField; }
            set { nUM_PARTField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string CONS_CER
        {
            get { return cONS_CERField; }
            set { cONS_CERField = value; }
        }

        public string TIP_DOC
        {
            get { return tIP_DOCField; }
            set { tIP_DOCField = value; }
        }

        public string NUM_CERT
        {
            get { return nUM_CERTField; }
            set { nUM_CERTField = value; }
        }

        public string ENT_CERT
        {
            get { return eNT_CERTField; }
            set { eNT_CERTField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string EXP_CERT
        {
            get { return eXP_CERTField; }
            set { eXP_CERTField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string VIG_CERT
        {
            get { return vIG_CERTField; }
            set { vIG_CERTField = value; }
        }

        public decimal MON_CERT
        {
            get { return mON_CERTField; }
            set { mON_CERTField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class PROFPO_FRACCI
    {
        private PROFPO_FRACCIRenglon[] renglonField;

        [XmlElement("renglon")]
        public PROFPO_FRACCIRenglon[] renglon
        {
            get { return renglonField; }
            set { renglonField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class PROFPO_FRACCIRenglon
    {
        private string nUM_REFEField;
        private string nUM_PARTField;
        private string cONS_FACTURField;
        private string iDE_MERCField;
        private string tIP_PRODField;
        private string pAI_PROCField;
        private string eFE_PORCField;
        private string eFE_ORIGField;
        private string nOM_CONDField;
        private string pLANT_ORIGField;

        public string NUM_REFE
        {
            get { return nUM_REFEField; }
            set { nUM_REFEField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string NUM_PART
        {
            get { return nUM_PARTField; }
            set { nUM_PARTField = value; }
        }

        public string CONS_FACTUR
        {
            get { return cONS_FACTURField; }
            set { cONS_FACTURField = value; }
        }

        public string IDE_MERC
        {
            get { return iDE_MERCField; }
            set { iDE_MERCField = value; }
        }

        public string TIP_PROD
        {
            get { return tIP_PRODField; }
            set { tIP_PRODField = value; }
        }

        public string PAI_PROC
        {
            get { return pAI_PROCField; }
            set { pAI_PROCField = value; }
        }

        public string EFE_PORC
        {
            get { return eFE_PORCField; }
            set { eFE_PORCField = value; }
        }

        public string EFE_ORIG
        {
            get { return eFE_ORIGField; }
            set { eFE_ORIGField = value; }
        }

        public string NOM_COND
        {
            get { return nOM_CONDField; }
            set { nOM_CONDField = value; }
        }

        public string PLANT_ORIG
        {
            get { return pLANT_ORIGField; }
            set { pLANT_ORIGField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class PROFPO_REFER
    {
        private PROFPO_REFERRenglon[] renglonField;

        [XmlElement("renglon")]
        public PROFPO_REFERRenglon[] renglon
        {
            get { return renglonField; }
            set { renglonField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class PROFPO_REFERRenglon
    {
        private string nUM_REFEField;
        private string cONS_RVField;
        private string tIP_OPERField;
        private string cVE_DESTField;
        private string cVE_INSPField;
        private string cVE_DELEField;
        private object oBS_REFEField;
        private string oBJ_OPERField;
        private string cVE_DEREField;
        private string fRA_DEREField;
        private decimal tOT_DEREField;
        private string fEC_PDEREField;
        private string tIP_RVField;
        private string pTO_INSPField;
        private string cOMP_TRATField;
        private string fIR_ELECTField;
        private string fOLIO_RVField;
        private string fECHA_RVField;
        private string dIC_TECField;
        private string mED_TRANField;
        private string tIP_TRANField;
        private string cOL_DESTField;
        private string tIP_RV2Field;

        public string NUM_REFE
        {
            get { return nUM_REFEField; }
            set { nUM_REFEField = value; }
        }

        public string CONS_RV
        {
            get { return cONS_RVField; }
            set { cONS_RVField = value; }
        }

        public string TIP_OPER
        {
            get { return tIP_OPERField; }
            set { tIP_OPERField = value; }
        }

        public string CVE_DEST
        {
            get { return cVE_DESTField; }
            set { cVE_DESTField = value; }
        }

        public string CVE_INSP
        {
            get { return cVE_INSPField; }
            set { cVE_INSPField = value; }
        }

        public string CVE_DELE
        {
            get { return cVE_DELEField; }
            set { cVE_DELEField = value; }
        }

        public object OBS_REFE
        {
            get { return oBS_REFEField; }
            set { oBS_REFEField = value; }
        }

        public string OBJ_OPER
        {
            get { return oBJ_OPERField; }
            set { oBJ_OPERField = value; }
        }

        public string CVE_DERE
        {
            get { return cVE_DEREField; }
            set { cVE_DEREField = value; }
        }

        public string FRA_DERE
        {
            get { return fRA_DEREField; }
            set { fRA_DEREField = value; }
        }

        public decimal TOT_DERE
        {
            get { return tOT_DEREField; }
            set { tOT_DEREField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string FEC_PDERE
        {
            get { return fEC_PDEREField; }
            set { fEC_PDEREField = value; }
        }

        public string TIP_RV
        {
            get { return tIP_RVField; }
            set { tIP_RVField = value; }
        }

        public string PTO_INSP
        {
            get { return pTO_INSPField; }
            set { pTO_INSPField = value; }
        }

        public string COMP_TRAT
        {
            get { return cOMP_TRATField; }
            set { cOMP_TRATField = value; }
        }

        public string FIR_ELECT
        {
            get { return fIR_ELECTField; }
            set { fIR_ELECTField = value; }
        }

        public string FOLIO_RV
        {
            get { return fOLIO_RVField; }
            set { fOLIO_RVField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string FECHA_RV
        {
            get { return fECHA_RVField; }
            set { fECHA_RVField = value; }
        }

        public string DIC_TEC
        {
            get { return dIC_TECField; }
            set { dIC_TECField = value; }
        }

        public string MED_TRAN
        {
            get { return mED_TRANField; }
            set { mED_TRANField = value; }
        }

        public string TIP_TRAN
        {
            get { return tIP_TRANField; }
            set { tIP_TRANField = value; }
        }

        public string COL_DEST
        {
            get { return cOL_DESTField; }
            set { cOL_DESTField = value; }
        }

        public string TIP_RV2
        {
            get { return tIP_RV2Field; }
            set { tIP_RV2Field = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class PROFPO_TRANS
    {
        private PROFPO_TRANSRenglon[] renglonField;

        [XmlElement("renglon")]
        public PROFPO_TRANSRenglon[] renglon
        {
            get { return renglonField; }
            set { renglonField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    public class PROFPO_TRANSRenglon
    {
        private string nUM_REFEField;
        private string cONS_TRANSField;
        private string rUT_TRANSField;
        private decimal iMP_FIANZField;
        private string vIG_FIANZField;
        private string mAN_ENTRField;
        private string cVE_TRANSField;
        private string nOM_OPERField;
        private string aUT_TRACField;
        private string pLAC_TRACField;
        private string sER_TRACField;
        private string vIG_TRACField;
        private string aUT_CARGField;
        private string pLAC_CARGField;
        private string sER_CARGField;
        private string vIG_CARGField;
        private string nUM_SEGUField;
        private string cOMP_SEGUField;
        private decimal iMP_SEGUField;

        public string NUM_REFE
        {
            get { return nUM_REFEField; }
            set { nUM_REFEField = value; }
        }

        [XmlElement(DataType = "integer")]
        public string CONS_TRANS
        {
            get { return cONS_TRANSField; }
            set { cONS_TRANSField = value; }
        }

        public string RUT_TRANS
        {
            get { return rUT_TRANSField; }
            set { rUT_TRANSField = value; }
        }

        public decimal IMP_FIANZ
        {
            get { return iMP_FIANZField; }
            set { iMP_FIANZField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string VIG_FIANZ
        {
            get { return vIG_FIANZField; }
            set { vIG_FIANZField = value; }
        }

        public string MAN_ENTR
        {
            get { return mAN_ENTRField; }
            set { mAN_ENTRField = value; }
        }

        public string CVE_TRANS
        {
            get { return cVE_TRANSField; }
            set { cVE_TRANSField = value; }
        }

        public string NOM_OPER
        {
            get { return nOM_OPERField; }
            set { nOM_OPERField = value; }
        }

        public string AUT_TRAC
        {
            get { return aUT_TRACField; }
            set { aUT_TRACField = value; }
        }

        public string PLAC_TRAC
        {
            get { return pLAC_TRACField; }
            set { pLAC_TRACField = value; }
        }

        public string SER_TRAC
        {
            get { return sER_TRACField; }
            set { sER_TRACField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string VIG_TRAC
        {
            get { return vIG_TRACField; }
            set { vIG_TRACField = value; }
        }

        public string AUT_CARG
        {
            get { return aUT_CARGField; }
            set { aUT_CARGField = value; }
        }

        public string PLAC_CARG
        {
            get { return pLAC_CARGField; }
            set { pLAC_CARGField = value; }
        }

        public string SER_CARG
        {
            get { return sER_CARGField; }
            set { sER_CARGField = value; }
        }

        [XmlElement(IsNullable = true)]
        public string VIG_CARG
        {
            get { return vIG_CARGField; }
            set { vIG_CARGField = value; }
        }

        public string NUM_SEGU
        {
            get { return nUM_SEGUField; }
            set { nUM_SEGUField = value; }
        }

        public string COMP_SEGU
        {
            get { return cOMP_SEGUField; }
            set { cOMP_SEGUField = value; }
        }

        public decimal IMP_SEGU
        {
            get { return iMP_SEGUField; }
            set { iMP_SEGUField = value; }
        }
    }

    [Serializable]
    [GeneratedCode("xsd", "2.0.50727.3038")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class SAAIC_REPRES
    {
        private SAAIC_REPRESRenglon[] renglonField;

        [XmlElement("renglon")]
        public SAAIC_REPRESRenglon[] renglon
        {
            get { return renglonField; }
            set { renglonField = value; }
        }
    }
}
