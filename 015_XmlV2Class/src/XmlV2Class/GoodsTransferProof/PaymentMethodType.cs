/*
 * Wraps an XML node as a schema simple type with no child members; StaticInfo builds new metadata
 * from the shared binder's type table on each read.
 */
namespace XmlV2Class.GoodsTransferProof {
	public class PaymentMethodType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_PaymentMethodType]);
			}
		}

		public PaymentMethodType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// Ordinals follow declaration order, not the name suffix: e2 is 1, e20 is 17, and Invalid
		/// is -1.
		/// </summary>
		public enum EnumValues {
			e0 = 0,

			e2 = 1,

			e4 = 2,

			e5 = 3,

			e6 = 4,

			e7 = 5,

			e8 = 6,

			e9 = 7,

			e10 = 8,

			e11 = 9,

			e12 = 10,

			e13 = 11,

			e14 = 12,

			e15 = 13,

			e16 = 14,

			e18 = 15,

			e19 = 16,

			e20 = 17,

			Invalid = -1
		}
	}
}
