/*
 * Wraps an XML node as a simple-typed value with no members of its own, and StaticInfo builds
 * schema metadata from the binder's Int_NoType entry each time it is read.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class Int_NoType : Altova.Xml.TypeBase
	{

		// Static Info
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_Int_NoType]);
			}
		}

		// Constructors
		public Int_NoType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
