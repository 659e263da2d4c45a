/*
 * Wraps an XML node as a simple schema type limited to the codes in EnumValues, and reads its
 * metadata from the shared binder.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class LocationType : TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Indexes the binder's type table with this type's own type-info constant.
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_LocationType]);
			}
		}

		public LocationType(XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public enum EnumValues
		{
			eFOR = 0,
			eCOM = 1,
			eWDC = 2,
			eCBW = 3,
			eMIX = 4,
			eTCL = 5,
			eCLI = 6,
			eSUP = 7,
			eCUS = 8,
			Invalid = -1,
		}
	}
}
