/*
 * Wraps an XML node as a simple type whose listed values are numbered 0 to 7, and builds a new
 * SimpleType from the shared binder's type table on every StaticInfo read.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	public class TaxesType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TaxesType]); }
		}

		public TaxesType(System.Xml.XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			e1 = 0,	// 1
			e2 = 1,	// 2
			e3 = 2,	// 3
			e4 = 3,	// 4
			e5 = 4,	// 5
			e6 = 5,	// 6
			e7 = 6,	// 7
			e8 = 7,	// 8
			/// <summary>
			/// Invalid is -1, outside the 0 to 7 range of the listed members.
			/// </summary>
			Invalid = -1,
		}
	}
}
