/*
 * Wraps a node for a simple schema type and defines its eight enumeration positions, 0 to 7, plus
 * Invalid at -1. ServiceType2 in TransportDocumentContainer writes position n as facet n + 2 and
 * refuses Invalid.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Yard_Reception {
	public class TransportServiceType : Altova.Xml.TypeBase {
		public TransportServiceType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_TransportServiceType]); }
		}
		public enum EnumValues {
			eCOA = 0,
			eCOB = 1,
			eREG = 2,
			eNOR = 3,
			eIAT = 4,
			eFLA = 5,
			eNOR2 = 6,
			eIMP = 7,
			Invalid = -1
		}
	}
}
