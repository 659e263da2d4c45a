/*
 * Wraps an XML node for a simple schema type that exposes only its type metadata.
 */
using Altova.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class ToleranceType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Built anew from the binder's type table on every read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ToleranceType2]);
			}
		}
		public ToleranceType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

} // namespace XmlV2Class.PartUnitMeasureConversion
