/*
 * Wraps an XML node as a simple schema type with a fixed set of values in EnumValues, and looks up
 * its metadata by index in the shared binder's type table.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class FeesTypes : TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_FeesTypes]);
			}
		}

		public FeesTypes(XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues
		{
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			/// <summary>
			/// Numbers follow declaration position, not the digits in the name: e9 is 7 because e8
			/// is absent, and e50 ends up as 19.
			/// </summary>
			e9 = 7,
			e11 = 8,
			e12 = 9,
			e13 = 10,
			e14 = 11,
			e15 = 12,
			e16 = 13,
			e17 = 14,
			e18 = 15,
			e19 = 16,
			e20 = 17,
			e21 = 18,
			e50 = 19,
			Invalid = -1,
		}
	}
}
