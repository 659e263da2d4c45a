using System.Xml.Serialization;

namespace SupplyTrack.Objects.WSV2.CASASystem
{
    /// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
	public class SAAIO_CANDOSRenglon {
		
		private string nUM_REFEField;
		
		private string cVEIDE_TRAField;
		
		private string cONS_CANDField;
		
		private string nUM_CANDField;
		
		private string nUM_1REVField;
		
		private string nUM_2REVField;
		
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
		public string CVEIDE_TRA {
			get {
				return this.cVEIDE_TRAField;
			}
			set {
				this.cVEIDE_TRAField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
		public string CONS_CAND {
			get {
				return this.cONS_CANDField;
			}
			set {
				this.cONS_CANDField = value;
			}
		}
		
		/// <remarks/>
		public string NUM_CAND {
			get {
				return this.nUM_CANDField;
			}
			set {
				this.nUM_CANDField = value;
			}
		}
		
		/// <remarks/>
		public string NUM_1REV {
			get {
				return this.nUM_1REVField;
			}
			set {
				this.nUM_1REVField = value;
			}
		}
		
		/// <remarks/>
		public string NUM_2REV {
			get {
				return this.nUM_2REVField;
			}
			set {
				this.nUM_2REVField = value;
			}
		}
	}
}
