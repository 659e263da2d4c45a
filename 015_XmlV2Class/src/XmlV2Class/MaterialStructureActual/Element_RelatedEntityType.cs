/*
 * Wraps an XML node for a simple schema type with three enumerated values; StaticInfo comes from
 * the shared binder's type table and the constructor builds no members.
 */
using Altova.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class RelatedEntityType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_RelatedEntityType]); }
		}

		public RelatedEntityType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			e0 = 0,
			e1 = 1,
			e2 = 2,
			/// <summary>
			/// Invalid takes -1, below the listed values 0 to 2.
			/// </summary>
			Invalid = -1
		}
	}
}
