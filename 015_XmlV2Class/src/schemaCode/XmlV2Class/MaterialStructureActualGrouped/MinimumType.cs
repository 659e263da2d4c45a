/*
 * Wraps an XmlNode for a simple type with no member accessors, whose allowed values appear only as
 * EnumValues.
 */
using System.Xml;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class MinimumType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				  return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_MinimumType]);
			}
		}

		public MinimumType(System.Xml.XmlNode init) : base(init)
		{
			 instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// Two named members take values 0 and 1, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eUM = 0,
			eCOST = 1,
			Invalid = -1,
		}

	}
}
