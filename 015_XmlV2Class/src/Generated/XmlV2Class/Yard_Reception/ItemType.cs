/*
 * Wraps an XML node holding an item type value and exposes its schema metadata and two allowed
 * values.
 */
namespace XmlV2Class.Yard_Reception
{
    
    
    
    /// <summary>
    /// An XML enumeration (list).
    /// </summary>
    public class ItemType : Altova.Xml.TypeBase
    {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ItemType]);
			}
		}
        
        public ItemType(System.Xml.XmlNode init) : 
                base(init)
        {
			instantiateMembers();
        }
        
		private void instantiateMembers() {
		}
        
        
        // Enumeration values
        
		public enum EnumValues {
			eP,
			eM,
			
			/// <summary>
			/// By default numbering eP is 0 and eM is 1, while Invalid is fixed at -1.
			/// </summary>
			Invalid = -1
		};
    }
}
