namespace SupplyTrack.Objects.WSV2.CASASystem {
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_COVEADRenglon {
        
        private string nUM_REFEField;
        
        private string cONS_FACTField;
        
        private string cONS_ADDField;
        
        private string nUM_OPERField;
        
        private string fEC_ENVField;
        
        private string nUM_ADDField;
        
        private string eRR_ADDField;
        
        private string eRR_ADD2Field;
        
        private string nUM_CERField;
        
        private string fIR_DIGITField;
        
        private string fIG_FIRMField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_FACT {
            get {
                return this.cONS_FACTField;
            }
            set {
                this.cONS_FACTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_ADD {
            get {
                return this.cONS_ADDField;
            }
            set {
                this.cONS_ADDField = value;
            }
        }
        
        public string NUM_OPER {
            get {
                return this.nUM_OPERField;
            }
            set {
                this.nUM_OPERField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_ENV {
            get {
                return this.fEC_ENVField;
            }
            set {
                this.fEC_ENVField = value;
            }
        }
        
        public string NUM_ADD {
            get {
                return this.nUM_ADDField;
            }
            set {
                this.nUM_ADDField = value;
            }
        }
        
        public string ERR_ADD {
            get {
                return this.eRR_ADDField;
            }
            set {
                this.eRR_ADDField = value;
            }
        }
        
        public string ERR_ADD2 {
            get {
                return this.eRR_ADD2Field;
            }
            set {
                this.eRR_ADD2Field = value;
            }
        }
        
        public string NUM_CER {
            get {
                return this.nUM_CERField;
            }
            set {
                this.nUM_CERField = value;
            }
        }
        
        public string FIR_DIGIT {
            get {
                return this.fIR_DIGITField;
            }
            set {
                this.fIR_DIGITField = value;
            }
        }
        
        public string FIG_FIRM {
            get {
                return this.fIG_FIRMField;
            }
            set {
                this.fIG_FIRMField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_COVESER {
        
        private SAAIO_COVESERRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_COVESERRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_COVESERRenglon {
        
        private string nUM_REFEField;
        
        private string cONS_FACTField;
        
        private string cONS_PARTField;
        
        private string cONS_SERIField;
        
        private string nUM_PARTField;
        
        private string mAR_MERCField;
        
        private string sUB_MODEField;
        
        private string nUM_SERIField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_FACT {
            get {
                return this.cONS_FACTField;
            }
            set {
                this.cONS_FACTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_PART {
            get {
                return this.cONS_PARTField;
            }
            set {
                this.cONS_PARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_SERI {
            get {
                return this.cONS_SERIField;
            }
            set {
                this.cONS_SERIField = value;
            }
        }
        
        public string NUM_PART {
            get {
                return this.nUM_PARTField;
            }
            set {
                this.nUM_PARTField = value;
            }
        }
        
        public string MAR_MERC {
            get {
                return this.mAR_MERCField;
            }
            set {
                this.mAR_MERCField = value;
            }
        }
        
        public string SUB_MODE {
            get {
                return this.sUB_MODEField;
            }
            set {
                this.sUB_MODEField = value;
            }
        }
        
        public string NUM_SERI {
            get {
                return this.nUM_SERIField;
            }
            set {
                this.nUM_SERIField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_CTAGAR {
        
        private SAAIO_CTAGARRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_CTAGARRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_CTAGARRenglon {
        
        private string nUM_REFEField;
        
        private decimal nUM_PARTField;
        
        private string cONS_CTASField;
        
        private string nUM_CNTAField;
        
        private string cVE_BANCField;
        
        private string fOL_CONSField;
        
        private decimal nUM_TITUField;
        
        private decimal vAL_TITUField;
        
        private decimal cAN_MERCField;
        
        private decimal tOT_GARAField;
        
        private string fEC_CONSField;
        
        private string tIP_CNTAField;
        
        private string tIP_GARAField;
        
        private decimal pRE_ESTIField;
        
        private decimal cAN_ESTIField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        public decimal NUM_PART {
            get {
                return this.nUM_PARTField;
            }
            set {
                this.nUM_PARTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_CTAS {
            get {
                return this.cONS_CTASField;
            }
            set {
                this.cONS_CTASField = value;
            }
        }
        
        public string NUM_CNTA {
            get {
                return this.nUM_CNTAField;
            }
            set {
                this.nUM_CNTAField = value;
            }
        }
        
        public string CVE_BANC {
            get {
                return this.cVE_BANCField;
            }
            set {
                this.cVE_BANCField = value;
            }
        }
        
        public string FOL_CONS {
            get {
                return this.fOL_CONSField;
            }
            set {
                this.fOL_CONSField = value;
            }
        }
        
        public decimal NUM_TITU {
            get {
                return this.nUM_TITUField;
            }
            set {
                this.nUM_TITUField = value;
            }
        }
        
        public decimal VAL_TITU {
            get {
                return this.vAL_TITUField;
            }
            set {
                this.vAL_TITUField = value;
            }
        }
        
        public decimal CAN_MERC {
            get {
                return this.cAN_MERCField;
            }
            set {
                this.cAN_MERCField = value;
            }
        }
        
        public decimal TOT_GARA {
            get {
                return this.tOT_GARAField;
            }
            set {
                this.tOT_GARAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_CONS {
            get {
                return this.fEC_CONSField;
            }
            set {
                this.fEC_CONSField = value;
            }
        }
        
        public string TIP_CNTA {
            get {
                return this.tIP_CNTAField;
            }
            set {
                this.tIP_CNTAField = value;
            }
        }
        
        public string TIP_GARA {
            get {
                return this.tIP_GARAField;
            }
            set {
                this.tIP_GARAField = value;
            }
        }
        
        public decimal PRE_ESTI {
            get {
                return this.pRE_ESTIField;
            }
            set {
                this.pRE_ESTIField = value;
            }
        }
        
        public decimal CAN_ESTI {
            get {
                return this.cAN_ESTIField;
            }
            set {
                this.cAN_ESTIField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_DESCAR {
        
        private SAAIO_DESCARRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_DESCARRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_DESCARRenglon {
        
        private string nUM_REFEField;
        
        private string cONS_DESCField;
        
        private string cVE_ADORField;
        
        private string pAT_AAORField;
        
        private string nUM_PEORField;
        
        private string fRA_OPORField;
        
        private decimal cAN_DESCField;
        
        private string uNI_DESCField;
        
        private string fEC_OPORField;
        
        private string cVE_PEORField;
        
        private string pREF_PEDField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_DESC {
            get {
                return this.cONS_DESCField;
            }
            set {
                this.cONS_DESCField = value;
            }
        }
        
        public string CVE_ADOR {
            get {
                return this.cVE_ADORField;
            }
            set {
                this.cVE_ADORField = value;
            }
        }
        
        public string PAT_AAOR {
            get {
                return this.pAT_AAORField;
            }
            set {
                this.pAT_AAORField = value;
            }
        }
        
        public string NUM_PEOR {
            get {
                return this.nUM_PEORField;
            }
            set {
                this.nUM_PEORField = value;
            }
        }
        
        public string FRA_OPOR {
            get {
                return this.fRA_OPORField;
            }
            set {
                this.fRA_OPORField = value;
            }
        }
        
        public decimal CAN_DESC {
            get {
                return this.cAN_DESCField;
            }
            set {
                this.cAN_DESCField = value;
            }
        }
        
        public string UNI_DESC {
            get {
                return this.uNI_DESCField;
            }
            set {
                this.uNI_DESCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_OPOR {
            get {
                return this.fEC_OPORField;
            }
            set {
                this.fEC_OPORField = value;
            }
        }
        
        public string CVE_PEOR {
            get {
                return this.cVE_PEORField;
            }
            set {
                this.cVE_PEORField = value;
            }
        }
        
        public string PREF_PED {
            get {
                return this.pREF_PEDField;
            }
            set {
                this.pREF_PEDField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_DESTIN {
        
        private SAAIO_DESTINRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_DESTINRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_DESTINRenglon {
        
        private string nUM_REFEField;
        
        private string cVE_PROField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        public string CVE_PRO {
            get {
                return this.cVE_PROField;
            }
            set {
                this.cVE_PROField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_DOCPAGO {
        
        private SAAIO_DOCPAGORenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_DOCPAGORenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_DOCPAGORenglon {
        
        private string nUM_REFEField;
        
        private string cONS_DOCUField;
        
        private string fPAG_DOCUField;
        
        private string dEPE_DOCUField;
        
        private string nUME_DOCUField;
        
        private string fECH_DOCUField;
        
        private decimal tOTA_DOCUField;
        
        private decimal sALD_DOCUField;
        
        private decimal iMPO_PAGAField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_DOCU {
            get {
                return this.cONS_DOCUField;
            }
            set {
                this.cONS_DOCUField = value;
            }
        }
        
        public string FPAG_DOCU {
            get {
                return this.fPAG_DOCUField;
            }
            set {
                this.fPAG_DOCUField = value;
            }
        }
        
        public string DEPE_DOCU {
            get {
                return this.dEPE_DOCUField;
            }
            set {
                this.dEPE_DOCUField = value;
            }
        }
        
        public string NUME_DOCU {
            get {
                return this.nUME_DOCUField;
            }
            set {
                this.nUME_DOCUField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FECH_DOCU {
            get {
                return this.fECH_DOCUField;
            }
            set {
                this.fECH_DOCUField = value;
            }
        }
        
        public decimal TOTA_DOCU {
            get {
                return this.tOTA_DOCUField;
            }
            set {
                this.tOTA_DOCUField = value;
            }
        }
        
        public decimal SALD_DOCU {
            get {
                return this.sALD_DOCUField;
            }
            set {
                this.sALD_DOCUField = value;
            }
        }
        
        public decimal IMPO_PAGA {
            get {
                return this.iMPO_PAGAField;
            }
            set {
                this.iMPO_PAGAField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_FACCAPT {
        
        private SAAIO_FACCAPTRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_FACCAPTRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_FACCAPTRenglon {
        
        private string nUM_REFEField;
        
        private string cONS_FACTField;
        
        private string cVE_CAPTField;
        
        private string fEC_CAPTField;
        
        private string fEC_MODField;
        
        private string uSR_MODField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_FACT {
            get {
                return this.cONS_FACTField;
            }
            set {
                this.cONS_FACTField = value;
            }
        }
        
        public string CVE_CAPT {
            get {
                return this.cVE_CAPTField;
            }
            set {
                this.cVE_CAPTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_CAPT {
            get {
                return this.fEC_CAPTField;
            }
            set {
                this.fEC_CAPTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_MOD {
            get {
                return this.fEC_MODField;
            }
            set {
                this.fEC_MODField = value;
            }
        }
        
        public string USR_MOD {
            get {
                return this.uSR_MODField;
            }
            set {
                this.uSR_MODField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_FACCAR {
        
        private SAAIO_FACCARRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_FACCARRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_FACCARRenglon {
        
        private string nUM_REFEField;
        
        private string cONS_FACTField;
        
        private string cVE_INCRField;
        
        private decimal iMP_INCRField;
        
        private string mON_INCRField;
        
        private string aPL_INCRField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_FACT {
            get {
                return this.cONS_FACTField;
            }
            set {
                this.cONS_FACTField = value;
            }
        }
        
        public string CVE_INCR {
            get {
                return this.cVE_INCRField;
            }
            set {
                this.cVE_INCRField = value;
            }
        }
        
        public decimal IMP_INCR {
            get {
                return this.iMP_INCRField;
            }
            set {
                this.iMP_INCRField = value;
            }
        }
        
        public string MON_INCR {
            get {
                return this.mON_INCRField;
            }
            set {
                this.mON_INCRField = value;
            }
        }
        
        public string APL_INCR {
            get {
                return this.aPL_INCRField;
            }
            set {
                this.aPL_INCRField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_FACCON {
        
        private SAAIO_FACCONRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_FACCONRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_FACCONRenglon {
        
        private string nUM_REFEField;
        
        private string cONS_FACTField;
        
        private string cONS_CONTField;
        
        private string nUM_CONTField;
        
        private string cVE_CONTField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_FACT {
            get {
                return this.cONS_FACTField;
            }
            set {
                this.cONS_FACTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_CONT {
            get {
                return this.cONS_CONTField;
            }
            set {
                this.cONS_CONTField = value;
            }
        }
        
        public string NUM_CONT {
            get {
                return this.nUM_CONTField;
            }
            set {
                this.nUM_CONTField = value;
            }
        }
        
        public string CVE_CONT {
            get {
                return this.cVE_CONTField;
            }
            set {
                this.cVE_CONTField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_FACPAR {
        
        private SAAIO_FACPARRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_FACPARRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public partial class SAAIO_FACPARRenglon {
        
        private string nUM_REFEField;
        
        private string cONS_FACTField;
        
        private string cONS_PARTField;
        
        private string nUM_PARTField;
        
        private string pAI_ORIGField;
        
        private string pAI_VENDField;
        
        private string fRACCIONField;
        
        private string cAS_TLCSField;
        
        private string cOM_TLCField;
        
        private string aDVALField;
        
        private string pORC_IVAField;
        
        private string mON_FACTField;
        
        private string tIP_MONEField;
        
        private string tIP_MERCField;
        
        private string uSO_CARAField;
        
        private string cVE_VALOField;
        
        private string cVE_VINCField;
        
        private string pES_UNITField;
        
        private string uNI_PESOField;
        
        private string pES_NETOField;
        
        private string cAN_FACTField;
        
        private string uNI_FACTField;
        
        private string cAN_TARIField;
        
        private string uNI_TARIField;
        
        private string dES_MERCField;
        
        private string oBS_FRACField;
        
        private string vAL_AGREField;
        
        private decimal vAL_UNITField;
        
        private string fEC_TLCField;
        
        private string nUM_PEDIDOField;
        
        private string pOS_PEDIDOField;
        
        private string oBS_ADICField;
        
        private string dECR_TLCField;
        
        private string mAR_MERCField;
        
        private string sUB_MODEField;
        
        private string nUM_SERIField;
        
        private string cANT_COVEField;
        
        private string uNI_COVEField;
        
        private string dESC_COVEField;
        
        private string sUB_PARTField;
        
        private string nOTA_PARTField;

        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_FACT {
            get {
                return this.cONS_FACTField;
            }
            set {
                this.cONS_FACTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_PART {
            get {
                return this.cONS_PARTField;
            }
            set {
                this.cONS_PARTField = value;
            }
        }
        
        public string NUM_PART {
            get {
                return this.nUM_PARTField;
            }
            set {
                this.nUM_PARTField = value;
            }
        }
        
        public string PAI_ORIG {
            get {
                return this.pAI_ORIGField;
            }
            set {
                this.pAI_ORIGField = value;
            }
        }
        
        public string PAI_VEND {
            get {
                return this.pAI_VENDField;
            }
            set {
                this.pAI_VENDField = value;
            }
        }
        
        public string FRACCION {
            get {
                return this.fRACCIONField;
            }
            set {
                this.fRACCIONField = value;
            }
        }
        
        public string CAS_TLCS {
            get {
                return this.cAS_TLCSField;
            }
            set {
                this.cAS_TLCSField = value;
            }
        }
        
        public string COM_TLC {
            get {
                return this.cOM_TLCField;
            }
            set {
                this.cOM_TLCField = value;
            }
        }
        
        public string ADVAL {
            get {
                return this.aDVALField;
            }
            set {
                this.aDVALField = value;
            }
        }
        
        public string PORC_IVA {
            get {
                return this.pORC_IVAField;
            }
            set {
                this.pORC_IVAField = value;
            }
        }
        
        public string MON_FACT {
            get {
                return this.mON_FACTField;
            }
            set {
                this.mON_FACTField = value;
            }
        }
        
        public string TIP_MONE {
            get {
                return this.tIP_MONEField;
            }
            set {
                this.tIP_MONEField = value;
            }
        }
        
        public string TIP_MERC {
            get {
                return this.tIP_MERCField;
            }
            set {
                this.tIP_MERCField = value;
            }
        }
        
        public string USO_CARA {
            get {
                return this.uSO_CARAField;
            }
            set {
                this.uSO_CARAField = value;
            }
        }
        
        public string CVE_VALO {
            get {
                return this.cVE_VALOField;
            }
            set {
                this.cVE_VALOField = value;
            }
        }
        
        public string CVE_VINC {
            get {
                return this.cVE_VINCField;
            }
            set {
                this.cVE_VINCField = value;
            }
        }
        
        public string PES_UNIT {
            get {
                return this.pES_UNITField;
            }
            set {
                this.pES_UNITField = value;
            }
        }
        
        public string UNI_PESO {
            get {
                return this.uNI_PESOField;
            }
            set {
                this.uNI_PESOField = value;
            }
        }
        
        public string PES_NETO {
            get {
                return this.pES_NETOField;
            }
            set {
                this.pES_NETOField = value;
            }
        }
        
        public string CAN_FACT {
            get {
                return this.cAN_FACTField;
            }
            set {
                this.cAN_FACTField = value;
            }
        }
        
        public string UNI_FACT {
            get {
                return this.uNI_FACTField;
            }
            set {
                this.uNI_FACTField = value;
            }
        }
        
        public string CAN_TARI {
            get {
                return this.cAN_TARIField;
            }
            set {
                this.cAN_TARIField = value;
            }
        }
        
        public string UNI_TARI {
            get {
                return this.uNI_TARIField;
            }
            set {
                this.uNI_TARIField = value;
            }
        }
        
        public string DES_MERC {
            get {
                return this.dES_MERCField;
            }
            set {
                this.dES_MERCField = value;
            }
        }
        
        public string OBS_FRAC {
            get {
                return this.oBS_FRACField;
            }
            set {
                this.oBS_FRACField = value;
            }
        }
        
        public string VAL_AGRE {
            get {
                return this.vAL_AGREField;
            }
            set {
                this.vAL_AGREField = value;
            }
        }
        
        public decimal VAL_UNIT {
            get {
                return this.vAL_UNITField;
            }
            set {
                this.vAL_UNITField = value;
            }
        }
        
        public string FEC_TLC {
            get {
                return this.fEC_TLCField;
            }
            set {
                this.fEC_TLCField = value;
            }
        }
        
        public string NUM_PEDIDO {
            get {
                return this.nUM_PEDIDOField;
            }
            set {
                this.nUM_PEDIDOField = value;
            }
        }
        
        public string POS_PEDIDO {
            get {
                return this.pOS_PEDIDOField;
            }
            set {
                this.pOS_PEDIDOField = value;
            }
        }
        
        public string OBS_ADIC {
            get {
                return this.oBS_ADICField;
            }
            set {
                this.oBS_ADICField = value;
            }
        }
        
        public string DECR_TLC {
            get {
                return this.dECR_TLCField;
            }
            set {
                this.dECR_TLCField = value;
            }
        }
        
        public string MAR_MERC {
            get {
                return this.mAR_MERCField;
            }
            set {
                this.mAR_MERCField = value;
            }
        }
        
        public string SUB_MODE {
            get {
                return this.sUB_MODEField;
            }
            set {
                this.sUB_MODEField = value;
            }
        }
        
        public string NUM_SERI {
            get {
                return this.nUM_SERIField;
            }
            set {
                this.nUM_SERIField = value;
            }
        }
        
        public string CANT_COVE {
            get {
                return this.cANT_COVEField;
            }
            set {
                this.cANT_COVEField = value;
            }
        }
        
        public string UNI_COVE {
            get {
                return this.uNI_COVEField;
            }
            set {
                this.uNI_COVEField = value;
            }
        }
        
        public string DESC_COVE {
            get {
                return this.dESC_COVEField;
            }
            set {
                this.dESC_COVEField = value;
            }
        }
        
        public string SUB_PART {
            get {
                return this.sUB_PARTField;
            }
            set {
                this.sUB_PARTField = value;
            }
        }
        
        public string NOTA_PART {
            get {
                return this.nOTA_PARTField;
            }
            set {
                this.nOTA_PARTField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAAIO_FACTUR {
        
        private SAAIO_FACTURRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_FACTURRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }
}
