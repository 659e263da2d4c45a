/*
 * Wraps an XML node holding an enumeration value and exposes its schema metadata and allowed
 * values.
 */
namespace XmlV2Class.Yard_Reception
{
    
    
    
    /// <summary>
    /// An XML enumeration (list).
    /// </summary>
    public class EventType : Altova.Xml.TypeBase
    {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_EventType]);
			}
		}
        
        public EventType(System.Xml.XmlNode init) : 
                base(init)
        {
			instantiateMembers();
        }
        
		private void instantiateMembers() {
		}
        
        
        // Enumeration values
        
		public enum EnumValues {
			eDaily,
			eWeekly,
			eMonthly,
			
			/// <summary>
			/// Unlike the members above, which are numbered 0 to 2, this is fixed at -1, outside
			/// that range.
			/// </summary>
			Invalid = -1
		};
    }
}
