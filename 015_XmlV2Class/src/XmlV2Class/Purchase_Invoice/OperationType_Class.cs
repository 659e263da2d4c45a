/*
 * Wraps an XML node for a simple enumeration type with five members, numbered 0 to 4 in
 * declaration order, and Invalid at -1. StaticInfo reads the binder's type table.
 */
using Altova.Xml;
using Meta = Altova.Xml.Meta;

namespace XmlV2Class.Purchase_Invoice
{
	public class OperationType : Altova.Xml.TypeBase
	{
		public enum EnumValues {
			eI,
			eE,
			eVN,
			eCN,
			eCU,
			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo {
			get { return new Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_OperationType]); }
		}

		public OperationType (System.Xml.XmlNode init) : base (init) { instantiateMembers(); }

		private void instantiateMembers ()
		{
		}
	}
}
