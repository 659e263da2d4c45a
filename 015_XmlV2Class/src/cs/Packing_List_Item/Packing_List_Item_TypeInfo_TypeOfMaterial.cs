/*
 * Wraps an XML node holding one of six enumerated material codes, numbered 0 to 5. Its metadata
 * comes from the binder entry at this type's index.
 */
namespace XmlV2Class.Packing_List_Item
{
	public class TypeOfMaterial : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}

		public TypeOfMaterial(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		public new enum EnumValues
		{
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1
		}
	}
}
