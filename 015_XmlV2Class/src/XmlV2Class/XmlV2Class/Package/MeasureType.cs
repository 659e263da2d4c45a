using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	///<summary>Definition of a generic type: MeasureType (MeasureType)</summary>
	public class MeasureType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
    			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_MeasureType]);
			}
		}
	    public MeasureType(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}

	    private void instantiateMembers() 
		{
		}


	    // Enum value

		public enum EnumValues
		{
			eDISTANCE, // "DISTANCE"
			eWEIGHT, // "WEIGHT"
			eVOLUME, // "VOLUME"
			eOTHERS, // "OTHERS"
			eLENGTH, // "LENGTH"
			eTIME, // "TIME"
			eCAPACITY, // "CAPACITY"
			eSURFACE, // "SURFACE"
			eFULL_EQUIPMENT, // "FULL_EQUIPMENT"
			eCHARTER, // "CHARTER"

			Invalid = -1 // invalid enumeration value => no IsValid___ property exists!
		};


	}

}
