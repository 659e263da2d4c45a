using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class SAAIO_COMPENRenglon {
		
		private string nUM_REFEField;
		
		private string nUM_PEDIOField;
		
		private string cVE_IMPUField;
		
		private string pAT_ORIGField;
		
		private string aDU_ORIGField;
		
		private string fEC_PAGOOField;
		
		private decimal tOT_IMPUField;
		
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
		public string NUM_PEDIO {
			get {
				return this.nUM_PEDIOField;
			}
			set {
				this.nUM_PEDIOField = value;
			}
		}
		
		/// <remarks/>
		public string CVE_IMPU {
			get {
				return this.cVE_IMPUField;
			}
			set {
				this.cVE_IMPUField = value;
			}
		}
		
		/// <remarks/>
		public string PAT_ORIG {
			get {
				return this.pAT_ORIGField;
			}
			set {
				this.pAT_ORIGField = value;
			}
		}
		
		/// <remarks/>
		public string ADU_ORIG {
			get {
				return this.aDU_ORIGField;
			}
			set {
				this.aDU_ORIGField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(IsNullable=true)]
		public string FEC_PAGOO {
			get {
				return this.fEC_PAGOOField;
			}
			set {
				this.fEC_PAGOOField = value;
			}
		}
		
		/// <remarks/>
		public decimal TOT_IMPU {
			get {
				return this.tOT_IMPUField;
			}
			set {
				this.tOT_IMPUField = value;
			}
		}
	}
}
