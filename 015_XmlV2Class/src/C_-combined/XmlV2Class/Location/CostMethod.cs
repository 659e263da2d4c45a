using Altova.Xml;

namespace XmlV2Class.Location {

	public class CostMethod : TypeBase {
		///<summary>Returns Altova.Xml.SimpleType object used as a run-time representation of the schema type that this wrapper class is based on.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { 
			return new Altova.Xml.Meta.SimpleType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_CostMethod]);
		} }
		
		///<summary>Conatructor with specific XmlNode</summary>
		public CostMethod(System.Xml.XmlNode init) : base(init) { 
			instantiateMembers(); 
		}
		
		private void instantiateMembers() {
			
		}
	
		///<summary>Enumeration for value-space of CostMethod</summary>
		public enum EnumValues {
			eNC,
			eNO,

			///<summary>Invalid value</summary>
			Invalid = -1
		};
	}
}	
