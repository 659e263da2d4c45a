/*
 * Wraps an XML node as a simple type with two listed values, imp and exp, and passes the node to
 * the base class.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TradeOperationType]); }
		}

		public TradeOperationType(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eImp = 0,	// imp
			eExp = 1,	// exp
			/// <summary>
			/// Invalid is -1, apart from the 0 and 1 used by the listed members.
			/// </summary>
			Invalid = -1,
		}
	}
}
