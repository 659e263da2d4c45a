/*
 * Declares the ten allowed values of the MeasureType simple type in EnumValues, with Invalid = -1
 * for anything outside them, and exposes the type's schema metadata through StaticInfo.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			/// <summary>
			/// Members are numbered 0 to 9 in this order, and MeasureUnit's Type2 accessor uses
			/// that number directly as the facet index when writing.
			/// </summary>
			eDISTANCE, // "DISTANCE"
			eWEIGHT, // "WEIGHT"
			eVOLUME, // "VOLUME"
			eOTHERS, // "OTHERS"
			eLENGTH, // "LENGTH"
			eTIME, // "TIME"
			eCAPACITY, // "CAPACITY"
			eSURFACE, // "SURFACE"
			eFULL_EQUIPMENT, // "FULL EQUIPMENT"
			eCHARTER, // "CHARTER"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}
	
		public MeasureType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
