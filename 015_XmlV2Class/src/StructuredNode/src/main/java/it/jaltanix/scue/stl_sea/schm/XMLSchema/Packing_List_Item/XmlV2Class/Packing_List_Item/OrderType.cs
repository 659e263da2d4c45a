/*
 * Wraps an XML node as a simple type whose two enumerated values are 0 and 1, with Invalid at -1.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class OrderType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Builds a new wrapper around the binder's type entry on every read.
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_OrderType]);
			}
		}
		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}
		public OrderType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}
}
