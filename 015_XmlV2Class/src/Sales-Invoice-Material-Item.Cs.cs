/*
 * Wraps XML nodes as two simple types, each with static metadata from the shared type-info binder
 * and an enum of allowed values.
 */
namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class ServiceClassification : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Builds a new wrapper on every access, indexing the binder's Types table with
				// this type's id.
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}

		public ServiceClassification(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eTAXES,
			eFEES,
			eOTHER,
			/// <summary>
			/// Invalid sits apart from the implicit values eTAXES=0, eFEES=1, eOTHER=2.
			/// </summary>
			Invalid = -1
		}
	}

	public class ServiceType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}

		public ServiceType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			/// <summary>
			/// Named values here run 0 (eTRANSPORT) to 5 (eOTHER).
			/// </summary>
			Invalid = -1
		}
	}

}
