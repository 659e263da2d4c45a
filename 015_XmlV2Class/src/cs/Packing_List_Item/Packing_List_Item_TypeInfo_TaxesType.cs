/*
 * Wraps an XML node holding an enumerated simple value. StaticInfo builds fresh metadata from the
 * shared binder table on each read, and EnumValues numbers the eight choices from zero.
 */
namespace XmlV2Class.Packing_List_Item
{
	public class TaxesType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_TaxesType]);
			}
		}

		public TaxesType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		public new enum EnumValues
		{
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			Invalid = -1
		}
	}
}
