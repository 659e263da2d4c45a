/*
 * Wraps an XML node for a simple schema type whose only exposed member is its type metadata.
 */
using Altova.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class SupplierPartNumberType2 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Creates a new SimpleType from the binder entry on each read.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_SupplierPartNumberType2]);
			}
		}
		public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}

} // namespace XmlV2Class.PartUnitMeasureConversion
