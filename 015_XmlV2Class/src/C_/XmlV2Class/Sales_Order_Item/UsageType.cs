/*
 * Wraps an XML node for a simple schema type with four enumerated values. Each StaticInfo read
 * builds a new SimpleType from the shared binder's entry for this type.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	public class UsageType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_UsageType]);
			}
		}
	
		public UsageType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Values are numbered 0 to 3 in order, and Invalid is -1.
		/// </summary>
		public enum EnumValues {
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1,
		};
	}
}
