/*
 * Wraps an XML node as a simple type whose seven enumerated values are numbered 0 to 6, with
 * Invalid set to -1, outside that range.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.Packing_List_Item
{
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}
		public enum EnumValues
		{
			eTVS = 0,
			eCV = 1,
			eTV = 2,
			eTVI = 3,
			eUPVS = 4,
			eRV = 5,
			eLR = 6,
			Invalid = -1
		}
		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}
		
		private void instantiateMembers() {
		}
		
	}
}
