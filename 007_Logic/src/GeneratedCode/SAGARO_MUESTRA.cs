namespace SupplyTrack.Objects.WSV2.CASASystem {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAGARO_MUESTRA {
        
        private SAGARO_MUESTRARenglon[] renglonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAGARO_MUESTRARenglon[] renglon {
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
    public partial class SAGARO_MUESTRARenglon {
        
        private string nUM_REFEField;
        
        private string nUM_PARTField;
        
        private string cONS_MUESField;
        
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
        
        private string nUM_CNTAField;
        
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
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string CONS_MUES {
            get {
                return this.cONS_MUESField;
            }
            set {
                this.cONS_MUESField = value;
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
        public string NUM_CNTA {
            get {
                return this.nUM_CNTAField;
            }
            set {
                this.nUM_CNTAField = value;
            }
        }
    }
}
