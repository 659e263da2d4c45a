/*
 * Wraps an XML node as a schema simple type; EnumValues numbers its six named values 0 to 5, with
 * Invalid as -1.
 */
namespace XmlV2Class.Pre_Packing_List_Item
{
	public class ServiceType : Altova.Xml.TypeBase
	{
		public enum EnumValues {
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			Invalid = -1,
		}

		public static Altova.Xml.Meta.SimpleType StaticInfo => new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_ServiceType]);

		/// <summary>
		/// Passes the node to the base constructor, then calls instantiateMembers, whose body is
		/// empty.
		/// </summary>
		public ServiceType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
	}
}
