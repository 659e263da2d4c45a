namespace SupplyTrack.Objects.WSV2.CASASystem {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAGARO_MERCA {
        
        private SAGARO_MERCARenglon[] renglonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAGARO_MERCARenglon[] renglon {
            get {
                return this.renglonField;
            }
            set {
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
    public partial class SAGARO_MERCARenglon {
        
        private string nUM_REFEField;
        
        private string nUM_PARTField;
        
        private string fRACCIONField;
        
        private string uNI_TARIField;
        
        private string cAN_TARIField;
        
        private string rEQ_SAN1Field;
        
        private string rEQ_SAN2Field;
        
        private string nUM_RTIField;
        
        private string pREC_UNIField;
        
        private string cANT_AUTField;
        
        private string pLANTA1Field;
        
        private string pLANTA2Field;
        
        private string dES_FRACField;
        
        private string pAI_ORIGField;
        
        private string pAI_PROCField;
        
        private string tIPO_REQSANField;
        
        private string uNI_AUTField;
        
        private string cONS_FRACField;
        
        private string cLASIFIIField;
        
        private string tIP_LABOField;
        
        private string cVE_LABOField;
        
        private string lAB_OFICField;
        
        private string uSO_PRODField;
        
        private string vAR_PRODField;
        
        private string cAN_MUESTRASField;
        
        private string rEQ_FACTURField;
        
        private string fEC_PAGOField;
        
        private string mON_PAGOField;
        
        private string nUM_CIEField;
        
        private string cLASIFField;
        
        private string nUM_CNTAField;
        
        private string nUM_PLAUTField;
        
        private string cERT_SANField;
        
        private string nUM_CARField;
        
        private string mOD_GENField;
        
        private string cVE_USOField;
        
        private string cERT_SAN2Field;
        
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
        public string UNI_TARI {
            get {
                return this.uNI_TARIField;
            }
            set {
                this.uNI_TARIField = value;
            }
        }
        
        /// <remarks/>
        public string CAN_TARI {
            get {
                return this.cAN_TARIField;
            }
            set {
                this.cAN_TARIField = value;
            }
        }
        
        /// <remarks/>
        public string REQ_SAN1 {
            get {
                return this.rEQ_SAN1Field;
            }
            set {
                this.rEQ_SAN1Field = value;
            }
        }
        
        /// <remarks/>
        public string REQ_SAN2 {
            get {
                return this.rEQ_SAN2Field;
            }
            set {
                this.rEQ_SAN2Field = value;
            }
        }
        
        /// <remarks/>
        public string NUM_RTI {
            get {
                return this.nUM_RTIField;
            }
            set {
                this.nUM_RTIField = value;
            }
        }
        
        /// <remarks/>
        public string PREC_UNI {
            get {
                return this.pREC_UNIField;
            }
            set {
                this.pREC_UNIField = value;
            }
        }
        
        /// <remarks/>
        public string CANT_AUT {
            get {
                return this.cANT_AUTField;
            }
            set {
                this.cANT_AUTField = value;
            }
        }
        
        /// <remarks/>
        public string PLANTA1 {
            get {
                return this.pLANTA1Field;
            }
            set {
                this.pLANTA1Field = value;
            }
        }
        
        /// <remarks/>
        public string PLANTA2 {
            get {
                return this.pLANTA2Field;
            }
            set {
                this.pLANTA2Field = value;
            }
        }
        
        /// <remarks/>
        public string DES_FRAC {
            get {
                return this.dES_FRACField;
            }
            set {
                this.dES_FRACField = value;
            }
        }
        
        /// <remarks/>
        public string PAI_ORIG {
            get {
                return this.pAI_ORIGField;
            }
            set {
                this.pAI_ORIGField = value;
            }
        }
        
        /// <remarks/>
        public string PAI_PROC {
            get {
                return this.pAI_PROCField;
            }
            set {
                this.pAI_PROCField = value;
            }
        }
        
        /// <remarks/>
        public string TIPO_REQSAN {
            get {
                return this.tIPO_REQSANField;
            }
            set {
                this.tIPO_REQSANField = value;
            }
        }
        
        /// <remarks/>
        public string UNI_AUT {
            get {
                return this.uNI_AUTField;
            }
            set {
                this.uNI_AUTField = value;
            }
        }
        
        /// <remarks/>
        public string CONS_FRAC {
            get {
                return this.cONS_FRACField;
            }
            set {
                this.cONS_FRACField = value;
            }
        }
        
        /// <remarks/>
        public string CLASIFII {
            get {
                return this.cLASIFIIField;
            }
            set {
                this.cLASIFIIField = value;
            }
        }
        
        /// <remarks/>
        public string TIP_LABO {
            get {
                return this.tIP_LABOField;
            }
            set {
                this.tIP_LABOField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_LABO {
            get {
                return this.cVE_LABOField;
            }
            set {
                this.cVE_LABOField = value;
            }
        }
        
        /// <remarks/>
        public string LAB_OFIC {
            get {
                return this.lAB_OFICField;
            }
            set {
                this.lAB_OFICField = value;
            }
        }
        
        /// <remarks/>
        public string USO_PROD {
            get {
                return this.uSO_PRODField;
            }
            set {
                this.uSO_PRODField = value;
            }
        }
        
        /// <remarks/>
        public string VAR_PROD {
            get {
                return this.vAR_PRODField;
            }
            set {
                this.vAR_PRODField = value;
            }
        }
        
        /// <remarks/>
        public string CAN_MUESTRAS {
            get {
                return this.cAN_MUESTRASField;
            }
            set {
                this.cAN_MUESTRASField = value;
            }
        }
        
        /// <remarks/>
        public string REQ_FACTUR {
            get {
                return this.rEQ_FACTURField;
            }
            set {
                this.rEQ_FACTURField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_PAGO {
            get {
                return this.fEC_PAGOField;
            }
            set {
                this.fEC_PAGOField = value;
            }
        }
        
        /// <remarks/>
        public string MON_PAGO {
            get {
                return this.mON_PAGOField;
            }
            set {
                this.mON_PAGOField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_CIE {
            get {
                return this.nUM_CIEField;
            }
            set {
                this.nUM_CIEField = value;
            }
        }
        
        /// <remarks/>
        public string CLASIF {
            get {
                return this.cLASIFField;
            }
            set {
                this.cLASIFField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_CNTA {
            get {
                return this.nUM_CNTAField;
            }
            set {
                this.nUM_CNTAField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_PLAUT {
            get {
                return this.nUM_PLAUTField;
            }
            set {
                this.nUM_PLAUTField = value;
            }
        }
        
        /// <remarks/>
        public string CERT_SAN {
            get {
                return this.cERT_SANField;
            }
            set {
                this.cERT_SANField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_CAR {
            get {
                return this.nUM_CARField;
            }
            set {
                this.nUM_CARField = value;
            }
        }
        
        /// <remarks/>
        public string MOD_GEN {
            get {
                return this.mOD_GENField;
            }
            set {
                this.mOD_GENField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_USO {
            get {
                return this.cVE_USOField;
            }
            set {
                this.cVE_USOField = value;
            }
        }
        
        /// <remarks/>
        public string CERT_SAN2 {
            get {
                return this.cERT_SAN2Field;
            }
            set {
                this.cERT_SAN2Field = value;
            }
        }
    }
}
