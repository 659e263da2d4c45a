namespace SupplyTrack.Objects.WSV2.CASASystem {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public partial class SAGARO_REFER {
        
        private SAGARO_REFERRenglon[] renglonField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("renglon")]
        public SAGARO_REFERRenglon[] renglon {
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
    public partial class SAGARO_REFERRenglon {
        
        private string nUM_REFEField;
        
        private string nUM_PEDIField;
        
        private string cVE_PEDIField;
        
        private string cVE_ADUField;
        
        private string cVE_IMPOField;
        
        private string cVE_PROVField;
        
        private string cVE_DESTField;
        
        private string tIP_CERTField;
        
        private string pTO_VERIField;
        
        private string tIP_TRANField;
        
        private string nUM_MATRField;
        
        private string nUM_VEHIField;
        
        private string fOL_RTIField;
        
        private string fOL_CIField;
        
        private string fOL_DOCField;
        
        private string nOM_TRANSField;
        
        private string nUM_FLEJField;
        
        private string nOM_INSPECField;
        
        private string cOL_IMPOField;
        
        private string mUN_IMPOField;
        
        private string cOL_DESTField;
        
        private string mUN_DESTField;
        
        private string fECHAField;
        
        private string fEC_VIGField;
        
        private string pLANTA_TIFField;
        
        private string pER_PITEXField;
        
        private string nUM_GUIAField;
        
        private string iD_TRANSPField;
        
        private string nUM_OPFITField;
        
        private string cORDON_NTEField;
        
        private string cORDON_CTOField;
        
        private string cORDON_SURField;
        
        private string cORDON_ITSField;
        
        private string cORDON_PENField;
        
        private string nUM_IDTRANSField;
        
        private string iMP_EXPOField;
        
        private string nOM_INSPECIIField;
        
        private string fORMATOField;
        
        private string pATENTEField;
        
        private string nUM_FIRMAField;
        
        private string dES_REFEField;
        
        private string nUM_SECCField;
        
        private string nUM_OISBField;
        
        private string tIP_INSPField;
        
        private string nUM_FIRMAOField;
        
        private string cVE_PREVField;
        
        private string mOD_PAGOField;
        
        private string fOL_RECERField;
        
        private string cVE_VETERField;
        
        private string nUM_UCONField;
        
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
        public string NUM_PEDI {
            get {
                return this.nUM_PEDIField;
            }
            set {
                this.nUM_PEDIField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_PEDI {
            get {
                return this.cVE_PEDIField;
            }
            set {
                this.cVE_PEDIField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_ADU {
            get {
                return this.cVE_ADUField;
            }
            set {
                this.cVE_ADUField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_IMPO {
            get {
                return this.cVE_IMPOField;
            }
            set {
                this.cVE_IMPOField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_PROV {
            get {
                return this.cVE_PROVField;
            }
            set {
                this.cVE_PROVField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_DEST {
            get {
                return this.cVE_DESTField;
            }
            set {
                this.cVE_DESTField = value;
            }
        }
        
        /// <remarks/>
        public string TIP_CERT {
            get {
                return this.tIP_CERTField;
            }
            set {
                this.tIP_CERTField = value;
            }
        }
        
        /// <remarks/>
        public string PTO_VERI {
            get {
                return this.pTO_VERIField;
            }
            set {
                this.pTO_VERIField = value;
            }
        }
        
        /// <remarks/>
        public string TIP_TRAN {
            get {
                return this.tIP_TRANField;
            }
            set {
                this.tIP_TRANField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_MATR {
            get {
                return this.nUM_MATRField;
            }
            set {
                this.nUM_MATRField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_VEHI {
            get {
                return this.nUM_VEHIField;
            }
            set {
                this.nUM_VEHIField = value;
            }
        }
        
        /// <remarks/>
        public string FOL_RTI {
            get {
                return this.fOL_RTIField;
            }
            set {
                this.fOL_RTIField = value;
            }
        }
        
        /// <remarks/>
        public string FOL_CI {
            get {
                return this.fOL_CIField;
            }
            set {
                this.fOL_CIField = value;
            }
        }
        
        /// <remarks/>
        public string FOL_DOC {
            get {
                return this.fOL_DOCField;
            }
            set {
                this.fOL_DOCField = value;
            }
        }
        
        /// <remarks/>
        public string NOM_TRANS {
            get {
                return this.nOM_TRANSField;
            }
            set {
                this.nOM_TRANSField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_FLEJ {
            get {
                return this.nUM_FLEJField;
            }
            set {
                this.nUM_FLEJField = value;
            }
        }
        
        /// <remarks/>
        public string NOM_INSPEC {
            get {
                return this.nOM_INSPECField;
            }
            set {
                this.nOM_INSPECField = value;
            }
        }
        
        /// <remarks/>
        public string COL_IMPO {
            get {
                return this.cOL_IMPOField;
            }
            set {
                this.cOL_IMPOField = value;
            }
        }
        
        /// <remarks/>
        public string MUN_IMPO {
            get {
                return this.mUN_IMPOField;
            }
            set {
                this.mUN_IMPOField = value;
            }
        }
        
        /// <remarks/>
        public string COL_DEST {
            get {
                return this.cOL_DESTField;
            }
            set {
                this.cOL_DESTField = value;
            }
        }
        
        /// <remarks/>
        public string MUN_DEST {
            get {
                return this.mUN_DESTField;
            }
            set {
                this.mUN_DESTField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
        public string FECHA {
            get {
                return this.fECHAField;
            }
            set {
                this.fECHAField = value;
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
        public string PLANTA_TIF {
            get {
                return this.pLANTA_TIFField;
            }
            set {
                this.pLANTA_TIFField = value;
            }
        }
        
        /// <remarks/>
        public string PER_PITEX {
            get {
                return this.pER_PITEXField;
            }
            set {
                this.pER_PITEXField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_GUIA {
            get {
                return this.nUM_GUIAField;
            }
            set {
                this.nUM_GUIAField = value;
            }
        }
        
        /// <remarks/>
        public string ID_TRANSP {
            get {
                return this.iD_TRANSPField;
            }
            set {
                this.iD_TRANSPField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_OPFIT {
            get {
                return this.nUM_OPFITField;
            }
            set {
                this.nUM_OPFITField = value;
            }
        }
        
        /// <remarks/>
        public string CORDON_NTE {
            get {
                return this.cORDON_NTEField;
            }
            set {
                this.cORDON_NTEField = value;
            }
        }
        
        /// <remarks/>
        public string CORDON_CTO {
            get {
                return this.cORDON_CTOField;
            }
            set {
                this.cORDON_CTOField = value;
            }
        }
        
        /// <remarks/>
        public string CORDON_SUR {
            get {
                return this.cORDON_SURField;
            }
            set {
                this.cORDON_SURField = value;
            }
        }
        
        /// <remarks/>
        public string CORDON_ITS {
            get {
                return this.cORDON_ITSField;
            }
            set {
                this.cORDON_ITSField = value;
            }
        }
        
        /// <remarks/>
        public string CORDON_PEN {
            get {
                return this.cORDON_PENField;
            }
            set {
                this.cORDON_PENField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_IDTRANS {
            get {
                return this.nUM_IDTRANSField;
            }
            set {
                this.nUM_IDTRANSField = value;
            }
        }
        
        /// <remarks/>
        public string IMP_EXPO {
            get {
                return this.iMP_EXPOField;
            }
            set {
                this.iMP_EXPOField = value;
            }
        }
        
        /// <remarks/>
        public string NOM_INSPECII {
            get {
                return this.nOM_INSPECIIField;
            }
            set {
                this.nOM_INSPECIIField = value;
            }
        }
        
        /// <remarks/>
        public string FORMATO {
            get {
                return this.fORMATOField;
            }
            set {
                this.fORMATOField = value;
            }
        }
        
        /// <remarks/>
        public string PATENTE {
            get {
                return this.pATENTEField;
            }
            set {
                this.pATENTEField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_FIRMA {
            get {
                return this.nUM_FIRMAField;
            }
            set {
                this.nUM_FIRMAField = value;
            }
        }
        
        /// <remarks/>
        public string DES_REFE {
            get {
                return this.dES_REFEField;
            }
            set {
                this.dES_REFEField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_SECC {
            get {
                return this.nUM_SECCField;
            }
            set {
                this.nUM_SECCField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_OISB {
            get {
                return this.nUM_OISBField;
            }
            set {
                this.nUM_OISBField = value;
            }
        }
        
        /// <remarks/>
        public string TIP_INSP {
            get {
                return this.tIP_INSPField;
            }
            set {
                this.tIP_INSPField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_FIRMAO {
            get {
                return this.nUM_FIRMAOField;
            }
            set {
                this.nUM_FIRMAOField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_PREV {
            get {
                return this.cVE_PREVField;
            }
            set {
                this.cVE_PREVField = value;
            }
        }
        
        /// <remarks/>
        public string MOD_PAGO {
            get {
                return this.mOD_PAGOField;
            }
            set {
                this.mOD_PAGOField = value;
            }
        }
        
        /// <remarks/>
        public string FOL_RECER {
            get {
                return this.fOL_RECERField;
            }
            set {
                this.fOL_RECERField = value;
            }
        }
        
        /// <remarks/>
        public string CVE_VETER {
            get {
                return this.cVE_VETERField;
            }
            set {
                this.cVE_VETERField = value;
            }
        }
        
        /// <remarks/>
        public string NUM_UCON {
            get {
                return this.nUM_UCONField;
            }
            set {
                this.nUM_UCONField = value;
            }
        }
    }
}
