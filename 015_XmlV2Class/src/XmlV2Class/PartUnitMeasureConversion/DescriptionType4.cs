/*
 * Wraps an XML node for a simple schema type that carries type metadata and no accessors.
 */
using Altova.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class DescriptionType4 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// A new SimpleType is built from the binder entry on each read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_DescriptionType4]);
			}
		}
		public DescriptionType4(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

} // namespace XmlV2Class.PartUnitMeasureConversion
