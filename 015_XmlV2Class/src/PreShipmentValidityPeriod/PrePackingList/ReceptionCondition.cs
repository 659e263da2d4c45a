using Altova.Xml;

namespace XmlV2Class
{
	namespace Pre_Packing_List
	{
		/// <summary>
		/// Represents the XML Schema simple type 'ReceptionCondition'.
		/// </summary>
		public class ReceptionCondition : TypeBase
		{
			/// <summary>
			/// Returns type meta information that describes the XML Schema simpleType that this property refers to.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get
				{
					return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_ReceptionCondition]);
				}
			}

			public ReceptionCondition(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}

			public enum EnumValues
			{
				eGOOD = 0,
				eBAD = 1,
				Invalid = -1,
			}
		}
	}
}
