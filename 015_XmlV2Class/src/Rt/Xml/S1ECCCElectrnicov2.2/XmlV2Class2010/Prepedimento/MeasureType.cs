namespace XmlV2Class.Prepedimento {
	using Altova.Types;
	using Altova.Xml;
	using System.Xml;
	using System.Xml.Schema;
	using Altova;

	public class MeasureType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return (new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.@Types[Prepedimento_TypeInfo._altova_ti_altova_MeasureType]));
			}
		}
		// Constructor
		// Create an object from an existing XmlNode
		public MeasureType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers () {
		}

		public enum EnumValues {
			eDISTANCE,	// "DISTANCE"
			eWEIGHT,	// "WEIGHT"
			eVOLUME,	// "VOLUME"
			eOTHERS,	// "OTHERS"
			eLENGTH,	// "LENGTH"
			eTIME,	// "TIME"
			eCAPACITY,	// "CAPACITY"
			eSURFACE,	// "SURFACE"
			eFULL_EQUIPMENT,	// "FULL_EQUIPMENT"
			eCHARTER,	// "CHARTER"
			Invalid = -1
		}
	}
}
