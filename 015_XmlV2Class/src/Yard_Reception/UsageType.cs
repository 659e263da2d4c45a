/*
 * Simple-type wrapper holding no member accessors. The four enumeration constants take positions 0
 * to 3, leaving -1 for Invalid, and StaticInfo reads its descriptor from the binder.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Yard_Reception {
	public class UsageType : Altova.Xml.TypeBase {
		public UsageType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_UsageType]); }
		}
		public enum EnumValues {
			eDISTANCE = 0,
			eWEIGHT = 1,
			eFULL_EQUIPMENT = 2,
			eCHARTER = 3,
			Invalid = -1
		}
	}
}
