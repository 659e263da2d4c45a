/*
 * Wraps an XML node of an enumerated simple type with nineteen named codes plus Invalid, and takes
 * its metadata from the shared binder.
 */
using Altova.Xml;

namespace XmlV2Class.Logistic_Route
{
	public class Incoterm : Altova.Xml.TypeBase
	{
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
			/// Implicit numbering runs from eCFR as 0 to ePPD as 18, and Invalid sits apart at -1.
			/// </summary>
			Invalid = -1
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Logistic_Route_TypeInfo.binder.Types[Logistic_Route_TypeInfo._altova_ti_altova_Incoterm]);
			}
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
