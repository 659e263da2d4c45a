/*
 * Wraps an XML node as a simple type with no child members, exposing its schema metadata through
 * StaticInfo.
 */
namespace XmlV2Class.GoodsTransferProof {
	public class PedimentoStatusType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_PedimentoStatusType]);
			}
		}

		public PedimentoStatusType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// Ordinals run opposite to the names: e1 is ordinal 0 and e0 is ordinal 1.
		/// </summary>
		public enum EnumValues {
			e1 = 0,

			e0 = 1,

			Invalid = -1
		}
	}
}
