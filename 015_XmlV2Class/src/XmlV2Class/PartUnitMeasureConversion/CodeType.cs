/*
 * Wraps an XML node for a simple schema type that carries only type metadata.
 */
using Altova.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class CodeType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each read creates a new SimpleType from the binder entry.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CodeType]);
			}
		}
		public CodeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

} // namespace XmlV2Class.PartUnitMeasureConversion
