/*
 * Wraps an XML node as a simple type with two enumerated values, reusable and disposable, and
 * exposes its schema metadata.
 */
namespace XmlV2Class.Packing_List_Item {
	using Altova.Xml;
	using Meta = Altova.Xml.Meta;

	public class PackageUseType : Altova.Xml.TypeBase {

		static public Meta.SimpleType StaticInfo
		{
			// Builds a new wrapper on every access.
			get { return new Meta.SimpleType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_PackageUseType]); }
		}

		public PackageUseType (System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {
		}

		public enum EnumValues
		{
			eREUSABLE,
			eDISPOSABLE,
			/// <summary>
			/// Invalid is -1, outside the 0 and 1 the two named values take.
			/// </summary>
			Invalid = -1,
		}
	}
}
