/*
 * Two schema simple types for quotation items, each wrapping an XmlNode and listing its allowed
 * values as an enum; each reads its metadata from the shared binder type table on every access.
 */
namespace XmlV2Class
{
	namespace Quotation_Item
	{
		public class ServiceClassification : Altova.Xml.TypeBase
		{
			public enum EnumValues
			{
				eTAXES = 0,
				eFEES = 1,
				eOTHER = 2,

				/// <summary>
				/// Invalid sits at -1, outside the zero-based range of the listed values.
				/// </summary>
				Invalid = -1
			}

			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					// Builds a new SimpleType on every read and hides the base StaticInfo through
					// new.
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ServiceClassification]);
				}
			}

			public  ServiceClassification(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
			}
		}
	}
}
namespace XmlV2Class
{
	namespace Quotation_Item
	{
		public class ServiceType : Altova.Xml.TypeBase
		{
			public enum EnumValues
			{
				eTRANSPORT = 0,
				eCUSTOMS = 1,
				eSTORAGE = 2,
				eINSURANCE = 3,
				eFINANCIAL = 4,
				eOTHER = 5,

				Invalid = -1
			}

			public static new Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_ServiceType]);
				}
			}

			public  ServiceType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
			}
		}
	}
}
