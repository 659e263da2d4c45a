/*
 * Wraps an XML node as a simple schema type; StaticInfo builds metadata from the shared binder
 * entry for this type, and EnumValues lists the ten permitted values.
 */
using System.Xml;
using gl=Altova.Xml;
using System.Numerics;
using xl=Altova.Types;

namespace XmlV2Class.Release_Order
{
	public class MeasureType : Altova.Xml.TypeBase
	{
		new public static gl::Meta.SimpleType StaticInfo
		{
			get {
				return new gl::Meta.SimpleType(Release_Order_TypeInfo.binder.Types[Release_Order_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}
	
		public MeasureType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		

		private void instantiateMembers()
		{
		}
	


		/// <summary>Enumeration type to use for the enumeration tabSuggest64574208</summary>
		public enum EnumValues
		{
			eDISTANCE,
			eWEIGHT,
			eVOLUME,
			eOTHERS,
			eLENGTH,
			eTIME,
			eCAPACITY,
			eSURFACE,
			eFULL_EQUIPMENT,
			eCHARTER,
			
			/// <summary>
			/// -1 sits below the ten listed members, which are numbered 0 (eDISTANCE) through 9
			/// (eCHARTER).
			/// </summary>
			Invalid = -1
		}
	
	} // MeasureTypeType
} // Release_Order namespace
