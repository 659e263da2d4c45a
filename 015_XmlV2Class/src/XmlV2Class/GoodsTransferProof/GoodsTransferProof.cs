/*
 * Wraps XML nodes as six simple enumeration types, each built on Altova.Xml.TypeBase with the same
 * pattern. Each class has a static StaticInfo that looks up its metadata in the shared
 * GoodsTransferProof_TypeInfo.binder type table, using that class's own index constant. A
 * constructor wraps an existing XmlNode, and an EnumValues enum lists the permitted values plus
 * Invalid.
 */
namespace XmlV2Class.GoodsTransferProof {
	using Altova.Xml;

	public class NotificationType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// A new SimpleType is created on every access and is not cached. The index
				// constant picks this class's entry in binder.Types, so passing another class's
				// constant would return that type's metadata instead.
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}
	

		// Create from node
		public NotificationType(System.Xml.XmlNode init) : base(init) {
			// Runs after the base constructor has received the node. The body is empty because a
			// simple type has no child members to set up.
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
		public enum EnumValues {
			/// <summary>
			/// Values are numbered from 0 in declaration order.
			/// </summary>
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			/// <summary>
			/// Invalid is -1, outside the 0 to 3 range, so it cannot clash with a listed value.
			/// </summary>
			Invalid = -1
		}
	}

	public class OperationType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_OperationType]);
			}
		}
	

		// Create from node
		public OperationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
		/// <summary>
		/// Same layout as NotificationType, with five values numbered 0 to 4.
		/// </summary>
		public enum EnumValues {
			eI = 0,
			eE = 1,
			eVN = 2,
			eCN = 3,
			eCU = 4,
			Invalid = -1
		}
	}

	public class OrderClassification : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}
	

		// Create from node
		public OrderClassification(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
		/// <summary>
		/// Only two values here, 0 and 1, plus Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eM = 0,
			eS = 1,
			Invalid = -1
		}
	}

	public class OrderType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_OrderType]);
			}
		}
	

		// Create from node
		public OrderType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
		public enum EnumValues {
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}
	}

	public class OtherInstances : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_OtherInstances]);
			}
		}
	

		// Create from node
		public OtherInstances(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
		/// <summary>
		/// Five values numbered 0 to 4. eN_A keeps its underscore as written.
		/// </summary>
		public enum EnumValues {
			eACU = 0,
			eDMI = 1,
			eFGM = 2,
			eIM = 3,
			eN_A = 4,
			Invalid = -1
		}
	}

	public class OwnType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_OwnType]);
			}
		}
	

		// Create from node
		public OwnType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}
		/// <summary>
		/// Two values, 0 and 1, plus Invalid at -1, as in OrderType.
		/// </summary>
		public enum EnumValues {
			eOWN = 0,
			eTHIRD_PARTIES = 1,
			Invalid = -1
		}
	}
}
