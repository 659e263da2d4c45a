/*
 * Wraps an XML node holding a simple schema value with ten enumerated options; StaticInfo looks
 * the type up by index in the shared binder, and no members are built.
 */
using Altova.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class RegimenType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_RegimenType]); }
		}

		public RegimenType(System.Xml.XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9,
			/// <summary>
			/// The ten listed values run 0 to 9 in order; Invalid at -1 stays outside that range.
			/// </summary>
			Invalid = -1
		}
	}
}
