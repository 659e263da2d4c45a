/*
 * Wraps an XML node for the ServiceClassification element and exposes its schema type metadata and
 * an enum of the three allowed text values.
 */
namespace XmlV2Class.WMS_Reception_Item {
	///<summary>Global element "WMS_Reception_Item.ServiceClassification"</summary>
	public class ServiceClassification: Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			// Builds a new SimpleType on every get, looked up by index in the shared binder's type
			// table.
			get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_ServiceClassification]); }
		}

		#region Common constructors
		public ServiceClassification(System.Xml.XmlNode init): base(init)
		{
			
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
		#endregion // Common constructors

		public enum EnumValues {
			eTAXES = 0, // "TAXES"
			eFEES = 1, // "FEES"
			eOTHER = 2, // "OTHER"
			/// <summary>
			/// Invalid is -1, outside the 0 to 2 range of the listed values.
			/// </summary>
			Invalid = -1,
		}

	} // ServiceClassification
} // WMS_Reception_Item
