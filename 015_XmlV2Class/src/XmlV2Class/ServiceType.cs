namespace XmlV2Class.PartUnitMeasureConversion {
	/// <summary>
	/// Schema-to-code mapping for ServiceType element
	/// </summary>
	public class ServiceType : Altova.Xml.TypeBase {
	
		///<summary>
		///Returns the type information for the xsd:simpleType component parsed on
		///
		///</summary><remarks>The type information for the xsd:simpleType component parsed on
		///can be used by the Altova Xml Engine instead of the component's specific class.</remarks>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get {
			return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ServiceType]);}}
	
		public ServiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); } // Constructor
	
		#region Enums
		public enum EnumValues : int {
			eTRANSPORT = 0,
			eCUSTOMS = 1,
			eSTORAGE = 2,
			eINSURANCE = 3,
			eFINANCIAL = 4,
			eOTHER = 5,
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
