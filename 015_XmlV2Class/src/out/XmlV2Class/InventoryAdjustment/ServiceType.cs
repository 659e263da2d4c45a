using System.Xml;
using Altova.Types;

namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Data node class representing type "ServiceType".
	/// </summary>
	public class ServiceType	: Altova.Xml.TypeBase	// start class ServiceType
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}

		public enum EnumValues
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			Invalid  = -1
		}

		// Construction / Initialization
	
		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}


	} // end class ServiceType
	
} // end namespace
