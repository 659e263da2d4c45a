/*
 * Simple-type wrapper with no member accessors. Its six enumeration constants run 0 to 5 in
 * declaration order, and Invalid is -1, outside that range.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Yard_Reception {
	public class TypeOfMaterial : Altova.Xml.TypeBase {
		public TypeOfMaterial (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_TypeOfMaterial]); }
		}
		public enum EnumValues {
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1
		}
	}
}
