/*
 * Wraps an XML node holding an Incoterm code. StaticInfo returns a new SimpleType over this type's
 * entry in Service_TypeInfo.binder.Types on every get.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type Incoterm.</summary>
	public class Incoterm : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_Incoterm]);}
		}
		
		/// <summary>
		/// Values count up from eCFR at 0, so eEXW is 12; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eCFR,
			eCIF,
			eCIP,
			eCOL,
			eCPT,
			eDAF,
			eDAP,
			eDAT,
			eDDP,
			eDDU,
			eDEQ,
			eDES,
			eEXW,
			eFAS,
			eFCA,
			eFOB,
			eN_A,
			ePPA,
			ePPD,
			Invalid = -1,
		}
		
		public Incoterm(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
