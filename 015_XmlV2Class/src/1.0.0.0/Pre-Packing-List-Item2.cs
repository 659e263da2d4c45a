/*
 * Wraps an XML node as a simple-typed value restricted to three release kinds, numbered 0 to 2.
 * StaticInfo builds schema metadata for it from the shared binder's type table.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Pre_Packing_List_Item {
		public class ReleaseOrderType : Altova.Xml.TypeBase {
			
			public ReleaseOrderType (System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			public enum EnumValues
			{
				 ePurchase_Release = 0,
				 eSales_Release = 1,
				 eReshipment_Release = 2,
				 /// <summary>
				 /// Invalid takes -1, so it stays apart from the values 0 through 2.
				 /// </summary>
				 Invalid = -1,
			}
			
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item.Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item.Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ReleaseOrderType]);
				}
			}
			
		}
	}
}
