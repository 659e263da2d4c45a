/*
 * Wraps an XmlNode for a simple type that has no accessors. Its allowed values are listed only in
 * EnumValues.
 */
using System.Xml;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class NotificationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				  return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_NotificationType]);
			}
		}

		public NotificationType(System.Xml.XmlNode init) : base(init)
		{
			 instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// The four named members take values 0 to 3, and Invalid (-1) lies outside that range.
		/// </summary>
		public enum EnumValues
		{
			eEXCEPTION = 0,
			eTRANSACTION = 1,
			eINVITATION = 2,
			eMESSAGE = 3,
			Invalid = -1,
		}

	}
}
