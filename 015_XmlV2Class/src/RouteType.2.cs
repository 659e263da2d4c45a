/*
 * Wraps an XML node holding a route type value and links it to its schema simple type.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class RouteType : TypeBase
		{
			/// <summary>
			/// Six values are numbered 0 to 5, from eDOOR_TO_DOOR to ePORT__D__TO_DOOR. Invalid is
			/// -1.
			/// </summary>
			public enum EnumValues { eDOOR_TO_DOOR, eDOOR_TO_PORT__O_, eDOOR_TO_PORT__D_, ePORT_TO_PORT, ePORT__O__TO_DOOR, ePORT__D__TO_DOOR, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_RouteType]); }
			}

			#region Constructors

			public RouteType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
