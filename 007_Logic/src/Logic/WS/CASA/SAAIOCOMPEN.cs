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
	public class SAAIO_COMPEN {
		private SAAIO_COMPENRenglon[] renglonField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("renglon")]
		public SAAIO_COMPENRenglon[] renglon {
			get {
				return this.renglonField;
			}
			set {
				this.renglonField = value;
			}
		}
	}
}
