/*
 * Wraps an XML node for a simple enumeration type in which eUM is 0, eCOST is 1 and Invalid is -1.
 * StaticInfo builds a new descriptor on each call.
 */
using Altova.Xml;
using Meta = Altova.Xml.Meta;

namespace XmlV2Class.Purchase_Invoice
{
	public class MinimumType : Altova.Xml.TypeBase
	{
		public enum EnumValues {
			eUM,
			eCOST,
			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo {
			get { return new Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_MinimumType]); }
		}

		public MinimumType (System.Xml.XmlNode init) : base (init) { instantiateMembers(); }

		private void instantiateMembers ()
		{
		}
	}
}
