/*
 * Wraps an XML node carrying a string limited to the values in EnumValues. StaticInfo returns a
 * fresh SimpleType wrapper over the binder's RelatedEntityType entry.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	/* simple type altova:RelatedEntityType/base type: xs:string */
	public class RelatedEntityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_RelatedEntityType]); }
		}

		public RelatedEntityType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			e0,
			e1,
			e2,
			/// <summary>
			/// e0, e1 and e2 get the integers 0, 1 and 2 by declaration order, so their names match
			/// their enum values, and Invalid is set to -1.
			/// </summary>
			Invalid = -1
		}
	} // RelatedEntityType
} // XmlV2Class.Purchase_Invoice
