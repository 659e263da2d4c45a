using Altova.Xml;

namespace XmlV2Class.Location {

	public class DocumentType : TypeBase {
		///<summary>Returns Altova.Xml.SimpleType object used as a run-time representation of the schema type that this wrapper class is based on.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { 
			return new Altova.Xml.Meta.SimpleType(Location_TypeInfo.binder.Types[Location_TypeInfo._altova_ti_altova_DocumentType]);
		} }
		
		///<summary>Conatructor with specific XmlNode</summary>
		public DocumentType(System.Xml.XmlNode init) : base(init) { 
			instantiateMembers(); 
		}
		
		private void instantiateMembers() {
			
		}
	
		///<summary>Enumeration for value-space of DocumentType</summary>
		public enum EnumValues {
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,

			///<summary>Invalid value</summary>
			Invalid = -1
		};
	}
}	
