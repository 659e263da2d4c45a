using Altova.Xml;

namespace XmlV2Class
{
	namespace Pre_Packing_List
	{
		/// <summary>
		/// Represents the XML Schema simple type 'RouteType'.
		/// </summary>
		public class RouteType : TypeBase
		{
			/// <summary>
			/// Returns type meta information that describes the XML Schema simpleType that this property refers to.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_RouteType]);
				}
			}

			public RouteType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				eDOOR_TO_DOOR = 0,
				eDOOR_TO_PORT__O_ = 1,
				eDOOR_TO_PORT__D_ = 2,
				ePORT_TO_PORT = 3,
				ePORT__O__TO_DOOR = 4,
				ePORT__D__TO_DOOR = 5,
				Invalid = -1,
			}
		}
	}
}
