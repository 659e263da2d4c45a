using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	///<summary>Definition of a generic type: Incoterm (Incoterm)</summary>
	public class Incoterm : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
    			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}
	    public Incoterm(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}

	    private void instantiateMembers() 
		{
		}


	    // Enum value

		public enum EnumValues
		{
			eCFR, // "CFR"
			eCIF, // "CIF"
			eCIP, // "CIP"
			eCOL, // "COL"
			eCPT, // "CPT"
			eDAF, // "DAF"
			eDAP, // "DAP"
			eDAT, // "DAT"
			eDDP, // "DDP"
			eDDU, // "DDU"
			eDEQ, // "DEQ"
			eDES, // "DES"
			eEXW, // "EXW"
			eFAS, // "FAS"
			eFCA, // "FCA"
			eFOB, // "FOB"
			eN_A, // "N/A"
			ePPA, // "PPA"
			ePPD, // "PPD"

			Invalid = -1 // invalid enumeration value => no IsValid___ property exists!
		};


	}

}
