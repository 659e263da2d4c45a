/*
 * Wraps an XML node for the ServiceType element and exposes its schema type metadata and an enum
 * of the six allowed text values.
 */
namespace XmlV2Class.WMS_Reception_Item {
	///<summary>Global element "WMS_Reception_Item.ServiceType"</summary>
	public class ServiceType: Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			// Builds a new SimpleType on every get from this type's entry in the shared binder
			// table.
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ServiceType]); }
		}

		#region Common constructors
		public ServiceType(System.Xml.XmlNode init): base(init)
		{
			
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
		#endregion // Common constructors

		public enum EnumValues {
			eTRANSPORT = 0, // "TRANSPORT"
			eCUSTOMS = 1, // "CUSTOMS"
			eSTORAGE = 2, // "STORAGE"
			eINSURANCE = 3, // "INSURANCE"
			eFINANCIAL = 4, // "FINANCIAL"
			eOTHER = 5, // "OTHER"
			/// <summary>
			/// Invalid is -1, outside the 0 to 5 range used by the six listed values.
			/// </summary>
			Invalid = -1,
		}

	} // ServiceType
} // WMS_Reception_Item
