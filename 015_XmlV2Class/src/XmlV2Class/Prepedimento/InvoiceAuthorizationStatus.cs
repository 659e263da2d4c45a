/*
 * Wraps an XML node as a simple type with three named values at positions 0 to 2, plus Invalid at
 * -1. Its metadata is built from the Prepedimento_TypeInfo binder each time StaticInfo is read.
 */
namespace XmlV2Class.Prepedimento {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class InvoiceAuthorizationStatus : TypeBase {
		public enum EnumValues : int {
			eAUTHORIZED = 0,
			eREJECTED = 1,
			ePENDING = 2,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
			}
		}
		#region Constructors
		
		public InvoiceAuthorizationStatus(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
		}
		#endregion // Internal Members
	}
	
}
