/*
 * Wraps an XML node holding one of eight enumerated values. The constructor passes the node to the
 * base class, then runs member setup, which is empty here.
 */
namespace XmlV2Class.Packing_List_Item
{
	public class TransportServiceType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}

		public TransportServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		public new enum EnumValues
		{
			eCOA = 0,
			eCOB = 1,
			eREG = 2,
			eNOR = 3,
			eIAT = 4,
			eFLA = 5,
			eNOR2 = 6,
			eIMP = 7,
			Invalid = -1
		}
	}
}
