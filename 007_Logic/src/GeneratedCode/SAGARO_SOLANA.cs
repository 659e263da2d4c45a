namespace SupplyTrack.Objects.WSV2.CASASystem {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAGARO_SOLANA {
        
        private SAGARO_SOLANARenglon[] renglonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAGARO_SOLANARenglon[] renglon {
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
    public partial class SAGARO_SOLANARenglon {
        
        private string nUM_REFEField;
        
        private string nUM_PARTField;
        
        private string cONS_SOLField;
        
        private string eSPECIEField;
        
        private string tIP_TEJIDOField;
        
        private string cVE_ANALISISField;
        
        private string iMP_PAGOField;
        
        private string fEC_MUESTRField;
        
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
        public string CONS_SOL {
            get {
                return this.cONS_SOLField;
            }
            set {
                this.cONS_SOLField = value;
            }
        }
        
        /// <remarks/>
        public string ESPECIE {
            get {
                return this.eSPECIEField;
            }
            set {
                this.eSPECIEField = value;
            }
        }
        
        /// <remarks/>
        public string TIP_TEJIDO {
            get {
                return this.tIP_TEJIDOField;
            }
            set {
                this.tIP_TEJIDOField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_ANALISIS {
            get {
                return this.cVE_ANALISISField;
            }
            set {
                this.cVE_ANALISISField = value;
            }
        }
        
        /// <remarks/>
        public string IMP_PAGO {
            get {
                return this.iMP_PAGOField;
            }
            set {
                this.iMP_PAGOField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_MUESTR {
            get {
                return this.fEC_MUESTRField;
            }
            set {
                this.fEC_MUESTRField = value;
            }
        }
    }
}
