namespace SupplyTrack.Objects.WSV2.CASASystem
{
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_CLIENT {
        
        private CTRAC_CLIENTRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public CTRAC_CLIENTRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_CLIENTRenglon {
        
        private string cVE_IMPField;
        
        private string nOM_IMPField;
        
        private string dIR_IMPField;
        
        private string pOB_IMPField;
        
        private string cP_IMPField;
        
        private string rFC_IMPField;
        
        private string cUR_IMPField;
        
        private string nOI_IMPField;
        
        private string nOE_IMPField;
        
        private string eFE_IMPField;
        
        private string pAI_IMPField;
        
        private string eFE_DESIField;
        
        private string tEL_IMPField;
        
        private string fAX_IMPField;
        
        private string aTN_IMPField;
        
        private string cVE_COMIField;
        
        private string fIR_TRADField;
        
        private string pUE_FIRMField;
        
        private string pAG_ELECField;
        
        private string cOM_ENOMField;
        
        private string bAJ_IMPField;
        
        private string dES_ORIGField;
        
        private string cVE_CTABANField;
        
        private string vCOM_VAGREField;
        
        private string mOD_FACPARField;
        
        private string rUT_IMAGField;
        
        private string cVE_EJECField;
        
        private string aPE_PATEField;
        
        private string aPE_MATEField;
        
        private string cOL_IMPField;
        
        private string lOC_IMPField;
        
        private string rEFE_IMPField;
        
        private string nOM_COVEField;
        
        private string mUN_COVEField;
        
        private string cONV_BANCField;
        
        private string bAJ_DESCField;
        
        private string aTN_IMP2Field;
        
        private string fEC_ALTAField;
        
        private string dAT_ADICField;
        
        private string rUTA_FPPIField;
        
        private string cVE_PROVEField;
        
        public string CVE_IMP {
            get {
                return this.cVE_IMPField;
            }
            set {
                this.cVE_IMPField = value;
            }
        }
        
        public string NOM_IMP {
            get {
                return this.nOM_IMPField;
            }
            set {
                this.nOM_IMPField = value;
            }
        }
        
        public string DIR_IMP {
            get {
                return this.dIR_IMPField;
            }
            set {
                this.dIR_IMPField = value;
            }
        }
        
        public string POB_IMP {
            get {
                return this.pOB_IMPField;
            }
            set {
                this.pOB_IMPField = value;
            }
        }
        
        public string CP_IMP {
            get {
                return this.cP_IMPField;
            }
            set {
                this.cP_IMPField = value;
            }
        }
        
        public string RFC_IMP {
            get {
                return this.rFC_IMPField;
            }
            set {
                this.rFC_IMPField = value;
            }
        }
        
        public string CUR_IMP {
            get {
                return this.cUR_IMPField;
            }
            set {
                this.cUR_IMPField = value;
            }
        }
        
        public string NOI_IMP {
            get {
                return this.nOI_IMPField;
            }
            set {
                this.nOI_IMPField = value;
            }
        }
        
        public string NOE_IMP {
            get {
                return this.nOE_IMPField;
            }
            set {
                this.nOE_IMPField = value;
            }
        }
        
        public string EFE_IMP {
            get {
                return this.eFE_IMPField;
            }
            set {
                this.eFE_IMPField = value;
            }
        }
        
        public string PAI_IMP {
            get {
                return this.pAI_IMPField;
            }
            set {
                this.pAI_IMPField = value;
            }
        }
        
        public string EFE_DESI {
            get {
                return this.eFE_DESIField;
            }
            set {
                this.eFE_DESIField = value;
            }
        }
        
        public string TEL_IMP {
            get {
                return this.tEL_IMPField;
            }
            set {
                this.tEL_IMPField = value;
            }
        }
        
        public string FAX_IMP {
            get {
                return this.fAX_IMPField;
            }
            set {
                this.fAX_IMPField = value;
            }
        }
        
        public string ATN_IMP {
            get {
                return this.aTN_IMPField;
            }
            set {
                this.aTN_IMPField = value;
            }
        }
        
        public string CVE_COMI {
            get {
                return this.cVE_COMIField;
            }
            set {
                this.cVE_COMIField = value;
            }
        }
        
        public string FIR_TRAD {
            get {
                return this.fIR_TRADField;
            }
            set {
                this.fIR_TRADField = value;
            }
        }
        
        public string PUE_FIRM {
            get {
                return this.pUE_FIRMField;
            }
            set {
                this.pUE_FIRMField = value;
            }
        }
        
        public string PAG_ELEC {
            get {
                return this.pAG_ELECField;
            }
            set {
                this.pAG_ELECField = value;
            }
        }
        
        public string COM_ENOM {
            get {
                return this.cOM_ENOMField;
            }
            set {
                this.cOM_ENOMField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string BAJ_IMP {
            get {
                return this.bAJ_IMPField;
            }
            set {
                this.bAJ_IMPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string DES_ORIG {
            get {
                return this.dES_ORIGField;
            }
            set {
                this.dES_ORIGField = value;
            }
        }
        
        public string CVE_CTABAN {
            get {
                return this.cVE_CTABANField;
            }
            set {
                this.cVE_CTABANField = value;
            }
        }
        
        public string VCOM_VAGRE {
            get {
                return this.vCOM_VAGREField;
            }
            set {
                this.vCOM_VAGREField = value;
            }
        }
        
        public string MOD_FACPAR {
            get {
                return this.mOD_FACPARField;
            }
            set {
                this.mOD_FACPARField = value;
            }
        }
        
        public string RUT_IMAG {
            get {
                return this.rUT_IMAGField;
            }
            set {
                this.rUT_IMAGField = value;
            }
        }
        
        public string CVE_EJEC {
            get {
                return this.cVE_EJECField;
            }
            set {
                this.cVE_EJECField = value;
            }
        }
        
        public string APE_PATE {
            get {
                return this.aPE_PATEField;
            }
            set {
                this.aPE_PATEField = value;
            }
        }
        
        public string APE_MATE {
            get {
                return this.aPE_MATEField;
            }
            set {
                this.aPE_MATEField = value;
            }
        }
        
        public string COL_IMP {
            get {
                return this.cOL_IMPField;
            }
            set {
                this.cOL_IMPField = value;
            }
        }
        
        public string LOC_IMP {
            get {
                return this.lOC_IMPField;
            }
            set {
                this.lOC_IMPField = value;
            }
        }
        
        public string REFE_IMP {
            get {
                return this.rEFE_IMPField;
            }
            set {
                this.rEFE_IMPField = value;
            }
        }
        
        public string NOM_COVE {
            get {
                return this.nOM_COVEField;
            }
            set {
                this.nOM_COVEField = value;
            }
        }
        
        public string MUN_COVE {
            get {
                return this.mUN_COVEField;
            }
            set {
                this.mUN_COVEField = value;
            }
        }
        
        public string CONV_BANC {
            get {
                return this.cONV_BANCField;
            }
            set {
                this.cONV_BANCField = value;
            }
        }
        
        public string BAJ_DESC {
            get {
                return this.bAJ_DESCField;
            }
            set {
                this.bAJ_DESCField = value;
            }
        }
        
        public string ATN_IMP2 {
            get {
                return this.aTN_IMP2Field;
            }
            set {
                this.aTN_IMP2Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_ALTA {
            get {
                return this.fEC_ALTAField;
            }
            set {
                this.fEC_ALTAField = value;
            }
        }
        
        public string DAT_ADIC {
            get {
                return this.dAT_ADICField;
            }
            set {
                this.dAT_ADICField = value;
            }
        }
        
        public string RUTA_FPPI {
            get {
                return this.rUTA_FPPIField;
            }
            set {
                this.rUTA_FPPIField = value;
            }
        }
        
        public string CVE_PROVE {
            get {
                return this.cVE_PROVEField;
            }
            set {
                this.cVE_PROVEField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_CLISFIJ {
        
        private CTRAC_CLISFIJRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public CTRAC_CLISFIJRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_CLISFIJRenglon {
        
        private string cVE_IMPOField;
        
        private string cVE_CFGField;
        
        private string vAL_CFGField;
        
        public string CVE_IMPO {
            get {
                return this.cVE_IMPOField;
            }
            set {
                this.cVE_IMPOField = value;
            }
        }
        
        public string CVE_CFG {
            get {
                return this.cVE_CFGField;
            }
            set {
                this.cVE_CFGField = value;
            }
        }
        
        public string VAL_CFG {
            get {
                return this.vAL_CFGField;
            }
            set {
                this.vAL_CFGField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_DESTIN {
        
        private CTRAC_DESTINRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public CTRAC_DESTINRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_DESTINRenglon {
        
        private string cVE_PROField;
        
        private string nOM_PROField;
        
        private string dIR_PROField;
        
        private string pOB_PROField;
        
        private string zIP_PROField;
        
        private string tAX_PROField;
        
        private string pAI_PROField;
        
        private string cTA_PROField;
        
        private string eFE_PROField;
        
        private string nOI_PROField;
        
        private string nOE_PROField;
        
        private string vIN_PROField;
        
        private string eFE_DESPField;
        
        private string tEL_PROField;
        
        private string cVE_PROCField;
        
        private string fEC_BAJAField;
        
        private string iNT_PROField;
        
        private string eXP_CONFField;
        
        private string aPE_PATEField;
        
        private string aPE_MATEField;
        
        private string cOL_PROField;
        
        private string lOC_PROField;
        
        private string rEFE_PROField;
        
        private string nOM_COVEField;
        
        private string mUN_COVEField;
        
        private string mAIL_COVEField;
        
        private string eFE_COVEField;
        
        public string CVE_PRO {
            get {
                return this.cVE_PROField;
            }
            set {
                this.cVE_PROField = value;
            }
        }
        
        public string NOM_PRO {
            get {
                return this.nOM_PROField;
            }
            set {
                this.nOM_PROField = value;
            }
        }
        
        public string DIR_PRO {
            get {
                return this.dIR_PROField;
            }
            set {
                this.dIR_PROField = value;
            }
        }
        
        public string POB_PRO {
            get {
                return this.pOB_PROField;
            }
            set {
                this.pOB_PROField = value;
            }
        }
        
        public string ZIP_PRO {
            get {
                return this.zIP_PROField;
            }
            set {
                this.zIP_PROField = value;
            }
        }
        
        public string TAX_PRO {
            get {
                return this.tAX_PROField;
            }
            set {
                this.tAX_PROField = value;
            }
        }
        
        public string PAI_PRO {
            get {
                return this.pAI_PROField;
            }
            set {
                this.pAI_PROField = value;
            }
        }
        
        public string CTA_PRO {
            get {
                return this.cTA_PROField;
            }
            set {
                this.cTA_PROField = value;
            }
        }
        
        public string EFE_PRO {
            get {
                return this.eFE_PROField;
            }
            set {
                this.eFE_PROField = value;
            }
        }
        
        public string NOI_PRO {
            get {
                return this.nOI_PROField;
            }
            set {
                this.nOI_PROField = value;
            }
        }
        
        public string NOE_PRO {
            get {
                return this.nOE_PROField;
            }
            set {
                this.nOE_PROField = value;
            }
        }
        
        public string VIN_PRO {
            get {
                return this.vIN_PROField;
            }
            set {
                this.vIN_PROField = value;
            }
        }
        
        public string EFE_DESP {
            get {
                return this.eFE_DESPField;
            }
            set {
                this.eFE_DESPField = value;
            }
        }
        
        public string TEL_PRO {
            get {
                return this.tEL_PROField;
            }
            set {
                this.tEL_PROField = value;
            }
        }
        
        public string CVE_PROC {
            get {
                return this.cVE_PROCField;
            }
            set {
                this.cVE_PROCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_BAJA {
            get {
                return this.fEC_BAJAField;
            }
            set {
                this.fEC_BAJAField = value;
            }
        }
        
        public string INT_PRO {
            get {
                return this.iNT_PROField;
            }
            set {
                this.iNT_PROField = value;
            }
        }
        
        public string EXP_CONF {
            get {
                return this.eXP_CONFField;
            }
            set {
                this.eXP_CONFField = value;
            }
        }
        
        public string APE_PATE {
            get {
                return this.aPE_PATEField;
            }
            set {
                this.aPE_PATEField = value;
            }
        }
        
        public string APE_MATE {
            get {
                return this.aPE_MATEField;
            }
            set {
                this.aPE_MATEField = value;
            }
        }
        
        public string COL_PRO {
            get {
                return this.cOL_PROField;
            }
            set {
                this.cOL_PROField = value;
            }
        }
        
        public string LOC_PRO {
            get {
                return this.lOC_PROField;
            }
            set {
                this.lOC_PROField = value;
            }
        }
        
        public string REFE_PRO {
            get {
                return this.rEFE_PROField;
            }
            set {
                this.rEFE_PROField = value;
            }
        }
        
        public string NOM_COVE {
            get {
                return this.nOM_COVEField;
            }
            set {
                this.nOM_COVEField = value;
            }
        }
        
        public string MUN_COVE {
            get {
                return this.mUN_COVEField;
            }
            set {
                this.mUN_COVEField = value;
            }
        }
        
        public string MAIL_COVE {
            get {
                return this.mAIL_COVEField;
            }
            set {
                this.mAIL_COVEField = value;
            }
        }
        
        public string EFE_COVE {
            get {
                return this.eFE_COVEField;
            }
            set {
                this.eFE_COVEField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_PROVED {
        
        private CTRAC_PROVEDRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public CTRAC_PROVEDRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_PROVEDRenglon {
        
        private string cVE_PROField;
        
        private string nOM_PROField;
        
        private string dIR_PROField;
        
        private string pOB_PROField;
        
        private string zIP_PROField;
        
        private string tAX_PROField;
        
        private string pAI_PROField;
        
        private string cTA_PROField;
        
        private string eFE_PROField;
        
        private string nOI_PROField;
        
        private string nOE_PROField;
        
        private string vIN_PROField;
        
        private string eFE_DESPField;
        
        private string tEL_PROField;
        
        private string aFE_PRECField;
        
        private string cVE_PROCField;
        
        private string fEC_BAJAField;
        
        private string iNT_PROField;
        
        private string eXP_CONFField;
        
        private string aPE_PATEField;
        
        private string aPE_MATEField;
        
        private string cOL_PROField;
        
        private string lOC_PROField;
        
        private string rEFE_PROField;
        
        private string nOM_COVEField;
        
        private string mUN_COVEField;
        
        private string mAIL_COVEField;
        
        private string rUTA_USPPIField;
        
        private string tIP_OPERField;
        
        private string eFE_COVEField;
        
        public string CVE_PRO {
            get {
                return this.cVE_PROField;
            }
            set {
                this.cVE_PROField = value;
            }
        }
        
        public string NOM_PRO {
            get {
                return this.nOM_PROField;
            }
            set {
                this.nOM_PROField = value;
            }
        }
        
        public string DIR_PRO {
            get {
                return this.dIR_PROField;
            }
            set {
                this.dIR_PROField = value;
            }
        }
        
        public string POB_PRO {
            get {
                return this.pOB_PROField;
            }
            set {
                this.pOB_PROField = value;
            }
        }
        
        public string ZIP_PRO {
            get {
                return this.zIP_PROField;
            }
            set {
                this.zIP_PROField = value;
            }
        }
        
        public string TAX_PRO {
            get {
                return this.tAX_PROField;
            }
            set {
                this.tAX_PROField = value;
            }
        }
        
        public string PAI_PRO {
            get {
                return this.pAI_PROField;
            }
            set {
                this.pAI_PROField = value;
            }
        }
        
        public string CTA_PRO {
            get {
                return this.cTA_PROField;
            }
            set {
                this.cTA_PROField = value;
            }
        }
        
        public string EFE_PRO {
            get {
                return this.eFE_PROField;
            }
            set {
                this.eFE_PROField = value;
            }
        }
        
        public string NOI_PRO {
            get {
                return this.nOI_PROField;
            }
            set {
                this.nOI_PROField = value;
            }
        }
        
        public string NOE_PRO {
            get {
                return this.nOE_PROField;
            }
            set {
                this.nOE_PROField = value;
            }
        }
        
        public string VIN_PRO {
            get {
                return this.vIN_PROField;
            }
            set {
                this.vIN_PROField = value;
            }
        }
        
        public string EFE_DESP {
            get {
                return this.eFE_DESPField;
            }
            set {
                this.eFE_DESPField = value;
            }
        }
        
        public string TEL_PRO {
            get {
                return this.tEL_PROField;
            }
            set {
                this.tEL_PROField = value;
            }
        }
        
        public string AFE_PREC {
            get {
                return this.aFE_PRECField;
            }
            set {
                this.aFE_PRECField = value;
            }
        }
        
        public string CVE_PROC {
            get {
                return this.cVE_PROCField;
            }
            set {
                this.cVE_PROCField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_BAJA {
            get {
                return this.fEC_BAJAField;
            }
            set {
                this.fEC_BAJAField = value;
            }
        }
        
        public string INT_PRO {
            get {
                return this.iNT_PROField;
            }
            set {
                this.iNT_PROField = value;
            }
        }
        
        public string EXP_CONF {
            get {
                return this.eXP_CONFField;
            }
            set {
                this.eXP_CONFField = value;
            }
        }
        
        public string APE_PATE {
            get {
                return this.aPE_PATEField;
            }
            set {
                this.aPE_PATEField = value;
            }
        }
        
        public string APE_MATE {
            get {
                return this.aPE_MATEField;
            }
            set {
                this.aPE_MATEField = value;
            }
        }
        
        public string COL_PRO {
            get {
                return this.cOL_PROField;
            }
            set {
                this.cOL_PROField = value;
            }
        }
        
        public string LOC_PRO {
            get {
                return this.lOC_PROField;
            }
            set {
                this.lOC_PROField = value;
            }
        }
        
        public string REFE_PRO {
            get {
                return this.rEFE_PROField;
            }
            set {
                this.rEFE_PROField = value;
            }
        }
        
        public string NOM_COVE {
            get {
                return this.nOM_COVEField;
            }
            set {
                this.nOM_COVEField = value;
            }
        }
        
        public string MUN_COVE {
            get {
                return this.mUN_COVEField;
            }
            set {
                this.mUN_COVEField = value;
            }
        }
        
        public string MAIL_COVE {
            get {
                return this.mAIL_COVEField;
            }
            set {
                this.mAIL_COVEField = value;
            }
        }
        
        public string RUTA_USPPI {
            get {
                return this.rUTA_USPPIField;
            }
            set {
                this.rUTA_USPPIField = value;
            }
        }
        
        public string TIP_OPER {
            get {
                return this.tIP_OPERField;
            }
            set {
                this.tIP_OPERField = value;
            }
        }
        
        public string EFE_COVE {
            get {
                return this.eFE_COVEField;
            }
            set {
                this.eFE_COVEField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_TRANSP {
        
        private CTRAC_TRANSPRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public CTRAC_TRANSPRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAC_TRANSPRenglon {
        
        private string cVE_TRANField;
        
        private string nOM_TRANField;
        
        private string rFC_TRANField;
        
        private string rEG_TRANField;
        
        private string nOM_REPRField;
        
        private string rFC_REPRField;
        
        private string cUR_TRANField;
        
        private string pAI_TRANField;
        
        private string dOM_TRAField;
        
        private string rAZ_SOCField;
        
        private string tIP_TRANField;
        
        private string cVE_BENEFIField;
        
        private string fEC_BAJAField;
        
        public string CVE_TRAN {
            get {
                return this.cVE_TRANField;
            }
            set {
                this.cVE_TRANField = value;
            }
        }
        
        public string NOM_TRAN {
            get {
                return this.nOM_TRANField;
            }
            set {
                this.nOM_TRANField = value;
            }
        }
        
        public string RFC_TRAN {
            get {
                return this.rFC_TRANField;
            }
            set {
                this.rFC_TRANField = value;
            }
        }
        
        public string REG_TRAN {
            get {
                return this.rEG_TRANField;
            }
            set {
                this.rEG_TRANField = value;
            }
        }
        
        public string NOM_REPR {
            get {
                return this.nOM_REPRField;
            }
            set {
                this.nOM_REPRField = value;
            }
        }
        
        public string RFC_REPR {
            get {
                return this.rFC_REPRField;
            }
            set {
                this.rFC_REPRField = value;
            }
        }
        
        public string CUR_TRAN {
            get {
                return this.cUR_TRANField;
            }
            set {
                this.cUR_TRANField = value;
            }
        }
        
        public string PAI_TRAN {
            get {
                return this.pAI_TRANField;
            }
            set {
                this.pAI_TRANField = value;
            }
        }
        
        public string DOM_TRA {
            get {
                return this.dOM_TRAField;
            }
            set {
                this.dOM_TRAField = value;
            }
        }
        
        public string RAZ_SOC {
            get {
                return this.rAZ_SOCField;
            }
            set {
                this.rAZ_SOCField = value;
            }
        }
        
        public string TIP_TRAN {
            get {
                return this.tIP_TRANField;
            }
            set {
                this.tIP_TRANField = value;
            }
        }
        
        public string CVE_BENEFI {
            get {
                return this.cVE_BENEFIField;
            }
            set {
                this.cVE_BENEFIField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_BAJA {
            get {
                return this.fEC_BAJAField;
            }
            set {
                this.fEC_BAJAField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAO_EMBAR2 {
        
        private CTRAO_EMBAR2Renglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public CTRAO_EMBAR2Renglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAO_EMBAR2Renglon {
        
        private string nUM_REFEField;
        
        private string cVE_EJECField;
        
        private string tRANSPORTAField;
        
        private string tERMINALField;
        
        private string fECHAField;
        
        private string tIPOField;
        
        private string rEALIZOField;
        
        private string mASTERField;
        
        private string dET_MASTERField;
        
        private string tIP_CARGAField;
        
        private string sELLO_ORIGField;
        
        private string aLMACENField;
        
        private string dIM_CARGAField;
        
        private string aVERIASField;
        
        private string tIP_EMBAField;
        
        private string fEC_PROGField;
        
        private string tIP_REVField;
        
        private string fEC_PROG2Field;
        
        private string fEC_INI2Field;
        
        private string fEC_FIN2Field;
        
        private string hOR_INI2Field;
        
        private string hOR_FIN2Field;
        
        private string fEC_RECOField;
        
        private string nUM_FACTField;
        
        private string fEC_FACTField;
        
        private string iNS_ESPEField;
        
        private string fEC_PROG1Field;
        
        private string pAI_GUIAField;
        
        private string oBS_ETAPASField;
        
        private string uSU_ARECTField;
        
        private string rEFACField;
        
        private string cVE_OFNAField;
        
        private string iNST_FACField;
        
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        public string CVE_EJEC {
            get {
                return this.cVE_EJECField;
            }
            set {
                this.cVE_EJECField = value;
            }
        }
        
        public string TRANSPORTA {
            get {
                return this.tRANSPORTAField;
            }
            set {
                this.tRANSPORTAField = value;
            }
        }
        
        public string TERMINAL {
            get {
                return this.tERMINALField;
            }
            set {
                this.tERMINALField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FECHA {
            get {
                return this.fECHAField;
            }
            set {
                this.fECHAField = value;
            }
        }
        
        public string TIPO {
            get {
                return this.tIPOField;
            }
            set {
                this.tIPOField = value;
            }
        }
        
        public string REALIZO {
            get {
                return this.rEALIZOField;
            }
            set {
                this.rEALIZOField = value;
            }
        }
        
        public string MASTER {
            get {
                return this.mASTERField;
            }
            set {
                this.mASTERField = value;
            }
        }
        
        public string DET_MASTER {
            get {
                return this.dET_MASTERField;
            }
            set {
                this.dET_MASTERField = value;
            }
        }
        
        public string TIP_CARGA {
            get {
                return this.tIP_CARGAField;
            }
            set {
                this.tIP_CARGAField = value;
            }
        }
        
        public string SELLO_ORIG {
            get {
                return this.sELLO_ORIGField;
            }
            set {
                this.sELLO_ORIGField = value;
            }
        }
        
        public string ALMACEN {
            get {
                return this.aLMACENField;
            }
            set {
                this.aLMACENField = value;
            }
        }
        
        public string DIM_CARGA {
            get {
                return this.dIM_CARGAField;
            }
            set {
                this.dIM_CARGAField = value;
            }
        }
        
        public string AVERIAS {
            get {
                return this.aVERIASField;
            }
            set {
                this.aVERIASField = value;
            }
        }
        
        public string TIP_EMBA {
            get {
                return this.tIP_EMBAField;
            }
            set {
                this.tIP_EMBAField = value;
            }
        }
        
        public string FEC_PROG {
            get {
                return this.fEC_PROGField;
            }
            set {
                this.fEC_PROGField = value;
            }
        }
        
        public string TIP_REV {
            get {
                return this.tIP_REVField;
            }
            set {
                this.tIP_REVField = value;
            }
        }
        
        public string FEC_PROG2 {
            get {
                return this.fEC_PROG2Field;
            }
            set {
                this.fEC_PROG2Field = value;
            }
        }
        
        public string FEC_INI2 {
            get {
                return this.fEC_INI2Field;
            }
            set {
                this.fEC_INI2Field = value;
            }
        }
        
        public string FEC_FIN2 {
            get {
                return this.fEC_FIN2Field;
            }
            set {
                this.fEC_FIN2Field = value;
            }
        }
        
        public string HOR_INI2 {
            get {
                return this.hOR_INI2Field;
            }
            set {
                this.hOR_INI2Field = value;
            }
        }
        
        public string HOR_FIN2 {
            get {
                return this.hOR_FIN2Field;
            }
            set {
                this.hOR_FIN2Field = value;
            }
        }
        
        public string FEC_RECO {
            get {
                return this.fEC_RECOField;
            }
            set {
                this.fEC_RECOField = value;
            }
        }
        
        public string NUM_FACT {
            get {
                return this.nUM_FACTField;
            }
            set {
                this.nUM_FACTField = value;
            }
        }
        
        public string FEC_FACT {
            get {
                return this.fEC_FACTField;
            }
            set {
                this.fEC_FACTField = value;
            }
        }
        
        public string INS_ESPE {
            get {
                return this.iNS_ESPEField;
            }
            set {
                this.iNS_ESPEField = value;
            }
        }
        
        public string FEC_PROG1 {
            get {
                return this.fEC_PROG1Field;
            }
            set {
                this.fEC_PROG1Field = value;
            }
        }
        
        public string PAI_GUIA {
            get {
                return this.pAI_GUIAField;
            }
            set {
                this.pAI_GUIAField = value;
            }
        }
        
        public string OBS_ETAPAS {
            get {
                return this.oBS_ETAPASField;
            }
            set {
                this.oBS_ETAPASField = value;
            }
        }
        
        public string USU_ARECT {
            get {
                return this.uSU_ARECTField;
            }
            set {
                this.uSU_ARECTField = value;
            }
        }
        
        public string REFAC {
            get {
                return this.rEFACField;
            }
            set {
                this.rEFACField = value;
            }
        }
        
        public string CVE_OFNA {
            get {
                return this.cVE_OFNAField;
            }
            set {
                this.cVE_OFNAField = value;
            }
        }
        
        public string INST_FAC {
            get {
                return this.iNST_FACField;
            }
            set {
                this.iNST_FACField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThrough()]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.Serializable()]
    public class CTRAO_FACGUI {
        
        private CTRAO_FACGUIRenglon[] renglonField;
        
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public CTRAO_FACGUIRenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
                this.renglonField = value;
            }
        }
    }
}
