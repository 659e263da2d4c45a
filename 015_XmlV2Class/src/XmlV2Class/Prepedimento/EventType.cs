/*
 * Wraps an XML node as a schema simple type with three enumeration values, and builds that type's
 * metadata from the shared Prepedimento_TypeInfo binder on each StaticInfo read.
 */
namespace XmlV2Class.Prepedimento {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class EventType : TypeBase {
		public enum EnumValues : int {
			eDAILY = 0,
			eWEEKLY = 1,
			eMONTHLY = 2,
			/// <summary>
			/// Invalid is -1, below the 0-based positions of the named values.
			/// </summary>
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_EventType]);
			}
		}
		#region Constructors
		
		public EventType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
		}
		#endregion // Internal Members
	}
	
}
