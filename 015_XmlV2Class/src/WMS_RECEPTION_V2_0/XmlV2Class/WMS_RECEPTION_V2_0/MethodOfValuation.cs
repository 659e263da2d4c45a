/*
 * Wraps an XML node that holds one valuation method code. StaticInfo builds a new SimpleType
 * wrapper from the binder's type table on each read, and instantiateMembers creates no accessors.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( WMS_Reception.WMS_Reception_TypeInfo.binder.Types[ WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_MethodOfValuation ] );
			}
		}

		public MethodOfValuation( XmlNode init ) : base( init )
		{ instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		public enum EnumValues {
			eTVS = 0,
			eCV = 1,
			eTV = 2,
			eTVI = 3,
			eUPVS = 4,
			eRV = 5,
			eLR = 6,
			Invalid = -1
		}
	}
}
