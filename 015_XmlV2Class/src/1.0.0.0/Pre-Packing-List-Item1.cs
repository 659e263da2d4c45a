/*
 * Wraps an XML node as a simple-typed value whose enumeration offers CLIENT and SUPPLIER.
 * StaticInfo looks up its schema metadata in the shared binder's type table.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Pre_Packing_List_Item {
		public class RelationType : Altova.Xml.TypeBase {
			
			public RelationType (System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			private void instantiateMembers()
			{
			}
			
			public enum EnumValues
			{
				 eCLIENT = 0,
				 eSUPPLIER = 1,
				 /// <summary>
				 /// Invalid is -1, so it never collides with the zero-based real values.
				 /// </summary>
				 Invalid = -1,
			}
			
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item.Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item.Pre_Packing_List_Item_TypeInfo._altova_ti_altova_RelationType]);
				}
			}
			
		}
	}
}
