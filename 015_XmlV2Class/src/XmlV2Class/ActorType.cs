/*
 * Wraps an XML node holding an ActorType simple-type value and looks up its schema type entry in
 * Location_TypeInfo.binder.
 */
using System.Xml;
using Altova.Xml;
using SchemaTypes = Altova.Xml.Meta;
namespace XmlV2Class.Location
{
	public class ActorType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_ActorType]);
			}
		}

		public ActorType(System.Xml.XmlNode init)
			:base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues {
			e1,	// 1
			e2,	// 2
			e3,	// 3
			
			/// <summary>
			/// Invalid is pinned to -1 so it cannot collide with e1, e2 and e3, which take 0, 1 and
			/// 2 in declaration order.
			/// </summary>
			Invalid = -1
		};
	}
}
