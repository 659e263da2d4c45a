using System.Xml;
using Altova.Types;

namespace XmlV2Class.InventoryAdjustment
{
	/// <summary>
	/// Data node class representing type "ServiceClassification".
	/// </summary>
	public class ServiceClassification	: Altova.Xml.TypeBase	// start class ServiceClassification
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}

		public enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			Invalid  = -1
		}

		// Construction / Initialization
	
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{
		}


	} // end class ServiceClassification
	
} // end namespace
