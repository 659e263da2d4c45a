/*
 * Describes a simple type with two enumerated values, 0 and 1, plus Invalid = -1. The class binds
 * no members, and StaticInfo returns metadata from the binder.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Yard_Reception {
	public class VendorType : Altova.Xml.TypeBase {
		public VendorType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_VendorType]); }
		}
		public enum EnumValues {
			eNational = 0,
			eInternational = 1,
			Invalid = -1
		}
	}
}
