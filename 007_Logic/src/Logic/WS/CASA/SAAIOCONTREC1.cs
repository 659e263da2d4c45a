using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class SAAIO_CONTRECRenglon {
		
		private string nUM_REFEField;
		
		private string cVE_IMPUField;
		
		private string fPA_IMPUField;
		
		private string tIP_IMPUField;
		
		private decimal tOT_IMPUField;
		
		private decimal vAL_TASAField;
		
		private string tIP_TASAField;
		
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
		public string CVE_IMPU {
			get {
				return this.cVE_IMPUField;
			}
			set {
				this.cVE_IMPUField = value;
			}
		}
		
		/// <remarks/>
		public string FPA_IMPU {
			get {
				return this.fPA_IMPUField;
			}
			set {
				this.fPA_IMPUField = value;
			}
		}
		
		/// <remarks/>
		public string TIP_IMPU {
			get {
				return this.tIP_IMPUField;
			}
			set {
				this.tIP_IMPUField = value;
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
		
		/// <remarks/>
		public decimal VAL_TASA {
			get {
				return this.vAL_TASAField;
			}
			set {
				this.vAL_TASAField = value;
			}
		}
		
		/// <remarks/>
		public string TIP_TASA {
			get {
				return this.tIP_TASAField;
			}
			set {
				this.tIP_TASAField = value;
			}
		}
	}
}
