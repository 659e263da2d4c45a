/*
 * Wraps an XML node for a two-value enumeration type in which eM is 0, eS is 1 and Invalid is -1.
 * Each read of StaticInfo returns a new SimpleType descriptor.
 */
using Altova.Xml;
using Meta = Altova.Xml.Meta;

namespace XmlV2Class.Purchase_Invoice
{
	public class OrderClassification : Altova.Xml.TypeBase
	{
		public enum EnumValues {
			eM,
			eS,
			Invalid = -1
		}

		public static Meta.SimpleType StaticInfo {
			get { return new Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_OrderClassification]); }
		}

		public OrderClassification (System.Xml.XmlNode init) : base (init) { instantiateMembers(); }

		private void instantiateMembers ()
		{
		}
	}
}
