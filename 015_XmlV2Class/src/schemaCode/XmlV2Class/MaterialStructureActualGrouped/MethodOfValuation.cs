/*
 * Wraps an XmlNode for a simple type that has no member accessors. Its allowed values are named by
 * EnumValues, with Invalid set to -1.
 */
using System.Xml;

namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class MethodOfValuation : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				  return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_MethodOfValuation]);
			}
		}

		public MethodOfValuation(System.Xml.XmlNode init) : base(init)
		{
			 instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// The seven named members run from 0 to 6, and Invalid (-1) sits below that range.
		/// </summary>
		public enum EnumValues
		{
			eTVS = 0,
			eCV = 1,
			eTV = 2,
			eTVI = 3,
			eUPVS = 4,
			eRV = 5,
			eLR = 6,
			Invalid = -1,
		}

	}
}
