/*
 * Wraps an XML node for a simple type with five enumeration members, numbered 0 to 4 in
 * declaration order, and Invalid at -1, so eN_A is 4.
 */
using Altova.Xml;
using Meta = Altova.Xml.Meta;

namespace XmlV2Class.Purchase_Invoice
{
	public class OtherInstances : Altova.Xml.TypeBase
	{
		public enum EnumValues {
			eACU,
			eDMI,
			eFGM,
			eIM,
			eN_A,
			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo {
			get { return new Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_OtherInstances]); }
		}

		public OtherInstances (System.Xml.XmlNode init) : base (init) { instantiateMembers(); }

		private void instantiateMembers ()
		{
		}
	}
}
