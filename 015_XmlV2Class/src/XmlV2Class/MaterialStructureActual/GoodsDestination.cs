/*
 * Wraps an XML node as a simple schema type whose permitted values are listed in EnumValues, with
 * metadata looked up from the shared binder.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class GoodsDestination : TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_GoodsDestination]);
			}
		}

		public GoodsDestination(XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues
		{
			e1 = 0,
			e2 = 1,
			e3 = 2,
			/// <summary>
			/// e5 takes 3, not 4, because values count declaration positions and there is no e4.
			/// </summary>
			e5 = 3,
			e6 = 4,
			e7 = 5,
			e8 = 6,
			e9 = 7,
			e10 = 8,
			Invalid = -1,
		}
	}
}
