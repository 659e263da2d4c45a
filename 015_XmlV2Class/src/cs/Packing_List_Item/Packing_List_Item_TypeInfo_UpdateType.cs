/*
 * Wraps an XML node holding one of four enumerated update kinds. instantiateMembers is empty since
 * the type declares no attribute members to bind.
 */
namespace XmlV2Class.Packing_List_Item
{
	public class UpdateType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}

		public UpdateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		public new enum EnumValues
		{
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eCOWORKERS = 2,
			eBUSINESS_NETWORK = 3,
			Invalid = -1
		}
	}
}
