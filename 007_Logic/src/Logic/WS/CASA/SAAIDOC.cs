using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SAAIC_REPRESRenglon {
        
        private string cVE_REPField;
        
        private string nOM_REPField;
        
        private string rFC_REPField;
        
        private string cUR_REPField;
        
        private string nUM_FIRMField;
        
        private string tIP_REPREField;
        
        private string rUTA_ARCHVALField;
        
        private string cVE_ARCHVALField;
        
        private string cER_FIRMField;
        
        private string rUTA_ARCHCERField;
        
        private string iMAG_FIRField;
        
        private string aRCH_CERTField;
        
        private string aRCH_KEYField;
        
        private string bAJ_REPRField;
        
        private string bAJ_DESCField;
        
        private string cVE_CIECField;
        
        private string uSR_VUField;
        
        private string pASS_VUField;
        
        private string cORR_COVEField;
        
        private string fEC_VIGField;
        
        private string uSER_AVCField;
        
        private string pASS_AVCField;
        
        private string tOKEN_AVCField;
        
        private string aVC_VIGField;
        
        /// <remarks/>
        public string CVE_REP {
            get {
                return this.cVE_REPField;
            }
            set {
                this.cVE_REPField = value;
            }
        }
        
        /// <remarks/>
        public string NOM_REP {
            get {
                return this.nOM_REPField;
            }
            set {
                this.nOM_REPField = value;
            }
        }
        
        /// <remarks/>
        public string RFC_REP {
            get {
                return this.rFC_REPField;
            }
            set {
                this.rFC_REPField = value;
            }
        }
        
        /// <remarks/>
        public string CUR_REP {
            get {
                return this.cUR_REPField;
            }
            set {
                this.cUR_REPField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_FIRM {
            get {
                return this.nUM_FIRMField;
            }
            set {
                this.nUM_FIRMField = value;
            }
        }
        
        /// <remarks/>
        public string TIP_REPRE {
            get {
                return this.tIP_REPREField;
            }
            set {
                this.tIP_REPREField = value;
            }
        }
        
        /// <remarks/>
        public string RUTA_ARCHVAL {
            get {
                return this.rUTA_ARCHVALField;
            }
            set {
                this.rUTA_ARCHVALField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_ARCHVAL {
            get {
                return this.cVE_ARCHVALField;
            }
            set {
                this.cVE_ARCHVALField = value;
            }
        }
        
        /// <remarks/>
        public string CER_FIRM {
            get {
                return this.cER_FIRMField;
            }
            set {
                this.cER_FIRMField = value;
            }
        }
        
        /// <remarks/>
        public string RUTA_ARCHCER {
            get {
                return this.rUTA_ARCHCERField;
            }
            set {
                this.rUTA_ARCHCERField = value;
            }
        }
        
        /// <remarks/>
        public string IMAG_FIR {
            get {
                return this.iMAG_FIRField;
            }
            set {
                this.iMAG_FIRField = value;
            }
        }
        
        /// <remarks/>
        public string ARCH_CERT {
            get {
                return this.aRCH_CERTField;
            }
            set {
                this.aRCH_CERTField = value;
            }
        }
        
        /// <remarks/>
        public string ARCH_KEY {
            get {
                return this.aRCH_KEYField;
            }
            set {
                this.aRCH_KEYField = value;
            }
        }
        
        /// <remarks/>
        public string BAJ_REPR {
            get {
                return this.bAJ_REPRField;
            }
            set {
                this.bAJ_REPRField = value;
            }
        }
        
        /// <remarks/>
        public string BAJ_DESC {
            get {
                return this.bAJ_DESCField;
            }
            set {
                this.bAJ_DESCField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_CIEC {
            get {
                return this.cVE_CIECField;
            }
            set {
                this.cVE_CIECField = value;
            }
        }
        
        /// <remarks/>
        public string USR_VU {
            get {
                return this.uSR_VUField;
            }
            set {
                this.uSR_VUField = value;
            }
        }
        
        /// <remarks/>
        public string PASS_VU {
            get {
                return this.pASS_VUField;
            }
            set {
                this.pASS_VUField = value;
            }
        }
        
        /// <remarks/>
        public string CORR_COVE {
            get {
                return this.cORR_COVEField;
            }
            set {
                this.cORR_COVEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_VIG {
            get {
                return this.fEC_VIGField;
            }
            set {
                this.fEC_VIGField = value;
            }
        }
        
        /// <remarks/>
        public string USER_AVC {
            get {
                return this.uSER_AVCField;
            }
            set {
                this.uSER_AVCField = value;
            }
        }
        
        /// <remarks/>
        public string PASS_AVC {
            get {
                return this.pASS_AVCField;
            }
            set {
                this.pASS_AVCField = value;
            }
        }
        
        /// <remarks/>
        public string TOKEN_AVC {
            get {
                return this.tOKEN_AVCField;
            }
            set {
                this.tOKEN_AVCField = value;
            }
        }
        
        /// <remarks/>
        public string AVC_VIG {
            get {
                return this.aVC_VIGField;
            }
            set {
                this.aVC_VIGField = value;
            }
        }
    }


    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SAAIO_303FRA {
        private SAAIO_303FRARenglon[] renglonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_303FRARenglon[] renglon
        {
            get
            {
                return this.renglonField;
            }
            set
            {
                this.renglonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SAAIO_303FRARenglon {
        
        private string nUM_REFEField;
        
        private string nUM_PARTField;
        
        private string fRACCIONField;
        
        private string pAI_DESTField;
        
        private decimal vAL_MERCField;
        
        private decimal mON_IGIField;
        
        private decimal mON_EXENField;
        
        private decimal aRA_TLCNField;
        
        private string mON_TLCNField;
        
        private string oBS_PARTField;
        
        private decimal iMP_LIQUIField;
        
        private string fPA_LIQUIField;
        
        /// <remarks/>
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string NUM_PART {
            get {
                return this.nUM_PARTField;
            }
            set {
                this.nUM_PARTField = value;
            }
        }
        
        /// <remarks/>
        public string FRACCION {
            get {
                return this.fRACCIONField;
            }
            set {
                this.fRACCIONField = value;
            }
        }
        
        /// <remarks/>
        public string PAI_DEST {
            get {
                return this.pAI_DESTField;
            }
            set {
                this.pAI_DESTField = value;
            }
        }
        
        /// <remarks/>
        public decimal VAL_MERC {
            get {
                return this.vAL_MERCField;
            }
            set {
                this.vAL_MERCField = value;
            }
        }
        
        /// <remarks/>
        public decimal MON_IGI {
            get {
                return this.mON_IGIField;
            }
            set {
                this.mON_IGIField = value;
            }
        }
        
        /// <remarks/>
        public decimal MON_EXEN {
            get {
                return this.mON_EXENField;
            }
            set {
                this.mON_EXENField = value;
            }
        }
        
        /// <remarks/>
        public decimal ARA_TLCN {
            get {
                return this.aRA_TLCNField;
            }
            set {
                this.aRA_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public string MON_TLCN {
            get {
                return this.mON_TLCNField;
            }
            set {
                this.mON_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public string OBS_PART {
            get {
                return this.oBS_PARTField;
            }
            set {
                this.oBS_PARTField = value;
            }
        }
        
        /// <remarks/>
        public decimal IMP_LIQUI {
            get {
                return this.iMP_LIQUIField;
            }
            set {
                this.iMP_LIQUIField = value;
            }
        }
        
        /// <remarks/>
        public string FPA_LIQUI {
            get {
                return this.fPA_LIQUIField;
            }
            set {
                this.fPA_LIQUIField = value;
            }
        }
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SAAIO_303PRU {
        private SAAIO_303PRURenglon[] renglonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_303PRURenglon[] renglon
        {
            get
            {
                return this.renglonField;
            }
            set
            {
                this.renglonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SAAIO_303PRURenglon {
        
        private string nUM_REFEField;
        
        private string pED_TLCNField;
        
        private string pRU_SUFIField;
        
        private string pAI_DESTField;
        
        private string pRU_FECHField;
        
        /// <remarks/>
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        /// <remarks/>
        public string PED_TLCN {
            get {
                return this.pED_TLCNField;
            }
            set {
                this.pED_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public string PRU_SUFI {
            get {
                return this.pRU_SUFIField;
            }
            set {
                this.pRU_SUFIField = value;
            }
        }
        
        /// <remarks/>
        public string PAI_DEST {
            get {
                return this.pAI_DESTField;
            }
            set {
                this.pAI_DESTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string PRU_FECH {
            get {
                return this.pRU_FECHField;
            }
            set {
                this.pRU_FECHField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class SAAIO_303TLC {
        private SAAIO_303TLCRenglon[] renglonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAAIO_303TLCRenglon[] renglon
        {
            get
            {
                return this.renglonField;
            }
            set
            {
                this.renglonField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class SAAIO_303TLCRenglon {
        
        private string nUM_REFEField;
        
        private string nUM_PARTField;
        
        private decimal cONS_TLCField;
        
        private string uNI_TLCNField;
        
        private decimal cAN_TLCNField;
        
        private decimal uMT_TLCNField;
        
        private decimal tAS_TLCNField;
        
        private decimal aRA_TLCNField;
        
        private string mON_TLCNField;
        
        private string fRA_TLCNField;
        
        /// <remarks/>
        public string NUM_REFE {
            get {
                return this.nUM_REFEField;
            }
            set {
                this.nUM_REFEField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_PART {
            get {
                return this.nUM_PARTField;
            }
            set {
                this.nUM_PARTField = value;
            }
        }
        
        /// <remarks/>
        public decimal CONS_TLC {
            get {
                return this.cONS_TLCField;
            }
            set {
                this.cONS_TLCField = value;
            }
        }
        
        /// <remarks/>
        public string UNI_TLCN {
            get {
                return this.uNI_TLCNField;
            }
            set {
                this.uNI_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public decimal CAN_TLCN {
            get {
                return this.cAN_TLCNField;
            }
            set {
                this.cAN_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public decimal UMT_TLCN {
            get {
                return this.uMT_TLCNField;
            }
            set {
                this.uMT_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public decimal TAS_TLCN {
            get {
                return this.tAS_TLCNField;
            }
            set {
                this.tAS_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public decimal ARA_TLCN {
            get {
                return this.aRA_TLCNField;
            }
            set {
                this.aRA_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public string MON_TLCN {
            get {
                return this.mON_TLCNField;
            }
            set {
                this.mON_TLCNField = value;
            }
        }
        
        /// <remarks/>
        public string FRA_TLCN {
            get {
                return this.fRA_TLCNField;
            }
            set {
                this.fRA_TLCNField = value;
            }
        }
    }
}
