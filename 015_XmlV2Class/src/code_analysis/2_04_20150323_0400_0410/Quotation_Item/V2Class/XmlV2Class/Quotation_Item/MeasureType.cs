/*
 * Represents a measure kind as a simple-type XML value wrapped around a node, with the allowed
 * kinds in EnumValues. The EnumerationValue setter on MeasureUnit's Type2 attribute uses these
 * values: it turns a value n into schema facet n + 1, so eDISTANCE (0) writes facet 1 and eCHARTER
 * (9) writes facet 10.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.Quotation_Item
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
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




		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {	return new Altova.Xml.Meta.SimpleType(Quotation_Item_TypeInfo.binder.Types[Quotation_Item_TypeInfo._altova_ti_altova_MeasureType]); }
		}


		public MeasureType(XmlNode init) : base(init) { instantiateMembers();}
		
		
		private void instantiateMembers()
		{
		}
	}
}
