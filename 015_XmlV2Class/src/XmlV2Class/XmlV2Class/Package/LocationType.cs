using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	///<summary>Definition of a generic type: LocationType (LocationType)</summary>
	public class LocationType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
    			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_LocationType]);
			}
		}
	    public LocationType(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}

	    private void instantiateMembers() 
		{
		}


	    // Enum value

		public enum EnumValues
		{
			eFOR, // "FOR"
			eCOM, // "COM"
			eWDC, // "WDC"
			eCBW, // "CBW"
			eMIX, // "MIX"
			eTCL, // "TCL"
			eCLI, // "CLI"
			eSUP, // "SUP"
			eCUS, // "CUS"

			Invalid = -1 // invalid enumeration value => no IsValid___ property exists!
		};


	}

}
