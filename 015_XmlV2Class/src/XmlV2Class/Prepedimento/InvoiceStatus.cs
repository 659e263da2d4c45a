/*
 * Wraps an XML node as a simple type with three named values, eACTIVE 0, eCLOSED 1 and eCANCELED
 * 2, plus Invalid at -1. Its metadata comes from the Prepedimento_TypeInfo binder.
 */
namespace XmlV2Class.Prepedimento {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class InvoiceStatus : TypeBase {
		public enum EnumValues : int {
			eACTIVE = 0,
			eCLOSED = 1,
			eCANCELED = 2,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_InvoiceStatus]);
			}
		}
		#region Constructors
		
		public InvoiceStatus(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
		}
		#endregion // Internal Members
	}
	
}
