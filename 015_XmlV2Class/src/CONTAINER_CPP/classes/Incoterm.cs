/*
 * Wraps an XML node as a schema simple type whose nineteen named values are listed in EnumValues.
 */
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Container_Type
{
	public class Incoterm : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			// Each read builds a new SimpleType from the binder entry at this type's index.
			get { return new SimpleType(Container_Type_TypeInfo.binder.Types[Container_Type_TypeInfo._altova_ti_altova_Incoterm]); }
		}
		
		public Incoterm(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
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
			/// <summary>
			/// Named values run from 0 (eCFR) to 18 (ePPD), so -1 never collides with one.
			/// </summary>
			Invalid = -1
		}
	}
}
