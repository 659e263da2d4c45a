/*
 * Wraps an XML node holding one of four enumerated usage kinds, numbered 0 to 3, with Invalid = -1
 * and metadata read from the shared binder.
 */
namespace XmlV2Class.Packing_List_Item
{
	public class UsageType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_UsageType]);
			}
		}

		public UsageType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		public new enum EnumValues
		{
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1
		}
	}
}
