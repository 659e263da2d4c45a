using Altova.Xml;

namespace XmlV2Class.Location {

	public class CriteriaPreferential : TypeBase {
		///<summary>Returns Altova.Xml.SimpleType object used as a run-time representation of the schema type that this wrapper class is based on.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { 
			return new Altova.Xml.Meta.SimpleType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_CriteriaPreferential]);
		} }
		
		///<summary>Conatructor with specific XmlNode</summary>
		public CriteriaPreferential(System.Xml.XmlNode init) : base(init) { 
			instantiateMembers(); 
		}
		
		private void instantiateMembers() {
			
		}
	
		///<summary>Enumeration for value-space of CriteriaPreferential</summary>
		public enum EnumValues {
			eA,
			eB,
			eC,
			eD,
			eE,
			eF,
			eG,

			///<summary>Invalid value</summary>
			Invalid = -1
		};
	}
}	
