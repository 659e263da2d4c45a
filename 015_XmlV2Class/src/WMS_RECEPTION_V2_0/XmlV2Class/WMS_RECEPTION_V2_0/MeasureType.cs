/*
 * Wraps an XML node that holds one of a fixed set of measure kinds. StaticInfo builds a new
 * metadata wrapper from the binder's type table each time it is read.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.WMS_Reception
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( WMS_Reception.WMS_Reception_TypeInfo.binder.Types[ WMS_Reception.WMS_Reception_TypeInfo._altova_ti_altova_MeasureType ] );
			}
		}

		public MeasureType( XmlNode init ) : base( init )
		{ instantiateMembers(); }

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Keep these numbers in facet order, because MeasureUnit.Type2 uses them directly as facet
		/// indices.
		/// </summary>
		public enum EnumValues {
			eDISTANCE = 0,
			eWEIGHT = 1,
			eVOLUME = 2,
			eOTHERS = 3,
			eLENGTH = 4,
			eTIME = 5,
			eCAPACITY = 6,
			eSURFACE = 7,
			eFULL_EQUIPMENT = 8,
			eCHARTER = 9,
			Invalid = -1
		}
	}
}
