namespace XmlV2Class.PartUnitMeasureConversion {
	/// <summary>
	/// Schema-to-code mapping for ServiceClassification element
	/// </summary>
	public class ServiceClassification : Altova.Xml.TypeBase {
	
		///<summary>
		///Returns the type information for the xsd:simpleType component parsed on
		///
		///</summary><remarks>The type information for the xsd:simpleType component parsed on
		///can be used by the Altova Xml Engine instead of the component's specific class.</remarks>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ServiceClassification]);}}
	
		public ServiceClassification(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } // Constructor
	
		#region Enums
		public enum EnumValues : int {
			eTAXES = 0,
			eFEES = 1,
			eOTHER = 2,
			Invalid = -1
		};
		#endregion
	
		// No member variables, since this component maps to a base type
		// Constructor helper methods
		private void instantiateMembers()
		{
		}
	}
}
