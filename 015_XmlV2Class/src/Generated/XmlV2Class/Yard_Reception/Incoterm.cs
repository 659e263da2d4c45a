/*
 * Wraps an XML node holding an Incoterm enumeration value; StaticInfo looks up the type's schema
 * metadata and EnumValues lists the allowed codes.
 */
namespace XmlV2Class.Yard_Reception
{
    
    
    
    /// <summary>
    /// An XML enumeration (list).
    /// </summary>
    public class Incoterm : Altova.Xml.TypeBase
    {
		/// <summary>
		/// Hides the base property with new, and each read builds a fresh SimpleType from this
		/// type's entry in the binder's Types table.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_Incoterm]);
			}
		}
        
        public Incoterm(System.Xml.XmlNode init) : 
                base(init)
        {
			instantiateMembers();
        }
        
		private void instantiateMembers() {
		}
        
        
        // Enumeration values
        
		public enum EnumValues {
			eCFR,
			eCIF,
			eCIP,
			eCOL,
			eCPT,
			eDAF,
			eDAP,
			eDAT,
			eDDP,
			eDDU,
			eDEQ,
			eDES,
			eEXW,
			eFAS,
			eFCA,
			eFOB,
			eN_A,
			ePPA,
			ePPD,
			
			Invalid = -1
		};
    }
}
