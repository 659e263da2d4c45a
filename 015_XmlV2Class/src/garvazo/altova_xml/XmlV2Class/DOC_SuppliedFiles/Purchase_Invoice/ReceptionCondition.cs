/*
 * Wraps an XML node holding a string value drawn from the fixed set in EnumValues. StaticInfo
 * looks up this type's schema entry in the Purchase_Invoice_TypeInfo binder and wraps it in a new
 * SimpleType on each read.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	/* simple type altova:ReceptionCondition/base type: xs:string */
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}

		public ReceptionCondition(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eGOOD,
			eBAD,
			/// <summary>
			/// eGOOD and eBAD take 0 and 1 by declaration order, so Invalid is fixed at -1 to stay
			/// apart from them.
			/// </summary>
			Invalid = -1
		}
	} // ReceptionCondition
} // XmlV2Class.Purchase_Invoice
