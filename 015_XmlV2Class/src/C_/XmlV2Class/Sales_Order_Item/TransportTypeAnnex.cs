/*
 * Wraps an XML node for a simple schema type with nineteen enumerated values. StaticInfo creates
 * new SimpleType metadata from the shared binder entry on each read.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	public class TransportTypeAnnex : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TransportTypeAnnex]);
			}
		}
	
		public TransportTypeAnnex(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// The digits in the member names do not match the numbers: e22 is 8, e10 is 15 and e99 is
		/// 18. Convert by member rather than by the name's digits.
		/// </summary>
		public enum EnumValues {
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			e22 = 8,
			e32 = 9,
			e42 = 10,
			e52 = 11,
			e62 = 12,
			e72 = 13,
			e82 = 14,
			e10 = 15,
			e11 = 16,
			e98 = 17,
			e99 = 18,
			Invalid = -1,
		};
	}
}
