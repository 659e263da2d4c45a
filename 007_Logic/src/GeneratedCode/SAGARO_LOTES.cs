namespace SupplyTrack.Objects.WSV2.CASASystem {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAGARO_LOTES {
        
        private SAGARO_LOTESRenglon[] renglonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAGARO_LOTESRenglon[] renglon {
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
    public partial class SAGARO_LOTESRenglon {
        
        private string nUM_REFEField;
        
        private string nUM_PARTField;
        
        private string nUM_LOTEField;
        
        private string fEC_SAC1Field;
        
        private string fEC_SAC2Field;
        
        private string fEC_EMP1Field;
        
        private string fEC_EMP2Field;
        
        private string fEC_CADField;
        
        private string fEC_ELABField;
        
        private string cLASIFIIField;
        
        private string fEC_CAD2Field;
        
        private string fEC_ELAB2Field;
        
        private string lOTEField;
        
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
        public string NUM_LOTE {
            get {
                return this.nUM_LOTEField;
            }
            set {
                this.nUM_LOTEField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_SAC1 {
            get {
                return this.fEC_SAC1Field;
            }
            set {
                this.fEC_SAC1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_SAC2 {
            get {
                return this.fEC_SAC2Field;
            }
            set {
                this.fEC_SAC2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_EMP1 {
            get {
                return this.fEC_EMP1Field;
            }
            set {
                this.fEC_EMP1Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_EMP2 {
            get {
                return this.fEC_EMP2Field;
            }
            set {
                this.fEC_EMP2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_CAD {
            get {
                return this.fEC_CADField;
            }
            set {
                this.fEC_CADField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_ELAB {
            get {
                return this.fEC_ELABField;
            }
            set {
                this.fEC_ELABField = value;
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
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_CAD2 {
            get {
                return this.fEC_CAD2Field;
            }
            set {
                this.fEC_CAD2Field = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FEC_ELAB2 {
            get {
                return this.fEC_ELAB2Field;
            }
            set {
                this.fEC_ELAB2Field = value;
            }
        }
        
        /// <remarks/>
        public string LOTE {
            get {
                return this.lOTEField;
            }
            set {
                this.lOTEField = value;
            }
        }
    }
}
