using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class SAAIO_CONTENRenglon {
		
		private string nUM_REFEField;
		
		private string nUM_CONTField;
		
		private string cVE_CONTField;
		
		private string nUM_SELLOSField;
		
		private string cONS_CONTField;
		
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
		public string NUM_CONT {
			get {
				return this.nUM_CONTField;
			}
			set {
				this.nUM_CONTField = value;
			}
		}
		
		/// <remarks/>
		public string CVE_CONT {
			get {
				return this.cVE_CONTField;
			}
			set {
				this.cVE_CONTField = value;
			}
		}
		
		/// <remarks/>
		public string NUM_SELLOS {
			get {
				return this.nUM_SELLOSField;
			}
			set {
				this.nUM_SELLOSField = value;
			}
		}
		
		/// <remarks/>
		public string CONS_CONT {
			get {
				return this.cONS_CONTField;
			}
			set {
				this.cONS_CONTField = value;
			}
		}
	}
}
