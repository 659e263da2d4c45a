/*
 * Wraps XML nodes holding two enumerated simple values, a service classification and a service
 * type, on top of Altova's TypeBase. Each class reports its schema metadata through StaticInfo,
 * found by index in the shared binder's type table, and lists its allowed values as an enum with
 * Invalid set to -1.
 */
namespace XmlV2Class.Purchase_Invoice_Material_Item {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;

	public class ServiceClassification : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Each read builds a new SimpleType wrapper around the same binder entry.
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}

		#region Constructors
		public ServiceClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		#endregion // Constructors

		private void instantiateMembers() {
		}

		public enum EnumValues : int {
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1
		}
	}

	public class ServiceType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}

		#region Constructors
		/// <summary>
		/// instantiateMembers is empty, so construction only hands the node to the base class.
		/// </summary>
		public ServiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		#endregion // Constructors

		private void instantiateMembers() {
		}

		public enum EnumValues : int {
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
			Invalid = -1
		}
	}

}
