/*
 * Wraps an XML node whose string value is one of the EnumValues entries. StaticInfo fetches the
 * RelationType entry from the binder by its index constant and wraps it anew on each call.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	/* simple type altova:RelationType/base type: xs:string */
	public class RelationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_RelationType]); }
		}

		public RelationType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			/// <summary>
			/// eCLIENT is 0 and eSUPPLIER is 1 by declaration order, and Invalid is pinned at -1.
			/// </summary>
			Invalid = -1
		}
	} // RelationType
} // XmlV2Class.Purchase_Invoice
