/*
 * Wraps an XML node as a simple type with eight named values at positions 0 to 7, plus Invalid at
 * -1. Its metadata is built from the Prepedimento_TypeInfo binder each time StaticInfo is read.
 */
namespace XmlV2Class.Prepedimento {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class InvoiceType : TypeBase {
		public enum EnumValues : int {
			eINVOICE = 0,
			eSCM_INVOICE = 1,
			eDEBIT_MEMO = 2,
			eCREDIT_MEMO = 3,
			ePROFORMA = 4,
			ePARTIAL_DELIVERY = 5,
			eVIRTUAL_TRANSFERENCE = 6,
			eREWORK = 7,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}
		#region Constructors
		
		public InvoiceType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
		}
		#endregion // Internal Members
	}
	
}
