/*
 * Wraps an XML node as a member-less simple-typed value, with the node kept by TypeBase and
 * StaticInfo returning fresh metadata for the binder's NeighborhoodType entry on every read.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class NeighborhoodType : Altova.Xml.TypeBase
	{

		// Static Info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_NeighborhoodType]);
			}
		}

		// Constructors
		public NeighborhoodType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
