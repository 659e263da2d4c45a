/*
 * Wraps an XmlNode as a simple type whose metadata comes from the shared binder table, and defines
 * three named choices.
 */
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace XmlV2Class.Entity
{
	public class ActorType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Entity_TypeInfo.binder.Types[Entity_TypeInfo._altova_ti_altova_ActorType]);
			}
		}

		public ActorType(XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			e1,
			e2,
			e3,
			/// <summary>
			/// Lies outside e1 to e3, which C# numbers 0 to 2.
			/// </summary>
			Invalid = -1
		}
	}
}
