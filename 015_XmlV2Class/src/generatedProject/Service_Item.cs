/*
 * Wraps two XML simple types, a service classification and a service type, as classes built from
 * an XML node. Each class gets its schema metadata from a shared binder table and lists its
 * allowed values in a nested enumeration.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Service_Item
{
	#region Simple type ServiceClassification

	public class ServiceClassification : TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each access builds a new SimpleType around the binder entry at this type's index.
			get { return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}
		
		//Constructor
		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			// instantiateMembers has an empty body, so construction does nothing beyond the base
			// constructor.
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		// Enumeration values
		public enum EnumValues
		{
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			/// <summary>
			/// Invalid is -1, outside the 0-based range of real values.
			/// </summary>
			Invalid = -1
		};
	}

	#endregion //Simple type ServiceClassification

	#region Simple type ServiceType

	public class ServiceType : TypeBase
	{
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Service_Item_TypeInfo.binder.Types[Service_Item_TypeInfo._altova_ti_altova_ServiceType]); }
		}
		
		//Constructor
		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		// Enumeration values
		public enum EnumValues
		{
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			/// <summary>
			/// Invalid is -1 here too, so eOTHER at 5 stays the last valid value.
			/// </summary>
			Invalid = -1
		};
	}

	#endregion //Simple type ServiceType
}
