using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
	public class SAAIO_COVE {
		private SAAIO_COVERenglon[] renglonField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("renglon")]
		public SAAIO_COVERenglon[] renglon {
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
	public class SAAIO_COVERenglon {
		
		private string nUM_REFEField;
		
		private string cONS_FACTField;
		
		private string fOL_COVEField;
		
		private string cONS_COVEField;
		
		private string fEC_ENVField;
		
		private string e_DOCUMENTField;
		
		private string eRR_COVEField;
		
		private string eRR_COVE2Field;
		
		private string nUM_CERField;
		
		private string fIR_DIGITField;
		
		private string fIG_FIRMField;
		
		private string fIR_DIGIT2Field;
		
		private string cVE_REPRField;
		
		private string mED_TRANSPField;
		
		private string rFC_TRANSPField;
		
		private string nUM_ECONField;
		
		private string nUM_PLACField;
		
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
		public string CONS_FACT {
			get {
				return this.cONS_FACTField;
			}
			set {
				this.cONS_FACTField = value;
			}
		}
		
		/// <remarks/>
		public string FOL_COVE {
			get {
				return this.fOL_COVEField;
			}
			set {
				this.fOL_COVEField = value;
			}
		}
		
		/// <remarks/>
		public string CONS_COVE {
			get {
				return this.cONS_COVEField;
			}
			set {
				this.cONS_COVEField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string FEC_ENV {
			get {
				return this.fEC_ENVField;
			}
			set {
				this.fEC_ENVField = value;
			}
		}
		
		/// <remarks/>
		public string E_DOCUMENT {
			get {
				return this.e_DOCUMENTField;
			}
			set {
				this.e_DOCUMENTField = value;
			}
		}
		
		/// <remarks/>
		public string ERR_COVE {
			get {
				return this.eRR_COVEField;
			}
			set {
				this.eRR_COVEField = value;
			}
		}
		
		/// <remarks/>
		public string ERR_COVE2 {
			get {
				return this.eRR_COVE2Field;
			}
			set {
				this.eRR_COVE2Field = value;
			}
		}
		
		/// <remarks/>
		public string NUM_CER {
			get {
				return this.nUM_CERField;
			}
			set {
				this.nUM_CERField = value;
			}
		}
		
		/// <remarks/>
		public string FIR_DIGIT {
			get {
				return this.fIR_DIGITField;
			}
			set {
				this.fIR_DIGITField = value;
			}
		}
		
		/// <remarks/>
		public string FIG_FIRM {
			get {
				return this.fIG_FIRMField;
			}
			set {
				this.fIG_FIRMField = value;
			}
		}
		
		/// <remarks/>
		public string FIR_DIGIT2 {
			get {
				return this.fIR_DIGIT2Field;
			}
			set {
				this.fIR_DIGIT2Field = value;
			}
		}
		
		/// <remarks/>
		public string CVE_REPR {
			get {
				return this.cVE_REPRField;
			}
			set {
				this.cVE_REPRField = value;
			}
		}
		
		/// <remarks/>
		public string MED_TRANSP {
			get {
				return this.mED_TRANSPField;
			}
			set {
				this.mED_TRANSPField = value;
			}
		}
		
		/// <remarks/>
		public string RFC_TRANSP {
			get {
				return this.rFC_TRANSPField;
			}
			set {
				this.rFC_TRANSPField = value;
			}
		}
		
		/// <remarks/>
		public string NUM_ECON {
			get {
				return this.nUM_ECONField;
			}
			set {
				this.nUM_ECONField = value;
			}
		}
		
		/// <remarks/>
		public string NUM_PLAC {
			get {
				return this.nUM_PLACField;
			}
			set {
				this.nUM_PLACField = value;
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
	public class SAAIO_COVEAD {
		private SAAIO_COVEADRenglon[] renglonField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("renglon")]
		public SAAIO_COVEADRenglon[] renglon {
			get {
				return this.renglonField;
			}
			set {
				this.renglonField = value;
			}
		}
	}
}
