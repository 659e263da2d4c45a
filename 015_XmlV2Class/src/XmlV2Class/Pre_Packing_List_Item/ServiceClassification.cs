/*
 * Wraps an XML node as a schema simple type; EnumValues numbers its three named values 0 to 2,
 * with Invalid as -1.
 */
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		public enum EnumValues {
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1,
		}

		/// <summary>
		/// Each read builds a new SimpleType from the shared binder's type table.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo => new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ServiceClassification]);

		public ServiceClassification(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
