namespace SupplyTrack.Objects.WSV2.CASASystem {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class SAAIO_VEHFRARenglon {
        
        private string nUM_REFEField;
        
        private decimal nUM_PARTField;
        
        private decimal cONS_VEHIField;
        
        private string vIN_VEHIField;
        
        private string kMT_VEHIField;
        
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
        public decimal NUM_PART {
            get {
                return this.nUM_PARTField;
            }
            set {
                this.nUM_PARTField = value;
            }
        }
        
        /// <remarks/>
        public decimal CONS_VEHI {
            get {
                return this.cONS_VEHIField;
            }
            set {
                this.cONS_VEHIField = value;
            }
        }
        
        /// <remarks/>
        public string VIN_VEHI {
            get {
                return this.vIN_VEHIField;
            }
            set {
                this.vIN_VEHIField = value;
            }
        }
        
        /// <remarks/>
        public string KMT_VEHI {
            get {
                return this.kMT_VEHIField;
            }
            set {
                this.kMT_VEHIField = value;
            }
        }
    }
}
