/*
 * Wraps an XML node as a simple type with two enumerated values, 0 and 1.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class OrderClassification : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}
		public enum EnumValues
		{
			eM = 0,
			eS = 1,
			Invalid = -1
		}
		/// <summary>
		/// The base constructor takes the node first; instantiateMembers runs afterward and binds
		/// nothing here.
		/// </summary>
		public OrderClassification(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}
}
