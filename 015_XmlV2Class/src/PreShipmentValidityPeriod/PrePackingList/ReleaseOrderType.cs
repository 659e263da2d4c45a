using Altova.Xml;

namespace XmlV2Class
{
	namespace Pre_Packing_List
	{
		/// <summary>
		/// Represents the XML Schema simple type 'ReleaseOrderType'.
		/// </summary>
		public class ReleaseOrderType : TypeBase
		{
			/// <summary>
			/// Returns type meta information that describes the XML Schema simpleType that this property refers to.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ReleaseOrderType]);
				}
			}

			public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				ePurchase_Release = 0,
				eSales_Release = 1,
				eReshipment_Release = 2,
				Invalid = -1,
			}
		}
	}
}
