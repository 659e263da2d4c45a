/*
 * Wraps an XML node holding an invoice type value; StaticInfo indexes the binder's type table to
 * describe it, and EnumValues lists the eight allowed kinds.
 */
namespace XmlV2Class.Yard_Reception
{
    
    
    
    /// <summary>
    /// An XML enumeration (list).
    /// </summary>
    public class InvoiceType : Altova.Xml.TypeBase
    {
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_InvoiceType]);
			}
		}
        
        public InvoiceType(System.Xml.XmlNode init) : 
                base(init)
        {
			instantiateMembers();
        }
        
		private void instantiateMembers() {
		}
        
        
        // Enumeration values
        
		public enum EnumValues {
			eINVOICE,
			eSCM_INVOICE,
			eDEBIT_MEMO,
			eCREDIT_MEMO,
			ePROFORMA,
			ePARTIAL_DELIVERY,
			eVIRTUAL_TRANSFERENCE,
			eREWORK,
			
			/// <summary>
			/// The eight members are numbered 0 to 7, from eINVOICE to eREWORK, so -1 lies outside
			/// them.
			/// </summary>
			Invalid = -1
		};
    }
}
