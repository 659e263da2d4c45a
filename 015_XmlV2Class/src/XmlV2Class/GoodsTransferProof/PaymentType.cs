/*
 * Wraps an XML node as a simple type with no child members; StaticInfo reads its metadata from the
 * shared binder's type table.
 */
namespace XmlV2Class.GoodsTransferProof {
	public class PaymentType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}

		public PaymentType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// Two ordinals, eP as 0 and eC as 1, plus Invalid as -1.
		/// </summary>
		public enum EnumValues {
			eP = 0,

			eC = 1,

			Invalid = -1
		}
	}
}
