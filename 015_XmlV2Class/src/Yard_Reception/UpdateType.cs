/*
 * Simple-type wrapper with no members. Its four enumeration constants are numbered 0 to 3, and
 * Invalid takes -1 so it never collides with a real position.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Yard_Reception {
	public class UpdateType : Altova.Xml.TypeBase {
		public UpdateType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_UpdateType]); }
		}
		public enum EnumValues {
			eException = 0,
			eTransaction = 1,
			eCoworkers = 2,
			eBusiness_Network = 3,
			Invalid = -1
		}
	}
}
