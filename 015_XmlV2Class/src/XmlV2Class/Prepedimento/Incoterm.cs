/*
 * Wraps an XML node as a simple type with nineteen named codes at positions 0 to 18. Its metadata
 * is built from the Prepedimento_TypeInfo binder each time StaticInfo is read.
 */
namespace XmlV2Class.Prepedimento {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class Incoterm : TypeBase {
		public enum EnumValues : int {
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			/// <summary>
			/// eN_A is position 16, like any other code.
			/// </summary>
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}
		#region Constructors
		
		public Incoterm(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
		}
		#endregion // Internal Members
	}
	
}
